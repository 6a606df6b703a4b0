/*
 * Maps a menu option key to an action: opening a form, running the table verification, creating or
 * deleting a per-project Windows service through sc.exe, or seeding satellite variables. Forms
 * become MDI children when a parent form is set and modal dialogs otherwise. The manual
 * verification shows a progress form and then rewrites a parameters XML file next to the
 * executable. The automatic check instead connects the static pipe stream, streams progress and
 * errors over it as ASCII text, and then ends the process. ProgressPercent and SendMessage depend
 * on ChkAuto having set that shared stream first.
 */
#region Using Derectives

using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Windows.Forms;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common;
using LORVAVEX.MINETRA.WinForms.eBook.Forms;
using LORVAVEX.EVRERA;
using static LORVAVEX.EVRERA.GLOBAL;
using TellMe.Forms;
using TellMe.Properties;
using TellMeCore.BusinessLayer;

#endregion

namespace TellMe.Classes
{
    public class CLS_MenuOptions : BaseMenuOptions
    {
        #region Atributtes

        /// <summary>
        /// Shared by ChkAuto, ProgressPercent and SendMessage. It is null until ChkAuto assigns it,
        /// so SendMessage can only write after that.
        /// </summary>
        private static NamedPipeClientStream ClientStream;
        /// <summary>
        /// Passed as the only constructor argument of NamedPipeClientStream, so it is the pipe name
        /// on the local machine, not a host name.
        /// </summary>
        public const string Server = "ConnectionServer";

        #endregion 

        #region Constructor

        /// <summary>
        /// The key string is handed to the base constructor; PerformOption reads it back through
        /// OptionKeys.
        /// </summary>
        public CLS_MenuOptions(string MenuOptionKeys)
            : base(MenuOptionKeys)
        {

        }

        #endregion

        #region Override

