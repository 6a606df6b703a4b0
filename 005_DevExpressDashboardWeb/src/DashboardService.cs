/*
 * Maps the obsolete static DashboardService API onto DashboardConfigurator.Default: each storage
 * property and SetXxxStorage overload reads from or writes to that default configurator, and
 * PassCredentials goes to the static DashboardConfigurator.PassCredentials. DataApiProvider
 * subscribes to six events of one configurator when it is constructed. It re-raises each event
 * under its own event, with itself as sender and the configurator's argument object wrapped in a
 * Service-prefixed wrapper class. The wrappers hold a reference to the inner argument object
 * rather than a copy, so a value a handler sets on a wrapper is written onto the object the
 * configurator raised.
 */
using System;
using System.ComponentModel;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Data;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Web;

namespace DevExpress.DashboardWeb {
    [Obsolete("The DashboardService class is obsolete now. Use DashboardConfigurator instead.")]
    public sealed class DashboardService {
        /// <summary>
        /// Created once, when the class is first initialized, and bound to
        /// DashboardConfigurator.Default; its constructor attaches handlers to that configurator,
        /// so every read of DataApi returns this one instance.
        /// </summary>
        static readonly DataApiProvider dataApiProvider = new DataApiProvider(DashboardConfigurator.Default);
        /// <summary>
        /// The private constructor means the class cannot be instantiated from outside; all its
        /// members are static.
        /// </summary>
        DashboardService() { }
        /// <summary>
        /// Each read goes to DashboardConfigurator.Default, so the value is not cached in this
        /// class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [
        Obsolete("The DashboardService.DashboardStorage property is obsolete now. Use DashboardConfigurator.Default.DashboardStorage instead."),
        DXDescription("DevExpress.DashboardWeb.DashboardService,DashboardStorage")
        ]
        public static IDashboardStorage DashboardStorage { get { return DashboardConfigurator.Default.DashboardStorage; } }

