/*
 * Holds a user's preferences as plain properties: ordering, favourites, last update time and a
 * list of CLS_AlarmasInfo. Each alarm holds four integer settings. Both classes only carry data
 * and expose FieldNames string constants.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace EntityObjects
{
    /// <summary>
    /// Objeto de datos para la entidad de '"CLS_PreferenciasUsuario"'
    /// </summary>   
    [Serializable()]
    public class CLS_PreferenciasUsuarioInfo
    {
        public CLS_PreferenciasUsuarioInfo()
        {

        }

        #region "Propiedades"

        public string Ordenamiento { get; set; }
        public string Favoritos { get; set; }
        public DateTime LastUpdate { get; set; }

        public List<CLS_AlarmasInfo> Alarmas { get; set; }

        #endregion
        #region "Campos"

        /// <summary>
        /// These constants cover the three scalar properties; Alarmas has no constant.
        /// </summary>
        public class FieldNames
        {
            public const string Ordenamiento = "Ordenamiento";
            public const string Favoritos = "Favoritos";
            public const string LastUpdate = "LastUpdate";
        }
        #endregion
    }

    /// <summary>
    /// Each alarm setting is a plain int, and no range is checked here. FieldNames below has one
    /// constant per property.
    /// </summary>
    public class CLS_AlarmasInfo
    {
        public int Prioridad { get; set; }
        public int Nivel { get; set; }
        public int Ringtone { get; set; }
        public int Vibration { get; set; }
        public class FieldNames
        {
            public const string Prioridad = "Prioridad";
            public const string Nivel = "Nivel";
            public const string Ringtone = "Ringtone";
            public const string Vibration = "Vibration";
        }
    }
}
