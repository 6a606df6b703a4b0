using System;
using System.Collections.Generic;

namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_BitacoraInfo -> Reglas de notificacion por variable.
    /// 
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 03/07/2015
    /// </summary>
    public class CLS_BitacoraInfo
    {
        public int Id { get; set; }
        public int IdVariable { get; set; }
		/// <summary>
		/// DateUpdate is stored next to WeekUpdate, DayUpdate and HourUpdate as separate columns.
		/// Nothing here keeps them consistent with each other.
		/// </summary>
		public DateTime DateUpdate { get; set; }
        public int WeekUpdate { get; set; }
        public string DayUpdate { get; set; }
		public string HourUpdate { get; set; }
        public int Value { get; set; }
        /// <summary>
        /// Parametros has no entry in FieldNames, so it is not a column of the Bitacora table. It
        /// stays null until assigned.
        /// </summary>
        public List<CLS_BitacoraParametroInfo> Parametros { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the Bitacora table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            /// <summary>
            /// The key column is "NUM_DOC", not "Id".
            /// </summary>
            public const string Id = "NUM_DOC";
            public const string IdVariable = "IdVariable";
            public const string DateUpdate = "DateUpdate";
            public const string WeekUpdate = "WeekUpdate";
            public const string DayUpdate = "DayUpdate";
            public const string HourUpdate = "HourUpdate";
            public const string Value = "Value";
        }
        #endregion
    }
}
