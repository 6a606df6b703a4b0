/*
 * Passes notification requests from callers to the data and core layers. Most methods create a new
 * CLS_Notificacion_DAL on each call and return its result unchanged, so no state is kept between
 * calls. Any exception is rethrown as a new Exception whose message is the method's label, a colon
 * and the inner message; only that text is carried over. ReadNotification,
 * GetAttachmentsNotification and GetParametersNotification in CLS_Parametros_BAL call TellMeCore
 * business objects instead. ReadNotification chains four of them: read, awareness, log and push.
 */
using DataLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EntityObjects;

namespace BussinesLayer
{
    public class CLS_Notificacion_BAL
    {
        /// <summary>
        /// Obtiene Notificaciones y Escalaciones asignadas a un usuario
        /// </summary>
        /// <param name="User">Persona a mostrar las notificaciones que le fueron asignadas</param>
        /// <returns>Lista de CLS_NotificacionInfo</returns>
        public List<CLS_NotificacionInfo> GetNotificaciones(string User)
        {
            try
            {
                CLS_Notificacion_DAL notificacionDAL = new CLS_Notificacion_DAL();
                return notificacionDAL.GetNotificaciones(User);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetNotificaciones: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa el historial de una notificación
        /// </summary>
        /// <param name="id">id de la notificación</param>
        /// <returns></returns>
        public List<CLS_NotifBitacoraInfo> GetLogsByGroupNotify(int id)
        {
            try
            {
                CLS_Notificacion_DAL notificacionDAL = new CLS_Notificacion_DAL();
                return notificacionDAL.GetLogsByGroupNotify(id);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetLogsByGroupNotify: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa el número de notificaciones activas del usuario
        /// </summary>
        /// <param name="User"></param>
        /// <returns></returns>
        public int getCountNotifications(string User)
        {
            try
            {
                CLS_Notificacion_DAL notificacionDAL = new CLS_Notificacion_DAL();
                return notificacionDAL.getCountNotifications(User);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getCountNotifications: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene Notificaciones y Escalaciones archivadas asignadas a un usuario
        /// </summary>
        /// <param name="User"></param>
        /// <returns></returns>
        public List<EntityObjects.CLS_NotificacionInfo> GetArchivedNotifications(string User)
        {
            try
            {
                CLS_Notificacion_DAL notificacionDAL = new CLS_Notificacion_DAL();
                return notificacionDAL.getNotificacionesArchivadas(User);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetArchivedNotificaciones: {0}", ex.Message));
            }
        }


        /// <summary>
        /// Confirma que una notificacion fue recibida en el dispositivo movil
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public string ConfirmReceivedNotification(string ids)
        {
            try
            {
                CLS_Notificacion_DAL notificacionDAL = new CLS_Notificacion_DAL();
                return notificacionDAL.ConfirmReceivedNotification(ids);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ConfirmReceivedNotification: {0}", ex.Message));
            }
        }


        /// <summary>
        /// Regresa el datetime de la de la ultima la ejecución del monitoreo
        /// </summary>
        /// <returns></returns>
        public object GetLastMonitorCheck()
        {
            try
            {
                CLS_Notificacion_DAL notificacionDAL = new CLS_Notificacion_DAL();
                return notificacionDAL.GetLastMonitorCheck();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetLastMonitorCheck: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Actualiza estatus de varias notificaciones al mismo tiempo
        /// </summary>
        /// <param name="accion"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool UpdateMasiveNotifications(string accion,string data)
        {
            try
            {
                CLS_Notificacion_DAL notificacionDAL = new CLS_Notificacion_DAL();
                // accion and data reach the DAL unchecked, so any rule on their format or allowed
                // values lives there.
                return notificacionDAL.UpdateMasiveNotifications(accion, data);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("UpdateMasiveNotifications: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Extraer una notificacion del monitor y crear registros real en md2000 o cma70
        /// </summary>
        /// <param name="IdNotificacion">Id de la notificacion</param>
        /// <returns></returns>
        public bool ExtractNotification(int IdNotificacion, int IdBitacora)
        {
            try
            {
                CLS_Notificacion_DAL notificacionDAL = new CLS_Notificacion_DAL();
                // Both ids are passed through unchanged; the returned bool comes from the DAL as
                // is.
                return notificacionDAL.ExtractNotification(IdNotificacion, IdBitacora);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ExtractNotification: {0}", ex.Message
                    ));
            }
        }

        /// <summary>
        /// Metodo que procesa una notificaciones por medio de un Request HttpRequest
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        public EntityObjects.CLS_ResponseInfo ProcessNotificationByRequest(string Request)
        {
            try
            {
                CLS_Notificacion_DAL notificacionDAL = new CLS_Notificacion_DAL();
                return notificacionDAL.ProcessNotificationByRequest(Request);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ProcessNotificationByRequest: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa un true si el usuario abre la notificación para enterarse de su estatus
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool ReadNotification(int Id)
        {
            try
            {
                // The id returned here is used further down as the escalation id in the log entry,
                // in the message text and to look up notified users. Zero or less skips every
                // later step, and the method still returns true.
                TellMeCore.BusinessLayer.CLS_Notificacion_BAL notificacionDAL = new TellMeCore.BusinessLayer.CLS_Notificacion_BAL();
                int idNotification = notificacionDAL.ReadNotification(Id);
               
                if (idNotification > 0)
                {
                    TellMeCore.BusinessLayer.CLS_EscalationControl_BAL escalatioControlBAL = new TellMeCore.BusinessLayer.CLS_EscalationControl_BAL();
                    // NotificationAware gets both the escalation id and the original Id. A null or
                    // empty user means no log entry is written and no push is sent.
                    string user = escalatioControlBAL.NotificationAware(idNotification, Id);

                    if (!string.IsNullOrEmpty(user))
                    {
                       

                        // With user "AB" and idNotification 7 this builds "Usuario [AB] se a
                        // enterado de la notificacion con escalacion [No. 7]."; the same text is
                        // logged and pushed.
                        string description = string.Format("Usuario [{0}] se a enterado de la notificacion con escalacion [No. {1}].", user, idNotification);
                        TellMeCore.BusinessLayer.CLS_BitacoraEscalacion_BAL ebBAL = new TellMeCore.BusinessLayer.CLS_BitacoraEscalacion_BAL();
                        // The log entry is saved before any push is tried. If the push lookup or
                        // send throws after this, the entry stays saved but the caller still gets
                        // the wrapped exception.
                        ebBAL.Save(new TellMeCore.EntityObjects.CLS_BitacoraEscalacionInfo()
                        {
                            IdEscalation = idNotification,
                            Date = DateTime.Now,
                            Action = TellMeCore.EntityObjects.CLS_BitacoraEscalacionInfo.Actions.AWARE,
                            User = user,
                            Description = description
                        });

                        //Mandar notificacion a los usuarios para que vean el estatus de la notificacion
                        string users = notificacionDAL.GetNotifiedusers(idNotification);
                        if (!string.IsNullOrEmpty(users))
                        {
                            // The list is comma separated. " AB, CD,,EF " becomes
                            // ["AB","CD","EF"]: each piece is trimmed and the empty ones are
                            // dropped.
                            List<string> lstUsers = users.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();

                            // The reader is taken out so they are not told about their own action.
                            // List.Remove drops only the first match, so a name listed twice still
                            // gets one push.
                            if (lstUsers.Contains(user.Trim())) {
                                lstUsers.Remove(user.Trim());
                            }

                            if (lstUsers != null && lstUsers.Count > 0) {

                                // The other users all get the same description text; the third
                                // argument is passed as the literal 1.
                                TellMeCore.BusinessLayer.CLS_Notification.SendPushNotification(description, lstUsers, 1);

                            }

                        }
                       

                    }

                }

                // True means only that no exception was raised, not that a read, log or push took
                // place.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ReadNotification: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the DAL's DataTable for the id unchanged.
        /// </summary>
        public DataTable GetNotification(int IdNotification)
        {
            try
            {
                CLS_Notificacion_DAL notificacionDAL = new CLS_Notificacion_DAL();
                return notificacionDAL.GetNotification(IdNotification);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetNotification: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Follows notification, then alert, then template. It loads the notification to get its
        /// IdAlerta, loads that alert, and returns the detail rows of the alert's template.
        /// </summary>
        public List<TellMeCore.EntityObjects.CLS_NotificacionTemplateDETInfo> GetAttachmentsNotification(int IdNotificacion)
        {
            try
            {
                TellMeCore.BusinessLayer.CLS_Notificacion_BAL notificacionBAL = new TellMeCore.BusinessLayer.CLS_Notificacion_BAL();
                TellMeCore.EntityObjects.CLS_NotificacionInfo notifInfo = notificacionBAL.GetEntityObject(IdNotificacion);

                TellMeCore.BusinessLayer.CLS_Alerta_BAL alertaBAL = new TellMeCore.BusinessLayer.CLS_Alerta_BAL();
                TellMeCore.EntityObjects.CLS_AlertaInfo Alerta= alertaBAL.GetEntityObject(notifInfo.IdAlerta);

                // A missing alert or an IdTemplate of zero or less gives null rather than an empty
                // list, so callers must check for null.
                if (Alerta != null && Alerta.IdTemplate > 0)
                {
                    TellMeCore.DataLayer.CLS_NotificacionTemplate_DAL notificacionTemplateDAL = new TellMeCore.DataLayer.CLS_NotificacionTemplate_DAL();
                    return notificacionTemplateDAL.GetEntityObjectDetail(Alerta.IdTemplate);
                }
                else
                {
                    return null;
                }


            }
            catch (Exception ex)
            {
                // The label text here differs from the method name, so search for this exact
                // string when matching logged errors.
                throw new Exception(string.Format("GetattAchmentsNotification: {0}", ex.Message));
            }
        }
    }
}
