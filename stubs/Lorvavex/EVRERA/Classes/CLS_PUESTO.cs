// Stand-in for the maker's framework (LORVAVEX.EVRERA): the puestos (job positions) of the users.
using System.Data;

namespace LORVAVEX.EVRERA.Classes
{
    public static class CLS_PUESTO
    {
        public static DataTable GetAllPuestos_()
        {
            return CLS_USUARIO.Query("SELECT ID, DESPUESS FROM dbPUESTOS ORDER BY DESPUESS");
        }
    }
}
