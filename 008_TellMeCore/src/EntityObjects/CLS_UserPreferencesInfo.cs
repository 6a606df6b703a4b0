using System.Collections.Generic;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_UserPreferencesInfo -> Preferencias asociadas
    /// a los usuarios sobre el manejo de alarmas personales
    /// 
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 30/11/2016
    /// </summary>
    public class CLS_UserPreferencesInfo
    {
        public int Id { get; set; }
        /// <summary>
        /// Usuario maps to the column "User", not "Usuario".
        /// </summary>
        public string Usuario { get; set; }
        public string Ordenamiento { get; set; }
        /// <summary>
        /// Ordenamiento and Favoritos are kept as single strings, so their inner format is not
        /// checked here.
        /// </summary>
        public string Favoritos { get; set; }
        public string TelfNumber { get; set; }
        public string SecondNumber { get; set; }
        /// <summary>
        /// Alarmas has no FieldNames entry, so it is not a column of UserPreferences. It stays null
        /// until assigned.
        /// </summary>
        public List<CLS_UserPreferencesDETInfo> Alarmas { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the UserPreferences table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "NUM_DOC";
            public const string Usuario = "User";
            public const string Ordenamiento = "Ordenamiento";
            public const string Favoritos = "Favoritos";
            public const string TelfNumber = "TelfNumber";
            public const string SecondNumber = "SecondNumber";
        }
        #endregion
    }
}
