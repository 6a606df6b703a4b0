/*
 * Stores and reads notification records of the "TMNotificaciones" book. The constructor resolves
 * the book's header table through CLS_MAESTRA. Insert and Update pass field lists to the Functions
 * book helpers. The readers build SQL text against the header table, run it through SqlHelper, and
 * turn the rows into CLS_NotificacionInfo objects with the shared GetEntityObject(DataRow). A
 * record counts as live only while its NUM_DOC is positive: Delete negates it, and most readers
 * filter on NUM_DOC > 0. Each method except the constructor catches any exception and rethrows a
 * new Exception whose message starts with a label.
 */
using LORVAVEX.MINETRA.CoreFoundation.Common.UTILS;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using TellMeCore.EntityObjects;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// Holds no cached rows, so every call queries the database again. An instance only carries the
    /// connection string and the table names resolved at construction.
    /// </summary>
    public class CLS_Notificacion_DAL
    {
        /// <summary>
        /// Book key handed to CLS_MAESTRA to resolve this book's table names. It also appears in
        /// the "No encontré la tabla" messages.
        /// </summary>
        public const string BookName = "TMNotificaciones";
        /// <summary>
        /// Set from CONFIG by the constructor and read by every query method except
        /// GetNotifications. Reassigning it redirects those methods, while GetNotifications keeps
        /// using CONFIG.SystemConnectionString.
        /// </summary>
        public string ConnectionString { get; set; }
        public CLS_MAESTRA MaestraDAL;
        /// <summary>
        /// Name of the table holding the book's records. It is inserted directly into the SQL
        /// strings. It stays null when the constructor skipped setup, and most readers then throw
        /// "No encontré la tabla de encabezado...".
        /// </summary>
        string HeaderTableName;
        string DetailTableName;

        //Constructores
        public CLS_Notificacion_DAL()
        {
            // With no system connection string configured, nothing is initialised:
            // ConnectionString, MaestraDAL and both table names stay null. Later calls then fail,
            // or do nothing, as in MarkNotificationNotificado, or return an empty list, as in
            // FilterNotNotifiedIds.
            if (!string.IsNullOrEmpty(CONFIG.SystemConnectionString))
            {
                this.ConnectionString = CONFIG.SystemConnectionString;
                //maestra
                MaestraDAL = new CLS_MAESTRA();
                // Table names are looked up once here and reused by every query, so they reflect
                // the book configuration at the time of construction.
                HeaderTableName = MaestraDAL.GetHeaderTableName(CLS_Notificacion_DAL.BookName);
                DetailTableName = MaestraDAL.GetDetailTableName(CLS_Notificacion_DAL.BookName);

            }
        }

        //Metodos
        public int Insert(CLS_NotificacionInfo NotificacionInfo)
        {
            try
            {
                // Builds one name/value/type entry per column and passes the list, with the book
                // name and connection string, to Functions.InsertinBook, returning its int result
                // unchanged. Every value travels as a string. A null argument throws and reaches
                // the caller as "Insert: No se recibio parametro para agregar.".
                if (NotificacionInfo != null)
                {

                    List<LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues> _with43 = new List<LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues>();
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("IdAlerta", NotificacionInfo.IdAlerta.ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("IdBitacora", NotificacionInfo.IdBitacora.ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    // Flags are written as text: Archivado true gives "1", false gives "0". The
                    // same mapping is used for every flag below, and GetEntityObject(DataRow)
                    // reads these columns back with Convert.ToBoolean.
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("Archivado", ((NotificacionInfo.Archivado) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("Descartado", ((NotificacionInfo.Descartado) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("Notificado", ((NotificacionInfo.Notificado) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("Leido", ((NotificacionInfo.Leido) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    // A date still at DateTime.MinValue, the default of an unset DateTime, counts
                    // as never set and is left out of the list. A set date is sent as
                    // DateTime.ToString() text, whose format follows the current culture.
                    if (NotificacionInfo.FechaMovil != DateTime.MinValue)
                        _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("FechaMovil", NotificacionInfo.FechaMovil.ToString(), ModEnums.FieldType.dbTYPE_DATETIME));
                    if (NotificacionInfo.FechaEmail != DateTime.MinValue)
                        _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("FechaEmail", NotificacionInfo.FechaEmail.ToString(), ModEnums.FieldType.dbTYPE_DATETIME));
                    if (NotificacionInfo.FechaLlamada != DateTime.MinValue)
                        _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("FechaLlamada", NotificacionInfo.FechaLlamada.ToString(), ModEnums.FieldType.dbTYPE_DATETIME));
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("IdNotificacionAsociada", NotificacionInfo.IdNotificacionAsociada.ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));


                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("MovilNotification", ((NotificacionInfo.MovilNotification) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("EmailNotification", ((NotificacionInfo.EmailNotification) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("CallNotification", ((NotificacionInfo.CallNotification) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));

                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("Entregado", ((NotificacionInfo.Entregado) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));

                    // Observation texts are passed as they are, null included; how a null is
                    // stored is decided by the book helper.
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("ObservacionMovil", NotificacionInfo.ObservacionMovil, ModEnums.FieldType.dbTYPE_VARCHAR));
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("ObservacionEmail", NotificacionInfo.ObservacionEmail, ModEnums.FieldType.dbTYPE_VARCHAR));
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("ObservacionCall", NotificacionInfo.ObservacionCall, ModEnums.FieldType.dbTYPE_VARCHAR));

                    // FilterNotNotifiedIds splits this column on commas to find ids already
                    // reported, so values written here take part in that comparison.
                    _with43.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("IdsBitacora", NotificacionInfo.IdsBitacora, ModEnums.FieldType.dbTYPE_VARCHAR));

                    return Functions.InsertinBook(BookName, _with43, null, ConnectionString);
                }
                else
                {
                    throw new Exception("No se recibio parametro para agregar.");
                }
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is kept, prefixed with "Insert: ".
                throw new Exception(string.Format("Insert: {0}", ex.Message));
            }
        }

        public int Update(CLS_NotificacionInfo NotificacionInfo)
        {
            try
            {
                // Sends the same field list as Insert, built the same way, and identifies the
                // record by NotificacionInfo.Id in Functions.UpdateinBook, returning its result. A
                // column added or renamed here must also change in Insert and
                // GetEntityObject(DataRow). FechaNotificacion is sent by neither method.
                if (NotificacionInfo != null)
                {
                    List<LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues> _with44 = new List<LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues>();
                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("IdAlerta", NotificacionInfo.IdAlerta.ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("IdBitacora", NotificacionInfo.IdBitacora.ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("Archivado", ((NotificacionInfo.Archivado) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("Descartado", ((NotificacionInfo.Descartado) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("Notificado", ((NotificacionInfo.Notificado) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("Leido", ((NotificacionInfo.Leido) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    // As in Insert, an unset date is left out of the update rather than sent as an
                    // empty value.
                    if (NotificacionInfo.FechaMovil != DateTime.MinValue)
                        _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("FechaMovil", NotificacionInfo.FechaMovil.ToString(), ModEnums.FieldType.dbTYPE_DATETIME));
                    if (NotificacionInfo.FechaEmail != DateTime.MinValue)
                        _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("FechaEmail", NotificacionInfo.FechaEmail.ToString(), ModEnums.FieldType.dbTYPE_DATETIME));
                    if (NotificacionInfo.FechaLlamada != DateTime.MinValue)
                        _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("FechaLlamada", NotificacionInfo.FechaLlamada.ToString(), ModEnums.FieldType.dbTYPE_DATETIME));
                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("IdNotificacionAsociada", NotificacionInfo.IdNotificacionAsociada.ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));


                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("MovilNotification", ((NotificacionInfo.MovilNotification) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("EmailNotification", ((NotificacionInfo.EmailNotification) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));
                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("CallNotification", ((NotificacionInfo.CallNotification) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));

                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("Entregado", ((NotificacionInfo.Entregado) ? 1 : 0).ToString(), ModEnums.FieldType.dbTYPE_NUMERIC));

                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("ObservacionMovil", NotificacionInfo.ObservacionMovil, ModEnums.FieldType.dbTYPE_VARCHAR));
                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("ObservacionEmail", NotificacionInfo.ObservacionEmail, ModEnums.FieldType.dbTYPE_VARCHAR));
                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("ObservacionCall", NotificacionInfo.ObservacionCall, ModEnums.FieldType.dbTYPE_VARCHAR));

                    _with44.Add(new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("IdsBitacora", NotificacionInfo.IdsBitacora, ModEnums.FieldType.dbTYPE_VARCHAR));

                    return Functions.UpdateinBook(BookName, _with44, null, NotificacionInfo.Id, ConnectionString);
                }
                else
                {
                    throw new Exception("No se recibio parametro para agregar.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Update: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Soft delete: NUM_DOC is negated instead of removing the row, so Id 42 becomes -42.
        /// Queries filtering on NUM_DOC &gt; 0 then skip it, and GetEntityObject(42) returns null.
        /// </summary>
        public void Delete(int Id)
        {
            try
            {
                string Sql = "";

                Sql = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC = {1}; SELECT @@RowCount ", HeaderTableName, Id);

                // The scalar result (the @@RowCount count) is discarded, so deleting an id that
                // matches no row raises no error.
                SqlHelper.ExecuteScalar(Sql, ConnectionString);


            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Delete: {0}", ex.Message));
            }
        }

        public CLS_NotificacionInfo GetEntityObject(long Id)
        {
            try
            {
                // Matches NUM_DOC exactly, with no NUM_DOC > 0 filter, so the negated id of a
                // deleted record (for example -42) still finds it. No match returns null, and only
                // the first row is converted.
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    String sSql = string.Format("SELECT * FROM {0} WHERE NUM_DOC={1}", HeaderTableName, Id);

                    DataTable dt = SqlHelper.ExecuteDatatable(sSql, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return GetEntityObject(dt.Rows[0]);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                // A failure inside GetEntityObject(DataRow) arrives double-prefixed, as
                // "GetEntityObject: GetEntityObject: ...".
                throw new Exception(string.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        public CLS_NotificacionInfo GetLastNotificationByIdAlerta(long IdAlerta)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    // Newest live notification for the given IdAlerta by FHA_ALTA. When two rows
                    // share the same FHA_ALTA, the database may return either one. No match
                    // returns null.
                    String sSql = string.Format("select Top 1 * from {0} where NUM_DOC>0 AND {1}={2} order by FHA_ALTA DESC", HeaderTableName, "IdAlerta", IdAlerta);

                    DataTable dt = SqlHelper.ExecuteDatatable(sSql, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return GetEntityObject(dt.Rows[0]);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetLastNotificationByIdAlerta: {0}", ex.Message));
            }
        }

        public List<CLS_NotificacionInfo> GetNotificationsByIdAlerta(long IdAlerta)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    // Stays null when nothing matches, so callers get null rather than an empty
                    // list. GetAllNotificationsByIdAlerta, GetEntityObjects,
                    // GetEntityObjectsUnseen and GetAllRegistersNotNotified behave the same way.
                    List<CLS_NotificacionInfo> lstReturn = null;

                    // Keeps only live rows that are neither archived nor discarded, newest first.
                    // The tests Archivado=0 and Descartado=0 are false for NULL, so rows with a
                    // NULL flag are also left out.
                    String sSql = string.Format("select * from {0} where NUM_DOC>0 AND {1}={2} AND {3}=0 AND {4}=0 order by FHA_ALTA DESC", HeaderTableName, "IdAlerta", IdAlerta,"Archivado","Descartado");

                    DataTable dt = SqlHelper.ExecuteDatatable(sSql, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        lstReturn = new List<CLS_NotificacionInfo>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lstReturn.Add(GetEntityObject(row));
                        }
                    }

                    return lstReturn;
                }
                else
                {
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetNotificationsByIdAlerta: {0}", ex.Message));
            }
        }

        public List<CLS_NotificacionInfo> GetAllNotificationsByIdAlerta(long IdAlerta, int idBitacora)
        {
            try
            {
                // MaestraDAL is used before the HeaderTableName check. If the constructor skipped
                // setup, this call fails on a null reference and the check below is never reached.
                string HeaderTableBitacora = MaestraDAL.GetHeaderTableName("TMBitacora");

                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    List<CLS_NotificacionInfo> lstReturn = null;

                    // Unlike GetNotificationsByIdAlerta, this keeps archived and discarded rows
                    // and also requires an IdBitacora match. It applies no ordering, so rows come
                    // back in whatever order the database returns.
                    String sSql = string.Format("select * from {0} where NUM_DOC>0 AND {1}={2} AND {3}={4}", HeaderTableName, "IdAlerta", IdAlerta, "IdBitacora", idBitacora);

                    DataTable dt = SqlHelper.ExecuteDatatable(sSql, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        lstReturn = new List<CLS_NotificacionInfo>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lstReturn.Add(GetEntityObject(row));
                        }
                    }

                    return lstReturn;
                }
                else
                {
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetNotificationsByIdAlerta: {0}", ex.Message));
            }
        }

        public List<CLS_NotificacionInfo> GetEntityObjects()
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    // Every live row of the book, with no ordering and no paging.
                    String sSql = string.Format("SELECT * FROM {0} WHERE NUM_DOC>0", HeaderTableName);

                    DataTable dt = SqlHelper.ExecuteDatatable(sSql, ConnectionString);
                    List<CLS_NotificacionInfo> lstReturn = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        lstReturn = new List<CLS_NotificacionInfo>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lstReturn.Add(GetEntityObject(row));
                        }
                    }
                    return lstReturn;
                }
                else
                {
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        public List<CLS_NotificacionInfo> GetEntityObjectsUnseen()
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    // Unseen means live, not discarded, not archived and not read. As with the
                    // other equality tests, a NULL in any of these flags excludes the row.
                    String sSql = string.Format("SELECT * FROM {0} WHERE NUM_DOC>0 AND Descartado = 0 AND Archivado = 0 AND Leido=0", HeaderTableName);

                    DataTable dt = SqlHelper.ExecuteDatatable(sSql, ConnectionString);
                    List<CLS_NotificacionInfo> lstReturn = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        lstReturn = new List<CLS_NotificacionInfo>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lstReturn.Add(GetEntityObject(row));
                        }
                    }
                    return lstReturn;
                }
                else
                {
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectsUnseen: {0}", ex.Message));
            }
        }



        public CLS_NotificacionInfo GetEntityObject(DataRow Row)
        {
            try
            {
                // Maps one header-table row onto a CLS_NotificacionInfo. A column holding DBNull
                // leaves its property at the default. Columns are read by name, so the row must
                // contain every one of them, as SELECT * from the header table does. A row from
                // GetNotifications lacks IdAlerta and IdBitacora, and indexing it throws
                // ArgumentException, which surfaces wrapped.
                if (Row != null)
                {
                    CLS_NotificacionInfo NotificacionInfo = new CLS_NotificacionInfo();

                    if ((Row["NUM_DOC"] != DBNull.Value))
                    {
                        // NUM_DOC is parsed from its text form with int.Parse, so the stored value
                        // must render as a plain integer within int range.
                        NotificacionInfo.Id = int.Parse(Row["NUM_DOC"].ToString());
                    }
                    if ((Row["IdBitacora"] != DBNull.Value))
                    {
                        NotificacionInfo.IdBitacora = int.Parse(Row["IdBitacora"].ToString());
                    }
                    if ((Row["IdAlerta"] != DBNull.Value))
                    {
                        NotificacionInfo.IdAlerta = int.Parse(Row["IdAlerta"].ToString());
                    }
                    if ((Row["Archivado"] != DBNull.Value))
                    {
                        // A bit column arrives as bool. A numeric column converts with any nonzero
                        // value meaning true, so the "1" and "0" written by Insert come back as
                        // true and false.
                        NotificacionInfo.Archivado = Convert.ToBoolean(Row["Archivado"]);
                    }
                    if ((Row["Descartado"] != DBNull.Value))
                    {
                        NotificacionInfo.Descartado = Convert.ToBoolean(Row["Descartado"]);
                    }
                    if ((Row["Notificado"] != DBNull.Value))
                    {
                        NotificacionInfo.Notificado = Convert.ToBoolean(Row["Notificado"]);
                    }
                    if ((Row["Leido"] != DBNull.Value))
                    {
                        NotificacionInfo.Leido = Convert.ToBoolean(Row["Leido"]);
                    }

                    if ((Row["FHA_ALTA"] != DBNull.Value))
                    {
                        // FechaNotificacion is filled only from FHA_ALTA, the column the readers
                        // order by. Insert and Update never write it.
                        NotificacionInfo.FechaNotificacion = Convert.ToDateTime(Row["FHA_ALTA"]);
                    }
                    if ((Row["FechaMovil"] != DBNull.Value))
                    {
                        NotificacionInfo.FechaMovil = Convert.ToDateTime(Row["FechaMovil"]);
                    }
                    if ((Row["FechaEmail"] != DBNull.Value))
                    {
                        NotificacionInfo.FechaEmail = Convert.ToDateTime(Row["FechaEmail"]);
                    }
                    if ((Row["FechaLlamada"] != DBNull.Value))
                    {
                        NotificacionInfo.FechaLlamada = Convert.ToDateTime(Row["FechaLlamada"]);
                    }

                    if ((Row["IdNotificacionAsociada"] != DBNull.Value))
                    {
                        NotificacionInfo.IdNotificacionAsociada = Convert.ToInt32(Row["IdNotificacionAsociada"]);
                    }
                    if ((Row["MovilNotification"] != DBNull.Value))
                    {
                        NotificacionInfo.MovilNotification = Convert.ToBoolean(Row["MovilNotification"]);
                    }
                    if ((Row["EmailNotification"] != DBNull.Value))
                    {
                        NotificacionInfo.EmailNotification = Convert.ToBoolean(Row["EmailNotification"]);
                    }
                    if ((Row["CallNotification"] != DBNull.Value))
                    {
                        NotificacionInfo.CallNotification = Convert.ToBoolean(Row["CallNotification"]);
                    }

                    if ((Row["Entregado"] != DBNull.Value))
                    {
                        NotificacionInfo.Entregado = Convert.ToBoolean(Row["Entregado"]);
                    }



                    if ((Row["ObservacionMovil"] != DBNull.Value))
                    {
                        NotificacionInfo.ObservacionMovil = Row["ObservacionMovil"].ToString();
                    }
                    if ((Row["ObservacionEmail"] != DBNull.Value))
                    {
                        NotificacionInfo.ObservacionEmail = Row["ObservacionEmail"].ToString();
                    }
                    if ((Row["ObservacionCall"] != DBNull.Value))
                    {
                        NotificacionInfo.ObservacionCall = Row["ObservacionCall"].ToString();
                    }

                    if ((Row["IdsBitacora"] != DBNull.Value))
                    {
                        NotificacionInfo.IdsBitacora = Row["IdsBitacora"].ToString();
                    }

                    // Returns a new object on each call; nothing is cached or shared between rows.
                    return NotificacionInfo;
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

        public void MarkNotificationNotificado(int idBitacora)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    // Sets Notificado to 1 on every live row whose IdBitacora column equals
                    // idBitacora, whatever its IdAlerta. Rows that list the id only inside
                    // IdsBitacora are not touched. With no header table it returns without doing
                    // anything.
                    string Sql = string.Format("UPDATE {0} SET {1}={2} WHERE NUM_DOC>0 AND {3}={4}", HeaderTableName, "Notificado", 1, "IdBitacora", idBitacora);
                    SqlHelper.ExecuteNonQuery(Sql, ConnectionString);

                }
            }
            catch (Exception ex)
            {
                // Failures here are reported with the "MarkNotificationNeutro" prefix, so that is
                // the label to look for in logs.
                throw new Exception(string.Format("MarkNotificationNeutro: {0}", ex.Message));
            }
        }


        public List<CLS_NotificacionInfo> GetAllRegistersNotNotified()
        {
            try
            {
                // Notificado = 0 skips rows whose Notificado is NULL. HeaderTableName is used here
                // without a prior check.
                string sSql = $"SELECT * FROM {HeaderTableName} WHERE NUM_DOC > 0 AND Notificado = 0;";

                DataTable dt = SqlHelper.ExecuteDatatable(sSql, ConnectionString);
                List<CLS_NotificacionInfo> lstReturn = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    lstReturn = new List<CLS_NotificacionInfo>();
                    foreach (DataRow row in dt.Rows)
                    {
                        lstReturn.Add(GetEntityObject(row));
                    }
                }
                return lstReturn;
            }
            catch (Exception ex)
            {
                throw new Exception($"GetAllRegistersNotNotified: {ex.Message}");
            }
        }

        public DataTable GetNotifications(bool LoadByDate, DateTime fecha)
        {
            try
            {
                // Builds a display table rather than entity objects. A fresh CLS_MAESTRA resolves
                // the notification, alert and variable table names on every call, and the query
                // runs on CONFIG.SystemConnectionString directly.
                CLS_MAESTRA maestraDal = new CLS_MAESTRA();
                string HeaderTableReglas = maestraDal.GetHeaderTableName("TMAlertas");
                string HeaderTableVariables = maestraDal.GetHeaderTableName("TMVariables");
                string HeaderTableNotificaciones = maestraDal.GetHeaderTableName(CLS_Notificacion_DAL.BookName);

                StringBuilder strTSql = new StringBuilder();
                // Left joins keep notifications whose alert or variable row no longer exists.
                // Those rows show the placeholder texts in VariableName and ReglaName, and a
                // missing alert also leaves a.[User] NULL.
                strTSql.AppendLine("select n.NUM_DOC, n.FHA_ALTA, isnull(v.[Name],'[Regla asociada eliminada o Variable eliminada]') as VariableName, isnull(a.[Name], '[Regla Eliminada]') as ReglaName, ");
                // Format slots {3} to {6} hold the three channel flags and Entregado, each wrapped
                // in isnull(...,0) and aliased back to its own name. Slots {7} to {10} hold the
                // observations and Leido, returned raw. The trailing ", " joins this text to the
                // column list on the next line.
                strTSql.AppendFormat("n.{0}, n.{1}, n.{2}, isnull(n.{3},0) as {3}, isnull(n.{4},0) as {4}, isnull(n.{5},0) as {5}, isnull(n.{6},0) as {6}, n.{7}, n.{8}, n.{9}, n.{10}, ", "FechaMovil","FechaEmail","FechaLlamada","MovilNotification","EmailNotification","CallNotification","Entregado","ObservacionMovil","ObservacionEmail","ObservacionCall","Leido");
                strTSql.AppendLine(" Archivado, Descartado, a.[User] ");
                strTSql.AppendFormat("from {0} as n ", HeaderTableNotificaciones);
                strTSql.AppendFormat("left join {0} as a on a.NUM_DOC = n.IdAlerta ", HeaderTableReglas);
                strTSql.AppendFormat("left join {0} as v on a.IdVariable = v.NUM_DOC ", HeaderTableVariables);
                if (LoadByDate)
                {
                    // Date mode compares only the date part of FHA_ALTA with fecha, sent as
                    // yyyy-MM-dd text. Every live notification created that day is returned,
                    // archived and discarded ones included.
                    strTSql.AppendFormat("where n.NUM_DOC > 0 AND (cast(n.FHA_ALTA as Date) = cast('{0}' as Date));", fecha.ToString("yyyy-MM-dd"));
                }
                else
                {
                    // Default mode returns live rows that are not archived or discarded, treating
                    // NULL flags as 0, unlike the entity readers. Neither mode adds an ORDER BY.
                    strTSql.AppendLine("where n.NUM_DOC > 0 AND isnull(archivado,0) = 0 and isnull(descartado,0) = 0;");
                }
                // The DataTable is returned as SqlHelper produces it, with the aliased column
                // names above.
                return SqlHelper.ExecuteDatatable(strTSql.ToString(), CONFIG.SystemConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetNotifications: {0}", ex.Message));
            }
        }

        public List<string> FilterNotNotifiedIds(int idRegla, string idsBitacora)
        {
            try
            {
                // The result is an empty list, never null, when there is no header table or
                // nothing is new, unlike the other list readers.
                List<string> lstIds = new List<string>();

                // Returns which ids in idsBitacora have not yet appeared in the IdsBitacora column
                // of any row with IdAlerta = idRegla. The whole comparison runs on the server as
                // one batch.
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    StringBuilder strTSql = new StringBuilder();
                    // The batch runs inside a transaction. Its CATCH block rolls back but does not
                    // re-raise the error.
                    strTSql.Append("BEGIN TRY; ");
                    strTSql.Append("BEGIN TRANSACTION; ");
                    strTSql.Append("DECLARE @Ids nvarchar(max)=''; ");
                    strTSql.Append("CREATE TABLE #AllIds (ID NVARCHAR(100)); ");
                    strTSql.Append("CREATE TABLE #NewIds (ID NVARCHAR(100)); ");
                    // Variable concatenation across rows: each row prepends its IdsBitacora to
                    // what is gathered so far. A row whose IdsBitacora is NULL adds an empty
                    // entry, keeping the ids of the rows already read.
                    // Soft-deleted rows (negative NUM_DOC) are not excluded, so their ids still
                    // count as reported.
                    strTSql.AppendFormat("SELECT @Ids=ISNULL(IdsBitacora,'')+','+@Ids from {0} where IdAlerta={1}; ", HeaderTableName,idRegla);
                    // With rows for the rule holding IdsBitacora "4" and "5,7", @Ids becomes
                    // something like "5,7,4," (row order is not guaranteed). Empty pieces are
                    // dropped and duplicates removed, so #AllIds is {4,5,7}.
                    strTSql.Append("insert into #AllIds select distinct ID=value from STRING_SPLIT(@Ids,',') where value<>''; ");
                    // Doubling single quotes keeps the caller's text inside one T-SQL string
                    // literal, and null becomes empty. #NewIds is not made distinct, so "9,9"
                    // yields 9 twice. An empty input splits into one empty value, which never
                    // matches #AllIds, so it comes back as one empty string.
                    strTSql.AppendFormat("insert into #NewIds select value from STRING_SPLIT('{0}',','); ", (idsBitacora ?? string.Empty).Replace("'", "''"));
                    // Anti-join on text: with #NewIds {4,7,9} and #AllIds {4,5,7}, only "9" is
                    // returned. Ids compare as strings, so " 9" with a leading space does not
                    // match "9".
                    strTSql.Append("select #NewIds.ID from #NewIds left join #AllIds on #NewIds.ID=#AllIds.ID where #AllIds.ID is null; ");
                    strTSql.Append("IF OBJECT_ID('tempdb..#AllIds') IS NOT NULL DROP TABLE #AllIds; ");
                    strTSql.Append("IF OBJECT_ID('tempdb..#NewIds') IS NOT NULL DROP TABLE #NewIds; ");
                    strTSql.Append("COMMIT;");
                    strTSql.Append("END TRY ");
                    strTSql.Append("BEGIN CATCH; ");
                    strTSql.Append("ROLLBACK; ");
                    strTSql.Append("END CATCH; ");
                    DataTable dt = SqlHelper.ExecuteDatatable(strTSql.ToString(), ConnectionString);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            // Each result row carries one id string in its ID column.
                            lstIds.Add(row["ID"].ToString());
                        }
                    }
                }

                return lstIds;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("FilterNotNotifiedIds: {0}", ex.Message));
            }
        }

    }
}
