using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using static LORVAVEX.EVRERA.GLOBAL;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// Capa de datos de los permisos de las variables (book TMVariablePermisos). Cada registro
    /// abre una variable a todos (IsPublic), a un usuario, a un grupo o a un puesto (IdRol).
    /// </summary>
    public class CLS_VariablePermisos_DAL
    {
        public const string BookName = "TMVariablePermisos";

        /// <summary>
        /// Columnas del encabezado del book.
        /// </summary>
        public struct VariablePermissionsColumns
        {
            public const string IdVariable = "IdVariable";
            public const string IsPublic = "IsPublic";
            public const string IdUser = "IdUser";
            public const string IdGroup = "IdGroup";
            public const string IdRol = "IdRol";
        }

        private CLS_MAESTRA MaestraDAL;

        /// <summary>
        /// Tabla de encabezado del book; null si el book no existe o no hay conexion configurada.
        /// </summary>
        public string HeaderTableName { get; private set; }

        public string ConnectionString { get; set; }

        public CLS_VariablePermisos_DAL()
        {
            if (!string.IsNullOrEmpty(CONFIG?.SystemConnectionString))
            {
                ConnectionString = CONFIG.SystemConnectionString;
                MaestraDAL = new CLS_MAESTRA() { ConnectionString = ConnectionString };
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
            }
        }
    }
}
