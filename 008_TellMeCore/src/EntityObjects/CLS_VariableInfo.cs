using System.Collections.Generic;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_VariableInfo -> Relacion de las variables a los recursos TellMe.
    /// 
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 30/06/2015
    /// </summary>
    public class CLS_VariableInfo
    {
        /// <summary>
        /// Values run from 1 to 7, so default(Frecuencia), which is 0, matches no named member.
        /// Error (7): the web service (GetStatusRegister) reads the InfoAdicional fields of these
        /// variables' logs.
        /// </summary>
        public enum Frecuencia
        {
            CadaHora = 1,
            Diario = 2,
            Semanal = 3,
            Mensual = 4,
            Inmediata = 5,
            PorSolicitud = 6,
            Error = 7
        }

        /// <summary>
        /// Monday to Sunday use 1 to 7, and the month positions jump to 10 to 12. 8 and 9 are
        /// unnamed, so a plain 1 to 12 range check would accept them.
        /// </summary>
        public enum Dias
        {
            Lunes = 1,
            Martes = 2,
            Miercoles = 3,
            Jueves = 4,
            Viernes = 5,
            Sabado = 6,
            Domingo = 7,
            InicioMes = 10,
            MitadMes = 11,
            FinMes = 12,
            NoAplica = 0
        }

        /// <summary>
        /// Only 0, 3 and 7 are named. Casting any other stored int gives an unnamed value, so use
        /// Enum.IsDefined to tell them apart.
        /// </summary>
        public enum TipoRecurso
        {
            Ninguno = 0,
            Reporte = 3,
            Documento = 7
        }

        public enum FormatoNumerico
        {
            Ninguno = 0,
            Numerico = 1,
            Moneda = 2
        }

        /// <summary>
        /// Forma en que se configura la variable; decide el editor que la abre (procedimiento
        /// almacenado, consulta, logica o correo).
        /// </summary>
        public enum TypeConfiguration
        {
            StoreProcedure = 0,
            Lambdas = 1,
            Logic = 2,
            Email = 3
        }

        /// <summary>
        /// Correos que se leen de las carpetas de la variable: todos, solo leidos o solo no leidos.
        /// </summary>
        public enum EstatusCorreo
        {
            Todos = 0,
            Leido = 1,
            NoLeido = 2
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Clave { get; set; }
        public string StoreProcedure { get; set; }
        /// <summary>
        /// The property is spelled Frecuency to match its column name, so renaming it also means
        /// changing FieldNames.Frecuency.
        /// </summary>
        public Frecuencia Frecuency { get; set; }
        public Dias Day { get; set; }
        /// <summary>
        /// Hour is a double, so it can carry a fraction such as 8.5.
        /// </summary>
        public double Hour { get; set; }
        public TipoRecurso Resource { get; set; }
        public int IdResource { get; set; }
        public string RelatedBook { get; set; }
        public bool EventoInsert { get; set; }
        public bool EventoUpdate { get; set; }
        public bool EventoDelete { get; set; }
        public bool MultiValue { get; set; }
        public bool NotificationGroup { get; set; }
        public int IdCalculatedReport { get; set; }
        public string LabelValue { get; set; }
        public string GroupLabelId { get; set; }
        public FormatoNumerico FormatValue { get; set; }
        public string StatusScript { get; set; }
        /// <summary>
        /// Columna del resultado que identifica cada registro; con ella un registro ya registrado
        /// en la bitacora no se vuelve a registrar.
        /// </summary>
        public string CampoIdentificador { get; set; }
        /// <summary>
        /// Proyecto cuya base de datos consulta la variable; 0 usa la base del sistema.
        /// </summary>
        public int IdProject { get; set; }
        public TypeConfiguration TipoConfiguracion { get; set; }
        public string UsuarioCorreo { get; set; }
        public string PassCorreo { get; set; }
        public string HostCorreo { get; set; }
        public int PuertoCorreo { get; set; }
        public string CarpetaCorreo { get; set; }
        public string CarpetaCorreo2 { get; set; }
        /// <summary>
        /// Se guarda en la columna EstatusCorreo.
        /// </summary>
        public EstatusCorreo StatusCorreo { get; set; }
        /// <summary>
        /// Campos has no FieldNames entry, so it is not a column of Variable. It stays null until
        /// assigned.
        /// </summary>
        public List<CLS_VariableDETInfo> Campos { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the Variable table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            /// <summary>
            /// The key column is "NUM_DOC", not "Id".
            /// </summary>
            public const string Id = "NUM_DOC";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string Clave = "Clave";
            public const string StoreProcedure = "StoreProcedure";
            public const string Frecuency = "Frecuency";
            public const string Day = "Day";
            public const string Hour = "Hour";
            public const string Resource = "Resource";
            public const string IdResource = "IdResource";
            public const string RelatedBook = "RelatedBook";
            public const string EventoInsert = "EventoInsert";
            public const string EventoUpdate = "EventoUpdate";
            public const string EventoDelete = "EventoDelete";
            public const string MultiValue = "MultiValue";
            public const string NotificationGroup = "NotificationGroup";
            public const string IdCalculatedReport = "IdCalculatedReport";
            public const string LabelValue = "LabelValue";
            public const string FormatValue = "FormatValue";
            public const string StatusScript = "StatusScript";
            public const string GroupLabelId = "GroupLabelId";
            public const string CampoIdentificador = "CampoIdentificador";
            public const string IdProject = "IdProject";
            public const string TipoConfiguracion = "TipoConfiguracion";
            public const string UsuarioCorreo = "UsuarioCorreo";
            public const string PassCorreo = "PassCorreo";
            public const string HostCorreo = "HostCorreo";
            public const string PuertoCorreo = "PuertoCorreo";
            public const string CarpetaCorreo = "CarpetaCorreo";
            public const string CarpetaCorreo2 = "CarpetaCorreo2";
            public const string StatusCorreo = "EstatusCorreo";
        }
        #endregion
    }
}
