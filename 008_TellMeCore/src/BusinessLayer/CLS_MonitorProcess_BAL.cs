/*
 * Runs the monitoring cycle for configured variables. It runs each variable's stored procedure or
 * takes rows supplied by a caller, and saves each result row as a log entry with named parameters.
 * It then checks the values against the variable's alert rules, stores and pushes notifications,
 * and later resends them by push, email or phone call according to user preferences. The schedule
 * lives in an XML file next to the executable, holding each variable's id, next-run time and last
 * status message; RunUpdateVariables reads it, ProcessVariable updates it, and LoadXMLDataSet
 * rebuilds it from the database when it is missing or unreadable. LoadConnections fills the
 * process-wide global configuration and binds every helper to one connection string, so it must
 * run before anything else; the constructor does this. Most public methods catch their own errors
 * and write them to a daily text file instead of throwing, so a failure in one variable or
 * notification does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json;
using LORVAVEX.EVRERA.DataAccess;
using TellMeCore.EntityObjects;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer;
using LORVAVEX.EVRERA.Classes;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Holds one instance of each helper business class, all bound to the same connection string,
    /// plus a long-lived connection object for the monitored server. LoadConnections replaces these
    /// fields whenever it runs.
    /// </summary>
    public class CLS_MonitorProcess_BAL
    {
        /// <summary>
        /// Schedule file name, combined with MainPath; every XML method reads and rewrites this one
        /// file in full.
        /// </summary>
        private const string FileName = "TMData.xml";
        /// <summary>
        /// The helpers below are created by LoadConnections. If reading the configuration throws
        /// first, they stay null and later calls fail inside their own try blocks, which log the
        /// error.
        /// </summary>
        private CLS_Variable_BAL VariableBAL;
        private CLS_Alerta_BAL AlertaBAL;
        private CLS_Notificacion_BAL NotificacionBAL;
        private CLS_Bitacora_BAL BitacoraBAL;
        /// <summary>
        /// Connection to the monitored server. ServerZeroConnect compares its HostName and Port
        /// with the stored configuration and reconnects only when they differ.
        /// </summary>
        private CLS_ServerZeroConnection ServerZero;
        private CLS_ConfiguracionBAL ConfiguracionBAL;
        /// <summary>
        /// Set from the global configuration's system connection string by LoadConnections;
        /// IsDBAvaliable treats an empty value as unavailable.
        /// </summary>
        public string ConnectionString { get; set; }


        /// <summary>
        /// Application base directory, captured once per instance; the schedule file lives here,
        /// while WriteOnLog computes the same base path on its own.
        /// </summary>
        readonly string MainPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Loads the configuration at once, so a new instance is ready to use unless that read
        /// failed, which is only logged.
        /// </summary>
        public CLS_MonitorProcess_BAL()
        {
            LoadConnections();
        }

        /// <summary>
        /// Reads the configuration into the process-wide global object, copies three connection
        /// strings onto its named slots, then rebuilds every helper with the system connection
        /// string.
        /// </summary>
        public void LoadConnections(string path = "")
        {
            try
            {
                // With a path the configuration is read from that location; otherwise the
                // single-argument constructor decides where it comes from.
                if (!string.IsNullOrEmpty(path))
                    LORVAVEX.EVRERA.GLOBAL.CONFIG = new LORVAVEX.EVRERA.BusinessLayer.CLS_Config99("Lorvavex", path);
                else
                    LORVAVEX.EVRERA.GLOBAL.CONFIG = new LORVAVEX.EVRERA.BusinessLayer.CLS_Config99("Lorvavex");
                LORVAVEX.EVRERA.GLOBAL.CONFIG.Read();
                // These assignments change the global configuration seen by every other component
                // in the process, not only this class; the book slot receives the system
                // connection string.
                LORVAVEX.EVRERA.GLOBAL.CONFIG.CONN_STRING_SIST = LORVAVEX.EVRERA.GLOBAL.CONFIG.EstuderConnectionString;
                LORVAVEX.EVRERA.GLOBAL.CONFIG.CONN_STRING_PASS = LORVAVEX.EVRERA.GLOBAL.CONFIG.PassConnectionString;
                LORVAVEX.EVRERA.GLOBAL.CONFIG.CONN_STRING_BOOK = LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString;


                // Every helper below shares this one string, so they all work against the same
                // database.
                ConnectionString = LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString;
                VariableBAL = new CLS_Variable_BAL() { ConnectionString = ConnectionString };
                AlertaBAL = new CLS_Alerta_BAL() { ConnectionString = ConnectionString };
                NotificacionBAL = new CLS_Notificacion_BAL() { ConnectionString = ConnectionString };
                BitacoraBAL = new CLS_Bitacora_BAL() { ConnectionString = ConnectionString };
                ConfiguracionBAL = new CLS_ConfiguracionBAL() { ConnectionString = ConnectionString };
                // Created without host or port; ServerZeroConnect assigns them later from the
                // stored configuration.
                ServerZero = new CLS_ServerZeroConnection();
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown. Helpers assigned before the failing step
                // hold new instances, while later ones keep their previous values or stay null.
                WriteOnLog(string.Format("LoadConnection: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Probes the database by opening and closing a real connection; any exception, such as an
        /// unreachable server or rejected login, yields false rather than propagating.
        /// </summary>
        public bool IsDBAvaliable()
        {
             try
            {
                if (!string.IsNullOrEmpty(ConnectionString))
                {
                    SqlConnection conn = new SqlConnection(ConnectionString);
                    conn.Open();
                    conn.Close();
                    conn.Dispose();
                    // If the helpers were never built, for example because LoadConnections failed
                    // after the connection string was set, they are built now that the database
                    // answers.
                    if (VariableBAL == null)
                        LoadConnections();
                    return true;
                }
                // An empty connection string counts as unavailable without any connection attempt.
                return false;
            }
            catch (Exception )
            {
                return false;
            }
        }
         
        /// <summary>
        /// Records in the configuration store that the monitor has just checked in. It uses its own
        /// helper instance and swallows every error, so a failed write leaves no trace, not even in
        /// the log.
        /// </summary>
        public void UpdateLastVerify()
        {
            try
            {
                CLS_ConfiguracionBAL ConfiguracionBAL = new CLS_ConfiguracionBAL() { ConnectionString = ConnectionString };
                ConfiguracionBAL.UpdateLastMonitorCheck();
            }
            catch (Exception )
            {

            }
        }

        /// <summary>
        /// Scheduler entry point: processes each variable whose next-run time in the schedule file
        /// has arrived.
        /// </summary>
        public void RunUpdateVariables()
        {
            try
            {
                // The schedule file is created from the database first if it does not exist yet.
                List<Tuple<Int16, DateTime, String>> ListVar = LoadXmlVariables();
                // Entries with an empty NEXT were loaded as DateTime.MaxValue, so immediate and
                // by-request variables are never picked here. An entry due at 10:00 is picked by a
                // run at 10:05, and so is any later run until its time is moved forward.
                List<Tuple<Int16, DateTime, String>> ListVarNext = (ListVar != null && ListVar.Count > 0) ? ListVar.FindAll(x => x.Item2 <= DateTime.Now) : null;
                if (ListVarNext != null && ListVarNext.Count > 0)
                {
                    foreach (var Var in ListVarNext)
                    {
                        // returnError is false, so ProcessVariable logs and records its own
                        // failure and the loop goes on with the next variable.
                        ProcessVariable(Var.Item1, false);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteOnLog(string.Format("RunUpdateVariables: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Funcion que se ocupa principalmente en el monitor, ya que esta función recibe la variable sin importar si es eventual o solicitud, 
        /// luego verifica si tiene un sp o no configuraco, si lo tiene ejecuta y según los resultado devuelve distintos datatables
        /// Cuando el datatable llega, este se recorre para insertar cada registro en la bitacora, junto con las columnas, las cuales serán usadas
        /// después como parámetros, en la url o mensaje que se imprime en la notificación para compartir información
        /// </summary>
        public void ProcessVariable(int idVariable, bool returnError)
        {
            try
            {
                
                // Checks run in this order: a missing variable, an immediate variable and a
                // by-request variable without a stored procedure each throw before any data is
                // read. A by-request variable that has a stored procedure passes.
                CLS_VariableInfo VariableInfo = VariableBAL.GetEntityObject(idVariable);
                if (VariableInfo == null)
                    throw new Exception(string.Format("No existe la variable {0}", idVariable));
                else if (VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata)
                    throw new Exception(string.Format("No se puede actualizar la variable {0}. Su configuracion es eventual.", idVariable));
                else if (VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud &&
                    string.IsNullOrEmpty(VariableInfo.StoreProcedure))
                    throw new Exception(string.Format("No se puede actualizar la variable {0}. Su configuracion es por solicitud, se esperaba una tabla adjunta o un sp.", idVariable));

                // This progress message stays in the schedule file if processing ends before one
                // of the final messages below is written.
                UpdateMensajeOnXML(idVariable, string.Format("Actualizado {0}.", VariableInfo.Name));
                List<CLS_BitacoraInfo> ListBitacora = null;
                // False means the stored procedure failed or returned nothing usable for a
                // single-value variable; true with a null list means there was nothing to log.
                bool _actualizado = UpdateValueVar(VariableInfo, out ListBitacora);
                DateTime NextUpdate;
                if (_actualizado == true)
                {
                    // The next run comes from the variable's configured frequency; only successful
                    // runs advance the schedule this way.
                    NextUpdate = CLS_Variable_BAL.getNextUpdateVariable(VariableInfo);
                    if (ListBitacora != null && ListBitacora.Count > 0)
                    {
                        // Grouped multi-value variables send one notification per rule covering
                        // all matching rows; otherwise each log entry is checked and notified on
                        // its own.
                        if (VariableInfo.MultiValue && VariableInfo.NotificationGroup)
                            CheckRulesAndNotify(ListBitacora);
                        else
                        {
                            foreach (var Bitacora in ListBitacora)
                            {
                                CheckRulesAndNotify(Bitacora);
                            }
                        }
                    }
                }
                else
                    NextUpdate = DateTime.Now.AddMinutes(15);

                // By-request variables keep an empty NEXT so that RunUpdateVariables never runs
                // them. Failed runs of other variables come back after 15 minutes, so a failure at
                // 10:00 is due again at 10:15.
                if (VariableInfo.Frecuency != CLS_VariableInfo.Frecuencia.PorSolicitud)
                    UpdateNextUpdateOnXML(idVariable, NextUpdate);

                // The timestamp uses day-month-two-digit-year and a 12-hour clock with the current
                // culture's AM/PM designator.
                if (_actualizado)
                    UpdateMensajeOnXML(idVariable, string.Format("Actualizado correctamente el: {0}", DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt")));
                else
                    UpdateMensajeOnXML(idVariable, string.Format("Variable no se pudo actualizar correctamente, se reintentara en 15 minutos [{0}]", NextUpdate.ToString("hh:mm:ss")));


            }
            catch (Exception ex)
            {
                // The error text replaces the status message in the schedule file and is logged;
                // it is rethrown only when the caller asked for that with returnError.
                UpdateMensajeOnXML(idVariable, ex.Message);
                WriteOnLog(string.Format("ProcessVariable: {0}", ex.Message));
                if (returnError)
                    throw new Exception(string.Format("ProcessVariable: {0}", ex.Message));
            }
        }

       
        /// <summary>
        /// Runs the variable's stored procedure and turns each returned row into a saved log entry,
        /// with the numeric value from column 0 and named parameters from the other columns. It
        /// returns true with a null list when there is no stored procedure or a multi-value
        /// variable got nothing back, and false after logging any error.
        /// </summary>
        public bool UpdateValueVar(CLS_VariableInfo VariableInfo, out List<CLS_BitacoraInfo> ListBitacora)
        {
            try
            {
                ListBitacora = null;
                CLS_Variable_BAL VariableBAL = new CLS_Variable_BAL();
                // Without a positive id or a stored procedure the method does nothing but still
                // reports success, leaving ListBitacora null.
                if (VariableInfo.Id > 0 && !string.IsNullOrEmpty(VariableInfo.StoreProcedure))
                {
                    // Runs without parameters against the system connection string of the global
                    // configuration rather than the ConnectionString property; LoadConnections
                    // sets both from the same value.
                    DataTable dtable = SqlHelper.GetTableFromStoredProcedure(VariableInfo.StoreProcedure, null, LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString,999);
                    // Only the first row's column 0 is checked for null. A later row with null
                    // there makes Convert.ToInt32 throw, which ends the whole batch with false
                    // even though earlier rows were already saved.
                    if (dtable != null && dtable.Rows.Count > 0 && dtable.Rows[0][0] != DBNull.Value)
                    {
                        ListBitacora = new List<CLS_BitacoraInfo>();
                        foreach (DataRow row in dtable.Rows)
                        {
                            // Convert.ToInt32 rounds fractional values to the nearest even integer
                            // on ties, so 2.5 becomes 2 and 3.5 becomes 4; non-numeric text
                            // throws.
                            int Value = Convert.ToInt32(row[0]);
                            // The week number follows the current culture's first day and week
                            // rule, so the same date can get a different week on machines with
                            // different regional settings.
                            CultureInfo cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
                            Calendar calendar = cultureInfo.Calendar;
                            #region ACTUALIZAR BITACORA
                            // DateTime.Now is read separately for each field, so an entry built
                            // right at a minute or day boundary can show slightly different
                            // moments across fields.
                            CLS_BitacoraInfo BitacoraInfo = new CLS_BitacoraInfo()
                            {
                                IdVariable = VariableInfo.Id,
                                DateUpdate = DateTime.Now,
                                WeekUpdate = calendar.GetWeekOfYear(DateTime.Now, cultureInfo.DateTimeFormat.CalendarWeekRule, cultureInfo.DateTimeFormat.FirstDayOfWeek),
                                DayUpdate = DateTime.Now.ToString("dddd"),
                                HourUpdate = DateTime.Now.ToString("hh:mm tt"),
                                Value = Value,
                            };

                            List<CLS_BitacoraParametroInfo> Parametros = null;
                            // Columns after the first become parameters named after the column.
                            // Null cells are skipped, so rows from the same procedure can carry
                            // different numbers of parameters.
                            if (dtable.Columns.Count > 1)
                            {
                                Parametros = new List<CLS_BitacoraParametroInfo>();
                                for(int i=1; i<dtable.Columns.Count; i++)
                                {
                                    if (row[dtable.Columns[i].ColumnName] != DBNull.Value)
                                    {
                                        CLS_BitacoraParametroInfo Parametro = new CLS_BitacoraParametroInfo()
                                        {
                                            Nombre = dtable.Columns[i].ColumnName,
                                            Valor = row[dtable.Columns[i].ColumnName].ToString()
                                        };
                                        DateTime dt;
                                        // Values that parse as dates are stored in the sortable
                                        // layout yyyy-MM-ddTHH:mm:ss, so stored parameters compare
                                        // as text in one fixed layout. Parsing uses the current
                                        // culture, so short texts such as "3/4" can also be taken
                                        // as dates.
                                        if (DateTime.TryParse(Parametro.Valor, out dt))
                                            Parametro.Valor = dt.ToString("s");

                                        Parametros.Add(Parametro);
                                    }
                                }
                            }
                            BitacoraInfo.Parametros = Parametros;


                            // Multi-value variables use the insert-if-absent save and keep the id
                            // it returns; single-value variables use the plain Save.
                            if (VariableInfo.MultiValue)
                                BitacoraInfo.Id = BitacoraBAL.SaveOnlyIfNotExist(BitacoraInfo);
                            else
                                BitacoraBAL.Save(BitacoraInfo);

                            // When no id came back, it waits one second and takes the newest log
                            // id for the variable, which is whatever entry for that variable is
                            // newest at that moment.
                            if (BitacoraInfo.Id == 0)
                            {
                                Thread.Sleep(1000);
                                BitacoraInfo.Id = BitacoraBAL.GetLastIdBitacora(VariableInfo.Id);
                            }


                            ListBitacora.Add(BitacoraInfo); 
                            #endregion
                        }
                    }
                    else if (!VariableInfo.MultiValue)
                        throw new Exception("Error al recuperar informacion de la variable. El store procedure no regreso la información requerida.");
                }
                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as false with a null list; ProcessVariable then
                // schedules a retry 15 minutes later.
                WriteOnLog("UpdateValueVar: " + ex.Message);
                ListBitacora = null;
                return false;
            }
        }

        /// <summary>
        /// Checks one log entry against every active rule of its variable. For each rule it meets,
        /// it pushes and stores a notification unless an equivalent one already exists. Each rule
        /// runs in its own try block, so one failing rule doesn't stop the others.
        /// </summary>
        public void CheckRulesAndNotify(CLS_BitacoraInfo BitacoraInfo)
        {
            try
            {
                // The variable and its rules are fetched from the database again for each entry,
                // so looping over many entries repeats these reads.
                CLS_VariableInfo VariableInfo = VariableBAL.GetEntityObject(BitacoraInfo.IdVariable);
                List<CLS_AlertaInfo> ListAlerta = AlertaBAL.GetEntityObjectsByIdVariable(BitacoraInfo.IdVariable);
                string MensajeErrorPushService = string.Empty;
                if (BitacoraInfo != null && ListAlerta != null && ListAlerta.Count > 0)
                {
                    foreach (CLS_AlertaInfo AlertaRule in ListAlerta)
                    {
                        try
                        {
                            // Inactive rules are skipped; EvaluateValue receives the entry's
                            // integer value, the rule's operator and its limit.
                            if (AlertaRule.Active && CLS_Alerta_BAL.EvaluateValue(BitacoraInfo.Value, AlertaRule.Operator, AlertaRule.Limite))
                            {
                                // Starts as a new record. If an earlier notification matches
                                // below, this variable switches to that record, which is then not
                                // saved again.
                                CLS_NotificacionInfo _NotificationInfo = new CLS_NotificacionInfo()
                                {
                                    IdAlerta = AlertaRule.Id,
                                    IdBitacora = BitacoraInfo.Id,
                                    Archivado = false,
                                    Descartado = false,
                                    Notificado = true,
                                    MovilNotification = false,
                                    CallNotification = false,
                                    EmailNotification = false
                                };

                                List<CLS_NotificacionInfo> notificationList = null;

                                // Multi-value variables consider only notifications for this rule
                                // and this log entry; single-value ones consider every
                                // notification returned for the rule.
                                if (VariableInfo.MultiValue)
                                {
                                    notificationList = NotificacionBAL.GetAllNotificationsByIdAlerta(AlertaRule.Id, BitacoraInfo.Id);
                                }
                                else
                                {
                                    notificationList = NotificacionBAL.GetNotificationsByIdAlerta(AlertaRule.Id);
                                }

                                bool alreadyNotified = false;
                                if (notificationList != null && notificationList.Count > 0)
                                {

                                    foreach (var notification in notificationList)
                                    {

                                        // An entry without parameters counts as already notified
                                        // as soon as the rule has any notification in this list.
                                        if (BitacoraInfo != null && (BitacoraInfo.Parametros == null || BitacoraInfo.Parametros.Count == 0))
                                        {
                                            _NotificationInfo = notification;
                                            alreadyNotified = true;
                                            break;
                                        }

                                        // With parameters, a match needs the saved entry to have
                                        // the same number of parameters, with every name and value
                                        // pair of the incoming entry present. For example,
                                        // incoming {Sucursal=3, Fecha=…} matches a saved entry
                                        // with the same two pairs in any order, but not one with
                                        // Sucursal=4.
                                        CLS_BitacoraInfo bitacoraNotifiSaved = BitacoraBAL.GetEntityObject(notification.IdBitacora);
                                        if (bitacoraNotifiSaved != null && bitacoraNotifiSaved.Parametros != null
                                            && BitacoraInfo.Parametros.Count == bitacoraNotifiSaved.Parametros.Count)
                                        {
                                            alreadyNotified = true;
                                            foreach (var item in BitacoraInfo.Parametros)
                                            {
                                                if (!bitacoraNotifiSaved.Parametros.Any(x => x.Nombre == item.Nombre && x.Valor == item.Valor))
                                                {
                                                    alreadyNotified = false;
                                                    break;
                                                }
                                            }

                                            if (alreadyNotified)
                                            {
                                                _NotificationInfo = notification;
                                                break;
                                            }

                                        }
                                    }
                                }

                                MensajeErrorPushService = string.Empty;
                                if (!alreadyNotified)
                                {
                                    // The id of the rule's latest notification goes into the extra
                                    // data, or 0 when the rule has none yet.
                                    CLS_NotificacionInfo lastNotification = NotificacionBAL.GetLastNotificationByIdAlerta(AlertaRule.Id);
                                    string extraData = CLS_PushNotification.getExtraData(VariableInfo, AlertaRule, (lastNotification != null) ? lastNotification.Id : 0, BitacoraInfo);
                                    // Multi-value messages append the value: variable Stock, rule
                                    // Low and value 3 give "Stock: Low [3]".
                                    string snackBar = VariableInfo.MultiValue ? string.Format("{0}: {1} [{2}]", VariableInfo.Name, AlertaRule.Name, BitacoraInfo.Value) :
                                      string.Format("{0}: {1}", VariableInfo.Name, AlertaRule.Name);

                                    try
                                    {
                                        // Full-screen display is requested only for red status
                                        // combined with high level.
                                        bool FullScreen = AlertaRule.Status == CLS_AlertaInfo.Estatus.Rojo && AlertaRule.Nivel == CLS_AlertaInfo.Niveles.Alto;
                                        CLS_PushNotification.WakeUpAndNotify(AlertaRule.User, snackBar, extraData,Convert.ToInt32(AlertaRule.Status), FullScreen, true);
                                        _NotificationInfo.MovilNotification = true;
                                        _NotificationInfo.FechaMovil = DateTime.Now;
                                        _NotificationInfo.ObservacionMovil = "";
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed push still leaves this record to be saved, with
                                        // MovilNotification false and the error text, so
                                        // RunCheckNotifications tries the push again on its next
                                        // pass.
                                        MensajeErrorPushService = ex.Message;

                                        _NotificationInfo.ObservacionMovil = ex.Message;
                                    }
                                }

                                // Only new notifications are saved; when a match was found above,
                                // the database is left untouched.
                                if (!alreadyNotified)
                                {
                                    NotificacionBAL.Save(_NotificationInfo);
                                }

                            }

                        }
                        catch (Exception ex)
                        {
                            // Logged per rule with its own prefix, so single-rule failures can be
                            // told apart from failures of the whole method.
                            WriteOnLog(string.Format("CheckRulesAndNotify-ForEach: {0}", ex.Message));
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                WriteOnLog(string.Format("CheckRulesAndNotify: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Grouped form for multi-value variables. For each active rule it collects all entries
        /// that meet the rule and asks the database which of those ids still lack a notification
        /// for it. If any remain, it pushes one summary and stores one notification that lists them
        /// all.
        /// </summary>
        public void CheckRulesAndNotify(List<CLS_BitacoraInfo> BitacoraList)
        {
            try
            {
                CLS_VariableInfo VariableInfo = null;
                List<CLS_AlertaInfo> ListAlerta = null;
                string MensajeErrorPushService = string.Empty;
                if (BitacoraList != null && BitacoraList.Count > 0)
                {
                    // The variable and rules come from the first entry, so every entry in the list
                    // is taken to belong to that variable; ProcessVariable passes entries from a
                    // single variable.
                    VariableInfo = VariableBAL.GetEntityObject(BitacoraList[0].IdVariable);
                    ListAlerta = AlertaBAL.GetEntityObjectsByIdVariable(BitacoraList[0].IdVariable);
                }
                else return;

                if (VariableInfo != null && ListAlerta != null && ListAlerta.Count > 0)
                {
                    foreach (CLS_AlertaInfo Regla in ListAlerta.FindAll(x => x.Active == true))
                    {
                        try
                        {
                            // Example: entries 10, 11 and 12 with values 5, 8 and 9, under a rule
                            // that EvaluateValue accepts for 8 and 9, give matches 11 and 12,
                            // which are sent to the filter as the text "11,12".
                            List<CLS_BitacoraInfo> ListBitacoraEncontrada = BitacoraList.FindAll(x => CLS_Alerta_BAL.EvaluateValue(x.Value, Regla.Operator, Regla.Limite));
                            if (ListBitacoraEncontrada != null && ListBitacoraEncontrada.Count > 0)
                            {
                                List<string> ListBitacoraIds = ListBitacoraEncontrada.AsEnumerable().Select(x => x.Id.ToString()).ToList();
                                List<string> ListBitacoraIdsNotified = new List<string>();
                                string strBitacoraIds = string.Join(",", ListBitacoraIds);
                                // If the filter returns only "12", the notification points at
                                // entry 12 in IdBitacora, lists "12" in IdsBitacora, and the
                                // message says one record meets the rule. An empty result sends
                                // nothing for this rule.
                                ListBitacoraIdsNotified = NotificacionBAL.FilterNotNotifiedIds(Regla.Id, strBitacoraIds);

                                if (ListBitacoraIdsNotified != null && ListBitacoraIdsNotified.Count > 0)
                                {
                                    CLS_NotificacionInfo _NotificationInfo = new CLS_NotificacionInfo()
                                    {
                                        IdAlerta = Regla.Id,
                                        IdBitacora = Convert.ToInt32(ListBitacoraIdsNotified[0]),
                                        IdsBitacora = string.Join(",", ListBitacoraIdsNotified),
                                        Archivado = false,
                                        Descartado = false,
                                        Notificado = true,
                                        MovilNotification = false,
                                        CallNotification = false,
                                        EmailNotification = false
                                    };


                                    MensajeErrorPushService = string.Empty;
                                    // The extra data uses notification id 0 and the first entry
                                    // that met the rule, which need not be the first id the filter
                                    // returned.
                                    string extraData = CLS_PushNotification.getExtraData(VariableInfo, Regla, 0, ListBitacoraEncontrada[0]);
                                    string snackBar = string.Format("{0}: {1} registros cumplen la regla {2}", VariableInfo.Name, ListBitacoraIdsNotified.Count, Regla.Name);
                                    try
                                    {
                                        bool FullScreen = Regla.Status == CLS_AlertaInfo.Estatus.Rojo && Regla.Nivel == CLS_AlertaInfo.Niveles.Alto;
                                        CLS_PushNotification.WakeUpAndNotify(Regla.User, snackBar, extraData, Convert.ToInt32(Regla.Status), FullScreen, true);
                                        _NotificationInfo.MovilNotification = true;
                                        _NotificationInfo.FechaMovil = DateTime.Now;
                                        _NotificationInfo.ObservacionMovil = "";
                                    }
                                    catch (Exception ex)
                                    {
                                        // Push failures are recorded on the record, which is still
                                        // saved, so a later RunCheckNotifications pass can retry
                                        // it.
                                        MensajeErrorPushService = ex.Message;
                                        _NotificationInfo.ObservacionMovil = ex.Message;
                                    }

                                    NotificacionBAL.Save(_NotificationInfo);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logged per rule, so the other rules of the same variable are still
                            // evaluated.
                            WriteOnLog(string.Format("CheckRulesAndNotify-ForEach_Group: {0}", ex.Message));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteOnLog(string.Format("CheckRulesAndNotify_Group: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Finishes notifications stored as not yet notified. For each, it refreshes the week, day
        /// and hour fields of its log entry from the stored date, then pushes the alert and saves
        /// the outcome. Each notification runs in its own try block.
        /// </summary>
        public void RunUpdateTriggers()
        {
            try
            {

                List<CLS_NotificacionInfo> NotificationList = NotificacionBAL.GetAllRegistersNotNotified();
                if (NotificationList != null && NotificationList.Count > 0)
                {
                    foreach (var _Notification in NotificationList)
                    {
                        try
                        {
                            // Culture comes from the current thread each time, so week numbers
                            // match those UpdateValueVar computes on the same machine.
                            CultureInfo cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
                            Calendar calendar = cultureInfo.Calendar;

                            CLS_BitacoraInfo BitacoraInfo = BitacoraBAL.GetEntityObject(_Notification.IdBitacora);
                            #region ACTUALIZAR BITACORA
                            // The derived fields are recalculated from DateUpdate rather than the
                            // current time, so an entry logged earlier keeps its own week, day and
                            // hour.
                            BitacoraInfo.WeekUpdate = calendar.GetWeekOfYear(BitacoraInfo.DateUpdate, cultureInfo.DateTimeFormat.CalendarWeekRule, cultureInfo.DateTimeFormat.FirstDayOfWeek);
                            BitacoraInfo.DayUpdate = BitacoraInfo.DateUpdate.ToString("dddd");
                            BitacoraInfo.HourUpdate = BitacoraInfo.DateUpdate.ToString("hh:mm tt");

                            BitacoraBAL.Save(BitacoraInfo);

                            #endregion

                            #region ENVIAR NOTIFICACION MOVIL
                                // A deleted rule or variable throws here, before the inner try, so
                                // the notification is logged as failed and not saved, leaving its
                                // stored state unchanged.
                                CLS_AlertaInfo AlertaInfo = AlertaBAL.GetEntityObject(_Notification.IdAlerta);
                                if (AlertaInfo == null)
                                    throw new Exception(string.Format("Alerta con id [{0}] eliminada. No se puede recuperar la informacion requerida para la notificacion.", _Notification.IdAlerta));

                                CLS_VariableInfo VariableInfo = VariableBAL.GetEntityObject(AlertaInfo.IdVariable);
                                if (VariableInfo == null)
                                    throw new Exception(string.Format("Variable con id [{0}] eliminada o no se puede logro recuperar la informacion, por lo que no se puede optener la informacion necesaria para la notificacion.", AlertaInfo.IdVariable));

                            try
                            {
                                // Unlike CheckRulesAndNotify, the extra data carries this
                                // notification's own id.
                                string extraData = CLS_PushNotification.getExtraData(VariableInfo, AlertaInfo, _Notification.Id, BitacoraInfo);
                                string snackBar = VariableInfo.MultiValue ? string.Format("{0}: {1} [{2}]", VariableInfo.Name, AlertaInfo.Name, BitacoraInfo.Value) :
                                    string.Format("{0}: {1}", VariableInfo.Name, AlertaInfo.Name);

                                bool FullScreen = AlertaInfo.Status == CLS_AlertaInfo.Estatus.Rojo && AlertaInfo.Nivel == CLS_AlertaInfo.Niveles.Alto;
                                CLS_PushNotification.WakeUpAndNotify(AlertaInfo.User, snackBar, extraData, Convert.ToInt32(AlertaInfo.Status), FullScreen, true);
                                // Notificado is set only after a successful push; on failure only
                                // the error text changes.
                                _Notification.Notificado = true;
                                _Notification.MovilNotification = true;
                                _Notification.FechaMovil = DateTime.Now;
                                _Notification.ObservacionMovil = "";
                            }
                            catch (Exception ex)
                            {
                                _Notification.ObservacionMovil = ex.Message;
                            }
                            finally
                            {
                                // Saved in finally, so the error text of a failed push is stored
                                // as well as the flags of a successful one.
                                NotificacionBAL.Save(_Notification);
                            }
                            #endregion

                        }
                        catch (Exception ex)
                        {
                            WriteOnLog(string.Format("Error with notification: {0}, error message: {1}", _Notification.Id, ex.Message)); 
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteOnLog("UpdateValueTrig: " + ex.Message);
            }
        }
        

        /// <summary>
        /// Splits a mixed request table by variable. Column 0 holds each row's variable id as text,
        /// and the rows for each distinct id go, without that column, to the per-variable overload.
        /// The combined results come back in Msg.
        /// </summary>
        public bool ProcessNotificationByRequest(DataTable datos, out string Msg, bool ExecuteSP)
        {
            try
            {
                Msg = string.Empty;
                string varColumn = datos.Columns[0].ColumnName;
                // Field<string> requires column 0 to be a string column, and int.Parse throws on
                // non-numeric text; either case fails the whole call before any variable is
                // processed.
                int[] idVariableList = datos.AsEnumerable()
                                       .Select(row => int.Parse(row.Field<string>(varColumn)))
                                       .Distinct()
                                       .ToArray();

                foreach(int idVariable in idVariableList)
                {
                    // The filter compares column 0 as text with the parsed id: column Var and id 7
                    // give Var='7'.
                    string expr = string.Format("{0}='{1}'", varColumn, idVariable);
                    DataTable _VarDatos = datos.Select(expr).CopyToDataTable();
                    // Ids of 0 or below are skipped silently and leave nothing in Msg.
                    if (idVariable > 0 && _VarDatos != null && _VarDatos.Rows.Count > 0)
                    {
                        string Resultado = string.Empty;
                        _VarDatos.Columns.Remove(varColumn);
                        // The per-variable result only goes into Msg, so this method still returns
                        // true when single variables fail. For two variables Msg reads like
                        // "-Variable [4] Resultado: … -Variable [9] Resultado: … ".
                        this.ProcessNotificationByRequest(idVariable, _VarDatos, out Resultado, ExecuteSP);
                        Msg += string.Format("-Variable [{0}] Resultado: {1} ",idVariable,Resultado);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Only errors while splitting the table reach here; the message returned in Msg is
                // the exception text.
                Msg = ex.Message;
                WriteOnLog(string.Format("ProcessNotificationByRequest: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Processes a by-request variable from the supplied rows or, with ExecuteSP, from its
        /// stored procedure, then checks each new log entry against the rules. It returns a bool
        /// plus a status message that is also written to the schedule file.
        /// </summary>
        public bool ProcessNotificationByRequest(int IdVariable, DataTable datos, out string Msg, bool ExecuteSP)
        {
            try
            {
                Msg = string.Empty;
                CLS_VariableInfo VariableInfo = VariableBAL.GetEntityObject(IdVariable);
                // The data table is required even when ExecuteSP is true, although the
                // stored-procedure path does not read it.
                if (VariableInfo == null)
                    throw new Exception(string.Format("No existe la variable {0}", IdVariable));
                else if (VariableInfo.Frecuency != CLS_VariableInfo.Frecuencia.PorSolicitud)
                    throw new Exception("Esta variable no está configurada para procesarse por solicitud.");
                else if (datos == null || datos.Rows.Count == 0)
                    throw new Exception("No se recibio la tabla de datos requerida.");

                UpdateMensajeOnXML(IdVariable, string.Format("Actualizado {0}.", VariableInfo.Name));

                if (ExecuteSP && string.IsNullOrEmpty(VariableInfo.StoreProcedure))
                    throw new Exception("Esta variable no tiene configurado un store procedure.");

                List<CLS_BitacoraInfo> BitacoraList;
                bool isUpdated;
                // UpdateValueVar reports failure as false, while UpdateLog throws. UpdateLog
                // errors therefore reach the catch below and return the exception text in Msg
                // instead of the "could not update" message.
                if (ExecuteSP) isUpdated = this.UpdateValueVar(VariableInfo, out BitacoraList);
                else isUpdated = this.UpdateLog(VariableInfo, datos, out BitacoraList);

                if (isUpdated)
                {
                    if (BitacoraList != null && BitacoraList.Count > 0)
                    {
                        // Entries are always checked one at a time here, even for grouped
                        // multi-value variables.
                        foreach(var BitacoraInfo in BitacoraList)
                        {
                            CheckRulesAndNotify(BitacoraInfo);
                        }
                       
                    }
                    Msg = string.Format("Variable actualizada correctamente el: {0}", DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt"));
                    UpdateMensajeOnXML(IdVariable, Msg);
                    return true;
                }
                else
                {
                    Msg = string.Format("Variable no se pudo actualizar correctamente el: {0}", DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt"));
                    UpdateMensajeOnXML(IdVariable, Msg);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The error text is returned, logged and written to the variable's status message
                // in the schedule file.
                Msg = ex.Message;
                WriteOnLog(string.Format("ProcessNotificationByRequest: {0}", ex.Message));
                UpdateMensajeOnXML(IdVariable, Msg);
                return false;
            }
        }

        /// <summary>
        /// Turns rows supplied by a caller into saved log entries. Column 0 gives the numeric
        /// value, and the first ten columns become parameters, named by the variable's field
        /// definition at the same 1-based position when there is one, otherwise by column name. Any
        /// error is rethrown wrapped in a new exception.
        /// </summary>
        public bool UpdateLog(CLS_VariableInfo VariableInfo, DataTable datos, out List<CLS_BitacoraInfo> ListBitacora)
        {
            try
            {
                ListBitacora = null;
                if (VariableInfo!= null && datos != null && datos.Rows.Count > 0)
                {
                    ListBitacora = new List<CLS_BitacoraInfo>();
                    foreach (DataRow row in datos.Rows)
                    {
                        int Value;
                        // Text that isn't an integer leaves Value at 0, so "12.5" or "abc" store 0
                        // instead of failing, unlike the stored-procedure path.
                        int.TryParse(row[0].ToString(), out Value);
                        CultureInfo cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
                        Calendar calendar = cultureInfo.Calendar;
                        #region ACTUALIZAR BITACORA
                        CLS_BitacoraInfo BitacoraInfo = new CLS_BitacoraInfo()
                        {
                            IdVariable = VariableInfo.Id,
                            DateUpdate = DateTime.Now,
                            WeekUpdate = calendar.GetWeekOfYear(DateTime.Now, cultureInfo.DateTimeFormat.CalendarWeekRule, cultureInfo.DateTimeFormat.FirstDayOfWeek),
                            DayUpdate = DateTime.Now.ToString("dddd"),
                            HourUpdate = DateTime.Now.ToString("hh:mm tt"),
                            Value = Value,
                        };

                        List<CLS_BitacoraParametroInfo> Parametros = null;
                        if (datos.Columns.Count > 1)
                        {
                            Parametros = new List<CLS_BitacoraParametroInfo>();
                            // This reads up to ten parameter positions, from column 0 to the last
                            // column of the row (at most column 9).
                            for (int i = 1; i <= 10 && i <= datos.Columns.Count; i++)
                            {
                                // Example: columns Valor, Sucursal and Fecha, with a field
                                // definition Tienda at position 2, give parameters Valor, Tienda
                                // and Fecha. The value column is included, and empty cells are
                                // kept as empty text.
                                CLS_BitacoraParametroInfo Parametro = new CLS_BitacoraParametroInfo();

                                // Campos is searched once per column position; positions without a
                                // definition fall back to the column name.
                                CLS_VariableDETInfo VariableDET = VariableInfo.Campos.Find(x => x.Posicion == i);
                                if (VariableDET != null)
                                {
                                    Parametro.Nombre = VariableDET.Nombre;
                                }
                                else
                                {
                                    Parametro.Nombre = datos.Columns[i - 1].ColumnName;
                                }
                                Parametro.Valor = row[i - 1].ToString();
                                DateTime dt;
                                // Dates are normalised to the sortable layout, as in
                                // UpdateValueVar, with the same current-culture parsing.
                                if (DateTime.TryParse(Parametro.Valor, out dt))
                                    Parametro.Valor = dt.ToString("s");

                                Parametros.Add(Parametro);
                            }
                        }
                        BitacoraInfo.Parametros = Parametros;

                        // Same split as UpdateValueVar: insert-if-absent for multi-value
                        // variables, plain Save otherwise.
                        if (VariableInfo.MultiValue)
                            BitacoraInfo.Id = BitacoraBAL.SaveOnlyIfNotExist(BitacoraInfo);
                        else
                            BitacoraBAL.Save(BitacoraInfo);


                        // Same one-second wait and newest-id lookup as in UpdateValueVar.
                        if (BitacoraInfo.Id == 0)
                        {
                            Thread.Sleep(1000);
                            BitacoraInfo.Id = BitacoraBAL.GetLastIdBitacora(VariableInfo.Id);
                        }

                        ListBitacora.Add(BitacoraInfo); 
                        #endregion
                    }
                }
                else
                    throw new Exception("Se esperaba un datatable con al menos una fila."); ;

                return true;
            }
            catch (Exception ex)
            {
                ListBitacora = null;
                // Only the message text survives the wrapping, and callers see it with the
                // UpdateValueVar prefix.
                throw new Exception(string.Format("UpdateValueVar: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Funcion que se encarga de verificar y enviar notifiaciones a los clientes
        /// Checa si hay alguna alerta sin leer en la bd. En caso de que las haya, recupera cada alerta, la variable de la que depende,
        /// el nivel y las preferencias de usuario (PUSH, CALL, EMAIL), y envía o reenvía cada notificación según los tiempos configurados.
        /// </summary>
        public void RunCheckNotifications()
        {
            try
            {
                // Loads all unseen notifications, then the full lists of rules, variables and user
                // preferences once per pass, and joins them in memory for each notification.
                CLS_UserPreferences_BAL UserPreferencesBAL = new CLS_UserPreferences_BAL();
                List<CLS_NotificacionInfo> NotificationList = NotificacionBAL.GetEntityObjectsUnseen();
                if (NotificationList != null && NotificationList.Count > 0)
                {
                    List<CLS_AlertaInfo> AlertaList = AlertaBAL.GetEntityObjects();
                    List<CLS_VariableInfo> VariableList = VariableBAL.GetEntityObjects();
                    List<CLS_UserPreferencesInfo> UserPreferencesList = UserPreferencesBAL.GetEntityObjects();
                    // Users whose push failed because they are not signed in are added here and
                    // get no further pushes in this pass; email and calls ignore this list.
                    List<string> UserUnavaliableList = new List<string>();
                    // Users already called in this pass; each user gets at most one call per pass,
                    // however many notifications are pending.
                    List<string> UsuariosLlamadosEnEste_CicloMonitor = new List<string>();

                    foreach (var _Notification in NotificationList)
                    {
                        if (_Notification != null && _Notification.Leido) { continue; } //Se valida si ya esta leida pero en BD no cambio

                        //**** Recupera datos relacionados con la alerta
                        CLS_AlertaInfo AlertaInfo = AlertaList != null && AlertaList.Count > 0 ? AlertaList.Find(x => x.Id == _Notification.IdAlerta) : null;
                        CLS_VariableInfo VariableInfo = null;
                        if (AlertaInfo != null)
                            VariableInfo = VariableList != null && VariableList.Count > 0 ? VariableList.Find(x => x.Id == AlertaInfo.IdVariable) : null;
                        CLS_BitacoraInfo BitacoraInfo = BitacoraBAL.GetEntityObject(_Notification.IdBitacora);

                        //******Recupera datos relacionados con las preferencias de usuario sobre las notificaciones
                        CLS_UserPreferencesInfo UserPreferences = AlertaInfo != null ? UserPreferencesList.Find(x => x.Usuario.Equals(AlertaInfo.User)) : null;
                        CLS_UserPreferencesDETInfo PreferenciasSegunAlerta = null;
                        if (UserPreferences != null && UserPreferences.Alarmas != null && UserPreferences.Alarmas.Count > 0)
                            PreferenciasSegunAlerta = UserPreferences.Alarmas.Find(x => x.Nivel == AlertaInfo.Nivel && x.Prioridad == AlertaInfo.Status);

                        // Age of the notification, counted from FechaNotificacion; first emails
                        // and calls wait until it reaches their configured delay.
                        TimeSpan UltimaModificacion = DateTime.Now - _Notification.FechaNotificacion;

                        if (VariableInfo != null && AlertaInfo != null && BitacoraInfo != null && !UserUnavaliableList.Any(x => x == AlertaInfo.User))
                        {
                            
                            // A first push goes out whenever none was sent yet. A resend needs
                            // ResendMovil and at least DelayMovil minutes since the last push:
                            // with a delay of 30 and a last push 31 minutes ago, it is sent.
                            bool SendMobile = !_Notification.MovilNotification;
                            bool HasResendMobile = false;
                            if (!(SendMobile) && PreferenciasSegunAlerta != null && PreferenciasSegunAlerta.ResendMovil == true)
                            {
                                SendMobile = (DateTime.Now - _Notification.FechaMovil).TotalMinutes >= PreferenciasSegunAlerta.DelayMovil;
                                HasResendMobile = true;
                            }

                            if (!_Notification.Leido && SendMobile)
                            {
                                try
                                {
                                    string extraData = CLS_PushNotification.getExtraData(VariableInfo, AlertaInfo, _Notification.Id, BitacoraInfo);
                                    // Resends get a "[Reenvio]" prefix; first sends start with a
                                    // space where the prefix would be.
                                    string snackBar = VariableInfo.MultiValue ? string.Format("{0} {1}: {2} [{3}]", HasResendMobile ? "[Reenvio]" : "", VariableInfo.Name, AlertaInfo.Name, BitacoraInfo.Value) :
                                        string.Format("{0} {1}: {2}", HasResendMobile ? "[Reenvio]" : "", VariableInfo.Name, AlertaInfo.Name);

                                    bool FullScreen = AlertaInfo.Status == CLS_AlertaInfo.Estatus.Rojo && AlertaInfo.Nivel == CLS_AlertaInfo.Niveles.Alto;
                                    // The last argument is true for first sends and false for
                                    // resends.
                                    CLS_PushNotification.WakeUpAndNotify(AlertaInfo.User, snackBar, extraData,Convert.ToInt32(AlertaInfo.Status), FullScreen, !HasResendMobile);
                                    _Notification.MovilNotification = true;
                                    _Notification.FechaMovil = DateTime.Now;
                                    _Notification.ObservacionMovil = "";

                                }
                                catch (Exception ex)
                                {
                                    _Notification.ObservacionMovil = ex.Message;
                                    // The user is marked unavailable only when the error text
                                    // contains the fixed not-signed-in phrase; other errors just
                                    // end up in ObservacionMovil.
                                    if (ex.Message.Contains("No se a iniciado sesion") && (UserUnavaliableList.Count == 0 || !UserUnavaliableList.Any(x => x == AlertaInfo.User)))
                                        UserUnavaliableList.Add(AlertaInfo.User);
                                }
                            }

                        }

                        if (!_Notification.Leido && PreferenciasSegunAlerta != null && PreferenciasSegunAlerta.Email)
                        {
                            bool SendEmail = false;
                            // The first email waits DelayEmail minutes from the notification date.
                            // Once one was sent and ResendEmail is on, the same delay counts from
                            // the last email: with a delay of 10, the first goes at age 10 or
                            // more, then again each time 10 more minutes have passed.
                            SendEmail = !_Notification.EmailNotification && UltimaModificacion.TotalMinutes >= PreferenciasSegunAlerta.DelayEmail;
                            if (_Notification.EmailNotification && PreferenciasSegunAlerta.ResendEmail)
                            {
                                SendEmail = (DateTime.Now - _Notification.FechaEmail).TotalMinutes >= PreferenciasSegunAlerta.DelayEmail;
                            }
                            if (SendEmail)
                            {
                                try
                                {
                                    // The recipient is the user account's email address; a missing
                                    // address is recorded in ObservacionEmail and nothing is sent.
                                    CLS_USUARIO currentUser = CLS_USUARIO.GetUsuaurioByLogin_(AlertaInfo.User);
                                    if (currentUser != null && !string.IsNullOrEmpty(currentUser.Correo))
                                    {
                                        // The log value is converted to int for the template's
                                        // value placeholder.
                                        CLS_MonitorProcess_BAL.SendEmail(_Notification, VariableInfo, AlertaInfo, _Notification.FechaNotificacion,Convert.ToInt32(BitacoraInfo.Value), currentUser.Correo);
                                        _Notification.EmailNotification = true;
                                        _Notification.FechaEmail = DateTime.Now;
                                    }
                                    else
                                        throw new Exception("No se a configurado el correo electronico del usuario");
                                }
                                catch (Exception ex)
                                {
                                    _Notification.ObservacionEmail = ex.Message;
                                }
                            }
                        }

                        if (!_Notification.Leido && PreferenciasSegunAlerta != null && PreferenciasSegunAlerta.Call)
                        {
                            try
                            {
                                // Names compare after trimming and upper-casing, so "op1 " and
                                // "OP1" count as the same user.
                                if (UsuariosLlamadosEnEste_CicloMonitor == null || UsuariosLlamadosEnEste_CicloMonitor.Count ==0 || !UsuariosLlamadosEnEste_CicloMonitor.Any(x => x.ToUpper().Trim() == AlertaInfo.User.ToUpper().Trim()))
                                {
                                    // Call timing mirrors email: DelayCall counts from the
                                    // notification date for the first call, then from FechaLlamada
                                    // for repeats when ResendCall is on.
                                    bool DoCall = !_Notification.CallNotification && UltimaModificacion.TotalMinutes >= PreferenciasSegunAlerta.DelayCall;
                                    if (_Notification.CallNotification && PreferenciasSegunAlerta.ResendCall)
                                        DoCall = (DateTime.Now - _Notification.FechaLlamada).TotalMinutes >= PreferenciasSegunAlerta.DelayCall;

                                    if (DoCall)
                                    {
                                        // The phone number comes from a separate lookup by user
                                        // name, not from the preference list loaded above.
                                        CLS_UserPreferencesInfo UserInfo = UserPreferencesBAL.GetEntityObjectByName(AlertaInfo.User);
                                        if (UserInfo != null && !string.IsNullOrEmpty(UserInfo.TelfNumber))
                                        {
                                            // The boolean result of GenerateCall is not checked;
                                            // any return without an exception marks the call as
                                            // made.
                                            GenerateCall(UserInfo.TelfNumber, Convert.ToInt32(AlertaInfo.Status),Convert.ToInt32(AlertaInfo.Nivel));
                                            _Notification.CallNotification = true;
                                            _Notification.FechaLlamada = DateTime.Now;
                                            UsuariosLlamadosEnEste_CicloMonitor.Add(AlertaInfo.User);
                                        }
                                        else
                                            throw new Exception("No se tiene definido el numero telefonico del usuario");
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _Notification.ObservacionCall = ex.Message;
                            }
                        }

                        // Saved on every pass, even when nothing was sent, so this pass's error
                        // texts and timestamps are kept.
                        NotificacionBAL.Save(_Notification);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteOnLog(string.Format("RunCheckNotifications: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Builds and sends the alert email. It picks the template by rule level, fills its
        /// placeholders, checks that an outgoing mailbox is configured, attaches a PDF report when
        /// needed, and sends. Every failure is rethrown as a plain exception carrying a message.
        /// </summary>
        public static void SendEmail(CLS_NotificacionInfo notificacionInfo, CLS_VariableInfo VariableInfo,
            CLS_AlertaInfo AlertaInfo, DateTime fecha, int valor, string email)
        {
            try
            {
                // A DNS lookup of a fixed host acts as a connectivity check before any template or
                // SMTP work; if it throws, no email is attempted.
                System.Net.Dns.GetHostEntry("www.vendor.example");

                CLS_EmailTemplate emailTemplate = new CLS_EmailTemplate();
                CLS_EmailTemplateInfo _EmailTemplateInfo;
                string nombrePlantilla = String.Empty;
                // Plantilla_TellMe_Bajo,  Plantilla_TellMe_Medio  Y  Plantilla_TellMe_Alto
                switch (AlertaInfo.Nivel)
                {
                    case CLS_AlertaInfo.Niveles.Bajo: nombrePlantilla = "Plantilla_TellMe_Bajo"; break;
                    case CLS_AlertaInfo.Niveles.Medio: nombrePlantilla = "Plantilla_TellMe_Medio"; break;
                    case CLS_AlertaInfo.Niveles.Alto: nombrePlantilla = "Plantilla_TellMe_Alto"; break;
                    // Any other level leaves the template name empty, and the method throws when
                    // no template comes back.
                    default: break;
                }

                _EmailTemplateInfo = emailTemplate.GetEmailTemplate(nombrePlantilla);
                if (_EmailTemplateInfo == null)
                    throw new Exception("No se encontro la plantilla de correo");
                // Placeholders are replaced as literal text: "[VARIABLE] reached [VALOR]" with
                // variable Stock and value 3 becomes "Stock reached 3". [ESTATUS] receives the
                // level name, not the status, and [FECHA] uses the current culture's default date
                // format.
                string auxbody = _EmailTemplateInfo.Body.Replace("[ESTATUS]", AlertaInfo.Nivel.ToString()).
                                                    Replace("[VARIABLE]", VariableInfo.Name).
                                                    Replace("[REGLA]", AlertaInfo.Name).
                                                    Replace("[FECHA]", fecha.ToString()).
                                                    Replace("[LABELVALUE]", VariableInfo.LabelValue).
                                                    Replace("[VALOR]", valor.ToString());


                CLS_ClientConfiguration clientConfiguration = new CLS_ClientConfiguration();
                LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects.CLS_EstuderConfigurationInfo EstuderConfiguration = clientConfiguration.GetConfig();
                // A login still equal to the built-in default address means no outgoing mailbox
                // has been set up.
                if (EstuderConfiguration.SmtpLogin == "default.sender@mail.example")
                {
                    throw new Exception("No se a configurado el correo electronico de salida.");
                }

                List<string> Attachments = new List<string>();
                // A report is attached only when the variable has a resource type other than none
                // and a non-zero resource id; it is exported into a Temp folder under the base
                // directory.
                if (VariableInfo.Resource != CLS_VariableInfo.Resources.Ninguno && VariableInfo.IdResource != 0)
                {
                    string Path_RepositorioTemp = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");
                    if (!Directory.Exists(Path_RepositorioTemp))
                    {
                        Directory.CreateDirectory(Path_RepositorioTemp);
                    }
                    string NombreReporte = CLS_ReportsBAL.ExportNotificationReportToPdf(notificacionInfo, Path_RepositorioTemp);
                    Attachments.Add(NombreReporte);
                }

                // The template's sender address is passed twice, the SMTP password comes from the
                // client configuration, and the flag after the body is true only for red status at
                // high level.
                CLS_Email.SendEmailMessage(EstuderConfiguration.SmtpServer, EstuderConfiguration.SmtpPort,
                    _EmailTemplateInfo.EmailSender, EstuderConfiguration.SmtpPass, _EmailTemplateInfo.EmailSender,
                    _EmailTemplateInfo.DisplayName, email, _EmailTemplateInfo.Subject, auxbody, AlertaInfo.Status == CLS_AlertaInfo.Estatus.Rojo 
                    && AlertaInfo.Nivel == CLS_AlertaInfo.Niveles.Alto ? true : false,true, Attachments);
            }
            catch (Exception ex)
            {
                // The connectivity message replaces only an exception whose text is exactly this
                // string, so it depends on the language of the system's messages.
                if (ex.Message == "Host desconocido")
                {
                    throw new Exception("Sin conexion a internet.");
                }
                else
                {
                    throw new Exception(string.Format("{0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Función que se utiliza para generar la llamada de la notificación
        /// </summary>
        public static bool GenerateCall(string numero, int prioridad,int nivel)
        {
            // Credentials from the global configuration are encrypted before they go into the
            // service's authentication header, and the service client is disposed after the call.
            try {
                bool resp = false;
                using (TellMeServices.Service tm = new TellMeServices.Service())
                {
                    tm.AuthSoapHdValue = new TellMeServices.AuthSoapHd() { UserName = CLS_Encryption.Encrypt(LORVAVEX.EVRERA.GLOBAL.CONFIG.TellMeServicesUser), Password = CLS_Encryption.Encrypt(LORVAVEX.EVRERA.GLOBAL.CONFIG.TellMeServicesPassword) };
                    resp = tm.GenerateCall(numero, prioridad, nivel);
                }
                return resp;
            }
            catch (Exception ex)
            {
                // Rethrown as a plain Exception with the same message.
                throw new Exception(string.Format("{0}", ex.Message));
            }
        }

        /// <summary>
        /// Keeps the monitored-server connection in step with the default configuration. When
        /// monitoring is on, it reconnects if host or port changed; when monitoring is off or
        /// nothing is configured, it disconnects.
        /// </summary>
        public void ServerZeroConnect()
        {
            try
            {
                CLS_ConfiguracionInfo _config = ConfiguracionBAL.GetDefaultEntityObject();
                if (_config != null && _config.IsMonitored == true)
                {
                    //Está configurado un servidor y se activó el monitoreo
                    if (string.IsNullOrWhiteSpace(_config.IP)) { _config.IP = string.Empty; }
                    // Empty or blank names are set to empty text, so the Trim and ToUpper
                    // comparison below always has a value to work on.
                    if (string.IsNullOrWhiteSpace(ServerZero.HostName)) { ServerZero.HostName = string.Empty; }
                    // Host names compare trimmed and case-insensitively, so "srv01" against a
                    // configured " SRV01 " on the same port keeps the connection. After monitoring
                    // was off the port is -1, so turning it back on reconnects unless the
                    // configured port is also -1.
                    if (ServerZero.HostName.Trim().ToUpper() != _config.IP.Trim().ToUpper() || ServerZero.Port != _config.Port)
                    {
                        // Disconnect runs before the new host and port are set, even when no
                        // connection was open.
                        ServerZero.Disconnect();
                        ServerZero.HostName = _config.IP.Trim();
                        ServerZero.Port = _config.Port;
                        ServerZero.Connect();
                    }
                }
                else
                {
                    //No esta configurado el server o el monitoreo esta desactivado
                    if (ServerZero.IsConnected)
                    {
                        ServerZero.Disconnect();
                    }
                    ServerZero.Port = -1; //esta linea existe para que el monitor no vuelva a entrar al condicional.
                }

            }
            catch (Exception ex)
            {
                WriteOnLog(string.Format("ServerZeroConnect: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Closes the monitored-server connection, logging instead of throwing.
        /// </summary>
        public void ServerZeroDisconnect()
        {
            try
            {
                ServerZero.Disconnect();
            }
            catch (Exception ex)
            {
                WriteOnLog(string.Format("ServerZeroDisconnect: {0}", ex.Message));
            }
        }
        
        /// <summary>
        /// Rebuilds the schedule file from the database, with one row per variable holding its id,
        /// its next-run time in sortable invariant format, and an empty status message. Immediate
        /// and by-request variables get an empty next-run time. The existing file is deleted first,
        /// so all stored times and messages are replaced.
        /// </summary>
        public void CreateXmlVariables()
        {
            try
            {
                // This replaces the shared VariableBAL field, not a local copy.
                VariableBAL = new CLS_Variable_BAL() { ConnectionString = ConnectionString };
                List<CLS_VariableInfo> VariableInfoList = VariableBAL.GetEntityObjects();
                DataSet VarDataSet = new DataSet("TellMe");
                DataTable TableVariables = new DataTable("Variables");
                // ID is a 16-bit column, so a variable id above 32767 fails when the row is filled
                // and the whole rebuild throws.
                TableVariables.Columns.Add("ID", typeof(Int16));
                TableVariables.Columns.Add("NEXT", typeof(string));
                TableVariables.Columns.Add("INFO", typeof(string));
                if (VariableInfoList != null && VariableInfoList.Count > 0)
                {
                    foreach (CLS_VariableInfo item in VariableInfoList)
                    {
                        DataRow newRow = TableVariables.NewRow();
                        newRow["ID"] = item.Id;
                        newRow["NEXT"] = (item.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata || item.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud) ?
                            string.Empty : CLS_Variable_BAL.getNextUpdateVariable(item).ToString("s", System.Globalization.CultureInfo.InvariantCulture);
                        newRow["INFO"] = string.Empty;
                        TableVariables.Rows.Add(newRow);
                    }
                }
                VarDataSet.Tables.Add(TableVariables);
                if (File.Exists(Path.Combine(MainPath, FileName)))
                {
                    File.Delete(Path.Combine(MainPath, FileName));
                }
                VarDataSet.WriteXml(Path.Combine(MainPath, FileName));
            }
            catch (Exception ex)
            {
                // Unlike the other XML writers, this one rethrows its failures, so LoadXMLDataSet
                // and its callers see them.
                throw new Exception(string.Format("CreateXmlVariables: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the schedule as a DataSet. It creates the file when absent and, once, recreates
        /// it from the database when it can't be read or holds no table; a failure on that second
        /// read is rethrown.
        /// </summary>
        public DataSet LoadXMLDataSet()
        {
            try
            {
                DataSet VarDataSet = new DataSet();

                if (!File.Exists(Path.Combine(MainPath, FileName)))
                    CreateXmlVariables();

                bool errorXML = false;

                try
                {
                    // ReadXml without a schema infers every column as text, which is why readers
                    // convert ID, parse NEXT and filter with quoted ids.
                    VarDataSet.ReadXml(Path.Combine(MainPath, FileName));
                }
                catch (Exception)
                {
                    errorXML = true;
                }

                // Recreating discards all next-run times and status messages and recomputes them
                // from the database.
                if (errorXML || VarDataSet == null || VarDataSet.Tables.Count < 1)
                {
                    CreateXmlVariables();
                    VarDataSet.ReadXml(Path.Combine(MainPath, FileName));
                }
                return VarDataSet;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("LoadXMLDataSet: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Converts the schedule into (id, next run, message) tuples. An empty NEXT becomes
        /// DateTime.MaxValue so the entry is never due, and null comes back when the file has no
        /// table or no rows.
        /// </summary>
        public List<Tuple<Int16, DateTime, string>> LoadXmlVariables()
        {
            try
            {
                List<Tuple<Int16, DateTime, string>> ListVar = null;
                DataSet VarDataSet = LoadXMLDataSet();

                if (VarDataSet != null && VarDataSet.Tables.Count > 0)
                {
                    // Only the first table is read; the writers in this class create exactly one.
                    DataTable tableVar = VarDataSet.Tables[0];
                    if (tableVar != null && tableVar.Rows.Count > 0)
                    {
                        ListVar = new List<Tuple<Int16, DateTime, string>>();
                        foreach (DataRow item in tableVar.Rows)
                        {
                            // Convert.ToInt16 throws for ids outside the 16-bit range, failing the
                            // whole load.
                            Int16 VarID = Convert.ToInt16(item["ID"]);
                            string VarNext = (item["NEXT"] != DBNull.Value && !string.IsNullOrWhiteSpace(item["NEXT"].ToString())) ? item["NEXT"].ToString() : string.Empty;
                            // NEXT must be exactly in the sortable layout yyyy-MM-ddTHH:mm:ss
                            // written by this class; any other text makes ParseExact throw and
                            // fails the load.
                            DateTime dtVarNext = string.IsNullOrEmpty(VarNext) ? DateTime.MaxValue : DateTime.ParseExact(VarNext, "s", System.Globalization.CultureInfo.InvariantCulture);
                            string VarMensaje = item["INFO"].ToString();

                            Tuple<Int16, DateTime, string> tVariable = new Tuple<Int16, DateTime, string>(VarID, dtVarNext, VarMensaje);
                            ListVar.Add(tVariable);
                            tVariable = null;
                        }
                        return ListVar;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("LoadXmlVariables: {0}", ex.Message));
            } 
        }

        /// <summary>
        /// Adds a schedule row for a variable unless one with that id exists. It acts only when the
        /// file already has at least one row, and its errors are logged under the
        /// UpdateNextUpdateOnXML prefix.
        /// </summary>
        public void AddVariableToXML(int ID, DateTime NextUpdate)
        {
            try
            {
                DataSet VarDataSet = LoadXMLDataSet();
                if (VarDataSet != null && VarDataSet.Tables.Count > 0)
                {
                    DataTable tableVar = VarDataSet.Tables[0];
                    if (tableVar != null && tableVar.Rows.Count > 0)
                    {
                        DataRow[] dFind = tableVar.Select(string.Format("ID={0}", ID));
                        if (dFind == null || dFind.Length == 0)
                        {
                            DataRow newRow = tableVar.NewRow();
                            newRow["ID"] = ID;
                            newRow["NEXT"] = NextUpdate.ToString("s", System.Globalization.CultureInfo.InvariantCulture);
                            newRow["INFO"] = string.Empty;
                            tableVar.Rows.Add(newRow);

                            // The file is written only when a row was actually added.
                            VarDataSet.WriteXml(Path.Combine(MainPath, FileName));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteOnLog("UpdateNextUpdateOnXML: " + ex.Message);
            }
        }

        /// <summary>
        /// Removes the first schedule row with the given id and rewrites the file even when no row
        /// matched; nothing happens when the table is empty.
        /// </summary>
        public void DeteleVariableToXML(int ID)
        {
            try
            {
                DataSet VarDataSet = LoadXMLDataSet();
                if (VarDataSet != null && VarDataSet.Tables.Count > 0)
                {
                    DataTable tableVar = VarDataSet.Tables[0];
                    if (tableVar != null && tableVar.Rows.Count > 0)
                    {
                        DataRow[] dFind = tableVar.Select(string.Format("ID={0}", ID));
                        if (dFind != null && dFind.Length > 0)
                        {
                            tableVar.Rows.Remove(dFind[0]);
                        }
                        VarDataSet.WriteXml(Path.Combine(MainPath, FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteOnLog("UpdateNextUpdateOnXML: " + ex.Message);
            }
        }

        /// <summary>
        /// Sets the next-run time on the variable's row in sortable invariant format and rewrites
        /// the file; a missing id changes nothing, but the file is still rewritten.
        /// </summary>
        public void UpdateNextUpdateOnXML(int ID, DateTime NextUpdate)
        {
            try
            {
                DataSet VarDataSet = LoadXMLDataSet();
                if (VarDataSet != null && VarDataSet.Tables.Count > 0)
                {
                    DataTable tableVar = VarDataSet.Tables[0];
                    if (tableVar != null && tableVar.Rows.Count > 0)
                    {
                        // The quoted comparison matches the inferred text column: id 7 gives
                        // ID='7'.
                        string expr = string.Format("ID='{0}'", ID);
                        DataRow[] dFind = tableVar.Select(expr);
                        if (dFind != null && dFind.Length > 0)
                        {
                            dFind[0].BeginEdit();
                            dFind[0]["NEXT"] = NextUpdate.ToString("s", System.Globalization.CultureInfo.InvariantCulture);
                            dFind[0].EndEdit();
                        }
                        VarDataSet.WriteXml(Path.Combine(MainPath, FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteOnLog("UpdateNextUpdateOnXML: " + ex.Message);
            }
        }
        /// <summary>
        /// Same pattern for the status message. Every call loads and rewrites the whole file, and
        /// ProcessVariable calls this at least twice per variable.
        /// </summary>
        public void UpdateMensajeOnXML(int ID, string Informacion)
        {
            try
            {
                DataSet VarDataSet = LoadXMLDataSet();
                if (VarDataSet != null && VarDataSet.Tables.Count > 0)
                {
                    DataTable tableVar = VarDataSet.Tables[0];
                    if (tableVar != null && tableVar.Rows.Count > 0)
                    {
                        string expr = string.Format("ID='{0}'", ID);
                        DataRow[] dFind = tableVar.Select(expr);
                        if (dFind != null && dFind.Length > 0)
                        {
                            dFind[0].BeginEdit();
                            dFind[0]["INFO"] = Informacion;
                            dFind[0].EndEdit();
                        }
                        VarDataSet.WriteXml(Path.Combine(MainPath, FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteOnLog("UpdateMensajeOnXML: " + ex.Message);
            }
        }
        /// <summary>
        /// Appends a timestamped line to a daily file named TM_Log plus yyMMdd in a LOG folder
        /// under the base directory, creating the folder when needed. All errors are swallowed, so
        /// logging never throws to the caller.
        /// </summary>
        public static void WriteOnLog(string msg)
        {
            try
            {
                var sPath = String.Format(@"{0}\LOG", AppDomain.CurrentDomain.BaseDirectory);
                // A new file starts each day because the name embeds the two-digit year, the month
                // and the day.
                var sFilePath = String.Format(@"{0}\{1}_{2}.txt", sPath, "TM_Log", DateTime.Now.ToString("yyMMdd"));

                if (!Directory.Exists(sPath))
                {
                    Directory.CreateDirectory(sPath);
                }
                // Lines end with a bare newline character, and the timestamp uses the current
                // culture's default format.
                string msgLog = string.Format("[{0}] {1}\n",
                        DateTime.Now.ToLocalTime(),
                        msg);
                File.AppendAllText(sFilePath, msgLog);
            }
            catch (Exception)
            {

            }

        }
    }
}
