/*
 * Reads and writes notification records kept in the TMNotificaciones book, whose header table name
 * is looked up once when an instance is built. Inserts and updates hand a list of column, value
 * and type entries to the book functions. Every query, flag change and soft delete is SQL text run
 * through SqlHelper against that header table. A row counts as live while its NUM_DOC is positive:
 * Delete negates it, and the list queries filter on NUM_DOC>0 to hide such rows. Query results
 * arrive as DataTable rows and are turned into CLS_NotificacionInfo objects by
 * GetEntityObject(DataRow), so any query feeding it must return every column it reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using TellMeCore.EntityObjects;
using GLOBAL = LORVAVEX.EVRERA.GLOBAL;

namespace TellMeCore.DataLayer
{
    public class CLS_Notificacion_DAL
    {
        /// <summary>
        /// Book name used to resolve the header and detail table names, and passed as the target of
        /// InsertinBook and UpdateinBook.
        /// </summary>
        public const string BookName = "TMNotificaciones";

        /// <summary>
        /// Resolves book names to physical table names; stays null when the constructor finds no
        /// system connection string.
        /// </summary>
        public CLS_MAESTRA MaestraDAL;

        /// <summary>
        /// Name of the book's header table, where each notification is one row keyed by NUM_DOC.
        /// Most query methods check it first and throw a "No encontré la tabla de encabezado" error
        /// when it is null or empty.
        /// </summary>
        public String HeaderTableName;
        public String DetailTableName;

        /// <summary>
        /// Connection used by the inserts, updates and most reads. ReadNotification, the discard
        /// and archive methods, GetNotifications, UserResolvedNotification and GetNotifiedusers
        /// read GLOBAL.CONFIG.SystemConnectionString again at call time instead.
        /// </summary>
        public string ConnectionString { get; set; }
        /// <summary>
        /// The connection and table names are filled in only when a system connection string is
        /// configured. Otherwise every field keeps its default null, and the methods that check
        /// HeaderTableName throw instead of querying.
        /// </summary>
        public CLS_Notificacion_DAL()
        {
            if (!String.IsNullOrEmpty(LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString))
            {
                this.ConnectionString = LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString;
                this.MaestraDAL = new CLS_MAESTRA();
                this.HeaderTableName = this.MaestraDAL.GetHeaderTableName(BookName);
                this.DetailTableName = this.MaestraDAL.GetDetailTableName(BookName);
            }
        }

        #region CRUD

        /// <summary>
        /// Creates a notification through the book's insert routine and returns whatever
        /// InsertinBook returns. Booleans are turned into "1" or "0" through Convert.ToInt16, so a
        /// true Leido is sent as the NUMERIC text "1". A null argument throws, and the error
        /// reaches the caller as "Insert: No se recibio parametro para agregar.".
        /// </summary>
        public int Insert(CLS_NotificacionInfo NotificacionInfo)
        {
            try
            {
                if (NotificacionInfo != null)
                {
                    List<CLS_FieldValues> lstFieldValues = new List<CLS_FieldValues>()
                    {
                        new CLS_FieldValues("IdAlerta", NotificacionInfo.IdAlerta.ToString(), ModEnums.FieldType.NUMERIC),
                        new CLS_FieldValues("IdBitacora", NotificacionInfo.IdBitacora.ToString(), ModEnums.FieldType.NUMERIC),
                        new CLS_FieldValues("Archivado", Convert.ToInt16(NotificacionInfo.Archivado).ToString(), ModEnums.FieldType.NUMERIC),
                        new CLS_FieldValues("Descartado", Convert.ToInt16(NotificacionInfo.Descartado).ToString(), ModEnums.FieldType.NUMERIC),
                        new CLS_FieldValues("Titulo",NotificacionInfo.Titulo,ModEnums.FieldType.TEXT),
                        new CLS_FieldValues("Leido", Convert.ToInt16(NotificacionInfo.Leido).ToString(), ModEnums.FieldType.NUMERIC)
                    };
                    // DateTime.MinValue, the default of an unset DateTime, means nothing was sent
                    // on that channel. In that case the column is left out of the insert instead
                    // of being written with a default date.
                    if (NotificacionInfo.FechaMovil != DateTime.MinValue)
                        lstFieldValues.Add(new CLS_FieldValues("FechaMovil", NotificacionInfo.FechaMovil.ToString(), ModEnums.FieldType.DateTime));
                    if (NotificacionInfo.FechaEmail != DateTime.MinValue)
                        lstFieldValues.Add(new CLS_FieldValues("FechaEmail", NotificacionInfo.FechaEmail.ToString(), ModEnums.FieldType.DateTime));
                    if (NotificacionInfo.FechaLlamada != DateTime.MinValue)
                        lstFieldValues.Add(new CLS_FieldValues("FechaLlamada", NotificacionInfo.FechaLlamada.ToString(), ModEnums.FieldType.DateTime));
                    if (NotificacionInfo.FechaSMS != DateTime.MinValue)
                        lstFieldValues.Add(new CLS_FieldValues("FechaSMS", NotificacionInfo.FechaSMS.ToString(), ModEnums.FieldType.DateTime));
                    if (NotificacionInfo.FechaWA != DateTime.MinValue)
                        lstFieldValues.Add(new CLS_FieldValues("FechaWA", NotificacionInfo.FechaWA.ToString(), ModEnums.FieldType.DateTime));
                    lstFieldValues.Add(new CLS_FieldValues("IdEscalacionControl", NotificacionInfo.IdEscalacionControl.ToString(), ModEnums.FieldType.NUMERIC));

                    lstFieldValues.Add(new CLS_FieldValues("MovilNotification", Convert.ToInt16(NotificacionInfo.MovilNotification).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("EmailNotification", Convert.ToInt16(NotificacionInfo.EmailNotification).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("CallNotification", Convert.ToInt16(NotificacionInfo.CallNotification).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("SMSNotification", Convert.ToInt16(NotificacionInfo.SMSNotification).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("WANotification", Convert.ToInt16(NotificacionInfo.WANotification).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("Entregado", Convert.ToInt16(NotificacionInfo.Entregado).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("ObservacionMovil", NotificacionInfo.ObservacionMovil, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("ObservacionEmail", NotificacionInfo.ObservacionEmail, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("ObservacionCall", NotificacionInfo.ObservacionCall, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("ObservacionSMS", NotificacionInfo.ObservacionSMS, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("ObservacionWA", NotificacionInfo.ObservacionWA, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("IdsBitacora", NotificacionInfo.IdsBitacora, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("AssociadedUser", NotificacionInfo.AssociadedUser, ModEnums.FieldType.TEXT));

                    return LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.Functions.InsertinBook(BookName, lstFieldValues, null, this.ConnectionString);
                }
                else
                    throw new Exception("No se recibio parametro para agregar.");
            }
            catch (Exception ex)
            {
                // Only the message of the caught exception is carried into the new one; its type,
                // stack trace and inner exception are not attached. Labels from nested calls
                // therefore pile up in front of the original message.
                throw new Exception(String.Format("Insert: {0}", ex.Message));
            }

        }
        
        /// <summary>
        /// Rewrites the record whose NUM_DOC equals NotificacionInfo.Id and returns UpdateinBook's
        /// result. Archivado, Descartado and Leido are not in the field list sent here. Those flags
        /// are changed by ArchivarNotificacion, DescatarNotificacion and ReadNotification instead.
        /// </summary>
        public int Update(CLS_NotificacionInfo NotificacionInfo)
        {
            try
            {
                if (NotificacionInfo != null)
                {
                    List<CLS_FieldValues> lstFieldValues = new List<CLS_FieldValues>()
                    {
                        new CLS_FieldValues("IdAlerta",NotificacionInfo.IdAlerta.ToString(), ModEnums.FieldType.NUMERIC),
                        new CLS_FieldValues("Titulo",NotificacionInfo.Titulo, ModEnums.FieldType.TEXT),
                        new CLS_FieldValues("IdBitacora", NotificacionInfo.IdBitacora.ToString(), ModEnums.FieldType.NUMERIC),
                    };
                    // As in Insert, a channel date still at DateTime.MinValue is left out of the
                    // field list, so an unset date is not sent with the update.
                    if (NotificacionInfo.FechaMovil != DateTime.MinValue)
                        lstFieldValues.Add(new CLS_FieldValues("FechaMovil", NotificacionInfo.FechaMovil.ToString(), ModEnums.FieldType.DateTime));
                    if (NotificacionInfo.FechaEmail != DateTime.MinValue)
                        lstFieldValues.Add(new CLS_FieldValues("FechaEmail", NotificacionInfo.FechaEmail.ToString(), ModEnums.FieldType.DateTime));
                    if (NotificacionInfo.FechaLlamada != DateTime.MinValue)
                        lstFieldValues.Add(new CLS_FieldValues("FechaLlamada", NotificacionInfo.FechaLlamada.ToString(), ModEnums.FieldType.DateTime));
                    if (NotificacionInfo.FechaSMS != DateTime.MinValue)
                        lstFieldValues.Add(new CLS_FieldValues("FechaSMS", NotificacionInfo.FechaSMS.ToString(), ModEnums.FieldType.DateTime));
                    if (NotificacionInfo.FechaWA != DateTime.MinValue)
                        lstFieldValues.Add(new CLS_FieldValues("FechaWA", NotificacionInfo.FechaWA.ToString(), ModEnums.FieldType.DateTime));
                    lstFieldValues.Add(new CLS_FieldValues("IdEscalacionControl", NotificacionInfo.IdEscalacionControl.ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("MovilNotification", Convert.ToInt16(NotificacionInfo.MovilNotification).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("EmailNotification", Convert.ToInt16(NotificacionInfo.EmailNotification).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("CallNotification", Convert.ToInt16(NotificacionInfo.CallNotification).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("SMSNotification", Convert.ToInt16(NotificacionInfo.SMSNotification).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("WANotification", Convert.ToInt16(NotificacionInfo.WANotification).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("Entregado", Convert.ToInt16(NotificacionInfo.Entregado).ToString(), ModEnums.FieldType.NUMERIC));
                    lstFieldValues.Add(new CLS_FieldValues("ObservacionMovil", NotificacionInfo.ObservacionMovil, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("ObservacionEmail", NotificacionInfo.ObservacionEmail, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("ObservacionCall", NotificacionInfo.ObservacionCall, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("ObservacionSMS", NotificacionInfo.ObservacionSMS, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("ObservacionWA", NotificacionInfo.ObservacionWA, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("IdsBitacora", NotificacionInfo.IdsBitacora, ModEnums.FieldType.TEXT));
                    lstFieldValues.Add(new CLS_FieldValues("AssociadedUser", NotificacionInfo.AssociadedUser, ModEnums.FieldType.TEXT));

                    return Functions.UpdateinBook(BookName, lstFieldValues, null, NotificacionInfo.Id, this.ConnectionString);
                }
                else
                    throw new Exception("No se recibio parametro para agregar.");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Update: {0}", ex.Message));
            }
        }
        
        /// <summary>
        /// Soft delete: NUM_DOC is flipped to its negative, so record 42 becomes -42 and drops out
        /// of every query here that filters on NUM_DOC&gt;0. No HeaderTableName check is made
        /// before the statement is built.
        /// </summary>
        public void Delete(int Id)
        {
            try
            {
                string queryString = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC = {1}; SELECT @@RowCount ", HeaderTableName, Id);
                SqlHelper.ExecuteScalar(queryString, this.ConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Delete: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Loads one row by NUM_DOC and maps it, returning null when no row matches. There is no
        /// NUM_DOC&gt;0 filter here, so a negative Id reaches a soft-deleted row.
        /// </summary>
        public CLS_NotificacionInfo GetEntityObject(Int64 Id)
        {
            try
            {
                if(!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    string queryString = string.Format("SELECT TOP 1 * FROM {0} WHERE NUM_DOC={1}", HeaderTableName, Id);
                    DataTable DT = SqlHelper.ExecuteDatatable(queryString, this.ConnectionString);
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
                // Errors raised by the row mapping arrive already labelled, so a mapping failure
                // reaches the caller as "GetEntityObject: GetEntityObject: ...".
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Looks up the notification held by a given user for a given IdEscalacionControl. Only a
        /// live row that is neither archived nor discarded counts, and its NUM_DOC is returned, or
        /// 0 when there is none.
        /// </summary>
        public int GetNotificationIdFromUserAndEscalationId(string user, int Id)
        {
            try
                {
                if(!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    // Single quotes in user are doubled so the value stays inside its '...'
                    // literal; for example, a'b is sent as 'a''b'. TOP 1 has no ORDER BY, so when
                    // several rows match, the server decides which one is returned.
                    string query = string.Format("SELECT TOP 1 NUM_DOC FROM {0} WHERE NUM_DOC>0 AND {1}=0 AND {2}=0 AND {3}={4} AND [{5}]='{6}'", this.HeaderTableName, "Archivado", "Descartado", "IdEscalacionControl", Id, "AssociadedUser", user?.Replace("'", "''"));
                    var res = SqlHelper.ExecuteScalar(query, this.ConnectionString);
                    // A null scalar, meaning no matching row, falls back to the string "0", which
                    // Convert.ToInt32 turns into 0.
                    return Convert.ToInt32(res ?? "0");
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
        /// Returns the newest notification for a rule, judged by FHA_ALTA, with archived and
        /// discarded ones included. Returns null when the rule has no live notification.
        /// </summary>
        public CLS_NotificacionInfo GetLastNotificationByIdAlerta(long IdAlerta)
        {
            try
            {
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    string query = string.Format("select Top 1 * from {0} where NUM_DOC>0 AND {1}={2} order by FHA_ALTA DESC", HeaderTableName, "IdAlerta", IdAlerta);
                    DataTable DT = SqlHelper.ExecuteDatatable(query, this.ConnectionString);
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
                throw new Exception(String.Format("GetLastNotificationByIdAlerta: {0}", ex.Message));
            }
        }
        
        /// <summary>
        /// Lists the rule's live notifications that are neither archived nor discarded, newest
        /// first. When nothing matches it returns null, not an empty list, so callers must check
        /// for null before iterating.
        /// </summary>
        public List<CLS_NotificacionInfo> GetNotificationsByIdAlerta(long IdAlerta)
        {
            try
            {
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    List<CLS_NotificacionInfo> Notificaciones = null;
                    string query = string.Format("select * from {0} where NUM_DOC>0 AND {1}={2} AND {3}=0 AND {4}=0 order by FHA_ALTA DESC", this.HeaderTableName, "IdAlerta", IdAlerta, "Archivado", "Descartado");
                    DataTable DT = SqlHelper.ExecuteDatatable(query, this.ConnectionString);
                    if (DT != null && DT.Rows.Count > 0)
                    {
                        Notificaciones = new List<CLS_NotificacionInfo>();
                        foreach (DataRow Row in DT.Rows)
                            Notificaciones.Add(GetEntityObject(Row));
                    }
                    return Notificaciones;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetNotificationsByIdAlerta: {0}", ex.Message));
            }
        }

        public List<CLS_NotificacionInfo> GetAllNotificationsByIdAlerta(long IdAlerta, int idBitacora)
        {
            try
            {
                var booktable = this.MaestraDAL.GetHeaderTableName("TMBitacora");
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    List<CLS_NotificacionInfo> Notificaciones = null;
                    // Unlike GetNotificationsByIdAlerta, archived and discarded rows are kept
                    // here, and no order is set. The match is on both the rule and the IdBitacora
                    // value, and null is returned when nothing matches.
                    string query = string.Format("select * from {0} where NUM_DOC>0 AND {1}={2} AND {3}={4}", this.HeaderTableName, "IdAlerta", IdAlerta, "IdBitacora", idBitacora);
                    DataTable DT = SqlHelper.ExecuteDatatable(query, this.ConnectionString);
                    if (DT != null && DT.Rows.Count > 0)
                    {
                        Notificaciones = new List<CLS_NotificacionInfo>();
                        foreach (DataRow Row in DT.Rows)
                            Notificaciones.Add(GetEntityObject(Row));
                    }
                    return Notificaciones;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetNotificationsByIdAlerta: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa la lista de los objetos que se encuentran en la tabla de encabezado del book
        /// </summary>
        /// <returns></returns>
        public List<CLS_NotificacionInfo> GetEntityObjects()
        {
            try
            {
                if(!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    // Returns every live row with no order and no paging, or null when there are
                    // no live rows.
                    string queryString = string.Format("SELECT * FROM {0} WHERE NUM_DOC>0", this.HeaderTableName);
                    DataTable DT = SqlHelper.ExecuteDatatable(queryString, this.ConnectionString);
                    List<CLS_NotificacionInfo> lstNotificacion = null;
                    if(DT != null && DT.Rows.Count > 0)
                    {
                        lstNotificacion = new List<CLS_NotificacionInfo>();
                        foreach(DataRow Row in DT.Rows)
                        {
                            lstNotificacion.Add(GetEntityObject(Row));
                        }
                    }
                    return lstNotificacion;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Filter is appended verbatim after "AND", so the caller supplies a complete SQL condition
        /// such as "IdAlerta=5 AND Leido=0". SELECT TOP 1 1 yields the scalar 1 when any live row
        /// satisfies it and no row otherwise. The null check below turns that into true or false.
        /// </summary>
        public bool Any(string Filter)
        {
            try
            {
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    string queryString = string.Format("SELECT TOP 1 1 FROM {0} WHERE NUM_DOC>0 AND {1}", this.HeaderTableName, Filter);
                    var res = SqlHelper.ExecuteScalar(queryString, this.ConnectionString);
                    return res != null;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Any: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Counts the live notifications that are unread, not discarded and not archived, which is
        /// the same set GetEntityObjectsUnseen returns. No HeaderTableName check is made here.
        /// </summary>
        public int GetEntityObjectsUnseen_Count()
        {
            try
            {
                string queryString = string.Format("SELECT Count(*) FROM {0} WHERE NUM_DOC>0 AND Leido=0 AND Descartado = 0 AND Archivado = 0;", this.HeaderTableName);
                var resp = SqlHelper.ExecuteScalar(queryString, this.ConnectionString);
                // A null scalar is turned into "0" before int.Parse, so the result is 0 rather
                // than an exception; Count(*) itself already yields 0 on an empty table.
                return int.Parse((resp != null ? resp.ToString() : null) ?? "0");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetAllRegistersNotNotified: {0}", ex.Message));
            }
        }
        
        /// <summary>
        /// Pages through the unread, not discarded, not archived set 100 rows at a time, in NUM_DOC
        /// order. Offset is the number of rows to skip: 0 gives the first 100, and 200 gives rows
        /// 201 to 300. An empty page returns null, which lets a caller looping over pages see that
        /// it has passed the end.
        /// </summary>
        public List<CLS_NotificacionInfo> GetEntityObjectsUnseen_WithOffset(int Offset)
        {
            try
            {
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    // SQL Server needs an ORDER BY for OFFSET ... FETCH. Because the filter
                    // includes Leido=0, rows marked read between calls shift which rows a given
                    // offset lands on.
                    string queryString = string.Format("SELECT * FROM {0} WHERE NUM_DOC>0 AND Leido=0 AND Descartado = 0 AND Archivado = 0 ORDER BY NUM_DOC OFFSET {1} ROWS FETCH FIRST 100 ROWS ONLY;", this.HeaderTableName, Offset);
                    DataTable DT = SqlHelper.ExecuteDatatable(queryString, this.ConnectionString);
                    List<CLS_NotificacionInfo> lstNotificacion = null;
                    if (DT != null && DT.Rows.Count > 0)
                    {
                        lstNotificacion = new List<CLS_NotificacionInfo>();
                        foreach (DataRow Row in DT.Rows)
                        {
                            lstNotificacion.Add(GetEntityObject(Row));
                        }
                    }
                    return lstNotificacion;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectsUnseen: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Returns the whole unread, not discarded, not archived set in one query, or null when the
        /// set is empty.
        /// </summary>
        public List<CLS_NotificacionInfo> GetEntityObjectsUnseen()
        {
            try
            {
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    // WITH (NOLOCK) reads without taking shared locks. The result can include rows
                    // from transactions not yet committed, and the query does not wait on writers.
                    string queryString = string.Format("SELECT * FROM {0} WITH (NOLOCK) WHERE NUM_DOC>0 AND Leido=0 AND Descartado = 0 AND Archivado = 0", this.HeaderTableName);
                    DataTable DT = SqlHelper.ExecuteDatatable(queryString, this.ConnectionString);
                    List<CLS_NotificacionInfo> lstNotificacion = null;
                    if (DT != null && DT.Rows.Count > 0)
                    {
                        lstNotificacion = new List<CLS_NotificacionInfo>();
                        foreach (DataRow Row in DT.Rows)
                        {
                            lstNotificacion.Add(GetEntityObject(Row));
                        }
                    }
                    return lstNotificacion;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObjectsUnseen: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa el objeto creado a partir de un DataRow
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        public CLS_NotificacionInfo GetEntityObject(DataRow Row)
        {
            try
            {
                if(Row != null)
                {
                    // Columns are read by name through the DataRow indexer, which throws when a
                    // column is missing. The row must therefore carry every header column listed
                    // here. Rows from GetNotifications or GetDataTable select only some of these
                    // columns and cannot be mapped by this method.
                    CLS_NotificacionInfo NotificacionInfo = new CLS_NotificacionInfo();
                    // A DBNull column is skipped and the property keeps its default: 0, false,
                    // DateTime.MinValue or null. That MinValue is also what Insert and Update read
                    // as "no date". NUM_DOC and the id columns go through ToString and int.Parse,
                    // so a value that is not a whole number within int range throws.
                    if (Row["NUM_DOC"] != System.DBNull.Value)
                        NotificacionInfo.Id = int.Parse(Row["NUM_DOC"].ToString());
                    if(Row["IdBitacora"] != System.DBNull.Value)
                        NotificacionInfo.IdBitacora = int.Parse(Row["IdBitacora"].ToString());
                    if (Row["IdAlerta"] != System.DBNull.Value)
                        NotificacionInfo.IdAlerta = int.Parse(Row["IdAlerta"].ToString());
                    if(Row["Archivado"] != System.DBNull.Value)
                        NotificacionInfo.Archivado = Convert.ToBoolean(Row["Archivado"]);
                    if(Row["Descartado"] != System.DBNull.Value)
                        NotificacionInfo.Descartado = Convert.ToBoolean(Row["Descartado"]);
                    if(Row["Leido"] != System.DBNull.Value)
                        NotificacionInfo.Leido = Convert.ToBoolean(Row["Leido"]);
                    // FHA_ALTA is only read in this file; neither Insert nor Update sends it.
                    if (Row["FHA_ALTA"] != System.DBNull.Value)
                        NotificacionInfo.FechaAlta = Convert.ToDateTime(Row["FHA_ALTA"]);
                    if (Row["FechaMovil"] != System.DBNull.Value)
                        NotificacionInfo.FechaMovil = Convert.ToDateTime(Row["FechaMovil"]);
                    if (Row["FechaEmail"] != System.DBNull.Value)
                        NotificacionInfo.FechaEmail = Convert.ToDateTime(Row["FechaEmail"]);
                    if (Row["FechaLlamada"] != System.DBNull.Value)
                        NotificacionInfo.FechaLlamada = Convert.ToDateTime(Row["FechaLlamada"]);
                    if (Row["FechaSMS"] != System.DBNull.Value)
                        NotificacionInfo.FechaSMS = Convert.ToDateTime(Row["FechaSMS"]);
                    if (Row["FechaWA"] != System.DBNull.Value)
                        NotificacionInfo.FechaWA = Convert.ToDateTime(Row["FechaWA"]);
                    if (Row["IdEscalacionControl"] != System.DBNull.Value)
                        NotificacionInfo.IdEscalacionControl = Convert.ToInt32(Row["IdEscalacionControl"]);
                    if (Row["MovilNotification"] != System.DBNull.Value)
                        NotificacionInfo.MovilNotification = Convert.ToBoolean(Row["MovilNotification"]);
                    if (Row["EmailNotification"] != System.DBNull.Value)
                        NotificacionInfo.EmailNotification = Convert.ToBoolean(Row["EmailNotification"]);
                    if (Row["CallNotification"] != System.DBNull.Value)
                        NotificacionInfo.CallNotification = Convert.ToBoolean(Row["CallNotification"]);
                    if (Row["SMSNotification"] != System.DBNull.Value)
                        NotificacionInfo.SMSNotification = Convert.ToBoolean(Row["SMSNotification"]);
                    if (Row["WANotification"] != System.DBNull.Value)
                        NotificacionInfo.WANotification = Convert.ToBoolean(Row["WANotification"]);
                    if (Row["Entregado"] != System.DBNull.Value)
                        NotificacionInfo.Entregado = Convert.ToBoolean(Row["Entregado"]);
                    if (Row["ObservacionMovil"] != System.DBNull.Value)
                        NotificacionInfo.ObservacionMovil = Row["ObservacionMovil"].ToString();
                    if (Row["ObservacionEmail"] != System.DBNull.Value)
                        NotificacionInfo.ObservacionEmail = Row["ObservacionEmail"].ToString();
                    if (Row["ObservacionSMS"] != System.DBNull.Value)
                        NotificacionInfo.ObservacionSMS = Row["ObservacionSMS"].ToString();
                    if (Row["ObservacionWA"] != System.DBNull.Value)
                        NotificacionInfo.ObservacionWA = Row["ObservacionWA"].ToString();
                    if (Row["ObservacionCall"] != System.DBNull.Value)
                        NotificacionInfo.ObservacionCall = Row["ObservacionCall"].ToString();
                    if (Row["IdsBitacora"] != System.DBNull.Value)
                        NotificacionInfo.IdsBitacora = Row["IdsBitacora"].ToString();
                    if (Row["AssociadedUser"] != System.DBNull.Value)
                        NotificacionInfo.AssociadedUser = Row["AssociadedUser"].ToString();
                    if (Row["Titulo"] != System.DBNull.Value)
                        NotificacionInfo.Titulo = Row["Titulo"].ToString();
                    return NotificacionInfo;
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

        /// <summary>
        /// Builds the notification grid data by joining each live notification to its rule in the
        /// TMAlertas header (through IdAlerta), and that rule to its variable in the TMVariables
        /// header (through IdVariable). With LoadByDate, every notification created on the calendar
        /// day of fecha is returned, archived and discarded ones included. Without it, all
        /// notifications that are neither archived nor discarded are returned, whatever their date.
        /// </summary>
        public DataTable GetNotifications(bool LoadByDate, DateTime fecha)
        {
            try
            {
                // The table names are looked up again with a new CLS_MAESTRA on each call, this
                // book's own header table included, instead of being taken from the instance
                // fields.
                CLS_MAESTRA dal = new CLS_MAESTRA();
                var tableNameRules = dal.GetHeaderTableName("TMAlertas");
                var tableNameVariables = dal.GetHeaderTableName("TMVariables");
                var tableNameEscalations = dal.GetHeaderTableName(TellMeCore.DataLayer.CLS_Notificacion_DAL.BookName);

                StringBuilder command = new StringBuilder();
                // Left joins keep a notification whose rule or variable row no longer exists; the
                // missing names are replaced with the bracketed placeholder texts.
                command.AppendLine("select n.NUM_DOC, n.FHA_ALTA, isnull(v.[Name],'[Regla asociada eliminada o Variable eliminada]') as VariableName, isnull(a.[Name], '[Regla Eliminada]') as ReglaName, ");
                // Index trace: {3} to {5} are the Movil, Email and Call flags, {6} is Entregado,
                // and {13} and {14} are the SMS and WA flags. Those seven columns come back as 0
                // instead of NULL, while dates, notes, Leido and Titulo keep their NULLs.
                command.AppendFormat("n.{0}, n.{1}, n.{2}, isnull(n.{3},0) as {3}, isnull(n.{4},0) as {4}, isnull(n.{5},0) as {5}, isnull(n.{6},0) as {6}, n.{7}, n.{8}, n.{9}, n.{10}, n.{11}, n.{12}, isnull(n.{13},0) as {13},isnull(n.{14},0) as {14}, n.{15}, n.{16},n.{17}, ", 
                    "FechaMovil", "FechaEmail", "FechaLlamada", "MovilNotification", "EmailNotification", "CallNotification", "Entregado", "ObservacionMovil", "ObservacionEmail", "ObservacionCall", "Leido", "FechaSMS", "FechaWA", "SMSNotification", "WANotification", "ObservacionSMS", "ObservacionWA", "Titulo");
                // User is the notification's AssociadedUser, or the rule's User when
                // AssociadedUser is NULL.
                command.AppendFormat(" Archivado, Descartado, isnull(n.[{0}],a.[User]) as [User] ", "AssociadedUser");
                command.AppendFormat("from {0} as n ", tableNameEscalations);
                command.AppendFormat("left join {0} as a on a.NUM_DOC = n.IdAlerta ", tableNameRules);
                command.AppendFormat("left join {0} as v on a.IdVariable = v.NUM_DOC ", tableNameVariables);
                // Both sides are cast to Date, so the time of day in FHA_ALTA is ignored. fecha is
                // written as yyyy-MM-dd, so the literal does not depend on the client culture.
                if (LoadByDate)
                    command.AppendFormat("where n.NUM_DOC > 0 AND (cast(n.FHA_ALTA as Date) = cast('{0}' as Date));", fecha.ToString("yyyy-MM-dd"));
                else
                    command.AppendLine("where n.NUM_DOC > 0 AND isnull(archivado,0) = 0 and isnull(descartado,0) = 0;");

                return SqlHelper.ExecuteDatatable(command.ToString(), GLOBAL.CONFIG.SystemConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetNotifications: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Takes a rule and a comma-separated list of log ids (idsBitacora) and returns the ids
        /// that no live notification for that rule has recorded in its own IdsBitacora yet. The
        /// result is an empty list, not null, when every id is already known, and also when
        /// HeaderTableName is empty.
        /// </summary>
        public List<string> FilterNotNotifiedIds(int idRegla, string idsBitacora)
        {
            try
            {
                List<string> ids = new List<string>();

                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    StringBuilder query = new StringBuilder();
                    query.Append("BEGIN TRY; ");
                    query.Append("BEGIN TRANSACTION; ");
                    // The whole comparison runs on the server as one batch inside a transaction.
                    // The two temp tables exist only for this session and are dropped before the
                    // commit.
                    query.Append("DECLARE @Ids nvarchar(max)=''; ");
                    query.Append("CREATE TABLE #AllIds (ID NVARCHAR(100)); ");
                    query.Append("CREATE TABLE #NewIds (ID NVARCHAR(100)); ");
                    // Aggregate assignment: each matching row's list and a comma are put in front
                    // of @Ids. For example, rows holding "3,4" and "5" leave a string such as
                    // "5,3,4,", where the row order is not fixed.
                    query.AppendFormat("SELECT @Ids=ISNULL(IdsBitacora,'')+','+@Ids from {0} where NUM_DOC>0 AND IdAlerta={1}; ", this.HeaderTableName, idRegla);
                    // STRING_SPLIT breaks the joined text apart. DISTINCT removes repeats and
                    // value<>'' removes the empty pieces left by the extra commas, which gives the
                    // set {3,4,5} in the example.
                    query.Append("insert into #AllIds select distinct ID=value from STRING_SPLIT(@Ids,',') where value<>''; ");
                    // The incoming list is split the same way, with its quotes doubled so it stays
                    // inside the literal.
                    query.AppendFormat("insert into #NewIds select value from STRING_SPLIT('{0}',','); ", idsBitacora?.Replace("'", "''"));
                    // Anti-join that keeps only incoming ids with no match in #AllIds. With the
                    // stored set {3,4,5} and the input "4,5,6", the result is the single id "6".
                    query.Append("select #NewIds.ID from #NewIds left join #AllIds on #NewIds.ID=#AllIds.ID where #AllIds.ID is null; ");
                    query.Append("IF OBJECT_ID('tempdb..#AllIds') IS NOT NULL DROP TABLE #AllIds; ");
                    query.Append("IF OBJECT_ID('tempdb..#NewIds') IS NOT NULL DROP TABLE #NewIds; ");
                    query.Append("COMMIT;");
                    query.Append("END TRY ");
                    // On any error the CATCH block rolls back and selects nothing, so no ids come
                    // back. Since the check below accepts a null or empty table, the method then
                    // returns an empty list instead of throwing.
                    query.Append("BEGIN CATCH; ");
                    query.Append("ROLLBACK; ");
                    query.Append("END CATCH; ");

                    DataTable DT = SqlHelper.ExecuteDatatable(query.ToString(), this.ConnectionString);
                    if (DT != null && DT.Rows.Count > 0)
                    {
                        foreach (DataRow Row in DT.Rows)
                        {
                            // IDs are compared as text, so "07" and "7" count as different ids.
                            ids.Add(Row["ID"].ToString());
                        }
                    }
                }

                return ids;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("FilterNotNotifiedIds: {0}", ex.Message));
            }
        }
        
        public string UserResolvedNotification(string Criterio, CLS_BitacoraInfo bitacoraInfo)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(Criterio))
                {
                    // When bitacoraInfo or Parametros is null, nothing is substituted and Criterio
                    // runs exactly as given, without being upper-cased.
                    bitacoraInfo?.Parametros?.ForEach(x =>
                    {
                        // The placeholder stands bare in the query (WHERE Campo = @Campo): a number
                        // goes in as it is, any other value as a quoted text literal.
                        string Valor = decimal.TryParse(x.Valor, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal _) ? x.Valor : $"'{x.Valor?.Replace("'", "''")}'";
                        // The query and the placeholder name are both upper-cased on each pass, so
                        // @campo and @CAMPO match alike. Under the invariant culture "12.5" counts
                        // as a number and is inserted bare. "1,5" fails the parse because
                        // thousands separators are not allowed, so it goes in as '1,5'.
                        Criterio = Criterio.ToUpper().Replace($"@{x.Nombre.ToUpper()}", Valor);
                    });

                    DataTable ResponseDT = SqlHelper.ExecuteDatatable(Criterio, GLOBAL.CONFIG.SystemConnectionString);
                    if (ResponseDT != null && ResponseDT.Columns.Count > 0 && ResponseDT.Rows.Count > 0)
                    {
                        // When the first column is true, a second column must exist, because
                        // Rows[0][1] is read; a single-column result holding 1 throws an index
                        // error. A DBNull first column turns into "", fails int.TryParse and gives
                        // an empty string, and so does a decimal such as 1.0.
                        var result = ResponseDT.Rows[0][0];
                        if (result != null)
                        {
                            if (result is bool && Convert.ToBoolean(result))
                                return ResponseDT.Rows[0][1]?.ToString()?.Trim();
                            else if (int.TryParse(result.ToString(), out int num) && num == 1)
                                return ResponseDT.Rows[0][1]?.ToString()?.Trim();
                        }
                    }

                    return string.Empty;
                }
                else
                    throw new Exception("No se puede evaluar la notificacion");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("IsNotificationResolved: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the AssociadedUser of every row whose IdEscalacionControl equals idNotification,
        /// each followed by ", ", so users A and B give "A, B, ". Deleted, archived and discarded
        /// rows are included, and no HeaderTableName check is made.
        /// </summary>
        public string GetNotifiedusers(int idNotification)
        {
            try
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine("DECLARE @Usuarios as NVARCHAR(1000) = ''; ");
                // Under SQL Server's default null handling, a row with a NULL AssociadedUser turns
                // @Usuarios into NULL for all later rows. The variable also holds at most 1000
                // characters, so a longer list is cut off.
                query.AppendFormat("SELECT @Usuarios = @Usuarios + AssociadedUser + ', ' from {0} where IdEscalacionControl = {1}; ", this.HeaderTableName, idNotification);
                query.AppendLine("SELECT @Usuarios");

                return SqlHelper.ExecuteScalar(query.ToString(), GLOBAL.CONFIG.SystemConnectionString)?.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ResolveEscalation: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Marks one notification as read and returns its IdEscalacionControl, so the caller learns
        /// which escalation it belongs to in the same round trip.
        /// </summary>
        public int ReadNotification(int id)
        {
            try
            {
                if(!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    StringBuilder query = new StringBuilder();
                    query.AppendLine("DECLARE @ID as float;");
                    // SET @ID = N.IdEscalacionControl captures the value from the updated row in
                    // the same statement. When no row has that NUM_DOC, @ID stays NULL and the
                    // SELECT returns 0.
                    query.AppendFormat("UPDATE N SET {0} = 1, @ID = N.{1} FROM {2} as N WHERE NUM_DOC = {3};\n", "Leido", "IdEscalacionControl", this.HeaderTableName, id);
                    query.AppendLine("SELECT isnull(@ID,0)");
                    var data = SqlHelper.ExecuteScalar(query.ToString(), GLOBAL.CONFIG.SystemConnectionString);
                    // @ID is declared as float. Convert.ToInt32 on a double rounds to the nearest
                    // integer, with halves going to the even neighbour.
                    return Convert.ToInt32(data ?? "0");
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("ReadNotification: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Sets Descartado=1 for the given NUM_DOC and returns true whenever the statement runs
        /// without error, whether or not a row matched. Discarded rows drop out of the unread
        /// queries, GetNotificationsByIdAlerta and the default view of GetNotifications.
        /// </summary>
        public bool DescatarNotificacion(int id)
        {
            try
            {
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    string query = string.Format("update {0} set {1}=1 WHERE NUM_DOC={2}", this.HeaderTableName, "Descartado", id);
                    SqlHelper.ExecuteNonQuery(query, GLOBAL.CONFIG.SystemConnectionString);
                    return true;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("DescatarNotificacion: {0}", ex.Message));
            }
        }
        
        /// <summary>
        /// Sets Archivado=1 for the given NUM_DOC and returns true whenever the statement runs,
        /// matched or not. Archived rows leave the same views as discarded ones.
        /// </summary>
        public bool ArchivarNotificacion(int Id)
        {
            try
            {
                if(!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    string queryString = string.Format("UPDATE {0} SET {1}=1 WHERE NUM_DOC={2}", this.HeaderTableName, "Archivado", Id);
                    SqlHelper.ExecuteNonQuery(queryString, GLOBAL.CONFIG.SystemConnectionString);
                    return true;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("ReadNotification: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the tracking columns of live notifications whose IdEscalacionControl appears in
        /// the comma-separated Ids, with that id also exposed as text in a Folio column.
        /// </summary>
        public DataTable GetDataTable(string Ids)
        {
            try
            {
                if (!String.IsNullOrEmpty(this.HeaderTableName))
                {
                    // Only pieces that parse as long are kept, so " 7, x,9" becomes "7,9". At
                    // least one numeric id is required, because an empty list would produce IN (),
                    // which SQL Server rejects.
                    string safeIds = string.Join(",", (Ids ?? string.Empty).Split(',').Select(x => x.Trim()).Where(x => long.TryParse(x, out _)));
                    StringBuilder query = new StringBuilder();
                    // CONVERT to nvarchar without a length uses 30 characters.
                    query.AppendLine($"SELECT CONVERT(nvarchar,[{"IdEscalacionControl"}]) AS Folio,");
                    query.AppendLine($"[{"Archivado"}],");
                    query.AppendLine($"[{"Descartado"}],");
                    query.AppendLine($"[{"Leido"}],");
                    query.AppendLine($"[{"MovilNotification"}],");
                    query.AppendLine($"[{"FechaMovil"}],");
                    query.AppendLine($"[{"Entregado"}],");
                    query.AppendLine($"[{"ObservacionMovil"}],");
                    query.AppendLine($"[{"EmailNotification"}],");
                    query.AppendLine($"[{"FechaEmail"}],");
                    query.AppendLine($"[{"ObservacionEmail"}],");
                    query.AppendLine($"[{"CallNotification"}],");
                    query.AppendLine($"[{"FechaLlamada"}],");
                    query.AppendLine($"[{"FHA_ALTA"}],");
                    query.AppendLine($"[{"SMSNotification"}],");
                    query.AppendLine($"[{"AssociadedUser"}],");
                    query.AppendLine($"[{"WANotification"}],");
                    query.AppendLine($"[{"ObservacionCall"}],");
                    query.AppendLine($"[NUM_DOC] FROM {this.HeaderTableName} WHERE NUM_DOC >0 and [{"IdEscalacionControl"}] in ({safeIds});");
                    return SqlHelper.ExecuteDatatable(query.ToString(), this.ConnectionString);
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetDataTable: {0}", ex.Message));
            }
        }
    }
}
