namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_BitacoraParametroInfo -> Adicional a la variable.
    /// 
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 04/07/2015
    /// </summary>
    public class CLS_BitacoraParametroInfo
    {
        /// <summary>
        /// The pair has no key or owner id of its own, so it only has meaning inside the Parametros
        /// list that holds it. Both parts are text.
        /// </summary>
        public string Nombre { get; set; }
        public string Valor { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the BitacoraParametros table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            public const string Nombre = "Nombre";
            public const string Valor = "Valor";
        }
        #endregion
    }
}
