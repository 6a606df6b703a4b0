/*
 * Bundles a log entry's update date parts, status, title, message, resource, variable, value,
 * rule, level and parameters for one push notification.
 */
using System.Collections.Generic;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_PushNotificationData -> Datos que son procesados por el Locutor para enviar las notificaciones al receptor.
    /// 
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 27/10/2016
    /// </summary>
    public class CLS_PushNotificationData
    {
        public CLS_PushNotificationData() 
        { 
        }

        public int Id { get; set; }
        /// <summary>
        /// DateUpdate is a string here, whereas CLS_BitacoraInfo.DateUpdate is a DateTime, so
        /// callers must format it before assigning.
        /// </summary>
        public string DateUpdate { get; set; }
        public int WeekUpdate { get; set; }
        public string DayUpdate { get; set; }
        public string HourUpdate { get; set; }
        public int Status { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public int Resource { get; set; }
        public int IdResource { get; set; }
        public int IdVariable { get; set; }
        /// <summary>
        /// Valor is float while CLS_BitacoraInfo.Value is int.
        /// </summary>
        public float Valor { get; set; }
        public int IdRegla { get; set; }
        /// <summary>
        /// Stays null until assigned; the empty constructor creates no list.
        /// </summary>
        public List<CLS_BitacoraParametroInfo> Parametros { get; set; }
        public int IdCalculatedReport { get; set; }
        public int Nivel { get; set; }
    }
}