        /// <summary>
        /// Like DashboardStorage, this is read fresh from the default configurator on every access.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [
        Obsolete("The DashboardService.DataSourceStorage property is obsolete now. Use DashboardConfigurator.Default.DataSourceStorage instead."),
        DXDescription("DevExpress.DashboardWeb.DashboardService,DataSourceStorage")
        ]
        public static IDataSourceStorage DataSourceStorage { get { return DashboardConfigurator.Default.DataSourceStorage; } }

        /// <summary>
        /// Unlike the storage properties, this returns the cached provider from the static field
        /// rather than the configurator itself.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [
        Obsolete("The DashboardService.DataApi property is obsolete now. Use DashboardConfigurator.Default instead."),
        DXDescription("DevExpress.DashboardWeb.DashboardService,DataApi")
        ]
        public static DataApiProvider DataApi { get { return dataApiProvider; } }

        /// <summary>
        /// Unlike the other members, this one is not hidden from editors; both accessors forward to
        /// the static flag on DashboardConfigurator.
        /// </summary>
        [
        Obsolete("The DashboardService.PassCredentials property is obsolete now. Use DashboardConfigurator.PassCredentials instead."),
        DXDescription("DevExpress.DashboardWeb.DashboardService,PassCredentials")
        ]
        public static bool PassCredentials {
            get { return DashboardConfigurator.PassCredentials; }
            set { DashboardConfigurator.PassCredentials = value; }
        }

        /// <summary>
        /// Each SetDashboardStorage overload passes its argument to the matching overload on the
        /// default configurator; C# picks the overload at compile time from the argument's declared
        /// type.
        /// </summary>
        [Obsolete("The DashboardService.SetDashboardStorage method is obsolete now. Use DashboardConfigurator.Default.SetDashboardStorage instead."), EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetDashboardStorage(DashboardInMemoryStorage inMemoryStorage) {
            DashboardConfigurator.Default.SetDashboardStorage(inMemoryStorage);
        }

        [Obsolete("The DashboardService.SetDashboardStorage method is obsolete now. Use DashboardConfigurator.Default.SetDashboardStorage instead."), EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetDashboardStorage(DashboardFileStorage fileStorage) {
            DashboardConfigurator.Default.SetDashboardStorage(fileStorage);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("The DashboardService.SetDashboardStorage method is obsolete now. Use DashboardConfigurator.Default.SetDashboardStorage instead.")]
        public static void SetDashboardStorage(IDashboardStorage customStorage) {
            DashboardConfigurator.Default.SetDashboardStorage(customStorage);
        }
        /// <summary>
        /// A variable declared as IEditableDashboardStorage binds to this overload, because its
        /// parameter type matches exactly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("The DashboardService.SetDashboardStorage method is obsolete now. Use DashboardConfigurator.Default.SetDashboardStorage instead.")]
        public static void SetDashboardStorage(IEditableDashboardStorage customStorage) {
            DashboardConfigurator.Default.SetDashboardStorage(customStorage);
        }
        /// <summary>
        /// These forward to the default configurator in the same way as the dashboard storage
        /// setters, but for data source storage.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("The DashboardService.SetDataSourceStorage method is obsolete now. Use DashboardConfigurator.Default.SetDataSourceStorage instead.")]
        public static void SetDataSourceStorage(DataSourceInMemoryStorage inMemoryStorage) {
            DashboardConfigurator.Default.SetDataSourceStorage(inMemoryStorage);
        }
        [Obsolete("The DashboardService.SetDataSourceStorage method is obsolete now. Use DashboardConfigurator.Default.SetDataSourceStorage instead."), EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetDataSourceStorage(IDataSourceStorage customStorage) {
            DashboardConfigurator.Default.SetDataSourceStorage(customStorage);
        }
    }

    /// <summary>
    /// Exposes the configurator's data events under Service-prefixed argument types; handlers
    /// attached here receive this provider, not the configurator, as sender.
    /// </summary>
    public class DataApiProvider {
        /// <summary>
        /// Holds the configurator whose events are relayed and to which
        /// SetConnectionStringsProvider and SetDBSchemaProvider forward.
        /// </summary>
        DashboardConfigurator dataApiProvider;
        /// <summary>
        /// Each public event is null until a handler is attached, and the relay methods skip
        /// raising it while it is null.
        /// </summary>
        public event ServiceConfigureDataConnectionEventHandler ConfigureDataConnection;
        public event ServiceDataLoadingEventHandler DataLoading;
        public event ServiceConnectionErrorEventHandler ConnectionError;
        public event ServiceValidateDashboardCustomSqlQueryEventHandler ValidateCustomSqlQuery;
        public event ServiceCustomParametersEventHandler CustomParameters;
        public event ServiceCustomAssemblyLoadingEventHandler CustomAssemblyLoading;
        /// <summary>
        /// Because the constructor is internal, code outside the assembly reaches an instance
        /// through DashboardService.DataApi. Subscription happens here, so events the configurator
        /// raises before construction are not relayed.
        /// </summary>
        internal DataApiProvider(DashboardConfigurator dataApiProvider) {
            this.dataApiProvider = dataApiProvider;
            this.dataApiProvider.ConfigureDataConnection += OnConfigureDataConnection;
            this.dataApiProvider.ConnectionError += OnConnectionError;
            this.dataApiProvider.CustomAssemblyLoading += OnCustomAssemblyLoading;
            this.dataApiProvider.CustomParameters += OnCustomParameters;
            this.dataApiProvider.DataLoading += OnDataLoading;
            this.dataApiProvider.ValidateCustomSqlQuery += OnValidateCustomSqlQuery;
        }
        /// <summary>
        /// Each relay wraps the configurator's argument object instead of copying it, so a handler
        /// that sets Data writes straight to the DataLoadingWebEventArgs the configurator passed.
        /// </summary>
        void OnDataLoading(object sender, DevExpress.DashboardWeb.DataLoadingWebEventArgs e) {
            // The wrapper is allocated only when at least one handler is attached.
            if(DataLoading != null)
                DataLoading(this, new ServiceDataLoadingEventArgs(e));
        }
        void OnCustomParameters(object sender, DevExpress.DashboardWeb.CustomParametersWebEventArgs e) {
            if (CustomParameters != null)
                CustomParameters(this, new ServiceCustomParametersEventArgs(e));
        }
        void OnCustomAssemblyLoading(object sender, DevExpress.DashboardWeb.CustomAssemblyLoadingWebEventArgs e) {
            if (CustomAssemblyLoading != null)
                CustomAssemblyLoading(this, new ServiceCustomAssemblyLoadingEventArgs(e));
        }
        /// <summary>
        /// Values a handler sets for Handled, Cancel or ConnectionParameters go through the wrapper
        /// to the inner ConnectionErrorWebEventArgs.
        /// </summary>
        void OnConnectionError(object sender, DevExpress.DashboardWeb.ConnectionErrorWebEventArgs e) {
            if(ConnectionError != null)
                ConnectionError(this, new ServiceConnectionErrorEventArgs(e));
        }
        void OnConfigureDataConnection(object sender, DevExpress.DashboardWeb.ConfigureDataConnectionWebEventArgs e) {
            if(ConfigureDataConnection != null)
                ConfigureDataConnection(this, new ServiceConfigureDataConnectionEventArgs(e));
        }
        void OnValidateCustomSqlQuery(object sender, DevExpress.DashboardWeb.ValidateDashboardCustomSqlQueryWebEventArgs e) {
            if(ValidateCustomSqlQuery != null)
                ValidateCustomSqlQuery(this, new ServiceValidateDashboardCustomSqlQueryEventArgs(e));
        }
        /// <summary>
        /// This forwards to the configurator, so the provider is kept there and not in this class.
        /// </summary>
        public void SetConnectionStringsProvider(IDataSourceWizardConnectionStringsProvider provider) {
            dataApiProvider.SetConnectionStringsProvider(provider);
        }
        /// <summary>
        /// This forwards in the same way as SetConnectionStringsProvider.
        /// </summary>
        public void SetDBSchemaProvider(IDBSchemaProvider provider) {
            dataApiProvider.SetDBSchemaProvider(provider);
        }
    }
}

namespace DevExpress.DashboardCommon {
    using DevExpress.DataAccess.ConnectionParameters;

    /// <summary>
    /// Wraps the configurator's connection-configuring arguments: the names and the dashboard id
    /// are read-only views, while ConnectionParameters can be read and written through to the inner
    /// object.
    /// </summary>
    public class ServiceConfigureDataConnectionEventArgs : EventArgs {
        /// <summary>
        /// Only the internal constructor assigns this field, and every member reads or writes
        /// through it, so if a null is passed in, each accessor throws NullReferenceException.
        /// </summary>
        private DashboardWeb.ConfigureDataConnectionWebEventArgs innerArgs;
        public string ConnectionName { get { return innerArgs.ConnectionName; } }
        public string DashboardId { get { return innerArgs.DashboardId; } }
        public string DataSourceName { get { return innerArgs.DataSourceName; } }
        /// <summary>
        /// Setting this replaces the parameters on the inner argument object, so a handler can
        /// supply different parameters for the connection named in ConnectionName.
        /// </summary>
        public DataConnectionParametersBase ConnectionParameters {
            get { return innerArgs.ConnectionParameters; }
            set { innerArgs.ConnectionParameters = value; }
        }

        /// <summary>
        /// Being internal, these wrappers are created only inside this assembly, as the
        /// DataApiProvider relay methods do.
        /// </summary>
        internal ServiceConfigureDataConnectionEventArgs(DashboardWeb.ConfigureDataConnectionWebEventArgs innerArgs) {
            this.innerArgs = innerArgs;
        }
    }
    /// <summary>
    /// Wraps ConnectionErrorWebEventArgs; Exception and the names are read-only, while
    /// ConnectionParameters, Handled and Cancel write through to the inner object.
    /// </summary>
    public class ServiceConnectionErrorEventArgs : EventArgs {
        private DashboardWeb.ConnectionErrorWebEventArgs innerArgs;
        public string DashboardId { get { return innerArgs.DashboardId; } }
        public string DataSourceName { get { return innerArgs.DataSourceName; } }
        public string ConnectionName { get { return innerArgs.ConnectionName; } }
        public Exception Exception { get { return innerArgs.Exception; } }
        public DataConnectionParametersBase ConnectionParameters {
            get { return innerArgs.ConnectionParameters; }
            set { innerArgs.ConnectionParameters = value; }
        }
        public bool Handled {
            get { return innerArgs.Handled; }
            set { innerArgs.Handled = value; }
        }
        public bool Cancel {
            get { return innerArgs.Cancel; }
            set { innerArgs.Cancel = value; }
        }

        internal ServiceConnectionErrorEventArgs(DashboardWeb.ConnectionErrorWebEventArgs innerArgs) {
            this.innerArgs = innerArgs;
        }
    }
    /// <summary>
    /// Wraps DataLoadingWebEventArgs; Data is its only writable member.
    /// </summary>
    public class ServiceDataLoadingEventArgs : EventArgs {
        private DashboardWeb.DataLoadingWebEventArgs innerArgs;
        public string DashboardId { get { return innerArgs.DashboardId; } }
        public string DataSourceName { get { return innerArgs.DataSourceName; } }
        public string DataSourceComponentName { get { return innerArgs.DataSourceComponentName; } }
        /// <summary>
        /// Data is typed as object, so whatever a handler assigns is stored on the inner argument
        /// object without any conversion here.
        /// </summary>
        public object Data {
            get { return innerArgs.Data; }
            set { innerArgs.Data = value; }
        }

        internal ServiceDataLoadingEventArgs(DashboardWeb.DataLoadingWebEventArgs innerArgs) {
            this.innerArgs = innerArgs;
        }
    }
}
