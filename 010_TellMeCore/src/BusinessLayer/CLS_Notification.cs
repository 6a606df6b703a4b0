/*
 * Sends alert notifications to users by push, phone call, email, SMS and WhatsApp, and records
 * each channel's outcome on the notification record it is given. NotifyUser is the entry point. It
 * picks channels from a MedioNotificacion value and calls SendPushNotification, GenerateCall,
 * SendEmail, SendSMS or SendWhatsapp, catching each channel's exception on its own so one failure
 * does not stop the others. SendEmail fills a stored template by replacing @-tokens and attaches
 * files that GenerateAttachmentsFiles exports into a Temp folder. SendServicePushNotification
 * broadcasts service status pushes whose JSON payload comes from GetExtraInformation.
 * VerifyMailTemplates creates the three level templates when they are missing.
 */
using DevExpress.XtraReports.UI;
using LORVAVEX.MINETRA.CLS_Core.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.Classes;
using static LORVAVEX.EVRERA.GLOBAL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using TellMeCore.EntityObjects;
using TellMeCore.TellMeServices;


namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Holds static sending helpers plus one instance method, VerifyMailTemplates; the class keeps
    /// no per-instance state.
    /// </summary>
    public class CLS_Notification
    {

        /// <summary>
        /// Credentials passed to TwilioClient.Init on every SMS and WhatsApp send.
        /// </summary>
        private static readonly string accountSid = "<TWILIO_ACCOUNT_SID>";
        private static readonly string authToken = "<TWILIO_AUTH_TOKEN>";
        /// <summary>
        /// Template names that SendEmail looks up by rule level when the notification template
        /// names no template. VerifyMailTemplates creates templates under these same names, so the
        /// two must stay in step.
        /// </summary>
        public const string PlantillaNivelBajo = "Plantilla_TellMe_Bajo";
        public const string PlantillaNivelMedio = "Plantilla_TellMe_Medio";
        public const string PlantillaNivelAlto = "Plantilla_TellMe_Alto";



        /// <summary>
        /// Channel selector for NotifyUser. Each channel block tests for its own value or ALL, so
        /// ALL runs all five channels in the order push, call, email, SMS, WhatsApp.
        /// </summary>
        public enum MedioNotificacion
        {
            PushNotification = 1,
            Email = 2,
            Call = 3,
            SMS = 4,
            WhatsApp = 5,
            ALL = 10
        }

        /// <summary>
        /// Service events that SendServicePushNotification and GetExtraInformation map, case by
        /// case, to a push title, group, sound flag and JSON payload.
        /// </summary>
        public enum NotificationType
        {
            ServerStarted = 0,
            ServerStopped = 1,
            DataBaseDisconected = 2,
            DataBaseReConnected = 3,
            WebServiceOffline = 4,
            WebServiceReConnected = 5
        }

        
        /// <summary>
        /// Fills the per-channel flag, date and Observacion text on Notificacion instead of
        /// throwing for a failed channel, because every channel block catches its own exception and
        /// stores the message. Notificacion must not be null, since both the try and the catch path
        /// of each chosen channel write to it.
        /// </summary>
        public static void NotifyUser(
            CLS_VariableInfo Variable, 
            CLS_AlertaInfo Regla, 
            CLS_BitacoraInfo Bitacora, 
            ref CLS_NotificacionInfo Notificacion, 
            MedioNotificacion Medio,
            CLS_NotificacionTemplateInfo Template = null,
            CLS_UserPreferencesInfo UserConfig = null,
            bool Resend = false,
            bool Solution = false
            )
        {
            // The title defaults to "Variable: Rule" unless the notification already has one. For
            // example, variable Temp and rule Max give "Temp: Max".
            string Titulo = string.IsNullOrEmpty(Notificacion?.Titulo) ? Variable?.Name + ": " + Regla?.Name : Notificacion?.Titulo;
            // The recipient login is the notification's associated user when set, otherwise the
            // rule's owner. Push uses it as the user tag, and email resolves it to an address.
            string User = !string.IsNullOrEmpty(Notificacion?.AssociadedUser) 
                ? Notificacion?.AssociadedUser 
                : Regla?.User;

            if(Medio == MedioNotificacion.PushNotification || Medio == MedioNotificacion.ALL)
            {
                try
                {
                    // Resend takes priority over Solution, so at most one prefix is added here.
                    // Titulo is reassigned, and the SMS block below builds on this changed text.
                    if (Resend)
                    {
                        Titulo = "[Reenvio] " + Titulo;
                    }else if (Solution)
                    {
                        Titulo = "Notificación requiere resolución " + Titulo;
                    }
                    // Sound plays only for a rule that is both red status and high level.
                    // SendEmail passes the same test as its flag argument.
                    bool Sound = Regla.Status == CLS_AlertaInfo.Estatus.Rojo && Regla.Nivel == CLS_AlertaInfo.Niveles.Alto;
                    // The date and success flag are set before sending. If the send throws, the
                    // catch sets the flag back to false and stores the message, while FechaMovil
                    // keeps the attempt time.
                    Notificacion.FechaMovil = DateTime.Now;
                    Notificacion.MovilNotification = true;
                    Notificacion.ObservacionMovil = "";

                    // The rule status, cast to int, becomes the push group, which also chooses the
                    // Android accent color. A push that reaches no device throws and lands in the
                    // catch below.
                    SendPushNotification(Titulo, User, (int)Regla.Status, "{}", Sound, true);
                }
                catch (Exception ex)
                {
                    Notificacion.ObservacionMovil = ex.Message;
                    Notificacion.MovilNotification = false;
                }
            }

            if (Medio == MedioNotificacion.Call || Medio == MedioNotificacion.ALL)
            {
                try
                {
                    // A missing phone number is raised as an exception so it is recorded through
                    // the same catch as a failed call.
                    if (UserConfig != null && !string.IsNullOrEmpty(UserConfig.TelfNumber))
                    {
                        // FechaLlamada is stamped before the call, so it holds the attempt time
                        // even when GenerateCall throws.
                        Notificacion.FechaLlamada = DateTime.Now;
                        GenerateCall(UserConfig.TelfNumber, (int)Regla.Status, (int)Regla.Nivel);
                        Notificacion.CallNotification = true;
                        Notificacion.ObservacionCall = string.Empty;
                    }
                    else
                    {
                        throw new Exception("No se tiene definido el numero telefonico del usuario");
                    }
                }
                catch(Exception ex)
                {
                    Notificacion.CallNotification = false;
                    Notificacion.ObservacionCall = ex.Message;
                }
            }

            if(Medio == MedioNotificacion.Email || Medio == MedioNotificacion.ALL)
            {
                try
                {
                    // The email address comes from the user record found by login, not from
                    // UserConfig.
                    CLS_USUARIO usuario = CLS_USUARIO.GetUsuaurioByLogin_(User);
                    if(usuario != null && !string.IsNullOrEmpty(usuario.Correo))
                    {
                        SendEmail(Variable, Regla, Bitacora, Notificacion, Template, usuario.Correo);
                        Notificacion.EmailNotification = true;
                        Notificacion.FechaEmail = DateTime.Now;
                        Notificacion.ObservacionEmail = string.Empty;
                    }
                    else
                    {
                        throw new Exception("No se a configurado el correo electronico del usuario");
                    }
                }
                catch (Exception ex)
                {
                    // FechaEmail is set on failure as well as on success, whereas the call and SMS
                    // dates are set just before sending.
                    Notificacion.EmailNotification = false;
                    Notificacion.FechaEmail = DateTime.Now;
                    Notificacion.ObservacionEmail = ex.Message;
                }

            }

            if (Medio == MedioNotificacion.SMS || Medio == MedioNotificacion.ALL)
            {
                try
                {
                    // When the rule or variable is null, this block writes nothing: no flag and no
                    // observation. The WhatsApp block records an error in the same case.
                    if (Regla != null && Variable != null)
                    {
                        if (UserConfig != null && !string.IsNullOrEmpty(UserConfig.TelfNumber))
                        {
                            // Spaces are removed first so that a spaced ten-digit number, such as
                            // "55 1234 5678", passes the length check below.
                            string Number = UserConfig.TelfNumber.Replace(" ", "");

                            if (Resend)
                            {
                                Titulo = "[Reenvio] " + Titulo;
                            }
                            // The SMS text is the title under a "Tell Me" line; for example, "Tell
                            // Me \nTemp: Max".
                            Titulo = "Tell Me \n" + Titulo;
                            // Only a number exactly ten characters long gets the "+52" prefix. Any
                            // other length goes to SendSMS unchanged.
                            Number = Number.Length == 10 ? "+52" + Number : Number;
                            Notificacion.FechaSMS = DateTime.Now;
                            SendSMS(Number, Titulo);
                            Notificacion.SMSNotification = true;
                            Notificacion.ObservacionSMS = string.Empty;
                        }
                        else
                        {
                            throw new Exception("No se tiene configurado un numero telefonico.");
                        }
                    }
                    
                }
                catch(Exception ex)
                {
                    Notificacion.SMSNotification = false;
                    Notificacion.ObservacionSMS = ex.Message;
                }

                
            }

            if (Medio == MedioNotificacion.WhatsApp || Medio == MedioNotificacion.ALL)
            {

                try
                {

                    // Unlike SMS, a missing rule or variable is recorded as a WhatsApp failure.
                    if (Regla == null || Variable == null)
                    {
                        throw new Exception("Se espera la configuracion de la regla y variable");
                    }

                    if (UserConfig == null || string.IsNullOrEmpty(UserConfig.TelfNumber))
                    {
                        throw new Exception("No se tiene configurado un numero telefonico.");
                    }

                    
                    string Number = UserConfig.TelfNumber.Replace(" ", "");
                    // WhatsApp prefixes ten-character numbers with "+521" where SMS uses "+52", so
                    // the two channels build different full numbers from the same input.
                    Number = Number.Length == 10 ? "+521" + Number : Number;
                    StringBuilder message = new StringBuilder();
                    message.Append("Querido usuario, \n");
                    message.Append($"Usted tiene una notificación nueva con id *{Notificacion.Id}*.\n");
                    // Names are trimmed and their spaces become underscores, so rule "Max Temp"
                    // shows as *Max_Temp*. The asterisks make the id and names bold in WhatsApp.
                    message.Append("Por concepto de la variable: *" + Variable.Name.Trim().Replace(" ", "_") + "* y regla: *" + Regla.Name.Trim().Replace(" ", "_") + "*.\n");
                    message.Append("Favor de revisar la aplicación Tell Me para mayores detalles.");

                    // Titulo is overwritten with the whole message. WhatsApp is the last channel,
                    // so nothing after this reads the title.
                    Titulo = message.ToString();
                    Notificacion.FechaWA = DateTime.Now;
                    SendWhatsapp(Number, Titulo);

                    Notificacion.WANotification = true;
                    Notificacion.ObservacionWA = string.Empty;
                }
                catch(Exception ex)
                {
                    Notificacion.WANotification = false;
                    Notificacion.ObservacionWA = ex.Message;
                }
                

            }

        }

        /// <summary>
        /// Sends the same push to each non-empty login in turn. A failure for one user is swallowed
        /// so the rest are still tried, and the caller gets no sign of which sends failed. A null
        /// or empty list sends nothing.
        /// </summary>
        public static void SendPushNotification(
            string Title, 
            List<string> Users, 
            int Group, 
            string ExtraData = "{}", 
            bool Sound = true, 
            bool IncreaseBadge = true)
        {

            if(Users != null && Users.Count > 0)
            {
                foreach(string User in Users)
                {
                    if (!string.IsNullOrEmpty(User))
                    {
                        try
                        {
                            SendPushNotification(Title, User, Group, ExtraData, Sound, IncreaseBadge);
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Posts one notification to the OneSignal REST endpoint. It targets devices tagged with
        /// the configured project code and, when User is non-empty, also tagged with that user; an
        /// empty User reaches every device of the project. It throws when the reply reports zero
        /// recipients, and any error is rethrown with the project and user appended.
        /// </summary>
        public static void SendPushNotification(
            string Title, 
            string User,
            int Group, 
            string ExtraData = "{}",
            bool Sound = true,
            bool IncreaseBadge = true)
        {

            try
            {

            // The same title is sent for both the "en" and "es" languages; for example, title Hi
            // gives {"en":"Hi", "es":"Hi"}.
            string cont = "{\"en\":\"" + Title + "\", \"es\":\"" + Title + "\"}";
            HttpWebRequest request = WebRequest.Create("https://onesignal.com/api/v1/notifications") as HttpWebRequest;
            request.KeepAlive = true;
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            request.Headers.Add("Authorization", "Basic <ONESIGNAL_REST_API_KEY>");
            // The body is assembled as text, not serialized, so every fragment must keep its
            // trailing comma and the braces must stay balanced for the request to be valid JSON.
            StringBuilder json = new StringBuilder();

            json.AppendLine("{");
            json.AppendLine("\"app_id\": \"<ONESIGNAL_APP_ID>\", ");

            // ExtraData is inserted as the raw value of "data", so it must itself be a JSON
            // object; the default "{}" sends an empty one.
            json.AppendFormat("\"data\":{0},", ExtraData);
            json.AppendFormat("\"content_available\":true,");
            json.AppendFormat("\"mutable_content\":true,");

            json.AppendFormat("\"contents\":{0}, ", cont);

            if (Sound)
            {
                json.AppendLine("\"ios_sound\":\"instrumental_music.caf\", ");
            }
            // A badge count of 1 raises the iOS badge by one, and 0 leaves it as it is.
            json.AppendFormat("\"ios_badgeType\":\"Increase\",");
            json.AppendFormat("\"ios_badgeCount\":{0},", IncreaseBadge ? 1 : 0);


            if (Sound)
            {
                json.AppendLine("\"android_sound\":\"instrumental_music\", ");
            }

            // Group is written as the Android group key and also chooses the accent color. Groups
            // 1 and 2 each have their own color, and every other value, including the 3 used by
            // service alerts, shares a third.
            json.AppendFormat("\"android_group\":\"{0}\", ", Group);
            json.AppendFormat("\"android_accent_color\":\"{0}\", ", Group == 1 ? "FF81C449" : Group == 2 ? "FFFED352" : "FFEB4A3C");


            // The filter list always holds the project tag entry. A non-empty user adds an AND
            // operator entry and a second tag entry, and the closing brace after the if ends
            // whichever tag entry came last.
            json.AppendLine("\"filters\": [");
            json.AppendLine("{");
            json.AppendLine("\"field\": \"tag\",");
            json.AppendLine("\"key\": \"project\",");
            json.AppendLine("\"relation\": \"=\", ");
            json.AppendFormat(" \"value\": \"{0}\" ", CONFIG.ProjectCode);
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
                json.AppendFormat(" \"value\":\"{0}\" ", User);
            }

            json.AppendLine(" }");
            json.AppendLine("]");
            json.AppendLine("}");

            // The body is written as UTF-8 bytes, matching the charset declared in the content
            // type.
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
                    // Zero recipients means no device matched the tags, which is reported as the
                    // user not being logged into the mobile app.
                    if ((int)jsonResponse["recipients"] == 0)
                    {
                        throw new Exception("No se a iniciado sesion en la aplicacion movil");
                    }
                }
            }

            }
            catch(Exception ex)
            {
                // Every failure, including HTTP errors from GetResponse, is rethrown as a new
                // exception carrying only the text with project and user appended, and no inner
                // exception.
                throw new Exception($"{ex.Message}. Project: {CONFIG.ProjectCode}, User: {User}");
            }
        }


        /// <summary>
        /// Broadcasts a service status push to every device of the project (empty user) and reports
        /// success as a bool instead of throwing; failures go to the log. Recovery and start events
        /// use group 1, and stop and outage events use group 3. Only ServerStarted and
        /// DataBaseDisconected play no sound. A value outside the enum matches no case, sends
        /// nothing and still returns true.
        /// </summary>
        public static bool SendServicePushNotification(NotificationType notificationType)
        {
            try
            {

                switch (notificationType)
                {
                    case NotificationType.ServerStarted:
                        SendPushNotification("Servicio de notificaciones iniciado.", string.Empty, 1, GetExtraInformation(NotificationType.ServerStarted), false, true);
                        break;
                    case NotificationType.ServerStopped:
                        SendPushNotification("Servicio de notificaciones detenido.", string.Empty, 3, GetExtraInformation(NotificationType.ServerStopped), true, true);
                        break;
                    case NotificationType.DataBaseDisconected:
                        SendPushNotification("No se puede conectar a la base de datos.", string.Empty, 3, GetExtraInformation(NotificationType.DataBaseDisconected), false, true);
                        break;
                    case NotificationType.DataBaseReConnected:
                        SendPushNotification("Base de datos en linea nuevamente.", string.Empty, 1, GetExtraInformation(NotificationType.DataBaseReConnected), true, true);
                        break;
                    case NotificationType.WebServiceOffline:
                        SendPushNotification("Web service fuera de linea.", string.Empty, 3, GetExtraInformation(NotificationType.WebServiceOffline), true, true);
                        break;
                    case NotificationType.WebServiceReConnected:
                        SendPushNotification("Web service en linea nuevamente.", string.Empty, 1, GetExtraInformation(NotificationType.WebServiceReConnected), true, true);
                        break;
                }

                return true;
            }
            catch(Exception ex)
            {
                CLS_Utils.WriteOnLog(string.Format("SendServiceNotification: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Builds the JSON data payload for a service event. The payload is a ServerData with
        /// title, description, timestamp and one ServerDataProcess, whose tareaCorrecta is true for
        /// start and reconnect events and false for stop and outage events. A value outside the
        /// enum returns "".
        /// </summary>
        private static string GetExtraInformation(NotificationType Tipo)
        {
            try
            {
                ServerData serverData;

                switch (Tipo)
                {
                    case NotificationType.ServerStarted:
                        // Timestamps use DateTime.Now.ToString(), so their format follows the
                        // server's current culture.
                        serverData = new ServerData
                        {
                            titulo = "Servicio de notificaciones iniciado",
                            descripcion = "El servicio de notificaciones se ha iniciado correctamente.",
                            fechaNotificacion = DateTime.Now.ToString(),
                            procesos = new ServerDataProcess[] { 
                            new ServerDataProcess()
                            {
                                tarea = 1,
                                descripcion = "Servicio de notificaciones en linea",
                                tareaCorrecta = true,
                                mensaje = "OK",
                                ultimaVerificacion = DateTime.Now.ToString(),
                                accion = "Ninguna accion requerida."
                            }
                        }
                        };



                        return Newtonsoft.Json.JsonConvert.SerializeObject(serverData);
                    case NotificationType.ServerStopped:
                        serverData = new ServerData
                        {
                            titulo = "Servicio de notificaciones detenido",
                            descripcion = "El servicio de notificaciones se ha detenido.",
                            fechaNotificacion = DateTime.Now.ToString(),
                            procesos = new ServerDataProcess[] {
                            new ServerDataProcess()
                            {
                                tarea = 1,
                                descripcion = "Servicio de notificaciones se ha detenido",
                                tareaCorrecta = false,
                                mensaje = "Al estar detenido, no recuperara las notificaciones mas actuales en su movil",
                                ultimaVerificacion = DateTime.Now.ToString(),
                                accion = "Favor de contactarse con su area de sistemas, para reiniciar el servicio de notificaciones"
                            }
                        }
                        };



                        return Newtonsoft.Json.JsonConvert.SerializeObject(serverData);
                    case NotificationType.DataBaseDisconected:
                        serverData = new ServerData
                        {
                            titulo = "Base de datos innacesible.",
                            descripcion = "No se puede conectar a la base de datos..",
                            fechaNotificacion = DateTime.Now.ToString(),
                            procesos = new ServerDataProcess[] {
                            new ServerDataProcess()
                            {
                                tarea = 1,
                                descripcion = "Base de datos innacesible.",
                                tareaCorrecta = false,
                                mensaje = "No se puede conectar a la base de datos de tell me.",
                                ultimaVerificacion = DateTime.Now.ToString(),
                                accion = "Favor de verificar que la base de datos este en linea"
                            }
                        }
                        };



                        return Newtonsoft.Json.JsonConvert.SerializeObject(serverData);
                    case NotificationType.DataBaseReConnected:
                        serverData = new ServerData
                        {
                            titulo = "Base de datos en linea nuevamente.",
                            descripcion = "Se recupero la conexion con la BD.",
                            fechaNotificacion = DateTime.Now.ToString(),
                            procesos = new ServerDataProcess[] {
                            new ServerDataProcess()
                            {
                                tarea = 1,
                                descripcion = "Base de datos en linea nuevamente.",
                                tareaCorrecta = true,
                                mensaje = "Se recupero la conexion con la Base de datos, despues de una perdida de esta.",
                                ultimaVerificacion = DateTime.Now.ToString(),
                                accion = "No se requiere ninguna accion adicional."
                            }
                        }
                        };



                        return Newtonsoft.Json.JsonConvert.SerializeObject(serverData);
                    case NotificationType.WebServiceOffline:
                        serverData = new ServerData
                        {
                            titulo = "Web service no responde.",
                            descripcion = "Web service no esta respondiendo correctamente.",
                            fechaNotificacion = DateTime.Now.ToString(),
                            procesos = new ServerDataProcess[] {
                            new ServerDataProcess()
                            {
                                tarea = 1,
                                descripcion = "Web service no esta respondiendo correctamente",
                                tareaCorrecta = false,
                                mensaje = "Web service no esta respondiendo correctamente favor de verificar su estatus.",
                                ultimaVerificacion = DateTime.Now.ToString(),
                                accion = "Contactar con su departamento de sistemas."
                            }
                        }
                        };



                        return Newtonsoft.Json.JsonConvert.SerializeObject(serverData);
                    case NotificationType.WebServiceReConnected:
                        serverData = new ServerData
                        {
                            titulo = "Web service en linea nuevamente.",
                            descripcion = "Web service esta disponible luego de una interupción.",
                            fechaNotificacion = DateTime.Now.ToString(),
                            procesos = new ServerDataProcess[] {
                            new ServerDataProcess()
                            {
                                tarea = 1,
                                descripcion = "Web service responde correctamente luego de una perdida de conexión",
                                tareaCorrecta = true,
                                mensaje = "Web service esta respondiendo correctamente.",
                                ultimaVerificacion = DateTime.Now.ToString(),
                                accion = "No se requiere mayores acciones."
                            }
                        }
                        };



                        return Newtonsoft.Json.JsonConvert.SerializeObject(serverData);
                    default:
                        return "";
                }


            }
            catch(Exception ex)
            {
                // Any failure is rethrown with the method name put in front of the message.
                throw new Exception($"GetExtraInformation: {ex.Message}");
            }
        }

        /// <summary>
        /// Asks the TellMeServices SOAP service to place a call to numero, passing the rule status
        /// and level as priority and level, and returns the service's bool result. The user name
        /// and password go in the SOAP header after passing through CLS_Encryption.Encrypt.
        /// </summary>
        public static bool GenerateCall(string numero, int prioridad, int nivel)
        {
            try
            {

                bool res = false;
                // The using block disposes the service proxy right after the single call.
                using (TellMeServices.Service sv = new TellMeServices.Service())
                {
                    sv.AuthSoapHdValue = new TellMeServices.AuthSoapHd()
                    {
                        UserName = CLS_Encryption.Encrypt(CONFIG.TellMeServicesUser),
                        Password = CLS_Encryption.Encrypt(CONFIG.TellMeServicesPassword),
                    };

                    res = sv.GenerateCall(numero, prioridad, nivel);
                }

                return res;
            }
            catch (Exception ex)
            {
                throw new Exception($"{ex.Message}");
            }
        }

        /// <summary>
        /// Makes sure the three level templates exist, creating any missing one from its embedded
        /// resource body with the configured SMTP login as sender. Templates that already exist are
        /// left untouched, so edited bodies are kept. Unlike the other members, this is an instance
        /// method.
        /// </summary>
        public void VerifyMailTemplates()
        {
            try
            {

                CLS_ClientConfiguration Client = new CLS_ClientConfiguration();
                // The configuration is read once, and its SmtpLogin is the sender of every
                // template created below.
                CLS_EstuderConfigurationInfo Configuration = Client.GetConfig();

                CLS_EmailTemplate Template = new CLS_EmailTemplate();
                
                // Each lookup is by name, and a null result is the only thing that makes this
                // method create that template.
                CLS_EmailTemplateInfo Info = Template.GetEmailTemplate(PlantillaNivelBajo);
                if (Info == null)
                {
                    Info = new CLS_EmailTemplateInfo
                    {
                        Name = PlantillaNivelBajo,
                        EmailSender = Configuration.SmtpLogin,
                        DisplayName = "TellMe",
                        Subject = "Notificación Nivel Bajo",
                        Body = TellMeCore.Properties.Resources.PlantillaCorreoNivelBajo.ToString()
                    };
                    Template.Save(Info);
                }

                Info = Template.GetEmailTemplate(PlantillaNivelMedio);
                if (Info == null)
                {
                    Info = new CLS_EmailTemplateInfo
                    {
                        Name = PlantillaNivelMedio,
                        EmailSender = Configuration.SmtpLogin,
                        DisplayName = "TellMe",
                        Subject = "Notificación Nivel Medio",
                        Body = TellMeCore.Properties.Resources.PlantillaCorreoNivelMedio.ToString()
                    };
                    Template.Save(Info);
                }

                Info = Template.GetEmailTemplate(PlantillaNivelAlto);
                if (Info == null)
                {
                    Info = new CLS_EmailTemplateInfo
                    {
                        Name = PlantillaNivelAlto,
                        EmailSender = Configuration.SmtpLogin,
                        DisplayName = "TellMe",
                        Subject = "Notificación Nivel Alto",
                        Body = TellMeCore.Properties.Resources.PlantillaCorreoNivelAlto.ToString()
                    };
                    Template.Save(Info);
                }
            }
            catch(Exception ex)
            {
                // The error is rethrown with the method name in front of the message.
                throw new Exception($"VerifyMailTemplates: {ex.Message}");
            }
        }

        /// <summary>
        /// Sends the rule's email to one address, with extra recipients taken from the notification
        /// template. It resolves the template, replaces @-tokens in the body, checks that the
        /// outgoing account is configured, builds the attachments, and hands everything to
        /// CLS_Email.SendEmailMessage.
        /// </summary>
        public static void SendEmail(
            CLS_VariableInfo VariableInfo, 
            CLS_AlertaInfo AlertaInfo,
            CLS_BitacoraInfo BitacoraInfo,
            CLS_NotificacionInfo NotificacionInfo,
            CLS_NotificacionTemplateInfo TemplateInfo,
            string email
            )
        {

            try
            {
                // Resolving a public host first makes a missing network fail before any database
                // or SMTP work. The catch below turns a "Host desconocido" lookup error into a
                // no-internet message.
                System.Net.Dns.GetHostEntry("www.google.com.mx");

                CLS_EmailTemplate TemplateBL = new CLS_EmailTemplate();
                CLS_EmailTemplateInfo TemplateEntity;
                // An explicit template id on the notification template wins. Otherwise the
                // template is chosen by rule level, and a level outside Bajo, Medio and Alto
                // leaves the name empty for the lookup.
                if (TemplateInfo != null && TemplateInfo.EmailTemplate > 0)
                {
                    TemplateEntity = TemplateBL.GetEmailTemplate(TemplateInfo.EmailTemplate);
                }
                else
                {
                    string PlantillaNombre = string.Empty;

                    switch (AlertaInfo.Nivel)
                    {
                        case CLS_AlertaInfo.Niveles.Bajo:
                            PlantillaNombre = PlantillaNivelBajo;
                            break;
                        case CLS_AlertaInfo.Niveles.Medio:
                            PlantillaNombre = PlantillaNivelMedio;
                            break;
                        case CLS_AlertaInfo.Niveles.Alto:
                            PlantillaNombre = PlantillaNivelAlto;
                            break;
                    }

                    TemplateEntity = TemplateBL.GetEmailTemplate(PlantillaNombre);
                }

                if (TemplateEntity == null)
                {
                    throw new Exception("No se encontro la plantilla de correo");
                }

                string Body = TemplateEntity.Body;


                // Log parameters are substituted first, each as @Name with the name trimmed; for
                // example, parameter Temp with value 40 turns "@Temp" into "40". Replacement is
                // plain text, so @Temp would also rewrite the start of @Temperature, and it runs
                // before the fixed tokens below.
                BitacoraInfo?.Parametros?.ForEach((x) =>
                {
                    Body = Body.Replace($"@{x.Nombre.Trim()}", x.Valor);
                });

                // HH is the 24-hour clock, and the month name follows the current culture.
                Body = Body.Replace("@FECHA_NOTIFICACION", NotificacionInfo.FechaAlta.ToString("dd MMMM yyyy HH:mm:ss"));
                // @ESTATUS becomes the enum member name of the rule status, such as Rojo.
                Body = Body.Replace("@ESTATUS", Enum.GetName(AlertaInfo.Status.GetType(), AlertaInfo.Status));
                Body = Body.Replace("@VARIABLE", VariableInfo.Name);
                Body = Body.Replace("@REGLA", AlertaInfo.Name);


                CLS_ClientConfiguration cl = new CLS_ClientConfiguration();
                CLS_EstuderConfigurationInfo ClientData = cl.GetConfig();

                // A login still equal to this fixed address is treated as an unconfigured outgoing
                // account, and no mail is sent.
                if (ClientData.SmtpLogin == "sender@mail.example")
                {
                    throw new Exception("No se a configurado el correo electronico de salida.");
                }

                

                // Attachments are exported before sending. Extra addresses come from the
                // template's Emails split on ';', so "a;b" gives two entries; with no template or
                // no addresses the list is empty.
                List<string> AttachmentFiles = GenerateAttachmentsFiles(BitacoraInfo, TemplateInfo);
                List<string> Emails = TemplateInfo?.Emails?.Split(';')?.ToList() ?? new List<string>();

                // The SMTP login is also used as the From address. The flag after Body is true
                // only for a red, high-level rule, the same test used for push sound.
                CLS_Email.SendEmailMessage(
                    ClientData.SmtpServer,
                    ClientData.SmtpPort,
                    ClientData.SmtpLogin,
                    ClientData.SmtpPass,
                    ClientData.SmtpLogin,
                    "Tell Me",
                    new List<string>() { email },
                    TemplateEntity.Subject,
                    Body,
                    AlertaInfo.Status == CLS_AlertaInfo.Estatus.Rojo && AlertaInfo.Nivel == CLS_AlertaInfo.Niveles.Alto, 
                    true, 
                    AttachmentFiles,
                    ClientData.SmtpSSL,
                    Emails
                );


            }
            catch (Exception ex)
            {
                // Only an exact "Host desconocido" message is mapped to "Sin conexion a
                // internet."; every other error is rethrown as a plain exception with the same
                // text.
                if (ex.Message == "Host desconocido")
                {
                    throw new Exception("Sin conexion a internet.");
                }
                throw new Exception($"{ex.Message}");
            }
        }

        

        /// <summary>
        /// Exports each template attachment flagged for email into a Temp folder under the
        /// application base directory and returns the file paths in order. Each attachment is tried
        /// on its own, and a failing one is skipped silently, so the list can be shorter than the
        /// flagged attachments. It is empty when there is no template.
        /// </summary>
        private static List<string> GenerateAttachmentsFiles(CLS_BitacoraInfo BitacoraInfo, CLS_NotificacionTemplateInfo TemplateInfo)
        {
            List<string> AttachmentPath = new List<string>();


            // The Temp folder is created on demand; this method does not remove the files written
            // there.
            string TempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");
            if (!Directory.Exists(TempPath))
            {
                Directory.CreateDirectory(TempPath);
            }


            if (TemplateInfo?.Adjuntos?.Count > 0 && TemplateInfo.Adjuntos.Any(x => x.EnvioEmail))
            {
                foreach (CLS_NotificacionTemplateDETInfo Attachment in TemplateInfo.Adjuntos.FindAll(x => x.EnvioEmail == true))
                {

                    try
                    {

                        // Up to five named parameters are collected. For each non-empty Parametro
                        // name, a value starting with "@" is looked up among the log parameters by
                        // name with every "@" removed, and any other value is used as written. A
                        // value that is not found becomes "". For example, Parametro1 "Id" with
                        // Valor1 "@Folio" and log parameter Folio=12 adds "@Id" with value "12".
                        // Two parameters with the same trimmed name make Add throw, which skips
                        // the whole attachment.
                        Hashtable parameters = new Hashtable();

                        if (!string.IsNullOrEmpty(Attachment.Parametro1))
                        {
                            string value1 = (!Attachment.Valor1.StartsWith("@") ? Attachment.Valor1 : BitacoraInfo?.Parametros?.Find(x => x.Nombre == Attachment.Valor1.Replace("@", ""))?.Valor) ?? "";
                            parameters.Add($"@{Attachment.Parametro1.Trim()}", value1);
                        }

                        if (!string.IsNullOrEmpty(Attachment.Parametro2))
                        {
                            string value2 = (!Attachment.Valor2.StartsWith("@") ? Attachment.Valor2 : BitacoraInfo?.Parametros?.Find(x => x.Nombre == Attachment.Valor2.Replace("@", ""))?.Valor) ?? "";
                            parameters.Add($"@{Attachment.Parametro2.Trim()}", value2);
                        }

                        if (!string.IsNullOrEmpty(Attachment.Parametro3))
                        {
                            string value3 = (!Attachment.Valor3.StartsWith("@") ? Attachment.Valor3 : BitacoraInfo?.Parametros?.Find(x => x.Nombre == Attachment.Valor3.Replace("@", ""))?.Valor) ?? "";
                            parameters.Add($"@{Attachment.Parametro3.Trim()}", value3);
                        }

                        if (!string.IsNullOrEmpty(Attachment.Parametro4))
                        {
                            string value4 = (!Attachment.Valor4.StartsWith("@") ? Attachment.Valor4 : BitacoraInfo?.Parametros?.Find(x => x.Nombre == Attachment.Valor4.Replace("@", ""))?.Valor) ?? "";
                            parameters.Add($"@{Attachment.Parametro4.Trim()}", value4);
                        }

                        if (!string.IsNullOrEmpty(Attachment.Parametro5))
                        {
                            string value5 = (!Attachment.Valor5.StartsWith("@") ? Attachment.Valor5 : BitacoraInfo?.Parametros?.Find(x => x.Nombre == Attachment.Valor5.Replace("@", ""))?.Valor) ?? "";
                            parameters.Add($"@{Attachment.Parametro5.Trim()}", value5);
                        }

                        // Reports are exported to PDF with the parameters, named from the mobile
                        // title with spaces turned into underscores. Documents are exported by id
                        // without parameters, and other resource types add nothing.
                        switch (Attachment.RecursoTipo)
                        {
                            case CLS_NotificacionTemplateDETInfo.TipoRecurso.Reporte:
                                AttachmentPath.Add(CLS_Exports.ExportReportToPdf(Attachment.RecursoId, parameters, Attachment?.TituloMovil?.Replace(" ", "_") ?? string.Empty, TempPath));
                                break;
                            case CLS_NotificacionTemplateDETInfo.TipoRecurso.Documento:
                                AttachmentPath.Add(CLS_Exports.ExportDocument(Attachment.RecursoId, TempPath));
                                break;
                        }
                    }
                    catch { }
                }
            }

            return AttachmentPath;
        }



        /// <summary>
        /// Sends one SMS through Twilio from the fixed sender number and returns the message Sid.
        /// The client is initialised on every call, and a non-empty ErrorMessage on the created
        /// message is raised as an exception.
        /// </summary>
        public static string SendSMS(string TelephoneNumber, string Menssage)
        {
            try
            {
                Twilio.TwilioClient.Init(accountSid, authToken);

                var message = Twilio.Rest.Api.V2010.Account.MessageResource.Create(
                    body: Menssage,
                    from: new Twilio.Types.PhoneNumber("+15550100000"),
                    to: new Twilio.Types.PhoneNumber(TelephoneNumber)
                );

                // The Sid is also written to the console.
                Console.WriteLine(message.Sid);


                if (!string.IsNullOrEmpty(message.ErrorMessage))
                {
                    throw new Exception(message.ErrorMessage);
                }

                return message.Sid;
            }
            catch (Exception ex)
            {
                // The error is rethrown carrying only its message, which NotifyUser stores as
                // ObservacionSMS.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same flow as SendSMS, but both numbers get the "whatsapp:" prefix, which
        /// routes the message through WhatsApp. TelephoneNumber must already include its country
        /// code, which NotifyUser adds for ten-character numbers.
        /// </summary>
        public static string SendWhatsapp(string TelephoneNumber, string Message)
        {
            try
            {

                Twilio.TwilioClient.Init(accountSid, authToken);

                var msg = Twilio.Rest.Api.V2010.Account.MessageResource.Create(
                    to: new Twilio.Types.PhoneNumber("whatsapp:" + TelephoneNumber),
                    from: new Twilio.Types.PhoneNumber($"whatsapp:+15550100000"),
                    body: Message
                );

                if (!string.IsNullOrEmpty(msg.ErrorMessage))
                {
                    throw new Exception(msg.ErrorMessage);
                }

                return msg.Sid;
            }
            catch (Exception ex)
            {
                // The error is rethrown carrying only its message, which NotifyUser stores as
                // ObservacionWA.
                throw new Exception(ex.Message);
            }
        }

    }
}
