/*
 * Points the inherited log data access at a separate book named TMBitacora_Backup. It resolves
 * that book's header and detail table names through CLS_MAESTRA, using the system connection
 * string.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using static LORVAVEX.EVRERA.GLOBAL;
using TellMeCore.EntityObjects;

namespace TellMeCore.DataLayer
{
    public class CLS_Bitacora_Backup_DAL : CLS_Bitacora_DAL
    {
        public const string BookName = "TMBitacora_Backup";

        public CLS_Bitacora_Backup_DAL()
        {
            // Without a configured system connection string, the connection and table fields stay
            // as the base constructor left them.
            if (!string.IsNullOrEmpty(CONFIG.SystemConnectionString))
            {
                ConnectionString = CONFIG.SystemConnectionString;
                MaestraDAL = new CLS_MAESTRA();
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
                DetailTableName = MaestraDAL.GetDetailTableName(BookName);
            }
        }
    }
}
