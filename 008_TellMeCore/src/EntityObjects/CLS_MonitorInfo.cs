namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_MonitorInfo -> Identificador de los procesos monitoreados por el motor y su frecuencia de actualizacion
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 16/04/2018
    /// </summary>
    public class CLS_MonitorInfo
    {
        public int Id { get; set; }
        public string Nombre { get; set; }        
        /// <summary>
        /// Frecuencia, Dia, Hora and Siguiente are strings, not the CLS_VariableInfo enums, so no
        /// range applies to them here.
        /// </summary>
        public string Frecuencia { get; set; }
        public string Dia { get; set; }
        public string Hora { get; set; }
        public string Siguiente { get; set; }
        public string Mensaje { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the Monitor table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            /// <summary>
            /// Here the key column is "Id", not "NUM_DOC". The other constants do not share the
            /// property names, so map columns by these constants rather than by property name.
            /// </summary>
            public const string Id = "Id";
            public const string Nombre = "Nombre";
            public const string PorEvento = "PorEvento";
            public const string UltimaActualizacion = "UltimaActualizacion";
            public const string SiguienteActualizacion = "SiguienteActualizacion";
            public const string UltimoMensaje = "UltimoMensaje";
        }
        #endregion
    }
}
