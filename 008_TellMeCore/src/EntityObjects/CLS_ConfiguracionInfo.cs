using System;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_ConfiguracionInfo -> Identificador de las configuraciones del BPanel.
    /// 
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 28/11/2016
    /// </summary>
    public class CLS_ConfiguracionInfo
    {
        public int Id { get; set; }
        public string URLws { get; set; }
        /// <summary>
        /// Port and IP are kept apart from URLws, so changing one does not update the others.
        /// </summary>
        public int Port { get; set; }
        public string IP { get; set; }
        public bool IsMonitored { get; set; }
        /// <summary>
        /// LastMonitorCheck is a non-nullable DateTime, so a never-set check reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime LastMonitorCheck { get; set; }
        public string ProductVersion { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the Configuracion table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            /// <summary>
            /// The key column is "NUM_DOC", not "Id".
            /// </summary>
            public const string Id = "NUM_DOC";
            public const string URLws = "URLws";
            public const string Port = "Port";
            public const string IP = "IP";
            public const string IsMonitored = "IsMonitored";
            public const string LastMonitorCheck = "LastMonitorCheck";
            public const string ProductVersion = "ProductVersion";
        }
        #endregion
    }
}
