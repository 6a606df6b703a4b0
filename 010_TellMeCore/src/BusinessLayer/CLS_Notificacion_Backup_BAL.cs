using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using System;
using TellMeCore.DataLayer;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Capa de negocio del respaldo de las notificaciones (book TMNotificaciones_Backup), con los
    /// mismos campos que TMNotificaciones; ahi quedan las notificaciones que retira la limpieza de
    /// bitacoras.
    /// </summary>
    public class CLS_Notificacion_Backup_BAL
    {
        CLS_Notificacion_Backup_DAL NotificacionBackupDAL;

        /// <summary>
        /// Cadena de conexion de los datos; un valor vacio conserva la del sistema (GLOBAL.CONFIG).
        /// </summary>
        public string ConnectionString
        {
            get { return NotificacionBackupDAL.ConnectionString; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    NotificacionBackupDAL.ConnectionString = value;
            }
        }

        public CLS_Notificacion_Backup_BAL()
        {
            NotificacionBackupDAL = new CLS_Notificacion_Backup_DAL();
        }

        #region Structure Information

        public const string TemplateVersion = "1.0.1.0";
        public const string BookName = CLS_Notificacion_Backup_DAL.BookName;

        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para el Respaldo de las Notificaciones";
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

        /// <summary>
        /// Los campos del book de notificaciones.
        /// </summary>
        public CLS_Template_Field_Collection GetTemplateFields()
        {
            try { return new CLS_Notificacion_BAL().GetTemplateFields(); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetTemplateFields: {0}", ex.Message)); }
        }

        #endregion
    }
}
