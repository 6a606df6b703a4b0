/*
 * Declares the business-layer contract for escalation control records. It covers save, delete,
 * lookup by id or configuration, a string filter test, and filtering a string of log ids against
 * one escalation. It also includes book-structure and template-field retrieval.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using System.Collections.Generic;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    public interface IEscalationControl_BAL
    {
        string ConnectionString {
            get;
            set;
        }
                
        int Delete(int Id);
        /// <summary>
        /// The log ids arrive as one string and come back as a list of strings.
        /// </summary>
        List<string> FilterNotNotifiedIds(int IdEscalation, string idsBitacora);
        CLS_BookStructure GetBookStructure(string AssemblyName);
        CLS_EscalationControlInfo GetEntityObject(int Id);
        List<CLS_EscalationControlInfo> GetEntityObjectsByIdConfiguration(int IdEscalacion);
        CLS_Template_Field_Collection GetTemplateFields();
        string NotificationAware(int idEscalation, int IdNotification);
        int Save(CLS_EscalationControlInfo ControlInfo);
        bool Any(string filter);
    }
}
