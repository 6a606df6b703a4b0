using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BusinessLayer;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer.Notification.TypeNotifications
{
    /// <summary>
    /// Envio de notificaciones push a la aplicacion movil por medio del API REST de OneSignal. La
    /// direccion, el app id y la llave del API son los valores OneSignalUrl, OneSignalAppId y
    /// OneSignalApiKey de la configuracion. Los dispositivos se filtran por el tag "project" (codigo
    /// del proyecto) y, si se indica usuario, por el tag "user".
    /// </summary>
    public class CLS_PushNotification
    {
        #region Envio
        /// <summary>
        /// Envia la notificacion push al usuario indicado; sin usuario se envia a todos los
        /// dispositivos del proyecto. Falla si ningun dispositivo la recibe.
        /// </summary>
        /// <param name="Title">Texto de la notificacion</param>
        /// <param name="User">Login del usuario destino</param>
        /// <param name="Group">Grupo (estatus) de la notificacion: define el grupo y el color en Android</param>
        /// <param name="ExtraData">Datos adicionales, un objeto JSON</param>
        /// <param name="Sound">Indica si la notificacion suena</param>
        /// <param name="IncreaseBadge">Indica si incrementa el contador de la aplicacion</param>
        public static void SendNotification(
            string Title,
            string User,
            int Group,
            string ExtraData = "{}",
            bool Sound = true,
            bool IncreaseBadge = true)
        {
            try
            {
                CLS_Config99 config = GLOBAL.CONFIG;
                if (config == null)
                {
                    throw new Exception("No se ha leido la configuracion");
                }
                if (string.IsNullOrWhiteSpace(config.OneSignalAppId) || string.IsNullOrWhiteSpace(config.OneSignalApiKey))
                {
                    throw new Exception("No se ha configurado la aplicacion de notificaciones push (OneSignalAppId, OneSignalApiKey).");
                }
                string url = string.IsNullOrWhiteSpace(config.OneSignalUrl) ? "https://onesignal.com/api/v1/notifications" : config.OneSignalUrl.Trim();
                string title = JsonConvert.ToString(Title ?? string.Empty);

                string cont = "{\"en\":" + title + ", \"es\":" + title + "}";
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = true;
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                request.Headers.Add("Authorization", "Basic " + config.OneSignalApiKey.Trim());
                StringBuilder json = new StringBuilder();

                json.AppendLine("{");
                json.AppendFormat("\"app_id\": {0}, ", JsonConvert.ToString(config.OneSignalAppId.Trim()));

                json.AppendFormat("\"data\":{0},", string.IsNullOrWhiteSpace(ExtraData) ? "{}" : ExtraData);
                json.AppendFormat("\"content_available\":true,");
                json.AppendFormat("\"mutable_content\":true,");

                json.AppendFormat("\"contents\":{0}, ", cont);

                if (Sound)
                {
                    json.AppendLine("\"ios_sound\":\"instrumental_music.caf\", ");
                }
                json.AppendFormat("\"ios_badgeType\":\"Increase\",");
                json.AppendFormat("\"ios_badgeCount\":{0},", IncreaseBadge ? 1 : 0);

                if (Sound)
                {
                    json.AppendLine("\"android_sound\":\"instrumental_music\", ");
                }

                json.AppendFormat("\"android_group\":\"{0}\", ", Group);
                json.AppendFormat("\"android_accent_color\":\"{0}\", ", Group == 1 ? "FF81C449" : Group == 2 ? "FFFED352" : "FFEB4A3C");

                json.AppendLine("\"filters\": [");
                json.AppendLine("{");
                json.AppendLine("\"field\": \"tag\",");
                json.AppendLine("\"key\": \"project\",");
                json.AppendLine("\"relation\": \"=\", ");
                json.AppendFormat(" \"value\": {0} ", JsonConvert.ToString(config.ProjectCode ?? string.Empty));
                if (!string.IsNullOrEmpty(User))
                {
                    json.AppendLine(" },");
                    json.AppendLine("{");
                    json.AppendLine("\"operator\": \"AND\"");
                    json.AppendLine("},");
                    json.AppendLine("{");
                    json.AppendLine("\"field\": \"tag\",");
                    json.AppendLine("\"key\": \"user\",");
                    json.AppendLine("\"relation\": \"=\",");
                    json.AppendFormat(" \"value\":{0} ", JsonConvert.ToString(User));
                }

                json.AppendLine(" }");
                json.AppendLine("]");
                json.AppendLine("}");

                byte[] byteArray = Encoding.UTF8.GetBytes(json.ToString());
                string responseContent = null;

                using (Stream writer = request.GetRequestStream())
                {
                    writer.Write(byteArray, 0, byteArray.Length);
                }

                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        responseContent = reader.ReadToEnd();

                        var jsonResponse = Newtonsoft.Json.Linq.JObject.Parse(responseContent);
                        if (jsonResponse["recipients"] == null && jsonResponse["errors"] != null)
                        {
                            throw new Exception(jsonResponse["errors"].ToString(Formatting.None));
                        }
                        if (((int?)jsonResponse["recipients"] ?? 0) == 0)
                        {
                            throw new Exception("No se a iniciado sesion en la aplicacion movil");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("SendNotification: {0}. Project: {1}, User: {2}", ex.Message, GLOBAL.CONFIG?.ProjectCode, User));
            }
        }

        /// <summary>
        /// Envia la notificacion push de una regla al usuario. FullScreen indica una notificacion
        /// que debe despertar al usuario (suena).
        /// </summary>
        /// <param name="User">Login del usuario destino</param>
        /// <param name="Message">Texto de la notificacion</param>
        /// <param name="ExtraData">Datos adicionales (ver getExtraData)</param>
        /// <param name="Status">Estatus de la regla</param>
        /// <param name="FullScreen">Indica si la notificacion suena</param>
        /// <param name="IncreaseBadge">Indica si incrementa el contador de la aplicacion</param>
        public static void WakeUpAndNotify(string User, string Message, string ExtraData, int Status, bool FullScreen, bool IncreaseBadge)
        {
            try
            {
                SendNotification(Message, User, Status, ExtraData, FullScreen, IncreaseBadge);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("WakeUpAndNotify: {0}", ex.Message));
            }
        }
        #endregion

        #region Datos adicionales
        /// <summary>
        /// Arma los datos adicionales (JSON de <see cref="CLS_PushNotificationData"/>) que la
        /// aplicacion movil recibe con la notificacion de una regla.
        /// </summary>
        /// <param name="Variable">Variable evaluada</param>
        /// <param name="Alerta">Regla cumplida</param>
        /// <param name="IdNotificacion">Id de la notificacion (0 si aun no existe)</param>
        /// <param name="Bitacora">Registro de bitacora que cumplio la regla</param>
        public static string getExtraData(CLS_VariableInfo Variable, CLS_AlertaInfo Alerta, int IdNotificacion, CLS_BitacoraInfo Bitacora)
        {
            try
            {
                CLS_PushNotificationData data = new CLS_PushNotificationData()
                {
                    Id = IdNotificacion,
                    DateUpdate = Bitacora != null ? Bitacora.DateUpdate.ToString("yyyy-MM-dd HH:mm:ss") : string.Empty,
                    WeekUpdate = Bitacora?.WeekUpdate ?? 0,
                    DayUpdate = Bitacora?.DayUpdate,
                    HourUpdate = Bitacora?.HourUpdate,
                    Status = Alerta != null ? (int)Alerta.Status : 0,
                    Title = Variable?.Name,
                    Message = Alerta?.Name,
                    Resource = Variable != null ? (int)Variable.Resource : 0,
                    IdResource = Variable?.IdResource ?? 0,
                    IdVariable = Variable?.Id ?? Alerta?.IdVariable ?? 0,
                    Valor = Bitacora?.Value ?? 0,
                    IdRegla = Alerta?.Id ?? 0,
                    Parametros = Bitacora?.Parametros,
                    IdCalculatedReport = Variable?.IdCalculatedReport ?? 0,
                    Nivel = Alerta != null ? (int)Alerta.Nivel : 0
                };

                return JsonConvert.SerializeObject(data);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("getExtraData: {0}", ex.Message));
            }
        }
        #endregion
    }
}
