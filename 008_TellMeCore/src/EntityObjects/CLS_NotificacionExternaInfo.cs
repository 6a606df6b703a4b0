/*
 * Holds one notification for an external application as a flat record: the value that fired it,
 * the variable's and rule's names and descriptions, the rule's operator, limit, status and level
 * as plain integers, up to five key/value parameter pairs, and a Procesado flag. The nested
 * FieldNames maps each property to its column name so stored procedure parameters can be built
 * from it.
 */
using System;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_NotificacionExternaInfo -> Notificaciones del Locutor a Aplicaciones externas.
    /// 
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 15/04/2016
    /// </summary>
    public class CLS_NotificacionExternaInfo
    {
        public int Id { get; set; }
        public string Titulo { get; set; }
        public string User { get; set; }
        /// <summary>
        /// Left unset, Fecha is DateTime.MinValue.
        /// </summary>
        public DateTime Fecha { get; set; }
        public int Valor { get; set; }
        public int IdVariable { get; set; }
        /// <summary>
        /// The variable's name and description sit next to its id, so the record carries them
        /// itself.
        /// </summary>
        public string NombreVariable { get; set; }
        public string DescripcionVariable { get; set; }
        public int IdRegla { get; set; }
        public string NombreRegla { get; set; }
        public string DescripcionRegla { get; set; }
        /// <summary>
        /// Operador, Estatus and Nivel are plain int rather than the CLS_AlertaInfo enums, so
        /// nothing checks their range here; any int is accepted.
        /// </summary>
        public int Operador { get; set; }
        public int Limite { get; set; }
        public int Estatus { get; set; }
        public int Nivel { get; set; }
        public int IdReporte { get; set; }
        /// <summary>
        /// The unnumbered ClaveParametro/ValorParametro pair is the first of five fixed key/value
        /// slots; a sixth parameter has no place in this record.
        /// </summary>
        public string ClaveParametro { get; set; }
        public string ValorParametro { get; set; }
        public string ClaveParametro2 { get; set; }
        public string ValorParametro2 { get; set; }
        public string ClaveParametro3 { get; set; }
        public string ValorParametro3 { get; set; }
        public string ClaveParametro4 { get; set; }
        public string ValorParametro4 { get; set; }
        public string ClaveParametro5 { get; set; }
        public string ValorParametro5 { get; set; }
        /// <summary>
        /// False for a new instance until set.
        /// </summary>
        public bool Procesado { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the CLS_NotificacionExternaInfo table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            /// <summary>
            /// Only Id differs from its property name: it maps to NUM_DOC, as in most entity
            /// classes of this namespace.
            /// </summary>
            public const string Id = "NUM_DOC";
            public const string Titulo = "Titulo";
            public const string User = "User";
            public const string Fecha = "Fecha";
            public const string Valor = "Valor";
            public const string IdVariable = "IdVariable";
            public const string NombreVariable = "NombreVariable";
            public const string DescripcionVariable = "DescripcionVariable";
            public const string IdRegla = "IdRegla";
            public const string NombreRegla = "NombreRegla";
            public const string DescripcionRegla = "DescripcionRegla";
            public const string Operador = "Operador";
            public const string Limite = "Limite";
            public const string Estatus = "Estatus";
            public const string Nivel = "Nivel";
            public const string IdReporte = "IdReporte";
            /// <summary>
            /// Each key and value column has the same name as its property, so the five slots map
            /// to ClaveParametro through ClaveParametro5 and ValorParametro through
            /// ValorParametro5.
            /// </summary>
            public const string ClaveParametro = "ClaveParametro";
            public const string ValorParametro = "ValorParametro";
            public const string ClaveParametro2 = "ClaveParametro2";
            public const string ValorParametro2 = "ValorParametro2";
            public const string ClaveParametro3 = "ClaveParametro3";
            public const string ValorParametro3 = "ValorParametro3";
            public const string ClaveParametro4 = "ClaveParametro4";
            public const string ValorParametro4 = "ValorParametro4";
            public const string ClaveParametro5 = "ClaveParametro5";
            public const string ValorParametro5 = "ValorParametro5";
            public const string Procesado = "Procesado";
        }
        #endregion
    }
}
