namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_VariablePermisosInfo -> Permisos de las variables.
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 28/07/2015
    /// </summary>
    public class CLS_VariablePermisosInfo
    {
        public int Id { get; set; }
        /// <summary>
        /// IdGroup, IdRol and IdUser are ints, so an unused target reads as 0, never null.
        /// </summary>
        public bool IsPublic { get; set; }
        public int IdGroup { get; set; }
        public int IdRol { get; set; }
        public int IdUser { get; set; }
        public int IdVariable { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the VariablePermisos table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            /// <summary>
            /// The key column is "NUM_DOC", not "Id".
            /// </summary>
            public const string Id = "NUM_DOC";
            public const string IsPublic = "IsPublic";
            public const string IdGroup = "IdGroup";
            public const string IdRol = "IdRol";
            public const string IdUser = "IdUser";
            public const string IdVariable = "IdVariable";
        }
        #endregion
    }
}
