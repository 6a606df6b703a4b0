// Stand-in for the maker's framework (LORVAVEX.MINETRA): the platform's users as a help (look-up) table:
// Id, LOGIN and NOMBREPW of dbTABPASS in the users database.
using System;
using System.Data;
using LORVAVEX.EVRERA.Classes;

namespace LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer
{
    public class CLS_User
    {
        public DataTable GetSimpleHelpTable()
        {
            try
            {
                return CLS_USUARIO.Query("SELECT ID AS Id, LOGIN, NOMBREPW FROM dbTABPASS ORDER BY LOGIN");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetSimpleHelpTable: {0}", ex.Message));
            }
        }
    }
}
