using System;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_NotificacionInfo -> Notificaciones del Locutor a los receptores del telefono.
    /// 
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 05/07/2015
    /// </summary>
    public class CLS_NotificacionInfo
    {
        public int Id { get; set; }
        public int IdBitacora { get; set; }
        public int IdAlerta { get; set; }
        public bool Archivado { get; set; }
        public bool Descartado { get; set; }
        public bool Notificado { get; set; }
        public bool Leido { get; set; }
        /// <summary>
        /// FechaNotificacion is read from and written to the column "FHA_ALTA", not a column of the
        /// same name.
        /// </summary>
        public DateTime FechaNotificacion { get; set; }
        /// <summary>
        /// The per-channel dates are non-nullable, so a channel never used reads as
        /// DateTime.MinValue unless it is set.
        /// </summary>
        public DateTime FechaMovil { get; set; }
        public DateTime FechaEmail { get; set; }
        public DateTime FechaLlamada { get; set; }
        public bool MovilNotification { get; set; }
        public bool EmailNotification { get; set; }
        public bool CallNotification { get; set; }
        /// <summary>
        /// IdNotificacionAsociada is an int, so "no associated notification" has to be some int
        /// value such as 0, never null.
        /// </summary>
        public int IdNotificacionAsociada { get; set; }
        public bool Entregado { get; set; }
        public string ObservacionMovil { get; set; }
        public string ObservacionEmail { get; set; }
        public string ObservacionCall { get; set; }
        /// <summary>
        /// IdsBitacora is text beside the single int IdBitacora, so its contents are not checked as
        /// ids here.
        /// </summary>
        public string IdsBitacora { get; set; }
        public string Titulo { get; set; }
        /// <summary>
        /// Fecha de alta de la notificacion (columna FHA_ALTA); es la misma fecha que FechaNotificacion.
        /// </summary>
        public DateTime FechaAlta
        {
            get { return FechaNotificacion; }
            set { FechaNotificacion = value; }
        }
        public DateTime FechaSMS { get; set; }
        public DateTime FechaWA { get; set; }
        public bool SMSNotification { get; set; }
        public bool WANotification { get; set; }
        public string ObservacionSMS { get; set; }
        public string ObservacionWA { get; set; }
        /// <summary>
        /// Usuario al que se envio la notificacion cuando la genera una escalacion.
        /// </summary>
        public string AssociadedUser { get; set; }
        /// <summary>
        /// Folio del control de escalacion (TMEscalationControl) que genero la notificacion; 0 si no hay escalacion.
        /// </summary>
        public int IdEscalacionControl { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the Notificacion table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            /// <summary>
            /// The key column is "NUM_DOC", not "Id".
            /// </summary>
            public const string Id = "NUM_DOC";
            public const string IdBitacora = "IdBitacora";
            public const string IdAlerta = "IdAlerta";
            public const string Archivado = "Archivado";
            public const string Descartado = "Descartado";
            public const string Notificado = "Notificado";
            public const string Leido = "Leido";
            /// <summary>
            /// The column name differs from the property name.
            /// </summary>
            public const string FechaNotificacion = "FHA_ALTA";
            public const string FechaMovil = "FechaMovil";
            public const string FechaEmail = "FechaEmail";
            public const string FechaLlamada = "FechaLlamada";
            public const string MovilNotification = "MovilNotification";
            public const string EmailNotification = "EmailNotification";
            public const string CallNotification = "CallNotification";
            public const string IdNotificacionAsociada = "IdNotificacionAsociada";
            public const string Entregado = "Entregado";
            public const string ObservacionMovil = "ObservacionMovil";
            public const string ObservacionEmail = "ObservacionEmail";
            public const string ObservacionCall = "ObservacionCall";
            public const string IdsBitacora = "IdsBitacora";
            public const string Titulo = "Titulo";
            public const string FechaAlta = "FHA_ALTA";
            public const string FechaSMS = "FechaSMS";
            public const string FechaWA = "FechaWA";
            public const string SMSNotification = "SMSNotification";
            public const string WANotification = "WANotification";
            public const string ObservacionSMS = "ObservacionSMS";
            public const string ObservacionWA = "ObservacionWA";
            public const string AssociadedUser = "AssociadedUser";
            public const string IdEscalacionControl = "IdEscalacionControl";
        }
        #endregion
    }
}