        public override void PerformOption()
        {
            try
            {
                // Keys are upper-cased before matching, so "tma" and "TMA" both open the same
                // form.
                switch (this.OptionKeys.ToUpper())
                {
                    case "CHK":
                        // Silent mode is chosen only when the first parameter is exactly "0". A
                        // null or empty list, or any other value, runs with a confirmation prompt
                        // and messages.
                        if (m_ParameterList != null && m_ParameterList.Count > 0 && m_ParameterList[0] == "0")                    
                            PerformBookVerification(false);
                        else
                            PerformBookVerification(true);                        
                        break;
                    // This branch never returns normally: ChkAuto ends the process.
                    case "CHKAUTO":
                        ChkAuto();
                        break;
                    case "CR":
                        PerformForm(new xEBR140011());
                        break;
                    case "TMA":
                        PerformForm(new xTMP100010());
                        break;

                    case "TMB":
                        PerformForm(new xTMP130010());
                        break;

                    case "TMC":
                        PerformForm(new xTMP110010());
                        break;
                    case "TMD":
                        PerformForm(new xTMC100010());
                        break;
                    case "TME":
                        // The alarm preferences of the logged-in user.
                        PerformForm(new xTMP160010() { UserLogin = gUsuario.Login });
                        break;
                    case "TMF":
                        PerformForm(new xTMR100010());
                        break;
                    case "TMG":
                        PerformForm(new xTMC130010());
                        break;
                    case "TMI":
                        CreateVariablesDefaultAuditaNet();
                        break;
                    case "TML":
                        PerformForm(new xTMP270010());
                        break;
                    case "TMM":
                        PerformForm(new xTMC140010());
                        break;
                    case "TMN":
                        PerformForm(new xTMP300010());
                        break;
                    case "TMO":
                        PerformForm(new xTMR110010());
                        break;
                                       
                    case "INSTALL":
                        PerformInstallService();
                        break;
                    // The key is matched exactly as spelled here, so callers must send that same
                    // spelling.
                    case "UNISTALL":
                        PerformUninstallService();
                        break;
                    // An unknown key shows a message instead of throwing.
                    default:
                        MessageBox.Show(String.Format("No existe la opción <{0}>.", OptionKeys), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;                        
                }
            }
            catch (Exception Exc)
            {
                // Errors from every branch land here, including the install and uninstall errors
                // rethrown with their method name as a prefix.
                MessageBox.Show(String.Format("PerformOption: {0}", Exc.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        #endregion

        #region Methods

        private void PerformInstallService()
        {
            try
            {
                // One service per project: for example, a ProjectCode of "A1" gives the name
                // "TellMe$A1". The install and uninstall paths build the same name.
                string _ServiceName = String.Format("TellMe${0}", GLOBAL.CONFIG.ProjectCode);

                if (CLS_Utils.IsServiceInstalled(_ServiceName))
                {
                    MessageBox.Show("El servicio de tell me ya esta instalado en su sistema, para este proyecto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                // The service executable is expected in the same folder as the running
                // application.
                string path = String.Format(@"{0}\TellMeService.exe", Application.StartupPath);

                if (File.Exists(path) == false)
                {
                    throw new Exception("No se encontro TellMeService.exe Reinstale tell me o actualice a una version mas actual.");
                }

                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                proc.StartInfo.FileName = "sc.exe";
                // sc.exe needs the space after "binpath=" and "displayname=". The path is wrapped
                // in escaped quotes so folders with spaces survive. Quotes are stripped from the
                // project name so it cannot end the display name early, and a null name gives
                // "Tell Me ()".
                proc.StartInfo.Arguments = "create " + _ServiceName + @" binpath= ""\""" + path + @"\"""" displayname= ""Tell Me (" + (GLOBAL.CONFIG.ProjectName ?? "").Replace("\"", "") + ")\"";
                // Asks for elevation, since creating or deleting a service needs administrator
                // rights.
                proc.StartInfo.Verb = "runas";
                proc.Start();
                // Waiting lets the following check see the finished result of sc.exe.
                proc.WaitForExit();

                // Success is judged by querying the service again, not by the exit code of sc.exe.
                if (CLS_Utils.IsServiceInstalled(_ServiceName))
                    MessageBox.Show("Servicio instalado correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("El servicio no se a instalado correctamente.\nFavor de reintentar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                // Only the message is carried into the new exception; the original is not attached
                // as an inner exception.
                throw new Exception(String.Format("PerformInstallService: {0}", e.Message));
            }
        }

        private void PerformUninstallService()
        {
            try
            {
                string _ServiceName = String.Format("TellMe${0}", GLOBAL.CONFIG.ProjectCode);

                if (!CLS_Utils.IsServiceInstalled(_ServiceName))
                {
                    MessageBox.Show("El servicio de tell me no esta instalado en su sistema.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Answering No returns without touching the service.
                if (MessageBox.Show(String.Format("¿Seguro que desea desinstalar el servicio de Tell Me para el proyecto {0}?",GLOBAL.CONFIG.ProjectName), "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                System.Diagnostics.Process proc = new System.Diagnostics.Process();

                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                proc.StartInfo.FileName = "sc.exe";
                proc.StartInfo.Arguments = "delete " + _ServiceName;
                proc.StartInfo.Verb = "runas";
                proc.Start();
                proc.WaitForExit();

                if (CLS_Utils.IsServiceInstalled(_ServiceName))
                    MessageBox.Show("Servicio no se ha desinstalado correctamente.\nFavor de reintentar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Servicio se ha desinstalado correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("PerformUninstallService: {0}", e.Message));
            }
        }

        /// <summary>
        /// With a parent the form is a non-blocking MDI child; without one, ShowDialog blocks until
        /// the form closes.
        /// </summary>
        private void PerformForm(Form frm)
        {
            if (ParentForm != null)
            {
                frm.MdiParent = ParentForm;
                frm.Show();
            }
            else
            {
                frm.ShowDialog();
            }
        }

        private void ChkAuto()
        {
            try
            {
                // Connect without a timeout blocks until a server is listening on the pipe.
                ClientStream = new NamedPipeClientStream(Server);
                ChkTellMe _ChkTellMe = new ChkTellMe();
                ClientStream.Connect();

                // The handler is attached before execution starts so every progress report reaches
                // the pipe.
                _ChkTellMe.ProgressPercent += ProgressPercent;
                _ChkTellMe.ExecuteAssemblyBookStructure();
            }
            catch (Exception e)
            {
                // Failures reach the pipe reader as text prefixed with "[ERROR]:".
                SendMessage(String.Format("[ERROR]:{0}", e.Message));
            }
            finally
            {
                // The exit code is 0 on success and on failure, so the process on the other end
                // learns of errors only from the pipe messages.
                Environment.Exit(0);
            }
        }

        private void ProgressPercent(int Percent)
        {
            // For example, 42 is sent as "[PROGRESS]42". No terminator is added, so the reader
            // must separate consecutive messages itself.
            SendMessage("[PROGRESS]" + Percent.ToString());
        }

        private void SendMessage(string Message)
        {
            // Encoding.ASCII replaces characters outside ASCII, such as accented letters in
            // Spanish messages, with '?'.
            byte[] buffer = Encoding.ASCII.GetBytes(Message);
            ClientStream.Write(buffer, 0, buffer.Length);
        }

        public void PerformBookVerification(bool ShowMessages)
        {
            try
            {
                // Silent mode runs without asking; otherwise the user's answer decides.
                bool _Execute = !ShowMessages;

                if (ShowMessages)
                    _Execute = (MessageBox.Show("¿Confirma que desea ejecutar el proceso de Verificación de tablas?",
                        "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);

                if (_Execute)
                {                    
                    ChkTellMe _ChkTellMe = new ChkTellMe();

                    // The progress form receives the ProgressTable member and is shown modelessly
                    // while the structure check runs on this same thread. It is closed, then
                    // disposed by the using block.
                    using (xFrmProgress frmProgress = new xFrmProgress(_ChkTellMe.ProgressTable))
                    {
                        frmProgress.Show();
                        _ChkTellMe.ExecuteAssemblyBookStructure();
                        frmProgress.Close();
                    }

                    // Runs only after the structure check completes, since an exception skips
                    // straight to the catch.
                    CreateXMLParameters();

                    if (ShowMessages)
                        MessageBox.Show("Proceso terminado correctamente.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception Exc)
            {
                // In silent mode errors go to the console, not a dialog.
                if (ShowMessages)
                    MessageBox.Show(String.Format("PerformBookVerification: {0}", Exc.Message), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    Console.WriteLine(String.Format("[CHK ERROR]: {0}", Exc.Message));
            }
        }

        /// <summary>
        /// Opens the monitor form with its IsAuto flag set from the argument.
        /// </summary>
        public void PerformMonitor(bool isAuto)
        {
            try
            {
                xTMP100010 Frm = new xTMP100010();
                Frm.IsAuto = isAuto;

                // With a parent the form is modal. Without one, Application.Run starts a message
                // loop that blocks until the form closes.
                if (ParentForm != null)
                    Frm.ShowDialog();
                else
                    Application.Run(Frm);
            }
            catch (Exception Exc)
            {
                MessageBox.Show(String.Format("PerformMonitor: {0}", Exc.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        public void CreateXMLParameters()
        {
            try
            {
                // The file beside the executable is deleted and rewritten from the embedded
                // resource on every call, so local edits are replaced.
                String _PathFile = String.Format(@"{0}\ParametrosTellMe.xml", Application.StartupPath);

                if (File.Exists(_PathFile))
                    File.Delete(_PathFile);

                StreamWriter XmlStreamWriter = new StreamWriter(_PathFile);
                XmlStreamWriter.Write(Resources.ParametrosTellMe);
                XmlStreamWriter.Close();
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Creates default variables only when the satellite named in the lookup exists and is
        /// active; otherwise it shows a message saying that satellite must be installed.
        /// </summary>
        public void CreateVariablesDefaultAuditaNet()
        {
            CLS_SatelliteBAL bAL = new CLS_SatelliteBAL();
            CLS_SatelliteInfo SatelliteInfo = bAL.GetSatellite("AuditaNet");

            if (SatelliteInfo != null && SatelliteInfo.IsActive)
            {
                CLS_NotificacionesModulos objBussines = new CLS_NotificacionesModulos();
                objBussines.CreateVariablesDefaultAuditaNet();
               
                MessageBox.Show("Variables de AuditaNET creadas correctamente.", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Se requiere que AuditaNet este instalado para ejecutar este proceso.", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
