namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_UsuarioInfoDET -> Grupo al que pertenece un usuario (dbREL_GROUP_USER).
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// </summary>
    public class CLS_UsuarioInfoDET
    {
        public int IdGrupo { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// Nombres de las columnas de dbREL_GROUP_USER.
        /// </summary>
        public class FieldNames
        {
            public const string IdGrupo = "GROUP_ID";
        }
        #endregion
    }
}
