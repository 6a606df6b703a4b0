/*
 * Declares handler delegates for six service events and three argument classes that adapt web-side
 * event arguments to those handlers. Each argument object keeps the web arguments passed to its
 * internal constructor and reads every property from them at access time, so a value reflects the
 * web arguments as they are when read. The only setters, AllowLoading and Valid, assign straight
 * into the wrapped object, which is how a handler's decision reaches the web side.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;

namespace DevExpress.DashboardCommon {
    public delegate void ServiceConfigureDataConnectionEventHandler(object sender, ServiceConfigureDataConnectionEventArgs e);
    public delegate void ServiceDataLoadingEventHandler(object sender, ServiceDataLoadingEventArgs e);
    public delegate void ServiceConnectionErrorEventHandler(object sender, ServiceConnectionErrorEventArgs e);
    public delegate void ServiceValidateDashboardCustomSqlQueryEventHandler(object sender, ServiceValidateDashboardCustomSqlQueryEventArgs e);
    public delegate void ServiceCustomParametersEventHandler(object sender, ServiceCustomParametersEventArgs e);
    public delegate void ServiceCustomAssemblyLoadingEventHandler(object sender, ServiceCustomAssemblyLoadingEventArgs e);

    /// <summary>
    /// The older DataApiProvider arguments that DashboardService.cs does not declare. Like those, each
    /// wraps the live web arguments and writes through.
    /// </summary>
    public class ServiceCustomParametersEventArgs : EventArgs {
        /// <summary>
        /// Set once by the constructor; if it is null, every property access throws
        /// NullReferenceException.
        /// </summary>
        private DashboardWeb.CustomParametersWebEventArgs innerArgs;
        public string DashboardId { get { return innerArgs.DashboardId; } }
        public List<IParameter> Parameters { get { return innerArgs.Parameters; } }
        /// <summary>
        /// Internal, so code outside this assembly can receive these arguments but cannot create
        /// them.
        /// </summary>
        internal ServiceCustomParametersEventArgs(DashboardWeb.CustomParametersWebEventArgs innerArgs) {
            this.innerArgs = innerArgs;
        }
    }
    public class ServiceCustomAssemblyLoadingEventArgs : EventArgs {
        private DashboardWeb.CustomAssemblyLoadingWebEventArgs innerArgs;
        public string DashboardId { get { return innerArgs.DashboardId; } }
        public string DataSourceName { get { return innerArgs.DataSourceName; } }
        public string AssemblyPath { get { return innerArgs.AssemblyPath; } }
        /// <summary>
        /// Nothing is stored here: each set goes to the wrapped web arguments, and each get reads
        /// the value back from them.
        /// </summary>
        public bool AllowLoading {
            get { return innerArgs.AllowLoading; }
            set { innerArgs.AllowLoading = value; }
        }
        internal ServiceCustomAssemblyLoadingEventArgs(DashboardWeb.CustomAssemblyLoadingWebEventArgs innerArgs) {
            this.innerArgs = innerArgs;
        }
    }
    public class ServiceValidateDashboardCustomSqlQueryEventArgs : EventArgs {
        private DashboardWeb.ValidateDashboardCustomSqlQueryWebEventArgs innerArgs;
        public string DashboardId { get { return innerArgs.DashboardId; } }
        public DevExpress.DataAccess.Sql.CustomSqlQuery CustomSqlQuery { get { return innerArgs.CustomSqlQuery; } }
        /// <summary>
        /// Same write-through as AllowLoading; a handler sets Valid to give its verdict on the
        /// query in CustomSqlQuery.
        /// </summary>
        public bool Valid {
            get { return innerArgs.Valid; }
            set { innerArgs.Valid = value; }
        }
        internal ServiceValidateDashboardCustomSqlQueryEventArgs(DashboardWeb.ValidateDashboardCustomSqlQueryWebEventArgs innerArgs) {
            this.innerArgs = innerArgs;
        }
    }
}
