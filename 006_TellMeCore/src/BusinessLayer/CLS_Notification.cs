/*
 * Sends alerts about a variable's rule over push, phone call, email, SMS and WhatsApp, and also
 * pushes service-health events to the mobile app. NotifyUser works out a title and a target user
 * once, then runs one independent block per channel. Each block records its outcome (success flag,
 * time, error text) on the notification object the caller passes in, so the caller reads
 * per-channel results from that object afterwards. SendServicePushNotification turns a server
 * event into a fixed title, a group number and a JSON payload built by GetExtraInformation from
 * the private ServerData types. SendPushNotification sends one push to each user in a list.
 */
using System;
using TellMeCore.EntityObjects;

using LORVAVEX.EVRERA.Classes;
using TellMeCore.BusinessLayer.Notification;
using TellMeCore.BusinessLayer.Notification.TypeNotifications;
using Newtonsoft.Json;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Holds only static members and nested types, so callers use it without creating an instance.
    /// </summary>
    public class CLS_Notification
    {
        /// <summary>
        /// Status of a notification. NotifyUser changes its wording only for No_Enterada and
        /// No_Solucionada. Every other value gets each channel's default wording.
        /// </summary>
        public enum NotificationType
        {
            Nueva = 0,
            Reenvio = 1,
            No_Enterada = 2,
            Enterada = 3,
            No_Solucionada = 4,
            Solucionada = 5,
            Finalizada = 6,
        }

        /// <summary>
        /// Channel to use. NotifyUser compares by equality, so ALL (10) is the only value that
        /// triggers more than one channel. These are not bit flags: for example, 3|4 gives 7, which
        /// matches no channel.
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
        /// Notificacion must not be null, because every channel writes its results to it, including
        /// inside the catch blocks. It is passed by ref, but the method only sets its fields and
        /// never replaces it. Template is only forwarded to the email sender. UserConfig supplies
        /// the phone number for call, SMS and WhatsApp.
        /// </summary>
        public static void NotifyUser(CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora, ref CLS_NotificacionInfo Notificacion, CLS_Notification.MedioNotificacion Medio, CLS_NotificacionTemplateInfo Template = null, CLS_UserPreferencesInfo UserConfig = null, NotificationType NotificationStatus = NotificationType.Nueva)
        {
            // Example: with no stored title, a variable "Temp" and a rule "Max" give "Temp: Max".
            // Null-conditional access means a null Variable or Regla leaves that part empty
            // instead of throwing here.
            string TituloNotificacion = string.IsNullOrEmpty(Notificacion?.Titulo) ? $"{Variable?.Name}: {Regla?.Name}" : Notificacion?.Titulo;
            // Kept because the push block rewrites TituloNotificacion. Email, SMS and WhatsApp
            // each start again from this value.
            string TituloBase = TituloNotificacion;
            // Recipient login. The notification's associated user is used if set; otherwise the
            // rule's user. Push uses it directly, and email uses it to look up the address.
            string Principal = string.IsNullOrEmpty(Notificacion?.AssociadedUser) ? Regla?.User : Notificacion?.AssociadedUser;  // El asociado a la variable.

            #region Notificacion Movil
            // Each channel has its own try/catch, so a failure is recorded on Notificacion and the
            // next channel still runs.
            if (Medio == CLS_Notification.MedioNotificacion.PushNotification || Medio == CLS_Notification.MedioNotificacion.ALL)
            {
                try
                {
                    switch (NotificationStatus)
                    {
                        // Example: "Temp: Max" becomes "La notificación por concepto: Temp: Max,
                        // requiere ser enterada."
                        case NotificationType.No_Enterada:
                            TituloNotificacion = $"La notificación por concepto: {TituloNotificacion}, requiere ser enterada.";
                            break;
                        case NotificationType.No_Solucionada:
                            TituloNotificacion = $"La notificación por concepto: {TituloNotificacion}, requiere ser resuelta.";
                            break;
                    }

                    // True only for a red, high-level rule. It is passed in the position where
                    // SendPushNotification passes its Sound flag. A null Regla throws here, and
                    // the catch records it as a failed push.
                    bool rojoAlto = Regla.Status == CLS_AlertaInfo.Estatus.Rojo && Regla.Nivel == CLS_AlertaInfo.Niveles.Alto;
                    // The flag is set to true before sending. If the send throws, the catch sets
                    // it back to false.
                    Notificacion.FechaMovil = DateTime.Now;
                    Notificacion.MovilNotification = true;
                    Notificacion.ObservacionMovil = "";
                    // The rule's status number goes in the group position, and an empty JSON
                    // object is sent as extra data.
                    CLS_PushNotification.SendNotification(TituloNotificacion, Principal, (int)Regla.Status, "{}", rojoAlto, true);
                }
                catch (Exception ex)
                {
                    // The exception message becomes the stored reason for this channel.
                    Notificacion.ObservacionMovil = ex.Message;
                    Notificacion.MovilNotification = false;
                }
            }
            #endregion

            #region Llamada
            // The call carries no text, only the rule's status and level as numbers.
            if (Medio == CLS_Notification.MedioNotificacion.Call || Medio == CLS_Notification.MedioNotificacion.ALL)
            {
                try
                {
                    // A missing phone number is turned into an exception, so the same catch
                    // records it as the failure reason.
                    if (UserConfig != null && !string.IsNullOrEmpty(UserConfig.TelfNumber))
                    {
                        // The date is stamped before dialling, but CallNotification turns true
                        // only after GenerateCall returns without throwing.
                        Notificacion.FechaLlamada = DateTime.Now;
                        CLS_Call.GenerateCall(UserConfig.TelfNumber, (int)Regla.Status, (int)Regla.Nivel);
                        Notificacion.CallNotification = true;
                        Notificacion.ObservacionCall = string.Empty;
                    }
                    else
                        throw new Exception("No se tiene definido el numero telefonico del usuario");
                }
                catch (Exception ex)
                {
                    // A null Regla, a null UserConfig or a failed call all end here.
                    Notificacion.CallNotification = false;
                    Notificacion.ObservacionCall = ex.Message;
                }
            }
            #endregion

            #region Correo
            if (Medio == CLS_Notification.MedioNotificacion.Email || Medio == CLS_Notification.MedioNotificacion.ALL)
            {
                // Reset because the push block may have rewritten the title.
                TituloNotificacion = TituloBase;
                try
                {
                    // The email address comes from the user record looked up by Principal, not
                    // from UserConfig.
                    CLS_USUARIO UsuarioPrincipal = CLS_USUARIO.GetUsuaurioByLogin_(Principal);
                    switch (NotificationStatus)
                    {
                        case NotificationType.No_Enterada:
                            TituloNotificacion = $"La notificación \"{TituloNotificacion}\" requiere ser enterada.";
                            break;
                        case NotificationType.No_Solucionada:
                            TituloNotificacion = $"La notificación \"{TituloNotificacion}\" requiere ser resuelta.";
                            break;
                        // For any other status, including Nueva, the title passed to SendEmail is
                        // an empty string. Only the two pending states send a title here.
                        default:
                            TituloNotificacion = string.Empty;
                            break;
                    }
                    if (UsuarioPrincipal != null && !string.IsNullOrEmpty(UsuarioPrincipal.Correo))
                    {
                        // Notificamos SOLO al usuario Asociado.
                        CLS_Email.SendEmail(Variable, Regla, Bitacora, Notificacion, Template, UsuarioPrincipal.Correo, TituloNotificacion);
                        // Unlike the other channels, the email date is stamped after the send. The
                        // catch below stamps it too, so FechaEmail records the attempt whether it
                        // succeeded or not.
                        Notificacion.EmailNotification = true;
                        Notificacion.FechaEmail = DateTime.Now;
                        Notificacion.ObservacionEmail = string.Empty;
                    }
                    else
                        throw new Exception("No se a configurado el correo electronico del usuario");
                }
                catch (Exception ex)
                {
                    // Covers a missing user, a missing address and any error from SendEmail.
                    Notificacion.EmailNotification = false;
                    Notificacion.FechaEmail = DateTime.Now;
                    Notificacion.ObservacionEmail = ex.Message;
                }
            } 
            #endregion

            #region SMS
            if (Medio == CLS_Notification.MedioNotificacion.SMS || Medio == CLS_Notification.MedioNotificacion.ALL)
            {
                TituloNotificacion = TituloBase;
                try
                {
                    // With no rule or no variable, this block does nothing at all. No exception is
                    // raised, and the SMS fields keep whatever values they already held.
                    if (Regla != null && Variable != null)
                    {
                        if (UserConfig != null && !string.IsNullOrEmpty(UserConfig.TelfNumber))
                        {
                            switch (NotificationStatus)
                            {
                                case NotificationType.No_Enterada:
                                    TituloNotificacion = $"La notificación \"{TituloNotificacion}\" requiere ser enterada.";
                                    break;
                                case NotificationType.No_Solucionada:
                                    TituloNotificacion = $"La notificación \"{TituloNotificacion}\" requiere ser resuelta.";
                                    break;
                            }
                            // Example: a new notification titled "Temp: Max" is sent as "Tell Me"
                            // on one line and "Temp: Max" on the next.
                            TituloNotificacion = $"Tell Me \n{TituloNotificacion}";
                            // The date is set before sending, and the success flag only after
                            // CLS_SMS.Send returns.
                            Notificacion.FechaSMS = DateTime.Now;
                            CLS_SMS.Send(UserConfig.TelfNumber, TituloNotificacion);
                            Notificacion.SMSNotification = true;
                            Notificacion.ObservacionSMS = string.Empty;
                        }
                        else
                            throw new Exception("No se tiene configurado un numero telefonico.");
                    }
                }
                catch (Exception ex)
                {
                    // Only a missing phone number or a send error reaches here; a missing rule or
                    // variable does not.
                    Notificacion.SMSNotification = false;
                    Notificacion.ObservacionSMS = ex.Message;
                }
            } 
            #endregion

            #region WhatsApp
            if (Medio == CLS_Notification.MedioNotificacion.WhatsApp || Medio == CLS_Notification.MedioNotificacion.ALL)
            {
                TituloNotificacion = TituloBase;
                try
                {
                    // Unlike SMS, a missing rule or variable is recorded here as a WhatsApp
                    // failure.
                    if (Regla == null || Variable == null)
                        throw new Exception("Se espera la configuracion de la regla y variable");
                    if (UserConfig == null || string.IsNullOrEmpty(UserConfig.TelfNumber))
                        throw new Exception("No se tiene configurado un numero telefonico.");

                    string mensajeFinal = "";
                    switch (NotificationStatus)
                    {
                        case NotificationType.No_Enterada:
                            // Uses TituloBase with spaces turned into underscores; for example,
                            // "Temp: Max" becomes "Temp:_Max". Notificacion.Id is shown as the
                            // folio.
                            mensajeFinal = string.Format("Querido usuario,\nSe requiere que usted sea enterado de la notificación con folio {0}\npor concepto de “{1}”\nFavor de revisar Tell Me para mayores detalles.", Notificacion.Id, TituloNotificacion.Replace(" ", "_"));
                            break;
                        case NotificationType.No_Solucionada:
                            mensajeFinal = string.Format("Querido usuario,\nSe requiere que usted resuelva la notificación con folio {0}\npor concepto {1}\nFavor de revisar Tell Me para mayores detalles.", Notificacion.Id, TituloNotificacion.Replace(" ", "_"));
                            break;
                        default:
                            // Default covers every status other than the two pending ones. Names
                            // are trimmed before spaces become underscores, and a null name throws
                            // and is recorded as a failure.
                            mensajeFinal = string.Format("Querido usuario, \nUsted tiene una notificación nueva con id {0}.\nPor concepto de la variable: {1} y regla: {2}.\nFavor de revisar la aplicación Tell Me para mayores detalles. ", Notificacion.Id, Variable.Name.Trim().Replace(" ", "_"), Regla.Name.Trim().Replace(" ", "_"));
                            break;
                    }
                    Notificacion.FechaWA = DateTime.Now;
                    // The message is sent to the same phone number used for SMS and calls.
                    CLS_Whatsapp.Send(UserConfig.TelfNumber, mensajeFinal);
                    Notificacion.WANotification = true;
                    Notificacion.ObservacionWA = string.Empty;
                }
                catch (Exception ex)
                {
                    Notificacion.WANotification = false;
                    Notificacion.ObservacionWA = ex.Message;
                }
            } 
            #endregion
        }

        /// <summary>
        /// Server events that SendServicePushNotification maps to a title, group and payload.
        /// </summary>
        public enum ServerNotificationType
        {
            ServerStarted = 0,
            ServerStopped = 1,
            DataBaseDisconected = 2,
            DataBaseReConnected = 3,
            WebServiceOffline = 4,
            WebServiceReConnected = 5,
        }

        /// <summary>
        /// Returns true when nothing threw, including for a value with no case, which sends
        /// nothing. Errors from the payload builder or the sender are logged and return false.
        /// </summary>
        public static bool SendServicePushNotification(ServerNotificationType notificationType)
        {
            try
            {
                switch (notificationType)
                {
                    // Start and recovery events use group 1, and failure events use group 3. The
                    // user argument is empty, so no single login is targeted.
                    case ServerNotificationType.ServerStarted:
                        // ServerStarted and DataBaseDisconected pass false in the Sound position;
                        // the other four events pass true.
                        CLS_PushNotification.SendNotification("Servicio de notificaciones iniciado.", string.Empty, 1, GetExtraInformation(ServerNotificationType.ServerStarted), false, true);
                        break;
                    case ServerNotificationType.ServerStopped:
                        CLS_PushNotification.SendNotification("Servicio de notificaciones detenido.", string.Empty, 3, GetExtraInformation(ServerNotificationType.ServerStopped), true, true);
                        break;
                    case ServerNotificationType.DataBaseDisconected:
                        CLS_PushNotification.SendNotification("No se puede conectar a la base de datos.", string.Empty, 3, GetExtraInformation(ServerNotificationType.DataBaseDisconected), false, true);
                        break;
                    case ServerNotificationType.DataBaseReConnected:
                        CLS_PushNotification.SendNotification("Base de datos en linea nuevamente.", string.Empty, 1, GetExtraInformation(ServerNotificationType.DataBaseReConnected), true, true);
                        break;
                    case ServerNotificationType.WebServiceOffline:
                        CLS_PushNotification.SendNotification("Web service fuera de linea.", string.Empty, 3, GetExtraInformation(ServerNotificationType.WebServiceOffline), true, true);
                        break;
                    case ServerNotificationType.WebServiceReConnected:
                        CLS_PushNotification.SendNotification("Web service en linea nuevamente.", string.Empty, 1, GetExtraInformation(ServerNotificationType.WebServiceReConnected), true, true);
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The log keeps only the message, which for payload errors already carries the
                // "GetExtraInformation:" prefix.
                CLS_Utils.WriteOnLog(String.Format("SendServiceNotification: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Sends the same push to every user of the list (from 010's CLS_Notification). A null or
        /// empty list sends nothing; blank users are skipped, since a push with no user reaches
        /// every device of the project. Each user's failure is swallowed so that the rest are
        /// still sent.
        /// </summary>
        public static void SendPushNotification(
            string Title,
            System.Collections.Generic.List<string> Users,
            int Group,
            string ExtraData = "{}",
            bool Sound = true,
            bool IncreaseBadge = true)
        {
            if (Users != null && Users.Count > 0)
            {
                foreach (string User in Users)
                {
                    // Whitespace-only entries count as blank and are skipped too.
                    if (!string.IsNullOrWhiteSpace(User))
                    {
                        try
                        {
                            // Trimmed so surrounding spaces are not sent as part of the login.
                            CLS_PushNotification.SendNotification(Title, User.Trim(), Group, ExtraData, Sound, IncreaseBadge);
                        }
                        catch { }
                    }
                }
            }
        }

        #region Extra Information
        /// <summary>
        /// Payload shape for server events. Newtonsoft serializes it with no attributes, so these
        /// lowercase property names become the JSON keys; renaming a property changes the JSON the
        /// app receives.
        /// </summary>
        private class ServerData
        {
            public string titulo { get; set; }
            public string descripcion { get; set; }
            public string fechaNotificacion { get; set; }
            public ServerDataProcess[] procesos { get; set; }
        }

        /// <summary>
        /// One checked task within the payload. Every event built below has exactly one task,
        /// numbered 1.
        /// </summary>
        private class ServerDataProcess
        {
            public int tarea { get; set; }
            public string descripcion { get; set; }
            public bool tareaCorrecta { get; set; }
            public string mensaje { get; set; }
            public string ultimaVerificacion { get; set; }
            public string accion { get; set; }
        }

        /// <summary>
        /// Builds a fresh payload on each call and stamps the current local time as text in the
        /// current culture's format. Returns an empty string for values with no case. Any exception
        /// is rethrown as a new Exception holding only the prefixed message, which
        /// SendServicePushNotification then logs.
        /// </summary>
        private static string GetExtraInformation(ServerNotificationType Tipo)
        {
            try
            {
                ServerData se;
                switch (Tipo)
                {
                    case ServerNotificationType.ServerStarted:
                        se = new ServerData()
                        {
                            titulo = "Servicio de notificaciones iniciado",
                            descripcion = "El servicio de notificaciones se ha iniciado correctamente.",
                            fechaNotificacion = (DateTime.Now).ToString(),
                            procesos = new ServerDataProcess[]
                            {
                                new ServerDataProcess()
                                {
                                    tarea = 1,
                                    descripcion = "Servicio de notificaciones en linea",
                                    tareaCorrecta = true,
                                    mensaje = "OK",
                                    ultimaVerificacion = (DateTime.Now).ToString(),
                                    accion = "Ninguna accion requerida."
                                }
                            }
                        };
                        // Each case returns straight away, so se is never read after the switch.
                        return JsonConvert.SerializeObject(se);
                    case ServerNotificationType.ServerStopped:
                        // Same shape as the start event, but tareaCorrecta is false and accion
                        // tells the user what to do.
                        se = new CLS_Notification.ServerData()
                        {
                            titulo = "Servicio de notificaciones detenido",
                            descripcion = "El servicio de notificaciones se ha detenido.",
                            fechaNotificacion = (DateTime.Now).ToString(),
                            procesos = new ServerDataProcess[]
                            {
                                new ServerDataProcess()
                                {
                                    tarea = 1,
                                    descripcion = "Servicio de notificaciones se ha detenido",
                                    tareaCorrecta = false,
                                    mensaje = "Al estar detenido, no recuperara las notificaciones mas actuales en su movil",
                                    ultimaVerificacion = (DateTime.Now).ToString(),
                                    accion = "Favor de contactarse con su area de sistemas, para reiniciar el servicio de notificaciones"
                                }
                            }
                        };
                        return JsonConvert.SerializeObject(se);
                    case ServerNotificationType.DataBaseDisconected:
                        se = new CLS_Notification.ServerData()
                        {
                            titulo = "Base de datos innacesible.",
                            descripcion = "No se puede conectar a la base de datos..",
                            fechaNotificacion = (DateTime.Now).ToString(),
                            procesos = new ServerDataProcess[]
                            {
                                new ServerDataProcess()
                                {
                                    tarea = 1,
                                    descripcion = "Base de datos innacesible.",
                                    tareaCorrecta = false,
                                    mensaje = "No se puede conectar a la base de datos de tell me.",
                                    ultimaVerificacion = (DateTime.Now).ToString(),
                                    accion = "Favor de verificar que la base de datos este en linea"
                                }
                            }
                        };
                        return JsonConvert.SerializeObject(se);
                    case ServerNotificationType.DataBaseReConnected:
                        se = new CLS_Notification.ServerData()
                        {
                            titulo = "Base de datos en linea nuevamente.",
                            descripcion = "Se recupero la conexion con la BD.",
                            fechaNotificacion = (DateTime.Now).ToString(),
                            procesos = new ServerDataProcess[]
                            {
                                new ServerDataProcess()
                                {
                                    tarea = 1,
                                    descripcion = "Base de datos en linea nuevamente.",
                                    tareaCorrecta = true,
                                    mensaje = "Se recupero la conexion con la Base de datos, despues de una perdida de esta.",
                                    ultimaVerificacion = (DateTime.Now).ToString(),
                                    accion = "No se requiere ninguna accion adicional."
                                }
                            }
                        };
                        return JsonConvert.SerializeObject(se);
                    case ServerNotificationType.WebServiceOffline:
                        se = new CLS_Notification.ServerData()
                        {
                            titulo = "Web service no responde.",
                            descripcion = "Web service no esta respondiendo correctamente.",
                            fechaNotificacion = (DateTime.Now).ToString(),
                            procesos = new ServerDataProcess[]
                            {
                                new ServerDataProcess()
                                {
                                    tarea = 1,
                                    descripcion = "Web service no esta respondiendo correctamente",
                                    tareaCorrecta = false,
                                    mensaje = "Web service no esta respondiendo correctamente favor de verificar su estatus.",
                                    ultimaVerificacion = (DateTime.Now).ToString(),
                                    accion = "Contactar con su departamento de sistemas."
                                }
                            }
                        };
                        return JsonConvert.SerializeObject(se);
                    case ServerNotificationType.WebServiceReConnected:
                        se = new CLS_Notification.ServerData()
                        {
                            titulo = "Web service en linea nuevamente.",
                            descripcion = "Web service esta disponible luego de una interupción.",
                            fechaNotificacion = (DateTime.Now).ToString(),
                            procesos = new ServerDataProcess[]
                            {
                                new ServerDataProcess()
                                {
                                    tarea = 1,
                                    descripcion = "Web service responde correctamente luego de una perdida de conexión",
                                    tareaCorrecta = true,
                                    mensaje = "Web service esta respondiendo correctamente.",
                                    ultimaVerificacion = (DateTime.Now).ToString(),
                                    accion = "No se requiere mayores acciones."
                                }
                            }
                        };
                        return JsonConvert.SerializeObject(se);
                    default:
                        // Reached only by a value outside the six defined events.
                        return "";
                }
            }
            catch (Exception ex)
            {
                // The original exception is not attached as an inner exception, so only its
                // message text carries over.
                throw new Exception(String.Format("GetExtraInformation: {0}", ex.Message));
            }
        }
        #endregion
    }
}
