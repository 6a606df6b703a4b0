namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_UsuarioTokenInfo -> Identificador de Usuarios registrados para proceso de push notifications.
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeLocutor
    /// @date: 24/11/2016
    /// </summary>
    public class CLS_UsuarioTokenInfo
    {
        /// <summary>
        /// The key column is "NUM_DOC", not "Id".
        /// </summary>
        public int Id { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// Token and Device are kept as given, with no format check in this class.
        /// </summary>
        public string Token { get; set; }
        public string Device { get; set; }

        #region FieldNames inner objects

        /// <summary>
        /// This inner object provides public const string constructs with the
        /// column names of the UsuarioToken table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "NUM_DOC";
            public const string Nombre = "Nombre";
            public const string Token = "Token";
            public const string Device = "Device";
        }

        #endregion
    }
}
