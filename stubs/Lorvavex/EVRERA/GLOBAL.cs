// Stand-in for the maker's framework (LORVAVEX.EVRERA): the process-wide configuration and the
// user who logged in.
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.Classes;

namespace LORVAVEX.EVRERA
{
    public static class GLOBAL
    {
        public static CLS_Config99 CONFIG;
        public static CLS_USUARIO gUsuario;
    }
}
