using System.Collections.Generic;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_NotificacionTemplateInfo -> Plantilla de notificacion de una variable (book TMNotificacionTemplate):
    /// titulo de la notificacion movil, datos extra, plantilla de correo, correos adicionales y adjuntos.
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// </summary>
    public class CLS_NotificacionTemplateInfo
    {
        /// <summary>
        /// Los textos inician vacios, no nulos, y la lista de adjuntos vacia.
        /// </summary>
        public CLS_NotificacionTemplateInfo()
        {
            TitlePushNotification = string.Empty;
            ExtraData1 = string.Empty;
            ExtraData2 = string.Empty;
            ExtraData3 = string.Empty;
            ExtraData4 = string.Empty;
            ExtraData5 = string.Empty;
            Emails = string.Empty;
            Adjuntos = new List<CLS_NotificacionTemplateDETInfo>();
        }

        public int Id { get; set; }
        public int IdVariable { get; set; }
        /// <summary>
        /// Titulo de la notificacion; admite @PARAMETRO de la bitacora. Columna "TitlePushNotfication".
        /// </summary>
        public string TitlePushNotification { get; set; }
        /// <summary>
        /// Nombres de los parametros de la bitacora que se muestran como informacion adicional.
        /// </summary>
        public string ExtraData1 { get; set; }
        public string ExtraData2 { get; set; }
        public string ExtraData3 { get; set; }
        public string ExtraData4 { get; set; }
        public string ExtraData5 { get; set; }
        /// <summary>
        /// Id de la plantilla de correo (CLS_EmailTemplate); 0 usa la plantilla del sistema segun el nivel.
        /// </summary>
        public int EmailTemplate { get; set; }
        /// <summary>
        /// Correos adicionales separados por ';'.
        /// </summary>
        public string Emails { get; set; }
        /// <summary>
        /// Genera una sola notificacion para todos los registros que cumplen la regla en una misma ejecucion.
        /// </summary>
        public bool GroupNotification { get; set; }
        public List<CLS_NotificacionTemplateDETInfo> Adjuntos { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// Nombres de las columnas del encabezado del book TMNotificacionTemplate.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "NUM_DOC";
            public const string IdVariable = "IdVariable";
            public const string TitlePushNotification = "TitlePushNotfication";
            public const string ExtraData1 = "ExtraData1";
            public const string ExtraData2 = "ExtraData2";
            public const string ExtraData3 = "ExtraData3";
            public const string ExtraData4 = "ExtraData4";
            public const string ExtraData5 = "ExtraData5";
            public const string EmailTemplate = "EmailTemplate";
            public const string Emails = "Emails";
            public const string GroupNotification = "GroupNotification";
        }
        #endregion
    }
}
