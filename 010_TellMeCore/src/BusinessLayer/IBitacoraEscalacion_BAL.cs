/*
 * Declares the business-layer contract for escalation log records: a connection string, lookups by
 * id, by escalation or for sent notifications, a save, a logical delete and book-structure and
 * template-field retrieval.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using System.Collections.Generic;
using System.Data;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    public interface IBitacoraEscalacion_BAL
    {
        /// <summary>
        /// Settable so a caller can point an instance at a database before using the other members.
        /// </summary>
        string ConnectionString {
            get;
            set;
        }

        int DeleteLogic(int Id);

        CLS_BookStructure GetBookStructure(string AssemblyName);
        CLS_BitacoraEscalacionInfo GetEntityObject(long Id);
        List<CLS_BitacoraEscalacionInfo> GetEntityObjects();
        DataTable GetDataTable();
        List<CLS_BitacoraEscalacionInfo> GetEntityObjectsByIdEscalation(int id);
        List<CLS_BitacoraEscalacionInfo> GetNotificationsSendByIdEscalation(long IdEscalation);
        CLS_Template_Field_Collection GetTemplateFields();
        int Save(CLS_BitacoraEscalacionInfo BitacoraNotificacion);

    }
}
