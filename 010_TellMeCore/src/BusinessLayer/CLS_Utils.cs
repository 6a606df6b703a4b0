using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BusinessLayer;
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using TellMeCore.TellMeServices;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Utilerias generales del motor: bitacora de texto, creditos de notificaciones (servicio
    /// TellMeServices), conexiones de proyectos y verificaciones de conectividad.
    /// </summary>
    public static class CLS_Utils
    {
        #region Variables
        private static readonly object LogLock = new object();
        private const int TimeOutVerificacion = 10000;
        #endregion

        #region Bitacora
        /// <summary>
        /// Agrega una linea a la bitacora del dia (LOG\TM_Log_yyMMdd.txt junto al programa).
        /// Un fallo al escribir se ignora para no detener el proceso que escribe.
        /// </summary>
        public static void WriteOnLog(string msg)
        {
            try
            {
                string sPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LOG");
                string sFilePath = Path.Combine(sPath, String.Format("{0}_{1}.txt", "TM_Log", DateTime.Now.ToString("yyMMdd")));
                string msgLog = String.Format("[{0}] {1}{2}", DateTime.Now.ToLocalTime(), msg, Environment.NewLine);

                lock (LogLock)
                {
                    if (!Directory.Exists(sPath))
                    {
                        Directory.CreateDirectory(sPath);
                    }
                    File.AppendAllText(sFilePath, msgLog);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Creditos de notificaciones
        /// <summary>
        /// Registra las llamadas consumidas y regresa las llamadas restantes. Con 0 consumidas
        /// solo consulta. Ante cualquier falla regresa 0.
        /// </summary>
        public static int GetCallsRemaining(int licencia, int proyecto, int consumidas)
        {
            try
            {
                NotificationRemaining remaining = AddConsumedNotifications(licencia, proyecto, 0, 0, consumidas);
                return remaining?.CallRemaining ?? 0;
            }
            catch (Exception ex)
            {
                WriteOnLog(String.Format("GetCallsRemaining: {0}", ex.Message));
                return 0;
            }
        }

        /// <summary>
        /// Registra los SMS consumidos y regresa los SMS restantes. Con 0 consumidos solo
        /// consulta. Ante cualquier falla regresa 0.
        /// </summary>
        public static int GetSMSRemaining(int licencia, int proyecto, int consumidas)
        {
            try
            {
                NotificationRemaining remaining = AddConsumedNotifications(licencia, proyecto, consumidas, 0, 0);
                return remaining?.SMSRemaining ?? 0;
            }
            catch (Exception ex)
            {
                WriteOnLog(String.Format("GetSMSRemaining: {0}", ex.Message));
                return 0;
            }
        }

        /// <summary>
        /// Registra los WhatsApp consumidos y regresa los WhatsApp restantes. Con 0 consumidos
        /// solo consulta. Ante cualquier falla regresa 0.
        /// </summary>
        public static int GetWhatsappsRemaining(int licencia, int proyecto, int consumidas)
        {
            try
            {
                NotificationRemaining remaining = AddConsumedNotifications(licencia, proyecto, 0, consumidas, 0);
                return remaining?.WARemaining ?? 0;
            }
            catch (Exception ex)
            {
                WriteOnLog(String.Format("GetWhatsappsRemaining: {0}", ex.Message));
                return 0;
            }
        }

        /// <summary>
        /// Registra los SMS, WhatsApp y llamadas consumidos y regresa los creditos restantes de
        /// cada medio. Con todo en 0 solo consulta. Ante cualquier falla regresa null.
        /// </summary>
        public static NotificationRemaining GetRemainingNotifications(int licencia, int proyecto, int sms = 0, int whatsapps = 0, int llamadas = 0)
        {
            try
            {
                return AddConsumedNotifications(licencia, proyecto, sms, whatsapps, llamadas);
            }
            catch (Exception ex)
            {
                WriteOnLog(String.Format("GetRemainingNotifications: {0}", ex.Message));
                return null;
            }
        }

        private static NotificationRemaining AddConsumedNotifications(int licencia, int proyecto, int sms, int whatsapps, int llamadas)
        {
            try
            {
                if (sms < 0 || whatsapps < 0 || llamadas < 0)
                {
                    throw new Exception("Las notificaciones consumidas no pueden ser negativas.");
                }

                using (Service srv = new Service())
                {
                    srv.AuthSoapHdValue = new AuthSoapHd()
                    {
                        UserName = CLS_Encryption.Encrypt("TellMe"),
                        Password = CLS_Encryption.Encrypt("<SERVICE_PASSWORD>")
                    };

                    return srv.AddConsumedNotifications(licencia, proyecto, sms, whatsapps, llamadas);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("AddConsumedNotifications: {0}", ex.Message));
            }
        }
        #endregion

        #region Conexiones
        /// <summary>
        /// Regresa la cadena de conexion del proyecto indicado: la del sistema para el proyecto
        /// actual, o la registrada para ese proyecto en la configuracion (Projects/Project).
        /// </summary>
        public static string GetConnectionStringFromSys(int idProject)
        {
            try
            {
                CLS_Config99 config = GLOBAL.CONFIG;
                if (config == null)
                {
                    throw new Exception("No se ha leido la configuracion");
                }

                if (int.TryParse(config.ProjectCode?.Trim(), out int currentProject) && currentProject == idProject)
                {
                    return config.SystemConnectionString;
                }

                if (config.ProjectConnectionStrings != null
                    && config.ProjectConnectionStrings.TryGetValue(idProject, out string connectionString)
                    && !string.IsNullOrEmpty(connectionString))
                {
                    return connectionString;
                }

                throw new Exception(String.Format("No se encontro la conexion del proyecto {0}", idProject));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetConnectionStringFromSys: {0}", ex.Message));
            }
        }
        #endregion

        #region Verificaciones
        /// <summary>
        /// Indica si hay conexion: si la configuracion indica InternetCheckUrl, que esa direccion
        /// responda; si no, que el equipo tenga una conexion de red activa.
        /// </summary>
        public static bool HasInternetConnection()
        {
            try
            {
                string url = GLOBAL.CONFIG?.InternetCheckUrl;
                if (!string.IsNullOrWhiteSpace(url))
                {
                    return IsUrlResponding(url.Trim());
                }

                return NetworkInterface.GetIsNetworkAvailable();
            }
            catch (Exception ex)
            {
                WriteOnLog(String.Format("HasInternetConnection: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Indica si el web service de Tell Me (la URL registrada en la configuracion de Tell Me)
        /// responde.
        /// </summary>
        public static bool IsWebServiceAvaliable()
        {
            try
            {
                string url = new CLS_ConfiguracionBAL().GetWebServiceURL();
                if (string.IsNullOrWhiteSpace(url))
                {
                    throw new Exception("No se ha configurado la URL del web service.");
                }

                return IsUrlResponding(url.Trim());
            }
            catch (Exception ex)
            {
                WriteOnLog(String.Format("IsWebServiceAvaliable: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Indica si el servicio de Windows con el nombre indicado esta instalado.
        /// </summary>
        public static bool IsServiceInstalled(string ServiceName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(ServiceName))
                {
                    return false;
                }

                return CLS_Service.IsInstalled(ServiceName);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("IsServiceInstalled: {0}", ex.Message));
            }
        }

        private static bool IsUrlResponding(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Timeout = TimeOutVerificacion;
                request.ReadWriteTimeout = TimeOutVerificacion;

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return (int)response.StatusCode >= 200 && (int)response.StatusCode < 400;
                }
            }
            catch (Exception ex)
            {
                WriteOnLog(String.Format("IsUrlResponding: {0} ({1})", ex.Message, url));
                return false;
            }
        }
        #endregion
    }
}
