using System.Collections.Generic;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_RuleEscalation -> Configuracion de escalacion de una regla (book TMRuleEscalation):
    /// los usuarios que se notifican por nivel cuando la notificacion no se lee o no se resuelve.
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// </summary>
    public class CLS_RuleEscalation
    {
        /// <summary>
        /// Una configuracion nueva nace activa.
        /// </summary>
        public CLS_RuleEscalation()
        {
            Activo = true;
        }

        public int Id { get; set; }
        public int IdRegla { get; set; }
        /// <summary>
        /// Consulta que decide si la notificacion esta resuelta: regresa en su primer columna 1 (o true)
        /// y en la segunda el usuario que la resolvio. Los @PARAMETRO se reemplazan con los valores de la bitacora.
        /// </summary>
        public string SQLEstatus { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// Pasos de escalacion (renglones de detalle del book).
        /// </summary>
        public List<CLS_RuleEscalationDETInfo> Escalaciones { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// Nombres de las columnas del encabezado del book TMRuleEscalation.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "NUM_DOC";
            public const string IdRegla = "IdRegla";
            public const string SQLEstatus = "SQLEstatus";
            public const string Activo = "Activo";
        }
        #endregion
    }
}
