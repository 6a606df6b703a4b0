/*
 * Reads and writes the TellMe general configuration kept in the TMConfiguracion book, and runs
 * stored procedures on the same system database. The constructor resolves the connection string
 * and the header table name once, from the global configuration. Insert and Update go through the
 * book functions, using the field list built by GetHeaderValues. The read and monitor queries are
 * raw SQL, and each one calls ValidateTable first. They all pick the row with the smallest
 * positive NUM_DOC. Every public method rethrows failures as a new Exception whose message is
 * prefixed with the method name, so nested failures read like "GetDefaultEntityObject:
 * GetEntityObject: ...".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using TellMeCore.EntityObjects;
using static LORVAVEX.EVRERA.GLOBAL;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// Capa de datos de la configuracion general de TellMe (book TMConfiguracion). La
    /// configuracion vigente es el registro con el menor NUM_DOC positivo.
    /// </summary>
    public class CLS_Configuracion_DAL
    {
        /// <summary>
        /// Book name passed to the book functions, and also used to look up the physical header
        /// table that the raw SQL queries use.
        /// </summary>
        public const string BookName = "TMConfiguracion";

        /// <summary>
        /// Set only by the constructor, and only when a system connection string exists; otherwise
        /// these stay null and ValidateTable stops every raw query.
        /// </summary>
        private CLS_MAESTRA MaestraDAL;
        private string HeaderTableName;

        public string ConnectionString { get; set; }

        public CLS_Configuracion_DAL()
        {
            // The null-conditional covers a missing CONFIG. In that case, or with an empty string,
            // the instance is built with no connection string and no table name.
            if (!string.IsNullOrEmpty(CONFIG?.SystemConnectionString))
            {
                ConnectionString = CONFIG.SystemConnectionString;
                MaestraDAL = new CLS_MAESTRA() { ConnectionString = ConnectionString };
                // The table name is resolved once per instance, so a different table or connection
                // needs a new instance.
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
            }
        }

        #region CRUD

        public int Insert(CLS_ConfiguracionInfo ConfiguracionInfo)
        {
            try
            {
                if (ConfiguracionInfo != null)
                {
                    // The null check is inside the try, so a null argument also comes out as
                    // "Insert: No se recibio parametro para agregar."
                    return Functions.InsertinBook(BookName, GetHeaderValues(ConfiguracionInfo), null, ConnectionString);
                }
                else
                    throw new Exception("No se recibio parametro para agregar.");
            }
            catch (Exception ex)
            {
                // Only the message is carried into the new exception; the caught exception is not
                // attached to it.
                throw new Exception(String.Format("Insert: {0}", ex.Message));
            }
        }

        public int Update(CLS_ConfiguracionInfo ConfiguracionInfo)
        {
            try
            {
                if (ConfiguracionInfo != null)
                {
                    // The record to overwrite is chosen by Id, which GetEntityObject fills from
                    // NUM_DOC.
                    return Functions.UpdateinBook(BookName, GetHeaderValues(ConfiguracionInfo), null, ConfiguracionInfo.Id, ConnectionString);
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
        /// LastMonitorCheck sin asignar (DateTime.MinValue) no se escribe.
        /// </summary>
        private List<CLS_FieldValues> GetHeaderValues(CLS_ConfiguracionInfo Info)
        {
            // Numeric values travel as text. IsMonitored true becomes "1" and false becomes "0",
            // which matches how GetEntityObject reads it back as nonzero.
            List<CLS_FieldValues> Campos = new List<CLS_FieldValues>
            {
                new CLS_FieldValues("URLws", Info.URLws, ModEnums.FieldType.Text),
                new CLS_FieldValues("Port", Info.Port.ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("IP", Info.IP, ModEnums.FieldType.Text),
                new CLS_FieldValues("IsMonitored", (Info.IsMonitored ? 1 : 0).ToString(), ModEnums.FieldType.Number),
                new CLS_FieldValues("ProductVersion", Info.ProductVersion, ModEnums.FieldType.Text)
            };
            // DateTime.MinValue means the value was never set or loaded, so the field is left out
            // of the list. When it is present, it is written in invariant year-month-day 24-hour
            // form.
            if (Info.LastMonitorCheck != DateTime.MinValue)
                Campos.Add(new CLS_FieldValues("LastMonitorCheck", Info.LastMonitorCheck.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), ModEnums.FieldType.Date));
            return Campos;
        }

        /// <summary>
        /// Marca la hora actual del servidor de base de datos como ultima revision del monitor en
        /// la configuracion vigente. Regresa los registros afectados (0 si no hay configuracion).
        /// </summary>
        public int UpdateLastMonitorCheck()
        {
            try
            {
                // Checked first so that a missing table gives a readable message rather than
                // malformed SQL such as "UPDATE  SET".
                ValidateTable();
                // GETDATE() stamps the database server's clock, not the application's. The
                // subquery targets the same row as GetDefaultEntityObject. With no row above zero,
                // MIN returns NULL, "NUM_DOC = NULL" matches nothing, and @@RowCount returns 0.
                string ssql = string.Format("UPDATE {0} SET LastMonitorCheck = GETDATE() WHERE NUM_DOC = (SELECT MIN(NUM_DOC) FROM {0} WHERE NUM_DOC > 0); SELECT @@RowCount ", HeaderTableName);
                return Convert.ToInt32(SqlHelper.ExecuteScalar(ssql, ConnectionString));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("UpdateLastMonitorCheck: {0}", ex.Message));
            }
        }

        #endregion

        #region Consultas

        /// <summary>
        /// Configuracion vigente, o null si no hay ninguna registrada.
        /// </summary>
        public CLS_ConfiguracionInfo GetDefaultEntityObject()
        {
            try
            {
                ValidateTable();
                // TOP 1 ordered by NUM_DOC yields the smallest positive NUM_DOC. Rows with NUM_DOC
                // of zero or less are never considered.
                string ssql = string.Format("SELECT TOP 1 * FROM {0} WHERE NUM_DOC > 0 ORDER BY NUM_DOC", HeaderTableName);
                DataTable dt = SqlHelper.ExecuteDatatable(ssql, ConnectionString);
                // No matching row gives null instead of an exception, unlike LastUpdateMonitor.
                return dt != null && dt.Rows.Count > 0 ? GetEntityObject(dt.Rows[0]) : null;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetDefaultEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Fecha actual del servidor y fecha de la ultima revision del monitor, separadas por '|'
        /// (la segunda vacia si el monitor no ha corrido).
        /// </summary>
        public string LastUpdateMonitor()
        {
            try
            {
                ValidateTable();
                // Both dates come from one query, so the caller can compare the last check against
                // the server's own current time rather than the local clock.
                string ssql = string.Format("SELECT TOP 1 GETDATE() AS [CurrentDate], LastMonitorCheck AS [LastUpdate] FROM {0} WHERE NUM_DOC > 0 ORDER BY NUM_DOC", HeaderTableName);
                DataTable dt = SqlHelper.ExecuteDatatable(ssql, ConnectionString);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // ToString() without a format uses the process's current culture, so the text
                    // layout of both dates depends on that culture.
                    string FechaActual = dt.Rows[0]["CurrentDate"] != DBNull.Value ? Convert.ToDateTime(dt.Rows[0]["CurrentDate"]).ToString() : string.Empty;
                    string FechaRevision = dt.Rows[0]["LastUpdate"] != DBNull.Value ? Convert.ToDateTime(dt.Rows[0]["LastUpdate"]).ToString() : string.Empty;
                    // When the monitor has never written LastMonitorCheck, the result ends with a
                    // bare separator, for example "<current date>|".
                    return string.Format("{0}|{1}", FechaActual, FechaRevision);
                }
                else
                    throw new Exception("No se pudo recuperar los datos.");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("LastUpdateMonitor: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Columns are read by name, so the row must contain every one of them, as SELECT * does; a
        /// missing column throws. DBNull leaves the property at its default, for example
        /// LastMonitorCheck stays MinValue, which GetHeaderValues then skips on Update.
        /// </summary>
        private CLS_ConfiguracionInfo GetEntityObject(DataRow row)
        {
            try
            {
                if (row != null)
                {
                    CLS_ConfiguracionInfo Obj = new CLS_ConfiguracionInfo();
                    if (row["NUM_DOC"] != DBNull.Value) { Obj.Id = Convert.ToInt32(row["NUM_DOC"]); }
                    if (row["URLws"] != DBNull.Value) { Obj.URLws = row["URLws"].ToString(); }
                    // Port and IsMonitored go through ToInt32, so text or decimal storage is
                    // accepted.
                    if (row["Port"] != DBNull.Value) { Obj.Port = ToInt32(row["Port"]); }
                    if (row["IP"] != DBNull.Value) { Obj.IP = row["IP"].ToString(); }
                    // Any nonzero value counts as monitored, for example 2 gives true.
                    if (row["IsMonitored"] != DBNull.Value) { Obj.IsMonitored = ToInt32(row["IsMonitored"]) != 0; }
                    if (row["LastMonitorCheck"] != DBNull.Value) { Obj.LastMonitorCheck = Convert.ToDateTime(row["LastMonitorCheck"]); }
                    if (row["ProductVersion"] != DBNull.Value) { Obj.ProductVersion = row["ProductVersion"].ToString(); }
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

        #region Procedimientos

        /// <summary>
        /// Indica si existe el procedimiento almacenado en la base del sistema.
        /// </summary>
        public bool ExistsProcedure(string ProcedureName)
        {
            try
            {
                // In SQL Server's sysobjects, xtype 'P' marks SQL stored procedures. The name goes
                // in as a parameter, and null is sent as an empty string.
                string ssql = "SELECT id FROM sysobjects WHERE name = @Name AND xtype = 'P'";
                object Resultado = SqlHelper.ExecuteScalar(ssql, ConnectionString, new Dictionary<string, object> { { "@Name", ProcedureName ?? string.Empty } });
                // ExecuteScalar yields null when no row matches; DBNull is treated the same way.
                return Resultado != null && Resultado != DBNull.Value;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("ExistsProcedure: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Ejecuta el script que crea un procedimiento almacenado.
        /// </summary>
        public void CreateProcedure(string Script)
        {
            try
            {
                // Empty or whitespace-only scripts are rejected before any database call.
                if (string.IsNullOrWhiteSpace(Script))
                    throw new Exception("No se recibio el script del procedimiento.");
                // The text runs exactly as given. SQL Server requires CREATE PROCEDURE to be the
                // first statement of its batch, so the script should hold only that statement.
                SqlHelper.ExecuteNonQuery(Script, ConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("CreateProcedure: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Ejecuta un procedimiento almacenado sin parametros.
        /// </summary>
        public void ExecuteProcedure(string ProcedureName)
        {
            try
            {
                // The returned table is discarded; only the procedure's effects matter. The name
                // is not checked here, so a missing procedure fails inside the call and is
                // rewrapped.
                SqlHelper.GetTableFromStoredProcedure(ProcedureName, null, ConnectionString, 999);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("ExecuteProcedure: {0}", ex.Message));
            }
        }

        #endregion

        #region Utilerias

        /// <summary>
        /// Guard used by every raw SQL method, because HeaderTableName is empty whenever the
        /// constructor found no connection string or the lookup returned nothing.
        /// </summary>
        private void ValidateTable()
        {
            if (string.IsNullOrEmpty(HeaderTableName))
                throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
        }

        /// <summary>
        /// Numero entero de una columna numerica, aunque venga como texto o con decimales.
        /// </summary>
        private static int ToInt32(object Valor)
        {
            // Text is tried with the invariant culture first, so "12.0" gives 12. The current
            // culture is the fallback, for example "12,0" where the comma is the decimal
            // separator.
            if (Valor is string Texto)
            {
                if (decimal.TryParse(Texto, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal Numero))
                    return Convert.ToInt32(Numero);
                // If this parse also fails, the FormatException propagates and GetEntityObject
                // wraps it.
                return Convert.ToInt32(decimal.Parse(Texto, NumberStyles.Number, CultureInfo.CurrentCulture));
            }
            // Non-text values such as int or decimal convert directly, with the same half-to-even
            // rounding for fractions.
            return Convert.ToInt32(Valor);
        }

        #endregion
    }
}
