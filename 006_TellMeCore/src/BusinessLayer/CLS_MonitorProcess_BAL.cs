/*
 * Runs the monitoring cycle: it loads configuration, builds the business objects and caches
 * variables, rules, escalation settings, user preferences, templates and users. Variables are
 * refreshed from a stored procedure, a mailbox or a supplied DataTable, and each row becomes a
 * saved CLS_BitacoraInfo record. Records are checked against each active rule, which opens either
 * a notification or an escalation control. RunCheckNotifications later sends delayed notices and
 * resends per channel, while RunEscalationNotifications follows open escalations and brings in
 * more users. LoadConnections must run before InitObjects, because every BAL copies
 * ConnectionString when it is built.
 */
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using TellMeCore.EntityObjects;
using TellMeCore.BusinessLayer.Notification;
using TellMeCore.BusinessLayer.Notification.TypeNotifications;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Holds one monitoring session: a fixed set of BAL objects plus in-memory lists that every
    /// processing method reads instead of querying again. The lists are only refreshed when
    /// InitLists or InitObjects runs again.
    /// </summary>
    public class CLS_MonitorProcess_BAL
    {
        /// <summary>
        /// VariableBAL is null only when the injecting constructor was used, and IsDBAvaliable
        /// checks that to decide whether it still has to load configuration and build objects.
        /// </summary>
        private CLS_Variable_BAL VariableBAL;
        private CLS_Alerta_BAL AlertaBAL;
        private CLS_RuleEscalation_BAL EscalacionConfigBAL;
        /// <summary>
        /// DAL's
        /// </summary>
        private CLS_ServerZeroConnection ServerZero;
        /// <summary>
        /// Read only by ServerZeroConnect; UpdateLastVerify builds its own instance instead of
        /// using this one.
        /// </summary>
        private CLS_ConfiguracionBAL ConfiguracionBAL;
        private CLS_UserPreferences_BAL PrefeferenciasBAL;
        private CLS_NotificacionTemplate_BAL TemplatesBAL;
        /// <summary>
        /// Unlike the BALs beside it, this DAL is built without a ConnectionString.
        /// </summary>
        private DataLayer.CLS_Usuario_DAL UsuarioDAL;

        /// <summary>
        /// These four are typed as interfaces so the second constructor can inject them;
        /// InitObjects replaces all four with concrete BALs.
        /// </summary>
        private IBitacora_BAL BitacoraBAL;
        private INotificacion_BAL NotificacionBAL;
        private IEscalationControl_BAL EscalacionControlBAL;
        private IBitacoraEscalacion_BAL BitacoraEscalacionBAL;
        /// <summary>
        /// Listas
        /// </summary>
        private List<CLS_VariableInfo> _Variables;
        /// <summary>
        /// All rules. CheckRulesAndNotify filters them by IdVariable, and the notification and
        /// escalation checks look them up by Id.
        /// </summary>
        private List<CLS_AlertaInfo> _Reglas;
        /// <summary>
        /// A rule that has an entry here, matched on IdRegla, goes down the escalation path instead
        /// of the plain notification path.
        /// </summary>
        private List<CLS_RuleEscalation> _ReglasConEscalacion;
        /// <summary>
        /// Matched by Usuario; each entry's Alarmas list is searched by Nivel and Prioridad to pick
        /// the channels and delays for a notification.
        /// </summary>
        private List<CLS_UserPreferencesInfo> _PreferenciasUsuario;
        /// <summary>
        /// Templates are looked up by Id from a rule's IdTemplate; GroupNotification decides
        /// whether matching records are grouped, and TitlePushNotification shapes the title.
        /// </summary>
        private List<CLS_NotificacionTemplateInfo> _Templates;
        /// <summary>
        /// Used only to turn a login into a display Nombre when telling old users about an
        /// escalation.
        /// </summary>
        private List<CLS_UsuarioInfo> _Usuarios;

        /// <summary>
        /// Set by LoadConnections and copied into each BAL by InitObjects. A later change reaches
        /// the BALs only after InitObjects runs again; UpdateLastVerify is the exception, since it
        /// reads this value on every call.
        /// </summary>
        public string ConnectionString { get; set; }
        /// <summary>
        /// Parsed in LoadConnections and passed to every remaining-counter call for calls, SMS and
        /// WhatsApp. They stay 0 if LoadConnections never ran or failed before parsing them.
        /// </summary>
        private int LicenciaId;
        private int ProyectoId;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public CLS_MonitorProcess_BAL(bool LoadConfiguration = true, bool StartServerZeroConnection = true)
        {
            // When false, ConnectionString stays null unless the caller set it beforehand, and
            // InitObjects below hands that value to every BAL.
            if (LoadConfiguration)
            {
                LoadConnections();
            }
            // ServerZero is only created here, and ServerZeroConnect and ServerZeroDisconnect both
            // work on this instance, so they need this flag to be true.
            if (StartServerZeroConnection)
            {
                ServerZero = new CLS_ServerZeroConnection();
            }
            // Runs on every call of this constructor and also loads the lists; a failure while
            // loading a list is logged, not thrown.
            InitObjects();
        }

        /// <summary>
        /// Builds an instance from injected collaborators and preset lists without reading
        /// configuration or the database. InitObjects is not called, so VariableBAL, the templates,
        /// rules and variables stay null until IsDBAvaliable or InitObjects builds them; methods
        /// that need them return early through their null checks or fail into their catch blocks.
        /// </summary>
        public CLS_MonitorProcess_BAL(IBitacora_BAL BitacoraBAL = null, INotificacion_BAL NotificacionBAL = null, IEscalationControl_BAL EscalacionControlBAL = null, IBitacoraEscalacion_BAL BitacoraEscalacionBAL = null, List<CLS_RuleEscalation> EscalationList = null, List<CLS_UserPreferencesInfo> PreferenciasList = null)
        {
            this.BitacoraBAL = BitacoraBAL;
            this.NotificacionBAL = NotificacionBAL;
            this.EscalacionControlBAL = EscalacionControlBAL;
            this.BitacoraEscalacionBAL = BitacoraEscalacionBAL;
            this._ReglasConEscalacion = EscalationList;
            this._PreferenciasUsuario = PreferenciasList;
        }

        /// <summary>
        /// Obtener las configuraciones de conexion para el proceso
        /// </summary>
        /// <param name="path"></param>
        public void LoadConnections(string path = "")
        {
            try
            {
                // A non-empty path picks the configuration location; otherwise the one-argument
                // constructor uses its default.
                if (!string.IsNullOrEmpty(path))
                    GLOBAL.CONFIG = new LORVAVEX.EVRERA.BusinessLayer.CLS_Config99("Lorvavex", path);
                else
                    GLOBAL.CONFIG = new LORVAVEX.EVRERA.BusinessLayer.CLS_Config99("Lorvavex");

                // Read must come before any property is copied, because the copies below take
                // their values from what Read loaded.
                GLOBAL.CONFIG.Read();
                // GLOBAL.CONFIG is static, so these assignments change the connection strings for
                // everything in the process that reads it, not only for this instance.
                GLOBAL.CONFIG.CONN_STRING_SIST = GLOBAL.CONFIG.EstuderConnectionString;
                GLOBAL.CONFIG.CONN_STRING_PASS = GLOBAL.CONFIG.PassConnectionString;
                GLOBAL.CONFIG.CONN_STRING_BOOK = GLOBAL.CONFIG.SystemConnectionString;

                // ConnectionString is assigned before the two conversions, so a bad LicenseCode or
                // ProjectCode still leaves a usable connection string. LicenciaId and ProyectoId
                // then keep their earlier values.
                ConnectionString = GLOBAL.CONFIG.SystemConnectionString;
                // Convert.ToInt32 throws on non-numeric text. In that case the catch below logs
                // the error, and ProyectoId is not set if the failure is on LicenseCode.
                LicenciaId = Convert.ToInt32(GLOBAL.CONFIG.LicenseCode);
                ProyectoId = Convert.ToInt32(GLOBAL.CONFIG.ProjectCode);

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller can't tell that loading failed;
                // IsDBAvaliable is the usual way to find out.
                CLS_Utils.WriteOnLog(string.Format("LoadConnection: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Determinar si la conexion a bd pulic es valida
        /// </summary>
        /// <returns></returns>
        public bool IsDBAvaliable()
        {
            try
            {
                // On the first successful check of an instance built by the injecting constructor,
                // this loads configuration and builds objects. For instances from the first
                // constructor VariableBAL is already set, so nothing is rebuilt.
                bool IsDBAvaliable = SqlHelper.VerifyDatabaseConnection(ConnectionString);
                if (IsDBAvaliable)
                {
                    if (VariableBAL == null)
                    {
                        LoadConnections();
                        InitObjects();
                    }
                }
                return IsDBAvaliable;
            }
            catch (Exception)
            {
                // Any exception, including one from LoadConnections or InitObjects, is reported as
                // "not available".
                return false;
            }
        }

        /// <summary>
        /// Rebuilds every BAL with the current ConnectionString, overwriting any injected interface
        /// instance, then reloads all cached lists. Calling it again is how the caches pick up
        /// configuration changes.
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
            UsuarioDAL = new DataLayer.CLS_Usuario_DAL();

            // InitLists reads through the BALs created above, so it must run after them.
            InitLists();
        }

        /// <summary>
        /// Iniciar las listas de variables y reglas
        /// </summary>
        public void InitLists()
        {
            // A single try covers all six loads. If one throws, the lists after it keep their
            // previous contents (null on the first run); for example, a failure in AlertaBAL
            // leaves _Reglas and every later list unchanged while _Variables is already new.
            try
            {
                this._Variables = VariableBAL.GetEntityObjects();
                this._Reglas = AlertaBAL.GetEntityObjects();
                this._ReglasConEscalacion = EscalacionConfigBAL.GetEntityObjects();
                this._PreferenciasUsuario = PrefeferenciasBAL.GetEntityObjects();
                this._Templates = TemplatesBAL.GetEntityObjects();
                this._Usuarios = UsuarioDAL.GetEntityObjects();

            }
            catch (Exception e)
            {
                CLS_Utils.WriteOnLog(string.Format("Error al iniciar listas: {0}", e.Message));
            }
        }

        /// <summary>
        /// Stamps the last monitor check through a fresh ConfiguracionBAL that takes the current
        /// ConnectionString.
        /// </summary>
        public void UpdateLastVerify()
        {
            try
            {
                CLS_ConfiguracionBAL ConfiguracionBAL = new CLS_ConfiguracionBAL() { ConnectionString = ConnectionString };
                // Any error here is swallowed silently, so a failed stamp is not logged.
                ConfiguracionBAL.UpdateLastMonitorCheck();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Actualizar todas las variables contenidas el XML de variables
        /// </summary>
        public void RunUpdateVariables()
        {
            try
            {
                // Each entry pairs a variable id (Item1) with its next due time (Item2).
                var listupdate = CLS_XMLConfigVariables.LoadXmlVariables();

                // Only entries already due are taken. For example, at 10:15 the entries (5, 10:00)
                // and (7, 10:30) give only variable 5; a null or empty XML list leaves nothing to
                // do.
                var variables = listupdate != null && listupdate.Count > 0 ? listupdate.FindAll(x => x.Item2 <= DateTime.Now) : null;
                if (variables != null && variables.Count > 0)
                {
                    foreach (var variable in variables)
                    {
                        // returnError is false, so ProcessVariable records each failure in the XML
                        // message and the log and never throws, and the loop carries on with the
                        // next variable.
                        ProcessVariable(variable.Item1, false);
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog(string.Format("RunUpdateVariables: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Procesar una variable
        /// </summary>
        /// <param name="idVariable"></param>
        public void ProcessVariable(int idVariable, bool returnError)
        {
            try
            {
                // The null-conditional turns a missing cache into the "no existe" exception below
                // instead of a NullReferenceException.
                var Variable = this._Variables?.Find(x => x.Id == idVariable);

                if (Variable == null)
                {
                    throw new Exception(string.Format("No existe la variable {0}", idVariable));
                }

                // Inmediata variables are refused here. PorSolicitud variables are only accepted
                // when they have a stored procedure, since this path never receives a DataTable.
                if (Variable.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata)
                {
                    throw new Exception(string.Format("No se puede actualizar la variable {0}. Su configuracion es eventual.", idVariable));
                }
                else if (Variable.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud && string.IsNullOrEmpty(Variable.StoreProcedure))
                {
                    throw new Exception(string.Format("No se puede actualizar la variable {0}. Su configuracion es por solicitud, se esperaba una tabla adjunta o configurar un sp.", idVariable));

                }

                // The status message is written before the update, so the XML shows the variable
                // as in progress while its source is queried.
                CLS_XMLConfigVariables.UpdateMensajeOnXML(idVariable, $"Actualizando {Variable.Name}.");
                // UpdateVariable returns false only when it caught an exception. It also returns
                // true when the source produced no rows, and then Bitacoras is null.
                var Updated = UpdateVariable(Variable, out List<CLS_BitacoraInfo> Bitacoras, out string ErrorMsg);
                {
                    if (Updated)
                    {
                        // Rules are only checked against the records saved in this update, not
                        // against older ones.
                        if (Bitacoras != null && Bitacoras.Count > 0)
                        {
                            CheckRulesAndNotify(Variable, Bitacoras);
                        }
                    }
                }
                // With returnError, the error text is thrown, caught below, written to the XML and
                // the log, and rethrown. This happens before the next update time is written, so
                // the XML keeps the old due time.
                if (returnError && !string.IsNullOrEmpty(ErrorMsg))
                {
                    throw new Exception(ErrorMsg);
                }
                // On success the next time comes from the variable's schedule. On failure it is
                // now plus 15 minutes, so a failure at 10:00 writes 10:15, and RunUpdateVariables
                // picks the variable up again after that.
                var nextUpdate = Updated ? CLS_Variable_BAL.getNextUpdateVariable(Variable) : (DateTime?)DateTime.Now.AddMinutes(15);
                // PorSolicitud variables run only when requested, so they get no due time in the
                // XML.
                if (Variable.Frecuency != CLS_VariableInfo.Frecuencia.PorSolicitud)
                {
                    CLS_XMLConfigVariables.UpdateNextUpdateOnXML(idVariable, nextUpdate);
                }
                // "hh" and "tt" give a 12-hour clock with an AM/PM designator. The retry time is
                // shown as hh:mm:ss without the designator.
                CLS_XMLConfigVariables.UpdateMensajeOnXML(idVariable, (Updated ? string.Format("Actualizado correctamente el: {0}", DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt")) : string.Format("Variable no se pudo actualizar correctamente, se reintentara en 15 minutos [{0}], para mas detalles favor de ver el log de tellme.", nextUpdate.HasValue ? nextUpdate.Value.ToString("hh:mm:ss") : null)));
            }
            catch (Exception e)
            {
                // The exception message replaces the XML status, so the last visible status is the
                // error.
                CLS_XMLConfigVariables.UpdateMensajeOnXML(idVariable, e.Message);
                CLS_Utils.WriteOnLog(string.Format("ProcessVariable: {0}", e.Message));
                if (returnError)
                {
                    // The caller receives only the message text, prefixed with the method name.
                    throw new Exception($"ProcessVariable: {e.Message}");
                }
            }
        }

        /// <summary>
        /// Reliza la actualizacion de las variables con frecuancia evento usando el sp de triggers para recuperar los datos
        /// </summary>
        public void RunUpdateTriggers()
        {
            try
            {
                // Returns the pending records that the database stored procedure produced; an
                // empty or null result ends the run.
                var ListLogsTriggers = BitacoraBAL.GetEntityObjectsFromTrigger();
                if (ListLogsTriggers != null && ListLogsTriggers.Count > 0)
                {
                    CLS_DefaultScripts_BAL DefaultScriptBAL = new CLS_DefaultScripts_BAL();

                    // Grouping by IdVariable, with ascending keys, lets each variable's rules be
                    // checked once over all its pending records, one variable after another in id
                    // order.
                    var GroupById = from Log in ListLogsTriggers
                                    group Log by Log.IdVariable
                                    into newGroup
                                    orderby newGroup.Key
                                    select newGroup;

                    foreach (var GroupLog in GroupById)
                    {
                        var IdVariable = GroupLog.Key;
                        foreach (var LogProceso in GroupLog)
                        {
                            // The week number uses the current culture's calendar, week rule and
                            // first day of week, so the same DateUpdate can give different week
                            // numbers under different cultures.
                            CultureInfo Culture = new CultureInfo(CultureInfo.CurrentCulture.Name);
                            Calendar calendar = Culture.Calendar;

                            LogProceso.WeekUpdate = calendar.GetWeekOfYear(LogProceso.DateUpdate, Culture.DateTimeFormat.CalendarWeekRule, Culture.DateTimeFormat.FirstDayOfWeek);
                            // "dddd" gives the culture's full day name, and "hh:mm tt" the 12-hour
                            // time with its designator.
                            LogProceso.DayUpdate = LogProceso.DateUpdate.ToString("dddd");
                            LogProceso.HourUpdate = LogProceso.DateUpdate.ToString(@"hh:mm tt");

                            // Saving comes before DeleteIdLog. If Save throws, the pending record
                            // is not deleted and the outer catch ends the whole run, so the
                            // remaining groups wait for the next run.
                            BitacoraBAL.Save(LogProceso);
                            DefaultScriptBAL.DeleteIdLog(LogProceso.Id);
                        }

                        // If the variable is not in the cache, Find returns null and
                        // CheckRulesAndNotify returns at once, even though the records were
                        // already saved and removed from the pending set.
                        var var = _Variables.Find(x => x.Id == IdVariable);
                        CheckRulesAndNotify(var, GroupLog.ToList());
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog(string.Format("RunUpdateTriggers: {0}", ex.Message));
            }
        }

        /// <summary>
        /// The first column of datos must hold the variable id as a string. The table is split into
        /// one sub-table per id, and each is passed to the per-variable overload below.
        /// </summary>
        public bool ProcessNotificationByRequest(DataTable datos, out string Msg, bool ExecuteSP)
        {
            try
            {
                Msg = string.Empty;
                string varColumn = datos.Columns[0].ColumnName;
                // Field<string> needs a string column, and int.Parse throws on null or non-numeric
                // text, failing the whole call. For example, rows ("3", a), ("3", b), ("5", c)
                // give ids {3, 5}.
                int[] ids = datos.AsEnumerable().Select(row => int.Parse(row.Field<string>(varColumn))).Distinct().ToArray();

                foreach (var id in ids)
                {
                    // The filter compares text, so ids must be written plainly: "03" parses to 3,
                    // but the filter '3' matches no row, and CopyToDataTable throws on an empty
                    // set, failing the whole call.
                    string filtro = $"{varColumn}='{id}'";
                    DataTable Var_Data = datos.Select(filtro).CopyToDataTable();
                    // Ids of zero or below are skipped and add nothing to Msg.
                    if (id > 0 && Var_Data != null && Var_Data.Rows.Count > 0)
                    {
                        string tmpMsg = string.Empty;
                        // Removing the id column leaves only data columns, whose positions
                        // UpdateVariable then matches against Campos.Posicion.
                        Var_Data.Columns.Remove(varColumn);
                        // The per-variable result is only appended to Msg. This method still
                        // returns true when some variables failed, e.g. "-Variable [3] Resultado:
                        // ... -Variable [5] Resultado: ...".
                        ProcessNotificationByRequest(id, Var_Data, out tmpMsg, ExecuteSP);
                        Msg += $"-Variable [{id}] Resultado: {tmpMsg} ";
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
                CLS_Utils.WriteOnLog(string.Format("ProcessNotificationByRequest: {0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Procesar notificaciones/alertas por medio de tablas de datos
        /// </summary>
        /// <param name="IdVariable">Id de la variable de tellme</param>
        /// <param name="datos">Tablas de datos de la bd del cliente</param>
        /// <param name="ResultMsg">Resultado de la correspondencia de la variable en relacion a las reglas</param>
        /// <returns></returns>
        public bool ProcessNotificationByRequest(int IdVariable, DataTable datos, out string ResultMsg, bool ExecuteSP)
        {
            try
            {
                ResultMsg = string.Empty;
                // _Variables is used without a null check here; a null cache throws, and the catch
                // reports the error as a failed result.
                var Variable = this._Variables.Find(x => x.Id == IdVariable);

                if (Variable == null)
                {
                    throw new Exception(string.Format("No existe la variable {0}", IdVariable));
                }

                if (Variable.Frecuency != CLS_VariableInfo.Frecuencia.PorSolicitud)
                {
                    throw new Exception(string.Format("Esta variable no está configurada para procesarse por solicitud."));
                }

                // This check runs even when ExecuteSP is true. In that case the rows are read from
                // the stored procedure and datos is only required to be non-empty.
                if (datos == null || datos.Rows.Count == 0)
                {
                    throw new Exception(string.Format("No se recibio la tabla de datos requerida."));
                }

                if (ExecuteSP && string.IsNullOrEmpty(Variable.StoreProcedure))
                {
                    throw new Exception("Esta variable no tiene configurado un store procedure.");
                }

                CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, $"Actualizado {Variable.Name}.");
                List<CLS_BitacoraInfo> Bitacoras;
                // ExecuteSP picks the source: the variable's stored procedure, or the rows the
                // caller supplied.
                var Updated = ExecuteSP ? UpdateVariable(Variable, out Bitacoras, out ResultMsg) : UpdateVariable(Variable, out Bitacoras, datos, out ResultMsg);
                {
                    if (Updated)
                    {
                        if (Bitacoras != null && Bitacoras.Count > 0)
                        {
                            CheckRulesAndNotify(Variable, Bitacoras);
                        }

                        // On success ResultMsg is replaced, so any text UpdateVariable left in it
                        // is dropped.
                        ResultMsg = string.Format("Variable actualizada correctamente el: {0}", DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt"));
                        CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, ResultMsg);

                        return true;
                    }
                    else
                    {
                        // The update's error text is appended directly after the timestamp, with
                        // no separator.
                        ResultMsg = string.Format("Variable no se pudo actualizar correctamente el: {0}", DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt")) + ResultMsg;
                        CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, ResultMsg);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Validation failures land here too, so the caller gets the exception message, the
                // log gets it, and the XML status shows it.
                ResultMsg = ex.Message;
                CLS_Utils.WriteOnLog(string.Format("ProcessNotificationByRequest: {0}", ex.Message));
                CLS_XMLConfigVariables.UpdateMensajeOnXML(IdVariable, ResultMsg);
                return false;
            }
        }

        /// <summary>
        /// Actualizar el valor de una variable y regiatrar bitacora
        /// </summary>
        /// <param name="VariableInfo"></param>
        /// <returns></returns>
        public bool UpdateVariable(CLS_VariableInfo VariableInfo, out List<CLS_BitacoraInfo> ListBitacora, out string ErrorMsg)
        {
            // Reads the variable's rows from its source and hands them to the DataTable overload.
            // A stored procedure takes precedence over mailbox settings; with neither, or with Id
            // 0 or below, nothing is read and the method returns true with ListBitacora null.
            try
            {
                ListBitacora = null;
                ErrorMsg = string.Empty;
                if (VariableInfo.Id > 0)
                {
                    DataTable Datos = null;

                    if (!string.IsNullOrEmpty(VariableInfo.StoreProcedure))
                    {
                        // A positive IdProject means the procedure runs on that project's
                        // connection; otherwise it runs on the system connection from
                        // GLOBAL.CONFIG.
                        if (VariableInfo.IdProject > 0)
                        {
                            var Conn = CLS_Utils.GetConnectionStringFromSys(VariableInfo.IdProject);
                            Datos = SqlHelper.GetTableFromStoredProcedure(VariableInfo.StoreProcedure, null, Conn, 999);
                        }
                        else
                        {
                            Datos = SqlHelper.GetTableFromStoredProcedure(VariableInfo.StoreProcedure, null, GLOBAL.CONFIG.SystemConnectionString, 999);
                        }
                    }
                    else if (!string.IsNullOrEmpty(VariableInfo.UsuarioCorreo) && !string.IsNullOrEmpty(VariableInfo.HostCorreo))
                    {
                        // Mailbox reading needs both UsuarioCorreo and HostCorreo.
                        Datos = VariableBAL.GetEmailsFromVariableConfig(VariableInfo);
                    }

                    // A result whose first cell is NULL counts as no data. For example, one row
                    // with NULL in column 0 saves nothing and still returns true.
                    if (Datos != null && Datos.Rows.Count > 0 && Datos.Rows[0][0] != DBNull.Value)
                    {
                        return UpdateVariable(VariableInfo, out ListBitacora, Datos, out ErrorMsg);
                    }
                }

                // true here means "no error", not "records were saved"; ProcessVariable then
                // schedules the next update as a success.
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
        /// Turns each row of datos into one CLS_BitacoraInfo with one parameter per column, saves
        /// it, and returns all of them in ListBitacora. false means an exception was caught, and
        /// ErrorMsg then holds its message.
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
                    // The identifier column must be named on the variable and also exist in datos;
                    // only then is a row's id read and SaveIfNotExists used.
                    bool hasIdField = !string.IsNullOrEmpty(VariableInfo.CampoIdentificador) && datos.Columns.Contains(VariableInfo.CampoIdentificador);

                    foreach (DataRow Row in datos.Rows)
                    {
                        int RowId = 0;
                        // A value that doesn't parse as an int leaves RowId at 0. For example,
                        // "A12" stores Value 0.
                        if (hasIdField)
                            int.TryParse(Row[VariableInfo.CampoIdentificador].ToString(), out RowId);

                        // Week, day name and hour are worked out from the current time and
                        // culture, as in RunUpdateTriggers.
                        CultureInfo Culture = new CultureInfo(CultureInfo.CurrentCulture.Name);
                        Calendar calendar = Culture.Calendar;
                        CLS_BitacoraInfo LogInfo = new CLS_BitacoraInfo
                        {
                            IdVariable = VariableInfo.Id,
                            DateUpdate = DateTime.Now,
                            WeekUpdate = calendar.GetWeekOfYear(DateTime.Now, Culture.DateTimeFormat.CalendarWeekRule, Culture.DateTimeFormat.FirstDayOfWeek),
                            DayUpdate = DateTime.Now.ToString("dddd"),
                            HourUpdate = DateTime.Now.ToString(@"hh:mm tt"),
                            Value = RowId
                        };

                        List<CLS_BitacoraParametroInfo> Parametros = new List<CLS_BitacoraParametroInfo>();
                        for (int i = 0; i < datos.Columns.Count; i++)
                        {
                            CLS_BitacoraParametroInfo Parametro = new CLS_BitacoraParametroInfo();
                            //Inicio: Relacion de campos personalizados
                            var CampoDefinido = VariableInfo?.Campos?.Find(x => x.Posicion == (i + 1));
                            if (CampoDefinido != null)
                            {
                                Parametro.Nombre = CampoDefinido.Nombre;
                            }
                            else
                            {
                                Parametro.Nombre = datos.Columns[i].ColumnName;
                            }
                            //Fin: Relacion de campos personalizados
                            Parametro.Valor = Row[i].ToString();

                            // Any value that parses as a date under the current culture is stored
                            // in sortable "s" form (yyyy-MM-ddTHH:mm:ss), so rule conditions and
                            // templates see one date layout.
                            if (DateTime.TryParse(Parametro.Valor, out DateTime SpecificDate))
                            {
                                Parametro.Valor = SpecificDate.ToString("s");
                            }
                            Parametros.Add(Parametro);
                        }

                        LogInfo.Parametros = Parametros;

                        if (hasIdField)
                        {
                            // Rows with an identifier field go through SaveIfNotExists instead of
                            // Save. Either way the returned value becomes LogInfo.Id, which the
                            // rule checks and notifications later refer to.
                            LogInfo.Id = BitacoraBAL.SaveIfNotExists(LogInfo);
                        }
                        else
                        {
                            LogInfo.Id = BitacoraBAL.Save(LogInfo);
                        }

                        // Each row's record is added, whichever save path ran, so all of them are
                        // checked against the rules; the later notification filters and
                        // FilterNotNotifiedIds decide what is new.
                        ListBitacora.Add(LogInfo);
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
        /// Revisar los nuevos registos contra las reglas existentes
        /// </summary>
        public void CheckRulesAndNotify(CLS_VariableInfo Variable, List<CLS_BitacoraInfo> BitacoraList)
        {
            try
            {
                List<CLS_AlertaInfo> Reglas = null;
                var Mensaje = string.Empty;
                // Nothing to check: the method returns without logging.
                if (Variable == null || BitacoraList == null || BitacoraList.Count == 0)
                {
                    return;
                }

                // Only rules of this variable are kept; an empty or null rule cache ends the
                // check.
                Reglas = this._Reglas?.Count > 0 ? this._Reglas.FindAll(x => x.IdVariable == Variable.Id) : null;
                if (Reglas == null || Reglas.Count == 0)
                {
                    return;
                }

                // Inactive rules are skipped. Each rule has its own try, so a failure in one rule
                // is logged and the others still run.
                foreach (var Regla in Reglas.FindAll(x => x.Active))
                {
                    try
                    {
                        // A template with GroupNotification makes all matching records one
                        // notification or escalation. For example, for records 10, 11 and 12 where
                        // the rule matches 10 and 12, the grouped path makes one call with "10,12"
                        // and the ungrouped path makes two calls.
                        if (Regla.IdTemplate > 0 && this._Templates?.Find(x => x.Id == Regla.IdTemplate)?.GroupNotification == true)
                        {
                            var Registry = BitacoraList.FindAll(x => CLS_Alerta_BAL.EvaluateRules(Regla.Condiciones, x.Parametros));
                            if (Registry == null || Registry.Count == 0)
                            {
                                continue;
                            }
                            // Ids are joined in BitacoraList order with commas and no spaces,
                            // which is the form FilterNotNotifiedIds receives.
                            string listaIds = String.Join(",", Registry.AsEnumerable()
                                   .Select(x => x.Id.ToString()).ToList());
                                   
                            CreateNotificationOrEscalation(Variable, Regla, listaIds, Registry);
                        }
                        else
                        {
                            foreach (var Bitacora in BitacoraList.FindAll(x => CLS_Alerta_BAL.EvaluateRules(Regla.Condiciones, x.Parametros)))
                            {
                                CreateNotificationOrEscalation(Variable, Regla, Bitacora);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CLS_Utils.WriteOnLog(string.Format("CheckRulesAndNotify-ForEach: {0}", ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog(string.Format("CheckRulesAndNotify: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Generacion del registro de alerta y proceso de escalacion
        /// </summary>
        /// <param name="Variable"></param>
        /// <param name="Regla"></param>
        public void CreateNotificationOrEscalation(CLS_VariableInfo Variable, CLS_AlertaInfo Regla, string IdsBitacora, List<CLS_BitacoraInfo> AllLogs)
        {
            try
            {
                // Picks the escalation path when the rule has an escalation setting; otherwise the
                // plain notification path.
                var EscalationConfig = _ReglasConEscalacion?.Find(x => x.IdRegla == Regla.Id);
                if (EscalationConfig != null)
                {
                    // Only ids not yet handled for this escalation or rule are kept. The first of
                    // them supplies the representative record, used for the title and IdBitacora.
                    // For example, "10,12" with 10 already handled gives ["12"], so record 12 is
                    // used.
                    var newIds = EscalacionControlBAL.FilterNotNotifiedIds(EscalationConfig.Id, IdsBitacora);
                    if(newIds != null && newIds.Count > 0)
                    {
                        var Bitacora = AllLogs.Find(x => x.Id == Convert.ToInt32(newIds[0]));
                        InitEscalation(EscalationConfig, Variable, Regla, Bitacora, String.Join(",", newIds));
                    }                    
                }
                else
                {
                    var newIds = NotificacionBAL.FilterNotNotifiedIds(Regla.Id, IdsBitacora);
                    if(newIds != null && newIds.Count > 0)
                    {
                        var Bitacora = AllLogs.Find(x => x.Id == Convert.ToInt32(newIds[0]));
                        InitNotification(Variable, Regla, Bitacora, newIds);
                    }                
                }
            }
            catch (Exception ex)
            {
                // Rethrown with the method name so the per-rule catch in CheckRulesAndNotify logs
                // it and moves on to the next rule.
                throw new Exception(string.Format("CreateNotificationOrEscalation: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Per-record path: errors are logged here rather than rethrown, so CheckRulesAndNotify
        /// keeps looping over the remaining records.
        /// </summary>
        public void CreateNotificationOrEscalation(CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora)
        {
            try
            {
                if (Bitacora == null || Regla == null && Variable == null)
                {
                    return;
                }

                // As in the grouped overload, the escalation setting is matched on IdRegla.
                var EscalationConfig = _ReglasConEscalacion?.Find(x => x.IdRegla == Regla.Id);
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
                CLS_Utils.WriteOnLog(string.Format("CreateNotificationOrEscalation: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Inicializar notificacion
        /// </summary>
        /// <param name="Variable"></param>
        /// <param name="Regla"></param>
        /// <param name="Bitacora"></param>
        private void InitNotification(CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora, List<string> newIds)
        {
            try
            {
                // Titles use the template's TitlePushNotification with record values attached by
                // AttachLogValues. Without one, the title is "Variable: Rule", e.g. "Sales: Low
                // stock".
                var Template = Regla.IdTemplate > 0 ? this._Templates?.Find(x => x.Id == Regla?.IdTemplate) : null;
                string TituloAlarma = string.IsNullOrEmpty(Template?.TitlePushNotification) ? Variable.Name + ": " + Regla.Name : CLS_Bitacora_BAL.AttachLogValues(Template.TitlePushNotification, Bitacora);
                // Every channel flag starts false; NotifyUser sets a flag through the ref
                // parameter once that channel sends.
                CLS_NotificacionInfo Notificacion = new CLS_NotificacionInfo
                {
                    Titulo = TituloAlarma,
                    IdAlerta = Regla.Id,
                    IdBitacora = Bitacora.Id,
                    FechaAlta = DateTime.Now,
                    IdsBitacora = String.Join(",",newIds),
                    Archivado = false,
                    Descartado = false,
                    MovilNotification = false,
                    CallNotification = false,
                    EmailNotification = false
                };

                // This grouped overload matches the rule's user to preferences ignoring case; the
                // per-record overload below compares exactly.
                var UserPreferences = this._PreferenciasUsuario?.Find(x => x.Usuario.ToUpper().Equals(Regla?.User?.ToUpper()));

                // Saving first gives the notification an Id before any channel sends. The second
                // save then stores the flags and dates that the sends set.
                Notificacion.Id = NotificacionBAL.Save(Notificacion);
                Notificacion = CheckPreferencesAndNotify(Variable, Regla, Bitacora, Notificacion, UserPreferences, Template, CLS_Notification.NotificationType.Nueva);
                NotificacionBAL.Save(Notificacion);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("InitNotification: {0}", ex.Message));
            }
        }

        private void InitNotification(CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora)
        {
            try
            {
                var Template = Regla.IdTemplate > 0 ? this._Templates?.Find(x => x.Id == Regla?.IdTemplate) : null;
                string TituloAlarma = string.IsNullOrEmpty(Template?.TitlePushNotification) ? Variable.Name + ": " + Regla.Name : CLS_Bitacora_BAL.AttachLogValues(Template.TitlePushNotification, Bitacora);
                CLS_NotificacionInfo Notificacion = new CLS_NotificacionInfo
                {
                    Titulo = TituloAlarma,
                    IdAlerta = Regla.Id,
                    IdBitacora = Bitacora.Id,
                    FechaAlta = DateTime.Now,
                    Archivado = false,
                    Descartado = false,
                    MovilNotification = false,
                    CallNotification = false,
                    EmailNotification = false
                };

                string filtro = string.Empty;
                // The filter decides what counts as a duplicate. With no identifier field and a
                // non-Email variable, any open (not archived, not discarded) notification of the
                // rule blocks new ones; otherwise only one for the same record and rule does. For
                // example, record 20 and rule 4 check IdBitacora=20 AND IdAlerta=4.
                if (string.IsNullOrEmpty(Variable.CampoIdentificador) && !(Variable.TipoConfiguracion == CLS_VariableInfo.TypeConfiguration.Email))
                {
                    filtro = $"{ nameof(CLS_NotificacionInfo.Archivado) }=0 AND {nameof(CLS_NotificacionInfo.Descartado)}=0 AND {nameof(CLS_NotificacionInfo.IdAlerta)}={Regla.Id}";
                }
                else
                {
                    filtro = $"{ nameof(CLS_NotificacionInfo.IdBitacora) }={ Bitacora.Id } AND {nameof(CLS_NotificacionInfo.IdAlerta)}={Regla.Id}";
                }

                // When a matching notification exists, nothing is saved or sent for this record.
                bool existsNotifications = NotificacionBAL.Any(filtro);
                if (!existsNotifications)
                {
                    var UserPreferences = this._PreferenciasUsuario?.Find(x => x.Usuario == Regla.User);

                    Notificacion.Id = NotificacionBAL.Save(Notificacion);
                    Notificacion = CheckPreferencesAndNotify(Variable, Regla, Bitacora, Notificacion, UserPreferences, Template, CLS_Notification.NotificationType.Nueva);
                    NotificacionBAL.Save(Notificacion);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("InitNotification: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Verificar condiciones de la regla y notificar
        /// </summary>
        /// <param name="Variable"></param>
        /// <param name="Regla"></param>
        /// <param name="Bitacora"></param>
        /// <param name="Notificacion"></param>
        private CLS_NotificacionInfo CheckPreferencesAndNotify(CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora, CLS_NotificacionInfo Notificacion, CLS_UserPreferencesInfo PreferenciasUsuario, CLS_NotificacionTemplateInfo Template, CLS_Notification.NotificationType NotificationStatus = CLS_Notification.NotificationType.Nueva)
        {
            // Obtener preferencias del usuario correspondiente
            var PreferenciasAlarmas = PreferenciasUsuario?.Alarmas?.Find(x => x.Nivel == Regla.Nivel && x.Prioridad == Regla.Status);
            if (PreferenciasAlarmas != null)
            {
                //Notificacion movil
                if (PreferenciasAlarmas.Movil && PreferenciasAlarmas.DelayMovil == 0)
                {
                    CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.PushNotification, Template, null, NotificationStatus);
                }
                //Notificacion correo
                if (PreferenciasAlarmas.Email && PreferenciasAlarmas.DelayEmail == 0)
                {
                    CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.Email, Template, null, NotificationStatus);
                }
                //Notificacion por llamada
                if (PreferenciasAlarmas.Call && PreferenciasAlarmas.DelayCall == 0)
                {
                    // The counter is called with 0 before sending and with 1 only after a send
                    // that set the channel flag, so a failed send does not call it with 1.
                    int remaining = CLS_Utils.GetCallsRemaining(LicenciaId, ProyectoId, 0);
                    if (remaining > 0)
                    {
                        // Calls get no template, and always use the type Nueva, whatever
                        // NotificationStatus was passed in.
                        CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.Call, null, PreferenciasUsuario, CLS_Notification.NotificationType.Nueva);
                        if (Notificacion.CallNotification)
                        {
                            CLS_Utils.GetCallsRemaining(LicenciaId, ProyectoId, 1);
                        }
                    }
                }
                //Notificacion por SMS
                if (PreferenciasAlarmas.SMS && PreferenciasAlarmas.DelaySMS == 0)
                {
                    int remaining = CLS_Utils.GetSMSRemaining(LicenciaId, ProyectoId, 0);
                    if (remaining > 0)
                    {
                        CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.SMS, Template, PreferenciasUsuario, NotificationStatus);
                        if (Notificacion.SMSNotification)
                        {
                            CLS_Utils.GetSMSRemaining(LicenciaId, ProyectoId, 1);
                        }
                    }
                }
                //Notificacion por WhatsApp
                if (PreferenciasAlarmas.Whatsapp && PreferenciasAlarmas.DelayWhatsapp == 0)
                {
                    int remaining = CLS_Utils.GetWhatsappsRemaining(LicenciaId, ProyectoId, 0);
                    if (remaining > 0)
                    {
                        // A WhatsApp send needs a stored notification, so one without an Id is
                        // saved first.
                        if(Notificacion.Id == 0)
                        {
                            Notificacion.Id = NotificacionBAL.Save(Notificacion);
                        }
                        CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.WhatsApp, Template, PreferenciasUsuario, NotificationStatus);
                        if (Notificacion.WANotification)
                        {
                            CLS_Utils.GetWhatsappsRemaining(LicenciaId, ProyectoId, 1);
                        }
                    }
                }
            }
            // NotifyUser updates the object through ref, and the caller is expected to save the
            // returned notification.
            return Notificacion;
        }

        /// <summary>
        /// Inicializar escalacion
        /// </summary>
        /// <param name="EscalationConfig"></param>
        /// <param name="Variable"></param>
        /// <param name="Regla"></param>
        /// <param name="Bitacora"></param>
        private void InitEscalation(CLS_RuleEscalation EscalationConfig, CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora)
        {
            // Per-record escalation: it stores a control record, logs the start, and escalates at
            // once if the setting has a zero-delay No_Enterada level.
            try
            {
                var Template = Regla.IdTemplate > 0 ? this._Templates?.Find(x => x.Id == Regla?.IdTemplate) : null;
                string TituloAlarma = string.IsNullOrEmpty(Template?.TitlePushNotification) ? Variable.Name + ": " + Regla.Name : CLS_Bitacora_BAL.AttachLogValues(Template.TitlePushNotification, Bitacora);
                CLS_EscalationControlInfo EscalationInit = new CLS_EscalationControlInfo
                {
                    IdBitacora = Bitacora.Id,
                    IdEscalation = EscalationConfig.Id,
                    FechaAlta = DateTime.Now,
                    Titulo = TituloAlarma
                };

                string filtro = string.Empty;
                // Without an identifier field, any unfinished escalation of this setting blocks a
                // new one. With one, the check is for the same record and setting.
                if (string.IsNullOrEmpty(Variable.CampoIdentificador))
                {
                    filtro = $"{ nameof(CLS_EscalationControlInfo.Finalizada) }=0 AND {nameof(CLS_EscalationControlInfo.IdEscalation)}={EscalationConfig.Id}";
                }
                else
                {
                    filtro = $"{ nameof(CLS_NotificacionInfo.IdBitacora) }={ Bitacora.Id } AND {nameof(CLS_EscalationControlInfo.IdEscalation)}={EscalationConfig.Id}";
                }

                bool existingEscalation = EscalacionControlBAL.Any(filtro);
                if (!existingEscalation)
                {
                    EscalationInit.Id = EscalacionControlBAL.Save(EscalationInit);

                    BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo
                    {
                        IdEscalation = EscalationInit.Id,
                        Date = DateTime.Now,
                        Action = CLS_BitacoraEscalacionInfo.Actions.Generacion_De_Notificacion,
                        Description = "Se inicia proceso de escalación y seguimiento de notificación."
                    });

                    // Zero-delay No_Enterada levels are notified right away with no old users to
                    // tell; levels with a delay are picked up later by RunEscalationNotifications.
                    if (EscalationConfig?.Escalaciones?.Any(x => x.Criterio == CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada && x.Retraso == 0) == true)
                    {
                        EscalarNotificacion(CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada, EscalationConfig, EscalationInit, Bitacora, null, false);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("InitEscalation: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Grouped escalation: there is no existence check here, because
        /// CreateNotificationOrEscalation already kept only ids not yet handled. The comma list is
        /// stored in IdsBitacora, and the first record supplies the title.
        /// </summary>
        private void InitEscalation(CLS_RuleEscalation EscalationConfig, CLS_VariableInfo Variable, CLS_AlertaInfo Regla, CLS_BitacoraInfo Bitacora, string IdsBitacora)
        {
            try
            {
                var Template = Regla.IdTemplate > 0 ? this._Templates?.Find(x => x.Id == Regla?.IdTemplate) : null;
                string TituloAlarma = string.IsNullOrEmpty(Template?.TitlePushNotification) ? Variable.Name + ": " + Regla.Name : CLS_Bitacora_BAL.AttachLogValues(Template.TitlePushNotification, Bitacora);
                CLS_EscalationControlInfo EscalationInit = new CLS_EscalationControlInfo
                {
                    IdBitacora = Bitacora.Id,
                    IdsBitacora = IdsBitacora,
                    IdEscalation = EscalationConfig.Id,
                    FechaAlta = DateTime.Now,
                    Titulo = TituloAlarma
                };
                EscalationInit.Id = EscalacionControlBAL.Save(EscalationInit);

                BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo
                {
                    IdEscalation = EscalationInit.Id,
                    Date = DateTime.Now,
                    Action = CLS_BitacoraEscalacionInfo.Actions.Generacion_De_Notificacion,
                    Description = "Se inicia proceso de escalación y seguimiento de notificación."
                });

                if (EscalationConfig?.Escalaciones?.Any(x => x.Criterio == CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada && x.Retraso == 0) == true)
                {
                    EscalarNotificacion(CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada, EscalationConfig, EscalationInit, Bitacora, null, false);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("InitEscalation: {0}", ex.Message));
            }
        }


        /// <summary>
        /// Realizar las checks necesarios de todas las notificaciones
        /// </summary>
        public void RunCheckNotifications()
        {
            try
            {
                // The unseen count is taken once, so notifications added during the run are not
                // paged in.
                int countNotificaciones = NotificacionBAL.GetEntityObjectsUnseen_Count();

                if (countNotificaciones == 0)
                {
                    return;
                }
                // Both lists are passed by ref to every page, so a user called on one page is not
                // called again from a later page in the same run.
                var usersOffline = new List<string>();
                var calledUsers = new List<string>();
                int offset = 0;
                List<CLS_NotificacionInfo> Notificaciones;

                // The offset grows by the size of each page. For example, 250 unseen with pages of
                // 100 reads offsets 0, 100 and 200; the third page has 50 rows, the offset reaches
                // 250 and the loop stops. An empty page also stops it.
                do
                {
                    Notificaciones = NotificacionBAL.GetEntityObjectsUnseen_WithOffset(offset);
                    if (Notificaciones != null && Notificaciones.Count > 0)
                    {
                        offset += Notificaciones.Count;
                        CheckGroupNotifications(Notificaciones, ref usersOffline, ref calledUsers);
                    }
                } while (offset < countNotificaciones && Notificaciones != null && Notificaciones.Count > 0);
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog(string.Format("RunCheckNotifications: {0}", ex.Message));
            }
        }

        private void CheckGroupNotifications(List<CLS_NotificacionInfo> Notificaciones, ref List<string> usersOffline, ref List<string> CalledUsers)
        {
            try
            {
                // Remaining paid-channel counts are read once per page by passing zeros; a null
                // reply counts as zero, so no call, SMS or WhatsApp goes out. The local counters
                // below cap sends at those amounts.
                var remaining = CLS_Utils.GetRemainingNotifications(LicenciaId, ProyectoId, 0, 0, 0) ?? new TellMeCore.TellMeServices.NotificationRemaining { SMSRemaining = 0, CallRemaining = 0, WARemaining = 0 };
                int numSMS = 0;
                int numWhatsapps = 0;
                int numCalls = 0;
                bool update;
                for (int i = 0; i < Notificaciones.Count; i++)
                {
                    CLS_NotificacionInfo Notificacion = Notificaciones[i];
                    // Notifications whose rule or variable is no longer cached are skipped and
                    // left unsaved.
                    CLS_AlertaInfo _Regla = this._Reglas?.Find(x => x.Id == Notificacion.IdAlerta);
                    var Variable = _Regla != null ? this._Variables?.Find(x => x.Id == _Regla.IdVariable) : null;

                    if (_Regla == null || Variable == null)
                    {
                        continue;
                    }

                    // Notifications made by escalation carry AssociadedUser, and that user's
                    // escalation level supplies the user, Nivel and Estatus.
                    var ConfigEscalacion = string.IsNullOrEmpty(Notificacion.AssociadedUser) ? null : _ReglasConEscalacion?.Find(x => x.IdRegla == _Regla.Id)?.Escalaciones?.Find(x => x.Usuario.Equals(Notificacion.AssociadedUser));
                    CLS_BitacoraInfo Bitacora = BitacoraBAL.GetEntityObject(Notificacion.IdBitacora);
                    // The rule is cloned so the escalation overrides don't change the cached rule.
                    CLS_AlertaInfo Regla = _Regla.Clone();
                    if (ConfigEscalacion != null)
                    {
                        Regla.User = ConfigEscalacion.Usuario;
                        Regla.Nivel = ConfigEscalacion.Nivel;
                        Regla.Status = ConfigEscalacion.Estatus;
                    }

                    var UserPreferences = _PreferenciasUsuario?.Find(x => x.Usuario.Equals(Regla.User));
                    var PreferenciasAlarmas = UserPreferences?.Alarmas?.Find(x => x.Nivel == Regla.Nivel && x.Prioridad == Regla.Status);
                    // Without a matching alarm entry, nothing is sent and the notification is not
                    // saved.
                    if (PreferenciasAlarmas == null)
                        continue;

                    var Template = Regla.IdTemplate > 0 ? this._Templates?.Find(x => x.Id == Regla.IdTemplate) : null;

                    update = false;

                    // Push goes out only when the record was found and the user is not in
                    // usersOffline.
                    if (Variable != null && Regla != null && Bitacora != null && !usersOffline.Any(x => x == Regla.User))
                    {
                        if (PreferenciasAlarmas.Movil)
                        {
                            // A first send is due once DelayMovil minutes have passed since
                            // FechaAlta. For example, FechaAlta 10:00 with delay 5 waits at 10:03
                            // and sends at 10:06. A resend is due once ResendIntervalMovil minutes
                            // have passed since FechaMovil and ResendMovil is on, and it is marked
                            // Reenvio.
                            bool delayOver = !Notificacion.MovilNotification && IsDelayOver(Notificacion.FechaAlta, PreferenciasAlarmas.DelayMovil);
                            CLS_Notification.NotificationType notificationType = CLS_Notification.NotificationType.Nueva;

                            if (!delayOver && Notificacion.MovilNotification && PreferenciasAlarmas.ResendMovil)
                            {
                                delayOver = IsDelayOver(Notificacion.FechaMovil, PreferenciasAlarmas.ResendIntervalMovil);
                                notificationType = CLS_Notification.NotificationType.Reenvio;
                            }

                            if (delayOver)
                            {
                                update = true;
                                CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.PushNotification, Template, null, notificationType);
                            }
                        }
                    }

                    if (PreferenciasAlarmas.Email)
                    {
                        // Email follows the same first-send and resend timing as push, using
                        // DelayEmail, FechaEmail and ResendIntervalEmail. It is not capped by any
                        // remaining counter.
                        bool delayOver = !Notificacion.EmailNotification && IsDelayOver(Notificacion.FechaAlta, PreferenciasAlarmas.DelayEmail);
                        CLS_Notification.NotificationType notificationType = CLS_Notification.NotificationType.Nueva;

                        if (!delayOver && Notificacion.EmailNotification && PreferenciasAlarmas.ResendEmail)
                        {
                            delayOver = IsDelayOver(Notificacion.FechaEmail, PreferenciasAlarmas.ResendIntervalEmail);
                            notificationType = CLS_Notification.NotificationType.Reenvio;
                        }

                        if (delayOver)
                        {
                            update = true;
                            CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.Email, Template, null, notificationType);
                        }
                    }

                    if (PreferenciasAlarmas.Call)
                    {
                        // A user already called in this run is skipped, compared trimmed and
                        // ignoring case.
                        if (CalledUsers == null || CalledUsers.Count == 0 || !CalledUsers.Any(x => x.ToUpper().Trim() == Regla.User.ToUpper().Trim()))
                        {
                            // Before any call is made, the call delay from FechaAlta applies.
                            // After one, only a resend is possible, and only with ResendCall on
                            // and the interval passed since FechaLlamada. Calls this page stop
                            // once numCalls reaches CallRemaining.
                            if ((Notificacion.CallNotification ? (PreferenciasAlarmas.ResendCall && IsDelayOver(Notificacion.FechaLlamada, PreferenciasAlarmas.ResendIntervalCall)) : IsDelayOver(Notificacion.FechaAlta, PreferenciasAlarmas.DelayCall)) && remaining.CallRemaining > numCalls)
                            {
                                update = true;
                                CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.Call, null, UserPreferences, CLS_Notification.NotificationType.Nueva);
                                if (Notificacion.CallNotification)
                                {
                                    CalledUsers.Add(Regla.User);
                                    numCalls++;
                                }
                            }
                        }
                    }

                    if (PreferenciasAlarmas.SMS)
                    {
                        bool delayOver = !Notificacion.SMSNotification && IsDelayOver(Notificacion.FechaAlta, PreferenciasAlarmas.DelaySMS);
                        CLS_Notification.NotificationType notificationType = CLS_Notification.NotificationType.Nueva;

                        if (!delayOver && Notificacion.SMSNotification && PreferenciasAlarmas.ResendSMS)
                        {
                            delayOver = IsDelayOver(Notificacion.FechaSMS, PreferenciasAlarmas.ResendIntervalSMS);
                            notificationType = CLS_Notification.NotificationType.Reenvio;
                        }

                        // With SMSRemaining 2, at most two successful SMS go out on this page;
                        // failed sends don't raise numSMS.
                        if (delayOver && remaining.SMSRemaining > numSMS)
                        {
                            update = true;
                            CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.SMS, Template, UserPreferences, notificationType);
                            if (Notificacion.SMSNotification)
                            {
                                numSMS++;
                            }
                        }
                    }

                    if (PreferenciasAlarmas.Whatsapp)
                    {
                        bool delayOver = !Notificacion.WANotification && IsDelayOver(Notificacion.FechaAlta, PreferenciasAlarmas.DelayWhatsapp);
                        CLS_Notification.NotificationType notificationType = CLS_Notification.NotificationType.Nueva;

                        if (!delayOver && Notificacion.WANotification && PreferenciasAlarmas.ResendWhatsapp)
                        {
                            delayOver = IsDelayOver(Notificacion.FechaWA, PreferenciasAlarmas.ResendIntervalWhatsapp);
                            notificationType = CLS_Notification.NotificationType.Reenvio;
                        }

                        if (delayOver && remaining.WARemaining > numWhatsapps)
                        {
                            update = true;
                            CLS_Notification.NotifyUser(Variable, Regla, Bitacora, ref Notificacion, CLS_Notification.MedioNotificacion.WhatsApp, Template, UserPreferences, notificationType);
                            if (Notificacion.WANotification)
                            {
                                numWhatsapps++;
                            }
                        }
                    }

                    // The notification is saved only when some channel was due, so sends and their
                    // dates are stored in one write.
                    if (update)
                    {
                        NotificacionBAL.Save(Notificacion);
                    }
                }

                // Reports this page's successful paid sends through the same call that read the
                // remaining counts.
                CLS_Utils.GetRemainingNotifications(LicenciaId, ProyectoId, numSMS, numWhatsapps, numCalls);
            }
            catch (Exception ex)
            {
                // Rethrown so RunCheckNotifications logs it and stops paging.
                throw new Exception(string.Format("CheckGroupNotifications: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Due when the whole elapsed time in minutes reaches Minutes. For example, a reference of
        /// 10:00 with 15 is not due at 10:14:59 (14.98) but is due at 10:15. A delay of 0 or below
        /// is due at once unless the reference is in the future.
        /// </summary>
        private bool IsDelayOver(DateTime ReferenceTime, int Minutes)
        {
            return ((DateTime.Now - ReferenceTime).TotalMinutes >= Minutes);
        }

        /// <summary>
        /// For each escalation setting with levels, walks its control records in two stages: first
        /// whether someone has read the notification (Enterada), then whether the configured SQL
        /// reports it resolved (Resuelta). It escalates to the levels that are due in each stage.
        /// </summary>
        public void RunEscalationNotifications()
        {
            try
            {
                if (_ReglasConEscalacion == null || _ReglasConEscalacion.Count == 0)
                {
                    return;
                }

                foreach (CLS_RuleEscalation Config in _ReglasConEscalacion)
                {
                    if (Config.Escalaciones == null || Config.Escalaciones.Count == 0)
                    {
                        continue;
                    }

                    var Escalations = EscalacionControlBAL.GetEntityObjectsByIdConfiguration(Config.Id);
                    if (Escalations == null || Escalations.Count == 0)
                    {
                        continue;
                    }

                    foreach (CLS_EscalationControlInfo Escalation in Escalations)
                    {
                        // These depend only on the setting: whether it has levels for the unread
                        // stage and for the unresolved stage.
                        bool ReqEnteradaNotif = Config.Escalaciones.Any(x => x.Criterio == CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada);
                        bool ReqResueltaNotif = Config.Escalaciones.Any(x => x.Criterio == CLS_RuleEscalationDETInfo.CriterioStatus.No_Resuelta);
                        bool Enterada = false;
                        bool Saved = false;

                        // Any notification of this control marked Leido=1 counts as read.
                        // Finalizada is set when the setting has no unresolved stage; otherwise
                        // due unread-stage levels are notified, and users already notified are
                        // passed along so they can be told.
                        if (!Escalation.Enterada & ReqEnteradaNotif)
                        {
                            try
                            {
                                string filtro = $"{ nameof(CLS_NotificacionInfo.IdEscalacionControl) }={Escalation.Id} AND {nameof(CLS_NotificacionInfo.Leido)}=1";
                                Enterada = NotificacionBAL.Any(filtro);
                                if (Enterada)
                                {
                                    Escalation.Enterada = true;
                                    Escalation.FechaEnterada = DateTime.Now;
                                    Escalation.Finalizada = Escalation.Finalizada || !ReqResueltaNotif;
                                    Saved = true;
                                    BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo
                                    {
                                        IdEscalation = Escalation.Id,
                                        Date = DateTime.Now,
                                        Action = CLS_BitacoraEscalacionInfo.Actions.Notificacion_Leida,
                                        Description = "La notificación a sido Leida."
                                    });
                                }
                                else
                                {
                                    var Bitacora = BitacoraBAL.GetEntityObject(Escalation.IdBitacora);
                                    // GetNotifiedusers returns a comma-separated string; a null
                                    // result gives a null list, so no old users are told.
                                    var TempUserlist = NotificacionBAL.GetNotifiedusers(Escalation.Id)?.Trim()?.Split(',')?.ToList();
                                    EscalarNotificacion(CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada, Config, Escalation, Bitacora, TempUserlist, false);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Failures are written to the escalation log as Error actions and
                                // logged, and the loop goes on to the next stage and control.
                                BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo
                                {
                                    IdEscalation = Escalation.Id,
                                    Date = DateTime.Now,
                                    Action = CLS_BitacoraEscalacionInfo.Actions.Error,
                                    Description = ex.Message
                                });
                                CLS_Utils.WriteOnLog(string.Format("RunEscalationNotifications-ForEach-First: {0}", ex.Message));
                            }
                        }

                        // The resolution stage needs the setting to have unresolved-stage levels
                        // and the read stage to be met, whether earlier or in this pass. For
                        // example, a control read during this pass is checked for resolution in
                        // the same pass.
                        if (!Escalation.Resuelta & ReqResueltaNotif & (ReqEnteradaNotif ? (Escalation.Enterada | Enterada) : true))
                        {
                            try
                            {
                                // Without SQLEstatus there is no way to tell resolution, so each
                                // pass records an Error entry for this control.
                                if (String.IsNullOrEmpty(Config.SQLEstatus))
                                {
                                    throw new Exception("No se tiene configurado el criterio de resolución.");
                                }
                                var Bitacora = BitacoraBAL.GetEntityObject(Escalation.IdBitacora);
                                var UserList = NotificacionBAL.GetNotifiedusers(Escalation.Id)?.Split(',')?.ToList();

                                // A non-empty user name from the configured SQL, run for this
                                // record, means the notification was resolved by that user.
                                var UserResolved = NotificacionBAL.UserResolvedNotification(Config.SQLEstatus, Bitacora);
                                if (!String.IsNullOrEmpty(UserResolved))
                                {
                                    string Msg = $"{UserResolved} ha resuelto la notificación No.{Escalation.Id}, con lo que se finaliza el seguimiento de escalación.";
                                    BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo
                                    {
                                        IdEscalation = Escalation.Id,
                                        Date = DateTime.Now,
                                        Action = CLS_BitacoraEscalacionInfo.Actions.Notificacion_Resuelta,
                                        Description = Msg
                                    });
                                    Escalation.Resuelta = true;
                                    Escalation.FechaResuelta = DateTime.Now;
                                    Escalation.UsuarioResolvio = UserResolved;
                                    Escalation.Finalizada = true;
                                    Saved = true;

                                    // Users already notified are told who resolved it, and the
                                    // escalation log is closed.
                                    ResolverNotificacion(UserList, UserResolved, Config, Escalation, Bitacora);
                                }
                                else
                                {
                                    // Not resolved yet: unresolved-stage levels whose delay has
                                    // passed since FechaEnterada are notified.
                                    EscalarNotificacion(CLS_RuleEscalationDETInfo.CriterioStatus.No_Resuelta, Config, Escalation, Bitacora, UserList, true);
                                }
                            }
                            catch (Exception ex)
                            {
                                BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo
                                {
                                    IdEscalation = Escalation.Id,
                                    Date = DateTime.Now,
                                    Action = CLS_BitacoraEscalacionInfo.Actions.Error,
                                    Description = ex.Message
                                });
                                CLS_Utils.WriteOnLog(string.Format("RunEscalationNotifications-ForEach-Second: {0}", ex.Message));
                            }
                        }

                        // Changes are saved once per control. Without changes, a control whose
                        // required stages are all done is finalized here. For example, with only
                        // an unread stage and Enterada already true, Finalizada becomes true.
                        if(Saved)
                        {
                            EscalacionControlBAL.Save(Escalation);
                        }
                        else if(!Escalation.Finalizada && (ReqEnteradaNotif ? Escalation.Enterada : true) && (ReqResueltaNotif ? Escalation.Resuelta : true))
                        {                            
                            Escalation.Finalizada = true;
                            EscalacionControlBAL.Save(Escalation);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog(string.Format("RunEscalationNotifications: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Notifies every active level of the given stage whose Retraso has passed. The clock
        /// starts at FechaAlta for the unread stage and at FechaEnterada for the unresolved stage.
        /// For example, levels 0, 15 and 60 with FechaAlta 10:00 are due for 0 and 15 at 10:20.
        /// </summary>
        private void EscalarNotificacion(CLS_RuleEscalationDETInfo.CriterioStatus Criterio, CLS_RuleEscalation EscalationConfig, CLS_EscalationControlInfo EscalationItem, CLS_BitacoraInfo Bitacora, List<string> OldUsers = null, bool ForceNotification = false)
        {
            try
            {
                var Regla = _Reglas.Find(x => x.Id == EscalationConfig.IdRegla);
                var Variable = Regla != null ? this._Variables.Find(x => x.Id == Regla.IdVariable) : null;
                var Template = Regla.IdTemplate > 0 ? this._Templates?.Find(x => x.Id == Regla.IdTemplate) : null;
                var CheckPoint = Criterio == CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada ? EscalationItem.FechaAlta : EscalationItem.FechaEnterada;

                // The history is read once per call. A level whose user, stage and delay are
                // already logged is skipped, so each level is notified at most once per control.
                var HistoricalList = BitacoraEscalacionBAL.GetNotificationsSendByIdEscalation(EscalationItem.Id);

                foreach (var UserConfig in EscalationConfig.Escalaciones.FindAll(x => x.Criterio == Criterio && IsDelayOver(CheckPoint, x.Retraso) && x.Activo))
                {
                    try
                    {
                        // The notification takes the control's title, creation time and record,
                        // and is tied to the control by IdEscalacionControl and to the level's
                        // user by AssociadedUser.
                        CLS_NotificacionInfo Notificacion = new CLS_NotificacionInfo
                        {
                            Titulo = EscalationItem.Titulo,
                            FechaAlta = EscalationItem.FechaAlta,
                            IdBitacora = EscalationItem.IdBitacora,
                            IdAlerta = EscalationConfig.IdRegla,
                            IdEscalacionControl = EscalationItem.Id,
                            AssociadedUser = UserConfig.Usuario
                        };

                        if(HistoricalList != null ? !HistoricalList.Any(x => x.User == UserConfig.Usuario && x.Criterio == Criterio && x.Delay == UserConfig.Retraso) : true)
                        {
                            // Passed by ref so the BAL can set the object's fields before
                            // preferences are checked and channels sent.
                            NotificacionBAL.InsertIfNotExists(ref Notificacion);

                            // The clone carries the level's Nivel, Estatus and user, so that
                            // user's own alarm preferences decide the channels.
                            var AlertaCambio = Regla.Clone();
                            AlertaCambio.Nivel = UserConfig.Nivel;
                            AlertaCambio.Status = UserConfig.Estatus;
                            AlertaCambio.User = UserConfig.Usuario;

                            var UserPreferences = _PreferenciasUsuario?.Find(x => x.Usuario.ToUpper().Equals(UserConfig?.Usuario?.ToUpper()));

                            var NotificationType = (Criterio == CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada ? CLS_Notification.NotificationType.No_Enterada : CLS_Notification.NotificationType.No_Solucionada);

                            Notificacion = CheckPreferencesAndNotify(Variable, AlertaCambio, Bitacora, Notificacion, UserPreferences, Template, NotificationType);
                            NotificacionBAL.Save(Notificacion);

                            string NewMessage = $"{UserConfig.Usuario} ha pasado a ser notificado por concepto de \"{Notificacion.Titulo}\", al no {(Criterio == CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada ? "tener aun un usuario enterado." : "ser aun resuelta.")}";
                            // User, Criterio and Delay in this entry are what the history check
                            // above matches next time.
                            BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo
                            {
                                IdEscalation = EscalationItem.Id,
                                Date = DateTime.Now,
                                Action = CLS_BitacoraEscalacionInfo.Actions.Notificacion_De_Usuario,
                                Description = NewMessage,
                                User = UserConfig.Usuario,
                                Criterio = Criterio,
                                Delay = UserConfig.Retraso
                            });

                            // The newly notified user is removed from OldUsers before the others
                            // are told. The removal stays in the list, so later levels in this
                            // loop see the shorter list.
                            if (OldUsers != null)
                            {
                                if (OldUsers.Contains(AlertaCambio.User.Trim()))
                                {
                                    OldUsers.Remove(AlertaCambio.User.Trim());
                                }

                                EscalateNotificationsAlarms(OldUsers, UserConfig.Usuario, EscalationItem.Titulo, Criterio, NotificationType, EscalationConfig);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CLS_Utils.WriteOnLog(string.Format("RunEscalationNotifications-ForEach: {0}", ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog(string.Format("EscalarNotificacion: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Finds the escalation setting whose Id equals the item's IdEscalation and forwards to the
        /// overload below, passing its third and fourth parameters on as the stage and the
        /// notification type.
        /// </summary>
        public void EscalateNotificationsAlarms(List<string> users, string user, CLS_RuleEscalationDETInfo.CriterioStatus no_Enterada, CLS_Notification.NotificationType enterada, CLS_EscalationControlInfo escalationItem)
        {
            try
            {
                var ConfigEscalacion = _ReglasConEscalacion?.Find(x => x.Id == escalationItem.IdEscalation);
                EscalateNotificationsAlarms(users, user, escalationItem.Titulo , no_Enterada, enterada, ConfigEscalacion);
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog(string.Format("EscalateNotificationsAlarms: {0}", ex.Message));
            }
        }

        public void EscalateNotificationsAlarms(List<string> Users, string NewUser, string Title, CLS_RuleEscalationDETInfo.CriterioStatus criterio, CLS_Notification.NotificationType NotificationType, CLS_RuleEscalation EscalationConfig)
        {
            try
            {
                // NewUser is upper-cased here. A login not found in _Usuarios is shown
                // upper-cased; for example, "ops1" appears as "OPS1".
                NewUser = NewUser.Trim().ToUpper();
                var NewUserName = _Usuarios?.Find(x => x.Login.ToUpper() == NewUser)?.Nombre ?? NewUser;
                // Each old user is skipped when blank, when it is the new user (ignoring case),
                // when it has no active level of this stage in the setting (exact match on the
                // trimmed name), or when it has no matching alarm preference.
                foreach (var UserName in Users)
                {
                    if (string.IsNullOrWhiteSpace(UserName))
                    {
                        continue;
                    }
                    if (UserName.Trim().ToUpper() == NewUser)
                    {
                        continue;
                    }
                    var EscalationUser = EscalationConfig?.Escalaciones?.Find(x => x.Activo && x.Usuario == UserName.Trim() && x.Criterio == criterio);
                    if (EscalationUser == null)
                    {
                        continue;
                    }

                    var UserPreferences = _PreferenciasUsuario?.Find(x => x.Usuario.ToUpper().Equals(UserName.Trim().ToUpper()));
                    var PreferenciasAlarmas = UserPreferences?.Alarmas?.Find(x => x.Nivel == EscalationUser.Nivel && x.Prioridad == EscalationUser.Estatus);
                    if (PreferenciasAlarmas == null)
                    {
                        continue;
                    }

                    EscalateNotificationsAlarms(UserName.Trim(), NewUserName, Title, NotificationType, PreferenciasAlarmas);
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog(string.Format("EscalateNotificationsAlarms: {0}", ex.Message));
            }
        }

        private void EscalateNotificationsAlarms(string User, string NewUser, string Title, CLS_Notification.NotificationType NotificationStatus, CLS_UserPreferencesDETInfo ConfigAlarms)
        {
            // Sends one fixed message on every channel the preference enables, with no delay or
            // resend timing. Each channel has its own try: email errors are logged, while errors
            // from the other channels are swallowed silently.
            if (ConfigAlarms == null)
            {
                return;
            }

            if (ConfigAlarms.Movil)
            {
                // Send push notification to old user (not online or not responding)
                try
                {
                    string mensaje = GenerateEscalationMessage(NotificationStatus, NewUser, Title);
                    CLS_PushNotification.SendNotification(mensaje, User, 4, "{}", true, true);
                }
                catch { }
            }

            if (ConfigAlarms.Email)
            {
                // Send email to old user (not online too or not responding)
                try
                {
                    // The email address comes from the user looked up by login. The template body
                    // gets @USUARIO and @TITULO replaced, and the subject is the same text as the
                    // push message.
                    var UserInfo = LORVAVEX.EVRERA.Classes.CLS_USUARIO.GetUsuaurioByLogin_(User);
                    var Template = GetEscalationEmailTemplate(NotificationStatus);
                    string UserEmail = UserInfo?.Correo;
                    string Asunto = GenerateEscalationMessage(NotificationStatus, NewUser, Title);
                    // No address, or a notification type with no template, skips the email.
                    if (!string.IsNullOrEmpty(UserEmail) && Template != null)
                    {
                        Template.Subject = Asunto;
                        Template.Body = Template.Body.Replace("@USUARIO", NewUser).Replace("@TITULO", Title);

                        CLS_Email.SendEmail(UserEmail, Template);
                    }
                }
                catch (Exception ex)
                {
                    CLS_Utils.WriteOnLog(string.Format("Send Email: {0}", ex.Message));
                }
            }

            if (ConfigAlarms.Call)
            {
                // Each paid channel needs a remaining count above 0 and the user's TelfNumber. The
                // counter is called with 1 after a send that didn't throw.
                int remaining = CLS_Utils.GetCallsRemaining(LicenciaId, ProyectoId, 0);
                if (remaining > 0)
                {
                    // Make call to old (not online or not responding) user phone number
                    try
                    {
                        var UserPreferences = _PreferenciasUsuario?.Find(x => x.Usuario.ToUpper().Equals(User.ToUpper()));
                        if (UserPreferences != null && !string.IsNullOrWhiteSpace(UserPreferences.TelfNumber))
                        {
                            int status = GetEscalationCallStatus(NotificationStatus);
                            CLS_Call.GenerateEscalationCall(UserPreferences.TelfNumber.Trim(), status);
                            CLS_Utils.GetCallsRemaining(LicenciaId, ProyectoId, 1);
                        }
                    }
                    catch { }
                }
            }

            if (ConfigAlarms.SMS)
            {
                int remaining = CLS_Utils.GetSMSRemaining(LicenciaId, ProyectoId, 0);
                if (remaining > 0)
                {
                    // Send SMS to old (not online or not responding) user phone number
                    var UserPreferences = _PreferenciasUsuario?.Find(x => x.Usuario.ToUpper().Equals(User.ToUpper()));
                    if (UserPreferences != null && !string.IsNullOrWhiteSpace(UserPreferences.TelfNumber))
                    {
                        try
                        {
                            // The SMS text is a fixed first line followed by the escalation
                            // message.
                            string SMSMessage = $"Tell Me\n{GenerateEscalationMessage(NotificationStatus, NewUser, Title)}";
                            CLS_SMS.Send(UserPreferences.TelfNumber, SMSMessage);
                            CLS_Utils.GetSMSRemaining(LicenciaId, ProyectoId, 1);
                        }
                        catch { }
                    }
                }
            }

            if (ConfigAlarms.Whatsapp)
            {
                int remaining = CLS_Utils.GetWhatsappsRemaining(LicenciaId, ProyectoId, 0);
                if (remaining > 0)
                {
                    // Send WhatsApp message to old (not online or not responding) user phone number
                    var UserPreferences = _PreferenciasUsuario?.Find(x => x.Usuario.ToUpper().Equals(User.ToUpper()));
                    if (UserPreferences != null && !string.IsNullOrWhiteSpace(UserPreferences.TelfNumber))
                    {
                        try
                        {
                            string SMSMessage = GenerateEscalationWhatsappMessage(NotificationStatus, NewUser, Title);
                            CLS_Whatsapp.Send(UserPreferences.TelfNumber, SMSMessage);
                            CLS_Utils.GetWhatsappsRemaining(LicenciaId, ProyectoId, 1);
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the notification type to the status number passed to GenerateEscalationCall; any
        /// type not listed gets 0, the same as No_Enterada.
        /// </summary>
        private int GetEscalationCallStatus(CLS_Notification.NotificationType notificationStatus)
        {
            switch (notificationStatus)
            {
                case CLS_Notification.NotificationType.No_Enterada: return 0;
                case CLS_Notification.NotificationType.Enterada: return 1;
                case CLS_Notification.NotificationType.No_Solucionada: return 2;
                case CLS_Notification.NotificationType.Solucionada: return 3;
            }
            return 0;
        }

        /// <summary>
        /// Each call builds a new CLS_EmailTemplate and loads the named template. A type not listed
        /// returns null, which makes the caller skip the email.
        /// </summary>
        private LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks.CLS_EmailTemplateInfo GetEscalationEmailTemplate(CLS_Notification.NotificationType NotificationStatus)
        {
            try
            {
                switch (NotificationStatus)
                {
                    case CLS_Notification.NotificationType.No_Enterada:
                        return new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks.CLS_EmailTemplate().GetEmailTemplate("Notificacion_No_Resuelta");
                    case CLS_Notification.NotificationType.Enterada:
                        return new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks.CLS_EmailTemplate().GetEmailTemplate("Notificacion_Resuelta");
                    case CLS_Notification.NotificationType.No_Solucionada:
                        return new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks.CLS_EmailTemplate().GetEmailTemplate("Notificacion_No_Solucionada");
                    case CLS_Notification.NotificationType.Solucionada:
                        return new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks.CLS_EmailTemplate().GetEmailTemplate("Notificacion_Solucionada");
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEscalationEmailTemplate: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Builds the text used for push, email subjects and SMS; any type not listed returns the
        /// bare title.
        /// </summary>
        public static string GenerateEscalationMessage(CLS_Notification.NotificationType NotificationStatus, string NewUser, string Title)
        {
            switch (NotificationStatus)
            {
                case CLS_Notification.NotificationType.No_Enterada: return NewUser + " ha pasado a ser notificado por concepto de: " + Title + ", al no tener aun un usuario enterado";
                case CLS_Notification.NotificationType.Enterada: return NewUser + " se ha enterado de la notificación: " + Title + ".";
                case CLS_Notification.NotificationType.No_Solucionada: return NewUser + " ha pasado a ser notificado por concepto de: " + Title + ", al no ser aun resuelta.";
                case CLS_Notification.NotificationType.Solucionada: return NewUser + " ha resuelto la notificación: " + Title + ".";
            }
            return Title;
        }

        /// <summary>
        /// Spaces in the user and the title are replaced with underscores. For example, "High
        /// temperature" becomes "High_temperature".
        /// </summary>
        public static string GenerateEscalationWhatsappMessage(CLS_Notification.NotificationType NotificationStatus, string NewUser, string Title)
        {
            switch (NotificationStatus)
            {
                case CLS_Notification.NotificationType.No_Enterada: return string.Format("Querido usuario,\nEl usuario {0} ha pasado a ser notificado por concepto de {1}, al no estar usted enterado de dicha incidencia.\nFavor de revisar Tell Me para mas detalles.", NewUser.Replace(" ", "_"), Title.Replace(" ", "_"));
                case CLS_Notification.NotificationType.Enterada: return string.Format("Querido usuario,\nEl usuario {0} se ha enterado de la notificacion {1}.\nFavor de revisar Tell Me para mas detalles.", NewUser.Replace(" ", "_"), Title.Replace(" ", "_"));
                case CLS_Notification.NotificationType.No_Solucionada: return string.Format("Querido usuario,\nEl usuario {0} ha pasado a ser notificado por concepto de {1}, al no ser aun resuelta dicha incidencia.\nFavor de revisar Tell Me para mas detalles.", NewUser.Replace(" ", "_"), Title.Replace(" ", "_"));
                case CLS_Notification.NotificationType.Solucionada: return string.Format("Querido usuario,\nEl usuario {0} ha resuelto la notificación con concepto {1}.\nEn caso de requerir mayores detalles, favor de revisar Tell Me.", NewUser.Replace(" ", "_"), Title.Replace(" ", "_"));
            }
            return Title;
        }

        /// <summary>
        /// Tells the previously notified users, minus the resolver, that the incident was resolved,
        /// and logs that. The closing log entry is written even when there is nobody to tell.
        /// </summary>
        private void ResolverNotificacion(List<string> Usuarios, string UserResolved, CLS_RuleEscalation EscalationConfig, CLS_EscalationControlInfo EscalationItem, CLS_BitacoraInfo Bitacora)
        {
            try
            {
                if (Usuarios != null && Usuarios.Count > 0)
                {
                    var Regla = _Reglas?.Find(x => x.Id == EscalationConfig.IdRegla);
                    var Template = this._Templates?.Find(x => x.Id == (Regla?.Id ?? 0));
                    // The resolver is matched trimmed, so it is removed only when a list entry
                    // equals the trimmed name.
                    if (Usuarios.Contains(UserResolved.Trim()))
                    {
                        Usuarios.Remove(UserResolved.Trim());
                    }
                    EscalateNotificationsAlarms(Usuarios, UserResolved, EscalationItem.Titulo, CLS_RuleEscalationDETInfo.CriterioStatus.No_Resuelta, CLS_Notification.NotificationType.Solucionada, EscalationConfig);
                    BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo
                    {
                        IdEscalation = EscalationItem.Id,
                        Date = DateTime.Now,
                        Action = CLS_BitacoraEscalacionInfo.Actions.Notificacion_De_Usuario,
                        Description = $"Se ha notificado a los usuarios la resolución de la incidencia: \"{EscalationItem.Titulo}\"."
                    });
                }
                BitacoraEscalacionBAL.Save(new CLS_BitacoraEscalacionInfo
                {
                    IdEscalation = EscalationItem.Id,
                    Date = DateTime.Now,
                    Action = CLS_BitacoraEscalacionInfo.Actions.FinalizarNotificacion,
                    Description = "Se finaliza el seguimiento de la notificación."
                });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ResolverNotificacion: {0}", ex.Message));
            }
        }

        public void ServerZeroConnect()
        {
            try
            {
                // Connects only when the default configuration says the system is monitored.
                CLS_ConfiguracionInfo DefaultConfig = ConfiguracionBAL.GetDefaultEntityObject();
                if (DefaultConfig != null && DefaultConfig.IsMonitored)
                {
                    // Blank values are turned into empty strings so the Trim and ToUpper
                    // comparison below can't hit null.
                    if (string.IsNullOrWhiteSpace(DefaultConfig.IP))
                    {
                        DefaultConfig.IP = string.Empty;
                    }
                    if(string.IsNullOrWhiteSpace(ServerZero.HostName))
                    {
                        ServerZero.HostName = string.Empty;
                    }
                    // Reconnects only when the host (trimmed, ignoring case) or the port changed.
                    // For example, a connection to "srv" on 9000 stays as it is for "SRV " on
                    // 9000, but is disconnected and reopened for port 9001.
                    if (ServerZero.HostName.Trim().ToUpper() != DefaultConfig.IP.Trim().ToUpper() || ServerZero.Port != DefaultConfig.Port)
                    {
                        ServerZero.Disconnect();
                        ServerZero.HostName = DefaultConfig.IP.Trim();
                        ServerZero.Port = DefaultConfig.Port;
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
                    // monitored call sees a change and connects.
                    ServerZero.Port = -1;
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog(string.Format("ServerZeroConnect: {0}", ex.Message));
            }
        }

        public void ServerZeroDisconnect()
        {
            try
            {
                // Errors on disconnect are only logged.
                ServerZero.Disconnect();
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog(string.Format("ServerZeroDisconnect: {0}", ex.Message));
            }
        }
    }
}
