/*
 * Reads and writes the escalation action log kept in the TMBitacoraEscalacion book. The
 * constructor looks up the header table name once from the system connection string, and every
 * query then formats that name into its SQL. Inserts and updates go through the book functions
 * with header fields built by GetHeaderValues and no detail rows. Reads run SELECTs directly and
 * map each row back with GetEntityObject. A deleted entry keeps its row but gets a negated
 * NUM_DOC, and every read filters on NUM_DOC > 0, so deleted entries drop out of all queries.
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
    /// Capa de datos de la bitacora de escalaciones (book TMBitacoraEscalacion): un registro por
    /// cada accion sobre un control de escalacion (IdEscalation).
    /// </summary>
    public class CLS_BitacoraEscalacion_DAL
    {
        public const string BookName = "TMBitacoraEscalacion";

        /// <summary>
        /// Used only in the constructor to look up the table name; stays null when no system
        /// connection string is configured.
        /// </summary>
        private CLS_MAESTRA MaestraDAL;
        /// <summary>
        /// Physical header table of the book; stays empty when the lookup did not run or found
        /// nothing, and ValidateTable then makes every query throw.
        /// </summary>
        private string HeaderTableName;

        public string ConnectionString { get; set; }

        public CLS_BitacoraEscalacion_DAL()
        {
            // Without a configured system connection string the object is still created, but
            // HeaderTableName stays empty, so every query fails in ValidateTable even if
            // ConnectionString is set later.
            if (!string.IsNullOrEmpty(CONFIG?.SystemConnectionString))
            {
                ConnectionString = CONFIG.SystemConnectionString;
                MaestraDAL = new CLS_MAESTRA() { ConnectionString = ConnectionString };
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
            }
        }

        #region CRUD

        public int Insert(CLS_BitacoraEscalacionInfo BitacoraEscalacionInfo)
        {
            try
            {
                if (BitacoraEscalacionInfo != null)
                {
                    // Only header values are written; the null detail list means entries of this
                    // book carry no detail rows. The returned int is whatever InsertinBook
                    // reports.
                    return Functions.InsertinBook(BookName, GetHeaderValues(BitacoraEscalacionInfo), null, ConnectionString);
                }
                else
                    throw new Exception("No se recibio parametro para agregar.");
            }
            catch (Exception ex)
            {
                // Prefixing the method name leaves a trail when exceptions nest, so a failure
                // reads like "Insert: " followed by the inner message.
                throw new Exception(String.Format("Insert: {0}", ex.Message));
            }
        }

        public int Update(CLS_BitacoraEscalacionInfo BitacoraEscalacionInfo)
        {
            try
            {
                if (BitacoraEscalacionInfo != null)
                {
                    // Id selects the NUM_DOC to overwrite. Every header field is rewritten, so an
                    // entity whose Date is left at MinValue is saved with the current time instead
                    // of keeping the stored date.
                    return Functions.UpdateinBook(BookName, GetHeaderValues(BitacoraEscalacionInfo), null, BitacoraEscalacionInfo.Id, ConnectionString);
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
                ValidateTable();
                // Negating marks the row deleted without removing it: Id 15 becomes -15, which the
                // NUM_DOC > 0 filter of every read hides. A second call with 15 matches nothing
                // and returns 0. @@RowCount in the same batch reports the rows touched by the
                // UPDATE.
                string ssql = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC = @Id; SELECT @@RowCount ", HeaderTableName);
                return Convert.ToInt32(SqlHelper.ExecuteScalar(ssql, ConnectionString, new Dictionary<string, object> { { "@Id", Id } }));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("DeleteLogic: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Un registro sin fecha se guarda con la fecha actual.
        /// </summary>
        private List<CLS_FieldValues> GetHeaderValues(CLS_BitacoraEscalacionInfo Info)
        {
            // DateTime.MinValue is the entity's unset default, so an entry created without a Date
            // is stamped with the local time when it is saved.
            DateTime Fecha = Info.Date != DateTime.MinValue ? Info.Date : DateTime.Now;
            // Action and Criterio are stored as their integer values and the date in invariant
            // "yyyy-MM-dd HH:mm:ss" form, so the text does not depend on the culture.
            // GetEntityObject casts those integers back to the enums.
            return new List<CLS_FieldValues>
            {
                new CLS_FieldValues("IdEscalation", Info.IdEscalation.ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("Date", Fecha.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), ModEnums.FieldType.Date),
                new CLS_FieldValues("Action", ((int)Info.Action).ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("Description", Info.Description, ModEnums.FieldType.Text),
                new CLS_FieldValues("User", Info.User, ModEnums.FieldType.Text),
                new CLS_FieldValues("Criterio", ((int)Info.Criterio).ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("Delay", Info.Delay.ToString(), ModEnums.FieldType.Number)
            };
        }

        #endregion

        #region Consultas

        public CLS_BitacoraEscalacionInfo GetEntityObject(long Id)
        {
            try
            {
                // Returns null both when no row has that NUM_DOC and when it was logically
                // deleted, because the shared query keeps only NUM_DOC > 0.
                return GetEntityObjects("NUM_DOC = @Id", new Dictionary<string, object> { { "@Id", Id } })?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Todos los registros vigentes; null cuando no hay ninguno.
        /// </summary>
        public List<CLS_BitacoraEscalacionInfo> GetEntityObjects()
        {
            try
            {
                // "1 = 1" fills the required filter slot so the shared query still ends with a
                // valid WHERE clause.
                return GetEntityObjects("1 = 1", null);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Registros de una escalacion en orden cronologico; null cuando no tiene.
        /// </summary>
        public List<CLS_BitacoraEscalacionInfo> GetEntityObjectsByIdEscalation(int IdEscalation)
        {
            try
            {
                // Entries come back ordered by Date and then NUM_DOC, so two entries with the same
                // timestamp keep their insertion order.
                return GetEntityObjects("IdEscalation = @IdEscalation", new Dictionary<string, object> { { "@IdEscalation", IdEscalation } });
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectsByIdEscalation: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Notificaciones enviadas a usuarios dentro de una escalacion (accion
        /// Notificacion_De_Usuario), con el usuario, el criterio y el retraso del paso que las
        /// genero; null cuando no hay.
        /// </summary>
        public List<CLS_BitacoraEscalacionInfo> GetNotificationsSendByIdEscalation(long IdEscalation)
        {
            try
            {
                // The enum is passed as its integer, matching how GetHeaderValues stores it.
                // Combined with the escalation id, this keeps only the user notifications of that
                // escalation.
                return GetEntityObjects("IdEscalation = @IdEscalation AND [Action] = @Action",
                    new Dictionary<string, object> { { "@IdEscalation", IdEscalation }, { "@Action", (int)CLS_BitacoraEscalacionInfo.Actions.Notificacion_De_Usuario } });
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetNotificationsSendByIdEscalation: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Todos los registros vigentes con la columna Folio (IdEscalation como texto), que los
        /// relaciona con el Folio de los controles de escalacion.
        /// </summary>
        public DataTable GetDataTable()
        {
            try
            {
                return GetDataTableByFilter("1 = 1", null);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetDataTable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Registros de las escalaciones indicadas en Folios (Id separados por coma), con la columna
        /// Folio. Los elementos que no son numeros enteros se ignoran.
        /// </summary>
        public DataTable GetDataTable(string Folios)
        {
            try
            {
                // Builds the id list. For "12, x,7,12", trimming and the integer check keep "12",
                // "7" and "12", and Distinct leaves [12, 7]. Each value is parsed twice: once to
                // test it and once to read it.
                List<long> Ids = (Folios ?? string.Empty).Split(',')
                    .Select(x => x.Trim())
                    .Where(x => long.TryParse(x, NumberStyles.Integer, CultureInfo.InvariantCulture, out long n))
                    .Select(x => long.Parse(x, NumberStyles.Integer, CultureInfo.InvariantCulture))
                    .Distinct()
                    .ToList();
                // Each id gets its own parameter name by position, giving @Id0 = 12 and @Id1 = 7
                // for the example above.
                Dictionary<string, object> Valores = Enumerable.Range(0, Ids.Count).ToDictionary(i => "@Id" + i, i => (object)Ids[i]);
                // The SQL text receives only the generated parameter names, as in "IdEscalation IN
                // (@Id0,@Id1)". With no valid id, "1 = 0" makes the query return no rows, since an
                // empty IN list would not be valid SQL.
                string Filtro = Ids.Count > 0 ? string.Format("IdEscalation IN ({0})", string.Join(",", Valores.Keys)) : "1 = 0";
                return GetDataTableByFilter(Filtro, Valores);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetDataTable: {0}", ex.Message));
            }
        }

        private DataTable GetDataTableByFilter(string Filtro, IDictionary<string, object> Parametros)
        {
            try
            {
                ValidateTable();
                // Folio is IdEscalation cast to INT and then to nvarchar, so a stored 42.0 becomes
                // "42". Filtro is pasted into the WHERE clause as SQL text, so values must travel
                // in Parametros. Rows are grouped by escalation, then ordered by date and NUM_DOC.
                string ssql = string.Format("SELECT CONVERT(nvarchar, CAST(IdEscalation AS INT)) AS Folio, {0}.* FROM {0} WHERE NUM_DOC > 0 AND {1} ORDER BY IdEscalation, [Date], NUM_DOC", HeaderTableName, Filtro);
                return SqlHelper.ExecuteDatatable(ssql, ConnectionString, Parametros);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetDataTableByFilter: {0}", ex.Message));
            }
        }

        private List<CLS_BitacoraEscalacionInfo> GetEntityObjects(string Filtro, IDictionary<string, object> Parametros)
        {
            try
            {
                ValidateTable();
                string ssql = string.Format("SELECT * FROM {0} WHERE NUM_DOC > 0 AND {1} ORDER BY [Date], NUM_DOC", HeaderTableName, Filtro);
                DataTable dt = SqlHelper.ExecuteDatatable(ssql, ConnectionString, Parametros);
                // No rows yields null rather than an empty list, so every public list query can
                // return null.
                if (dt == null || dt.Rows.Count == 0)
                    return null;

                List<CLS_BitacoraEscalacionInfo> Lista = new List<CLS_BitacoraEscalacionInfo>();
                foreach (DataRow row in dt.Rows)
                    Lista.Add(GetEntityObject(row));
                return Lista;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        private CLS_BitacoraEscalacionInfo GetEntityObject(DataRow row)
        {
            try
            {
                if (row != null)
                {
                    CLS_BitacoraEscalacionInfo Obj = new CLS_BitacoraEscalacionInfo();
                    // Columns that are NULL leave the entity's default values in place; for
                    // example, Date stays MinValue.
                    if (row["NUM_DOC"] != DBNull.Value) { Obj.Id = Convert.ToInt32(row["NUM_DOC"]); }
                    // ToInt32 accepts numeric columns that come back as text or with decimals.
                    if (row["IdEscalation"] != DBNull.Value) { Obj.IdEscalation = ToInt32(row["IdEscalation"]); }
                    if (row["Date"] != DBNull.Value) { Obj.Date = Convert.ToDateTime(row["Date"]); }
                    // An integer outside the enum's defined values is still cast without error and
                    // arrives as an undefined enum value.
                    if (row["Action"] != DBNull.Value) { Obj.Action = (CLS_BitacoraEscalacionInfo.Actions)ToInt32(row["Action"]); }
                    if (row["Description"] != DBNull.Value) { Obj.Description = row["Description"].ToString(); }
                    if (row["User"] != DBNull.Value) { Obj.User = row["User"].ToString(); }
                    if (row["Criterio"] != DBNull.Value) { Obj.Criterio = (CLS_RuleEscalationDETInfo.CriterioStatus)ToInt32(row["Criterio"]); }
                    if (row["Delay"] != DBNull.Value) { Obj.Delay = ToInt32(row["Delay"]); }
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

        #endregion

        #region Utilerias

        private void ValidateTable()
        {
            // Guards every query, because the table name is formatted straight into the SQL and an
            // empty name would produce a malformed statement.
            if (string.IsNullOrEmpty(HeaderTableName))
                throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
        }

        /// <summary>
        /// Numero entero de una columna numerica, aunque venga como texto o con decimales.
        /// </summary>
        private static int ToInt32(object Valor)
        {
            // Text is parsed with invariant rules first, so "12.00" and "1,200" give 12 and 1200.
            // Only text those rules reject is retried with the current culture, which throws if it
            // also fails. Convert.ToInt32 on a decimal rounds to nearest with halves to even, so
            // 2.5 becomes 2 and 3.5 becomes 4.
            if (Valor is string Texto)
            {
                if (decimal.TryParse(Texto, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal Numero))
                    return Convert.ToInt32(Numero);
                return Convert.ToInt32(decimal.Parse(Texto, NumberStyles.Number, CultureInfo.CurrentCulture));
            }
            // Numeric values go straight to Convert, which also rounds rather than truncates.
            return Convert.ToInt32(Valor);
        }

        #endregion
    }
}
