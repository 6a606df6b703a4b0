// Stand-in for the maker's framework (LORVAVEX.EVRERA): the process-wide configuration and the
// user who logged in.
using System;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.Classes;

namespace LORVAVEX.EVRERA
{
    public static class GLOBAL
    {
        public static CLS_Config99 CONFIG;
        public static CLS_USUARIO gUsuario;

        /// <summary>
        /// La configuracion leida; falla con un mensaje claro si aun no se ha leido.
        /// </summary>
        internal static CLS_Config99 RequireConfig()
        {
            if (CONFIG == null)
                throw new Exception("No se ha leido la configuracion");
            return CONFIG;
        }
    }
}
