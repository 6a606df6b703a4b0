/*
 * Runs a monitoring cycle over configured variables. It reads each due variable's value from a
 * stored procedure or from a supplied table, writes the readings as log records, checks them
 * against cached alert rules and raises notifications. Later passes resend push, email and call
 * alerts according to user preferences, escalate unresolved group-rule notifications and announce
 * resolutions. The variable and rule lists are cached once in instance fields, and every helper
 * business object gets the connection string set by LoadConnections, so configuration must be
 * loaded before InitObjects runs. Most public entry points catch their own errors and append them
 * to a daily text log instead of throwing.
 */
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.Reports;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using static TellMeCore.EntityObjects.CLS_AlertaInfo;

namespace TellMeCore.BusinessLayer
{
    public class CLS_MonitorProcess_BAL
    {
        /// <summary>
        /// Connection string handed to every helper business object in InitObjects. Assigning it
        /// afterwards does not reach those objects until InitObjects runs again.
        /// </summary>
        public string ConnectionString { get; set; }

        private CLS_Variable_BAL VariableBAL;
        private CLS_Alerta_BAL AlertaBAL;
        private CLS_Notificacion_BAL NotificacionBAL;
        private CLS_Bitacora_BAL BitacoraBAL;
        /// <summary>
        /// Long-lived connection kept across calls. ServerZeroConnect only reconnects it when the
        /// configured host or port differs from the values it already holds.
        /// </summary>
        private CLS_ServerZeroConnection ServerZero;
        private CLS_ConfiguracionBAL ConfiguracionBAL;

        /// <summary>
        /// Snapshot of all variables and rules loaded by InitLists. The processing, notification
        /// and escalation methods look things up in these lists rather than in the database, so
        /// variables or rules added later are unseen until InitLists runs again. The id-based
        /// ProcessNotificationByRequest reads its variable directly, but its rule checks still go
        /// through these caches.
        /// </summary>
        private List<CLS_VariableInfo> _Variables;
        private List<CLS_AlertaInfo> _Reglas;

        /// <summary>
        /// With LoadConfiguration false the configuration is not read, so the helpers receive a
        /// null connection string. An object initializer only sets ConnectionString after this
        /// constructor returns, so call LoadConnections or set the property, then call InitObjects
        /// to rebuild the helpers.
        /// </summary>
        public CLS_MonitorProcess_BAL(bool LoadConfiguration = true)
        {
            if (LoadConfiguration)
            {
                LoadConnections();
            }
            InitObjects();
        }

        /// <summary>
        /// Reads the configuration, from an explicit path when one is given, into the process-wide
        /// GLOBAL.CONFIG and copies its connection strings into the slots other components read. On
        /// any failure the error is logged, no exception reaches the caller, and ConnectionString
        /// keeps its previous value.
        /// </summary>
        public void LoadConnections(string path = "")
        {
            try
            {
                if (!string.IsNullOrEmpty(path))
                {
                    GLOBAL.CONFIG = new LORVAVEX.EVRERA.BusinessLayer.CLS_Config99("Nasa", path);
                }
                else
                {
                    GLOBAL.CONFIG = new LORVAVEX.EVRERA.BusinessLayer.CLS_Config99("Nasa");
                }

                GLOBAL.CONFIG.Read();
                GLOBAL.CONFIG.CONN_STRING_SIST = GLOBAL.CONFIG.EstuderConnectionString;
                GLOBAL.CONFIG.CONN_STRING_PASS = GLOBAL.CONFIG.PassConnectionString;
                GLOBAL.CONFIG.CONN_STRING_BOOK = GLOBAL.CONFIG.SystemConnectionString;
                // The system connection string, not the Estuder one, becomes this instance's
                // connection and therefore the database used by all helper objects.
                this.ConnectionString = GLOBAL.CONFIG.SystemConnectionString;
            }
            catch (Exception e)
            {
                WriteOnLog(string.Format("LoadConnection: {0}", e.Message));
            }
        }

        /// <summary>
        /// Recreates every helper with the current ConnectionString and reloads the caches. It must
        /// run after ConnectionString is set, and calling it again is how a new configuration or
        /// database changes to variables and rules get picked up.
        /// </summary>
        public void InitObjects()
        {
            VariableBAL = new CLS_Variable_BAL()
            {
                ConnectionString = this.ConnectionString
            };
            AlertaBAL = new CLS_Alerta_BAL()
            {
                ConnectionString = this.ConnectionString
            };
            NotificacionBAL = new CLS_Notificacion_BAL()
            {
                ConnectionString = this.ConnectionString
            };
            BitacoraBAL = new CLS_Bitacora_BAL()
            {
                ConnectionString = this.ConnectionString
            };
            ConfiguracionBAL = new CLS_ConfiguracionBAL()
            {
                ConnectionString = this.ConnectionString
            };
            ServerZero = new CLS_ServerZeroConnection();
            InitLists();
        }

        /// <summary>
        /// If either query throws, the error is logged and that list keeps its previous value,
        /// which is null when no earlier load succeeded.
        /// </summary>
        public void InitLists()
        {
            try
            {
                _Variables = VariableBAL.GetEntityObjects();
                _Reglas = AlertaBAL.GetEntityObjects();
            }
            catch (Exception e)
            {
                WriteOnLog(string.Format("Error al iniciar listas: {0}", e.Message));
            }
        }

