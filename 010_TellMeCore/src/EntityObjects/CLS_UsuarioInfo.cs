using System.Collections.Generic;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_UsuarioInfo -> Usuario de la plataforma (dbTABPASS) con su telefono de las preferencias de TellMe
    /// y los grupos a los que pertenece.
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// </summary>
    public class CLS_UsuarioInfo
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
        public string Login { get; set; }
        public string Email { get; set; }
        public string NumeroTelefonico { get; set; }
        public int IdPuesto { get; set; }
        public List<CLS_UsuarioInfoDET> Grupos { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// Nombres de las columnas de dbTABPASS y del telefono en TMUserPreferences.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "ID";
            public const string Nombre = "NOMBREPW";
            public const string Login = "LOGIN";
            public const string Email = "EMAIL";
            public const string NumeroTelefonico = "TelfNumber";
            public const string IdPuesto = "PUESTO";
        }
        #endregion
    }
}
