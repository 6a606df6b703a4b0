namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_RuleEscalationDETInfo -> Paso de escalacion: usuario a notificar, con que estatus y nivel,
    /// despues de cuantos minutos y por que criterio.
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// </summary>
    public class CLS_RuleEscalationDETInfo
    {
        /// <summary>
        /// Criterio que dispara el paso. Se guarda como su valor entero.
        /// </summary>
        public enum CriterioStatus
        {
            No_Enterada = 0,
            No_Resuelta = 1
        }

        /// <summary>
        /// Un paso nuevo nace activo.
        /// </summary>
        public CLS_RuleEscalationDETInfo()
        {
            Activo = true;
        }

        /// <summary>
        /// Login del usuario a notificar (columna "User").
        /// </summary>
        public string Usuario { get; set; }
        public CLS_AlertaInfo.Niveles Nivel { get; set; }
        public CLS_AlertaInfo.Estatus Estatus { get; set; }
        /// <summary>
        /// Minutos de espera: desde el alta de la escalacion para No_Enterada, desde que se entero para No_Resuelta.
        /// </summary>
        public int Retraso { get; set; }
        public CriterioStatus Criterio { get; set; }
        public bool Activo { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// Nombres de las columnas del detalle del book TMRuleEscalation.
        /// </summary>
        public class FieldNames
        {
            public const string Usuario = "User";
            public const string Nivel = "Nivel";
            public const string Estatus = "Estatus";
            public const string Retraso = "Retraso";
            public const string Criterio = "Criterio";
            public const string Activo = "Activo";
        }
        #endregion
    }
}
