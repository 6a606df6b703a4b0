/*
 * Stores and reads alert notification records kept in a "book" whose physical header table is
 * looked up once, in the constructor, from the book name. Inserts and updates go through
 * Functions.InsertinBook and UpdateinBook as lists of name, value and type entries. Reads build
 * SQL text against the header table, run it through SqlHelper, and turn each returned DataRow into
 * an entity with GetEntityObject(DataRow). A row counts as live only while NUM_DOC is positive:
 * Delete negates NUM_DOC, and most queries filter on NUM_DOC>0. Each public method rethrows any
 * failure as a new Exception whose message is a label followed by the inner message, so the
 * original exception type and stack are not passed on.
 */
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TellMeCore.EntityObjects;

namespace TellMeCore.DataLayer
{
    public class CLS_Notificacion_DAL
    {
        /// <summary>
        /// Key handed to CLS_MAESTRA to look up the header and detail table names, and to Functions
        /// as the target of inserts and updates.
        /// </summary>
        public const string BookName = "TMNotificaciones";
        /// <summary>
        /// Created only when a system connection string is configured, and null otherwise;
        /// GetAllNotificationsByIdAlerta calls it directly to look up another book's table.
        /// </summary>
        public CLS_MAESTRA MaestraDAL;
        /// <summary>
        /// Filled once by the constructor and never refreshed; the queries here use only
        /// HeaderTableName, which stays null when no connection string was configured.
        /// </summary>
        public string HeaderTableName, DetailTableName;
        public string ConnectionString { get; set; }

        /// <summary>
        /// Reads CONFIG.SystemConnectionString; when it is null or empty no field is set, so the
        /// methods that check HeaderTableName throw "No encontré la tabla..." instead of running a
        /// query.
        /// </summary>
        public CLS_Notificacion_DAL()
        {
            if (!string.IsNullOrEmpty(CONFIG.SystemConnectionString))
            {
                ConnectionString = CONFIG.SystemConnectionString;
                MaestraDAL = new CLS_MAESTRA();
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
                DetailTableName = MaestraDAL.GetDetailTableName(BookName);
            }
        }

