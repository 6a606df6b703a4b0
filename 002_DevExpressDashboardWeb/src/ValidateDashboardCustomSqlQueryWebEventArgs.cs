/*
 * Adapts the DashboardCommon custom SQL validation arguments for web handlers. Every property
 * reads from the wrapped arguments, and Valid and ExceptionMessage also write to them. Nothing is
 * copied, and the wrapper holds no state of its own.
 */
using System;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;

namespace DevExpress.DashboardWeb {
    /// <summary>
    /// Wraps the DashboardCommon custom SQL validation args; Valid writes through, so a handler's
    /// verdict is the one the validator returns.
    /// </summary>
    public class ValidateDashboardCustomSqlQueryWebEventArgs : EventArgs {
        /// <summary>
        /// Only the constructor sets this, and it is never checked for null, so a null here fails
        /// on the first property read.
        /// </summary>
        readonly DevExpress.DashboardCommon.ValidateDashboardCustomSqlQueryEventArgs innerArgs;
        public string DashboardId { get { return innerArgs.DashboardId; } }
        public DataConnectionParametersBase ConnectionParameters { get { return innerArgs.ConnectionParameters; } }
        public CustomSqlQuery CustomSqlQuery { get { return innerArgs.CustomSqlQuery; } }
        public bool Valid {
            get { return innerArgs.Valid; }
            set { innerArgs.Valid = value; }
        }
        public string ExceptionMessage {
            get { return innerArgs.ExceptionMessage; }
            set { innerArgs.ExceptionMessage = value; }
        }
        public ValidateDashboardCustomSqlQueryWebEventArgs(DevExpress.DashboardCommon.ValidateDashboardCustomSqlQueryEventArgs innerArgs) {
            this.innerArgs = innerArgs;
        }
    }
}
