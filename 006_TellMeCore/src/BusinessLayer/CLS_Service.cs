/*
 * Wraps sc.exe to install, remove and start a Windows service pointing at TellMeService.exe in the
 * application folder, and uses ServiceController to test whether that service exists and is
 * running. The default constructor names the service "TellMe$" plus the project code, while the
 * other takes an explicit name. The controller is created only if the service already exists at
 * construction, so after Install on the same instance IsRunning still throws until a new instance
 * is made. Install, Unistall and Start each build an sc argument string and hand it to RunProcess.
 */
using static LORVAVEX.EVRERA.GLOBAL;
using System;
using System.IO;
using System.ServiceProcess;
using System.Diagnostics;
using System.Security.Principal;

namespace TellMeCore.BusinessLayer
{
    public class CLS_Service
    {
        /// <summary>
        /// Stays null when the service did not exist at construction; IsRunning depends on it.
        /// </summary>
        private ServiceController ServiceController;

        public string Name { get; private set; }
        public string ExecutablePath { get; private set; }

        public CLS_Service()
        {
            Name = "TellMe$" + CONFIG.ProjectCode;
            // The executable is looked up in the application folder, not the working directory.
            ExecutablePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TellMeService.exe");

            if (IsInstalled())
            {
                ServiceController = new ServiceController(Name);
            }
        }

        public CLS_Service(string ServiceName)
        {
            Name = ServiceName;
            ExecutablePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TellMeService.exe");

            if (IsInstalled())
            {
                ServiceController = new ServiceController(ServiceName);
            }
                
        }

        /// <summary>
        /// Reading Status throws for an unknown service name, and any exception is taken to mean
        /// the service is not installed.
        /// </summary>
        public static bool IsInstalled(string ServiceName)
        {
            try
            {
                ServiceControllerStatus status = new ServiceController(ServiceName).Status;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool IsInstalled()
        {
            return IsInstalled(Name);
        }

        public void Install()
        {
            try
            {
                // The executable is checked before sc.exe is run, so a missing file fails with a
                // readable message.
                if (!File.Exists(ExecutablePath))
                {
                    throw new Exception("No se encontro TellMeService.exe Reinstale tell me o actualice a una version mas actual.");                
                }

                // sc requires a space after "start=", "binpath=" and "displayname="; the
                // executable path is wrapped in escaped quotes so a path containing spaces stays a
                // single value.
                string Args = "create " + Name + " start= auto binpath= \"\\\"" + ExecutablePath + "\\\"\" displayname= \"Tell Me (" + CONFIG.ProjectName + ")\"";

                RunProcess(Args);

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Install: {0}", ex.Message));
            }
        }

        public void Unistall()
        {
            try
            {
                // Uses the same Name as Install, so only a service registered under this name is
                // removed.
                string Args = "delete " + Name;

                RunProcess(Args);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Unistall: {0}", ex.Message));
            }
        }

        public void Start()
        {
            try
            {
                string Args = "start " + Name;

                RunProcess(Args);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Start: {0}", ex.Message));
            }
        }

        public bool IsRunning()
        {
            try
            {
                bool Flag = false;

                // Without a controller there is no status to read, so this reports the service as
                // not installed.
                if (ServiceController == null)
                    throw new Exception("Servicio no instalado");

                // Refresh is needed because ServiceController caches Status from its last read.
                ServiceController.Refresh();

                Flag = ServiceController.Status == ServiceControllerStatus.Running;

                return Flag;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("IsRunning: {0}", ex.Message));
            }
        }

        private void RunProcess(string Args)
        {
            try
            {
                Process cmd = new Process();

                cmd.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                cmd.StartInfo.FileName = "sc.exe";

                cmd.StartInfo.Arguments = Args;
                // The "runas" verb asks for elevation; it is honored only when the process starts
                // through the shell.
                cmd.StartInfo.Verb = "runas";

                cmd.Start();
                // A failure to launch the process or a non-zero exit code of sc.exe
                // raises an exception.
                cmd.WaitForExit();
                if (cmd.ExitCode != 0)
                    throw new Exception("sc.exe " + cmd.ExitCode);
            }
            catch (Exception ex)
            {
                // sc.exe failures reach callers prefixed with "RunProcess" inside the calling
                // method's own prefix.
                throw new Exception(string.Format("RunProcess {0}", ex.Message));
            }
        }
        
    }
}
