/*
 * Reuses CLS_Notificacion_DAL for a separate book, TMNotificaciones_Backup, and resolves the
 * connection string and both table names again from that book once the base constructor has run.
 */
using TellMeCore.EntityObjects;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// clase de data layer de Notificacion
    /// </summary>
    public class CLS_Notificacion_Backup_DAL : CLS_Notificacion_DAL
    {
        //----------------------------------
        // header book name
        public  new const string BookName = "TMNotificaciones_Backup";

        //----------------------------------
        /// <summary>
        /// Constructor cls_Notificacion
        /// </summary>
        public CLS_Notificacion_Backup_DAL()
        {

            // BookName is hidden with new rather than overridden, so code that reads BookName
            // through the base type still gets the base value.
            if (!string.IsNullOrEmpty(LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString))
            {
                ConnectionString = LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString;
                MaestraDAL = new LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.CLS_MAESTRA();
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
                DetailTableName = MaestraDAL.GetDetailTableName(BookName);
            }
        }//end publicMethod CLS_NotificacionDAL

    }
}
