/*
 * Calls the TellMeServices SOAP web service: phone calls, escalation calls, recording consumed
 * SMS, WhatsApp and call credits, and listing credit purchases. The constructor takes the endpoint
 * from the configuration. Each web method first checks through VerifyUrl that an address is set.
 * It then invokes the operation by name with positional arguments and casts the first result. Any
 * failure, including the missing-address check, is rethrown as a new exception prefixed with the
 * method name. The AuthSoapHdValue property travels as the SOAP header of every call.
 */
namespace TellMeCore.TellMeServices {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using LORVAVEX.EVRERA;

    /// <summary>
    /// Cliente SOAP del servicio TellMeServices (llamadas telefonicas y creditos de SMS, WhatsApp y
    /// llamadas). La direccion del servicio es el valor TellMeServicesUrl de la configuracion.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Backing field of the authentication header sent with each web method.
        /// </summary>
        private AuthSoapHd authSoapHdValueField;

        #region Constructores
        public Service() {
            string url = GLOBAL.CONFIG?.TellMeServicesUrl;
            if (!string.IsNullOrWhiteSpace(url)) {
                this.Url = url.Trim();
            }
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// The SoapHeader attributes on the web methods refer to this member by name, so renaming
        /// it breaks header binding.
        /// </summary>
        public AuthSoapHd AuthSoapHdValue {
            get {
                return this.authSoapHdValueField;
            }
            set {
                this.authSoapHdValueField = value;
            }
        }
        #endregion

        #region Metodos web
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthSoapHdValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GenerateCall", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GenerateCall(string numero, int prioridad, int nivel) {
            try {
                // Inside the try, so a missing address surfaces as "GenerateCall: No se ha
                // configurado la direccion...".
                VerifyUrl();
                // The operation name must match this client method, and the array follows the
                // method's parameter order.
                object[] results = this.Invoke("GenerateCall", new object[] {
                            numero,
                            prioridad,
                            nivel});
                // A failed cast is also wrapped with the "GenerateCall:" prefix.
                return ((bool)(results[0]));
            }
            catch (Exception ex) {
                throw new Exception(String.Format("GenerateCall: {0}", ex.Message));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthSoapHdValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GenerateEscalationCall", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GenerateEscalationCall(string numero, int estatus) {
            try {
                VerifyUrl();
                // Sends the number and the status code in that order.
                object[] results = this.Invoke("GenerateEscalationCall", new object[] {
                            numero,
                            estatus});
                return ((bool)(results[0]));
            }
            catch (Exception ex) {
                throw new Exception(String.Format("GenerateEscalationCall: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Registra las notificaciones consumidas por la licencia y el proyecto y regresa los
        /// creditos restantes de cada medio.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthSoapHdValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddConsumedNotifications", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NotificationRemaining AddConsumedNotifications(int licencia, int proyecto, int sms, int whatsapps, int llamadas) {
            try {
                VerifyUrl();
                // The five counts are sent in parameter order. The service's NotificationRemaining
                // reply is returned as-is.
                object[] results = this.Invoke("AddConsumedNotifications", new object[] {
                            licencia,
                            proyecto,
                            sms,
                            whatsapps,
                            llamadas});
                return ((NotificationRemaining)(results[0]));
            }
            catch (Exception ex) {
                throw new Exception(String.Format("AddConsumedNotifications: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa las ultimas compras de creditos de la licencia y el proyecto.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthSoapHdValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLastsPurchases", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NotificationPurchase[] GetLastsPurchases(int licencia, int proyecto) {
            try {
                VerifyUrl();
                object[] results = this.Invoke("GetLastsPurchases", new object[] {
                            licencia,
                            proyecto});
                // Returns whatever array the service deserialized, without further checks.
                return ((NotificationPurchase[])(results[0]));
            }
            catch (Exception ex) {
                throw new Exception(String.Format("GetLastsPurchases: {0}", ex.Message));
            }
        }
        #endregion

        #region Metodos privados
        /// <summary>
        /// Checked on every call rather than only in the constructor, because Url is a public
        /// property that can change after construction.
        /// </summary>
        private void VerifyUrl() {
            if (string.IsNullOrWhiteSpace(this.Url)) {
                throw new Exception("No se ha configurado la direccion del servicio TellMeServices (TellMeServicesUrl).");
            }
        }
        #endregion
    }
}
