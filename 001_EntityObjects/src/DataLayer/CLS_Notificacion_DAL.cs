/*
 * Reads and updates notification records kept in "books", which are tables whose physical names
 * are looked up by book name through CLS_MAESTRA (GetHeaderTableName for header tables,
 * GetDetailTableName for detail rows). Queries are assembled as SQL text. User text goes through
 * EscapeSqlValue and id lists through ToIdList before being spliced in, and the SQL runs via
 * SqlHelper on CONFIG.SystemConnectionString. Read methods map each DataRow with GetEntityObject,
 * GetEntityObjectParam or GetEntityObjectLog, and return null rather than an empty list when no
 * rows come back. Most methods rethrow errors prefixed with the method name, while
 * ConfirmReceivedNotification and GetLastMonitorCheck return the error text as their result
 * instead.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TellMeCore.BusinessLayer;
using System.Xml;
using Request = LORVAVEX.EVRERA.BusinessLayer.CLS_ServerZeroClient.Request;
using System.Xml.Serialization;

namespace DataLayer
{
    public class CLS_Notificacion_DAL
    {
        /// <summary>
        /// BookName is the key used to look up the notifications table. HeaderTableName caches that
        /// lookup for GetNotificaciones, UpdateMasiveNotifications, ConfirmReceivedNotification and
        /// GetNotification; the other methods resolve it again on each call.
        /// </summary>
        public const string BookName = "TMNotificaciones";
        private CLS_MAESTRA MaestraDAL;
        private string HeaderTableName;

        /// <summary>
        /// If the notifications book cannot be resolved, construction still succeeds and
        /// HeaderTableName stays empty. Methods that depend on it then throw or report "No se
        /// encontro el book de notificaciones" when called.
        /// </summary>
        public CLS_Notificacion_DAL()
        {
            this.MaestraDAL = new CLS_MAESTRA();
            this.HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
        }

        /// <summary>
        /// Returns the notifications a user should currently see, meaning those neither discarded
        /// nor archived. All four books are resolved first, and the first one missing aborts with
        /// its own message before any SQL runs.
        /// </summary>
        public List<EntityObjects.CLS_NotificacionInfo> GetNotificaciones(string user)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                string variableBookName = MaestraDAL.GetHeaderTableName("TMVariables");
                if (string.IsNullOrEmpty(variableBookName))
                {
                    throw new Exception("No se encontro el book de variables");
                }

                string reglaBookName = MaestraDAL.GetHeaderTableName("TMAlertas");
                if (string.IsNullOrEmpty(reglaBookName))
                {
                    throw new Exception("No se encontro el book de reglas");
                }

                string notifyBookName = this.HeaderTableName;
                if (string.IsNullOrEmpty(notifyBookName))
                {
                    throw new Exception("No se encontro el book de notificaciones");
                }

                string bitacoraBookName = MaestraDAL.GetHeaderTableName("TMBitacora");
                if (string.IsNullOrEmpty(bitacoraBookName))
                {
                    throw new Exception("No se encontro el book de la bitacora");
                }

                sb = new StringBuilder();
                // Placeholder {9} appears twice so that isnull(n.IdEscalacionControl,0) keeps its
                // own column name; a NULL there therefore reaches GetEntityObject as 0. The
                // aliases VariableName, ReglaName, IdVariable and IdRegla supply the names
                // GetEntityObject reads.
                sb.AppendFormat("SELECT n.[{0}], b.[{1}],a.[{2}],v.[{3}] as VariableName,a.[{4}] as ReglaName, v.NUM_DOC as IdVariable,a.[{5}],  a.NUM_DOC as IdRegla, n.[{6}], n.[{7}], n.[{8}], isnull(n.[{9}],0) as [{9}], n.[{10}]", "NUM_DOC", "DateUpdate", "Status", "Name", "Name", "IdTemplate", "Leido", "IdBitacora", "IdsBitacora", "IdEscalacionControl", "Titulo");
                sb.AppendFormat(" FROM {0} as n ", notifyBookName);
                // Left joins keep a notification even when its rule, variable or log row is
                // missing; those columns come back NULL and are skipped during mapping.
                // getCountNotifications uses inner joins instead, and links the variable through
                // the log row rather than the rule.
                sb.AppendFormat(" left join {0} as a on n.IdAlerta = a.NUM_DOC ", reglaBookName);
                sb.AppendFormat(" left join {0} as v on a.IdVariable = v.NUM_DOC ", variableBookName);
                sb.AppendFormat(" left join {0} as b on n.IdBitacora = b.NUM_DOC  ", bitacoraBookName);
                // A row matches the user in either of two ways: the rule's User equals the user
                // and the notification has IdEscalacionControl = 0, or its AssociadedUser equals
                // the user. A NULL IdEscalacionControl fails "= 0", so such rows match only
                // through AssociadedUser. Quotes in the user name are doubled, so O'Neil becomes
                // 'O''Neil' inside the literal.
                sb.AppendFormat(" WHERE n.NUM_DOC>0 AND ((a.[{1}] = '{0}' AND n.[{2}]=0) OR (n.[{3}]='{0}')) AND isnull(n.[{4}],0)=0 AND isnull(n.[{5}],0)=0;", EscapeSqlValue(user), "User", "IdEscalacionControl", "AssociadedUser", "Descartado", "Archivado");
                
                DataTable dt = SqlHelper.ExecuteDatatable(sb.ToString(), CONFIG.SystemConnectionString);

                // Stays null when the query yields no rows, so callers must handle null as well as
                // a list.
                List<EntityObjects.CLS_NotificacionInfo> lista = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    lista = new List<EntityObjects.CLS_NotificacionInfo>();
                    foreach (DataRow drow in dt.Rows)
                    {
                        lista.Add(this.GetEntityObject(drow));
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getNotificaciones: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Counts with the same user, discarded and archived filter as GetNotificaciones, but over
        /// inner joins. A notification is counted only when its log, variable and rule rows all
        /// exist.
        /// </summary>
        public int getCountNotifications(string user)
        {
            try
            {

                string variableBookName = MaestraDAL.GetHeaderTableName("TMVariables");
                if (string.IsNullOrEmpty(variableBookName))
                {
                    throw new Exception("No se encontro el book de variables");
                }

                string reglaBookName = MaestraDAL.GetHeaderTableName("TMAlertas");
                if (string.IsNullOrEmpty(reglaBookName))
                {
                    throw new Exception("No se encontro el book de reglas");
                }

                // Resolves the table name again here rather than reading the cached
                // HeaderTableName.
                string notifyBookName = this.MaestraDAL.GetHeaderTableName(BookName);
                if (string.IsNullOrEmpty(notifyBookName))
                {
                    throw new Exception("No se encontro el book de notificaciones");
                }

                string bitacoraBookName = MaestraDAL.GetHeaderTableName("TMBitacora");
                if (string.IsNullOrEmpty(bitacoraBookName))
                {
                    throw new Exception("No se encontro el book de la bitacora");
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT count(1) ");
                sb.AppendFormat(" FROM {0} as n ", notifyBookName);
                sb.AppendFormat(" inner join {0} as b on n.IdBitacora = b.NUM_DOC  ", bitacoraBookName);
                sb.AppendFormat(" inner join {0} as v on b.IdVariable = v.NUM_DOC ", variableBookName);
                sb.AppendFormat(" inner join {0} as a on n.IdAlerta = a.NUM_DOC ", reglaBookName);
                sb.AppendFormat(" WHERE n.NUM_DOC>0 AND ((a.[{1}] = '{0}' AND n.[{2}]=0) OR (n.[{3}]='{0}')) AND isnull(n.[{4}],0)=0 AND isnull(n.[{5}],0)=0;", EscapeSqlValue(user), "User", "IdEscalacionControl", "AssociadedUser", "Descartado", "Archivado");

                object result = SqlHelper.ExecuteScalar(sb.ToString(), CONFIG.SystemConnectionString);
                // The result is parsed from its text form. A null or DBNull scalar yields 0.
                if (result != null && result != DBNull.Value)
                {
                    return int.Parse(result.ToString());
                }
                return 0;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getCountNotifications: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Same user filter and inner joins as getCountNotifications, but selects archived rows
        /// (Archivado = 1) that have not been discarded.
        /// </summary>
        public List<EntityObjects.CLS_NotificacionInfo> getNotificacionesArchivadas(string user)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                string variableBookName = MaestraDAL.GetHeaderTableName("TMVariables");
                if (string.IsNullOrEmpty(variableBookName))
                {
                    throw new Exception("No se encontro el book de variables");
                }
               
                string reglaBookName = MaestraDAL.GetHeaderTableName("TMAlertas");
                if (string.IsNullOrEmpty(reglaBookName))
                {
                    throw new Exception("No se encontro el book de reglas");
                }
                
                string notifyBookName = this.MaestraDAL.GetHeaderTableName(BookName);
                if (string.IsNullOrEmpty(notifyBookName))
                {
                    throw new Exception("No se encontro el book de notificaciones");
                }
               
                string bitacoraBookName = MaestraDAL.GetHeaderTableName("TMBitacora");
                if (string.IsNullOrEmpty(bitacoraBookName))
                {
                    throw new Exception("No se encontro el book de la bitacora");
                }

                sb = new StringBuilder();
                // This select has no Status alias for a.[Status] clash issues; VariableName,
                // ReglaName, IdEscalacionControl and Titulo are there because GetEntityObject reads
                // them by name.
                sb.AppendLine("SELECT n.NUM_DOC, b.DateUpdate,b.WeekUpdate,b.DayUpdate,b.HourUpdate,a.[Status],v.[Name] as Title,a.[Name] as [Message], v.[Resource],v.IdResource, v.NUM_DOC as IdVariable, b.[Value] as Valor, a.NUM_DOC as IdRegla, v.IdCalculatedReport, n.IdBitacora, v.MultiValue, n.Leido, n.IdsBitacora, v.[Name] as VariableName, a.[Name] as ReglaName, n.IdEscalacionControl, n.Titulo ");
                // Columns such as WeekUpdate, Valor, Resource and MultiValue are selected but not
                // read by GetEntityObject, which maps only the twelve names it looks up.
                sb.AppendFormat(" FROM {0} as n ", notifyBookName);
                sb.AppendFormat(" inner join {0} as b on n.IdBitacora = b.NUM_DOC  ", bitacoraBookName);
                sb.AppendFormat(" inner join {0} as v on b.IdVariable = v.NUM_DOC ", variableBookName);
                sb.AppendFormat(" inner join {0} as a on n.IdAlerta = a.NUM_DOC ", reglaBookName);

                sb.AppendFormat(" WHERE n.NUM_DOC>0 AND ((a.[{1}] = '{0}' AND n.[{2}]=0) OR (n.[{3}]='{0}')) AND isnull(n.[{4}],0)=0 AND isnull(n.[{5}],0)=1;", EscapeSqlValue(user), "User", "IdEscalacionControl", "AssociadedUser", "Descartado", "Archivado");

                
                DataTable dt = SqlHelper.ExecuteDatatable(sb.ToString(), CONFIG.SystemConnectionString);

                List<EntityObjects.CLS_NotificacionInfo> lista = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    lista = new List<EntityObjects.CLS_NotificacionInfo>();
                    foreach (DataRow drow in dt.Rows)
                    {
                        lista.Add(this.GetEntityObject(drow));
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getNotificacionesArchivadas: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Copies twelve columns by name: NUM_DOC, DateUpdate, Status, IdVariable, VariableName,
        /// IdRegla, ReglaName, Leido, IdBitacora, IdsBitacora, IdEscalacionControl and Titulo. A
        /// DataRow indexer throws ArgumentException for an absent column, so every SELECT feeding
        /// this must include all twelve. A DBNull column leaves the property at its default.
        /// </summary>
        public EntityObjects.CLS_NotificacionInfo GetEntityObject(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    EntityObjects.CLS_NotificacionInfo obj = new EntityObjects.CLS_NotificacionInfo();
                    if (Row["NUM_DOC"] != DBNull.Value)
                    {
                        obj.Id = int.Parse(Row["NUM_DOC"].ToString());
                    }
                    if (Row["DateUpdate"] != DBNull.Value)
                    {
                        // DateUpdate is kept as the text produced by ToString, so its format
                        // follows the current culture.
                        obj.DateUpdate = Row["DateUpdate"].ToString();
                    }
                    if (Row["Status"] != DBNull.Value)
                    {
                        obj.Status = int.Parse(Row["Status"].ToString());
                    }
                    if (Row["IdVariable"] != DBNull.Value)
                    {
                        obj.IdVariable = Convert.ToInt32(Row["IdVariable"].ToString());
                    }
                    if (Row["VariableName"] != DBNull.Value)
                    {
                        obj.VariableName = Row["VariableName"].ToString();
                    }
                    if (Row["IdRegla"] != DBNull.Value)
                    {
                        obj.IdRegla = Convert.ToInt32(Row["IdRegla"].ToString());
                    }
                    if (Row["ReglaName"] != DBNull.Value)
                    {
                        obj.ReglaName = Row["ReglaName"].ToString();
                    }
                    if (Row["Leido"] != DBNull.Value)
                    {
                        obj.Leido = Convert.ToInt32(Row["Leido"].ToString());
                    }
                    if (Row["IdBitacora"] != DBNull.Value)
                    {
                        obj.IdBitacora = int.Parse(Row["IdBitacora"].ToString());
                    }
                    // CountLog is the number of comma-separated log ids grouped into this
                    // notification. For example, "12,15,20" gives 3, while a single id, an empty
                    // string or NULL gives 1. Split keeps empty entries, so "12,15," gives 3.
                    if (Row["IdsBitacora"] != DBNull.Value)
                    {
                        string ids = Row["IdsBitacora"].ToString();
                        if (!string.IsNullOrEmpty(ids) && ids.Contains(","))
                        {
                            obj.CountLog = ids.Split(',').Length;
                        }
                        else { obj.CountLog = 1; }
                    }
                    else { obj.CountLog = 1; }

                    if (Row["IdEscalacionControl"] != DBNull.Value)
                    {
                        // IdEscalacionControl is exposed to callers as IdNotificacionAsociada.
                        obj.IdNotificacionAsociada = int.Parse(Row["IdEscalacionControl"].ToString());
                    }
                    if (Row["Titulo"] != DBNull.Value)
                    {
                        obj.Title = Row["Titulo"].ToString();
                    }
                    return obj;
                }
                else
                {
                    // A null row is reported through the catch below, so the message reads
                    // "GetEntityObject: No se recibio renglon...".
                    throw new Exception("No se recibio renglon para iniciar objecto");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Loads the name/value parameters stored in the log book's detail table for one log entry,
        /// matching on NUM_DOC = id. Because id is an int, only a number can reach the SQL text.
        /// Returns null when the entry has no parameters.
        /// </summary>
        public List<EntityObjects.CLS_NotifParametroInfo> GetEntityObjectParam(int id)
        {
            try
            {
                string detailBitacoraBookName = MaestraDAL.GetDetailTableName("TMBitacora");
                if (string.IsNullOrEmpty(detailBitacoraBookName))
                {
                    throw new Exception("No se encontro el book de la bitacora");
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("Select Nombre, Valor from {0} WHERE NUM_DOC={1}", detailBitacoraBookName,id);

                DataTable dt = SqlHelper.ExecuteDatatable(sb.ToString(), CONFIG.SystemConnectionString);

                List<EntityObjects.CLS_NotifParametroInfo> lista = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    lista = new List<EntityObjects.CLS_NotifParametroInfo>();
                    foreach (DataRow drow in dt.Rows)
                    {
                        lista.Add(this.GetEntityObjectParam(drow));
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectParam: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Maps one detail row; a DBNull Nombre or Valor leaves that property null.
        /// </summary>
        public EntityObjects.CLS_NotifParametroInfo GetEntityObjectParam(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    EntityObjects.CLS_NotifParametroInfo obj = new EntityObjects.CLS_NotifParametroInfo();
                    if (Row["Nombre"] != DBNull.Value)
                    {
                        obj.Nombre = Row["Nombre"].ToString();
                    }
                    if (Row["Valor"] != DBNull.Value)
                    {
                        obj.Valor = Row["Valor"].ToString();
                    }
                    return obj;
                }
                else
                {
                    throw new Exception("Se esperaba un DataRow");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectParam: {0}", ex.Message));
            }
        }


        public List<EntityObjects.CLS_NotifBitacoraInfo> GetLogsByGroupNotify(int id)
        {
            try
            {
                string bitacoraBookName = MaestraDAL.GetHeaderTableName("TMBitacora");
                if (string.IsNullOrEmpty(bitacoraBookName))
                {
                    throw new Exception("No se encontro el book de la bitacora");
                }

                string notificacionesBookName = this.MaestraDAL.GetHeaderTableName(BookName);
                if (string.IsNullOrEmpty(notificacionesBookName))
                {
                    throw new Exception("No se encontro el book de notificaciones");
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("DECLARE @ids nvarchar(500); ");
                sb.AppendLine("DECLARE @sql nvarchar(max); ");
                sb.AppendFormat("select @ids = IdsBitacora from {0} where NUM_DOC = {1}; ", notificacionesBookName, id);
                sb.AppendFormat("set @sql = 'SELECT * from {0} where num_doc in (' + @ids + ')' ", bitacoraBookName);
                sb.AppendLine("exec sp_executesql @sql ");

                DataTable dt = SqlHelper.ExecuteDatatable(sb.ToString(), CONFIG.SystemConnectionString);

                List<EntityObjects.CLS_NotifBitacoraInfo> lista = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    lista = new List<EntityObjects.CLS_NotifBitacoraInfo>();
                    foreach (DataRow drow in dt.Rows)
                    {
                        // Each mapped log row runs one or two more queries inside
                        // GetEntityObjectLog, so cost grows with the number of logs.
                        lista.Add(this.GetEntityObjectLog(drow));
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetLogsByGroupNotify: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Expects NUM_DOC, DateUpdate, Value and IdVariable among the log columns, which the
        /// SELECT * in GetLogsByGroupNotify supplies. Convert.ToDateTime throws if DateUpdate is
        /// not a date.
        /// </summary>
        public EntityObjects.CLS_NotifBitacoraInfo GetEntityObjectLog(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    EntityObjects.CLS_NotifBitacoraInfo obj = new EntityObjects.CLS_NotifBitacoraInfo();
                    if (Row["NUM_DOC"] != DBNull.Value)
                    {
                        obj.Id = Convert.ToInt32(Row["NUM_DOC"]);
                    }
                    if (Row["DateUpdate"] != DBNull.Value)
                    {
                        obj.Fecha = Convert.ToDateTime(Row["DateUpdate"]);
                    }
                    if (Row["Value"] != DBNull.Value)
                    {
                        obj.Valor = Row["Value"].ToString();
                    }

                    if (Row["NUM_DOC"] != DBNull.Value)
                    {
                        // Parameters are fetched by the log's own id. When NUM_DOC is NULL,
                        // Parametros stays at its default and Identificador ends up empty.
                        obj.Parametros = GetEntityObjectParam(obj.Id);
                    }

                    // Identificador is the value of the parameter whose Nombre equals the
                    // variable's GroupLabelId, compared after trimming and upper-casing. For
                    // example, GroupLabelId " Folio " with parameter FOLIO = "A-7" gives "A-7". No
                    // parameters, no IdVariable, a blank GroupLabelId or no matching name all give
                    // "".
                    if (obj.Parametros != null && obj.Parametros.Count > 0 && Row["IdVariable"] != DBNull.Value)
                    {
                        // The variables table is resolved again for every log row.
                        string variableBookName = MaestraDAL.GetHeaderTableName("TMVariables");
                        object valor = SqlHelper.ExecuteScalar(string.Format("SELECT top 1 GroupLabelId FROM {0} WHERE NUM_DOC={1}", variableBookName, Row["IdVariable"].ToString()), CONFIG.SystemConnectionString);
                        if (valor != null && !string.IsNullOrWhiteSpace(valor.ToString()) && obj.Parametros.Any(x => x.Nombre.ToUpper() == valor.ToString().Trim().ToUpper()))
                        {
                            obj.Identificador = obj.Parametros.Find(x => x.Nombre.ToUpper() == valor.ToString().Trim().ToUpper()).Valor;
                        }
                        else
                        {
                            obj.Identificador = "";
                        }
                    }
                    else
                    {
                        obj.Identificador = "";
                    }

                    return obj;
                }
                else
                {
                    throw new Exception("Se esperaba un DataRow");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectLog: {0}", ex.Message));
            }
        }


        /// <summary>
        /// Sets the flag column named by accion to 1 for every notification id in data; for
        /// example, accion "Leido" with data "3,4" updates ids 3 and 4. Returns true on success and
        /// throws otherwise, never returning false.
        /// </summary>
        public bool UpdateMasiveNotifications(string accion, string data)
        {
            try
            {

                if (!string.IsNullOrEmpty(accion) && !string.IsNullOrEmpty(data))
                {
                    if (!string.IsNullOrEmpty(HeaderTableName))
                    {
                        // accion is spliced in as a column name, so only letters, digits and
                        // underscores are accepted. Ids pass through ToIdList, which throws on any
                        // non-numeric entry.
                        if (!accion.All(c => char.IsLetterOrDigit(c) || c == '_'))
                        {
                            throw new Exception("Accion no valida");
                        }
                        string sql = string.Format("update {0} set {1}=1 WHERE NUM_DOC in ({2})", HeaderTableName, accion, ToIdList(data));
                        SqlHelper.ExecuteNonQuery(sql, CONFIG.SystemConnectionString);
                        return true;
                    }
                    else
                    {
                        throw new Exception("No se encontro el book de notificaciones");
                    }
                }
                else
                {
                    throw new Exception("No se recibieron los datos completos");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("UpdateMasiveNotifications: {0}", ex.Message));
            }
        }



        /// <summary>
        /// Marks the listed notifications as delivered (Entregado = 1). Failures, including null,
        /// empty or non-numeric ids, come back as the returned string rather than an exception, so
        /// callers must inspect the text.
        /// </summary>
        public string ConfirmReceivedNotification(string ids)
        {
            try
            {
                string sql = string.Empty;
                string response = string.Empty;

                if (string.IsNullOrEmpty(HeaderTableName))
                {
                    throw new Exception("No se encontro el book de notificaciones.");
                }

                string[] _datos = ids.Split(',');

                if (_datos != null && _datos.Length > 0)
                {
                    sql = string.Format("update {0} set Entregado=1 WHERE NUM_DOC in ({1})", HeaderTableName, ToIdList(ids));
                    SqlHelper.ExecuteNonQuery(sql, CONFIG.SystemConnectionString);
                }
                else
                {
                    return "Ningun id recibido.";
                }

                response = "Confirmación recibida exitosamente";

                return response;
            }
            catch (Exception ex)
            {
                return string.Format("ConfirmReceivedNotification: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Returns the raw LastMonitorCheck scalar from the first configuration row with NUM_DOC
        /// &gt; 0. On failure it returns an error string instead, so the result type alone does not
        /// show which happened.
        /// </summary>
        public object GetLastMonitorCheck()
        {
            try
            {

                string configBookName = MaestraDAL.GetHeaderTableName("TMConfiguracion");
                if (string.IsNullOrEmpty(configBookName))
                {
                    throw new Exception("No se encontro el book de configuracion.");
                }

                // "top 1" has no ORDER BY, so if several rows qualify, which one is read is not
                // defined by the query.
                string sql = string.Format("select top 1 LastMonitorCheck from {0} WHERE NUM_DOC>0", configBookName);

                return SqlHelper.ExecuteScalar(sql, CONFIG.SystemConnectionString);

            }
            catch (Exception ex)
            {
                return string.Format("GetLastMonitorCheck: {0}", ex.Message);
            }
        }

        #region tellme efficient
        /// <summary>
        /// Copies an existing notification into a new record tied to another log entry. The source
        /// is loaded through CLS_Notificacion_BAL. Its Id is cleared, it is pointed at IdBitacora,
        /// and the grouped ids, archive and discard flags, and per-channel flags and observations
        /// are reset before saving. Returns true when Save returns a non-zero document number, and
        /// false when the source is not found or Save returns 0.
        /// </summary>
        public bool ExtractNotification(int IdNotificacion, int IdBitacora)
        {
            try
            {
                CLS_Notificacion_BAL obj = new CLS_Notificacion_BAL();
                var param = obj.GetEntityObject((long)IdNotificacion);

                if (param != null)
                {
                    param.Id = 0;
                    param.IdBitacora = IdBitacora;
                    param.IdsBitacora = string.Empty;
                    param.Archivado = false;
                    param.Descartado = false;
                    param.ObservacionMovil = string.Empty;
                    param.EmailNotification = false;
                    param.ObservacionEmail = string.Empty;
                    param.MovilNotification = false;
                    param.ObservacionCall = string.Empty;
                    param.CallNotification = false;

                    int num_doc = obj.Save(param);
                    if (num_doc != 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ExtractNotification: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Deserializes a JSON request and runs notification processing on the table it carries. A
        /// Description of "SKIP" (trimmed, any case) sets skipProcessRunning. Data, when present,
        /// is read as DataSet XML and only its first table is used. When Data is null or has no
        /// tables, dt is passed on as null.
        /// </summary>
        public EntityObjects.CLS_ResponseInfo ProcessNotificationByRequest(string Request)
        {
            try
            {
                DataTable dt = null;

                Request oRequest = LORVAVEX.EVRERA.BusinessLayer.CLS_Json.DeserializeObject(Request, typeof(Request)) as Request;
                if (oRequest == null)
                {
                    throw new Exception("Solicitud no se pudo deserializar correctamente.");
                }
                bool skipProcessRunning = (!string.IsNullOrEmpty(oRequest.Description) && oRequest.Description.Trim().ToUpper().Equals("SKIP"));
                if (oRequest.Data != null)
                {
                    var ds = new DataSet();
                    var stringReader = new System.IO.StringReader(oRequest.Data);
                    // DTD processing is prohibited and no resolver is set, so the XML cannot pull
                    // in external definitions.
                    var xmlReader = XmlReader.Create(stringReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
                    ds.ReadXml(xmlReader);

                    if (ds.Tables.Count > 0)
                    {
                        dt = ds.Tables[0];
                    }
                }

                string msg = string.Empty;
                CLS_MonitorProcess_BAL oProcess = new CLS_MonitorProcess_BAL(false, false);
                // The monitor process gets the application's root path for LoadConnections, then
                // InitObjects, and only then processes the request, in this order.
                oProcess.LoadConnections(System.Web.Hosting.HostingEnvironment.MapPath("~"));
                oProcess.InitObjects();
                bool response = oProcess.ProcessNotificationByRequest(dt, out msg, skipProcessRunning);

                EntityObjects.CLS_ResponseInfo result = new EntityObjects.CLS_ResponseInfo();
                result.OK = response;
                result.Description = msg;
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ProcessNotificationByRequest: {0}", ex.Message));
            }
        }
        #endregion

        /// <summary>
        /// Returns every column of one notification. The NUM_DOC &gt; 0 filter means an id of 0 or
        /// below yields an empty table. Errors are rethrown with only their message.
        /// </summary>
        public DataTable GetNotification(int id)
        {
            try
            {

                string sql = string.Empty;

                if (string.IsNullOrEmpty(HeaderTableName))
                {
                    throw new Exception("No se encontro el book de notificaciones.");
                }

                sql = string.Format("select * from {0} WHERE NUM_DOC >0 and NUM_DOC={1}", HeaderTableName,id);
                SqlHelper.ExecuteNonQuery(sql, CONFIG.SystemConnectionString);

                DataTable dt = SqlHelper.ExecuteDatatable(sql.ToString(), CONFIG.SystemConnectionString);

                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Trims and parses each comma-separated item as a long, then rejoins them; for example, "
        /// 7, 08 " becomes "7,8". An empty item or non-numeric text throws FormatException, too
        /// large a number throws OverflowException, and a null input throws.
        /// </summary>
        private static string ToIdList(string values)
        {
            return string.Join(",", values.Split(',').Select(x => long.Parse(x.Trim()).ToString()));
        }
    }
}