        /// <summary>
        /// Probes the database by opening and closing a connection. It returns false for an empty
        /// ConnectionString or any failure to open, and on success it also rebuilds the helpers if
        /// they were never created.
        /// </summary>
        public bool IsDBAvaliable()
        {
            try
            {
                if (!string.IsNullOrEmpty(ConnectionString))
                {
                    SqlConnection con = new SqlConnection(ConnectionString);
                    con.Open();
                    con.Close();
                    con.Dispose();
                    if(VariableBAL == null)
                    {
                        LoadConnections();
                        InitObjects();
                    }
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Records the monitor's last check time through a fresh configuration object. Any failure
        /// is silently ignored, so a missed update leaves no log entry.
        /// </summary>
        public void UpdateLastVerify()
        {
            try
            {
                CLS_ConfiguracionBAL config = new CLS_ConfiguracionBAL()
                {
                    ConnectionString = this.ConnectionString
                };
                config.UpdateLastMonitorCheck();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Drives scheduled updates. The XML schedule yields tuples whose first item is the
        /// variable id and whose second is its due time, and every entry whose due time has passed
        /// is processed. Example: entries due at 09:00 and 11:00 with the clock at 10:00 select
        /// only the first. ProcessVariable runs with returnError false, so one failing variable
        /// does not stop the rest.
        /// </summary>
        public void RunUpdateVariables()
        {
            try
            {
                List<Tuple<Int16, DateTime, string>> lstXmlVariables = CLS_XMLConfigVariables.LoadXmlVariables();
                List<Tuple<Int16, DateTime, string>> toUpdateVariables = lstXmlVariables != null && lstXmlVariables.Count > 0 ? lstXmlVariables.FindAll(x => x.Item2 <= DateTime.Now) : null;

                if (toUpdateVariables != null && toUpdateVariables.Count > 0)
                {
                    foreach (var variableXml in toUpdateVariables)
                    {
                        ProcessVariable(variableXml.Item1, false);
                    }
                }
            }
            catch (Exception e)
            {
                WriteOnLog(string.Format("RunUpdateVariables: {0}", e.Message));
            }
        }

        /// <summary>
        /// Refreshes one variable from its stored procedure, evaluates rules on the new readings,
        /// then writes the next due time and a status message back to the XML schedule. Each
        /// rejection below throws into the catch, which writes the message to the XML entry and the
        /// log, and rethrows only when returnError is true.
        /// </summary>
        public void ProcessVariable(int idVariable, bool returnError)
        {
            try
            {
                // The variable comes from the cached list, so a variable created after InitLists
                // is reported as missing.
                CLS_VariableInfo VariableInfo = _Variables?.Find(x => x.Id == idVariable);
                if (VariableInfo == null)
                {
                    throw new Exception(string.Format("No existe la variable {0}", idVariable));
                }
                // Inmediata variables are never refreshed here, and PorSolicitud ones only when a
                // stored procedure is configured. Other frequencies continue even without a
                // procedure; in that case UpdateValueVar returns true with no readings and only
                // the schedule is advanced.
                if(VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata)
                {
                    throw new Exception(string.Format("No se puede actualizar la variable {0}. Su configuracion es eventual.", idVariable));
                }
                if (VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud && string.IsNullOrEmpty(VariableInfo.StoreProcedure))
                {
                    throw new Exception(string.Format("No se puede actualizar la variable {0}. Su configuracion es por solicitud, se esperaba una tabla adjunta o un sp.", idVariable));
                }

                // While the update runs, the XML entry shows an in-progress message, which is
                // replaced below by the result.
                CLS_XMLConfigVariables.UpdateMensajeOnXML(idVariable, string.Format("Actualizando {0}.", VariableInfo.Name));
                List<CLS_BitacoraInfo> ListBitacora;
                bool updated = UpdateValueVar(VariableInfo, out ListBitacora);

                DateTime varNextUpdate;
                // Group evaluation is used only for multi-value variables flagged for group
                // notification. In every other case each reading is evaluated alone, one
                // CheckRulesAndNotify call per reading.
                if (updated)
                {
                    varNextUpdate = CLS_Variable_BAL.getNextUpdateVariable(VariableInfo);
                    if (ListBitacora != null && ListBitacora.Count > 0)
                    {
                        if (VariableInfo.MultiValue && VariableInfo.NotificationGroup)
                        {
                            CheckRulesAndNotify(ListBitacora);
                        }
                        else
                        {
                            foreach (CLS_BitacoraInfo Bitacora in ListBitacora)
                            {
                                CheckRulesAndNotify(Bitacora);
                            }
                        }
                    }
                }
                else
                {
                    // A failed update is retried 15 minutes from now, whatever the variable's
                    // frequency; for example a failure at 10:05 schedules 10:20.
                    varNextUpdate = DateTime.Now.AddMinutes(15);
                }

                // PorSolicitud variables get no new due time, so a past due time stays past and
                // RunUpdateVariables selects them again on each run.
                if (VariableInfo.Frecuency != CLS_VariableInfo.Frecuencia.PorSolicitud)
                    CLS_XMLConfigVariables.UpdateNextUpdateOnXML(idVariable, varNextUpdate);

                // The hh and tt pattern gives a 12-hour clock followed by the culture's AM/PM
                // designator.
                if (updated)
                    CLS_XMLConfigVariables.UpdateMensajeOnXML(idVariable, string.Format("Actualizado correctamente el: {0}", DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt")));
                else
                    CLS_XMLConfigVariables.UpdateMensajeOnXML(idVariable, string.Format("Variable no se pudo actualizar correctamente, se reintentara en 15 minutos [{0}]", varNextUpdate.ToString("hh:mm:ss")));
            }
            catch (Exception e)
            {
                // The error message replaces the XML status, so the schedule shows why the
                // variable was not updated. The validation errors above throw before any due time
                // is written, so their due time stays as it was and the variable is selected again
                // on the next run.
                CLS_XMLConfigVariables.UpdateMensajeOnXML(idVariable, e.Message);
                WriteOnLog(string.Format("ProcessVariable: {0}", e.Message));
                if (returnError)
                {
                    throw new Exception(string.Format("ProcessVariable: {0}", e.Message));
                }
            }
        }

        /// <summary>
        /// Runs the variable's stored procedure with no parameters and turns each returned row into
        /// a log record: column 0 is the integer value and every other non-null column becomes a
        /// named parameter. It returns true with a null list when there is no procedure or the id
        /// is not positive. It returns false with a null list when anything throws, including a
        /// value that does not convert to an integer.
        /// </summary>
        public bool UpdateValueVar(CLS_VariableInfo VariableInfo, out List<CLS_BitacoraInfo> ListBitacora)
        {
            try
            {
                ListBitacora = null;
                if (VariableInfo.Id > 0 && !string.IsNullOrEmpty(VariableInfo.StoreProcedure))
                {
                    // The procedure runs on the global system connection rather than this
                    // instance's ConnectionString, so LoadConnections must already have filled
                    // GLOBAL.CONFIG.
                    DataTable spResults = SqlHelper.GetTableFromStoredProcedure(VariableInfo.StoreProcedure, null, GLOBAL.CONFIG.SystemConnectionString, 999);
                    // Only the first cell of the first row is checked for null. An empty or null
                    // result is an error for single-value variables, but for multi-value ones it
                    // simply returns true with no list.
                    if (spResults != null && spResults.Rows.Count > 0 && spResults.Rows[0][0] != DBNull.Value)
                    {
                        ListBitacora = new List<CLS_BitacoraInfo>();
                        foreach (DataRow spResult in spResults.Rows)
                        {
                            int newValue = (Convert.ToInt32(spResult[0]));

                            // The week of year follows the current culture's week rule and first
                            // weekday, so the same moment can get a different week number under
                            // different regional settings.
                            CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.Name);
                            Calendar cal = ci.Calendar;
                            CLS_BitacoraInfo BitacoraInfo = new CLS_BitacoraInfo()
                            {
                                IdVariable = VariableInfo.Id,
                                DateUpdate = DateTime.Now,
                                WeekUpdate = cal.GetWeekOfYear(DateTime.Now, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek),
                                DayUpdate = DateTime.Now.ToString("dddd"),
                                HourUpdate = DateTime.Now.ToString("hh:mm tt"),
                                Value = newValue
                            };
                            List<CLS_BitacoraParametroInfo> BitacoraParameters = null;
                            // Parameters start at column 1 because column 0 carries the value.
                            // Null cells are skipped, so rows can carry different parameter
                            // counts, which matters when CheckRulesAndNotify compares parameter
                            // sets.
                            if (spResults.Columns.Count > 1)
                            {
                                BitacoraParameters = new List<CLS_BitacoraParametroInfo>();
                                for (int i = 1; i < spResults.Columns.Count; i++)
                                {
                                    if (spResult[spResults.Columns[i].ColumnName] != DBNull.Value)
                                    {
                                        CLS_BitacoraParametroInfo BitaParam = new CLS_BitacoraParametroInfo();
                                        BitaParam.Nombre = spResults.Columns[i].ColumnName;
                                        BitaParam.Valor = (spResult[spResults.Columns[i].ColumnName]).ToString();
                                        // Any value that parses as a date is rewritten in the
                                        // sortable yyyy-MM-ddTHH:mm:ss form, so dates that arrive
                                        // in different formats compare equal as text in the
                                        // duplicate checks.
                                        if(DateTime.TryParse(BitaParam.Valor , out DateTime auxDate))
                                        {
                                            BitaParam.Valor = auxDate.ToString("s");
                                        }
                                        BitacoraParameters.Add(BitaParam);
                                    }
                                }
                            }
                            BitacoraInfo.Parametros = BitacoraParameters;
                            // Multi-value readings are stored only when no matching record exists
                            // and take the id that call returns. Single-value readings are always
                            // saved, and the result of Save is not assigned here.
                            if(VariableInfo.MultiValue)
                            {
                                BitacoraInfo.Id = BitacoraBAL.SaveOnlyIfNotExist(BitacoraInfo);
                            }
                            else
                            {
                                BitacoraBAL.Save(BitacoraInfo);
                            }
                            // When no id came back, the code waits one second and uses the latest
                            // stored record id for the variable as this reading's id.
                            if(BitacoraInfo.Id == 0)
                            {
                                System.Threading.Thread.Sleep(1000);
                                BitacoraInfo.Id = BitacoraBAL.GetLastIdBitacora(VariableInfo.Id);
                            }
                            ListBitacora.Add(BitacoraInfo);
                        }
                    }
                    else
                    {
                        if(!VariableInfo.MultiValue)
                            throw new Exception("Error al recuperar informacion de la variable. El store procedure no regreso la información requerida.");
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                WriteOnLog("UpdateValueVar: " + e.Message);
                ListBitacora = null;
                return false;
            }
        }

        /// <summary>
        /// Evaluates one reading against every active rule of its variable and creates a
        /// notification for each rule that fires, unless an existing notification already covers
        /// it. Each rule runs in its own try block, so a failure on one rule is logged and the
        /// remaining rules still run.
        /// </summary>
        public void CheckRulesAndNotify(CLS_BitacoraInfo BitacoraInfo)
        {
            try
            {
                // The variable and rules come from the caches. With no cached rules for this
                // variable, nothing happens.
                CLS_VariableInfo VariableInfo = _Variables != null && _Variables.Count > 0 ? _Variables.Find(x => x.Id == BitacoraInfo.IdVariable) : null;
                List<CLS_AlertaInfo> Reglas = _Reglas != null && _Reglas.Count > 0 ? _Reglas.FindAll(x => x.IdVariable == BitacoraInfo.IdVariable) : null;
                string Destinatario = string.Empty;

                if (BitacoraInfo != null && Reglas != null && Reglas.Count > 0)
                {
                    // A rule fires when EvaluateValue, given the reading's value and the rule's
                    // operator and limit, returns true.
                    List<CLS_AlertaInfo> Alertas = Reglas.FindAll(x => x.Active && CLS_Alerta_BAL.EvaluateValue(BitacoraInfo.Value, x.Operator, x.Limite));
                    foreach (CLS_AlertaInfo Alerta in Alertas)
                    {
                        try
                        {
                            // Notificado starts true and all channel flags start false. The push
                            // flag is set below only if sending succeeds, so a failed push stays
                            // visible to the later resend pass.
                            CLS_NotificacionInfo NotificacionInfo = new CLS_NotificacionInfo()
                            {
                                IdAlerta = Alerta.Id,
                                IdBitacora = BitacoraInfo.Id,
                                Archivado = false,
                                Descartado = false,
                                Notificado = true,
                                MovilNotification = false,
                                CallNotification = false,
                                EmailNotification = false
                            };

                            // Multi-value variables look for notifications of this rule tied to
                            // this reading. Single-value ones fetch the rule's notifications by
                            // rule id alone, without regard to the reading.
                            List<CLS_NotificacionInfo> notifications = null;
                            if (VariableInfo.MultiValue)
                            {
                                notifications = NotificacionBAL.GetAllNotificationsByIdAlerta(Alerta.Id, BitacoraInfo.Id);
                            }
                            else
                            {
                                notifications = NotificacionBAL.GetNotificationsByIdAlerta(Alerta.Id);
                            }


                            // Duplicate check. A reading without parameters matches the first
                            // existing notification outright. Otherwise an existing notification
                            // matches when its reading has the same number of parameters and every
                            // name and value pair of the new reading appears in it. Example: new
                            // parameters Zona=A, Turno=1 match a stored Turno=1, Zona=A, but not
                            // Zona=A, Turno=2, and not Zona=A alone.
                            bool exist = false;
                            if (notifications != null && notifications.Count > 0)
                            {
                                foreach (var notific in notifications)
                                {
                                    if (BitacoraInfo != null && (BitacoraInfo.Parametros == null || BitacoraInfo.Parametros.Count == 0))
                                    {
                                        NotificacionInfo = notific;
                                        exist = true;
                                        break;
                                    }
                                    CLS_BitacoraInfo notificacionBitacora = BitacoraBAL.GetEntityObject(notific.IdBitacora);
                                    if (notificacionBitacora != null && notificacionBitacora.Parametros != null && BitacoraInfo.Parametros.Count == notificacionBitacora.Parametros.Count)
                                    {
                                        exist = true;
                                        foreach (var item in BitacoraInfo.Parametros)
                                        {
                                            if (!notificacionBitacora.Parametros.Any(x => x.Nombre == item.Nombre && x.Valor == item.Valor))
                                            {
                                                exist = false;
                                                break;
                                            }
                                        }
                                        if (exist)
                                        {
                                            NotificacionInfo = notific;
                                            break;
                                        }
                                    }
                                }
                            }

                            string movilErrorMessage = string.Empty;
                            // Only rules with no matching notification reach the user. A push is
                            // attempted, and the notification is saved even if the push fails,
                            // with the error kept in ObservacionMovil.
                            if (!exist)
                            {
                                // Multi-value messages add the reading's value in brackets, so the
                                // user can tell readings apart.
                                string notificationMsg = VariableInfo.MultiValue ?
                                string.Format("{0}: {1} [{2}]", VariableInfo.Name, Alerta.Name, BitacoraInfo.Value) :
                                string.Format("{0}: {1}", VariableInfo.Name, Alerta.Name);

                                try
                                {
                                    // The app is asked to open only for red status at high level;
                                    // every other combination sends a plain push.
                                    bool launchApp = Alerta.Status == CLS_AlertaInfo.Estatus.Rojo && Alerta.Nivel == CLS_AlertaInfo.Niveles.Alto;
                                    CLS_PushNotification.WakeUpAndNotify(Alerta.User, notificationMsg, "{}", (int)Alerta.Status, launchApp, true);
                                    NotificacionInfo.MovilNotification = true;
                                    NotificacionInfo.FechaMovil = DateTime.Now;
                                    NotificacionInfo.ObservacionMovil = "";
                                }
                                catch (Exception e)
                                {
                                    movilErrorMessage = e.Message;
                                    NotificacionInfo.ObservacionMovil = e.Message;
                                }
                                NotificacionInfo.Id = NotificacionBAL.Save(NotificacionInfo);

                                // For group rules, a top-level notification gets a start entry in
                                // its history, which the escalation pass later extends.
                                if (Alerta.IsGroup && NotificacionInfo.IdNotificacionAsociada == 0)
                                {
                                    new CLS_BitacoraNotificacion_BAL().Save(new CLS_BitacoraNotificacion()
                                    {
                                        IdNotification = NotificacionInfo.Id,
                                        Date = DateTime.Now,
                                        Action = CLS_BitacoraNotificacion.Actions.GeneracionDeNotificacion,
                                        Description = string.Format("Se Inicia Notificacion.")
                                    });
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            WriteOnLog(string.Format("CheckRulesAndNotify-ForEach: {0}", ex.Message));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WriteOnLog(string.Format("CheckRulesAndNotify: {0}", e.Message));
            }
        }


        /// <summary>
        /// Group form for multi-value variables. The variable and its rules are taken from the
        /// first reading only, and each active rule sends at most one push, counting all readings
        /// it matched that have not yet been notified for that rule.
        /// </summary>
        public void CheckRulesAndNotify(List<CLS_BitacoraInfo> BitacoraList)
        {
            try
            {
                CLS_VariableInfo VariableInfo = null;
                List<CLS_AlertaInfo> Reglas = null;
                string Destinatario = string.Empty;

                if (BitacoraList != null && BitacoraList.Count > 0)
                {
                    VariableInfo = _Variables != null && _Variables.Count > 0 ? _Variables.Find(x => x.Id == BitacoraList[0].IdVariable) : null;
                    Reglas = _Reglas != null && _Reglas.Count > 0 ? _Reglas.FindAll(x => x.IdVariable == BitacoraList[0].IdVariable) : null;
                }
                else
                {
                    return;
                }

                if (VariableInfo != null && Reglas != null && Reglas.Count > 0)
                {
                    List<CLS_AlertaInfo> Alertas = Reglas.FindAll(x => x.Active);
                    foreach (CLS_AlertaInfo Regla in Alertas)
                    {
                        try
                        {
                            // The rule is evaluated on each reading separately. When no reading
                            // matches, the rule is skipped without any database call.
                            List<CLS_BitacoraInfo> lstnotify = BitacoraList.FindAll(x => CLS_Alerta_BAL.EvaluateValue(x.Value, Regla.Operator, Regla.Limite));
                            if (lstnotify != null && lstnotify.Count > 0)
                            {

                                List<string> BitaIds = lstnotify.AsEnumerable().Select(x => x.Id.ToString()).ToList();
                                List<string> pendingBitaIds = new List<string>();

                                // Example: readings 12, 15 and 20 match and are sent as 12,15,20.
                                // If FilterNotNotifiedIds returns 15 and 20, the notification
                                // points at reading 15, lists 15,20, and the message reports 2
                                // records.
                                string idBitacora = string.Join(",", BitaIds);
                                pendingBitaIds = NotificacionBAL.FilterNotNotifiedIds(Regla.Id, idBitacora);

                                // When every matched reading was already notified for this rule,
                                // nothing is saved or sent.
                                if (pendingBitaIds != null && pendingBitaIds.Count > 0)
                                {
                                    CLS_NotificacionInfo NotificacionInfo = new CLS_NotificacionInfo()
                                    {
                                        IdAlerta = Regla.Id,
                                        IdBitacora = int.Parse(pendingBitaIds[0]),
                                        IdsBitacora = string.Join(",", pendingBitaIds),
                                        Archivado = false,
                                        Descartado = false,
                                        Notificado = true,
                                        MovilNotification = false,
                                        CallNotification = false,
                                        EmailNotification = false
                                    };

                                    string movilErrorMessage = string.Empty;
                                    try
                                    {
                                        string notificationMsg = string.Format("{0}: {1} registros cumplen la regla {2}", VariableInfo.Name, pendingBitaIds.Count, Regla.Name);

                                        bool launchApp = Regla.Status == CLS_AlertaInfo.Estatus.Rojo && Regla.Nivel == CLS_AlertaInfo.Niveles.Alto;
                                        CLS_PushNotification.WakeUpAndNotify(Regla.User, notificationMsg, "{}", (int)Regla.Status, launchApp, true);
                                        NotificacionInfo.MovilNotification = true;
                                        NotificacionInfo.FechaMovil = DateTime.Now;
                                        NotificacionInfo.ObservacionMovil = "";
                                    }
                                    catch (Exception e)
                                    {
                                        movilErrorMessage = e.Message;
                                        NotificacionInfo.ObservacionMovil = e.Message;
                                    }

                                    // The start entry is written only when Save returns an id
                                    // greater than 1 and the rule is a top-level group
                                    // notification.
                                    int auxId = NotificacionBAL.Save(NotificacionInfo);
                                    if(auxId > 1)
                                    {
                                        if (Regla.IsGroup && NotificacionInfo.IdNotificacionAsociada == 0)
                                        {
                                            new CLS_BitacoraNotificacion_BAL().Save(new CLS_BitacoraNotificacion()
                                            {
                                                IdNotification = NotificacionInfo.Id,
                                                Date = DateTime.Now,
                                                Action = CLS_BitacoraNotificacion.Actions.GeneracionDeNotificacion,
                                                Description = string.Format("Se Inicia Notificacion.")
                                            });
                                        }
                                    }

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            WriteOnLog(string.Format("CheckRulesAndNotify-ForEach_Group: {0}", ex.Message));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WriteOnLog(string.Format("CheckRulesAndNotify_Group: {0}", e.Message));
            }
        }


        /// <summary>
        /// Completes notifications that are stored but not yet notified. For each one it recomputes
        /// the reading's week, weekday and hour from the stored date, saves the reading, then sends
        /// the push and saves the notification. Each notification has its own try block, so a
        /// missing reading, rule or variable is logged and the loop moves on.
        /// </summary>
        public void RunUpdateTriggers()
        {
            try
            {
                List<CLS_NotificacionInfo> notificacionInfos = NotificacionBAL.GetAllRegistersNotNotified();

                if (notificacionInfos != null && notificacionInfos.Count > 0)
                {
                    foreach (CLS_NotificacionInfo NotificacionInfo in notificacionInfos)
                    {
                        try
                        {
                            //-------------------INDICAR FECHA ACUTALIZACION -------------------
                            CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.Name);
                            Calendar cal = ci.Calendar;
                            // Unlike the update paths, the time fields here are derived from the
                            // reading's own DateUpdate, not from the current time.
                            CLS_BitacoraInfo BitacoraInfo = BitacoraBAL.GetEntityObject(NotificacionInfo.IdBitacora);
                            BitacoraInfo.WeekUpdate = cal.GetWeekOfYear(BitacoraInfo.DateUpdate, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek);
                            BitacoraInfo.DayUpdate = BitacoraInfo.DateUpdate.ToString("dddd");
                            BitacoraInfo.HourUpdate = BitacoraInfo.DateUpdate.ToString("hh:mm tt");
                            BitacoraBAL.Save(BitacoraInfo);


                            // Rule and variable come from the caches, so a rule deleted since
                            // InitLists, or one not yet loaded, makes this notification fail with
                            // a logged message.
                            CLS_AlertaInfo AlertaInfo = _Reglas != null && _Reglas.Count > 0 ? _Reglas.Find(x => x.Id == NotificacionInfo.IdAlerta) : null;
                            if (AlertaInfo == null)
                            {
                                throw new Exception(string.Format("Alerta con id [{0}] eliminada. No se puede recuperar la informacion requerida para la notificacion.", NotificacionInfo.IdAlerta));
                            }
                            CLS_VariableInfo VariableInfo = _Variables != null && _Variables.Count > 0 ? _Variables.Find(x => x.Id == AlertaInfo.IdVariable) : null;
                            if (VariableInfo == null)
                            {
                                throw new Exception(string.Format("Variable con id [{0}] eliminada o no se puede logro recuperar la informacion, por lo que no se puede optener la informacion necesaria para la notificacion.", AlertaInfo.IdVariable));
                            }

                            try
                            {
                                // Notificado is set true before the push, so the notification is
                                // saved as notified even when the push fails. MovilNotification
                                // then stays false, which is the flag CheckGroupNotifications uses
                                // to decide on a resend.
                                NotificacionInfo.Notificado = true;
                                string notificationMsg = VariableInfo.MultiValue ?
                                    string.Format("{0}: {1} [{2}]", VariableInfo.Name, AlertaInfo.Name, BitacoraInfo.Value) :
                                    string.Format("{0}: {1}", VariableInfo.Name, AlertaInfo.Name);

                                bool launchApp = AlertaInfo.Status == CLS_AlertaInfo.Estatus.Rojo && AlertaInfo.Nivel == CLS_AlertaInfo.Niveles.Alto;
                                CLS_PushNotification.WakeUpAndNotify(AlertaInfo.User, notificationMsg, "{}", (int)AlertaInfo.Status, launchApp, true);
                                NotificacionInfo.MovilNotification = true;
                                NotificacionInfo.FechaMovil = DateTime.Now;
                                NotificacionInfo.ObservacionMovil = "";
                            }
                            catch (Exception e)
                            {
                                NotificacionInfo.ObservacionMovil = e.Message;
                            }
                            NotificacionInfo.Id = NotificacionBAL.Save(NotificacionInfo);

                            // As in the group path, the history entry requires an id greater than
                            // 1 and a top-level group notification.
                            if (NotificacionInfo.Id > 1)
                            {
                                if (AlertaInfo.IsGroup && NotificacionInfo.IdNotificacionAsociada == 0)
                                {
                                    new CLS_BitacoraNotificacion_BAL().Save(new CLS_BitacoraNotificacion()
                                    {
                                        IdNotification = NotificacionInfo.Id,
                                        Date = DateTime.Now,
                                        Action = CLS_BitacoraNotificacion.Actions.GeneracionDeNotificacion,
                                        Description = string.Format("Se Inicia Notificacion.")
                                    });
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            WriteOnLog(string.Format("Error with notification: {0}, error message: {1}", NotificacionInfo.Id, e.Message));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WriteOnLog("UpdateValueTrig: " + e.Message);
            }
        }

        /// <summary>
        /// Splits a table that carries many variables into one table per variable and processes
        /// each one through the overload below. Column 0 holds each row's variable id and is
        /// removed before processing, so the remaining columns reach UpdateLog with the value
        /// first. Example: rows (5,10,A), (5,20,B) and (7,1,C) give variable 5 with two rows and
        /// variable 7 with one.
        /// </summary>
        public bool ProcessNotificationByRequest(DataTable datos, out string Msg, bool ExecuteSP)
        {
            try
            {
                Msg = string.Empty;
                string varColumn = datos.Columns[0].ColumnName;
                // Field<string> requires column 0 to be a string column, and int.Parse requires
                // numeric ids. Either error fails the whole call with false.
                int[] varIdLst = (from row in datos.AsEnumerable() select int.Parse(row.Field<string>(varColumn))).Distinct().ToArray();

                foreach (int varId in varIdLst)
                {
                    // The filter quotes the id to match the column's string type.
                    string expresion = string.Format("{0}='{1}'", varColumn, varId);
                    DataTable varDatos = datos.Select(expresion).CopyToDataTable();

                    // Ids of zero or below are skipped without a status entry.
                    if (varId > 0 && varDatos != null && varDatos.Rows.Count > 0)
                    {
                        string status = string.Empty;
                        varDatos.Columns.Remove(varColumn);
                        // The per-variable success flag is not checked. Its status text goes into
                        // Msg, and this call returns true once every id has been visited.
                        ProcessNotificationByRequest(varId, varDatos, out status, ExecuteSP);
                        Msg += string.Format("-Variable [{0}] Resultado: {1} ", varId, status);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
                WriteOnLog(string.Format("ProcessNotificationByRequest: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Handles an on-request update for one variable. The variable is read from the database,
        /// must have PorSolicitud frequency, and needs a non-empty table even when ExecuteSP is
        /// set. With ExecuteSP the stored procedure supplies the readings and the table is ignored;
        /// otherwise UpdateLog turns the table rows into readings. Every outcome, errors included,
        /// is written to the variable's XML message and returned in Msg.
        /// </summary>
        public bool ProcessNotificationByRequest(int IdVariable, DataTable datos, out string Msg, bool ExecuteSP)
        {
            try
            {
                Msg = string.Empty;
                CLS_VariableInfo VariableInfo = VariableBAL.GetEntityObject(IdVariable);
                if (VariableInfo == null)
                {
                    throw new Exception(string.Format("No existe la variable {0}", IdVariable));
                }
                if (VariableInfo.Frecuency != CLS_VariableInfo.Frecuencia.PorSolicitud)
                {
                    throw new Exception(string.Format("Esta variable no está configurada para procesarse por solicitud."));
                }
                if (datos == null || datos.Rows.Count == 0)
                {
                    throw new Exception(string.Format("No se recibio la tabla de datos requerida."));
                }
                CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, string.Format("Actualizado {0}.", VariableInfo.Name));
                if (ExecuteSP && string.IsNullOrEmpty(VariableInfo.StoreProcedure))
                {
                    throw new Exception(string.Format("Esta variable no tiene configurado un store procedure."));
                }
                List<CLS_BitacoraInfo> ListBitacora;
                // UpdateLog throws instead of returning false, so a bad table ends in the catch
                // below rather than in the not-updated branch.
                bool updated = ExecuteSP ? UpdateValueVar(VariableInfo, out ListBitacora) : UpdateLog(VariableInfo, datos, out ListBitacora);
                if (updated)
                {
                    if (ListBitacora != null && ListBitacora.Count > 0)
                    {
                        if (VariableInfo.MultiValue && VariableInfo.NotificationGroup)
                        {
                            CheckRulesAndNotify(ListBitacora);
                        }
                        else
                        {
                            foreach (CLS_BitacoraInfo Bitacora in ListBitacora)
                            {
                                CheckRulesAndNotify(Bitacora);
                            }
                        }
                    }
                    Msg = string.Format("Variable actualizada correctamente el: {0}", DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt"));
                    CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, Msg);
                    return true;
                }
                else
                {
                    Msg = string.Format("Variable no se pudo actualizar correctamente el: {0}", DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt"));
                    CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, Msg);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
                WriteOnLog(string.Format("ProcessNotificationByRequest: {0}", ex.Message));
                CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, Msg);
                return false;
            }
        }

        /// <summary>
        /// Turns each row of a supplied table into a log record. Column 0 is parsed as the integer
        /// value, and the columns become named parameters. A null variable, an empty table or any
        /// save failure ends in an exception carrying a prefixed message.
        /// </summary>
        public bool UpdateLog(CLS_VariableInfo VariableInfo, DataTable datos, out List<CLS_BitacoraInfo> ListBitacora)
        {
            try
            {
                ListBitacora = null;
                if(VariableInfo != null && datos != null && datos.Rows.Count > 0)
                {
                    ListBitacora = new List<CLS_BitacoraInfo>();
                    foreach (DataRow fila in datos.Rows)
                    {
                        // TryParse leaves 0 on failure, so a value such as abc or an empty cell is
                        // stored as reading 0 and evaluated against rules as such.
                        int.TryParse(fila[0].ToString(), out int newValue);

                        CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.Name);
                        Calendar cal = ci.Calendar;
                        CLS_BitacoraInfo BitacoraInfo = new CLS_BitacoraInfo()
                        {
                            IdVariable = VariableInfo.Id,
                            DateUpdate = DateTime.Now,
                            WeekUpdate = cal.GetWeekOfYear(DateTime.Now, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek),
                            DayUpdate = DateTime.Now.ToString("dddd"),
                            HourUpdate = DateTime.Now.ToString("hh:mm tt"),
                            Value = newValue
                        };

                        List<CLS_BitacoraParametroInfo> BitacoraParameters = null;
                        if (datos.Columns.Count > 1)
                        {
                            BitacoraParameters = new List<CLS_BitacoraParametroInfo>();
                            // Builds up to ten parameters from columns 0 to 9, or to the last
                            // column when there are fewer. The name comes from the variable field
                            // at that position when one exists, otherwise from the column name.
                            for (int i = 1; i <= 10 && i <= datos.Columns.Count; i++)
                            {
                                CLS_BitacoraParametroInfo BitaParam = new CLS_BitacoraParametroInfo();
                                // Field positions are 1-based and matched against i, so the field
                                // at position 1 names column 0.
                                CLS_VariableDETInfo VarParam = VariableInfo.Campos.Find(x => x.Posicion == i);
                                if (VarParam != null)
                                {
                                    BitaParam.Nombre = VarParam.Nombre;
                                }
                                else
                                {
                                    BitaParam.Nombre = datos.Columns[i - 1].ColumnName;
                                }
                                BitaParam.Valor = (fila[i - 1]).ToString();
                                if(DateTime.TryParse(BitaParam.Valor, out DateTime auxDate))
                                {
                                    BitaParam.Valor = auxDate.ToString("s");
                                }
                                BitacoraParameters.Add(BitaParam);
                            }
                        }

                        if (VariableInfo.MultiValue)
                        {
                            BitacoraInfo.Parametros = BitacoraParameters;
                            BitacoraInfo.Id = BitacoraBAL.SaveOnlyIfNotExist(BitacoraInfo);
                        }
                        else
                        {
                            BitacoraInfo.Parametros = BitacoraParameters;
                            // For single-value saves, the id returned by Save is used only when
                            // the record had none.
                            int auxId = BitacoraBAL.Save(BitacoraInfo);
                            if (BitacoraInfo.Id == 0)
                            {
                                BitacoraInfo.Id = auxId;
                            }
                        }
                        // Same one-second fallback as in UpdateValueVar when no id was obtained.
                        if(BitacoraInfo.Id == 0)
                        {
                            System.Threading.Thread.Sleep(1000);
                            BitacoraInfo.Id = BitacoraBAL.GetLastIdBitacora(VariableInfo.Id);
                        }
                        ListBitacora.Add(BitacoraInfo);
                    }
                }
                else
                {
                    throw new Exception("Se esperaba un datatable con al menos una fila.");
                }
                return true;
            }
            catch (Exception e)
            {
                ListBitacora = null;
                // The error is rethrown with a prefix, so ProcessNotificationByRequest reports it
                // through its own catch.
                throw new Exception(string.Format("UpdateValueVar: {0}", e.Message));
            }
        }

        /// <summary>
        /// Walks all unseen notifications page by page and hands each page to
        /// CheckGroupNotifications. The total is counted once at the start, and the loop stops when
        /// the offset reaches it or a page comes back empty. Example: a total of 250 with pages of
        /// 100, 100 and 50 moves the offset to 100, then 200, then 250, and the loop stops.
        /// </summary>
        public void RunCheckNotifications()
        {
            try
            {
                int total = NotificacionBAL.GetEntityObjectsUnseen_Count();
                if (total == 0)
                {
                    return;
                }
                // Preferences are loaded once for the run and shared by every page.
                CLS_UserPreferences_BAL userPreferencesBAL = new CLS_UserPreferences_BAL();
                var userPref = userPreferencesBAL.GetEntityObjects();
                // These two lists persist across pages. A user found offline gets no further
                // pushes in this run, and a user already called gets no second call.
                var usersUnconnected = new List<String>();
                var _CalledUsers = new List<String>();
                int offSet = 0;
                List<CLS_NotificacionInfo> notificationsToSend;
                do
                {
                    notificationsToSend = NotificacionBAL.GetEntityObjectsUnseen_WithOffset(offSet);
                    if (notificationsToSend != null && notificationsToSend.Count > 0)
                    {
                        offSet += notificationsToSend.Count;
                        CheckGroupNotifications(notificationsToSend, userPref, ref usersUnconnected, ref _CalledUsers);
                    }
                } while (offSet < total && notificationsToSend != null && notificationsToSend.Count > 0);
            }
            catch (Exception e)
            {
                WriteOnLog(string.Format("RunCheckNotifications: {0}", e.Message));
            }
        }

        /// <summary>
        /// For each notification, decides per channel whether to send or resend a push, an email or
        /// a call, based on the user's alarm preferences for the rule's level and status. Any
        /// channel attempt marks the notification for saving, so its flags, times and error notes
        /// are persisted. Notifications whose rule or variable is not cached are skipped. An
        /// unexpected error is rethrown, which ends the whole paged run in RunCheckNotifications.
        /// </summary>
        private void CheckGroupNotifications(List<CLS_NotificacionInfo> Notificacions, List<CLS_UserPreferencesInfo> Preferences, ref List<String> usersOffline, ref List<string> CalledUsers)
        {
            try
            {
                foreach (var _Notification in Notificacions)
                {
                    CLS_AlertaInfo AlertaInfo = _Reglas?.Find(x => x.Id == _Notification.IdAlerta);
                    CLS_VariableInfo VariableInfo = AlertaInfo != null ? _Variables?.Find(x => x.Id == AlertaInfo.IdVariable) : null;

                    if (AlertaInfo == null || VariableInfo == null) continue;
                    CLS_BitacoraInfo BitacoraInfo = BitacoraBAL.GetEntityObject(_Notification.IdBitacora);
                    CLS_UserPreferencesInfo userPref = Preferences?.Find(x => x.Usuario.Equals(AlertaInfo.User));
                    // With no preference for this level and status pair, alarmPref is null and
                    // only the first push can be sent; emails, calls and push resends all need a
                    // preference.
                    CLS_UserPreferencesDETInfo alarmPref = userPref?.Alarmas?.Find(x => x.Nivel == AlertaInfo.Nivel && x.Prioridad == AlertaInfo.Status);
                    // This delay is measured from the notification's own date and governs the
                    // first email and the first call.
                    TimeSpan delay = DateTime.Now - _Notification.FechaNotificacion;
                    bool updated = false;

                    if (VariableInfo != null && AlertaInfo != null && BitacoraInfo != null && !usersOffline.Any(x => x == AlertaInfo.User))
                    {
                        // A push is due when none has been sent yet. After one has been sent, it
                        // is due again only if resends are enabled and DelayMovil minutes have
                        // passed since the last push. Example: with DelayMovil at 10 and the last
                        // push 12 minutes ago, a resend tagged as a retry goes out.
                        bool resendMovil = !_Notification.MovilNotification;
                        bool _nextIsRetry = false;
                        if (!resendMovil && alarmPref != null && alarmPref.ResendMovil)
                        {
                            resendMovil = (DateTime.Now - _Notification.FechaMovil).TotalMinutes >= alarmPref.DelayMovil;
                            _nextIsRetry = true;
                        }

                        // A notification marked as read gets nothing more on any channel.
                        if (!_Notification.Leido && resendMovil)
                        {
                            updated = true;
                            try
                            {
                                string moreInfo = VariableInfo.MultiValue ?
                                string.Format("{0} {1}: {2} [{3}]", _nextIsRetry ? "[Reenvio]" : "", VariableInfo.Name, AlertaInfo.Name, BitacoraInfo.Value) :
                                string.Format("{0} {1}: {2}", _nextIsRetry ? "[Reenvio]" : "", VariableInfo.Name, AlertaInfo.Name);
                                bool launchApp = AlertaInfo.Status == CLS_AlertaInfo.Estatus.Rojo && AlertaInfo.Nivel == CLS_AlertaInfo.Niveles.Alto;
                                // The last argument is false for retries and true for first sends.
                                CLS_PushNotification.WakeUpAndNotify(AlertaInfo.User, moreInfo, "{}", (int)AlertaInfo.Status, launchApp, !_nextIsRetry);
                                _Notification.MovilNotification = true;
                                _Notification.FechaMovil = DateTime.Now;
                                _Notification.ObservacionMovil = string.Empty;
                            }
                            catch (Exception e)
                            {
                                _Notification.ObservacionMovil = e.Message;
                                // A push error containing the not-signed-in text marks the user
                                // offline for the rest of this run, so later notifications for
                                // that user skip the push branch. Emails and calls still go ahead.
                                if (e.Message.Contains("No se a iniciado sesion") && (usersOffline.Count == 0 || !usersOffline.Any(x => x == AlertaInfo.User)))
                                {
                                    usersOffline.Add(AlertaInfo.User);
                                }
                            }
                        }
                    }


                    if (!_Notification.Leido && alarmPref != null && alarmPref.Email)
                    {
                        // The first email waits until DelayEmail minutes after the notification
                        // date; later ones need ResendEmail and DelayEmail minutes since the last
                        // email. Example: with DelayEmail at 30, a notification 20 minutes old
                        // gets nothing yet, and at 31 minutes the email goes out.
                        bool resendEmail = false;
                        resendEmail = !_Notification.EmailNotification && delay.TotalMinutes >= alarmPref.DelayEmail;
                        if (_Notification.EmailNotification && alarmPref.ResendEmail)
                        {
                            resendEmail = (DateTime.Now - _Notification.FechaEmail).TotalMinutes >= alarmPref.DelayEmail;
                        }
                        if (resendEmail)
                        {
                            try
                            {
                                updated = true;
                                // A missing user or address is thrown into the catch so that the
                                // reason lands in ObservacionEmail.
                                CLS_USUARIO usuario = CLS_USUARIO.GetUsuaurioByLogin_(AlertaInfo.User);
                                if (usuario != null && !string.IsNullOrEmpty(usuario.Correo))
                                {
                                    SendEmail(_Notification, VariableInfo, AlertaInfo, _Notification.FechaNotificacion, BitacoraInfo.Value, usuario.Correo);
                                    _Notification.EmailNotification = true;
                                    _Notification.FechaEmail = DateTime.Now;
                                }
                                else
                                {
                                    throw new Exception("No se a configurado el correo electronico del usuario");
                                }
                            }
                            catch (Exception e)
                            {
                                _Notification.ObservacionEmail = e.Message;
                            }
                        }
                    }

                    if (!_Notification.Leido && alarmPref != null && alarmPref.Call)
                    {
                        try
                        {
                            // Calls are limited to one per user per run, no matter how many
                            // notifications that user has, comparing names after trimming and
                            // upper-casing.
                            if (CalledUsers == null || CalledUsers.Count == 0 || !CalledUsers.Any(x => x.ToUpper().Trim() == AlertaInfo.User.ToUpper().Trim()))
                            {
                                // Same timing as for email, using DelayCall and FechaLlamada.
                                bool resendCall = false;
                                resendCall = !_Notification.CallNotification && delay.TotalMinutes >= alarmPref.DelayCall;
                                if (_Notification.CallNotification && alarmPref.ResendCall)
                                {
                                    resendCall = (DateTime.Now - _Notification.FechaLlamada).TotalMinutes >= alarmPref.DelayCall;
                                }
                                if (resendCall)
                                {
                                    updated = true;
                                    var up = Preferences?.Find(x => x.Usuario.Equals(AlertaInfo.User));
                                    if (up != null && !string.IsNullOrEmpty(up.TelfNumber))
                                    {
                                        // The result returned by GenerateCall is not checked; only
                                        // an exception keeps CallNotification false.
                                        GenerateCall(up.TelfNumber, (int)AlertaInfo.Status, (int)AlertaInfo.Nivel);
                                        _Notification.CallNotification = true;
                                        _Notification.FechaLlamada = DateTime.Now;
                                        CalledUsers.Add(AlertaInfo.User);
                                    }
                                    else
                                    {
                                        throw new Exception("No se tiene definido el numero telefonico del usuario");
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            _Notification.ObservacionCall = e.Message;
                        }
                    }

                    // Only notifications with an attempted channel are saved; all others are left
                    // as they are.
                    if (updated)
                        NotificacionBAL.Save(_Notification);
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("CheckGroupNotifications: {0}", e.Message));
            }
        }

        /// <summary>
        /// For every group rule, checks its unresolved notifications. Resolved ones are closed,
        /// logged and announced to the escalated users plus the rule owner, while unresolved ones
        /// go through escalation. Rules without unresolved notifications or without escalation
        /// settings are skipped, and each notification runs in its own try block.
        /// </summary>
        public void RunEscalationNotifications()
        {
            try
            {
                List<CLS_AlertaInfo> Reglas = _Reglas.FindAll(x => x.IsGroup);
                if (Reglas != null && Reglas.Count > 0)
                {
                    foreach (CLS_AlertaInfo Regla in Reglas)
                    {
                        List<CLS_NotificacionInfo> ToCheckEscalations = NotificacionBAL.GetNotificationsByIdAlertaAndNotResolved(Regla.Id);

                        if (ToCheckEscalations == null || ToCheckEscalations.Count == 0) continue;

                        List<CLS_RuleEscalation> Escalaciones = new CLS_RuleEscalation_BAL().GetEntityObjectsByIdRule(Regla.Id);

                        if (Escalaciones != null && Escalaciones.Count > 0)
                        {
                            foreach (var Notificacion in ToCheckEscalations)
                            {
                                try
                                {
                                    // Resolution is judged by the rule's SQL criterion against the
                                    // notification's reading.
                                    CLS_BitacoraInfo BitacoraInfo = BitacoraBAL.GetEntityObject(Notificacion.IdBitacora);
                                    //------------------------ VERIFICAR ESTATUS -----------------------
                                    if (NotificacionBAL.IsNotificationResolved(Regla.CriterioSQL, BitacoraInfo))
                                    {
                                        new CLS_BitacoraNotificacion_BAL().Save(new CLS_BitacoraNotificacion()
                                        {
                                            IdNotification = Notificacion.Id,
                                            Date = DateTime.Now,
                                            Action = CLS_BitacoraNotificacion.Actions.FinalizarNotificacion,
                                            Description = string.Format("Notificacion resuelta.")
                                        });

                                        // ResolveEscalation returns a comma-separated string,
                                        // which is split into entries; a null result becomes an
                                        // empty list. The rule owner is then appended, and
                                        // NotifyResolved treats every entry as a user login,
                                        // skipping blank ones.
                                        List<string> IdNotificaciones = NotificacionBAL.ResolveEscalation(Notificacion.Id)?.Split(',')?.ToList() ?? new List<string>();

                                        IdNotificaciones.Add(Regla.User);
                                        NotifyResolved(IdNotificaciones, Notificacion.Id, Regla.Name);
                                    }
                                    else
                                    {
                                        // Escalation uses the cached variable of the rule.
                                        CLS_VariableInfo VariableInfo = _Variables.Find(x => x.Id == Regla.IdVariable);
                                        EscalarNotitificacion(Regla, VariableInfo, BitacoraInfo, Escalaciones, Notificacion);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteOnLog(string.Format("RunEscalationNotifications-ForEach: {0}", ex.Message));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WriteOnLog(string.Format("RunEscalationNotifications: {0}", e.Message));
            }
        }

        /// <summary>
        /// Fires every active escalation whose delay has elapsed since the notification date,
        /// creating one linked notification per escalation user. Example: with the notification 35
        /// minutes old and escalations at 15, 30 and 60 minutes, the first two fire. A notification
        /// without a date counts as zero minutes old, so only escalations with a delay of zero or
        /// less fire.
        /// </summary>
        private void EscalarNotitificacion(CLS_AlertaInfo AlertaInfo, CLS_VariableInfo VariableInfo, CLS_BitacoraInfo BitacoraInfo, List<CLS_RuleEscalation> Escalaciones, CLS_NotificacionInfo Notificacion)
        {
            try
            {
                if (Escalaciones != null && Escalaciones.Count > 0)
                {
                    DateTime FechaUltimaNotificacion = Notificacion.FechaNotificacion == DateTime.MinValue ? DateTime.Now : Notificacion.FechaNotificacion;
                    TimeSpan delay = DateTime.Now - FechaUltimaNotificacion;

                    var NextEscalationAvaliable = Escalaciones.FindAll(x => delay.TotalMinutes >= x.Retraso && x.Activo);

                    foreach (var Escalacion in NextEscalationAvaliable)
                    {
                        CLS_NotificacionInfo EscalationNotification = new CLS_NotificacionInfo()
                        {
                            IdBitacora = Notificacion.IdBitacora,
                            IdAlerta = AlertaInfo.Id,
                            FechaNotificacion = BitacoraInfo.DateUpdate,
                            IdNotificacionAsociada = Notificacion.Id,
                            Notificado = true,
                            AssociadedUser = Escalacion.User
                        };

                        // InsertIfNotExists is called with the escalation user, and only a
                        // non-zero id leads to the push, the save and the history entry below.
                        int escalationId = NotificacionBAL.InsertIfNotExists(EscalationNotification, Escalacion.User);

                        if (escalationId != 0)
                        {
                            EscalationNotification.Id = escalationId;
                            try
                            {
                                string notificationMsg = VariableInfo.MultiValue ?
                                string.Format("{0} {1}: {2} [{3}]", "", VariableInfo.Name, AlertaInfo.Name, BitacoraInfo.Value) :
                                string.Format("{0} {1}: {2}", "", VariableInfo.Name, AlertaInfo.Name);
                                // Push urgency follows the escalation's own status and level, not
                                // the rule's.
                                bool launchApp = Escalacion.Estatus == CLS_AlertaInfo.Estatus.Rojo && Escalacion.Nivel == CLS_AlertaInfo.Niveles.Alto;
                                CLS_PushNotification.WakeUpAndNotify(Escalacion.User, notificationMsg, "{}", (int)Escalacion.Estatus, launchApp, true);
                                EscalationNotification.FechaMovil = DateTime.Now;
                                EscalationNotification.MovilNotification = true;
                            }
                            catch (Exception e)
                            {
                                EscalationNotification.ObservacionMovil = e.Message;
                            }
                            // Saved whether or not the push succeeded; after a failure,
                            // MovilNotification stays unset and the error is kept in
                            // ObservacionMovil.
                            NotificacionBAL.Save(EscalationNotification);
                            try
                            {
                                // The history entry goes on the original notification, and the
                                // rule owner is told who was notified. Errors in these two steps
                                // are ignored.
                                string Description = string.Format("Se a notificado a [{0}], por escalacion de la regla [{1}]", Escalacion.User, AlertaInfo.Name);
                                new CLS_BitacoraNotificacion_BAL().Save(new CLS_BitacoraNotificacion()
                                {
                                    IdNotification = Notificacion.Id,
                                    Date = DateTime.Now,
                                    Action = CLS_BitacoraNotificacion.Actions.NotificacionDeUsuario,
                                    Description = Description
                                });
                                CLS_PushNotification.SendNotification(Description, "{}", true, 3, AlertaInfo.User, false);
                            }
                            catch { }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WriteOnLog(string.Format("RunEscalationNotifications-ForEach: {0}", e.Message));
            }
        }

        /// <summary>
        /// Announces a resolution to each listed user and records in the original notification's
        /// history whether the push went through. A push failure is caught so the history entry is
        /// still written; any other error is rethrown with a prefix.
        /// </summary>
        private void NotifyResolved(List<String> Usuarios, int IdNotificacion, string reglaName)
        {
            try
            {
                if (Usuarios != null && Usuarios.Count > 0)
                {
                    foreach (string Usuario in Usuarios)
                    {
                        if (!string.IsNullOrEmpty(Usuario.Trim()))
                        {
                            string msg = string.Format("Se a detectado la resolucion de una notificacion {0}, con regla [{1}]", IdNotificacion, reglaName);
                            bool IsNotified = false;
                            try
                            {
                                CLS_PushNotification.SendNotification(msg, "{}", true, 1, Usuario.Trim(), false);
                                IsNotified = true;
                            }
                            catch { }
                            new CLS_BitacoraNotificacion_BAL().Save(new CLS_BitacoraNotificacion()
                            {
                                IdNotification = IdNotificacion,
                                Date = DateTime.Now,
                                Action = CLS_BitacoraNotificacion.Actions.NotificacionDeUsuario,
                                Description = string.Format("Envio de Notificación {1} a [{0}] por solucion de la incidencia.", Usuario.Trim(), IsNotified ? "completada" : "no completada")
                            });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("NotifyResolved: {0}", e.Message));
            }
        }

        /// <summary>
        /// Builds and sends the alert email. It picks a template by alert level, fills its
        /// placeholders, attaches exported reports or documents, and sends through the SMTP
        /// settings of the client configuration. High priority is requested only for red status at
        /// high level. Errors are rethrown, and one whose message equals the unknown-host text
        /// becomes a no-connection message.
        /// </summary>
        public static void SendEmail(CLS_NotificacionInfo notificacionInfo, CLS_VariableInfo VariableInfo, CLS_AlertaInfo AlertaInfo, DateTime fecha, int valor, string email)
        {
            try
            {
                // A host lookup runs first as a connectivity check, so a failure stops the method
                // before any template or export work.
                Dns.GetHostEntry("www.google.com.mx");
                CLS_EmailTemplate RNEmail = new CLS_EmailTemplate();
                CLS_EmailTemplateInfo RNEmailInfo;
                string NombrePlantilla = string.Empty;
                // A level other than these three leaves the template name empty, and the missing
                // template then throws below.
                switch (AlertaInfo.Nivel)
                {
                    case CLS_AlertaInfo.Niveles.Bajo:
                        NombrePlantilla = "Plantilla_TellMe_Bajo";
                        break;
                    case CLS_AlertaInfo.Niveles.Medio:
                        NombrePlantilla = "Plantilla_TellMe_Medio";
                        break;
                    case CLS_AlertaInfo.Niveles.Alto:
                        NombrePlantilla = "Plantilla_TellMe_Alto";
                        break;
                }
                RNEmailInfo = RNEmail.GetEmailTemplate(NombrePlantilla);
                if (RNEmailInfo == null)
                {
                    throw new Exception("No se encontro la plantilla de correo");
                }
                // Placeholders in square brackets are replaced in the body. [ESTATUS] receives the
                // level name rather than the status, and [FECHA] uses the current culture's
                // default date format.
                string body = RNEmailInfo.Body
                    .Replace("[ESTATUS]", AlertaInfo.Nivel.ToString())
                    .Replace("[VARIABLE]", VariableInfo.Name)
                    .Replace("[REGLA]", AlertaInfo.Name)
                    .Replace("[FECHA]", fecha.ToString())
                    .Replace("[LABELVALUE]", VariableInfo.LabelValue)
                    .Replace("[VALOR]", valor.ToString());

                CLS_ClientConfiguration rn = new CLS_ClientConfiguration();
                CLS_EstuderConfigurationInfo conf = rn.GetConfig();
                // A login equal to this fixed address is treated as unconfigured outgoing mail and
                // stops the send.
                if (conf.SmtpLogin == "default.sender@mailer.example")
                {
                    throw new Exception("No se a configurado el correo electronico de salida.");
                }

                List<string> Attached = new List<string>();
                // Attachments are exported into a Temp folder under the application directory,
                // which is created when it does not exist.
                string tmpPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");
                if (!Directory.Exists(tmpPath))
                {
                    Directory.CreateDirectory(tmpPath);
                }

                // The variable's resource adds at most one report or document, and a calculated
                // report can add one more, so an email carries between zero and two attachments.
                if (VariableInfo.Resource == CLS_VariableInfo.TipoRecurso.Reporte && VariableInfo.IdResource > 0)
                {
                    string attachedPath = CLS_ReportsBAL.ExportNotificationReportToPdf(notificacionInfo, tmpPath, VariableInfo.IdResource);
                    Attached.Add(attachedPath);
                }
                else if (VariableInfo.Resource == CLS_VariableInfo.TipoRecurso.Documento && VariableInfo.IdResource > 0)
                {
                    string attachedPath = CLS_ReportsBAL.ExportDocument(tmpPath, VariableInfo.IdResource);
                    Attached.Add(attachedPath);
                }

                if (VariableInfo.IdCalculatedReport > 0)
                {
                    string attachedPath = CLS_ReportsBAL.ExportNotificationReportToPdf(notificacionInfo, tmpPath, VariableInfo.IdCalculatedReport);
                    Attached.Add(attachedPath);
                }

                // The SMTP login also serves as the sender address.
                LORVAVEX.EVRERA.BusinessLayer.CLS_Email.SendEmailMessage(conf.SmtpServer, conf.SmtpPort, conf.SmtpLogin, conf.SmtpPass, conf.SmtpLogin, RNEmailInfo.DisplayName, new List<string> { email }, RNEmailInfo.Subject, body, AlertaInfo.Status == CLS_AlertaInfo.Estatus.Rojo && AlertaInfo.Nivel == CLS_AlertaInfo.Niveles.Alto, true, Attached, conf.SmtpSSL);
            }
            catch (Exception e)
            {
                if (e.Message == "Host desconocido")
                {
                    throw new Exception("Sin conexion a internet.");
                }
                else
                {
                    throw new Exception(string.Format("{0}", e.Message));
                }
            }
        }

        /// <summary>
        /// Asks the TellMe web service to place a call, passing the configured service user and
        /// password encrypted in the SOAP header. It returns the service's answer, and any error is
        /// rethrown carrying only its message.
        /// </summary>
        public static bool GenerateCall(string numero, int prioridad, int nivel)
        {
            try
            {
                bool called = false;
                using (TellMeServices.Service svc = new TellMeServices.Service())
                {
                    svc.AuthSoapHdValue = new TellMeServices.AuthSoapHd
                    {
                        UserName = LORVAVEX.EVRERA.BusinessLayer.CLS_Encryption.Encrypt(GLOBAL.CONFIG.TellMeServicesUser),
                        Password = LORVAVEX.EVRERA.BusinessLayer.CLS_Encryption.Encrypt(GLOBAL.CONFIG.TellMeServicesPassword),
                    };
                    called = svc.GenerateCall(numero, prioridad, nivel);
                }
                return called;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("{0}", e.Message));
            }
        }

        /// <summary>
        /// Keeps the ServerZero connection in line with the default configuration. When monitoring
        /// is on, it reconnects only if the host or port changed, comparing hosts trimmed and
        /// case-insensitively. When monitoring is off, it disconnects and sets the port to -1, so
        /// the next monitored check sees a port change and reconnects unless the configured port is
        /// also -1. Example: a configured host differing only in letter case, with the same port,
        /// keeps the existing connection.
        /// </summary>
        public void ServerZeroConnect()
        {
            try
            {
                CLS_ConfiguracionInfo Configuracion = ConfiguracionBAL.GetDefaultEntityObject();
                if(Configuracion != null && Configuracion.IsMonitored)
                {
                    // Blank values are turned into empty strings so the trimmed comparison below
                    // never meets a null.
                    if (string.IsNullOrWhiteSpace(Configuracion.IP)) Configuracion.IP = string.Empty;
                    if (string.IsNullOrWhiteSpace(ServerZero.HostName)) ServerZero.HostName = string.Empty;

                    if (ServerZero.HostName.Trim().ToUpper() != Configuracion.IP.Trim().ToUpper() || ServerZero.Port != Configuracion.Port)
                    {
                        ServerZero.Disconnect();
                        ServerZero.HostName = Configuracion.IP.Trim();
                        ServerZero.Port = Configuracion.Port;
                        ServerZero.Connect();
                    }
                }
                else
                {
                    if (ServerZero.IsConnected)
                    {
                        ServerZero.Disconnect();
                    }
                    ServerZero.Port = -1;
                }
            }
            catch (Exception e)
            {
                WriteOnLog(string.Format("ServerZeroConnect: {0}", e.Message));
            }
        }

        /// <summary>
        /// Disconnect errors are logged, not thrown.
        /// </summary>
        public void ServerZeroDisconnect()
        {
            try
            {
                ServerZero.Disconnect();
            }
            catch (Exception e)
            {
                WriteOnLog(string.Format("ServerZeroDisconnect: {0}", e.Message));
            }
        }

        /// <summary>
        /// Appends a line to a daily file named TM_Log_ followed by the date as yyMMdd, in a LOG
        /// folder under the application directory that is created on demand. Any failure while
        /// logging is swallowed, so logging never interrupts the calling method.
        /// </summary>
        public static void WriteOnLog(string msg)
        {
            try
            {
                string path = string.Format("{0}\\LOG", AppDomain.CurrentDomain.BaseDirectory);
                string filename = string.Format("{0}\\{1}_{2}.txt", path, "TM_Log", DateTime.Now.ToString("yyMMdd"));
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Each line starts with the local time in brackets, written in the current
                // culture's format.
                string text = string.Format("[{0}] {1}\n", DateTime.Now.ToLocalTime(), msg);
                File.AppendAllText(filename, text);
            }
            catch (Exception)
            {
            }
        }
    }
}
