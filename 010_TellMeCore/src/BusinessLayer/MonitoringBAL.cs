/*
 * ServerData holds one monitoring notice as text fields plus a ServerDataProcess array, whose
 * entries each give a task number, success flag, message, last-check text and action.
 */
namespace TellMeCore.BusinessLayer
{
    public class ServerData
    {
        public string titulo { get; set; }
        public string descripcion { get; set; }
        public string fechaNotificacion { get; set; }
        public ServerDataProcess[] procesos { get; set; }
    }

    public class ServerDataProcess
    {
        public int tarea { get; set; }
        public string descripcion { get; set; }
        public bool tareaCorrecta { get; set; }
        public string mensaje { get; set; }
        public string ultimaVerificacion { get; set; }
        public string accion { get; set; }
    }
}