        /// <summary>
        /// Builds one field entry per column and returns the int produced by InsertinBook. A null
        /// argument throws inside the try, so the caller sees "Insert: No se recibio parametro para
        /// agregar.".
        /// </summary>
        public int Insert(CLS_NotificacionInfo NotificacionInfo)
        {
            try
            {
                if (NotificacionInfo != null)
                {
                    var EGValues = new List<CLS_FieldValues>();
                    // Numbers and flags are sent as strings; each bool becomes "1" or "0" typed as
                    // Number, so Archivado = true is stored as 1.
                    EGValues.Add(new CLS_FieldValues("IdAlerta", NotificacionInfo.IdAlerta.ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("IdBitacora", NotificacionInfo.IdBitacora.ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("Archivado", (NotificacionInfo.Archivado ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("Descartado", (NotificacionInfo.Descartado ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("Notificado", (NotificacionInfo.Notificado ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("Leido", (NotificacionInfo.Leido ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    // DateTime.MinValue is the default of an unset DateTime, so a date the caller
                    // never filled is left out of the insert instead of being written as year 1;
                    // GetEntityObject(DataRow) leaves a NULL date column at MinValue, so a
                    // read-then-write round trip keeps it out as well.
                    if (NotificacionInfo.FechaMovil != DateTime.MinValue)
                    {
                        // The date travels as DateTime.ToString(), so its text follows the current
                        // culture's format.
                        EGValues.Add(new CLS_FieldValues("FechaMovil", NotificacionInfo.FechaMovil.ToString(), ModEnums.FieldType.Date));
                    }
                    if (NotificacionInfo.FechaEmail != DateTime.MinValue)
                    {
                        EGValues.Add(new CLS_FieldValues("FechaEmail", NotificacionInfo.FechaEmail.ToString(), ModEnums.FieldType.Date));
                    }
                    if (NotificacionInfo.FechaLlamada != DateTime.MinValue)
                    {
                        EGValues.Add(new CLS_FieldValues("FechaLlamada", NotificacionInfo.FechaLlamada.ToString(), ModEnums.FieldType.Date));
                    }
                    EGValues.Add(new CLS_FieldValues("IdNotificacionAsociada", NotificacionInfo.IdNotificacionAsociada.ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("MovilNotification", (NotificacionInfo.MovilNotification ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("EmailNotification", (NotificacionInfo.EmailNotification ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("CallNotification", (NotificacionInfo.CallNotification ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("Entregado", (NotificacionInfo.Entregado ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    // Text columns pass the property value as is, so a null observation or user
                    // goes to InsertinBook as a null value.
                    EGValues.Add(new CLS_FieldValues("ObservacionMovil", NotificacionInfo.ObservacionMovil, ModEnums.FieldType.Char));
                    EGValues.Add(new CLS_FieldValues("ObservacionEmail", NotificacionInfo.ObservacionEmail, ModEnums.FieldType.Char));
                    EGValues.Add(new CLS_FieldValues("ObservacionCall", NotificacionInfo.ObservacionCall, ModEnums.FieldType.Char));
                    EGValues.Add(new CLS_FieldValues("IdsBitacora", NotificacionInfo.IdsBitacora, ModEnums.FieldType.Char));
                    EGValues.Add(new CLS_FieldValues("AssociadedUser", NotificacionInfo.AssociadedUser, ModEnums.FieldType.Char));
                    // The entity's Finished property maps to the column named Finalizado, here and
                    // in GetEntityObject(DataRow).
                    EGValues.Add(new CLS_FieldValues("Finalizado", (NotificacionInfo.Finished ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    return Functions.InsertinBook(BookName, EGValues, null, ConnectionString);
                }
                else
                {
                    throw new Exception("No se recibio parametro para agregar.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Insert: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Rewrites the row whose NUM_DOC equals NotificacionInfo.Id with the same columns as
        /// Insert, except that Archivado, Descartado and Leido are not in the list and so are not
        /// sent by this method. A null argument gives "Update: No se recibio parametro para
        /// agregar.".
        /// </summary>
        public int Update(CLS_NotificacionInfo NotificacionInfo)
        {
            try
            {
                if (NotificacionInfo != null)
                {
                    var EGValues = new List<CLS_FieldValues>();
                    EGValues.Add(new CLS_FieldValues("IdAlerta", NotificacionInfo.IdAlerta.ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("IdBitacora", NotificacionInfo.IdBitacora.ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("Notificado", (NotificacionInfo.Notificado ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    // Same rule as in Insert: dates still at DateTime.MinValue are omitted from
                    // the field list.
                    if (NotificacionInfo.FechaMovil != DateTime.MinValue)
                    {
                        EGValues.Add(new CLS_FieldValues("FechaMovil", NotificacionInfo.FechaMovil.ToString(), ModEnums.FieldType.Date));
                    }
                    if (NotificacionInfo.FechaEmail != DateTime.MinValue)
                    {
                        EGValues.Add(new CLS_FieldValues("FechaEmail", NotificacionInfo.FechaEmail.ToString(), ModEnums.FieldType.Date));
                    }
                    if (NotificacionInfo.FechaLlamada != DateTime.MinValue)
                    {
                        EGValues.Add(new CLS_FieldValues("FechaLlamada", NotificacionInfo.FechaLlamada.ToString(), ModEnums.FieldType.Date));
                    }
                    EGValues.Add(new CLS_FieldValues("IdNotificacionAsociada", NotificacionInfo.IdNotificacionAsociada.ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("MovilNotification", (NotificacionInfo.MovilNotification ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("EmailNotification", (NotificacionInfo.EmailNotification ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("CallNotification", (NotificacionInfo.CallNotification ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("Entregado", (NotificacionInfo.Entregado ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    EGValues.Add(new CLS_FieldValues("ObservacionMovil", NotificacionInfo.ObservacionMovil, ModEnums.FieldType.Char));
                    EGValues.Add(new CLS_FieldValues("ObservacionEmail", NotificacionInfo.ObservacionEmail, ModEnums.FieldType.Char));
                    EGValues.Add(new CLS_FieldValues("ObservacionCall", NotificacionInfo.ObservacionCall, ModEnums.FieldType.Char));
                    EGValues.Add(new CLS_FieldValues("IdsBitacora", NotificacionInfo.IdsBitacora, ModEnums.FieldType.Char));
                    EGValues.Add(new CLS_FieldValues("AssociadedUser", NotificacionInfo.AssociadedUser, ModEnums.FieldType.Char));
                    EGValues.Add(new CLS_FieldValues("Finalizado", (NotificacionInfo.Finished ? 1 : 0).ToString(), ModEnums.FieldType.Number));
                    // NotificacionInfo.Id selects the row; an entity whose Id was never set keeps
                    // the int default 0.
                    return Functions.UpdateinBook(BookName, EGValues, null, NotificacionInfo.Id, ConnectionString);
                }
                else
                {
                    throw new Exception("No se recibio parametro para agregar.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Update: {0}", ex.Message));
            }
        }

        public void Delete(int Id)
        {
            try
            {
                string strSQL = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC = {1}; SELECT @@RowCount ",
                                                            HeaderTableName, Id);

                SqlHelper.ExecuteScalar(strSQL, ConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Delete: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Looks up one row by NUM_DOC with no NUM_DOC&gt;0 filter, so passing a negated id such as
        /// -42 still returns that soft-deleted row. Returns null when nothing matches.
        /// </summary>
        public CLS_NotificacionInfo GetEntityObject(long Id)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    // TOP 1 without ORDER BY; NUM_DOC is expected to pick out a single row.
                    string strSQL = string.Format("SELECT TOP 1 * FROM {0} WHERE NUM_DOC={1}", HeaderTableName, Id);

                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return GetEntityObject(dt.Rows[0]);
                    }
                    return null;
                }
                else
                {
                    // Thrown inside the try, so the caller receives it wrapped as
                    // "GetEntityObject: No encontré la tabla ...".
                    throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Finds the row linked to base notification Id (via IdNotificacionAsociada) for one user
        /// name. Single quotes in the name are doubled so O'Neil becomes O''Neil in the literal. A
        /// null user leaves the Replace result null, and string.Format writes null as an empty
        /// string, so the condition becomes ='' and matches only rows whose user is empty. There is
        /// no NUM_DOC&gt;0 filter here.
        /// </summary>
        public CLS_NotificacionInfo GetEntityObjectByUserAndBaseNotification(string user, int Id)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string strSQL = string.Format("SELECT TOP 1 * FROM {0} WHERE {1}={2} AND {3}='{4}'", HeaderTableName, EntityObjects.CLS_NotificacionInfo.IdNotificacionAsociadaColumnName, Id, EntityObjects.CLS_NotificacionInfo.AssociadedUserColumnName, user?.Replace("'", "''"));

                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return GetEntityObject(dt.Rows[0]);
                    }
                    return null;
                }
                else
                {
                    throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the most recently created live notification for the alert, ordered by FHA_ALTA
        /// descending, or null when the alert has none.
        /// </summary>
        public CLS_NotificacionInfo GetLastNotificationByIdAlerta(long IdAlerta)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string strSQL = string.Format("select Top 1 * from {0} where NUM_DOC>0 AND {1}={2} order by FHA_ALTA DESC", HeaderTableName,
                        EntityObjects.CLS_NotificacionInfo.IdAlertaColumnName, IdAlerta);

                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return GetEntityObject(dt.Rows[0]);
                    }
                    return null;
                }
                else
                {
                    throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetLastNotificationByIdAlerta: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Live notifications of the alert that are neither archived nor discarded, newest first.
        /// Returns null, not an empty list, when no row matches, so callers must check for null
        /// before iterating.
        /// </summary>
        public List<CLS_NotificacionInfo> GetNotificationsByIdAlerta(long IdAlerta)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    List<CLS_NotificacionInfo> ret = null;

                    string strSQL = string.Format("select * from {0} where NUM_DOC>0 AND {1}={2} AND {3}=0 AND {4}=0 order by FHA_ALTA DESC", HeaderTableName,
                        EntityObjects.CLS_NotificacionInfo.IdAlertaColumnName, IdAlerta, EntityObjects.CLS_NotificacionInfo.ArchivadoColumnName, EntityObjects.CLS_NotificacionInfo.DescartadoColumnName);

                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        ret = new List<CLS_NotificacionInfo>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ret.Add(GetEntityObject(dr));
                        }
                    }
                    return ret;

                }
                else
                {
                    throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetNotificationsByIdAlerta: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Live notifications of the alert whose IdNotificacionAsociada is 0, so rows linked to
        /// another notification are excluded, and whose Finalizado column is 0. A notification
        /// closed by ResolveEscalation, which sets finalizado=1, drops out of this list. Returns
        /// null when nothing matches.
        /// </summary>
        public List<CLS_NotificacionInfo> GetNotificationsByIdAlertaAndNotResolved(long IdAlerta)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    List<CLS_NotificacionInfo> ret = null;

                    string strSQL = string.Format("select * from {0} where NUM_DOC>0 AND {1}={2} AND {3}=0  AND {4}=0 order by FHA_ALTA DESC", HeaderTableName,
                        EntityObjects.CLS_NotificacionInfo.IdAlertaColumnName, IdAlerta, EntityObjects.CLS_NotificacionInfo.IdNotificacionAsociadaColumnName, EntityObjects.CLS_NotificacionInfo.FinishedColumnName);

                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        ret = new List<CLS_NotificacionInfo>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ret.Add(GetEntityObject(dr));
                        }
                    }
                    return ret;

                }
                else
                {
                    throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetNotificationsByIdAlerta: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Every live notification for one alert and one log entry, including archived and
        /// discarded ones, in no set order. Returns null when none match.
        /// </summary>
        public List<CLS_NotificacionInfo> GetAllNotificationsByIdAlerta(long IdAlerta, int idBitacora)
        {
            try
            {
                string bookBitacora = MaestraDAL.GetHeaderTableName("TMBitacora");
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    List<CLS_NotificacionInfo> ret = null;

                    string strSQL = string.Format("select * from {0} where NUM_DOC>0 AND {1}={2} AND {3}={4}", HeaderTableName,
                        EntityObjects.CLS_NotificacionInfo.IdAlertaColumnName, IdAlerta, EntityObjects.CLS_NotificacionInfo.IdBitacoraColumnName, idBitacora);

                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        ret = new List<CLS_NotificacionInfo>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ret.Add(GetEntityObject(dr));
                        }
                    }
                    return ret;

                }
                else
                {
                    throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetNotificationsByIdAlerta: {0}", ex.Message));
            }
        }

        /// <summary>
        /// All live rows of the book, unfiltered and unordered; null when the table has no live
        /// rows.
        /// </summary>
        public List<CLS_NotificacionInfo> GetEntityObjects()
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string strSQL = string.Format("SELECT * FROM {0} WHERE NUM_DOC>0", HeaderTableName);

                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    List<CLS_NotificacionInfo> ret = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        ret = new List<CLS_NotificacionInfo>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ret.Add(GetEntityObject(dr));
                        }
                    }
                    return ret;
                }
                else
                {
                    throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Counts live rows that are unread, not discarded and not archived, which is the same
        /// filter used by both GetEntityObjectsUnseen methods. A null scalar is treated as "0",
        /// giving 0. HeaderTableName is not checked here, so a null table name yields invalid SQL
        /// that surfaces as a wrapped exception.
        /// </summary>
        public int GetEntityObjectsUnseen_Count()
        {
            try
            {
                string strSQL = string.Format("SELECT Count(*) FROM {0} WHERE NUM_DOC>0 AND Leido=0 AND Descartado = 0 AND Archivado = 0;", HeaderTableName);
                object count = SqlHelper.ExecuteScalar(strSQL, ConnectionString);

                return int.Parse(count?.ToString() ?? "0");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetAllRegistersNotNotified: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Pages through the same unseen set in blocks of 100, ordered by NUM_DOC ascending, which
        /// OFFSET/FETCH needs for a stable order. Offset 200 returns the 201st to 300th matching
        /// rows. With a count of 250 from GetEntityObjectsUnseen_Count, offsets 0, 100 and 200
        /// cover every row. An offset past the end returns no rows, so the method returns null.
        /// </summary>
        public List<CLS_NotificacionInfo> GetEntityObjectsUnseen_WithOffset(int Offset)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string strSQL = string.Format("SELECT * FROM {0} WHERE NUM_DOC>0 AND Leido=0 AND Descartado = 0 AND Archivado = 0 ORDER BY NUM_DOC OFFSET {1} ROWS FETCH FIRST 100 ROWS ONLY;", HeaderTableName, Offset);

                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    List<CLS_NotificacionInfo> ret = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        ret = new List<CLS_NotificacionInfo>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ret.Add(GetEntityObject(dr));
                        }
                    }
                    return ret;
                }
                else
                {
                    throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectsUnseen: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Same filter as the paged version but unpaged and unordered. WITH (NOLOCK) reads without
        /// taking shared locks, so the result can include rows changed by transactions that have
        /// not committed yet.
        /// </summary>
        public List<CLS_NotificacionInfo> GetEntityObjectsUnseen()
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string strSQL = string.Format("SELECT * FROM {0} WITH (NOLOCK) WHERE NUM_DOC>0 AND Leido=0 AND Descartado = 0 AND Archivado = 0", HeaderTableName);

                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    List<CLS_NotificacionInfo> ret = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        ret = new List<CLS_NotificacionInfo>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ret.Add(GetEntityObject(dr));
                        }
                    }
                    return ret;
                }
                else
                {
                    throw new Exception(String.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectsUnseen: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Maps one header row to a new entity. Each column is read only when it is not DBNull; a
        /// NULL leaves the property at its default (0, false, null or DateTime.MinValue). Every
        /// column referenced must be present in the row, otherwise the DataRow indexer throws and
        /// the error is wrapped as "GetEntityObject: ...".
        /// </summary>
        public CLS_NotificacionInfo GetEntityObject(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    var EGInfo = new CLS_NotificacionInfo();

                    // Integer columns go through ToString and int.Parse, so a value outside the
                    // int range throws; a soft-deleted row gives a negative Id.
                    if (!(Row["NUM_DOC"] == DBNull.Value)) { EGInfo.Id = int.Parse(Row["NUM_DOC"].ToString()); }
                    if (!(Row["IdBitacora"] == DBNull.Value)) { EGInfo.IdBitacora = int.Parse(Row["IdBitacora"].ToString()); }
                    if (!(Row["IdAlerta"] == DBNull.Value)) { EGInfo.IdAlerta = int.Parse(Row["IdAlerta"].ToString()); }
                    // Convert.ToBoolean accepts bit columns (bool) and numeric values, where any
                    // nonzero number becomes true.
                    if (!(Row["Archivado"] == DBNull.Value)) { EGInfo.Archivado = Convert.ToBoolean(Row["Archivado"]); }
                    if (!(Row["Descartado"] == DBNull.Value)) { EGInfo.Descartado = Convert.ToBoolean(Row["Descartado"]); }
                    if (!(Row["Notificado"] == DBNull.Value)) { EGInfo.Notificado = Convert.ToBoolean(Row["Notificado"]); }
                    if (!(Row["Leido"] == DBNull.Value)) { EGInfo.Leido = Convert.ToBoolean(Row["Leido"]); }
                    // The row's creation date FHA_ALTA fills FechaNotificacion; that property is
                    // not written by Insert or Update.
                    if (!(Row["FHA_ALTA"] == DBNull.Value)) { EGInfo.FechaNotificacion = Convert.ToDateTime(Row["FHA_ALTA"]); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.FechaMovilColumnName] != DBNull.Value) { EGInfo.FechaMovil = Convert.ToDateTime(Row[EntityObjects.CLS_NotificacionInfo.FechaMovilColumnName]); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.FechaEmailColumnName] != DBNull.Value) { EGInfo.FechaEmail = Convert.ToDateTime(Row[EntityObjects.CLS_NotificacionInfo.FechaEmailColumnName]); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.FechaLlamadaColumnName] != DBNull.Value) { EGInfo.FechaLlamada = Convert.ToDateTime(Row[EntityObjects.CLS_NotificacionInfo.FechaLlamadaColumnName]); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.IdNotificacionAsociadaColumnName] != DBNull.Value) { EGInfo.IdNotificacionAsociada = Convert.ToInt32(Row[EntityObjects.CLS_NotificacionInfo.IdNotificacionAsociadaColumnName]); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.MovilNotificationColumnName] != DBNull.Value) { EGInfo.MovilNotification = Convert.ToBoolean(Row[EntityObjects.CLS_NotificacionInfo.MovilNotificationColumnName]); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.EmailNotificationColumnName] != DBNull.Value) { EGInfo.EmailNotification = Convert.ToBoolean(Row[EntityObjects.CLS_NotificacionInfo.EmailNotificationColumnName]); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.CallNotificationColumnName] != DBNull.Value) { EGInfo.CallNotification = Convert.ToBoolean(Row[EntityObjects.CLS_NotificacionInfo.CallNotificationColumnName]); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.EntregadoColumnName] != DBNull.Value) { EGInfo.Entregado = Convert.ToBoolean(Row[EntityObjects.CLS_NotificacionInfo.EntregadoColumnName]); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.ObservacionMovilColumnName] != DBNull.Value) { EGInfo.ObservacionMovil = Row[EntityObjects.CLS_NotificacionInfo.ObservacionMovilColumnName].ToString(); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.ObservacionEmailColumnName] != DBNull.Value) { EGInfo.ObservacionEmail = Row[EntityObjects.CLS_NotificacionInfo.ObservacionEmailColumnName].ToString(); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.ObservacionCallColumnName] != DBNull.Value) { EGInfo.ObservacionCall = Row[EntityObjects.CLS_NotificacionInfo.ObservacionCallColumnName].ToString(); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.IdsBitacoraColumnName] != DBNull.Value) { EGInfo.IdsBitacora = Row[EntityObjects.CLS_NotificacionInfo.IdsBitacoraColumnName].ToString(); }
                    if (Row[EntityObjects.CLS_NotificacionInfo.AssociadedUserColumnName] != DBNull.Value) { EGInfo.AssociadedUser = Row[EntityObjects.CLS_NotificacionInfo.AssociadedUserColumnName].ToString(); }
                    // The Finalizado column, named through FinishedColumnName, fills Finished,
                    // matching the column Insert and Update write it to.
                    if (Row[EntityObjects.CLS_NotificacionInfo.FinishedColumnName] != DBNull.Value) { EGInfo.Finished = Convert.ToBoolean(Row[EntityObjects.CLS_NotificacionInfo.FinishedColumnName]); }


                    return EGInfo;
                }
                else
                {
                    throw new Exception("No se recibio renglon para iniciar objecto");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Sets Notificado=1 on every live row with the given IdBitacora, however many there are.
        /// When HeaderTableName is empty it does nothing and raises no error.
        /// </summary>
        public void MarkNotificationNotificado(int idBitacora)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string strSQL = string.Format("UPDATE {0} SET {1}={2} WHERE NUM_DOC>0 AND {3}={4}",
                        HeaderTableName, EntityObjects.CLS_NotificacionInfo.NotificadoColumnName, 1, EntityObjects.CLS_NotificacionInfo.IdBitacoraColumnName, idBitacora);
                    SqlHelper.ExecuteNonQuery(strSQL, ConnectionString);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("MarkNotificationNeutro: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Live rows whose Notificado is still 0, read with NOLOCK, so uncommitted rows may appear.
        /// MarkNotificationNotificado is what removes rows from this set. Returns null when there
        /// are none.
        /// </summary>
        public List<CLS_NotificacionInfo> GetAllRegistersNotNotified()
        {
            try
            {
                string strSQL = string.Format("SELECT * FROM {0} WITH (NOLOCK) WHERE NUM_DOC > 0 AND Notificado = 0;", HeaderTableName);

                DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                List<CLS_NotificacionInfo> ret = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    ret = new List<CLS_NotificacionInfo>();
                    foreach (DataRow dr in dt.Rows)
                    {
                        ret.Add(GetEntityObject(dr));
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetAllRegistersNotNotified: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns a display-ready DataTable rather than entities. It resolves its own table names
        /// for notifications, alerts and variables through a new CLS_MAESTRA and runs on
        /// CONFIG.SystemConnectionString instead of the instance fields.
        /// </summary>
        public DataTable GetNotifications(bool LoadByDate, DateTime fecha)
        {
            try
            {
                CLS_MAESTRA maestraDAL = new CLS_MAESTRA();
                var bookAlertas = maestraDAL.GetHeaderTableName("TMAlertas");
                var bookVariables = maestraDAL.GetHeaderTableName("TMVariables");
                var bookNotificaciones = maestraDAL.GetHeaderTableName(BookName);

                StringBuilder sb = new StringBuilder();

                // The left joins keep notifications whose alert or variable row no longer exists;
                // ISNULL then puts placeholder text in the missing names.
                sb.AppendLine("select n.NUM_DOC, n.FHA_ALTA, isnull(v.[Name],'[Regla asociada eliminada o Variable eliminada]') as VariableName, isnull(a.[Name], '[Regla Eliminada]') as ReglaName, ");
                // The four notification-type and delivery flags are wrapped in ISNULL(...,0), so a
                // NULL comes back as 0; each keeps its own column name through the AS alias.
                sb.AppendFormat("n.{0}, n.{1}, n.{2}, isnull(n.{3},0) as {3}, isnull(n.{4},0) as {4}, isnull(n.{5},0) as {5}, isnull(n.{6},0) as {6}, n.{7}, n.{8}, n.{9}, n.{10}, ", EntityObjects.CLS_NotificacionInfo.FechaMovilColumnName, EntityObjects.CLS_NotificacionInfo.FechaEmailColumnName,
                EntityObjects.CLS_NotificacionInfo.FechaLlamadaColumnName, EntityObjects.CLS_NotificacionInfo.MovilNotificationColumnName, EntityObjects.CLS_NotificacionInfo.EmailNotificationColumnName, EntityObjects.CLS_NotificacionInfo.CallNotificationColumnName,
                EntityObjects.CLS_NotificacionInfo.EntregadoColumnName, EntityObjects.CLS_NotificacionInfo.ObservacionMovilColumnName, EntityObjects.CLS_NotificacionInfo.ObservacionEmailColumnName, EntityObjects.CLS_NotificacionInfo.ObservacionCallColumnName,
                EntityObjects.CLS_NotificacionInfo.LeidoColumnName);
                sb.AppendLine(" Archivado, Descartado, a.[User] ");
                sb.AppendFormat("from {0} as n ", bookNotificaciones);
                // Notification IdAlerta links to the alert's NUM_DOC, and the alert's IdVariable
                // links to the variable's NUM_DOC.
                sb.AppendFormat("left join {0} as a on a.NUM_DOC = n.IdAlerta ", bookAlertas);
                sb.AppendFormat("left join {0} as v on a.IdVariable = v.NUM_DOC ", bookVariables);

                if (LoadByDate)
                {
                    // Both sides are cast to Date, so any fecha on a given day, for example at
                    // 23:59, matches every row created that day. The fixed yyyy-MM-dd format keeps
                    // the literal independent of the current culture.
                    sb.AppendFormat("where n.NUM_DOC > 0 AND (cast(n.FHA_ALTA as Date) = cast('{0}' as Date));", fecha.ToString("yyyy-MM-dd"));
                }
                else
                {
                    // Without a date, returns every live row not archived or discarded; ISNULL
                    // treats a NULL flag as 0, so such rows are included.
                    sb.AppendLine("where n.NUM_DOC > 0 AND isnull(archivado,0) = 0 and isnull(descartado,0) = 0;");
                }
                return SqlHelper.ExecuteDatatable(sb.ToString(), CONFIG.SystemConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetNotifications: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the ids in the comma-separated idsBitacora that do not appear in the IdsBitacora
        /// of any row of alert idRegla; those rows are not filtered on NUM_DOC, so soft-deleted
        /// ones count too. Example: stored rows "1,2" and "3" with input "2,4,4" return "4" twice,
        /// because #NewIds is not made distinct. Returns an empty list, never null, including when
        /// HeaderTableName is empty.
        /// </summary>
        public List<string> FilterNotNotifiedIds(int idRegla, string idsBitacora)
        {
            try
            {
                List<string> ret = new List<string>();
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("BEGIN TRY; ");
                    sb.Append("BEGIN TRANSACTION; ");//En caso de timeout solo rollback y ya.
                    sb.Append("DECLARE @Ids nvarchar(max)=''; ");
                    //Tablas temporales
                    sb.Append("CREATE TABLE #AllIds (ID NVARCHAR(100)); ");
                    sb.Append("CREATE TABLE #NewIds (ID NVARCHAR(100)); ");
                    //PASO 1: Obtenemos todos los Ids que tiene la alerta
                    sb.AppendFormat("SELECT @Ids=ISNULL(IdsBitacora,'')+','+@Ids from {0} where IdAlerta={1}; ", HeaderTableName, idRegla);
                    // DISTINCT removes ids repeated across rows, and the value<>'' filter drops
                    // the empty piece left by the trailing comma.
                    sb.Append($"insert into #AllIds select distinct ID=value from STRING_SPLIT(@Ids,',') where value<>''; ");
                    //PASO 2:PASAMOS A TEMPORAL LOS IDS DERIVADOS DEL NUEVO RESULTASDO
                    sb.AppendFormat("insert into #NewIds select value from STRING_SPLIT('{0}',','); ", idsBitacora?.Replace("'", "''"));
                    //PASO 3: DONDE NO COINCIDAN, ES NUEVO
                    sb.Append("select #NewIds.ID from #NewIds left join #AllIds on #NewIds.ID=#AllIds.ID where #AllIds.ID is null; ");

                    //limpiamos temporales
                    sb.Append("IF OBJECT_ID('tempdb..#AllIds') IS NOT NULL DROP TABLE #AllIds; ");
                    sb.Append("IF OBJECT_ID('tempdb..#NewIds') IS NOT NULL DROP TABLE #NewIds; ");
                    sb.Append("COMMIT;");//FIN DE TRANSACCION
                    sb.Append("END TRY ");
                    sb.Append("BEGIN CATCH; ");
                    // When a statement fails, the CATCH block rolls back and selects nothing, so
                    // the batch yields no rows, the loop below adds none and the method returns an
                    // empty list.
                    sb.Append("ROLLBACK; ");//Si hubo timeout, rollback
                    sb.Append("END CATCH; ");


                    DataTable dt = SqlHelper.ExecuteDatatable(sb.ToString(), ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each value is taken as text from the ID column of the final SELECT.
                            ret.Add(dr["ID"].ToString());
                        }
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("FilterNotNotifiedIds: {0}", ex.Message));
            }
        }

        public bool IsNotificationResolved(string Criterio, CLS_BitacoraInfo bitacoraInfo)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(Criterio))
                {
                    object ret;
                    // A dedicated connection on CONFIG.SystemConnectionString, opened only after
                    // the parameters are bound and disposed by the using blocks when the scalar
                    // has been read.
                    using (var cn = new SqlConnection(CONFIG.SystemConnectionString))
                    using (var cmd = new SqlCommand(Criterio, cn))
                    {
                        bitacoraInfo?.Parametros?.ForEach(x =>
                        {
                            string paramName = $"@{x.Nombre}";
                            if (!cmd.Parameters.Contains(paramName))
                            {
                                cmd.Parameters.AddWithValue(paramName, (object)x.Valor ?? DBNull.Value);
                            }
                        });
                        cn.Open();
                        ret = cmd.ExecuteScalar();
                    }
                    // A bool result is returned as is. Otherwise the text must parse as an int and
                    // equal exactly 1: 1 gives true, 0 or 2 give false, and a null result becomes
                    // "0" and so false. Any non-numeric text also gives false.
                    if (ret is bool)
                    {
                        return Convert.ToBoolean(ret);
                    }
                    else if (int.TryParse(ret?.ToString() ?? "0", out int ret2))
                    {
                        return ret2 == 1;
                    }
                    else
                        return false;
                }
                else
                {
                    throw new Exception("No se puede evaluar la notificacion");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("IsNotificationResolved: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Sets finalizado=1 on the notification itself and on every row linked to it through
        /// IdNotificacionAsociada. It then returns the AssociadedUser values of the linked rows
        /// joined with ", ", so users A and B give "A, B, " in the order SQL Server reads the rows.
        /// With no linked rows the result is "".
        /// </summary>
        public string ResolveEscalation(int idNotification)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("UPDATE {0} set finalizado=1 where NUM_DOC={1} OR IdNotificacionAsociada={1}; ", HeaderTableName, idNotification);
                sb.AppendLine("DECLARE @Usuarios as NVARCHAR(1000) = ''; ");
                // The concatenation runs once per matching row. The variable holds at most 1000
                // characters.
                sb.AppendFormat("SELECT @Usuarios = @Usuarios + AssociadedUser + ', ' from {0} where IdNotificacionAsociada = {1}; ", HeaderTableName, idNotification);
                sb.AppendLine("SELECT @Usuarios");
                return SqlHelper.ExecuteScalar(sb.ToString(), CONFIG.SystemConnectionString)?.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("ResolveEscalation: {0}", ex.Message));
            }
        }
    }
}
