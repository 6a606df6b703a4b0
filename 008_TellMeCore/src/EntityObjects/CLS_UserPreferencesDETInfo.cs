namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_UserPreferencesDETInfo -> Detalle de las preferencias asociadas
    /// a los usuarios sobre el manejo de alarmas personales
    /// 
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 30/11/2016
    /// </summary>
    public class CLS_UserPreferencesDETInfo
    {
        /// <summary>
        /// Prioridad uses CLS_AlertaInfo.Estatus, not CLS_PrioridadTecnicaInfo.NivelProridad. With
        /// Nivel it allows 3 × 3 = 9 combinations of status and level.
        /// </summary>
        public CLS_AlertaInfo.Estatus Prioridad { get; set; }
        public CLS_AlertaInfo.Niveles Nivel { get; set; }
        public bool Ringtone { get; set; }
        public bool Vibration { get; set; }
        public bool Email { get; set; }
        /// <summary>
        /// The delays are plain ints with no unit fixed here, and 0 is also the value when one is
        /// never set.
        /// </summary>
        public int DelayEmail { get; set; }
        public bool Call { get; set; }
        public int DelayCall { get; set; }
        /// <summary>
        /// OtherUser is free text and is not tied to any user id.
        /// </summary>
        public string OtherUser { get; set; }
        public int DelayMovil { get; set; }
        /// <summary>
        /// The Resend flags are separate from the Email and Call switches that enable each channel.
        /// </summary>
        public bool ResendMovil { get; set; }
        public bool ResendEmail { get; set; }
        public bool ResendCall { get; set; }
        public bool Movil { get; set; }
        public bool SMS { get; set; }
        public int DelaySMS { get; set; }
        public bool Whatsapp { get; set; }
        public int DelayWhatsapp { get; set; }
        public bool ResendSMS { get; set; }
        public bool ResendWhatsapp { get; set; }
        /// <summary>
        /// Minutos entre reenvios de cada medio cuando su Resend esta activo.
        /// </summary>
        public int ResendIntervalMovil { get; set; }
        public int ResendIntervalEmail { get; set; }
        public int ResendIntervalCall { get; set; }
        public int ResendIntervalSMS { get; set; }
        public int ResendIntervalWhatsapp { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the UserPreferencesDET table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            public const string Prioridad = "Prioridad";
            public const string Nivel = "Nivel";
            public const string Ringtone = "Ringtone";
            public const string Vibration = "Vibration";
            public const string Email = "Email";
            public const string DelayEmail = "DelayEmail";
            public const string Call = "Call";
            public const string DelayCall = "DelayCall";
            public const string OtherUser = "OtherUser";
            public const string DelayMovil = "DelayMovil";
            public const string ResendMovil = "ResendMovil";
            public const string ResendEmail = "ResendEmail";
            public const string ResendCall = "ResendCall";
            public const string Movil = "Movil";
            public const string SMS = "SMS";
            /// <summary>
            /// La columna se llama "DeleySMS".
            /// </summary>
            public const string DelaySMS = "DeleySMS";
            public const string Whatsapp = "Whatsapp";
            public const string DelayWhatsapp = "DelayWhatsapp";
            public const string ResendSMS = "ResendSMS";
            public const string ResendWhatsapp = "ResendWhatsapp";
            public const string ResendIntervalMovil = "ResendIntervalMovil";
            public const string ResendIntervalEmail = "ResendIntervalEmail";
            public const string ResendIntervalCall = "ResendIntervalCall";
            public const string ResendIntervalSMS = "ResendIntervalSMS";
            public const string ResendIntervalWhatsapp = "ResendIntervalWhatsapp";
        }
        #endregion
    }
}
