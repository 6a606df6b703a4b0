/*
 * Declares the business-layer contract for log records tied to variables: lookups by id, by
 * variable or from a trigger, the last log id for a variable, and two save forms, one named for
 * inserting only when absent.
 */
using System.Collections.Generic;
using TellMeCore.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;

namespace TellMeCore.BusinessLayer
{
    public interface IBitacora_BAL
    {
        string ConnectionString {
            get;
            set;
        }

        CLS_BookStructure GetBookStructure(string AssemblyName);
        CLS_BitacoraInfo GetEntityObject(long Id);
        List<CLS_BitacoraInfo> GetEntityObjectsByIdVariable(int Id);
        List<CLS_BitacoraInfo> GetEntityObjectsFromTrigger();
        /// <summary>
        /// Takes the variable id, not a log id, and returns an int.
        /// </summary>
        int GetLastIdBitacora(int idVariable);
        CLS_Template_Field_Collection GetTemplateFields();
        int Save(CLS_BitacoraInfo BitacoraInfo);
        int SaveIfNotExists(CLS_BitacoraInfo BitacoraInfo);
    }
}
