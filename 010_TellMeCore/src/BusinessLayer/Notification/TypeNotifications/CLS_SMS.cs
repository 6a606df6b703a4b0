using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BusinessLayer;
using System;
using Twilio.Clients;

namespace TellMeCore.BusinessLayer.Notification.TypeNotifications
{
    /// <summary>
    /// Envio de SMS por medio de Twilio. La cuenta, el token, el numero de origen y la direccion
    /// del API son los valores TwilioAccountSid, TwilioAuthToken, TwilioFrom y TwilioUrl de la
    /// configuracion.
    /// </summary>
    public class CLS_SMS
    {
        #region Envio
        /// <summary>
        /// Envia el SMS al numero indicado y regresa el Sid del mensaje. Un numero de 10 digitos
        /// (sin espacios) se envia con la lada de Mexico (+52).
        /// </summary>
        /// <param name="TelephoneNumber">Numero telefonico destino</param>
        /// <param name="Message">Texto del mensaje</param>
        public static string Send(string TelephoneNumber, string Message)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(TelephoneNumber))
                {
                    throw new Exception("No se tiene configurado un numero telefonico.");
                }

                string Number = TelephoneNumber.Replace(" ", "");
                Number = Number.Length == 10 ? "+52" + Number : Number;

                ITwilioRestClient client = CreateClient();

                var message = Twilio.Rest.Api.V2010.Account.MessageResource.Create(
                    body: Message,
                    from: new Twilio.Types.PhoneNumber(GLOBAL.CONFIG.TwilioFrom.Trim()),
                    to: new Twilio.Types.PhoneNumber(Number),
                    client: client
                );

                if (!string.IsNullOrEmpty(message.ErrorMessage))
                {
                    throw new Exception(message.ErrorMessage);
                }

                return message.Sid;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Send: {0}", ex.Message));
            }
        }
        #endregion

        #region Cliente
        /// <summary>
        /// Crea el cliente de Twilio con la cuenta de la configuracion, dirigido a TwilioUrl.
        /// </summary>
        public static ITwilioRestClient CreateClient()
        {
            try
            {
                CLS_Config99 config = GLOBAL.CONFIG;
                if (config == null)
                {
                    throw new Exception("No se ha leido la configuracion");
                }
                if (string.IsNullOrWhiteSpace(config.TwilioAccountSid) || string.IsNullOrWhiteSpace(config.TwilioAuthToken) || string.IsNullOrWhiteSpace(config.TwilioFrom))
                {
                    throw new Exception("No se ha configurado la cuenta de mensajes (TwilioAccountSid, TwilioAuthToken, TwilioFrom).");
                }

                return new TwilioRestClient(
                    config.TwilioAccountSid.Trim(),
                    config.TwilioAuthToken.Trim(),
                    httpClient: new CLS_TwilioHttpClient(config.TwilioUrl));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("CreateClient: {0}", ex.Message));
            }
        }
        #endregion
    }
}
