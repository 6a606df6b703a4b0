/*
 * Runs the main ribbon window: each ribbon button or application-menu entry wired in
 * InitializeComponent ends up in one handler here. Most handlers follow one pattern. They check
 * and clear the bEnableEvents flag, show the wait cursor, build a CLS_MenuOptions from a short
 * option code, assign this form as ParentForm and call PerformOption, then restore the flag and
 * cursor in finally. The service handlers instead run TellMeService.exe from the startup folder
 * with elevation, and they query CLS_Service before and after the run; the purge handler calls
 * CLS_ConfiguracionBAL.CleanLogs. Exceptions raised by the work are caught and shown in a message
 * box prefixed with a handler name rather than passed back to the ribbon.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.Presentation.Library;
using TellMe.Classes;
using TellMeCore.EntityObjects;
using TellMeCore.BusinessLayer;
using System.Diagnostics;
using System.IO;

namespace TellMe.Forms
{
    public partial class xTMM100010 : MinetraMainMenuRibbonMDIForm
    {
        #region "CONFIGURACION DE FORMA"

        /// <summary>
        /// Builds the ribbon through InitializeComponent, which also subscribes every ItemClick
        /// handler below, so renaming a handler here means renaming it in that method too.
        /// </summary>
        public xTMM100010()
        {
            InitializeComponent();
        }

        #endregion

        #region "EVENTOS DE LA FORMA"

        /// <summary>
        /// Ribbon 'Verificación de tablas' button; it sends option code CHK, the same code
        /// VerificacionTablasbarButtonItem_ItemClick sends from the application menu, so both paths
        /// run the same option.
        /// </summary>
        private void CHKbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // bEnableEvents works as a re-entry guard shared by every handler on the form: while
            // one option runs, a second click finds it false and does nothing, because the flag is
            // cleared before any work and set back only in finally.
            if (bEnableEvents)
            {
                bEnableEvents = false;
                // The wait cursor stays until finally resets it to Default, whether PerformOption
                // returns normally or throws.
                Cursor = Cursors.WaitCursor;
                try
                {
                    // In most handlers the code string is the only thing that differs; it is
                    // passed to CLS_MenuOptions, and this form is assigned as ParentForm before
                    // PerformOption runs.
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("CHK");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    // The error is reported, not rethrown, with the handler name as a prefix so
                    // the message shows which entry failed when several entries send the same
                    // code.
                    MessageBox.Show(String.Format("CHKbarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    // Restoring the flag in finally reopens the guard even after an exception;
                    // without it every handler on the form would stay blocked, since they all test
                    // the same flag.
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Ribbon 'Configuración de Reportes' button, option code CR, with the same guarded pattern
        /// as CHKbarButtonItem_ItemClick.
        /// </summary>
        private void ConfigReportsbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("CR");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("ConfigReportsbarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Application-menu entry under Procesos; it sends CHK exactly as the ribbon table-check
        /// button does.
        /// </summary>
        private void VerificacionTablasbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("CHK");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("VerificacionTablasbarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Ribbon notification monitor button, option code TMA.
        /// </summary>
        private void MonitorbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TMA");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("MonitorbarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Ribbon Variables button, option code TMB.
        /// </summary>
        private void VariablesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TMB");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("VariablesBarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Ribbon button captioned Reglas, option code TMC.
        /// </summary>
        private void AlertasBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TMC");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("AlertasBarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Ribbon general configuration button, option code TMD;
        /// ConfiguracionGeneralbarButtonItem_ItemClick sends the same code from the application
        /// menu.
        /// </summary>
        private void ConfigGeneralbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TMD");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("ConfigGeneralbarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Sends option code TME through the same guarded pattern.
        /// </summary>
        private void UserbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TME");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("UserbarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Sends option code TMG through the same guarded pattern.
        /// </summary>
        private void NotificacionesbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TMG");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("NotificacionesbarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Ribbon alarm configuration button, option code TME.
        /// </summary>
        private void ConfigAlarmabarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TME");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("ConfigAlarmabarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Initial configuration wizard entry under Inicializa Sistema in the application menu,
        /// option code TMG.
        /// </summary>
        private void AsistenteConfigInicialbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TMG");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("AsistenteConfigInicialbarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Sent-notifications report button, option code TMF. Unlike the handlers above, the guard
        /// sits inside try, so finally runs on every click: a click that finds bEnableEvents false
        /// still sets it back to true and resets the cursor.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TMF");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
            }
            catch (Exception ex)
            {
                // Failures here use the Error icon and caption instead of the Asterisk icon used
                // by the earlier handlers.
                MessageBox.Show(string.Format("barButtonItem3_ItemClick: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Application-menu 'Configuración General' entry, option code TMD, the same code as the
        /// ribbon button; as in barButtonItem3_ItemClick, the guard is inside try, with the same
        /// effect on the flag.
        /// </summary>
        private void ConfiguracionGeneralbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TMD");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("barButtonItem3_ItemClick: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Installs the TellMe Windows service. In order, it stops if CLS_Service already reports
        /// the service, checks that the executable exists beside the program, launches it elevated
        /// with -i and waits, then queries CLS_Service again to choose the success or retry
        /// message.
        /// </summary>
        private void InstalServicebarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    /*Verifica si el servicio ya se encuenra instalado*/
                    if (CLS_Service.IsInstalled("TellMe"))
                    {
                        MessageBox.Show("El servicio de tell me ya esta instalado en su sistema.", "Información", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Returning from inside try still runs finally, so the flag and cursor are
                        // restored on this early exit as well.
                        return;
                    }
                    Process proc = new Process();
                    // The executable is looked up in Application.StartupPath, the folder of the
                    // running program; a startup folder X gives X\TellMeService.exe.
                    string exePath = string.Format("{0}\\TellMeService.exe",Application.StartupPath);
                    if (!File.Exists(exePath))
                    {
                        // The exception is thrown rather than shown directly, so the catch below
                        // displays it with the handler prefix like any other failure.
                        throw new Exception("No se encontro TellMeService.exe " +
                            "Reinstale tell me o actualice a una version mas actual.");
                    }
                    /*Configura el proceso del servicio*/
                    proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    proc.StartInfo.FileName = exePath;
                    proc.StartInfo.UseShellExecute = true;
                    proc.StartInfo.CreateNoWindow = true;
                    proc.StartInfo.Arguments = "-i";//Instala
                    // runas asks Windows to start the process with administrator rights, which
                    // installing a service requires, and the verb takes effect only because
                    // UseShellExecute is true; if the user declines the prompt, Start throws and
                    // the catch reports it.
                    proc.StartInfo.Verb = "runas";
                    /*Comienza la instalacion*/
                    proc.Start();
                    // WaitForExit blocks the UI thread until the installer ends, so the check
                    // below sees the outcome of the install rather than just the launch.
                    proc.WaitForExit();
                    // Success is judged only by querying CLS_Service again, not by the exit code
                    // of the process.
                    if (CLS_Service.IsInstalled("TellMe"))
                    {
                        MessageBox.Show("Servicio instalado correctamente.", "Información",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("El servicio no se a instalado correctamente.\nFavor de reintentar.", "Información",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("InstalServicebarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);   
            }
            finally
            {
                Cursor = Cursors.Default;
                bEnableEvents = true;
            }
        }
        /// <summary>
        /// Mirrors the install handler but runs -u. A Yes/No confirmation follows the installed and
        /// file checks; answering No returns before anything starts, and finally still restores the
        /// flag and cursor.
        /// </summary>
        private void UnistallServicebarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    /*Verifica si el servicio ya se encuenra instalado*/
                    if (!CLS_Service.IsInstalled("TellMe"))
                    {
                        MessageBox.Show("El servicio de tell me no esta instalado en su sistema.", "Información",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    Process proc = new Process();
                    string exePath = string.Format("{0}\\TellMeService.exe", Application.StartupPath);
                    if (!File.Exists(exePath))
                    {
                        throw new Exception("No se encontro TellMeService.exe " +
                            "Reinstale tell me o actualice a una version mas actual.");
                    }
                    // The question appears only after both earlier checks pass, so a missing
                    // service or executable is reported without asking.
                    DialogResult result = MessageBox.Show("¿Seguro que desea desinstalar el servicio de Tell Me?",
                        "Confirmación", MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                    /*Configura el proceso del servicio*/
                    proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    proc.StartInfo.FileName = exePath;
                    proc.StartInfo.UseShellExecute = true;
                    proc.StartInfo.CreateNoWindow = true;
                    proc.StartInfo.Arguments = "-u";//Desinstal
                    proc.StartInfo.Verb = "runas";
                    /*Comienza la desinstalacion*/
                    proc.Start();
                    proc.WaitForExit();
                    // A service still reported as installed means the uninstall did not take
                    // effect, the reverse of the install handler's test.
                    if (CLS_Service.IsInstalled("TellMe"))
                    {
                        MessageBox.Show("Servicio no se ha desinstalado correctamente.\nFavor de reintentar.", "Información",
               MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Servicio se ha desinstalado correctamente.", "Información",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("UnistallServicebarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor = Cursors.Default;
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// The project-type install goes through CLS_MenuOptions with code INSTALL instead of
        /// starting TellMeService.exe directly as InstalServicebarButtonItem_ItemClick does.
        /// </summary>
        private void installServiceProjectbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // lanza el servicio como tipo de instalacion de proyecto
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("INSTALL");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("installServiceProjectbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor = Cursors.Default;
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// Counterpart to the project install, sending code UNISTALL through CLS_MenuOptions.
        /// </summary>
        private void unistallServiceProjectbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // lanza el servicio como tipo de desinstalacion de proyecto
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("UNISTALL");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("UnistallServicebarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor = Cursors.Default;
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// 'Depurar bitacoras' entry under the monthly submenu: it runs on click and shows the
        /// success message only if CleanLogs returns without throwing.
        /// </summary>
        private void DepurarbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    CLS_ConfiguracionBAL configBAl = new CLS_ConfiguracionBAL();
                    // CleanLogs runs synchronously on the UI thread under the wait cursor, and the
                    // cleared guard keeps a second click from starting another purge meanwhile.
                    configBAl.CleanLogs();
                    MessageBox.Show("Registros depurados correctamente", "Información",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("DepurarbarButtonItem_ItemClick: {0}", ex.Message),"Información",
                    MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Ribbon escalations button, option code TML; the guard is inside try, as in the other
        /// handlers of this later group.
        /// </summary>
        private void EscalationbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TML");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("EscalationbarButtonItem_ItemClick: {0}", ex.Message), "Información",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 'Medios de Notificación' entry under Configuración Básica in the application menu,
        /// option code TMM.
        /// </summary>
        private void MediosbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TMM");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("MediosbarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Ribbon notification templates button, option code TMN.
        /// </summary>
        private void NotificacionTemplateButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TMN");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("VariablesBarButtonItem_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// InitializeComponent subscribes this handler from ReporteEscalacionesbarButtonItem, the
        /// escalation report button, not from barButtonItem2, which has no click subscription; it
        /// sends option code TMO.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    CLS_MenuOptions mnuOptions = new CLS_MenuOptions("TMO");
                    mnuOptions.ParentForm = this;
                    mnuOptions.PerformOption();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("barButtonItem2_ItemClick:{0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        #endregion

     }
}
