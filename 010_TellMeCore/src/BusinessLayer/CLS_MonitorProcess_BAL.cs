/*
 * Runs a monitoring cycle over configured variables. Connection settings are loaded into the
 * shared GLOBAL.CONFIG, and data-access helpers are built on one connection string. Variables,
 * rules, escalation setups, user preferences and templates are cached in lists. A variable is
 * refreshed from a stored procedure, a mailbox configuration or a caller's table, and each refresh
 * saves one log row per data row. Each batch of rows is checked against the variable's active
 * rules, which either create a notification (push first, then email, call, SMS or WhatsApp as
 * preferences allow) or open an escalation control. Periodic passes resend unread notifications,
 * advance escalations by their delays, and keep the ServerZero connection in line with the stored
 * IP and port.
 */
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using TellMeCore.EntityObjects;
using TellMeCore.TellMeServices;
using static TellMeCore.EntityObjects.CLS_NotificacionTemplateInfo;
using static TellMeCore.EntityObjects.CLS_BitacoraEscalacionInfo;
using static TellMeCore.EntityObjects.CLS_RuleEscalationDETInfo;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Most public methods catch their own exceptions and write them to the log instead of
    /// propagating them. The grouped CreateNotificationOrEscalation and the private helpers rethrow
    /// with a method-name prefix, so the caller's catch decides what happens next. Processing
    /// methods dereference the helpers and cached lists, so InitObjects (directly, through the
    /// first constructor, or through IsDBAvaliable) has to run before them.
    /// </summary>
    public class CLS_MonitorProcess_BAL
    {
        #region Attributes
        /// <summary>
        /// Helpers are created in InitObjects with the ConnectionString value of that moment.
        /// Changing ConnectionString afterwards does not reach them until InitObjects runs again.
        /// </summary>
        private CLS_Variable_BAL VariableBAL;
        private CLS_Alerta_BAL AlertaBAL;
        private CLS_RuleEscalation_BAL EscalacionConfigBAL;
        private CLS_ServerZeroConnection ServerZero;
        private CLS_ConfiguracionBAL ConfiguracionBAL;
        private CLS_UserPreferences_BAL PrefeferenciasBAL;
        private CLS_NotificacionTemplate_BAL TemplatesBAL;
        /// <summary>
        /// These four interface-typed helpers, and the escalation list, are the only members the
        /// second constructor fills. InitObjects replaces all four with concrete instances, which
        /// discards any injected ones.
        /// </summary>
        private IBitacora_BAL BitacoraBAL;
        private INotificacion_BAL NotificacionBAL;
        private IEscalationControl_BAL EscalacionControlBAL;
        private IBitacoraEscalacion_BAL BitacoraEscalacionBAL;
        /// <summary>
        /// Cached lists are filled by InitLists and stay unchanged until it runs again. Rule,
        /// variable, template or preference changes made in the database are therefore not seen by
        /// an instance until InitLists is called.
        /// </summary>
        private List<CLS_VariableInfo> _Variables;
        private List<CLS_AlertaInfo> _Reglas;
        /// <summary>
        /// Used to decide, per rule id, between escalation and plain notification. It can also come
        /// from the second constructor.
        /// </summary>
        private List<CLS_RuleEscalation> _ReglasConEscalacion;
        private List<CLS_UserPreferencesInfo> _PreferenciasUsuario;
        private List<CLS_NotificacionTemplateInfo> _Templates;
        /// <summary>
        /// Parsed from the config's license and project codes in LoadConnections. They are passed
        /// to every quota query for calls, SMS and WhatsApp. If LoadConnections never ran, or
        /// failed before these assignments, they keep their default of 0.
        /// </summary>
        private int LicenciaId;
        private int ProyectoId;
        #endregion
        #region Properties
        /// <summary>
        /// Copied from SystemConnectionString in LoadConnections. IsDBAvaliable tests this value
        /// before it decides whether to reload.
        /// </summary>
        public string ConnectionString { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// With LoadConfiguration false, ConnectionString is still null when InitObjects runs, so
        /// every helper gets a null connection string and InitLists will most likely log a load
        /// error. With StartServerZeroConnection false, ServerZero stays null, and the two
        /// ServerZero methods then end in their logged catch.
        /// </summary>
        public CLS_MonitorProcess_BAL(bool LoadConfiguration = true, bool StartServerZeroConnection = true)
        {
            if (LoadConfiguration)
            {
                LoadConnections();
            }

            if (StartServerZeroConnection)
            {
                ServerZero = new CLS_ServerZeroConnection();
            }

            InitObjects();
        }

        /// <summary>
        /// Does not read configuration, build the remaining helpers or fill the other cached lists.
        /// VariableBAL stays null, so a later IsDBAvaliable call that reaches a live database runs
        /// LoadConnections and InitObjects, and that replaces the injected helpers.
        /// </summary>
        public CLS_MonitorProcess_BAL(IBitacora_BAL BitacoraBAL = null, INotificacion_BAL NotificacionBAL = null, IEscalationControl_BAL EscalacionControlBAL = null, IBitacoraEscalacion_BAL BitacoraEscalacionBAL = null, List<CLS_RuleEscalation> EscalationList = null)
        {
            this.BitacoraBAL = BitacoraBAL;
            this.NotificacionBAL = NotificacionBAL;
            this.EscalacionControlBAL = EscalacionControlBAL;
            this.BitacoraEscalacionBAL = BitacoraEscalacionBAL;
            this._ReglasConEscalacion = EscalationList;
        }

        #endregion

        #region Methods

        /// <summary>
        /// GLOBAL.CONFIG is static, so every instance and every other reader sees the most recent
        /// load. A failure at any step is logged, and the assignments already made stay in place.
        /// For example, if ProjectCode cannot be converted, ConnectionString and LicenciaId are
        /// already updated but ProyectoId keeps its previous value.
        /// </summary>
        public void LoadConnections(string path = "")
        {
            try
            {
                // An empty or null path uses the constructor overload that takes no path.
                if (!string.IsNullOrEmpty(path))
                {
                    GLOBAL.CONFIG = new CLS_Config99("Lorvavex", path);
                }
                else
                {
                    GLOBAL.CONFIG = new CLS_Config99("Lorvavex");
                }

                // Read must come before the copies below, because they take their values from
                // properties that Read fills.
                GLOBAL.CONFIG.Read();
                // The mapping is exactly as written: CONN_STRING_SIST gets
                // EstuderConnectionString, CONN_STRING_PASS gets PassConnectionString, and
                // CONN_STRING_BOOK gets SystemConnectionString.
                GLOBAL.CONFIG.CONN_STRING_SIST = GLOBAL.CONFIG.EstuderConnectionString;
                GLOBAL.CONFIG.CONN_STRING_PASS = GLOBAL.CONFIG.PassConnectionString;
                GLOBAL.CONFIG.CONN_STRING_BOOK = GLOBAL.CONFIG.SystemConnectionString;
                this.ConnectionString = GLOBAL.CONFIG.SystemConnectionString;
                LicenciaId = Convert.ToInt32(GLOBAL.CONFIG.LicenseCode);
                ProyectoId = Convert.ToInt32(GLOBAL.CONFIG.ProjectCode);
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog($"LoadConnection: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns true only when the connection check on the current ConnectionString succeeds.
        /// Any exception, including one thrown while reloading, gives false. The first success
        /// after construction without helpers (VariableBAL null) reloads configuration and rebuilds
        /// helpers and lists. Later successes do not reload, so refreshing the cached lists needs
        /// an explicit InitLists call.
        /// </summary>
        public bool IsDBAvaliable()
        {
            try
            {
                // On a fresh instance built through the second constructor, ConnectionString is
                // still null at this point. The outcome then depends entirely on how the helper
                // treats a null string.
                if (SqlHelper.VerifyDatabaseConnection(this.ConnectionString))
                {
                    if (VariableBAL == null)
                    {
                        LoadConnections();
                        InitObjects();
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Each call builds fresh helper instances and then reloads every cached list. The helpers
        /// must exist before InitLists reads through them, which is why InitLists comes last.
        /// </summary>
        public void InitObjects()
        {
            VariableBAL = new CLS_Variable_BAL() { ConnectionString = ConnectionString };
            AlertaBAL = new CLS_Alerta_BAL() { ConnectionString = ConnectionString };
            EscalacionConfigBAL = new CLS_RuleEscalation_BAL() { ConnectionString = ConnectionString };
            EscalacionControlBAL = new CLS_EscalationControl_BAL() { ConnectionString = ConnectionString };
            NotificacionBAL = new CLS_Notificacion_BAL() { ConnectionString = ConnectionString };
            BitacoraBAL = new CLS_Bitacora_BAL() { ConnectionString = ConnectionString };
            PrefeferenciasBAL = new CLS_UserPreferences_BAL() { ConnectionString = ConnectionString };
            ConfiguracionBAL = new CLS_ConfiguracionBAL() { ConnectionString = ConnectionString };
            BitacoraEscalacionBAL = new CLS_BitacoraEscalacion_BAL() { ConnectionString = ConnectionString };
            TemplatesBAL = new CLS_NotificacionTemplate_BAL() { ConnectionString = ConnectionString };

            InitLists();
        }

        #region Initializers
        /// <summary>
        /// The five lists load in this order. An exception stops the remaining loads, so lists
        /// after the failing one keep their previous values (null on a first run), while the
        /// earlier ones are already replaced.
        /// </summary>
        public void InitLists()
        {
            try
            {
                _Variables = VariableBAL.GetEntityObjects();
                _Reglas = AlertaBAL.GetEntityObjects();
                _ReglasConEscalacion = EscalacionConfigBAL.GetEntityObjects();
                _PreferenciasUsuario = PrefeferenciasBAL.GetEntityObjects();
                _Templates = TemplatesBAL.GetEntityObjects();
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog($"Error al iniciar listas: {ex.Message}");
            }
        }

        /// <summary>
        /// Uses a new configuration helper built from the current ConnectionString rather than the
        /// cached field. Any exception is discarded without being logged.
        /// </summary>
        public void UpdateLastVerify()
        {
            try
            {
                CLS_ConfiguracionBAL Bal = new CLS_ConfiguracionBAL() { ConnectionString = ConnectionString };
                Bal.UpdateLastMonitorCheck();
            }
            catch (Exception ex) { }
        }
        #endregion
        #region TellMeMonitor

        /// <summary>
        /// Each XML entry holds a variable id, its next due time and a status text. Only entries
        /// due at or before now are processed. For example, entries due at 09:00 and 11:00 checked
        /// at 10:00 process only the first. ProcessVariable is called with returnError false, so a
        /// failing variable only logs and the loop goes on. ProcessVariable writes a new due time
        /// back to the XML, which stops the same entry from being picked again on the next run.
        /// </summary>
        public void RunUpdateVariables()
        {
            try
            {
                List<Tuple<short, DateTime, string>> VariablesFromXml = CLS_XMLConfigVariables.LoadXmlVariables();
                // A null or empty XML result gives a null list, which the next check skips.
                List<Tuple<short, DateTime, string>> VariablesToUpDate = VariablesFromXml != null && VariablesFromXml.Count > 0 ? VariablesFromXml.FindAll(x => x.Item2 <= DateTime.Now) : null;

                if (VariablesToUpDate != null && VariablesToUpDate.Count > 0)
                {
                    foreach (Tuple<short, DateTime, string> VarXml in VariablesToUpDate)
                    {
                        // The short id from the XML is widened to int for the lookup in
                        // _Variables.
                        ProcessVariable(VarXml.Item1, false);
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog($"RunUpdateVariables: {ex.Message}");
            }
        }

        /// <summary>
        /// Variables with Inmediata frequency are rejected. PorSolicitud variables are accepted
        /// only if they have a stored procedure, because otherwise their data must come in a table
        /// through ProcessNotificationByRequest. Rules are evaluated only after a successful update
        /// that produced log rows. When returnError is true, the catch rewraps every failure with a
        /// "ProcessVariable:" prefix and rethrows it.
        /// </summary>
        public void ProcessVariable(int idVariable, bool returnError)
        {
            try
            {
                // A null _Variables list reaches the same "does not exist" exception as an unknown
                // id.
                CLS_VariableInfo Variable = _Variables?.Find(x => x.Id == idVariable);
                if (Variable == null)
                {
                    throw new Exception($"No existe la variable {idVariable}");
                }

                if (Variable.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata)
                {
                    throw new Exception($"No se puede actualizar la variable {idVariable}. Su configuracion es eventual.");
                }

                if (Variable.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud && string.IsNullOrEmpty(Variable.StoreProcedure))
                {
                    throw new Exception($"No se puede actualizar la variable {idVariable}. Su configuracion es por solicitud, se esperaba una tabla adjunta o configurar un sp.");
                }

                // The in-progress status is written to the XML before the update, so a reader can
                // see which variable is running. The final status below overwrites it.
                CLS_XMLConfigVariables.UpdateMensajeOnXML(idVariable, $"Actualizando {Variable.Name}.");
                bool IsOk = UpdateVariable(Variable, out List<CLS_BitacoraInfo> ListBitacora, out string ErrorMsg);

                if (IsOk && ListBitacora != null && ListBitacora.Count > 0)
                {
                    CheckRulesAndNotify(Variable, ListBitacora);
                }

                // This error is raised after the rules for any saved rows have already been
                // checked. The XML schedule update below is skipped, so the entry stays due and is
                // picked again on the next RunUpdateVariables pass.
                if (returnError && !string.IsNullOrEmpty(ErrorMsg))
                {
                    throw new Exception(ErrorMsg);
                }

                // On success the next time comes from the variable's own schedule. On failure it
                // is now plus 15 minutes; for example, a failure at 10:00 sets a retry at 10:15.
                DateTime? NextUpdate = IsOk ? CLS_Variable_BAL.getNextUpdateVariable(Variable) : DateTime.Now.AddMinutes(15);
                // PorSolicitud variables keep their XML due time unchanged because they run only
                // on demand.
                if (Variable.Frecuency != CLS_VariableInfo.Frecuencia.PorSolicitud)
                {
                    CLS_XMLConfigVariables.UpdateNextUpdateOnXML(idVariable, NextUpdate);
                }

                // "hh" with "tt" gives a 12-hour clock with an AM/PM designator, for example 14:05
                // becomes 02:05 PM under an English culture.
                CLS_XMLConfigVariables.UpdateMensajeOnXML(idVariable, IsOk ? $"Actualizado correctamente el: {DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt")}" : $"Variable no se pudo actualizar correctamente, se reintentara en 15 minutos [{NextUpdate?.ToString("hh:mm:ss") }], para mas detalles favor de ver el log de tellme.");
            }
            catch (Exception ex)
            {
                // The exception text becomes the variable's visible status in the XML as well as
                // going to the log. With returnError false, nothing reaches the caller.
                CLS_XMLConfigVariables.UpdateMensajeOnXML(idVariable, ex.Message);
                CLS_Utils.WriteOnLog($"ProcessVariable: {ex.Message}");
                if (returnError)
                {
                    throw new Exception($"ProcessVariable: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Picks up log rows produced outside this class, then processes them by variable in
        /// ascending id order. Each row gets its week, day name and hour derived from its own
        /// DateUpdate, is saved through BitacoraBAL, and its pending id is removed through
        /// DefaultBAL. After all rows of a variable are handled, the whole group is checked against
        /// that variable's rules. Any exception ends the run, so later groups wait for the next
        /// call.
        /// </summary>
        public void RunUpdateTriggers()
        {
            try
            {
                List<CLS_BitacoraInfo> Logs = BitacoraBAL.GetEntityObjectsFromTrigger();
                if (Logs != null && Logs.Count > 0)
                {
                    CLS_DefaultScripts_BAL DefaultBAL = new CLS_DefaultScripts_BAL();
                    IOrderedEnumerable<IGrouping<int, CLS_BitacoraInfo>> Groups = Logs.GroupBy(Log => Log.IdVariable).OrderBy(newGroup => newGroup.Key);
                    foreach (IGrouping<int, CLS_BitacoraInfo> logsFromVariable in Groups)
                    {
                        int IdVariable = logsFromVariable.Key;
                        foreach (CLS_BitacoraInfo itemLog in logsFromVariable)
                        {
                            // Built from the current culture's name, so week numbering follows
                            // that culture's CalendarWeekRule and FirstDayOfWeek. The same week
                            // number is computed in the table overload of UpdateVariable.
                            CultureInfo CultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
                            Calendar WeekCalendar = CultureInfo.Calendar;
                            itemLog.WeekUpdate = WeekCalendar.GetWeekOfYear(itemLog.DateUpdate, CultureInfo.DateTimeFormat.CalendarWeekRule, CultureInfo.DateTimeFormat.FirstDayOfWeek);
                            // "dddd" gives the full day name in the current culture, so the stored
                            // text depends on the machine's culture settings.
                            itemLog.DayUpdate = itemLog.DateUpdate.ToString("dddd");
                            itemLog.HourUpdate = itemLog.DateUpdate.ToString("hh:mm tt");
                            // The save comes before DeleteIdLog. If the save throws, the pending
                            // id stays in place and the row can be fetched again.
                            BitacoraBAL.Save(itemLog);
                            DefaultBAL.DeleteIdLog(itemLog.Id);
                        }

                        // If the variable is not in the cache, Find returns null and
                        // CheckRulesAndNotify returns without doing anything.
                        CLS_VariableInfo Variable = _Variables.Find(x => x.Id == IdVariable);
                        CheckRulesAndNotify(Variable, logsFromVariable.ToList());
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog($"RunUpdateTriggers: {ex.Message}");
            }
        }

        /// <summary>
        /// Accepts rows for several variables in one table, with the variable id as text in the
        /// first column. For example, first-column values "5", "5" and "7" give two sub-tables (two
        /// rows for 5, one for 7) and a message like "-Variable [5] Resultado: … -Variable [7]
        /// Resultado: …". The return is true even when individual variables fail, because their
        /// outcomes are only reported in Msg. A non-numeric id makes int.Parse throw, and the whole
        /// call returns false with that message.
        /// </summary>
        public bool ProcessNotificationByRequest(DataTable datos, out string Msg, bool ExecuteSP)
        {
            try
            {
                Msg = string.Empty;
                string varColumn = datos.Columns[0].ColumnName;
                // Field<string> requires the first column to hold strings; any other column type
                // throws an InvalidCastException, which ends in the catch below.
                int[] VariableIds = datos.AsEnumerable().Select(row => int.Parse(row.Field<string>(varColumn))).Distinct().ToArray();
                foreach (int var in VariableIds)
                {
                    string filter = $"{varColumn}='{var}'";
                    DataTable subTable = datos.Select(filter).CopyToDataTable();

                    // Ids of zero or below are skipped without adding anything to Msg.
                    if (var > 0 && subTable != null && subTable.Rows.Count > 0)
                    {
                        string SubMsg = string.Empty;
                        // The id column is removed so that the remaining columns line up with the
                        // variable's field positions. Column index 0 then matches Posicion 1 in
                        // the table overload of UpdateVariable.
                        subTable.Columns.Remove(varColumn);
                        this.ProcessNotificationByRequest(var, subTable, out SubMsg, ExecuteSP);

                        Msg += $"-Variable [{var}] Resultado: {SubMsg} ";
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
                CLS_Utils.WriteOnLog($"ProcessNotificationByRequest: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// The variable must be PorSolicitud, and a non-empty table is required even when ExecuteSP
        /// is true. With ExecuteSP true, the rows come from the variable's stored procedure and the
        /// table's contents are not used. With ExecuteSP false, the table's rows are logged
        /// directly. The return value is the update result, and any validation or other exception
        /// gives false with its message.
        /// </summary>
        public bool ProcessNotificationByRequest(int IdVariable, DataTable datos, out string ResultMsg, bool ExecuteSP)
        {
            try
            {
                ResultMsg = string.Empty;
                CLS_VariableInfo Variable = _Variables.Find((CLS_VariableInfo x) => x.Id == IdVariable);
                if (Variable == null)
                {
                    throw new Exception($"No existe la variable {IdVariable}");
                }

                if (Variable.Frecuency != CLS_VariableInfo.Frecuencia.PorSolicitud)
                {
                    throw new Exception("Esta variable no está configurada para procesarse por solicitud.");
                }

                if (datos == null || datos.Rows.Count == 0)
                {
                    throw new Exception("No se recibio la tabla de datos requerida.");
                }

                if (ExecuteSP && string.IsNullOrEmpty(Variable.StoreProcedure))
                {
                    throw new Exception("Esta variable no tiene configurado un store procedure.");
                }

                // This status is written to the XML before the update and is later replaced by the
                // success or failure message.
                CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, $"Actualizado {Variable.Name}.");
                bool IsOk = ExecuteSP ? UpdateVariable(Variable, out List<CLS_BitacoraInfo> ListBitacora, out ResultMsg) : UpdateVariable(Variable, out ListBitacora, datos, out ResultMsg);
                if (IsOk)
                {
                    if (ListBitacora != null && ListBitacora.Count > 0)
                    {
                        CheckRulesAndNotify(Variable, ListBitacora);
                    }

                    // On success the method's own message replaces whatever UpdateVariable put in
                    // ResultMsg.
                    ResultMsg = $"Variable actualizada correctamente el: {DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt")}";
                    CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, ResultMsg);
                }
                else
                {
                    // On failure the update's error text is appended straight after the timestamp,
                    // with no separator between them.
                    ResultMsg = $"Variable no se pudo actualizar correctamente el: {DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt")}" + ResultMsg;
                    CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, ResultMsg);
                }

                return IsOk;
            }
            catch (Exception ex)
            {
                ResultMsg = ex.Message;
                CLS_Utils.WriteOnLog($"ProcessNotificationByRequest: {ex.Message}");
                CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, ResultMsg);

                return false;
            }
        }

        /// <summary>
        /// Chooses the data source by priority. A stored procedure runs on the project's connection
        /// when IdProject &gt; 0 and on the system connection otherwise. Without a procedure, the
        /// mailbox configuration is used only if both the email user and the host are set. With
        /// neither source, with an id of zero or below, or with an empty result, the method returns
        /// true and ListBitacora stays null, so callers skip the rule check. Exceptions return
        /// false with the message in ErrorMsg.
        /// </summary>
        public bool UpdateVariable(CLS_VariableInfo VariableInfo, out List<CLS_BitacoraInfo> ListBitacora, out string ErrorMsg)
        {
            try
            {
                ListBitacora = null;
                ErrorMsg = string.Empty;
                if (VariableInfo.Id > 0)
                {
                    DataTable Local_Datos = null;
                    if (!string.IsNullOrEmpty(VariableInfo.StoreProcedure))
                    {
                        if (VariableInfo.IdProject > 0)
                        {
                            string ProjectConnectionString = CLS_Utils.GetConnectionStringFromSys(VariableInfo.IdProject);
                            Local_Datos = SqlHelper.GetTableFromStoredProcedure(VariableInfo.StoreProcedure, null, ProjectConnectionString, 999);
                        }
                        else
                        {
                            Local_Datos = SqlHelper.GetTableFromStoredProcedure(VariableInfo.StoreProcedure, null, GLOBAL.CONFIG.SystemConnectionString, 999);
                        }

                    }
                    else if (!string.IsNullOrEmpty(VariableInfo.UsuarioCorreo) && !string.IsNullOrEmpty(VariableInfo.HostCorreo))
                    {
                        Local_Datos = VariableBAL.GetEmailsFromVariableConfig(VariableInfo);
                    }

                    if (Local_Datos != null && Local_Datos.Rows.Count > 0)
                    {
                        // Only the first cell of the first row is tested. A result whose first
                        // value is NULL is taken as "nothing to log" and counts as success with no
                        // rows.
                        if (Local_Datos.Rows[0][0] == DBNull.Value)
                        {
                            return true;
                        }
                        // Rows with data are handed to the table overload, which creates and saves
                        // the log entries and fills ListBitacora.
                        return UpdateVariable(VariableInfo, out ListBitacora, Local_Datos, out ErrorMsg);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog("UpdateValueVar: " + ex.Message);
                ListBitacora = null;
                ErrorMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Creates one log entry per row. Its Value is the integer in the identifier column when
        /// that column exists, and 0 otherwise. Parameters are named from the variable's configured
        /// fields by 1-based position, falling back to the column name. A null or empty table is an
        /// error only for a PorSolicitud variable without a stored procedure; otherwise it returns
        /// true with a null list.
        /// </summary>
        public bool UpdateVariable(CLS_VariableInfo VariableInfo, out List<CLS_BitacoraInfo> ListBitacora, DataTable datos, out string ErrorMsg)
        {
            try
            {
                ListBitacora = null;
                ErrorMsg = string.Empty;
                if (VariableInfo != null && datos != null && datos.Rows.Count > 0)
                {
                    ListBitacora = new List<CLS_BitacoraInfo>();
                    // The identifier counts only when the variable names a field and the table has
                    // a column with that name. Otherwise every row is saved with a plain Save and
                    // gets Value 0.
                    bool IdExist = !string.IsNullOrEmpty(VariableInfo.CampoIdentificador) && datos.Columns.Contains(VariableInfo.CampoIdentificador);

                    foreach (DataRow rowFromData in datos.Rows)
                    {
                        int ValorIdentificador = 0;
                        if (IdExist)
                        {
                            // TryParse leaves 0 when parsing fails, so "12" gives 12 while "A12"
                            // or an empty cell gives 0.
                            int.TryParse(rowFromData[VariableInfo.CampoIdentificador].ToString(), out ValorIdentificador);
                        }

                        CultureInfo CultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
                        Calendar WeekCalendar = CultureInfo.Calendar;
                        CLS_BitacoraInfo NewLog = new CLS_BitacoraInfo()
                        {
                            IdVariable = VariableInfo.Id,
                            DateUpdate = DateTime.Now,
                            WeekUpdate = WeekCalendar.GetWeekOfYear(DateTime.Now, CultureInfo.DateTimeFormat.CalendarWeekRule, CultureInfo.DateTimeFormat.FirstDayOfWeek),
                            DayUpdate = DateTime.Now.ToString("dddd"),
                            HourUpdate = DateTime.Now.ToString("hh:mm tt"),
                            Value = ValorIdentificador,
                        };

                        List<CLS_BitacoraParametroInfo> Parametros = new List<CLS_BitacoraParametroInfo>();
                        for (int i = 0; i < datos.Columns.Count; i++)
                        {
                            CLS_BitacoraParametroInfo Variable = new CLS_BitacoraParametroInfo();
                            // Positions are 1-based while column indexes start at 0, so column
                            // index 2 is matched with Posicion 3.
                            CLS_VariableDETInfo VariableDetInfo = VariableInfo?.Campos?.Find(x => x.Posicion == i + 1);
                            if (VariableDetInfo != null)
                            {
                                Variable.Nombre = VariableDetInfo.Nombre;
                            }
                            else
                            {
                                Variable.Nombre = datos.Columns[i].ColumnName;
                            }

                            Variable.Valor = rowFromData[i].ToString();
                            // Any value that DateTime.TryParse accepts under the current culture
                            // is rewritten in the sortable "s" form (yyyy-MM-ddTHH:mm:ss). Rule
                            // conditions therefore compare dates in one format whatever the
                            // source's formatting.
                            if (DateTime.TryParse(Variable.Valor, out DateTime fecha))
                            {
                                Variable.Valor = fecha.ToString("s");
                            }
                            Parametros.Add(Variable);
                        }

                        NewLog.Parametros = Parametros;
                        if (IdExist)
                        {
                            // When an identifier is present, the row goes through SaveIfNotExists
                            // instead of Save. Whatever id it returns becomes NewLog.Id, which
                            // later links notifications and escalations to this log.
                            NewLog.Id = BitacoraBAL.SaveIfNotExists(NewLog);
                        }
                        else
                        {
                            NewLog.Id = BitacoraBAL.Save(NewLog);
                        }

                        // The entry is added whether or not it was newly stored, so rules are
                        // evaluated for every row of the table.
                        ListBitacora.Add(NewLog);
                    }
                }
                else if (VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud && string.IsNullOrWhiteSpace(VariableInfo.StoreProcedure))
                {
                    throw new Exception("Se esperaba una tabla con al menos una fila.");
                }


                return true;
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog("UpdateValueVar: " + ex.Message);
                ErrorMsg = ex.Message;
                ListBitacora = null;
                return false;
            }
        }

        /// <summary>
        /// Only active rules of this variable are evaluated. When the rule's template has
        /// GroupNotification set, all matching logs are bundled into one call with their ids joined
        /// by commas; otherwise each matching log gets its own call. For example, logs 10, 11 and
        /// 12 where a rule matches 10 and 12 give one grouped call with "10,12", or two separate
        /// calls. Each rule has its own try, so a failure in one rule does not stop the rest.
        /// </summary>
        public void CheckRulesAndNotify(CLS_VariableInfo Variable, List<CLS_BitacoraInfo> BitacoraList)
        {
            try
            {
                List<CLS_AlertaInfo> ReglasVariable = null;
                string Msg = string.Empty;
                if (Variable == null || BitacoraList == null || BitacoraList.Count == 0)
                {
                    return;
                }

                ReglasVariable = _Reglas?.Count > 0 ? _Reglas.FindAll(x => x.IdVariable == Variable.Id) : null;
                if (ReglasVariable == null || ReglasVariable.Count == 0)
                {
                    return;
                }

                foreach (CLS_AlertaInfo Regla in ReglasVariable.FindAll(x => x.Active))
                {
                    try
                    {
                        // A template id that is not found, or a null template list, falls back to
                        // per-log handling.
                        if (Regla.IdTemplate > 0 && (_Templates?.Find(x => x.Id == Regla.IdTemplate)?.GroupNotification ?? false))
                        {
                            List<CLS_BitacoraInfo> BitacorasConAlerta = BitacoraList.FindAll(x => CLS_Alerta_BAL.EvaluateRules(Regla.Condiciones, x.Parametros));
                            if (BitacorasConAlerta == null || BitacorasConAlerta.Count == 0)
                            {
                                continue;
                            }

                            string IdsBitacora = string.Join(",", BitacorasConAlerta.AsEnumerable().Select(x => x.Id.ToString()).ToList());
                            CreateNotificationOrEscalation(Variable, Regla, IdsBitacora, BitacorasConAlerta);
                        }
                        else
                        {
                            List<CLS_BitacoraInfo> LogConAlerta = BitacoraList.FindAll(x => CLS_Alerta_BAL.EvaluateRules(Regla.Condiciones, x.Parametros));
                            foreach (CLS_BitacoraInfo Log in LogConAlerta)
                            {
                                CreateNotificationOrEscalation(Variable, Regla, Log);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CLS_Utils.WriteOnLog($"CheckRulesAndNotify-ForEach: {ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog($"CheckRulesAndNotify: {ex.Message}");
            }
        }

        /// <summary>
        /// With an escalation configured for the rule, the ids are first filtered against the
        /// escalation controls; without one, against existing notifications for the rule. For
        /// example, "10,12" where 10 was already handled gives newIds ["12"], and log 12 becomes
        /// the representative log. Errors are rethrown with a prefix and end in the per-rule catch
        /// of CheckRulesAndNotify.
        /// </summary>
        public void CreateNotificationOrEscalation(CLS_VariableInfo Variable, CLS_AlertaInfo Regla, string IdsBitacora, List<CLS_BitacoraInfo> AllLogs)
        {
            try
            {
                CLS_RuleEscalation EscalationConfig = _ReglasConEscalacion?.Find(x => x.IdRegla == Regla.Id);
                if (EscalationConfig != null)
                {
                    List<string> newIds = EscalacionControlBAL.FilterNotNotifiedIds(EscalationConfig.Id, IdsBitacora);
                    if (newIds != null && newIds.Count > 0)
                    {
                        // Only the first remaining id picks the representative log. The full list
                        // of remaining ids still goes to the escalation or notification.
                        CLS_BitacoraInfo Log = AllLogs.Find(x => x.Id == Convert.ToInt32(newIds[0]));
                        InitEscalation(EscalationConfig, Regla, Log, string.Join(",", newIds));
                    }
                }
                else
                {
                    List<string> newIds = NotificacionBAL.FilterNotNotifiedIds(Regla.Id, IdsBitacora);
                    if (newIds != null && newIds.Count > 0)
                    {
                        CLS_BitacoraInfo Log = AllLogs.Find(x => x.Id == Convert.ToInt32(newIds[0]));
                        InitNotification(Variable, Regla, Log, newIds);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"CreateNotificationOrEscalation: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns early when there is no log, or when both the rule and the variable are null.
        /// Errors are logged here and not rethrown, so CheckRulesAndNotify moves on to the next
        /// matching log.
        /// </summary>
        public void CreateNotificationOrEscalation(CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora)
        {
            try
            {
                if (Bitacora == null || (Regla == null && Variable == null))
                {
                    return;
                }

                CLS_RuleEscalation EscalationConfig = _ReglasConEscalacion?.Find(x => x.IdRegla == Regla.Id);
                if (EscalationConfig != null)
                {
                    InitEscalation(EscalationConfig, Variable, Regla, Bitacora);
                }
                else
                {
                    InitNotification(Variable, Regla, Bitacora);
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog($"CreateNotificationOrEscalation: {ex.Message}");
            }
        }

        /// <summary>
        /// Sobrecarga InitNotification para crear notificaciones en base a un conjunto de ids y no a uno en especifico
        /// </summary>
        private void InitNotification(CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora, List<string> newIds)
        {
            try
            {
                // The template is looked up only for a positive IdTemplate. Without a push title
                // in the template, the title is "Variable: Rule", for example "Temp: High".
                CLS_NotificacionTemplateInfo Template = Regla.IdTemplate > 0 ? _Templates?.Find(x => x.Id == Regla?.IdTemplate) : null;

                string Titulo = string.IsNullOrEmpty(Template?.TitlePushNotification) ? $"{Variable.Name}: {Regla.Name}" : CLS_Bitacora_BAL.AttachLogValues(Template.TitlePushNotification, Bitacora);

                CLS_NotificacionInfo Notificacion = new CLS_NotificacionInfo()
                {
                    Titulo = Titulo,
                    IdAlerta = Regla.Id,
                    IdBitacora = Bitacora.Id,
                    IdsBitacora = string.Join(",", newIds),
                    Archivado = false,
                    Descartado = false,
                    MovilNotification = false,
                    CallNotification = false,
                    EmailNotification = false,
                };

                // Push is attempted first, and the other channels are tried afterwards according
                // to preferences. The final Save stores the channel flags and fields set on the
                // notification by those calls.
                CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.PushNotification, Template);
                // The user match here ignores case, while the single-log overload compares names
                // exactly.
                CLS_UserPreferencesInfo UserPreferences = _PreferenciasUsuario?.Find(x => x.Usuario.ToUpper().Equals(Regla?.User?.ToUpper()));
                Notificacion = CheckPreferencesAndNotify(Variable, Regla, Bitacora, Notificacion, UserPreferences, Template);
                NotificacionBAL.Save(Notificacion);
            }
            catch (Exception ex)
            {
                throw new Exception($"InitNotification: {ex.Message}");
            }
        }

        /// <summary>
        /// Applies a duplicate guard before notifying. For a variable with no identifier field that
        /// is not of email type, any open notification (neither archived nor discarded) for the
        /// rule blocks a new one, giving at most one open notification per rule. Otherwise the
        /// guard is keyed by log id and rule. For example, rule 4 with an open notification ignores
        /// a new log 20 from a variable without an identifier.
        /// </summary>
        private void InitNotification(CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora)
        {
            try
            {
                CLS_NotificacionTemplateInfo Template = Regla.IdTemplate > 0 ? _Templates?.Find(x => x.Id == Regla?.IdTemplate) : null;
                string Titulo = string.IsNullOrEmpty(Template?.TitlePushNotification) ? $"{Variable.Name}: {Regla.Name}" : CLS_Bitacora_BAL.AttachLogValues(Template.TitlePushNotification, Bitacora);

                CLS_NotificacionInfo Notificacion = new CLS_NotificacionInfo()
                {
                    Titulo = Titulo,
                    IdAlerta = Regla.Id,
                    IdBitacora = Bitacora.Id,
                    Archivado = false,
                    Descartado = false,
                    MovilNotification = false,
                    CallNotification = false,
                    EmailNotification = false,
                };

                string Filter = string.Empty;
                if (string.IsNullOrEmpty(Variable.CampoIdentificador) && Variable.TipoConfiguracion != CLS_VariableInfo.TypeConfiguration.Email)
                {
                    Filter = $"Archivado=0 AND Descartado=0 AND IdAlerta={Regla.Id}";
                }
                else
                {
                    Filter = $"IdBitacora={Bitacora.Id} AND IdAlerta={Regla.Id}";
                }

                // Nothing is sent or saved when a matching notification already exists.
                if (!NotificacionBAL.Any(Filter))
                {
                    CLS_UserPreferencesInfo UserPreferences = _PreferenciasUsuario?.Find(x => x.Usuario == Regla.User);
                    CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.PushNotification, Template);
                    Notificacion = CheckPreferencesAndNotify(Variable, Regla, Bitacora, Notificacion, UserPreferences, Template);
                    NotificacionBAL.Save(Notificacion);
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"InitNotification: {ex.Message}");
            }
        }

        /// <summary>
        /// Looks up the user's preference row by the rule's level and status. Only channels whose
        /// delay is 0 are sent here; channels with a delay are left for CheckGroupNotifications.
        /// Call, SMS and WhatsApp first query the remaining quota with 0 and send only if it is
        /// positive. After a send that sets the channel's flag, the quota helper is called again
        /// with 1. Without matching preferences, the notification is returned unchanged.
        /// </summary>
        private CLS_NotificacionInfo CheckPreferencesAndNotify(CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora, CLS_NotificacionInfo Notificacion, CLS_UserPreferencesInfo PreferenciasUsuario, CLS_NotificacionTemplateInfo Template)
        {
            CLS_UserPreferencesDETInfo Preferences = PreferenciasUsuario?.Alarmas?.Find(x => x.Nivel == Regla.Nivel && x.Prioridad == Regla.Status);
            if (Preferences != null)
            {
                if (Preferences.Email && Preferences.DelayEmail == 0)
                {
                    CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.Email, Template);
                }

                if (Preferences.Call && Preferences.DelayCall == 0)
                {
                    int Remaining = CLS_Utils.GetCallsRemaining(LicenciaId, ProyectoId, 0);
                    if (Remaining > 0)
                    {
                        // The call channel gets no template but does receive the user's
                        // preferences.
                        CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.Call, null, PreferenciasUsuario);
                        if (Notificacion.CallNotification)
                        {
                            CLS_Utils.GetCallsRemaining(LicenciaId, ProyectoId, 1);
                        }
                    }
                }

                if (Preferences.SMS && Preferences.DelaySMS == 0)
                {
                    int Remaining = CLS_Utils.GetSMSRemaining(LicenciaId, ProyectoId, 0);
                    if (Remaining > 0)
                    {
                        CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.SMS, Template, PreferenciasUsuario);
                        if (Notificacion.SMSNotification)
                        {
                            CLS_Utils.GetSMSRemaining(LicenciaId, ProyectoId, 1);
                        }
                    }
                }

                if (Preferences.Whatsapp && Preferences.DelayWhatsapp == 0)
                {
                    int Remaining = CLS_Utils.GetWhatsappsRemaining(LicenciaId, ProyectoId, 0);
                    if (Remaining > 0)
                    {
                        // A notification without an id is saved first, so it already has one when
                        // the WhatsApp send runs. The caller's later Save then works on that
                        // stored record.
                        if (Notificacion.Id == 0)
                        {
                            Notificacion.Id = NotificacionBAL.Save(Notificacion);
                        }

                        CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.WhatsApp, Template, PreferenciasUsuario);
                        if (Notificacion.WANotification)
                        {
                            CLS_Utils.GetWhatsappsRemaining(LicenciaId, ProyectoId, 1);
                        }
                    }
                }
            }

            // Returns the notification object as left by the ref calls, so the caller saves every
            // channel flag set above.
            return Notificacion;
        }

        /// <summary>
        /// Guards against duplicate controls before opening one. Without an identifier field, any
        /// unfinished control for this escalation setup blocks a new one; otherwise the check is
        /// per log id. A new control is saved and journaled as started, and steps with zero delay
        /// for the not-read criterion fire at once.
        /// </summary>
        private void InitEscalation(CLS_RuleEscalation EscalationConfig, CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora)
        {
            try
            {
                CLS_EscalationControlInfo Newescalacion = new CLS_EscalationControlInfo()
                {
                    IdBitacora = Bitacora.Id,
                    IdEscalation = EscalationConfig.Id,
                    FechaAlta = DateTime.Now,
                };
                string escalationExistenceFilter = string.Empty;
                if (string.IsNullOrEmpty(Variable.CampoIdentificador))
                {
                    escalationExistenceFilter = $"Finalizada=0 AND IdEscalation={EscalationConfig.Id}";
                }
                else
                {
                    escalationExistenceFilter = $"IdBitacora={Bitacora.Id} AND IdEscalation={EscalationConfig.Id}";
                }

                if (!EscalacionControlBAL.Any(escalationExistenceFilter))
                {
                    Newescalacion.Id = EscalacionControlBAL.Save(Newescalacion);
                    BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo()
                    {
                        IdEscalation = Newescalacion.Id,
                        Date = DateTime.Now,
                        Action = Actions.Generacion_De_Notificacion,
                        Description = $"Se Inicia Notificacion.",
                    });

                    // FechaAlta was just set to now, so the elapsed delay in EscalarNotificacion
                    // is about zero and only steps with Retraso 0 pass its filter.
                    if (EscalationConfig?.Escalaciones?.Any(x => x.Criterio == CriterioStatus.No_Enterada && x.Retraso == 0) ?? false)
                    {
                        EscalarNotificacion(CriterioStatus.No_Enterada, EscalationConfig, Newescalacion, Bitacora);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"InitEscalation: {ex.Message}");
            }
        }

        /// <summary>
        /// The grouped variant makes no existence check, because FilterNotNotifiedIds has already
        /// excluded handled ids. It stores the whole comma-joined id list on the control.
        /// </summary>
        private void InitEscalation(CLS_RuleEscalation EscalationConfig, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora, string IdsBitacora)
        {
            try
            {
                CLS_EscalationControlInfo Newescalacion = new CLS_EscalationControlInfo()
                {
                    IdBitacora = Bitacora.Id,
                    IdsBitacora = IdsBitacora,
                    IdEscalation = EscalationConfig.Id,
                    FechaAlta = DateTime.Now,
                };

                // The control is saved first so its id is available to the journal entry and to
                // EscalarNotificacion.
                Newescalacion.Id = EscalacionControlBAL.Save(Newescalacion);
                BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo()
                {
                    IdEscalation = Newescalacion.Id,
                    Date = DateTime.Now,
                    Action = Actions.Generacion_De_Notificacion,
                    Description = $"Se Inicia Notificacion.",
                });

                if (EscalationConfig?.Escalaciones?.Any(x => x.Criterio == CriterioStatus.No_Enterada && x.Retraso == 0) ?? false)
                {
                    EscalarNotificacion(CriterioStatus.No_Enterada, EscalationConfig, Newescalacion, Bitacora);
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"InitEscalation: {ex.Message}");
            }
        }

        /// <summary>
        /// Pages through unseen notifications until the offset reaches the initial count or a page
        /// comes back empty. For example, a count of 250 read in pages of 100, 100 and 50 stops at
        /// offset 250. Page size is decided by the data helper.
        /// </summary>
        public void RunCheckNotifications()
        {
            try
            {
                int countAll = NotificacionBAL.GetEntityObjectsUnseen_Count();

                if (countAll == 0)
                {
                    return;
                }

                // Both lists are passed by ref and shared across pages, so a user successfully
                // called on one page is not called again in the same run.
                List<string> usersOff = new List<string>();
                List<string> CalledUsers = new List<string>();
                int offset = 0;
                List<CLS_NotificacionInfo> grupoNotificaciones = null;

                do
                {
                    grupoNotificaciones = NotificacionBAL.GetEntityObjectsUnseen_WithOffset(offset);

                    if (grupoNotificaciones != null && grupoNotificaciones.Count > 0)
                    {
                        offset += grupoNotificaciones.Count;
                        CheckGroupNotifications(grupoNotificaciones, this._PreferenciasUsuario, ref usersOff, ref CalledUsers);
                    }
                }
                while (offset < countAll && (grupoNotificaciones != null && grupoNotificaciones.Count > 0));
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog($"RunCheckNotifications: {ex.Message}");
            }
        }

        /// <summary>
        /// Reads the remaining quotas once per page and counts successful call, SMS and WhatsApp
        /// sends in local counters. A send is allowed only while the quota is greater than the
        /// count so far; for example, SMSRemaining 2 allows at most two successful SMS in this
        /// page. The counts are reported at the end, and errors are rethrown with a prefix to the
        /// caller's logged catch.
        /// </summary>
        private void CheckGroupNotifications(List<CLS_NotificacionInfo> Notificaciones, List<CLS_UserPreferencesInfo> Preferences, ref List<string> usersOffline, ref List<string> CalledUsers)
        {
            try
            {
                NotificationRemaining Remaining = CLS_Utils.GetRemainingNotifications(LicenciaId, ProyectoId, 0);
                // A null quota result is treated as all zeros, which blocks call, SMS and WhatsApp
                // sends for this page.
                if (Remaining == null)
                {
                    Remaining = new NotificationRemaining()
                    {
                        SMSRemaining = 0,
                        CallRemaining = 0,
                        WARemaining = 0
                    };
                }
                int leftSMS = 0;
                int leftWA = 0;
                int leftCall = 0;

                for (int i = 0; i < Notificaciones.Count; i++)
                {
                    CLS_NotificacionInfo Notificacion = Notificaciones[i];
                    CLS_AlertaInfo _Regla = _Reglas?.Find(x => x.Id == Notificacion.IdAlerta);
                    CLS_VariableInfo Variable = _Regla != null ? _Variables?.Find(x => x.Id == _Regla.IdVariable) : null;
                    // Notifications whose rule or variable is no longer cached are skipped without
                    // changes.
                    if (_Regla == null || Variable == null)
                    {
                        continue;
                    }

                    // Escalated notifications carry an associated user. For these, a clone of the
                    // rule takes the escalation step's user, level and status, so preferences are
                    // looked up for that user while the cached rule stays unchanged.
                    CLS_RuleEscalationDETInfo UserConfiguration = string.IsNullOrEmpty(Notificacion.AssociadedUser) ? null : _ReglasConEscalacion?.Find(x => x.IdRegla == _Regla.Id)?.Escalaciones?.Find(x => x.Usuario.Equals(Notificacion.AssociadedUser));
                    CLS_BitacoraInfo Bitacora = BitacoraBAL.GetEntityObject(Notificacion.IdBitacora);
                    CLS_AlertaInfo Regla = _Regla.Clone();
                    if (UserConfiguration != null)
                    {
                        Regla.User = UserConfiguration.Usuario;
                        Regla.Nivel = UserConfiguration.Nivel;
                        Regla.Status = UserConfiguration.Estatus;
                    }

                    CLS_UserPreferencesInfo UserPreferences = Preferences?.Find(x => x.Usuario.Equals(Regla.User));
                    CLS_UserPreferencesDETInfo AlarmPreferences = null;
                    AlarmPreferences = UserPreferences?.Alarmas?.Find(x => x.Nivel == Regla.Nivel && x.Prioridad == Regla.Status);
                    CLS_NotificacionTemplateInfo Template = Regla.IdTemplate > 0 ? _Templates?.Find(x => x.Id == Regla.IdTemplate) : null;

                    // Time since creation decides the first send on a delayed channel; time since
                    // the channel's last send decides resends.
                    TimeSpan elapsed = DateTime.Now - Notificacion.FechaAlta;

                    bool isUpdated = false;
                    if (Variable != null && Regla != null && Bitacora != null && !usersOffline.Any(x => x == Regla.User))
                    {
                        // Push is sent when it was never sent. If it was sent and the user allows
                        // push resends, it is sent again after DelayMovil minutes since the last
                        // push, marked as forced. Users in usersOffline are skipped.
                        bool Resend = !Notificacion.MovilNotification;
                        bool Forced = false;
                        if (!Resend && AlarmPreferences != null && AlarmPreferences.ResendMovil)
                        {
                            Resend = (DateTime.Now - Notificacion.FechaMovil).TotalMinutes >= AlarmPreferences.DelayMovil;
                            Forced = true;
                        }

                        if (!Notificacion.Leido & Resend)
                        {
                            isUpdated = true;
                            CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.PushNotification, Template, null, Forced);
                        }
                    }

                    if (!Notificacion.Leido && AlarmPreferences != null && AlarmPreferences.Email)
                    {
                        // If an email was already sent, it is resent only when resends are enabled
                        // and DelayEmail minutes have passed since the last one. Otherwise the
                        // first email goes out once DelayEmail minutes have passed since creation.
                        // For example, DelayEmail 10 with a notification created 12 minutes ago
                        // and no email yet sends now.
                        bool Resend = Notificacion.EmailNotification ? AlarmPreferences.ResendEmail && (DateTime.Now - Notificacion.FechaEmail).TotalMinutes >= AlarmPreferences.DelayEmail : elapsed.TotalMinutes >= AlarmPreferences.DelayEmail;
                        if (Resend)
                        {
                            isUpdated = true;
                            CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.Email, Template);
                        }
                    }

                    if (!Notificacion.Leido && AlarmPreferences != null && AlarmPreferences.Call)
                    {
                        // The comparison ignores case and surrounding spaces, so " Ana" and "ANA"
                        // count as the same user.
                        if (CalledUsers == null || CalledUsers.Count == 0 || !CalledUsers.Any(x => x.ToUpper().Trim() == Regla.User.ToUpper().Trim()))
                        {
                            bool Resend = Notificacion.CallNotification ? AlarmPreferences.ResendCall && (DateTime.Now - Notificacion.FechaLlamada).TotalMinutes >= AlarmPreferences.DelayCall : elapsed.TotalMinutes >= AlarmPreferences.DelayCall;
                            if (Resend && Remaining.CallRemaining > leftCall)
                            {
                                isUpdated = true;
                                CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.Call, null, UserPreferences);
                                if (Notificacion.CallNotification)
                                {
                                    // The user is recorded only when the call actually succeeded,
                                    // so a failed call can be retried for another notification in
                                    // the same run.
                                    CalledUsers.Add(Regla.User);
                                    leftCall++;
                                }
                            }
                        }
                    }

                    if (!Notificacion.Leido && AlarmPreferences != null && AlarmPreferences.SMS)
                    {
                        bool Resend = Notificacion.SMSNotification ? AlarmPreferences.ResendSMS && (DateTime.Now - Notificacion.FechaSMS).TotalMinutes >= AlarmPreferences.DelaySMS : elapsed.TotalMinutes >= AlarmPreferences.DelaySMS;
                        if (Resend && Remaining.SMSRemaining > leftSMS)
                        {
                            isUpdated = true;
                            CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.SMS, Template, UserPreferences);
                            if (Notificacion.SMSNotification)
                            {
                                leftSMS += 1;
                            }
                        }
                    }

                    if (!Notificacion.Leido && AlarmPreferences != null && AlarmPreferences.Whatsapp)
                    {
                        bool Resend = Notificacion.WANotification ? AlarmPreferences.ResendWhatsapp && (DateTime.Now - Notificacion.FechaWA).TotalMinutes >= AlarmPreferences.DelayWhatsapp : elapsed.TotalMinutes >= AlarmPreferences.DelayWhatsapp;
                        if (Resend && Remaining.WARemaining > leftWA)
                        {
                            isUpdated = true;
                            CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.WhatsApp, Template, UserPreferences);
                            if (Notificacion.WANotification)
                            {
                                leftWA += 1;
                            }
                        }
                    }

                    // The notification is saved only if at least one channel was attempted, which
                    // keeps untouched notifications out of the database.
                    if (isUpdated)
                    {
                        NotificacionBAL.Save(Notificacion);
                    }
                }

                // Reports this page's successful SMS, WhatsApp and call counts to the quota
                // helper.
                CLS_Utils.GetRemainingNotifications(LicenciaId, ProyectoId, leftSMS, leftWA, leftCall);
            }
            catch (Exception ex)
            {
                throw new Exception($"CheckGroupNotifications: {ex.Message}");
            }
        }
        /// <summary>
        /// Recorre las escalaciones y revisa si tiene escalaciones por notificacion no leida o leida y no resuelta, ejecuta la notificaion segun las reglas configuradas.
        /// </summary>
        public void RunEscalationNotifications()
        {
            try
            {
                // Without any escalation setups, nothing is checked.
                if (_ReglasConEscalacion == null || _ReglasConEscalacion.Count == 0)
                {
                    return;
                }

                foreach (CLS_RuleEscalation EscalationConfig in _ReglasConEscalacion)
                {
                    if (EscalationConfig.Escalaciones == null || EscalationConfig.Escalaciones.Count == 0)
                    {
                        continue;
                    }

                    // Controls are fetched per escalation setup, and setups without steps are
                    // skipped before any query.
                    List<CLS_EscalationControlInfo> Escalations = EscalacionControlBAL.GetEntityObjectsByIdConfiguration(EscalationConfig.Id);
                    if (Escalations == null || Escalations.Count == 0)
                    {
                        continue;
                    }

                    foreach (CLS_EscalationControlInfo Escalation in Escalations)
                    {
                        bool hasEnterada = EscalationConfig.Escalaciones.Any(x => x.Criterio == CriterioStatus.No_Enterada);
                        bool hasResuelta = EscalationConfig.Escalaciones.Any(x => x.Criterio == CriterioStatus.No_Resuelta);
                        bool seen = false;
                        bool updateNotification = false;

                        // First phase, for the not-read criterion. If any notification linked to
                        // the control has been read, the control is marked as read, and it is
                        // finalized when the setup has no not-resolved steps. Otherwise the due
                        // not-read steps are escalated, and previously notified users are passed
                        // along.
                        if (!Escalation.Enterada & hasEnterada)
                        {
                            try
                            {
                                string seenFilter = $"IdEscalacionControl={Escalation.Id} AND Leido=1";
                                seen = NotificacionBAL.Any(seenFilter);
                                if (seen)
                                {
                                    Escalation.Enterada = true;
                                    Escalation.FechaEnterada = DateTime.Now;
                                    // For example, a setup with only not-read steps has its
                                    // control finalized as soon as the notification is read.
                                    Escalation.Finalizada = Escalation.Finalizada || !hasResuelta;
                                    updateNotification = true;
                                    BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo()
                                    {
                                        IdEscalation = Escalation.Id,
                                        Date = DateTime.Now,
                                        Action = Actions.Notificacion_Leida,
                                        Description = "La notificación a sido Leida."
                                    });
                                }
                                else
                                {
                                    CLS_BitacoraInfo Bitacora = BitacoraBAL.GetEntityObject(Escalation.IdBitacora);
                                    // The notified users arrive as one comma-separated string.
                                    // Entries may keep inner spaces, and EscalarNotificacion trims
                                    // names before it compares them.
                                    List<string> users = NotificacionBAL.GetNotifiedusers(Escalation.Id)?.Trim()?.Split(',')?.ToList();
                                    EscalarNotificacion(CriterioStatus.No_Enterada, EscalationConfig, Escalation, Bitacora, users);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure is written both to the escalation journal and to the
                                // log. Only this phase stops, so the second phase and the
                                // remaining controls still run.
                                BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo()
                                {
                                    IdEscalation = Escalation.Id,
                                    Date = DateTime.Now,
                                    Action = Actions.Error,
                                    Description = ex.Message
                                });
                                CLS_Utils.WriteOnLog($"RunEscalationNotifications-ForEach-First: {ex.Message}");
                            }
                        }
                        // Second phase, for the not-resolved criterion. It runs when the control
                        // is unresolved, the setup has not-resolved steps, and either there are no
                        // not-read steps or the notification has been read (possibly just now in
                        // the first phase). A non-empty result from the resolution query names the
                        // resolver, marks the control resolved and finalized, and informs the
                        // notified users; an empty result escalates the due not-resolved steps.
                        if (!Escalation.Resuelta & hasResuelta && (hasEnterada ? Escalation.Enterada || seen : true))
                        {
                            try
                            {
                                // A setup without a resolution query gets this error recorded in
                                // its journal on every pass.
                                if (string.IsNullOrEmpty(EscalationConfig.SQLEstatus))
                                {
                                    throw new Exception("No se tiene configurado el criterio de resolución.");
                                }

                                CLS_BitacoraInfo Bitacora = BitacoraBAL.GetEntityObject(Escalation.IdBitacora);
                                List<string> users = NotificacionBAL.GetNotifiedusers(Escalation.Id)?.Split(',')?.ToList();
                                string result = NotificacionBAL.UserResolvedNotification(EscalationConfig.SQLEstatus, Bitacora);
                                if (!string.IsNullOrEmpty(result))
                                {
                                    BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo()
                                    {
                                        IdEscalation = Escalation.Id,
                                        Date = DateTime.Now,
                                        Action = Actions.Notificacion_Resuelta,
                                        Description = $"Notificacion resuelta por el usuario [{result}]."
                                    });
                                    Escalation.Resuelta = true;
                                    Escalation.FechaResuelta = DateTime.Now;
                                    Escalation.UsuarioResolvio = result;
                                    Escalation.Finalizada = true;
                                    updateNotification = true;
                                    ResolverNotificacion(users, Escalation.Id);
                                }
                                else
                                {
                                    EscalarNotificacion(CriterioStatus.No_Resuelta, EscalationConfig, Escalation, Bitacora, users, true);
                                }
                            }
                            catch (Exception ex)
                            {
                                BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo()
                                {
                                    IdEscalation = Escalation.Id,
                                    Date = DateTime.Now,
                                    Action = Actions.Error,
                                    Description = ex.Message
                                });
                                CLS_Utils.WriteOnLog($"RunEscalationNotifications-ForEach-Second: {ex.Message}");
                            }
                        }

                        // Changed controls are saved. An unchanged control is finalized and saved
                        // when every criterion its setup uses is already satisfied but the flag is
                        // still unset. For example, a setup with no not-read steps and a control
                        // already resolved but not finalized is finalized here.
                        if (updateNotification)
                        {
                            EscalacionControlBAL.Save(Escalation);
                        }
                        else
                        {
                            if (!Escalation.Finalizada && (hasEnterada ? Escalation.Enterada : true) && (hasResuelta ? Escalation.Resuelta : true))
                            {
                                Escalation.Finalizada = true;
                                EscalacionControlBAL.Save(Escalation);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog($"RunEscalationNotifications: {ex.Message}");
            }
        }

        /// <summary>
        /// Measures the delay from creation for the not-read criterion and from FechaEnterada for
        /// the not-resolved criterion. Every active step of that criterion whose Retraso is at or
        /// below the delay in minutes is considered, and one already in the journal with the same
        /// user, criterion and delay is skipped. For example, steps at 5 and 15 minutes with a
        /// 12-minute delay send only the 5-minute step; at 16 minutes only the 15-minute step is
        /// new.
        /// </summary>
        private void EscalarNotificacion(CriterioStatus Criterio, CLS_RuleEscalation EscalationConfig, CLS_EscalationControlInfo EscalationItem, CLS_BitacoraInfo Bitacora, List<string> OldUsers = null, bool ForceNotification = false)
        {
            try
            {
                CLS_AlertaInfo Regla = _Reglas.Find(x => x.Id == EscalationConfig.IdRegla);
                CLS_VariableInfo Variable = Regla != null ? _Variables.Find(x => x.Id == Regla.IdVariable) : null;
                CLS_NotificacionTemplateInfo Template = Regla.IdTemplate > 0 ? _Templates?.Find(x => x.Id == Regla.IdTemplate) : null;
                DateTime Criterion = Criterio == CriterioStatus.No_Enterada ? EscalationItem.FechaAlta : EscalationItem.FechaEnterada;
                TimeSpan delay = DateTime.Now - Criterion;
                // Sends already made for this control are read once, before the loop, and checked
                // against each step.
                List<CLS_BitacoraEscalacionInfo> SendList = BitacoraEscalacionBAL.GetNotificationsSendByIdEscalation(EscalationItem.Id);

                foreach (CLS_RuleEscalationDETInfo UserConfig in EscalationConfig.Escalaciones.FindAll(x => x.Criterio == Criterio && delay.TotalMinutes >= x.Retraso && x.Activo == true))
                {
                    try
                    {
                        string Titulo = string.IsNullOrEmpty(Template?.TitlePushNotification) ? $"{Variable.Name}: {Regla.Name}" : CLS_Bitacora_BAL.AttachLogValues(Template.TitlePushNotification, Bitacora);
                        CLS_NotificacionInfo Notificacion = new CLS_NotificacionInfo()
                        {
                            Titulo = Titulo,
                            IdBitacora = EscalationItem.IdBitacora,
                            IdAlerta = EscalationConfig.IdRegla,
                            IdEscalacionControl = EscalationItem.Id,
                            AssociadedUser = UserConfig.Usuario
                        };

                        if (!(SendList?.Any(x => x.User == UserConfig.Usuario && x.Criterio == Criterio && x.Delay == UserConfig.Retraso) ?? false))
                        {
                            // The notification is inserted before sending so it has an id, and any
                            // notification returned in its place comes back through the ref.
                            NotificacionBAL.InsertIfNotExists(ref Notificacion);
                            // The clone carries the step's user, level and status, so channel
                            // preferences follow the escalated user and not the rule's owner. Push
                            // is flagged when the criterion is not-resolved.
                            CLS_AlertaInfo Clone = Regla.Clone();
                            Clone.Nivel = UserConfig.Nivel;
                            Clone.Status = UserConfig.Estatus;
                            Clone.User = UserConfig.Usuario;
                            CLS_Notification.NotifyUser(Variable, Clone, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.PushNotification, Template, null, false, Criterio == CriterioStatus.No_Resuelta);
                            CLS_UserPreferencesInfo UserPreferences = _PreferenciasUsuario?.Find(x => x.Usuario.ToUpper().Equals(UserConfig?.Usuario?.ToUpper()));
                            Notificacion = CheckPreferencesAndNotify(Variable, Clone, Bitacora, Notificacion, UserPreferences, Template);

                            NotificacionBAL.Save(Notificacion);

                            string BitacoraMsg = $"Usuario [{UserConfig.Usuario}] notificado, por escalacion [{Criterio.ToString()}] de la regla [{Regla.Name}]";
                            // Storing user, criterion and delay in the journal is what lets the
                            // check above skip this step on later passes.
                            BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo()
                            {
                                IdEscalation = EscalationItem.Id,
                                Date = DateTime.Now,
                                Action = Actions.Notificacion_De_Usuario,
                                Description = BitacoraMsg,
                                User = UserConfig.Usuario,
                                Criterio = Criterio,
                                Delay = UserConfig.Retraso
                            });
                            // The other users notified before get a push describing this
                            // escalation, with the newly notified user removed first. The same
                            // OldUsers list is changed in place across steps, so each removal also
                            // applies to later steps.
                            if (OldUsers != null)
                            {
                                if (OldUsers.Contains(Clone.User.Trim()))
                                {
                                    OldUsers.Remove(Clone.User.Trim());
                                }
                                CLS_Notification.SendPushNotification(BitacoraMsg, OldUsers, 3, "{}", true, true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        // Each step has its own catch, so one failing user does not stop the other
                        // due steps.
                        CLS_Utils.WriteOnLog($"RunEscalationNotifications-ForEach: {ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog($"EscalarNotificacion: {ex.Message}");
            }
        }

        /// <summary>
        /// Sends a resolution push to each non-blank user and journals each send as completed or
        /// not completed. A closing "finalized" journal entry is always written, even for a null or
        /// empty list. Journal failures are rethrown with a prefix into the calling phase's catch.
        /// </summary>
        private void ResolverNotificacion(List<string> Usuarios, int IdEscalacion)
        {
            try
            {
                if (Usuarios != null && Usuarios.Count > 0)
                {
                    foreach (string User in Usuarios)
                    {
                        if (!string.IsNullOrEmpty(User?.Trim()))
                        {
                            string Msg = $"Se a detectado la resolucion de la escalacion con Folio {IdEscalacion}.";
                            bool isOk = false;
                            try
                            {
                                // The send's exception is swallowed so the per-user journal entry
                                // is still written with the outcome.
                                CLS_Notification.SendPushNotification(Msg, User.Trim(), 1, "{}", true, false);
                                isOk = true;
                            }
                            catch { }

                            BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo()
                            {
                                IdEscalation = IdEscalacion,
                                Date = DateTime.Now,
                                Action = Actions.Notificacion_De_Usuario,
                                Description = $"Envio de Notificación {(isOk ? "completada" : "no completada")} a [{User.Trim()}] por solucion de la incidencia."
                            });
                        }
                    }
                }

                BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo()
                {
                    IdEscalation = IdEscalacion,
                    Date = DateTime.Now,
                    Action = Actions.FinalizarNotificacion,
                    Description = $"Seguimiento de escalación finalizada."
                });
            }
            catch (Exception ex)
            {
                throw new Exception($"ResolverNotificacion: {ex.Message}");
            }
        }

        #endregion
        #region ServerZeroProcess
        /// <summary>
        /// When monitoring is on, it reconnects only if the host (compared ignoring case and
        /// surrounding spaces) or the port differs from the stored configuration; blank values are
        /// normalized to empty first. When monitoring is off or no configuration exists, it
        /// disconnects if connected and sets Port to -1.
        /// </summary>
        public void ServerZeroConnect()
        {
            try
            {
                CLS_ConfiguracionInfo Configuracion = ConfiguracionBAL.GetDefaultEntityObject();
                if (Configuracion != null && Configuracion.IsMonitored)
                {
                    if (string.IsNullOrWhiteSpace(Configuracion.IP))
                    {
                        Configuracion.IP = string.Empty;
                    }

                    if (string.IsNullOrWhiteSpace(ServerZero.HostName))
                    {
                        ServerZero.HostName = string.Empty;
                    }

                    // For example, HostName "srv1" and configured IP " SRV1 " with equal ports
                    // count as a match, so no reconnect happens.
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

                    // A port of -1 differs from any configured port other than -1, so the next
                    // monitored pass sees a mismatch and reconnects.
                    ServerZero.Port = -1;
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog($"ServerZeroConnect: {ex.Message}");
            }
        }

        /// <summary>
        /// Disconnects without checking the connection state first; any failure is logged.
        /// </summary>
        public void ServerZeroDisconnect()
        {
            try
            {
                ServerZero.Disconnect();
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog($"ServerZeroDisconnect: {ex.Message}");
            }
        }
        #endregion

        #endregion
    }
}
