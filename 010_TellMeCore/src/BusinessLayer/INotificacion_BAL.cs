/*
 * Declares the business-layer contract for notifications. It covers lookups by id, alert or log,
 * unseen notifications as a list, a count or from an offset, and a date-filterable DataTable. It
 * also includes archive, delete, read and the method spelled DescatarNotificacion, plus saves,
 * including an insert-if-absent. Besides these it has queries over notified users and resolution,
 * and book-structure and template-field retrieval.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using System.Collections.Generic;
using System.Data;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    public interface INotificacion_BAL
    {
        string ConnectionString {
            get;
            set;
        }  

        bool Any(string Filter);

        bool ArchivarNotificacion(int Id);

        void Delete(int Id);

        bool DescatarNotificacion(int id);

        List<string> FilterNotNotifiedIds(int idRegla, string idsBitacora);

        List<CLS_NotificacionInfo> GetAllNotificationsByIdAlerta(long IdAlerta, int idBitacora);

        CLS_BookStructure GetBookStructure(string AssemblyName);
        CLS_NotificacionInfo GetEntityObject(long Id);
        List<CLS_NotificacionInfo> GetEntityObjects();
        List<CLS_NotificacionInfo> GetEntityObjectsUnseen();
        int GetEntityObjectsUnseen_Count();
        /// <summary>
        /// Paged counterpart of GetEntityObjectsUnseen, taking a starting offset.
        /// </summary>
        List<CLS_NotificacionInfo> GetEntityObjectsUnseen_WithOffset(int Offset);
        CLS_NotificacionInfo GetLastNotificationByIdAlerta(long IdAlerta);
        DataTable GetNotifications(bool LoadByDate, System.DateTime fecha);
        List<CLS_NotificacionInfo> GetNotificationsByIdAlerta(long IdAlerta);
        string GetNotifiedusers(int IdEscalationControl);
        CLS_Template_Field_Collection GetTemplateFields();
        /// <summary>
        /// The notification is passed by ref, so an implementation can replace the caller's
        /// instance, not just change its fields.
        /// </summary>
        int InsertIfNotExists(ref CLS_NotificacionInfo NotificacionInfo);
        string UserResolvedNotification(string Criterio, CLS_BitacoraInfo bitacoraInfo);
        int ReadNotification(int id);
        int Save(CLS_NotificacionInfo NotificacionInfo);
    }
}
