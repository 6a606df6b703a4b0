/*
 * Holds one notification row, with its read flag, rule, variable and log references. FieldNames
 * gives the column name used for each property, and Id is read from the column "NUM_DOC".
 */
namespace EntityObjects
{
    public class CLS_NotificacionInfo
    {
        public  class FieldNames
        {
            /// <summary>
            /// Unlike the other constants, which match their property names, Id maps to a different
            /// column. FieldNames also names IdsBitacora, Parametros and Adjuntos, none of which
            /// has a property here.
            /// </summary>
            public const string Id = "NUM_DOC";
            public const string DateUpdate = "DateUpdate";
            public const string Status = "Status";
            public const string Title = "Title";
            public const string IdVariable = "IdVariable";
            public const string VariableName = "VariableName";
            public const string IdRegla = "IdRegla";
            public const string ReglaName = "ReglaName";
            public const string Leido = "Leido";
            public const string IdsBitacora = "IdsBitacora";
            public const string IdBitacora = "IdBitacora";
            public const string IdNotificacionAsociada = "IdNotificacionAsociada";
            public const string CountLog = "CountLog";
            public const string Parametros = "Parametros";
            public const string Adjuntos = "Adjuntos";
        }

        #region Propiedades
        public int Id { get; set; }
        public string DateUpdate { get; set; }
        public int Status { get; set; }
        public string Title { get; set; }
        public int IdVariable { get; set; }
        public string VariableName { get; set; }
        public int IdRegla { get; set; }
        public string ReglaName { get; set; }
        /// <summary>
        /// Leido, the read flag, is stored as an int rather than a bool.
        /// </summary>
        public int Leido { get; set; }
        public int CountLog { get; set; }
        public int IdBitacora { get; set; }
        public int IdNotificacionAsociada { get; set; }
        #endregion
    }
}
