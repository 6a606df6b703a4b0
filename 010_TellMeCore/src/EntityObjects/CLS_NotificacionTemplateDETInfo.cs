namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_NotificacionTemplateDETInfo -> Adjunto de una plantilla de notificacion: reporte, documento o
    /// tablero que se envia por correo o se ofrece en la aplicacion movil, con hasta cinco parametros.
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// </summary>
    public class CLS_NotificacionTemplateDETInfo
    {
        /// <summary>
        /// Tipo de recurso; el valor es el tipo de elemento que pide la aplicacion movil a GetDocument.
        /// </summary>
        public enum TipoRecurso
        {
            Reporte = 3,
            Documento = 7,
            Dashboard = 28
        }

        /// <summary>
        /// Los textos inician vacios, no nulos.
        /// </summary>
        public CLS_NotificacionTemplateDETInfo()
        {
            TituloMovil = string.Empty;
            Parametro1 = string.Empty;
            Valor1 = string.Empty;
            Parametro2 = string.Empty;
            Valor2 = string.Empty;
            Parametro3 = string.Empty;
            Valor3 = string.Empty;
            Parametro4 = string.Empty;
            Valor4 = string.Empty;
            Parametro5 = string.Empty;
            Valor5 = string.Empty;
        }

        public TipoRecurso RecursoTipo { get; set; }
        public int RecursoId { get; set; }
        public string TituloMovil { get; set; }
        public bool EnvioEmail { get; set; }
        public bool EnvioMovil { get; set; }
        /// <summary>
        /// Nombre del parametro del recurso; su Valor es fijo o, si inicia con '@', el valor del parametro de la bitacora con ese nombre.
        /// </summary>
        public string Parametro1 { get; set; }
        public string Valor1 { get; set; }
        public string Parametro2 { get; set; }
        public string Valor2 { get; set; }
        public string Parametro3 { get; set; }
        public string Valor3 { get; set; }
        public string Parametro4 { get; set; }
        public string Valor4 { get; set; }
        public string Parametro5 { get; set; }
        public string Valor5 { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// Nombres de las columnas del detalle del book TMNotificacionTemplate.
        /// </summary>
        public class FieldNames
        {
            public const string RecursoTipo = "RecursoTipo";
            public const string RecursoId = "RecursoId";
            public const string TituloMovil = "TituloMovil";
            public const string EnvioEmail = "EnvioEmail";
            public const string EnvioMovil = "EnvioMovil";
            public const string Parametro1 = "Parametro1";
            public const string Valor1 = "Valor1";
            public const string Parametro2 = "Parametro2";
            public const string Valor2 = "Valor2";
            public const string Parametro3 = "Parametro3";
            public const string Valor3 = "Valor3";
            public const string Parametro4 = "Parametro4";
            public const string Valor4 = "Valor4";
            public const string Parametro5 = "Parametro5";
            public const string Valor5 = "Valor5";
        }
        #endregion
    }
}
