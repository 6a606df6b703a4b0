using System;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_BitacoraEscalacionInfo -> Registro de la bitacora de una escalacion (book TMBitacoraEscalacion).
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// </summary>
    public class CLS_BitacoraEscalacionInfo
    {
        /// <summary>
        /// Accion registrada. Se guarda por numero.
        /// </summary>
        public enum Actions
        {
            Generacion_De_Notificacion = 1,
            Notificacion_De_Usuario = 2,
            Notificacion_Leida = 3,
            Notificacion_Resuelta = 4,
            FinalizarNotificacion = 5,
            Error = 6,
            AWARE = 7,
            Comment = 8
        }

        public int Id { get; set; }
        /// <summary>
        /// Control de escalacion (TMEscalationControl) al que pertenece el registro.
        /// </summary>
        public int IdEscalation { get; set; }
        public DateTime Date { get; set; }
        public Actions Action { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Usuario notificado o que realizo la accion.
        /// </summary>
        public string User { get; set; }
        /// <summary>
        /// Criterio del paso de escalacion que genero la notificacion.
        /// </summary>
        public CLS_RuleEscalationDETInfo.CriterioStatus Criterio { get; set; }
        /// <summary>
        /// Retraso en minutos del paso de escalacion que genero la notificacion.
        /// </summary>
        public int Delay { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// Nombres de las columnas del book TMBitacoraEscalacion.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "NUM_DOC";
            public const string IdEscalation = "IdEscalation";
            public const string Date = "Date";
            public const string Action = "Action";
            public const string Description = "Description";
            public const string User = "User";
            public const string Criterio = "Criterio";
            public const string Delay = "Delay";
        }
        #endregion
    }
}
