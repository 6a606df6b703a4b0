/*
 * Stores and reads variable readings in the TMBitacora book: one header row per reading and one
 * detail row per parameter holding Nombre and Valor. The constructor looks up both table names
 * once. Writes hand header and detail field lists to the book functions, while reads run SQL with
 * those names formatted in and map rows back through the private GetEntityObject and
 * GetEntityObjectDetail overloads. InsertIfNotExists first searches for an equal live reading with
 * GetExistingId and inserts only when none is found. Header queries skip logically deleted rows
 * (NUM_DOC <= 0), and a derived class can reassign the protected table names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using TellMeCore.EntityObjects;
using static LORVAVEX.EVRERA.GLOBAL;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// Capa de datos de la bitacora de las variables (book TMBitacora). El encabezado guarda cada
    /// lectura de la variable y el detalle sus parametros (Nombre, Valor) en el orden recibido.
    /// CLS_Bitacora_Backup_DAL hereda esta clase y apunta las tablas a su propio book.
    /// </summary>
    public class CLS_Bitacora_DAL
    {
        public const string BookName = "TMBitacora";

        /// <summary>
        /// Protected so a derived class can look up the table names of its own book.
        /// </summary>
        protected CLS_MAESTRA MaestraDAL;

        /// <summary>
        /// Protected setters let a derived class point the queries at other tables; each query
        /// reads these properties when it runs.
        /// </summary>
        public string HeaderTableName { get; protected set; }
        public string DetailTableName { get; protected set; }

        public string ConnectionString { get; set; }

        public CLS_Bitacora_DAL()
        {
            // Without a configured connection string both table names stay empty, and every query
            // then fails in ValidateTables.
            if (!string.IsNullOrEmpty(CONFIG?.SystemConnectionString))
            {
                ConnectionString = CONFIG.SystemConnectionString;
                MaestraDAL = new CLS_MAESTRA() { ConnectionString = ConnectionString };
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
                DetailTableName = MaestraDAL.GetDetailTableName(BookName);
            }
        }

        #region CRUD

        public int Insert(CLS_BitacoraInfo BitacoraInfo)
        {
            try
            {
                if (BitacoraInfo != null)
                {
                    // GetDetailValues returns null for a missing or empty parameter list, so a
                    // reading without parameters is inserted with no detail rows.
                    return Functions.InsertinBook(BookName, GetHeaderValues(BitacoraInfo), GetDetailValues(BitacoraInfo.Parametros), ConnectionString);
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
        /// Actualiza el encabezado. Cuando Parametros no es nulo, el detalle se reemplaza por esa
        /// lista; si es nulo, el detalle guardado se conserva.
        /// </summary>
        public int Update(CLS_BitacoraInfo BitacoraInfo)
        {
            try
            {
                if (BitacoraInfo != null)
                {
                    // An empty Parametros list yields null from GetDetailValues. The ?? turns it
                    // into an empty list, so it is still sent as a replacement detail. Only a null
                    // Parametros passes null through, which keeps the stored rows.
                    List<List<CLS_FieldValues>> Detalle = BitacoraInfo.Parametros != null ? GetDetailValues(BitacoraInfo.Parametros) ?? new List<List<CLS_FieldValues>>() : null;
                    return Functions.UpdateinBook(BookName, GetHeaderValues(BitacoraInfo), Detalle, BitacoraInfo.Id, ConnectionString);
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
        /// Registra la lectura solo si la variable no tiene ya una igual y regresa el Id de la
        /// existente o el de la nueva. Una lectura es igual cuando tiene el mismo Value (el
        /// identificador del registro); con Value 0 (identificador vacio o no numerico) es igual
        /// cuando ademas tiene exactamente los mismos parametros.
        /// </summary>
        public int InsertIfNotExists(CLS_BitacoraInfo BitacoraInfo)
        {
            try
            {
                if (BitacoraInfo != null)
                {
                    int IdExistente = GetExistingId(BitacoraInfo);
                    // A positive Id means an equal reading exists; it is returned and nothing is
                    // written. 0 means no match, and the reading is inserted. The search and the
                    // insert are two separate calls.
                    return IdExistente > 0 ? IdExistente : Insert(BitacoraInfo);
                }
                else
                    throw new Exception("No se recibio parametro para agregar.");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("InsertIfNotExists: {0}", ex.Message));
            }
        }

        private int GetExistingId(CLS_BitacoraInfo BitacoraInfo)
        {
            try
            {
                ValidateTables();
                StringBuilder ssql = new StringBuilder();
                Dictionary<string, object> Valores = new Dictionary<string, object> { { "@IdVariable", BitacoraInfo.IdVariable }, { "@Value", BitacoraInfo.Value } };
                // ISNULL makes a stored NULL Value count as 0, so it matches a reading whose Value
                // is 0. Only live headers of the same variable are searched.
                ssql.AppendFormat("SELECT TOP 1 H.NUM_DOC FROM {0} H WHERE H.NUM_DOC > 0 AND H.IdVariable = @IdVariable AND ISNULL(H.[Value], 0) = @Value",
                    HeaderTableName);
                // With a nonzero Value the identifier alone decides equality; with 0, the
                // parameters must match as well.
                if (BitacoraInfo.Value == 0)
                {
                    List<CLS_BitacoraParametroInfo> Parametros = BitacoraInfo.Parametros ?? new List<CLS_BitacoraParametroInfo>();
                    // The detail row count must equal the parameter count, so a stored reading
                    // with extra parameters is not treated as equal. Each parameter must then
                    // appear with the same name and value.
                    ssql.AppendFormat(" AND (SELECT COUNT(*) FROM {0} D WHERE D.NUM_DOC = H.NUM_DOC) = @Cantidad", DetailTableName);
                    Valores["@Cantidad"] = Parametros.Count;
                    foreach (CLS_BitacoraParametroInfo Parametro in Parametros)
                    {
                        // The suffix comes from the current parameter count, which grows by two
                        // per iteration, so names never collide. The first parameter uses
                        // @Nombre3/@Valor3 and the next uses @Nombre5/@Valor5.
                        int i = Valores.Count;
                        // A null Valor is matched with IS NULL, because a comparison with NULL
                        // using = never matches in SQL.
                        ssql.AppendFormat(" AND EXISTS (SELECT 1 FROM {0} D WHERE D.NUM_DOC = H.NUM_DOC AND D.Nombre = @Nombre{1} AND {2})",
                            DetailTableName, i,
                            Parametro.Valor == null ? "D.Valor IS NULL" : string.Format("D.Valor = @Valor{0}", i));
                        // A null Nombre is compared as the empty string.
                        Valores["@Nombre" + i] = Parametro.Nombre ?? string.Empty;
                        Valores["@Valor" + i] = Parametro.Valor;
                    }
                }
                // When several equal readings exist, the newest one (highest NUM_DOC) is returned.
                ssql.Append(" ORDER BY H.NUM_DOC DESC");

                object Resultado = SqlHelper.ExecuteScalar(ssql.ToString(), ConnectionString, Valores);
                // ExecuteScalar gives null or DBNull when no row matches; both map to 0, which
                // InsertIfNotExists reads as "not found".
                return Resultado != null && Resultado != DBNull.Value ? Convert.ToInt32(Resultado) : 0;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetExistingId: {0}", ex.Message));
            }
        }

        private List<CLS_FieldValues> GetHeaderValues(CLS_BitacoraInfo BitacoraInfo)
        {
            List<CLS_FieldValues> Campos = new List<CLS_FieldValues>
            {
                new CLS_FieldValues("IdVariable", BitacoraInfo.IdVariable.ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("WeekUpdate", BitacoraInfo.WeekUpdate.ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("DayUpdate", BitacoraInfo.DayUpdate, ModEnums.FieldType.Text),
                new CLS_FieldValues("HourUpdate", BitacoraInfo.HourUpdate, ModEnums.FieldType.Text),
                new CLS_FieldValues("Value", BitacoraInfo.Value.ToString(), ModEnums.FieldType.Number)
            };
            // DateUpdate is added only when set. Left at MinValue, the column is left out of the
            // field list, so the book functions receive no DateUpdate value.
            if (BitacoraInfo.DateUpdate != DateTime.MinValue)
                Campos.Add(new CLS_FieldValues("DateUpdate", BitacoraInfo.DateUpdate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), ModEnums.FieldType.Date));
            return Campos;
        }

        private List<List<CLS_FieldValues>> GetDetailValues(List<CLS_BitacoraParametroInfo> Parametros)
        {
            // Returns null for no parameters. Insert passes that null on, while Update replaces it
            // with an empty list.
            if (Parametros == null || Parametros.Count == 0)
                return null;

            List<List<CLS_FieldValues>> Detalle = new List<List<CLS_FieldValues>>();
            foreach (CLS_BitacoraParametroInfo Parametro in Parametros)
            {
                // Each parameter becomes one detail row in list order, with both Nombre and Valor
                // stored as text.
                Detalle.Add(new List<CLS_FieldValues>
                {
                    new CLS_FieldValues("Nombre", Parametro.Nombre, ModEnums.FieldType.Text),
                    new CLS_FieldValues("Valor", Parametro.Valor, ModEnums.FieldType.Text)
                });
            }
            return Detalle;
        }

        #endregion

        #region Consultas

        /// <summary>
        /// Regresa la lectura con sus parametros, o null si no existe o fue eliminada.
        /// </summary>
        public CLS_BitacoraInfo GetEntityObject(long Id)
        {
            try
            {
                // The filter uses alias H because the shared method applies it to both the header
                // query and the joined detail query.
                List<CLS_BitacoraInfo> Lista = GetEntityObjects("H.NUM_DOC = @Id", "H.NUM_DOC", new Dictionary<string, object> { { "@Id", Id } });
                return Lista?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Lecturas de la variable con sus parametros, de la mas reciente a la mas antigua; null
        /// cuando no hay ninguna.
        /// </summary>
        public List<CLS_BitacoraInfo> GetEntityObjectsByIdVariable(int IdVariable)
        {
            try
            {
                // NUM_DOC descending means newest first by insertion order, not by DateUpdate.
                return GetEntityObjects("H.IdVariable = @IdVariable", "H.NUM_DOC DESC", new Dictionary<string, object> { { "@IdVariable", IdVariable } });
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectsByIdVariable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Lecturas registradas por los triggers de las variables y pendientes de procesar (sus Id
        /// estan en la tabla TMLogsTrigger); null cuando no hay ninguna.
        /// </summary>
        public List<CLS_BitacoraInfo> GetEntityObjectsFromTrigger()
        {
            try
            {
                // Selects readings whose Id appears in the trigger log table, grouped by variable
                // and then by insertion order. No parameters are needed because the filter holds
                // only a table name.
                return GetEntityObjects(string.Format("H.NUM_DOC IN (SELECT T.idBitacora FROM {0} T)", CLS_DefaultScripts_DAL.TableLogsTrigger), "H.IdVariable, H.NUM_DOC", null);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectsFromTrigger: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Id de la lectura mas reciente de la variable; 0 si no tiene.
        /// </summary>
        public int GetLastIdBitacora(int IdVariable)
        {
            try
            {
                ValidateTables();
                // MAX over live rows gives the highest NUM_DOC, which is the last inserted
                // reading; ISNULL turns "no rows" into 0.
                string ssql = string.Format("SELECT ISNULL(MAX(NUM_DOC), 0) FROM {0} WHERE NUM_DOC > 0 AND IdVariable = @IdVariable", HeaderTableName);
                object Resultado = SqlHelper.ExecuteScalar(ssql, ConnectionString, new Dictionary<string, object> { { "@IdVariable", IdVariable } });
                return Resultado != null && Resultado != DBNull.Value ? Convert.ToInt32(Resultado) : 0;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetLastIdBitacora: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Parametros de una lectura en el orden en que se guardaron; lista vacia si no tiene.
        /// </summary>
        public List<CLS_BitacoraParametroInfo> GetEntityObjectDetail(int Id)
        {
            try
            {
                ValidateTables();
                // Detail rows are read without checking the header, so a logically deleted reading
                // still returns its parameters. Ordering by idDet keeps the order in which they
                // were written.
                string ssql = string.Format("SELECT * FROM {0} WHERE NUM_DOC = @Id ORDER BY idDet", DetailTableName);
                DataTable dt = SqlHelper.ExecuteDatatable(ssql, ConnectionString, new Dictionary<string, object> { { "@Id", Id } });
                List<CLS_BitacoraParametroInfo> Lista = new List<CLS_BitacoraParametroInfo>();
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                        Lista.Add(GetEntityObjectDetail(row));
                }
                return Lista;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectDetail: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Lee los encabezados que cumplen el filtro (alias H) y todos sus parametros con una sola
        /// consulta de detalle; Parametros lleva los valores del filtro.
        /// </summary>
        private List<CLS_BitacoraInfo> GetEntityObjects(string Filtro, string Orden, IDictionary<string, object> Parametros)
        {
            try
            {
                ValidateTables();
                // Filtro and Orden are pasted in as SQL text and must use alias H. Values go
                // through Parametros, which both queries reuse.
                string ssql = string.Format("SELECT H.* FROM {0} H WHERE H.NUM_DOC > 0 AND {1} ORDER BY {2}", HeaderTableName, Filtro, Orden);
                DataTable dt = SqlHelper.ExecuteDatatable(ssql, ConnectionString, Parametros);
                if (dt == null || dt.Rows.Count == 0)
                    return null;

                List<CLS_BitacoraInfo> Lista = new List<CLS_BitacoraInfo>();
                // Indexes the readings by NUM_DOC so detail rows can be attached without running a
                // query per reading.
                Dictionary<int, CLS_BitacoraInfo> PorId = new Dictionary<int, CLS_BitacoraInfo>();
                foreach (DataRow row in dt.Rows)
                {
                    CLS_BitacoraInfo Bitacora = GetEntityObject(row);
                    // Every reading starts with an empty list, so a reading without detail rows
                    // comes back with no parameters rather than null.
                    Bitacora.Parametros = new List<CLS_BitacoraParametroInfo>();
                    Lista.Add(Bitacora);
                    PorId[Bitacora.Id] = Bitacora;
                }

                // Repeats the header filter through the join, so the detail rows of the headers
                // just read are fetched in one query, ordered by header and then idDet.
                string ssqlDetalle = string.Format("SELECT D.* FROM {0} D INNER JOIN {1} H ON H.NUM_DOC = D.NUM_DOC WHERE H.NUM_DOC > 0 AND {2} ORDER BY D.NUM_DOC, D.idDet",
                    DetailTableName, HeaderTableName, Filtro);
                DataTable dtDetalle = SqlHelper.ExecuteDatatable(ssqlDetalle, ConnectionString, Parametros);
                if (dtDetalle != null)
                {
                    foreach (DataRow row in dtDetalle.Rows)
                    {
                        // Detail rows whose NUM_DOC is not among the headers just read are
                        // skipped.
                        if (row["NUM_DOC"] != DBNull.Value && PorId.TryGetValue(Convert.ToInt32(row["NUM_DOC"]), out CLS_BitacoraInfo Bitacora))
                            Bitacora.Parametros.Add(GetEntityObjectDetail(row));
                    }
                }
                return Lista;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Arma la lectura desde un renglon del encabezado. Sin DateUpdate (por ejemplo, un
        /// registro escrito por un trigger) toma la fecha de alta FHA_ALTA.
        /// </summary>
        private CLS_BitacoraInfo GetEntityObject(DataRow row)
        {
            try
            {
                if (row != null)
                {
                    CLS_BitacoraInfo Obj = new CLS_BitacoraInfo();
                    if (row["NUM_DOC"] != DBNull.Value) { Obj.Id = Convert.ToInt32(row["NUM_DOC"]); }
                    if (row["IdVariable"] != DBNull.Value) { Obj.IdVariable = ToInt32(row["IdVariable"]); }
                    // DateUpdate takes precedence. FHA_ALTA is checked with Columns.Contains first
                    // because reading a column that is not in the result set would throw.
                    if (row["DateUpdate"] != DBNull.Value)
                        Obj.DateUpdate = Convert.ToDateTime(row["DateUpdate"]);
                    else if (row.Table.Columns.Contains("FHA_ALTA") && row["FHA_ALTA"] != DBNull.Value)
                        Obj.DateUpdate = Convert.ToDateTime(row["FHA_ALTA"]);
                    if (row["WeekUpdate"] != DBNull.Value) { Obj.WeekUpdate = ToInt32(row["WeekUpdate"]); }
                    if (row["DayUpdate"] != DBNull.Value) { Obj.DayUpdate = row["DayUpdate"].ToString(); }
                    if (row["HourUpdate"] != DBNull.Value) { Obj.HourUpdate = row["HourUpdate"].ToString(); }
                    // Value is the identifier that GetExistingId compares, and it goes through
                    // ToInt32 like the other numeric columns.
                    if (row["Value"] != DBNull.Value) { Obj.Value = ToInt32(row["Value"]); }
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

        private CLS_BitacoraParametroInfo GetEntityObjectDetail(DataRow row)
        {
            try
            {
                if (row != null)
                {
                    CLS_BitacoraParametroInfo Obj = new CLS_BitacoraParametroInfo();
                    // Valor is kept as text, and a NULL column leaves the property at its default.
                    if (row["Nombre"] != DBNull.Value) { Obj.Nombre = row["Nombre"].ToString(); }
                    if (row["Valor"] != DBNull.Value) { Obj.Valor = row["Valor"].ToString(); }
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
            // Both names are checked because reads join header and detail; a missing name would
            // leave the formatted SQL invalid.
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
            // Same conversion as in the escalation log layer: invariant parse first, current
            // culture as the fallback, then rounding to the nearest integer with halves going to
            // the even number.
            if (Valor is string Texto)
            {
                if (decimal.TryParse(Texto, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal Numero))
                    return Convert.ToInt32(Numero);
                return Convert.ToInt32(decimal.Parse(Texto, NumberStyles.Number, CultureInfo.CurrentCulture));
            }
            return Convert.ToInt32(Valor);
        }

        #endregion
    }
}
