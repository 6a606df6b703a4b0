/*
 * Stores and reads rules and their ordered conditions kept in the TMAlertas book, using a header
 * table for each rule and a detail table for its conditions. The constructor resolves both
 * physical table names from the configured connection string. Inserts and updates go through the
 * book helper, while deletes and reads run SQL directly against the resolved tables. Header reads
 * keep only rows with a positive NUM_DOC, because DeleteLogic marks a rule as deleted by negating
 * that number. Rows are mapped to entities through ToInt32, which accepts numbers stored as text
 * or with decimals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using TellMeCore.EntityObjects;
using static LORVAVEX.EVRERA.GLOBAL;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// Capa de datos de las reglas (book TMAlertas). El encabezado guarda la regla y el detalle sus
    /// condiciones (Orden, Campo, Valor, Operador, OperadorUnion).
    /// </summary>
    public class CLS_Alerta_DAL
    {
        public const string BookName = "TMAlertas";

        /// <summary>
        /// Used only in the constructor to look up the header and detail table names of the book.
        /// </summary>
        private CLS_MAESTRA MaestraDAL;
        private string HeaderTableName;
        private string DetailTableName;

        /// <summary>
        /// Changing this after construction does not resolve the table names again; they stay as
        /// found with the connection string read from CONFIG.
        /// </summary>
        public string ConnectionString { get; set; }

        public CLS_Alerta_DAL()
        {
            // Without a system connection string, nothing is initialised, so the table names stay
            // null and every method that calls ValidateTables throws.
            if (!string.IsNullOrEmpty(CONFIG?.SystemConnectionString))
            {
                ConnectionString = CONFIG.SystemConnectionString;
                MaestraDAL = new CLS_MAESTRA() { ConnectionString = ConnectionString };
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
                DetailTableName = MaestraDAL.GetDetailTableName(BookName);
            }
        }

        #region CRUD

        public int Insert(CLS_AlertaInfo AlertaInfo)
        {
            try
            {
                if (AlertaInfo != null)
                {
                    // GetDetailValues returns null for a null or empty condition list, and that
                    // null is passed to the book helper as is.
                    return Functions.InsertinBook(BookName, GetHeaderValues(AlertaInfo), GetDetailValues(AlertaInfo.Condiciones), ConnectionString);
                }
                else
                    throw new Exception("No se recibio parametro para agregar.");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Insert: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Actualiza la regla Id; sus condiciones se reemplazan por las de Condiciones (una lista
        /// nula o vacia deja la regla sin condiciones).
        /// </summary>
        public int Update(CLS_AlertaInfo AlertaInfo)
        {
            try
            {
                if (AlertaInfo != null)
                {
                    // Unlike Insert, a missing detail becomes an empty list, so the rule's stored
                    // conditions are replaced by none rather than given a null detail.
                    List<List<CLS_FieldValues>> Detalle = GetDetailValues(AlertaInfo.Condiciones) ?? new List<List<CLS_FieldValues>>();
                    return Functions.UpdateinBook(BookName, GetHeaderValues(AlertaInfo), Detalle, AlertaInfo.Id, ConnectionString);
                }
                else
                    throw new Exception("No se recibio parametro para actualizar.");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Update: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Baja logica: NUM_DOC pasa a negativo. Regresa los registros afectados (1 o 0).
        /// </summary>
        public int DeleteLogic(int Id)
        {
            try
            {
                ValidateTables();
                // Negating NUM_DOC turns rule 5 into -5, which every read then excludes through
                // NUM_DOC > 0. A second call with 5 matches no row and returns 0. @@RowCount is
                // selected in the same batch so that ExecuteScalar returns the affected row count.
                string ssql = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC = @Id; SELECT @@RowCount ", HeaderTableName);
                return Convert.ToInt32(SqlHelper.ExecuteScalar(ssql, ConnectionString, new Dictionary<string, object> { { "@Id", Id } }));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("DeleteLogic: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Fields go in as text: enums as their integer value, and booleans as 1 or 0 to match the
        /// != 0 test used when reading.
        /// </summary>
        private List<CLS_FieldValues> GetHeaderValues(CLS_AlertaInfo AlertaInfo)
        {
            return new List<CLS_FieldValues>
            {
                new CLS_FieldValues("Name", AlertaInfo.Name, ModEnums.FieldType.Text),
                new CLS_FieldValues("Description", AlertaInfo.Description, ModEnums.FieldType.Text),
                new CLS_FieldValues("User", AlertaInfo.User, ModEnums.FieldType.Text),
                new CLS_FieldValues("IdVariable", AlertaInfo.IdVariable.ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("Operator", ((int)AlertaInfo.Operator).ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("Limite", AlertaInfo.Limite.ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("Status", ((int)AlertaInfo.Status).ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("Nivel", ((int)AlertaInfo.Nivel).ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("Active", (AlertaInfo.Active ? 1 : 0).ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("Shared", (AlertaInfo.Shared ? 1 : 0).ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("IdTemplate", AlertaInfo.IdTemplate.ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("IdGroup", AlertaInfo.IdGroup.ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("IdPuesto", AlertaInfo.IdPuesto.ToString(), ModEnums.FieldType.Number)
            };
        }

        private List<List<CLS_FieldValues>> GetDetailValues(List<CLS_AlertaDETInfo> Condiciones)
        {
            // Returns null rather than an empty list, so callers must handle both; Update turns
            // null into an empty list.
            if (Condiciones == null || Condiciones.Count == 0)
                return null;

            List<List<CLS_FieldValues>> Detalle = new List<List<CLS_FieldValues>>();
            // Null entries are dropped and the rest are sorted by ascending Orden. OrderBy is
            // stable, so conditions with equal Orden keep their input order. If every entry is
            // null, the result is an empty list, not null.
            foreach (CLS_AlertaDETInfo Condicion in Condiciones.Where(x => x != null).OrderBy(x => x.Orden))
            {
                Detalle.Add(new List<CLS_FieldValues>
                {
                    new CLS_FieldValues("Orden", Condicion.Orden.ToString(), ModEnums.FieldType.Number),
                    new CLS_FieldValues("Campo", Condicion.Campo, ModEnums.FieldType.Text),
                    new CLS_FieldValues("Valor", Condicion.Valor, ModEnums.FieldType.Text),
                    new CLS_FieldValues("Operador", ((int)Condicion.Operador).ToString(), ModEnums.FieldType.Number),
                    new CLS_FieldValues("OperadorUnion", ((int)Condicion.OperadorUnion).ToString(), ModEnums.FieldType.Number)
                });
            }
            return Detalle;
        }

        #endregion

        #region Consultas

        /// <summary>
        /// Regla con sus condiciones, o null si no existe o fue eliminada.
        /// </summary>
        public CLS_AlertaInfo GetEntityObject(int Id)
        {
            try
            {
                // GetEntityObjects returns null when no row matches, so the null-conditional turns
                // a missing or deleted rule into null instead of throwing.
                return GetEntityObjects("H.NUM_DOC = @Id", new Dictionary<string, object> { { "@Id", Id } })?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Todas las reglas vigentes; null cuando no hay ninguna.
        /// </summary>
        public List<CLS_AlertaInfo> GetEntityObjects()
        {
            try
            {
                // "1 = 1" fills the required filter slot, so the WHERE clause stays valid while
                // only NUM_DOC > 0 restricts the result.
                return GetEntityObjects("1 = 1", null);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Reglas de una variable; null cuando no tiene.
        /// </summary>
        public List<CLS_AlertaInfo> GetEntityObjectsByIdVariable(int IdVariable)
        {
            try
            {
                return GetEntityObjects("H.IdVariable = @IdVariable", new Dictionary<string, object> { { "@IdVariable", IdVariable } });
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectsByIdVariable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Reglas asignadas al usuario (columna User, sin distinguir mayusculas); null cuando no
        /// tiene.
        /// </summary>
        public List<CLS_AlertaInfo> GetEntityObjectsByUserName(string UserName)
        {
            try
            {
                // A null name becomes an empty string and is trimmed. UPPER on both sides makes
                // the comparison case-insensitive whatever collation the column has.
                return GetEntityObjects("UPPER(H.[User]) = UPPER(@User)", new Dictionary<string, object> { { "@User", (UserName ?? string.Empty).Trim() } });
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectsByUserName: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Tabla de ayuda (NUM_DOC, Name, Description, IdVariable, User) con las reglas del usuario
        /// y las compartidas, ordenada por nombre.
        /// </summary>
        public DataTable GetSimpleHelpTable(string UserName)
        {
            try
            {
                ValidateTables();
                // Returns rules owned by the user and also any rule with Shared = 1, even one
                // owned by someone else; ISNULL treats a missing Shared as not shared. IdVariable
                // is cast to INT so the column comes back as an integer.
                string ssql = string.Format("SELECT NUM_DOC, Name, Description, CAST(IdVariable AS INT) AS IdVariable, [User] FROM {0} WHERE NUM_DOC > 0 AND (UPPER([User]) = UPPER(@User) OR ISNULL(Shared, 0) = 1) ORDER BY Name",
                    HeaderTableName);
                return SqlHelper.ExecuteDatatable(ssql, ConnectionString, new Dictionary<string, object> { { "@User", (UserName ?? string.Empty).Trim() } });
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetSimpleHelpTable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Condiciones de una regla en su orden de evaluacion; lista vacia si no tiene.
        /// </summary>
        public List<CLS_AlertaDETInfo> GetEntityObjectDetail(int Id)
        {
            try
            {
                ValidateTables();
                // Reads the detail table only, without the NUM_DOC > 0 check on the header.
                // Because DeleteLogic changes only the header, the conditions of a deleted rule
                // are still returned here. Rows come in ascending Orden, with idDet as the
                // tie-breaker.
                string ssql = string.Format("SELECT * FROM {0} WHERE NUM_DOC = @Id ORDER BY Orden, idDet", DetailTableName);
                DataTable dt = SqlHelper.ExecuteDatatable(ssql, ConnectionString, new Dictionary<string, object> { { "@Id", Id } });
                List<CLS_AlertaDETInfo> Lista = new List<CLS_AlertaDETInfo>();
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                        Lista.Add(GetEntityObjectDetail(row));
                }
                // Never null: an empty or null table gives an empty list.
                return Lista;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectDetail: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Lee las reglas que cumplen el filtro (alias H) y todas sus condiciones con una sola
        /// consulta de detalle; Parametros lleva los valores del filtro.
        /// </summary>
        private List<CLS_AlertaInfo> GetEntityObjects(string Filtro, IDictionary<string, object> Parametros)
        {
            try
            {
                ValidateTables();
                // Filtro is inserted as raw SQL into both this query and the detail query. It must
                // therefore refer to the header through the alias H and use only parameters
                // present in Parametros, which is passed to both queries.
                string ssql = string.Format("SELECT H.* FROM {0} H WHERE H.NUM_DOC > 0 AND {1} ORDER BY H.NUM_DOC", HeaderTableName, Filtro);
                DataTable dt = SqlHelper.ExecuteDatatable(ssql, ConnectionString, Parametros);
                // Returns null, not an empty list, when no rule matches; the public methods return
                // that null as is.
                if (dt == null || dt.Rows.Count == 0)
                    return null;

                List<CLS_AlertaInfo> Lista = new List<CLS_AlertaInfo>();
                Dictionary<int, CLS_AlertaInfo> PorId = new Dictionary<int, CLS_AlertaInfo>();
                foreach (DataRow row in dt.Rows)
                {
                    CLS_AlertaInfo Regla = GetEntityObject(row);
                    // Each rule starts with an empty condition list, so a rule with no detail rows
                    // ends with an empty list rather than null.
                    Regla.Condiciones = new List<CLS_AlertaDETInfo>();
                    Lista.Add(Regla);
                    // The indexer overwrites on a repeated Id, so if two header rows shared a
                    // NUM_DOC, the conditions would attach only to the later one.
                    PorId[Regla.Id] = Regla;
                }

                // One joined query loads the conditions of all matched rules, instead of one query
                // per rule. Here rows are ordered by descending Orden, so a rule with Orden 1, 2,
                // 3 gets Condiciones in the order 3, 2, 1. GetEntityObjectDetail(int) returns them
                // ascending.
                string ssqlDetalle = string.Format("SELECT D.* FROM {0} D INNER JOIN {1} H ON H.NUM_DOC = D.NUM_DOC WHERE H.NUM_DOC > 0 AND {2} ORDER BY D.NUM_DOC, D.Orden DESC, D.idDet",
                    DetailTableName, HeaderTableName, Filtro);
                DataTable dtDetalle = SqlHelper.ExecuteDatatable(ssqlDetalle, ConnectionString, Parametros);
                if (dtDetalle != null)
                {
                    foreach (DataRow row in dtDetalle.Rows)
                    {
                        // Skips detail rows with a null NUM_DOC or whose rule is not in this
                        // result.
                        if (row["NUM_DOC"] != DBNull.Value && PorId.TryGetValue(Convert.ToInt32(row["NUM_DOC"]), out CLS_AlertaInfo Regla))
                            Regla.Condiciones.Add(GetEntityObjectDetail(row));
                    }
                }
                return Lista;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        private CLS_AlertaInfo GetEntityObject(DataRow row)
        {
            try
            {
                if (row != null)
                {
                    // Columns are read by name, so a missing column makes the DataRow indexer
                    // throw; a DBNull value leaves the entity's default.
                    CLS_AlertaInfo Obj = new CLS_AlertaInfo();
                    if (row["NUM_DOC"] != DBNull.Value) { Obj.Id = Convert.ToInt32(row["NUM_DOC"]); }
                    if (row["Name"] != DBNull.Value) { Obj.Name = row["Name"].ToString(); }
                    if (row["Description"] != DBNull.Value) { Obj.Description = row["Description"].ToString(); }
                    if (row["User"] != DBNull.Value) { Obj.User = row["User"].ToString(); }
                    if (row["IdVariable"] != DBNull.Value) { Obj.IdVariable = ToInt32(row["IdVariable"]); }
                    // Stored integers are cast straight to the enums without a range check, so an
                    // unknown number stays as an undefined enum value.
                    if (row["Operator"] != DBNull.Value) { Obj.Operator = (CLS_AlertaInfo.Operadores)ToInt32(row["Operator"]); }
                    if (row["Limite"] != DBNull.Value) { Obj.Limite = ToInt32(row["Limite"]); }
                    if (row["Status"] != DBNull.Value) { Obj.Status = (CLS_AlertaInfo.Estatus)ToInt32(row["Status"]); }
                    if (row["Nivel"] != DBNull.Value) { Obj.Nivel = (CLS_AlertaInfo.Niveles)ToInt32(row["Nivel"]); }
                    // Any non-zero number reads as true, matching the 1 or 0 written by
                    // GetHeaderValues.
                    if (row["Active"] != DBNull.Value) { Obj.Active = ToInt32(row["Active"]) != 0; }
                    if (row["Shared"] != DBNull.Value) { Obj.Shared = ToInt32(row["Shared"]) != 0; }
                    if (row["IdTemplate"] != DBNull.Value) { Obj.IdTemplate = ToInt32(row["IdTemplate"]); }
                    if (row["IdGroup"] != DBNull.Value) { Obj.IdGroup = ToInt32(row["IdGroup"]); }
                    if (row["IdPuesto"] != DBNull.Value) { Obj.IdPuesto = ToInt32(row["IdPuesto"]); }
                    return Obj;
                }
                else
                    throw new ArgumentNullException("El Valor del registro especificado está vacio.");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        private CLS_AlertaDETInfo GetEntityObjectDetail(DataRow row)
        {
            try
            {
                if (row != null)
                {
                    CLS_AlertaDETInfo Obj = new CLS_AlertaDETInfo();
                    // Orden and the two operators go through ToInt32 because they are written to
                    // the book as text fields with a numeric type.
                    if (row["Orden"] != DBNull.Value) { Obj.Orden = ToInt32(row["Orden"]); }
                    if (row["Campo"] != DBNull.Value) { Obj.Campo = row["Campo"].ToString(); }
                    if (row["Valor"] != DBNull.Value) { Obj.Valor = row["Valor"].ToString(); }
                    if (row["Operador"] != DBNull.Value) { Obj.Operador = (CLS_AlertaDETInfo.Operadores)ToInt32(row["Operador"]); }
                    if (row["OperadorUnion"] != DBNull.Value) { Obj.OperadorUnion = (CLS_AlertaDETInfo.Uniones)ToInt32(row["OperadorUnion"]); }
                    return Obj;
                }
                else
                    throw new ArgumentNullException("El Valor del registro especificado está vacio.");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectDetail: {0}", ex.Message));
            }
        }

        #endregion

        #region Utilerias

        private void ValidateTables()
        {
            // Both names are required because GetEntityObjects joins the header and detail tables.
            if (string.IsNullOrEmpty(HeaderTableName))
                throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            if (string.IsNullOrEmpty(DetailTableName))
                throw new Exception(String.Format("No encontré la tabla de detalle del book [{0}].", BookName));
        }

        /// <summary>
        /// Numero entero de una columna numerica, aunque venga como texto o con decimales.
        /// </summary>
        private static int ToInt32(object Valor)
        {
            // Text is first parsed with the invariant culture. NumberStyles.Number allows
            // thousands separators, so "7,5" is read as 75 and never reaches the current-culture
            // parse. Only text that fails invariant parsing, such as "7,5,x", falls through, and
            // the current-culture Parse then throws FormatException for it.
            if (Valor is string Texto)
            {
                if (decimal.TryParse(Texto, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal Numero))
                    return Convert.ToInt32(Numero);
                return Convert.ToInt32(decimal.Parse(Texto, NumberStyles.Number, CultureInfo.CurrentCulture));
            }
            // Other values, such as int, decimal or double from the reader, are converted
            // directly, with the same half-to-even rounding for fractions.
            return Convert.ToInt32(Valor);
        }

        #endregion
    }
}
