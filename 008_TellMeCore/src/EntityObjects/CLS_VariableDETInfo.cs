namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_VariableDETInfo -> Detalle del tipo de Objeto las variables.
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 30/07/2015
    /// </summary>
    public class CLS_VariableDETInfo
    {
        /// <summary>
        /// There is no id or owner key, so a row only has meaning inside the Campos list of a
        /// CLS_VariableInfo. Posicion gives its place.
        /// </summary>
        public int Posicion { get; set; }
        public string Nombre { get; set; }
        public bool InfoAdicional { get; set; }
        /// <summary>
        /// Tipo de dato del campo con los nombres de tipo del book (TEXTO, NUMERO, FECHA, SINO).
        /// </summary>
        public string Tipo { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the VariableDET table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            public const string Posicion = "Posicion";
            public const string Nombre = "Nombre";
            public const string InfoAdicional = "InfoAdicional";
            public const string Tipo = "Tipo";
        }
        #endregion
    }
}
