using LORVAVEX.EVRERA;
using System;
using Twilio.Clients;

namespace TellMeCore.BusinessLayer.Notification.TypeNotifications
{
    /// <summary>
    /// Envio de mensajes de WhatsApp por medio de Twilio, con la misma cuenta y numero de origen
    /// que los SMS (<see cref="CLS_SMS.CreateClient"/>).
    /// </summary>
    public class CLS_Whatsapp
    {
        #region Envio
        /// <summary>
        /// Envia el mensaje de WhatsApp al numero indicado y regresa el Sid del mensaje. Un numero
        /// de 10 digitos (sin espacios) se envia con el prefijo de moviles de Mexico (+521).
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
                Number = Number.Length == 10 ? "+521" + Number : Number;

                ITwilioRestClient client = CLS_SMS.CreateClient();

                var msg = Twilio.Rest.Api.V2010.Account.MessageResource.Create(
                    to: new Twilio.Types.PhoneNumber("whatsapp:" + Number),
                    from: new Twilio.Types.PhoneNumber("whatsapp:" + GLOBAL.CONFIG.TwilioFrom.Trim()),
                    body: Message,
                    client: client
                );

                if (!string.IsNullOrEmpty(msg.ErrorMessage))
                {
                    throw new Exception(msg.ErrorMessage);
                }

                return msg.Sid;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Send: {0}", ex.Message));
            }
        }
        #endregion
    }
}
