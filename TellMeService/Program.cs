using System;
using System.Threading;
using TellMeCore.BusinessLayer;

namespace TellMeService
{
    /// <summary>
    /// Inicio del monitor de Tell Me: lee la configuracion de la carpeta del programa y ejecuta el ciclo del
    /// monitor hasta que se detiene. Con -i instala el servicio de Windows y con -u lo desinstala.
    /// </summary>
    public static class Program
    {
        private static readonly TimeSpan Intervalo = TimeSpan.FromMinutes(1);

        public static int Main(string[] args)
        {
            try
            {
                CLS_MonitorProcess_BAL Monitor = new CLS_MonitorProcess_BAL(true);
                if (args.Length > 0 && (args[0] == "-i" || args[0] == "-u"))
                {
                    CLS_Service Servicio = new CLS_Service();
                    if (args[0] == "-i")
                        Servicio.Install();
                    else
                        Servicio.Unistall();
                    return 0;
                }

                while (true)
                {
                    if (Monitor.IsDBAvaliable())
                    {
                        Monitor.RunUpdateVariables();
                        Monitor.RunUpdateTriggers();
                        Monitor.RunCheckNotifications();
                        Monitor.RunEscalationNotifications();
                        Monitor.UpdateLastVerify();
                    }
                    else
                        CLS_Utils.WriteOnLog("TellMeService: no hay conexion con la base de datos");
                    Thread.Sleep(Intervalo);
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog(String.Format("TellMeService: {0}", ex.Message));
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
