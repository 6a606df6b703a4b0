using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using System;
using TellMeCore.DataLayer;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Capa de negocio del respaldo de la bitacora (book TMBitacora_Backup), con los mismos campos
    /// que TMBitacora; ahi quedan las lecturas que retira la limpieza de bitacoras.
    /// </summary>
    public class CLS_Bitacora_Backup_BAL
    {
        CLS_Bitacora_Backup_DAL BitacoraBackupDAL;

        /// <summary>
        /// Cadena de conexion de los datos; un valor vacio conserva la del sistema (GLOBAL.CONFIG).
        /// </summary>
        public string ConnectionString
        {
            get { return BitacoraBackupDAL.ConnectionString; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    BitacoraBackupDAL.ConnectionString = value;
            }
        }

        public CLS_Bitacora_Backup_BAL()
        {
            BitacoraBackupDAL = new CLS_Bitacora_Backup_DAL();
        }

        #region Structure Information

        public const string TemplateVersion = CLS_Bitacora_BAL.TemplateVersion;
        public const string BookName = CLS_Bitacora_Backup_DAL.BookName;

        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para el Respaldo de la Bitacora de las variables";
                bkInfo.Status = CLS_BookInfo.eStatus.Activo;

                CLS_Template Template = new CLS_Template();
                Template.Version = TemplateVersion;
                Template.Description = BookName;
                Template.Fields = GetTemplateFields();

                return new CLS_BookStructure(AssemblyName, bkInfo, "Book", Template);
            }
            catch (Exception ex)
            { throw new Exception(String.Format("GetBookStructure: {0}", ex.Message)); }
        }

        public CLS_Template_Field_Collection GetTemplateFields()
        {
            try { return CLS_Bitacora_BAL.BuildTemplateFields(); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetTemplateFields: {0}", ex.Message)); }
        }

        #endregion
    }
}
