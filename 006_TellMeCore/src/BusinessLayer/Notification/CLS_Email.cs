/*
 * Builds and sends notification emails through a shared SMTP helper using the client's stored SMTP
 * configuration. VerifyTemplates seeds seven named system templates once. SendEmail checks
 * connectivity, picks either the notification template's own email template or a system template
 * chosen by alert level, fills its placeholders from the variable, alert, log and notification,
 * generates PDF or document attachments into a Temp folder, and sends the message. The web service
 * URL used in bodies is loaded lazily and cached in the static URLws field, shared by all callers.
 */
using LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.EVRERA.BusinessLayer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer.Notification
{
    #region Constantes publicas

    public class CLS_Email
    {
        #region Attributes

        /// <summary>
        /// Contiene la URL del WS
        /// </summary>
        public static string URLws = string.Empty;

        /// <summary>
        /// Nombre de la plantilla a utilizar para los envíos nivel bajo
        /// </summary>
        public const string PlantillaNivelBajo = "Plantilla_TellMe_Bajo";
        /// <summary>
        /// Nombre de la plantilla a utilizar para los envíos nivel medio
        /// </summary>
        public const string PlantillaNivelMedio = "Plantilla_TellMe_Medio";
        /// <summary>
        /// Nombre de la plantilla a utilizar para los envíos nivel alto
        /// </summary>
        public const string PlantillaNivelAlto = "Plantilla_TellMe_Alto";

        /// <summary>
        /// Nombre de la plantilla a utilizar para las notificaciones no enteradas
        /// </summary>
        public const string PlantillaNoEnterada = "Notificacion_No_Resuelta";
        /// <summary>
        /// Nombre de la plantilla a utilizar para las notificaciones enteradas
        /// </summary>
        public const string PlantillaEnterada = "Notificacion_Resuelta";
        /// <summary>
        /// Nombre de la plantilla a utilizar para las notificaciones no solucionadas
        /// </summary>
        public const string PlantillaNoSolucionada = "Notificacion_No_Solucionada";
        /// <summary>
        /// Nombre de la plantilla a utilizar para las notificaciones solucionadas
        /// </summary>
        public const string PlantillaSolucionada = "Notificacion_Solucionada";

        #endregion Attributes

        #region Metodos

        /// <summary>
        /// Crea y guarda las plantillas utilizadas por el sistema en caso de que no existan
        /// </summary>
        public void VerifyTemplates()
        {
            try
            {
                // The SMTP login from the client configuration becomes the sender address of every
                // template created below.
                CLS_ClientConfiguration ClientConfiguration = new CLS_ClientConfiguration();
                CLS_EstuderConfigurationInfo ConfigurationInfo = ClientConfiguration.GetConfig();

                CLS_EmailTemplate EmailTemplate = new CLS_EmailTemplate();
                // Each of the seven templates is looked up by name and saved only when absent, so
                // existing templates, including edited ones, are never overwritten.
                CLS_EmailTemplateInfo TemplateInfo = EmailTemplate.GetEmailTemplate(PlantillaNivelBajo);

                if (TemplateInfo == null)
                {
                    TemplateInfo = new CLS_EmailTemplateInfo()
                    {
                        Name = PlantillaNivelBajo,
                        EmailSender = ConfigurationInfo.SmtpLogin,
                        DisplayName = "TellMe",
                        Subject = "Notificación Nivel Bajo",
                        Body = Properties.Resources.PlantillaCorreoNivelBajo.ToString()
                    };
                    EmailTemplate.Save(TemplateInfo);
                }

                TemplateInfo = EmailTemplate.GetEmailTemplate(PlantillaNivelMedio);

                if (TemplateInfo == null)
                {
                    TemplateInfo = new CLS_EmailTemplateInfo()
                    {
                        Name = PlantillaNivelMedio,
                        EmailSender = ConfigurationInfo.SmtpLogin,
                        DisplayName = "TellMe",
                        Subject = "Notificación Nivel Medio",
                        Body = Properties.Resources.PlantillaCorreoNivelMedio.ToString()
                    };
                    EmailTemplate.Save(TemplateInfo);
                }

                TemplateInfo = EmailTemplate.GetEmailTemplate(PlantillaNivelAlto);

                if (TemplateInfo == null)
                {
                    TemplateInfo = new CLS_EmailTemplateInfo()
                    {
                        Name = PlantillaNivelAlto,
                        EmailSender = ConfigurationInfo.SmtpLogin,
                        DisplayName = "TellMe",
                        Subject = "Notificación Nivel Alto",
                        Body = Properties.Resources.PlantillaCorreoNivelAlto.ToString()
                    };
                    EmailTemplate.Save(TemplateInfo);
                }

                TemplateInfo = EmailTemplate.GetEmailTemplate(PlantillaNoEnterada);

                if (TemplateInfo == null)
                {
                    TemplateInfo = new CLS_EmailTemplateInfo()
                    {
                        Name = PlantillaNoEnterada,
                        EmailSender = ConfigurationInfo.SmtpLogin,
                        DisplayName = "TellMe",
                        Subject = "Notificación requiere atencion",
                        Body = Properties.Resources.Plantilla_NoEnterada.ToString()
                    };
                    EmailTemplate.Save(TemplateInfo);
                }

                TemplateInfo = EmailTemplate.GetEmailTemplate(PlantillaEnterada);

                if (TemplateInfo == null)
                {
                    TemplateInfo = new CLS_EmailTemplateInfo()
                    {
                        Name = PlantillaEnterada,
                        EmailSender = ConfigurationInfo.SmtpLogin,
                        DisplayName = "TellMe",
                        Subject = "Notificación ha sido enterada",
                        Body = Properties.Resources.Plantilla_Enterada.ToString()
                    };
                    EmailTemplate.Save(TemplateInfo);
                }

                TemplateInfo = EmailTemplate.GetEmailTemplate(PlantillaNoSolucionada);

                if (TemplateInfo == null)
                {
                    TemplateInfo = new CLS_EmailTemplateInfo()
                    {
                        Name = PlantillaNoSolucionada,
                        EmailSender = ConfigurationInfo.SmtpLogin,
                        DisplayName = "TellMe",
                        Subject = "Notificación requiere solución",
                        Body = Properties.Resources.Plantilla_NoResuelta.ToString()
                    };
                    EmailTemplate.Save(TemplateInfo);
                }

                TemplateInfo = EmailTemplate.GetEmailTemplate(PlantillaSolucionada);

                if (TemplateInfo == null)
                {
                    TemplateInfo = new CLS_EmailTemplateInfo()
                    {
                        Name = PlantillaSolucionada,
                        EmailSender = ConfigurationInfo.SmtpLogin,
                        DisplayName = "TellMe",
                        Subject = "Notificación Solucionada",
                        Body = Properties.Resources.Plantilla_Resuelta.ToString()
                    };
                    EmailTemplate.Save(TemplateInfo);
                }
            }
            catch (Exception ex)
            {
                // The message is prefixed with a name different from the method's own.
                throw new Exception(String.Format("VerifyMailTemplates: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Procesa y envia los correos basados en información de la variable, la alerta y plantilla enviados
        /// </summary>
        /// <param name="VariableInfo">Información de la variable</param>
        /// <param name="AlertaInfo">Información de la clase <see cref="CLS_AlertaInfo"/></param>
        /// <param name="email">Dirección de correo electrónico de destino</param>
        public static void SendEmail(CLS_VariableInfo VariableInfo, CLS_AlertaInfo AlertaInfo, CLS_BitacoraInfo BitacoraInfo, CLS_NotificacionInfo NotificacionInfo, CLS_NotificacionTemplateInfo NotificationTemplateInfo, string email)
        {
            try
            {
                // An empty subject makes the full overload fall back to the template's subject.
                SendEmail(VariableInfo, AlertaInfo, BitacoraInfo, NotificacionInfo, NotificationTemplateInfo, email, string.Empty);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Procesa y envia los correos basados en información de la variable, la alerta y plantilla enviados
        /// también acepta un asunto como parametro
        /// </summary>
        /// <param name="VariableInfo">Información de la variable</param>
        /// <param name="AlertaInfo">Información de la clase <see cref="CLS_AlertaInfo"/></param>
        /// <param name="email">Dirección de correo electrónico de destino</param>
        /// <param name="Asunto">Asunto del correo.</param>
        public static void SendEmail(CLS_VariableInfo VariableInfo, CLS_AlertaInfo AlertaInfo, CLS_BitacoraInfo BitacoraInfo, CLS_NotificacionInfo NotificacionInfo, CLS_NotificacionTemplateInfo NotificationTemplateInfo, string email, string Asunto)
        {
            try
            {
                // Primero verificamos si tenemos buena conexion a internet
                if (!CLS_Utils.HasInternetConnection())
                {
                    throw new Exception("Sin conexion a internet.");
                }

                // The template is resolved before the body is filled; for system templates its
                // subject is already replaced by the notification title.
                CLS_EmailTemplateInfo EmailInfo = GetNotificationTemplate(NotificationTemplateInfo, AlertaInfo.Nivel, NotificacionInfo.Titulo);

                // Reemplazamos los parametros en el cuerpo del correo electronico
                EmailInfo.Body = ReplaceParametersWithValues(VariableInfo, AlertaInfo, BitacoraInfo, NotificacionInfo, EmailInfo.Body);

                CLS_EstuderConfigurationInfo SMPTConfig = GetEmailConfiguration();

                // Generamos los archivos adjuntos y cargamos los correos
                List<string> Attachments = null;
                // Attachment generation never throws for a single failed file; failed files are
                // simply missing from the list.
                Attachments = GenerateAttachmentsFiles(BitacoraInfo, NotificationTemplateInfo);
                // Extra addresses come from the template's semicolon-separated list; "a;b" gives
                // two entries, while a null template or list gives an empty list.
                List<string> Emails = NotificationTemplateInfo?.Emails?.Split(';')?.ToList() ?? new List<string>();

                // The recipient list holds only the one address given; the template addresses go
                // in the final argument. A non-empty Asunto overrides the subject chosen above.
                LORVAVEX.EVRERA.BusinessLayer.CLS_Email.SendEmailMessage(
                        SMPTConfig.SmtpServer,
                        SMPTConfig.SmtpPort,
                        SMPTConfig.SmtpLogin,
                        SMPTConfig.SmtpPass,
                        SMPTConfig.SmtpLogin,
                        "Tell Me",
                        new List<string> { email },
                        string.IsNullOrEmpty(Asunto) ? EmailInfo.Subject : Asunto,
                        EmailInfo.Body,
                        AlertaInfo.Status == CLS_AlertaInfo.Estatus.Rojo && AlertaInfo.Nivel == CLS_AlertaInfo.Niveles.Alto, // solo marca alta la prioridad de los correos cuando el valor esta en rojo...
                        true,
                        Attachments,
                        SMPTConfig.SmtpSSL,
                        Emails);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("{0}", ex.Message));
            }
        }

        /// <summary>
        /// Sends a ready-made template as is: no placeholder replacement, attachments or
        /// connectivity check, and never high priority.
        /// </summary>
        public static void SendEmail(string email, CLS_EmailTemplateInfo EmailTemplateInfo)
        {
            try
            {
                CLS_EstuderConfigurationInfo SMPTConfig = GetEmailConfiguration();
                LORVAVEX.EVRERA.BusinessLayer.CLS_Email.SendEmailMessage(
                        SMPTConfig.SmtpServer,
                        SMPTConfig.SmtpPort,
                        SMPTConfig.SmtpLogin,
                        SMPTConfig.SmtpPass,
                        SMPTConfig.SmtpLogin,
                        "Tell Me",
                        new List<string> { email },
                        EmailTemplateInfo.Subject,
                        EmailTemplateInfo.Body,
                        false,
                        true,
                        null,
                        SMPTConfig.SmtpSSL);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene la configuración del correo registrada en el client
        /// </summary>
        /// <returns></returns>
        private static CLS_EstuderConfigurationInfo GetEmailConfiguration()
        {
            try
            {
                CLS_ClientConfiguration ClientConfiguration = new CLS_ClientConfiguration();
                CLS_EstuderConfigurationInfo ConfigurationInfo = ClientConfiguration.GetConfig();

                // A configuration whose SMTP login still equals this literal address is treated as
                // not configured and rejected before any send.
                if (ConfigurationInfo.SmtpLogin == "notifier@mail.example")
                {
                    throw new Exception("No se a configurado el correo electronico de salida.");
                }

                return ConfigurationInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene la plantilla para correo electronico Tell Me
        /// </summary>
        /// <param name="TemplateInfo"> Plantilla de notificacion </param>
        /// <param name="Nivel">Nivel de la alerta</param>
        /// <returns></returns>
        private static CLS_EmailTemplateInfo GetNotificationTemplate(CLS_NotificacionTemplateInfo TemplateInfo, CLS_AlertaInfo.Niveles Nivel, string Title)
        {
            try
            {
                CLS_EmailTemplate EmailTemplate = new CLS_EmailTemplate();
                CLS_EmailTemplateInfo TemplateEmail;

                bool IsFromSystemTemplate = false;

                // A positive EmailTemplate Id selects a user-chosen template by Id; a null
                // template or an Id of zero or less falls back to the system template for the
                // alert level.
                if (TemplateInfo?.EmailTemplate > 0)
                {
                    TemplateEmail = EmailTemplate.GetEmailTemplate(TemplateInfo.EmailTemplate);
                }
                else
                {
                    IsFromSystemTemplate = true;
                    string TemplateName = string.Empty;
                    switch (Nivel)
                    {
                        case CLS_AlertaInfo.Niveles.Bajo:
                            TemplateName = CLS_Email.PlantillaNivelBajo;
                            break;

                        case CLS_AlertaInfo.Niveles.Medio:
                            TemplateName = CLS_Email.PlantillaNivelMedio;
                            break;

                        case CLS_AlertaInfo.Niveles.Alto:
                            TemplateName = CLS_Email.PlantillaNivelAlto;
                            break;
                    }

                    TemplateEmail = EmailTemplate.GetEmailTemplate(TemplateName);
                }                

                // A missing template, by Id or by name, stops the send with an exception.
                if (TemplateEmail == null)
                {
                    throw new Exception("No se encontro la plantilla de correo");
                }

                // Only system templates get their subject replaced by the notification title;
                // user-chosen templates keep their own subject.
                if (IsFromSystemTemplate)
                {
                    TemplateEmail.Subject = Title;
                }

                return TemplateEmail;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetNotificationTemplate: {0}", ex.Message));
            }
        }

        private static string ReplaceParametersWithValues(CLS_VariableInfo VariableInfo, CLS_AlertaInfo AlertaInfo, CLS_BitacoraInfo BitacoraInfo, CLS_NotificacionInfo NotificacionInfo, string Body)
        {
            try
            {
                // Agrega los parametros de la notificacion, si existen...
                Body = CLS_Bitacora_BAL.AttachLogValues(Body, BitacoraInfo);

                // Agregamos los demas parametros a la plantilla
                Body = Body.Replace("@TITULO", NotificacionInfo.Titulo);
                // Uses the current culture's month name and a 24-hour clock,
                // so 14:05:09 prints as 14:05:09.
                Body = Body.Replace("@FECHA_NOTIFICACION", NotificacionInfo.FechaAlta.ToString("dd MMMM yyyy HH:mm:ss"));
                // The status is written by enum member name, so a Rojo status prints as "Rojo".
                Body = Body.Replace("@ESTATUS", Enum.GetName(AlertaInfo.Status.GetType(), AlertaInfo.Status));
                Body = Body.Replace("@VARIABLE", VariableInfo.Name);
                Body = Body.Replace("@REGLA", AlertaInfo.Name);

                // Se asigna el ID de notificacion
                Body = Body.Replace("@IdNotification", NotificacionInfo.Id.ToString());

                // Hace reemplazo si contiene el parametro de URL de WS
                if (Body.Contains("@URLWS"))
                {
                    // The URL is fetched from configuration only while the cache is empty; an
                    // empty result leaves the placeholder in the body and the next call tries
                    // again.
                    if (string.IsNullOrEmpty(CLS_Email.URLws))
                    {
                        // En caso que no este cargada la URL, la obtiene...
                        CLS_Email.URLws = new CLS_ConfiguracionBAL().GetWebServiceURL();
                    }
               
                    // The whole URL is lowercased before the endpoint swap, so a path ending in
                    // /Services/ReportsService.asmx becomes /services/emailservice.svc. The
                    // replacement matches only the lowercase file name, which lowercasing
                    // guarantees.
                    if (!string.IsNullOrEmpty(CLS_Email.URLws))
                    {
                        // Hacemos el reemplazo de los parametros en el template...
                        Body = Body.Replace("@URLWS", CLS_Email.URLws.ToLower().Replace("reportsservice.asmx", "emailservice.svc"));
                    }
                }

                // Retornamos el resultado
                return Body;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ReplaceParametersWithValues: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Genera los archivos que se adjuntaran en los correos...
        /// </summary>
        /// <param name="BitacoraInfo">Instacia con los <see cref="CLS_BitacoraInfo"/></param>
        /// <param name="TemplateInfo">La plantilla con la info de los documentos a generar</param>
        /// <returns>La lista de archivos generados</returns>
        private static List<string> GenerateAttachmentsFiles(CLS_BitacoraInfo BitacoraInfo, CLS_NotificacionTemplateInfo TemplateInfo)
        {
            // The result is never null; with no attachments configured an empty list is returned.
            List<string> result = new List<string>();

            // Primero hay que hacer una carpeta temp en el root de las notificaciones...
            string exportFolder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");
            // Every generated file goes into a Temp folder under the base directory, created on
            // first use.
            if (!System.IO.Directory.Exists(exportFolder))
            {
                System.IO.Directory.CreateDirectory(exportFolder);
            }

            // verificamos que tengamos archivos para adjuntar...
            if (TemplateInfo?.Adjuntos?.Count > 0 &&
                TemplateInfo.Adjuntos.Any(x => x.EnvioEmail))
            {
                // Only attachments flagged for email are exported; each runs in its own try so one
                // failure does not stop the rest.
                foreach (CLS_NotificacionTemplateDETInfo attachment in TemplateInfo.Adjuntos.FindAll(x => x.EnvioEmail))
                {
                    try
                    {
                        Hashtable param = new Hashtable();

                        // Aqui se asignan los parametros en caso que existan...
                        if (!string.IsNullOrEmpty(attachment.Parametro1))
                        {
                            // A value starting with "@" is looked up among the log's parameters by
                            // name with every "@" removed, so "@Planta" matches a parameter named
                            // Planta. A missing log, list or parameter yields an empty string; any
                            // other value is used literally.
                            string value = attachment.Valor1.StartsWith("@") ? BitacoraInfo?.Parametros?.Find(x => x.Nombre == attachment.Valor1.Replace("@", ""))?.Valor ?? "" : attachment.Valor1;
                            // Hashtable.Add throws on a duplicate trimmed name, which fails this
                            // attachment and is logged below.
                            param.Add(attachment.Parametro1.Trim(), value);
                        }
            
                        if (!string.IsNullOrEmpty(attachment.Parametro2))
                        {
                            string value = attachment.Valor2.StartsWith("@") ? BitacoraInfo?.Parametros?.Find(x => x.Nombre == attachment.Valor2.Replace("@", ""))?.Valor ?? "" : attachment.Valor2;
                            param.Add(attachment.Parametro2.Trim(), value);
                        }
                
                        if (!string.IsNullOrEmpty(attachment.Parametro3))
                        {
                            string value = attachment.Valor3.StartsWith("@") ? BitacoraInfo?.Parametros?.Find(x => x.Nombre == attachment.Valor3.Replace("@", ""))?.Valor ?? "" : attachment.Valor3;
                            param.Add(attachment.Parametro3.Trim(), value);
                        }
                
                        if (!string.IsNullOrEmpty(attachment.Parametro4))
                        {
                            string value = attachment.Valor4.StartsWith("@") ? BitacoraInfo?.Parametros?.Find(x => x.Nombre == attachment.Valor4.Replace("@", ""))?.Valor ?? "" : attachment.Valor4;
                            param.Add(attachment.Parametro4.Trim(), value);
                        }
                
                        if (!string.IsNullOrEmpty(attachment.Parametro5))
                        {
                            string value = attachment.Valor5.StartsWith("@") ? BitacoraInfo?.Parametros?.Find(x => x.Nombre == attachment.Valor5.Replace("@", ""))?.Valor ?? "" : attachment.Valor5;
                            param.Add(attachment.Parametro5.Trim(), value);
                        }

                        // Reports and dashboards receive the parameters and a file title with
                        // spaces turned to underscores ("Ventas Mes" becomes "Ventas_Mes");
                        // documents are exported by Id only. Other resource types add nothing.
                        switch (attachment.RecursoTipo)
                        {
                            case CLS_NotificacionTemplateDETInfo.TipoRecurso.Reporte:
                                result.Add(CLS_Exports.ExportReportToPdf(attachment.RecursoId, param, attachment?.TituloMovil?.Replace(" ", "_") ?? string.Empty, exportFolder));
                                break;

                            case CLS_NotificacionTemplateDETInfo.TipoRecurso.Documento:
                                result.Add(CLS_Exports.ExportDocument(attachment.RecursoId, exportFolder));
                                break;
                            
                            case CLS_NotificacionTemplateDETInfo.TipoRecurso.Dashboard:
                                result.Add(CLS_Exports.ExportDashboardToPDF(attachment.RecursoId, param, attachment?.TituloMovil?.Replace(" ", "_") ?? string.Empty, exportFolder));
                                break;
                        }

                    }
                    catch (Exception ex)
                    {
                        // The error is logged with the resource Id and the file is left out of the
                        // email.
                        CLS_Utils.WriteOnLog($"Error al generar reporte {attachment.RecursoId}, Error: {ex.Message}");
                    }
                }
            }

            return result;
        }

        #endregion Metodos
    }

    #endregion Constantes publicas
}
