using System;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_EscalationControlInfo -> Seguimiento de una escalacion en curso (book TMEscalationControl):
    /// cuando se genero, quien se entero, quien la resolvio y si ya termino.
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// </summary>
    public class CLS_EscalationControlInfo
    {
        public int Id { get; set; }
        /// <summary>
        /// Folio de la configuracion de escalacion (CLS_RuleEscalation.Id).
        /// </summary>
        public int IdEscalation { get; set; }
        public int IdBitacora { get; set; }
        /// <summary>
        /// Folios de bitacora separados por coma cuando la notificacion agrupa varios registros.
        /// </summary>
        public string IdsBitacora { get; set; }
        public string Titulo { get; set; }
        public DateTime FechaAlta { get; set; }
        public bool Enterada { get; set; }
        public DateTime FechaEnterada { get; set; }
        public string UsuarioEnterado { get; set; }
        public bool Resuelta { get; set; }
        public DateTime FechaResuelta { get; set; }
        public string UsuarioResolvio { get; set; }
        public bool Finalizada { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// Nombres de las columnas del book TMEscalationControl.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "NUM_DOC";
            public const string IdEscalation = "IdEscalation";
            public const string IdBitacora = "IdBitacora";
            public const string IdsBitacora = "IdsBitacora";
            public const string Titulo = "Titulo";
            public const string FechaAlta = "FechaAlta";
            public const string Enterada = "Enterada";
            public const string FechaEnterada = "FechaEnterada";
            public const string UsuarioEnterado = "UsuarioEnterado";
            public const string Resuelta = "Resuelta";
            public const string FechaResuelta = "FechaResuelta";
            public const string UsuarioResolvio = "UsuarioResolvio";
            public const string Finalizada = "Finalizada";
        }
        #endregion
    }
}
