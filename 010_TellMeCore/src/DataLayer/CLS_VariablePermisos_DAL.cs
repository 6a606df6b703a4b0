/*
 * Reads and writes the permission records of variables in the TMVariablePermisos book through the
 * system connection. The constructor resolves the book's header table once, and the two SQL
 * methods build their statements from that name. Insert goes through Functions.InsertinBook.
 * DeleteLogic negates a record's NUM_DOC. GetEntityObjectsByIdVariable reads only rows with a
 * positive NUM_DOC, so logically deleted records drop out of its results. Each method rethrows any
 * failure as a new exception whose message starts with the method name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using TellMeCore.EntityObjects;
using static LORVAVEX.EVRERA.GLOBAL;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// Capa de datos de los permisos de las variables (book TMVariablePermisos). Cada registro
    /// abre una variable a todos (IsPublic), a un usuario, a un grupo o a un puesto (IdRol).
    /// </summary>
    public class CLS_VariablePermisos_DAL
    {
        /// <summary>
        /// Used both to look up the header table and as the target book of Insert.
        /// </summary>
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

        /// <summary>
        /// Only used in the constructor to find the header table.
        /// </summary>
        private CLS_MAESTRA MaestraDAL;

        /// <summary>
        /// Tabla de encabezado del book; null si el book no existe o no hay conexion configurada.
        /// </summary>
        public string HeaderTableName { get; private set; }

        /// <summary>
        /// Setting this after construction does not look up HeaderTableName again.
        /// </summary>
        public string ConnectionString { get; set; }

        public CLS_VariablePermisos_DAL()
        {
            // With no configuration or an empty system connection string, ConnectionString,
            // MaestraDAL and HeaderTableName all stay null, and GetEntityObjectsByIdVariable then
            // throws its "no header table" error.
            if (!string.IsNullOrEmpty(CONFIG?.SystemConnectionString))
            {
                ConnectionString = CONFIG.SystemConnectionString;
                MaestraDAL = new CLS_MAESTRA() { ConnectionString = ConnectionString };
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
            }
        }

        #region CRUD
        public int Insert(CLS_VariablePermisosInfo PermisoInfo)
        {
            try
            {
                // Raised inside the try, so the caller sees "Insert: No se recibio parametro para
                // agregar."
                if (PermisoInfo == null)
                    throw new Exception("No se recibio parametro para agregar.");
                List<CLS_FieldValues> oCampos = new List<CLS_FieldValues>();
                // Every value is sent as text tagged as a number, and zero ids are written as "0".
                oCampos.Add(new CLS_FieldValues(VariablePermissionsColumns.IdVariable, PermisoInfo.IdVariable.ToString(), EnumDataType: ModEnums.FieldType.Number));
                // The bool is stored as 1 or 0, matching the read side, which only treats exactly
                // 1 as public.
                oCampos.Add(new CLS_FieldValues(VariablePermissionsColumns.IsPublic, (PermisoInfo.IsPublic ? 1 : 0).ToString(), EnumDataType: ModEnums.FieldType.Number));
                oCampos.Add(new CLS_FieldValues(VariablePermissionsColumns.IdUser, PermisoInfo.IdUser.ToString(), EnumDataType: ModEnums.FieldType.Number));
                oCampos.Add(new CLS_FieldValues(VariablePermissionsColumns.IdGroup, PermisoInfo.IdGroup.ToString(), EnumDataType: ModEnums.FieldType.Number));
                oCampos.Add(new CLS_FieldValues(VariablePermissionsColumns.IdRol, PermisoInfo.IdRol.ToString(), EnumDataType: ModEnums.FieldType.Number));
                // The third argument is passed as null, and the book layer's integer result is
                // returned unchanged.
                return Functions.InsertinBook(BookName, oCampos, null, ConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Insert: {0}", ex.Message));
            }
        }

        public int DeleteLogic(int Id)
        {
            try
            {
                // Logical delete by sign flip: with Id 42 the row's NUM_DOC becomes -42 and
                // @@RowCount returns 1. A second call with 42 matches nothing and returns 0.
                // Passing -42 flips the row back to 42. The table name is formatted into the text
                // while the id goes as a parameter.
                string SQL = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC = @Id; SELECT @@RowCount", HeaderTableName);
                return Convert.ToInt32(SqlHelper.ExecuteScalar(SQL, ConnectionString, new Dictionary<string, object> { { "@Id", Id } }));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DeleteLogic: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Los permisos vigentes de una variable.
        /// </summary>
        public List<CLS_VariablePermisosInfo> GetEntityObjectsByIdVariable(int IdVariable)
        {
            try
            {
                if (string.IsNullOrEmpty(HeaderTableName))
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                // NUM_DOC > 0 skips rows negated by DeleteLogic.
                string SQL = string.Format("SELECT * FROM {0} WHERE NUM_DOC > 0 AND {1} = @IdVariable", HeaderTableName, VariablePermissionsColumns.IdVariable);
                DataTable dt = SqlHelper.ExecuteDatatable(SQL, ConnectionString, new Dictionary<string, object> { { "@IdVariable", IdVariable } });
                List<CLS_VariablePermisosInfo> oPermisos = new List<CLS_VariablePermisosInfo>();
                // A null table yields an empty list rather than an error.
                if (dt != null)
                {
                    foreach (DataRow Row in dt.Rows)
                    {
                        // NULL columns become 0 or false. An IsPublic value of 2 reads as false,
                        // since only 1 counts. NUM_DOC is converted without a null check.
                        oPermisos.Add(new CLS_VariablePermisosInfo
                        {
                            Id = Convert.ToInt32(Row["NUM_DOC"]),
                            IdVariable = Row[VariablePermissionsColumns.IdVariable] == DBNull.Value ? 0 : Convert.ToInt32(Row[VariablePermissionsColumns.IdVariable]),
                            IsPublic = Row[VariablePermissionsColumns.IsPublic] != DBNull.Value && Convert.ToInt32(Row[VariablePermissionsColumns.IsPublic]) == 1,
                            IdUser = Row[VariablePermissionsColumns.IdUser] == DBNull.Value ? 0 : Convert.ToInt32(Row[VariablePermissionsColumns.IdUser]),
                            IdGroup = Row[VariablePermissionsColumns.IdGroup] == DBNull.Value ? 0 : Convert.ToInt32(Row[VariablePermissionsColumns.IdGroup]),
                            IdRol = Row[VariablePermissionsColumns.IdRol] == DBNull.Value ? 0 : Convert.ToInt32(Row[VariablePermissionsColumns.IdRol])
                        });
                    }
                }
                return oPermisos;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectsByIdVariable: {0}", ex.Message));
            }
        }
        #endregion
    }
}
