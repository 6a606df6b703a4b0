// Part of the stand-in for the maker's framework (LORVAVEX.EVRERA): the connection to Server Zero, the
// maker's server, which is not rebuilt. Connect never connects: it leaves IsConnected false and
// LastError saying why, as a connection that could not be made; Disconnect just closes the state;
// ReadStatus reports Ready (not connected).
namespace LORVAVEX.EVRERA
{
    public class CLS_ServerZeroConnection
    {
        public string HostName { get; set; }
        public int Port { get; set; }
        public bool IsConnected { get; private set; }
        public string LastError { get; private set; }

        /// <summary>
        /// Intenta conectarse; Server Zero no existe en esta instalacion, asi que regresa false.
        /// </summary>
        public bool Connect()
        {
            IsConnected = false;
            LastError = string.Format("No se pudo conectar a Server Zero ({0}:{1}): el servidor no esta disponible", HostName, Port);
            return false;
        }

        /// <summary>
        /// El estado de la conexion de este equipo con Server Zero: Ready (listo, sin conectar), pues no
        /// hay servidor al que conectarse.
        /// </summary>
        public static BusinessLayer.CLS_ServerZeroClient.eStatus ReadStatus()
        {
            return BusinessLayer.CLS_ServerZeroClient.eStatus.Ready;
        }

        public void Disconnect()
        {
            IsConnected = false;
        }
    }
}
