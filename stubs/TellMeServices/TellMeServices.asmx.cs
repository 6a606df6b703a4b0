// Stand-in for the maker's TellMeServices web service (billing and phone calls): answers no credits
// unless a test sets them; records calls.
// The SOAP shape is the one TellMeCore's client expects (010_TellMeCore/src/TellMeServices/Service.cs):
// namespace http://tempuri.org/, document/literal wrapped, header AuthSoapHd {UserName, Password}.
// Web methods of the maker's service: GenerateCall, GenerateEscalationCall, AddConsumedNotifications,
// GetLastsPurchases. Test hooks (tests only, TellMe never calls them): SetCredits, GetRecordedCalls, Reset.
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace TellMeServices
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(Name = "ServiceSoap", ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Service : WebService
    {
        /// <summary>The credentials header (encrypted user name and password). Only its presence is checked.</summary>
        public AuthSoapHd AuthSoapHdValue;

        #region The maker's web methods
        /// <summary>
        /// Records a call to the number; answers true only when a call credit remains (to any licence and
        /// project: the call names none). It does not consume the credit: the caller does that afterwards
        /// through AddConsumedNotifications.
        /// </summary>
        [WebMethod]
        [SoapHeader("AuthSoapHdValue")]
        public bool GenerateCall(string numero, int prioridad, int nivel)
        {
            CheckHeader();
            return RecordCall(new RecordedCall { Metodo = "GenerateCall", Numero = numero, Prioridad = prioridad, Nivel = nivel });
        }

        /// <summary>As GenerateCall, for the call of an escalation.</summary>
        [WebMethod]
        [SoapHeader("AuthSoapHdValue")]
        public bool GenerateEscalationCall(string numero, int estatus)
        {
            CheckHeader();
            return RecordCall(new RecordedCall { Metodo = "GenerateEscalationCall", Numero = numero, Estatus = estatus });
        }

        /// <summary>
        /// Consumes the given SMS, WhatsApp and call credits of the licence and project (each medium only when
        /// enough remain; never below 0) and returns what remains. With all 0 it only reads.
        /// </summary>
        [WebMethod]
        [SoapHeader("AuthSoapHdValue")]
        public NotificationRemaining AddConsumedNotifications(int licencia, int proyecto, int sms, int whatsapps, int llamadas)
        {
            CheckHeader();
            CheckNotNegative(sms, whatsapps, llamadas);
            return BillingStore.Use(state =>
            {
                CreditBalance balance = state.Balance(licencia, proyecto);
                NotificationPurchase purchase = state.LastPurchase(licencia, proyecto);
                if (sms > 0 && balance.SMS >= sms)
                {
                    balance.SMS -= sms;
                    if (purchase != null) purchase.SMSConsumidos += sms;
                }
                if (whatsapps > 0 && balance.WhatsApps >= whatsapps)
                {
                    balance.WhatsApps -= whatsapps;
                    if (purchase != null) purchase.WAConsumidos += whatsapps;
                }
                if (llamadas > 0 && balance.Llamadas >= llamadas)
                {
                    balance.Llamadas -= llamadas;
                    if (purchase != null) purchase.LlamadasConsumidas += llamadas;
                }
                return Remaining(balance);
            });
        }

        /// <summary>The purchases of the licence and project (made by SetCredits), newest first.</summary>
        [WebMethod]
        [SoapHeader("AuthSoapHdValue")]
        public NotificationPurchase[] GetLastsPurchases(int licencia, int proyecto)
        {
            CheckHeader();
            return BillingStore.Use(state =>
            {
                List<NotificationPurchase> list = new List<NotificationPurchase>();
                foreach (PurchaseRecord p in state.Purchases)
                {
                    if (p.Licencia == licencia && p.Proyecto == proyecto)
                    {
                        list.Insert(0, p.Purchase);
                    }
                }
                return list.ToArray();
            });
        }
        #endregion

        #region Test hooks (no header needed)
        /// <summary>
        /// Test hook: a purchase of these amounts by the licence and project: they are added to its credits
        /// (what it bought less what it used); returns what remains.
        /// </summary>
        [WebMethod]
        public NotificationRemaining SetCredits(int licencia, int proyecto, int sms, int whatsapps, int llamadas)
        {
            CheckNotNegative(sms, whatsapps, llamadas);
            return BillingStore.Use(state =>
            {
                CreditBalance balance = state.Balance(licencia, proyecto);
                balance.SMS += sms;
                balance.WhatsApps += whatsapps;
                balance.Llamadas += llamadas;
                int id = ++state.LastPurchaseId;
                state.Purchases.Add(new PurchaseRecord
                {
                    Licencia = licencia,
                    Proyecto = proyecto,
                    Purchase = new NotificationPurchase
                    {
                        Id = id,
                        Fecha = DateTime.Now,
                        Factura = "TEST-" + id,
                        SMSComprados = sms,
                        WAComprados = whatsapps,
                        LlamadasCompradas = llamadas
                    }
                });
                return Remaining(balance);
            });
        }

        /// <summary>Test hook: the calls the service was asked to place, oldest first.</summary>
        [WebMethod]
        public RecordedCall[] GetRecordedCalls()
        {
            return BillingStore.Use(state => state.Calls.ToArray());
        }

        /// <summary>Test hook: forgets all credits, purchases and recorded calls.</summary>
        [WebMethod]
        public void Reset()
        {
            BillingStore.Use(state =>
            {
                state.LastPurchaseId = 0;
                state.Balances.Clear();
                state.Purchases.Clear();
                state.Calls.Clear();
                return true;
            });
        }
        #endregion

        #region Private
        private void CheckHeader()
        {
            if (AuthSoapHdValue == null)
            {
                throw new SoapException("Missing AuthSoapHd header.", SoapException.ClientFaultCode);
            }
        }

        private static void CheckNotNegative(int sms, int whatsapps, int llamadas)
        {
            if (sms < 0 || whatsapps < 0 || llamadas < 0)
            {
                throw new SoapException("Amounts cannot be negative.", SoapException.ClientFaultCode);
            }
        }

        private static bool RecordCall(RecordedCall call)
        {
            return BillingStore.Use(state =>
            {
                call.Fecha = DateTime.Now;
                call.Resultado = state.Balances.Exists(b => b.Llamadas > 0);
                state.Calls.Add(call);
                return call.Resultado;
            });
        }

        private static NotificationRemaining Remaining(CreditBalance balance)
        {
            return new NotificationRemaining
            {
                SMSRemaining = balance.SMS,
                WARemaining = balance.WhatsApps,
                CallRemaining = balance.Llamadas
            };
        }
        #endregion
    }

    /// <summary>The credentials header, as the client sends it.</summary>
    [XmlType(Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public class AuthSoapHd : SoapHeader
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    /// <summary>Credits left, per medium.</summary>
    [XmlType(Namespace = "http://tempuri.org/")]
    public class NotificationRemaining
    {
        public int SMSRemaining { get; set; }
        public int WARemaining { get; set; }
        public int CallRemaining { get; set; }
    }

    /// <summary>A purchase of credits and how many of them were consumed.</summary>
    [XmlType(Namespace = "http://tempuri.org/")]
    public class NotificationPurchase
    {
        public int Id { get; set; }
        public DateTime Fecha { get; set; }
        public string Factura { get; set; }
        public int SMSComprados { get; set; }
        public int SMSConsumidos { get; set; }
        public int WAComprados { get; set; }
        public int WAConsumidos { get; set; }
        public int LlamadasCompradas { get; set; }
        public int LlamadasConsumidas { get; set; }
    }
}
