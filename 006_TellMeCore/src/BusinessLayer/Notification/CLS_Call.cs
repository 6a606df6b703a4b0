/*
 * Requests phone calls from the remote TellMe SOAP service, either a notification call with
 * priority and level or an escalation call for an escalation status. Both methods check that the
 * number is exactly ten characters, open a disposable service proxy, attach a header with the
 * encrypted configured user and password, and return the service's boolean result. Any failure,
 * including a null number, is rethrown as a plain Exception carrying only the original message.
 */
using LORVAVEX.EVRERA.BusinessLayer;
using System;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer.Notification
{
    public class CLS_Call
    {
        /// <summary>
        /// Genera la llamada a la persona correspondiente y le indica que cierre la notificacion correspondiente
        /// </summary>
        /// <param name="TelephoneNumber">Número teléfonico</param>
        public static bool GenerateCall(string TelephoneNumber, int NotificationPriority, int NotificationLevel)
        {
            try
            {
                // Only the length is checked: any ten-character string passes and a null number
                // throws NullReferenceException, which the catch rewraps.
                if (TelephoneNumber.Length != 10)
                {
                    throw new Exception("Numero telefonico no valido");
                }

                bool IsSend = false;

                // The using block disposes the proxy as soon as the remote call returns or fails.
                using (TellMeCore.TellMeServices.Service srv = new TellMeCore.TellMeServices.Service())
                {
                    srv.AuthSoapHdValue = new TellMeCore.TellMeServices.AuthSoapHd()
                    {
                        UserName = CLS_Encryption.Encrypt(LORVAVEX.EVRERA.GLOBAL.CONFIG.TellMeServicesUser),
                        Password = CLS_Encryption.Encrypt(LORVAVEX.EVRERA.GLOBAL.CONFIG.TellMeServicesPassword)
                    };

                    // The method returns whatever boolean the service reports; false means the
                    // service did not send the call, not that an exception occurred.
                    IsSend = srv.GenerateCall(TelephoneNumber, NotificationPriority, NotificationLevel);
                }

                return IsSend;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}", ex.Message));
            }
        }

        /// <summary>
        /// Solicita al servicio la llamada de escalamiento para el estatus de escalamiento indicado
        /// </summary>
        /// <param name="TelephoneNumber">Número teléfonico</param>
        public static bool GenerateEscalationCall(string TelephoneNumber, int EscalationStatusId)
        {
            try
            {
                // Same ten-character rule as GenerateCall.
                if (TelephoneNumber.Length != 10)
                {
                    throw new Exception("Numero telefonico no valido");
                }

                bool IsSend = false;

                using (TellMeCore.TellMeServices.Service srv = new TellMeCore.TellMeServices.Service())
                {
                    srv.AuthSoapHdValue = new TellMeCore.TellMeServices.AuthSoapHd()
                    {
                        UserName = CLS_Encryption.Encrypt(LORVAVEX.EVRERA.GLOBAL.CONFIG.TellMeServicesUser),
                        Password = CLS_Encryption.Encrypt(LORVAVEX.EVRERA.GLOBAL.CONFIG.TellMeServicesPassword)
                    };

                    // Escalation calls pass only the status Id; priority and level are not sent.
                    IsSend = srv.GenerateEscalationCall(TelephoneNumber, EscalationStatusId);
                }

                return IsSend;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}", ex.Message));
            }
        }
    }
}
