/*
 * Stores and reads notifications for external applications in the TMNotificacionesExternas book.
 * Each record carries a variable, a rule, a value, a level, a report id, up to five key/value
 * parameter pairs, a date and a Procesado flag. The constructor resolves the connection string and
 * the header table name once. Insert and Update send the field list from GetFieldValues through
 * the book functions. The queries check HeaderTableName and read only rows with NUM_DOC above
 * zero, mapping each one through GetEntityObject(DataRow). GetAllRegistersNotNotified returns
 * pending rows in NUM_DOC order, and MarkNotificationNotificado sets Procesado to 1, which removes
 * a row from that result. List queries return null rather than an empty list when nothing matches,
 * and every method rethrows with its name prefixed to the message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using TellMeCore.EntityObjects;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// Data layer del book de notificaciones a aplicaciones externas (TMNotificacionesExternas).
    /// </summary>
    public class CLS_NotificacionExterna_DAL
    {
        /// <summary>
        /// Book name used by the book functions and by the lookup of the header table.
        /// </summary>
        public const string BookName = "TMNotificacionesExternas";

        /// <summary>
        /// Public and writable, so callers can replace them; the queries use HeaderTableName
        /// exactly as it stands.
        /// </summary>
        public CLS_MAESTRA MaestraDAL;

        /// <summary>
        /// Null when no system connection string was found. Each query method checks it and throws
        /// "No encontré la tabla de encabezado..." instead of running SQL against an empty table
        /// name.
        /// </summary>
        public String HeaderTableName;

        public string ConnectionString { get; set; }

        public CLS_NotificacionExterna_DAL()
        {
            // A null CONFIG or an empty connection string leaves ConnectionString, MaestraDAL and
            // HeaderTableName all unset.
            if (!String.IsNullOrEmpty(LORVAVEX.EVRERA.GLOBAL.CONFIG?.SystemConnectionString))
            {
                this.ConnectionString = LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString;
                this.MaestraDAL = new CLS_MAESTRA() { ConnectionString = this.ConnectionString };
                // Resolved once per instance; a changed book table requires a new instance.
                this.HeaderTableName = this.MaestraDAL.GetHeaderTableName(BookName);
            }
        }

        #region CRUD

        /// <summary>
        /// Agrega la notificacion externa y regresa su NUM_DOC.
        /// </summary>
        public int Insert(CLS_NotificacionExternaInfo NotificacionExternaInfo)
        {
            try
            {
                if (NotificacionExternaInfo != null)
                    return Functions.InsertinBook(BookName, GetFieldValues(NotificacionExternaInfo), null, this.ConnectionString);
                else
                    throw new Exception("No se recibio parametro para agregar.");
            }
            catch (Exception ex)
            {
                // The new exception keeps only the message text, so errors from nested calls chain
                // their prefixes.
                throw new Exception(String.Format("Insert: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Actualiza la notificacion externa con NUM_DOC = Id y regresa su NUM_DOC.
        /// </summary>
        public int Update(CLS_NotificacionExternaInfo NotificacionExternaInfo)
        {
            try
            {
                if (NotificacionExternaInfo != null)
                    return Functions.UpdateinBook(BookName, GetFieldValues(NotificacionExternaInfo), null, NotificacionExternaInfo.Id, this.ConnectionString);
                else
                    throw new Exception("No se recibio parametro para actualizar.");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Update: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Looks up a single record by NUM_DOC, with the id passed as a parameter. Because of
        /// NUM_DOC&gt;0, an Id of zero or less always gives null.
        /// </summary>
        public CLS_NotificacionExternaInfo GetEntityObject(Int64 Id)
        {
            try
            {
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    string queryString = string.Format("SELECT TOP 1 * FROM {0} WHERE NUM_DOC>0 AND NUM_DOC=@Id", this.HeaderTableName);
                    // The DataRow overload does the column mapping, so this method and the list
                    // queries build objects the same way.
                    DataTable DT = SqlHelper.ExecuteDatatable(queryString, this.ConnectionString, new Dictionary<string, object> { { "@Id", Id } });
                    // A missing record returns null and does not throw.
                    if (DT != null && DT.Rows.Count > 0)
                        return GetEntityObject(DT.Rows[0]);
                    else
                        return null;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa las notificaciones externas vigentes; null si no hay ninguna.
        /// </summary>
        public List<CLS_NotificacionExternaInfo> GetEntityObjects()
        {
            try
            {
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    // All current rows in NUM_DOC order, whether processed or not.
                    string queryString = string.Format("SELECT * FROM {0} WHERE NUM_DOC>0 ORDER BY NUM_DOC", this.HeaderTableName);
                    // The helper returns null for an empty result, so callers must check for null
                    // before iterating.
                    return GetEntityObjects(SqlHelper.ExecuteDatatable(queryString, this.ConnectionString));
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        #endregion

        #region Procesamiento

        /// <summary>
        /// Marca como procesada la notificacion externa, siempre que corresponda a la variable y a la regla indicadas.
        /// </summary>
        public void MarkNotificationNotificado(int idNotificacionExterna, int IdVariable, int IdRegla)
        {
            try
            {
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    // Column names come from the FieldNames constants and are inlined into the
                    // SQL, while the values go in as parameters. All three conditions must match.
                    // With a wrong IdVariable or IdRegla, no row changes.
                    string queryString = string.Format("UPDATE {0} SET {1}=1 WHERE NUM_DOC>0 AND NUM_DOC=@Id AND {2}=@IdVariable AND {3}=@IdRegla",
                        this.HeaderTableName,
                        CLS_NotificacionExternaInfo.FieldNames.Procesado,
                        CLS_NotificacionExternaInfo.FieldNames.IdVariable,
                        CLS_NotificacionExternaInfo.FieldNames.IdRegla);
                    // The affected-row count is not read, so an update that matched nothing passes
                    // without an error.
                    SqlHelper.ExecuteNonQuery(queryString, this.ConnectionString,
                        new Dictionary<string, object> { { "@Id", idNotificacionExterna }, { "@IdVariable", IdVariable }, { "@IdRegla", IdRegla } });
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("MarkNotificationNotificado: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa las notificaciones externas aun no procesadas, en orden de alta; null si no hay ninguna.
        /// </summary>
        public List<CLS_NotificacionExternaInfo> GetAllRegistersNotNotified()
        {
            try
            {
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    // ISNULL(Procesado,0)=0 treats a NULL flag as pending, so rows written without
                    // the flag are still returned. NUM_DOC order gives oldest-first processing.
                    string queryString = string.Format("SELECT * FROM {0} WHERE NUM_DOC>0 AND ISNULL({1},0)=0 ORDER BY NUM_DOC",
                        this.HeaderTableName, CLS_NotificacionExternaInfo.FieldNames.Procesado);
                    // Shares the null-for-empty rule of GetEntityObjects(DataTable).
                    return GetEntityObjects(SqlHelper.ExecuteDatatable(queryString, this.ConnectionString));
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetAllRegistersNotNotified: {0}", ex.Message));
            }
        }

        #endregion

        #region Mapeo

        /// <summary>
        /// Numeric fields are sent as ToString() text. Procesado becomes "1" or "0" through
        /// Convert.ToInt16(bool), and GetEntityObject reads it back with Convert.ToBoolean.
        /// </summary>
        private List<CLS_FieldValues> GetFieldValues(CLS_NotificacionExternaInfo Info)
        {
            try
            {
                List<CLS_FieldValues> lstFieldValues = new List<CLS_FieldValues>()
                {
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.Titulo, Info.Titulo, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.User, Info.User, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.Valor, Info.Valor.ToString(), ModEnums.FieldType.NUMERIC),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.IdVariable, Info.IdVariable.ToString(), ModEnums.FieldType.NUMERIC),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.NombreVariable, Info.NombreVariable, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.DescripcionVariable, Info.DescripcionVariable, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.IdRegla, Info.IdRegla.ToString(), ModEnums.FieldType.NUMERIC),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.NombreRegla, Info.NombreRegla, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.DescripcionRegla, Info.DescripcionRegla, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.Operador, Info.Operador.ToString(), ModEnums.FieldType.NUMERIC),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.Limite, Info.Limite.ToString(), ModEnums.FieldType.NUMERIC),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.Estatus, Info.Estatus.ToString(), ModEnums.FieldType.NUMERIC),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.Nivel, Info.Nivel.ToString(), ModEnums.FieldType.NUMERIC),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.IdReporte, Info.IdReporte.ToString(), ModEnums.FieldType.NUMERIC),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.ClaveParametro, Info.ClaveParametro, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.ValorParametro, Info.ValorParametro, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.ClaveParametro2, Info.ClaveParametro2, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.ValorParametro2, Info.ValorParametro2, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.ClaveParametro3, Info.ClaveParametro3, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.ValorParametro3, Info.ValorParametro3, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.ClaveParametro4, Info.ClaveParametro4, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.ValorParametro4, Info.ValorParametro4, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.ClaveParametro5, Info.ClaveParametro5, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.ValorParametro5, Info.ValorParametro5, ModEnums.FieldType.TEXT),
                    new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.Procesado, Convert.ToInt16(Info.Procesado).ToString(), ModEnums.FieldType.Boolean)
                };
                // DateTime.MinValue means no date, so the field is omitted. Otherwise the date is
                // formatted with the current culture's default pattern.
                if (Info.Fecha != DateTime.MinValue)
                    lstFieldValues.Add(new CLS_FieldValues(CLS_NotificacionExternaInfo.FieldNames.Fecha, Info.Fecha.ToString(), ModEnums.FieldType.DateTime));

                return lstFieldValues;
            }
            catch (Exception ex)
            {
                // Wraps mapping errors, such as a failing ToString on a property, with this
                // method's name.
                throw new Exception(String.Format("GetFieldValues: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Maps rows in table order. A failure on any row aborts the whole list, and the message
        /// chains as "GetEntityObjects: GetEntityObject: ...".
        /// </summary>
        private List<CLS_NotificacionExternaInfo> GetEntityObjects(DataTable DT)
        {
            try
            {
                // Stays null when the table is null or has no rows, which is why the list queries
                // return null rather than an empty list.
                List<CLS_NotificacionExternaInfo> lstNotificaciones = null;
                if (DT != null && DT.Rows.Count > 0)
                {
                    lstNotificaciones = new List<CLS_NotificacionExternaInfo>();
                    foreach (DataRow Row in DT.Rows)
                        lstNotificaciones.Add(GetEntityObject(Row));
                }
                return lstNotificaciones;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa el objeto creado a partir de un DataRow del encabezado.
        /// </summary>
        public CLS_NotificacionExternaInfo GetEntityObject(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    CLS_NotificacionExternaInfo Info = new CLS_NotificacionExternaInfo();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.Id] != DBNull.Value)
                        Info.Id = Convert.ToInt32(Row[CLS_NotificacionExternaInfo.FieldNames.Id]);
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.Titulo] != DBNull.Value)
                        Info.Titulo = Row[CLS_NotificacionExternaInfo.FieldNames.Titulo].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.User] != DBNull.Value)
                        Info.User = Row[CLS_NotificacionExternaInfo.FieldNames.User].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.Fecha] != DBNull.Value)
                        Info.Fecha = Convert.ToDateTime(Row[CLS_NotificacionExternaInfo.FieldNames.Fecha]);
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.Valor] != DBNull.Value)
                        Info.Valor = Convert.ToInt32(Row[CLS_NotificacionExternaInfo.FieldNames.Valor]);
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.IdVariable] != DBNull.Value)
                        Info.IdVariable = Convert.ToInt32(Row[CLS_NotificacionExternaInfo.FieldNames.IdVariable]);
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.NombreVariable] != DBNull.Value)
                        Info.NombreVariable = Row[CLS_NotificacionExternaInfo.FieldNames.NombreVariable].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.DescripcionVariable] != DBNull.Value)
                        Info.DescripcionVariable = Row[CLS_NotificacionExternaInfo.FieldNames.DescripcionVariable].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.IdRegla] != DBNull.Value)
                        Info.IdRegla = Convert.ToInt32(Row[CLS_NotificacionExternaInfo.FieldNames.IdRegla]);
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.NombreRegla] != DBNull.Value)
                        Info.NombreRegla = Row[CLS_NotificacionExternaInfo.FieldNames.NombreRegla].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.DescripcionRegla] != DBNull.Value)
                        Info.DescripcionRegla = Row[CLS_NotificacionExternaInfo.FieldNames.DescripcionRegla].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.Operador] != DBNull.Value)
                        Info.Operador = Convert.ToInt32(Row[CLS_NotificacionExternaInfo.FieldNames.Operador]);
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.Limite] != DBNull.Value)
                        Info.Limite = Convert.ToInt32(Row[CLS_NotificacionExternaInfo.FieldNames.Limite]);
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.Estatus] != DBNull.Value)
                        Info.Estatus = Convert.ToInt32(Row[CLS_NotificacionExternaInfo.FieldNames.Estatus]);
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.Nivel] != DBNull.Value)
                        Info.Nivel = Convert.ToInt32(Row[CLS_NotificacionExternaInfo.FieldNames.Nivel]);
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.IdReporte] != DBNull.Value)
                        Info.IdReporte = Convert.ToInt32(Row[CLS_NotificacionExternaInfo.FieldNames.IdReporte]);
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.ClaveParametro] != DBNull.Value)
                        Info.ClaveParametro = Row[CLS_NotificacionExternaInfo.FieldNames.ClaveParametro].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.ValorParametro] != DBNull.Value)
                        Info.ValorParametro = Row[CLS_NotificacionExternaInfo.FieldNames.ValorParametro].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.ClaveParametro2] != DBNull.Value)
                        Info.ClaveParametro2 = Row[CLS_NotificacionExternaInfo.FieldNames.ClaveParametro2].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.ValorParametro2] != DBNull.Value)
                        Info.ValorParametro2 = Row[CLS_NotificacionExternaInfo.FieldNames.ValorParametro2].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.ClaveParametro3] != DBNull.Value)
                        Info.ClaveParametro3 = Row[CLS_NotificacionExternaInfo.FieldNames.ClaveParametro3].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.ValorParametro3] != DBNull.Value)
                        Info.ValorParametro3 = Row[CLS_NotificacionExternaInfo.FieldNames.ValorParametro3].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.ClaveParametro4] != DBNull.Value)
                        Info.ClaveParametro4 = Row[CLS_NotificacionExternaInfo.FieldNames.ClaveParametro4].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.ValorParametro4] != DBNull.Value)
                        Info.ValorParametro4 = Row[CLS_NotificacionExternaInfo.FieldNames.ValorParametro4].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.ClaveParametro5] != DBNull.Value)
                        Info.ClaveParametro5 = Row[CLS_NotificacionExternaInfo.FieldNames.ClaveParametro5].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.ValorParametro5] != DBNull.Value)
                        Info.ValorParametro5 = Row[CLS_NotificacionExternaInfo.FieldNames.ValorParametro5].ToString();
                    if (Row[CLS_NotificacionExternaInfo.FieldNames.Procesado] != DBNull.Value)
                        Info.Procesado = Convert.ToBoolean(Row[CLS_NotificacionExternaInfo.FieldNames.Procesado]);
                    return Info;
                }
                else
                    throw new Exception("No se recibio renglon para iniciar objecto");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        #endregion
    }
}
