namespace DevExpress.DashboardWeb
{
    using DevExpress.DashboardCommon;
    using DevExpress.DashboardCommon.Native.DashboardRestfulService;
    using DevExpress.DashboardWeb.Native;
    using System;
    using System.Collections.Generic;
    using DevExpress.DataAccess;
    using System.ComponentModel;
    using DevExpress.DataAccess.ConnectionParameters;
    using DevExpress.DataAccess.EntityFramework;
    using DevExpress.DataAccess.Excel;
    using DevExpress.DataAccess.Sql;
    using DevExpress.Data;
    using DevExpress.DataAccess.Web;
    using DevExpress.Data.Filtering;
    using DevExpress.DataAccess.Native.Sql;
    using DevExpress.Utils;

    /// <summary>
    /// Provides the capability to configure an instance of the ASPxDashboard control, specified via the DashboardConfigurator.Default property.
    /// </summary>
    public class DashboardConfigurator : IDashboardServiceProvider, IExportDocumentCustomizationService, IDataEventsProvider, IFillDataSourceEventsProvider, IDataSourceKeyEventsProvider, IServiceDataConnectionParametersProvider, IServiceCustomParametersProvider, ICustomPaletteProvider, IDataSourceLifeCycleConfigurator, IDataServiceConfigurator, ICustomizeItemDataCalculationService, IDashboardCustomizationService, IDashboardCustomizationProvider, Native.IClientTrustLevelVerification, Native.IDataSourceWizardCustomizationProvider
    {
        /// <summary>
        /// The public constructor keeps this empty consumer. Only the internal constructor replaces
        /// it, and that constructor leaves the dashboard and data source storages unset.
        /// </summary>
        readonly IDataSessionConsumer dataSessionConsumer = new EmptyDataSessionConsumer();
        static DashboardConfigurator defaultInstance;

        DashboardStorageContainer dashboardStorageContainer;

        IDataSourceWizardConnectionStringsProvider connectionStringProvider = new WizardConnectionStringsProvider();
        IDBSchemaProviderEx dbSchemaProvider = new DBSchemaProviderEx();
        /// <summary>
        /// This stays null until SetObjectDataSourceCustomFillService is called and is exposed
        /// unchanged through IFillDataSourceEventsProvider.
        /// </summary>
        IObjectDataSourceCustomFillService objectDataSourceCustomFillService;
        /// <summary>
        /// This is assigned only through IDashboardCustomizationProvider. While it is null, the
        /// customization calls below do nothing.
        /// </summary>
        IDashboardCustomizationService dashboardCustomizationService;
        /// <summary>
        /// The default creator can be replaced only through IDataSourceWizardCustomizationProvider.
        /// </summary>
        Native.ISqlDataSourceWizardServiceCreator sqlDataSourceWizardServiceCreator = new Native.DefaultSqlDataSourceWizardServiceCreator();

        IDashboardStateService stateService;

        /// <summary>
        /// Gets the default instance of the DashboardConfigurator class that can configure the ASPxDashboard control.
        /// </summary>
        public static DashboardConfigurator Default {
            get {
                // The instance is created lazily on first access and then shared by every caller
                // of Default. There is no locking around the null check.
                if(defaultInstance == null) {
                    defaultInstance = new DashboardConfigurator();
                }
                return defaultInstance;
            }
        }
        /// <summary>
        /// Specifies whether credentials are passed to a client or not.
        /// </summary>
        [DevExpressDashboardWebLocalizedDescription("DashboardConfiguratorPassCredentials")]
        public static bool PassCredentials { get; set; }

        /// <summary>
        /// Gets the dashboard storage.
        /// </summary>
        [DevExpressDashboardWebLocalizedDescription("DashboardConfiguratorDashboardStorage")]
        public IDashboardStorage DashboardStorage {
            get { return dashboardStorageContainer.CustomerStorage; }
        }

        /// <summary>
        /// Gets the data source storage.
        /// </summary>
        [DevExpressDashboardWebLocalizedDescription("DashboardConfiguratorDataSourceStorage")]
        public IDataSourceStorage DataSourceStorage { get; private set; }

        /// <summary>
        /// No dashboard storage is assigned here, so DashboardStorage and the storage services fail
        /// with a NullReferenceException until a SetDashboardStorage overload is called.
        /// </summary>
        internal DashboardConfigurator(IDataSessionConsumer dataSessionConsumer) {
            this.dataSessionConsumer = dataSessionConsumer;
        }

        /// <summary>
        /// Initializes a new instance of the DashboardConfigurator class with default settings.
        /// </summary>
        public DashboardConfigurator()
        {
            // Use only in-memory storage by default.
            // You may specify your own storage service.
            this.SetDashboardStorage(new DashboardInMemoryStorage());
            
            // Define the data source storage.
            this.DataSourceStorage = new DataSourceInMemoryStorage();
        }

        /// <summary>
        /// Specifies an <see cref="T:DevExpress.DashboardWeb.DashboardInMemoryStorage"/> to be used as a dashboard storage.
        /// </summary>
        /// <param name="inMemoryStorage">A <see cref="T:DevExpress.DashboardWeb.DashboardInMemoryStorage"/> instance that defines dashboards.</param>
        public void SetDashboardStorage(DashboardInMemoryStorage inMemoryStorage) {
            // The cast selects the IDashboardStorage overload. Without it, the call would bind
            // back to this method and recurse.
            SetDashboardStorage((IDashboardStorage)inMemoryStorage);
        }

        /// <summary>
        /// Specifies a <see cref="T:DevExpress.DashboardWeb.DashboardFileStorage"/> to be used as a dashboard storage.
        /// </summary>
        /// <param name="fileStorage">A <see cref="T:DevExpress.DashboardWeb.DashboardFileStorage"/> instance that specifies a folder for dashboards.</param>
        public void SetDashboardStorage(DashboardFileStorage fileStorage) {
            // The cast selects the IDashboardStorage overload rather than this one.
            SetDashboardStorage((IDashboardStorage)fileStorage);
        }

        /// <summary>
        /// Specifies a state storage where the server part of ASPxDashboard stores information about the current dashboard state.
        /// </summary>
        /// <param name="service">An implementation of the <see cref="IDashboardStateService"/> interface.</param>
        public void SetDashboardStateService(IDashboardStateService service)
        {
            stateService = service;
        }

        /// <summary>
        /// Specifies a custom dashboard storage.
        /// </summary>
        /// <param name="customStorage">An implementation of the <see cref="T:DevExpress.DashboardWeb.IDashboardStorage"/> interface.</param>
        public void SetDashboardStorage(IDashboardStorage customStorage) {
            // The whole container is rebuilt, so both storage services are recreated and always
            // wrap the same storage that DashboardStorage returns.
            dashboardStorageContainer = new DashboardStorageContainer(customStorage);
        }

        /// <summary>
        /// Specifies a custom dashboard storage.
        /// </summary>
        /// <param name="customStorage">An implementation of the <see cref="T:DevExpress.DashboardWeb.IEditableDashboardStorage"/> interface.</param>
        public void SetDashboardStorage(IEditableDashboardStorage customStorage) {
            // The cast avoids recursion into this overload. An editable storage is held like any
            // other storage.
            SetDashboardStorage((IDashboardStorage)customStorage);
        }

        /// <summary>
        /// Specifies an in-memory data source storage.
        /// </summary>
        /// <param name="inMemoryStorage">An implementation of the <see cref="T:DevExpress.DashboardWeb.DataSourceInMemoryStorage"/> class.</param>
        public void SetDataSourceStorage(DataSourceInMemoryStorage inMemoryStorage) {
            // The cast routes the call to the interface overload, the single place where
            // DataSourceStorage is assigned.
            SetDataSourceStorage((IDataSourceStorage)inMemoryStorage);
        }

        /// <summary>
        /// Specifies a custom data source storage.
        /// </summary>
        /// <param name="customStorage">An implementation of the <see cref="T:DevExpress.DashboardWeb.IDataSourceStorage"/> interface.</param>
        public void SetDataSourceStorage(IDataSourceStorage customStorage) {
            DataSourceStorage = customStorage;
        }
        /// <summary>
        /// Specifies a connection string provider that provides connection strings for all connections in a dashboard (independently of whether connection strings are specified in a configuration file).
        /// </summary>
        /// <param name="provider">A <see cref="T:DevExpress.DataAccess.Web.IDataSourceWizardConnectionStringsProvider"/> instance.</param>
        public void SetConnectionStringsProvider(IDataSourceWizardConnectionStringsProvider provider) {
            // Passing null turns off the connection name lookup in RaiseConfigureDataConnection.
            this.connectionStringProvider = provider;
        }
        /// <summary>
        /// This method is not intended to be used in your code. Use the <see cref="M:DevExpress.DashboardWeb.DashboardConfigurator.SetDBSchemaProvider(DevExpress.DataAccess.Sql.IDBSchemaProviderEx)">SetDBSchemaProvider(IDBSchemaProviderEx provider)</see> method instead.
        /// </summary>
        /// <param name="provider">A <see cref="T:DevExpress.DataAccess.Sql.IDBSchemaProvider"/> instance.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetDBSchemaProvider(IDBSchemaProvider provider) {
            // The plain provider is wrapped so the rest of the code works only with
            // IDBSchemaProviderEx.
            dbSchemaProvider = DBSchemaProviderExFactory.GetIDBSchemaProviderEx(provider, null);
        }
        /// <summary>
        /// Allows you to provide custom table list for the <b>New SQL Data Source</b> wizard and substitute queries for such tables with custom SQL queries.
        /// </summary>
        /// <param name="provider">A <see cref="T:DevExpress.DataAccess.Sql.IDBSchemaProviderEx"/> instance, which specifies the provider through which you can obtain and send information for tables.</param>
        public void SetDBSchemaProvider(IDBSchemaProviderEx provider) {
            dbSchemaProvider = provider;
        }
        public void SetObjectDataSourceCustomFillService(IObjectDataSourceCustomFillService objectDataSourceCustomFillService) {
            this.objectDataSourceCustomFillService = objectDataSourceCustomFillService;
        }
        IDashboardStorageService IDashboardServiceProvider.DashboardStorageService {
            // This exposes the service that validates credentials. The next property exposes the
            // one built to skip that validation.
            get { return dashboardStorageContainer.Service; }
        }
        IDashboardStorageService IDashboardServiceProvider.DashboardStorageServiceSkipCredentialsValidation {
            get { return dashboardStorageContainer.ServiceSkipCredentialsValidation; }
        }
        /// <summary>
        /// This stays null until SetDashboardStateService is called.
        /// </summary>
        IDashboardStateService IDashboardServiceProvider.DashboardStateService => stateService;
        IDataSourceStorage IDashboardServiceProvider.DataSourceStorage {
            get { return DataSourceStorage; }
        }
        IDBSchemaProviderEx IDashboardServiceProvider.DBSchemaProvider {
            get { return dbSchemaProvider; }
        }
        IDataSourceWizardConnectionStringsProvider IDashboardServiceProvider.ConnectionStringsProvider {
            get { return connectionStringProvider; }
        }
        IDataEventsProvider IDashboardServiceProvider.DataEventsProvider {
            // This object serves as its own data events, data service and trust verification
            // provider, so those callers reach the events declared below.
            get { return this; }
        }
        IDataServiceConfigurator IDashboardServiceProvider.DataServiceConfigurator {
            get { return this; }
        }
        Native.IClientTrustLevelVerification IDashboardServiceProvider.ClientTrustLevelVerification {
            get { return this; }
        }
        List<IParameter> IServiceCustomParametersProvider.CustomizeParameters(string dashboardId, List<IParameter> parameters) {
            IServiceCustomParametersProvider provider = dashboardStorageContainer.CustomerStorage as IServiceCustomParametersProvider;
            if(provider != null) {
                // The storage may rewrite the parameter list first. The CustomParameters handlers
                // then receive that rewritten list, and their args.Parameters becomes the result.
                parameters = provider.CustomizeParameters(dashboardId, parameters);
            }
            if(CustomParameters != null) {
                CustomParametersWebEventArgs args = new CustomParametersWebEventArgs(dashboardId, parameters);
                CustomParameters(this, args);
                return args.Parameters;
            }
            return parameters;
        }
        void IServiceDataConnectionParametersProvider.RaiseValidateCustomSql(string dashboardId, ValidateDashboardCustomSqlQueryEventArgs args) {
            // This check runs before the storage or any handler is consulted. While
            // AllowExecutingCustomSql is false, every custom SQL validation request throws, so no
            // ValidateCustomSqlQuery handler is reached.
            if(!AllowExecutingCustomSql)
                throw new Exception("The {0} data source has custom SQL queries that may lead to inadvertent or unauthorized modifications to your data/database structure. To allow executing custom SQL, set the DashboardConfigurator.AllowExecutingCustomSql property to true.");
            IServiceDataConnectionParametersProvider provider = dashboardStorageContainer.CustomerStorage as IServiceDataConnectionParametersProvider;
            if(provider != null) {
                provider.RaiseValidateCustomSql(dashboardId, args);
            }
            if(ValidateCustomSqlQuery != null) {
                ValidateCustomSqlQuery(this, new ValidateDashboardCustomSqlQueryWebEventArgs(args));
            }
        }
        bool IServiceDataConnectionParametersProvider.RaiseCustomAssemblyLoading(string dashboardId, string dataSourceName, string dataSourceComponentName, BeforeLoadCustomAssemblyEventArgs eventArgs) {
            bool allowLoading = eventArgs.AllowLoading;
            IServiceDataConnectionParametersProvider provider = dashboardStorageContainer.CustomerStorage as IServiceDataConnectionParametersProvider;
            if(provider != null) {
                // The storage's decision is passed to the event arguments as their starting
                // AllowLoading value, so handlers can see it and override it.
                allowLoading = provider.RaiseCustomAssemblyLoading(dashboardId, dataSourceName, dataSourceComponentName, eventArgs);
            }
            if(CustomAssemblyLoading != null) {
                CustomAssemblyLoadingWebEventArgs args = new CustomAssemblyLoadingWebEventArgs(dashboardId, dataSourceName, dataSourceComponentName, eventArgs.ContextName, eventArgs.AssemblyPath, allowLoading);
                CustomAssemblyLoading(this, args);
                return args.AllowLoading;
            }
            // With no handler attached, the storage's allowLoading result is returned, or the
            // original eventArgs.AllowLoading when there is no storage provider.
            return allowLoading;
        }
        
        object IServiceDataConnectionParametersProvider.RaiseDataLoading(string dashboardId, string dataSourceComponentName, string dataSourceName, IEnumerable<IParameter> parameters) {
            IServiceDataConnectionParametersProvider provider = dashboardStorageContainer.CustomerStorage as IServiceDataConnectionParametersProvider;
            object contextData = null;
            if(provider != null) {
                // Context data produced by the storage is handed to the DataLoading handlers
                // through args.Data. A handler can replace it, and it stays null when neither the
                // storage nor a handler supplies any.
                contextData = provider.RaiseDataLoading(dashboardId, dataSourceComponentName, dataSourceName, parameters);
            }
            if(DataLoading != null) {
                DataLoadingWebEventArgs args = new DataLoadingWebEventArgs(dashboardId, dataSourceComponentName, dataSourceName, parameters) { Data = contextData };
                DataLoading(this, args);
                return args.Data;
            }
            return contextData;
        }
        
        DataConnectionParametersBase IServiceDataConnectionParametersProvider.RaiseConfigureDataConnection(string dashboardId, string connectionName, string dataSourceName, DataConnectionParametersBase parameters) {
            // A connection name known to the connection strings provider replaces the parameters
            // stored with the dashboard. The storage and the ConfigureDataConnection handlers then
            // run in that order, each seeing and able to replace the previous result. A null name
            // or a null provider skips the lookup.
            if(this.connectionStringProvider != null && connectionName != null && this.connectionStringProvider.GetConnectionDescriptions().ContainsKey(connectionName)) {
                parameters = this.connectionStringProvider.GetDataConnectionParameters(connectionName);
            }
            IServiceDataConnectionParametersProvider provider = dashboardStorageContainer.CustomerStorage as IServiceDataConnectionParametersProvider;
            if(provider != null) {
                parameters = provider.RaiseConfigureDataConnection(dashboardId, connectionName, dataSourceName, parameters);
            }
            if(ConfigureDataConnection != null) {
                ConfigureDataConnectionWebEventArgs args = new ConfigureDataConnectionWebEventArgs(dashboardId, connectionName, dataSourceName, parameters);
                ConfigureDataConnection(this, args);
                return args.ConnectionParameters;
            }
            return parameters; 

        }
        DataConnectionParametersBase IServiceDataConnectionParametersProvider.RaiseHandleConnectionError(string dashboardId, string dataSourceName, ConnectionErrorEventArgs args) {
            DataConnectionParametersBase parameters = args.ConnectionParameters;
            IServiceDataConnectionParametersProvider provider = dashboardStorageContainer.CustomerStorage as IServiceDataConnectionParametersProvider;
            if(provider != null) {
                parameters = provider.RaiseHandleConnectionError(dashboardId, dataSourceName, args);
            }
            if(ConnectionError != null) {
                // The wrapper starts from the storage's Handled and Cancel flags and the
                // parameters it returned, so a handler sees earlier decisions. Its Handled, Cancel
                // and ConnectionParameters values are then copied back onto the original
                // arguments, which the caller reads after this returns.
                ConnectionErrorWebEventArgs eventArgs = new ConnectionErrorWebEventArgs(dashboardId, dataSourceName, args.ConnectionName, parameters, args.Exception) { Handled = args.Handled, Cancel = args.Cancel };
                ConnectionError(this, eventArgs);
                args.Handled = eventArgs.Handled;
                args.Cancel = eventArgs.Cancel;
                args.ConnectionParameters = eventArgs.ConnectionParameters;
                parameters = eventArgs.ConnectionParameters;
            }
            // The result is the handler's parameters when a handler is attached. Otherwise the
            // value the storage returned, or the incoming parameters, is what comes back.
            return parameters;
        }
        CriteriaOperator IServiceDataConnectionParametersProvider.RaiseCustomFilterExpression(string dashboardId, DataAccess.CustomFilterExpressionEventArgs eventArgs) {
            IServiceDataConnectionParametersProvider provider = dashboardStorageContainer.CustomerStorage as IServiceDataConnectionParametersProvider;
            if(provider != null) {
                // The storage's filter is written back into eventArgs before the web arguments are
                // built, so it becomes the starting FilterExpression. It is returned unchanged
                // when no CustomFilterExpression handler is attached.
                eventArgs.FilterExpression = provider.RaiseCustomFilterExpression(dashboardId, eventArgs);
            }
            // These arguments are built even with no handler attached, because the returned filter
            // is read from them.
            CustomFilterExpressionWebEventArgs args = new CustomFilterExpressionWebEventArgs(dashboardId, eventArgs.DataSourceComponentName, eventArgs.DataSourceName, eventArgs.TableName) { FilterExpression = eventArgs.FilterExpression };
            if(CustomFilterExpression != null) {
                CustomFilterExpression(this, args);
            }
            return args.FilterExpression;
        }
        void IServiceDataConnectionParametersProvider.RaiseDataLoadingError(string dashboardId, DataLoadingErrorEventArgs eventArgs) {
            // Data loading errors go only to the storage. No public event is raised for them here.
            IServiceDataConnectionParametersProvider provider = dashboardStorageContainer.CustomerStorage as IServiceDataConnectionParametersProvider;
            if(provider != null) {
                provider.RaiseDataLoadingError(dashboardId, eventArgs);
            }
        }
        void IServiceDataConnectionParametersProvider.RaiseExcelDataSourceBeforeFill(string dashboardId, string dataSourceComponentName, string dataSourceName, BeforeFillEventArgs e) {
            if(ExcelDataSourceBeforeFill != null) {
                // Only handlers see this call. The dashboard storage is not consulted for Excel
                // fills.
                ExcelDataSourceBeforeFill(this, new ExcelDataSourceBeforeFillWebEventArgs(dashboardId, dataSourceComponentName, dataSourceName, e));
            }
        }
        TimeSpan IDataSourceLifeCycleConfigurator.GetRefreshTimeout(string dashboardId, string dataSourceId, string queryName, TimeSpan defaultRefreshTimeout) {
            // The arguments are created before the handler check so the default timeout comes back
            // unchanged when no one handles the event.
            ConfigureDataReloadingTimeoutWebEventArgs args = new ConfigureDataReloadingTimeoutWebEventArgs(dashboardId, dataSourceId, queryName, defaultRefreshTimeout);
            if(ConfigureDataReloadingTimeout != null) {
                ConfigureDataReloadingTimeout(this, args);
            }
            return args.DataReloadingTimeout;
        }
        void ICustomPaletteProvider.RequestCustomPalette(string dashboardId, CustomPaletteEventArgs eventArgs) {
            if(CustomPalette != null) {
                // A palette is supplied only by handlers. The storage is not consulted.
                CustomPalette(this, new CustomPaletteWebEventArgs(dashboardId, eventArgs));
            }
        }
        bool ICustomizeItemDataCalculationService.GetCalculateAllTotals(string dashboardId, string itemId) {
            // CalculateAllTotals keeps whatever default the arguments start with when no handler
            // is attached.
            ConfigureItemDataCalculationWebEventArgs args = new ConfigureItemDataCalculationWebEventArgs(dashboardId, itemId);
            if(ConfigureItemDataCalculation != null) {
                ConfigureItemDataCalculation(this, args);
            }
            return args.CalculateAllTotals;
        }
        public event ConfigureDataConnectionWebEventHandler ConfigureDataConnection;
        public event DataLoadingWebEventHandler DataLoading;
        public event ConnectionErrorWebEventHandler ConnectionError;
        public event ValidateDashboardCustomSqlQueryWebEventHandler ValidateCustomSqlQuery;
        public event CustomAssemblyLoadingWebEventHandler CustomAssemblyLoading;

        /// <summary>
        /// Allows you to specify whether data sources that contain custom SQL queries are allowed to be executed.
        /// </summary>
        public bool AllowExecutingCustomSql { get; set; }

        /// <summary>
        /// Allows you to use query parameters in the dashboard and provide the parameters collection.
        /// </summary>
        public event CustomParametersWebEventHandler CustomParameters;
        IObjectDataSourceCustomFillService IFillDataSourceEventsProvider.CustomObjectDataSourceFillService {
            get {
                return objectDataSourceCustomFillService;
            }
        }
        IDBSchemaProviderEx IFillDataSourceEventsProvider.DbSchemaProviderEx {
            get { return dbSchemaProvider; }
        }
        IServiceDataConnectionParametersProvider IFillDataSourceEventsProvider.DataConnectionParametersProvider {
            get {
                return this;
            }
        }
        IServiceCustomParametersProvider IDataSourceKeyEventsProvider.CustomParametersProvider {
            get { return this; }
        }

        IDataSessionConsumer IDataSourceKeyEventsProvider.DataSessionConsumer {
            get { return dataSessionConsumer; }
        }
        IDataSourceLifeCycleConfigurator IDataEventsProvider.LifeCycleConfigurator {
            get { return this; }
        }

        #region ICustomizeItemDataCalculation implementation
        ICustomPaletteProvider IDataServiceConfigurator.CustomPaletteProvider {
            get { return this;}
        }
        ICustomizeItemDataCalculationService IDataServiceConfigurator.CustomizeItemDataCalculationService {
            get { return this; }
        }
        IExportDocumentCustomizationService IDataServiceConfigurator.ExportDocumentCustomizationService {
            get { return this; }
        }
        IDashboardCustomizationService IDataServiceConfigurator.DashboardCustomizationService {
            get { return this; }
        }
        /// <summary>
        /// Occurs before a dashboard document is exported. This event enables you to customize the Document Options and Document Properties sections of the Export Settings dialog.
        /// </summary>
        public event CustomizeExportDocumentWebEventHandler CustomizeExportDocument;
        /// <summary>
        /// Occurs before a dashboard document is exported. This event enables you to configure export options.
        /// </summary>
        public event BeforeExportDocumentWebEventHandler BeforeExportDocument;
        /// <summary>
        /// Occurs when a dashboard item is exported.
        /// </summary>
        public event CustomExportWebEventHandler CustomExport;
        void IExportDocumentCustomizationService.OnCustomExport(string dashboardId, CustomExportEventArgs args) {
            if(CustomExport != null) {
                CustomExport(this, new CustomExportWebEventArgs(dashboardId, args));
            }
        }
        void IExportDocumentCustomizationService.OnCustomizeExportDocument(string dashboardId, CustomizeExportDocumentEventArgs args) {
            if(CustomizeExportDocument != null) {
                CustomizeExportDocument(this, new CustomizeExportDocumentWebEventArgs(dashboardId, args));
            }
        }
        void IExportDocumentCustomizationService.OnBeforeExportDocument(string dashboardId, BeforeExportDocumentEventArgs args) {
            if(BeforeExportDocument != null) {
                BeforeExportDocument(this, new BeforeExportDocumentWebEventArgs(dashboardId, args));
            }
        }
        /// <summary>
        /// Occurs when a palette is requested for dashboard items. This event enables you to provide a custom palette.
        /// </summary>
        public event CustomPaletteWebEventHandler CustomPalette;
        /// <summary>
        /// Occurs when dashboard item data is retrieved. This event enables you to specify whether all totals are needed for each dimension in a dashboard item.
        /// </summary>
        public event ConfigureItemDataCalculationWebEventHandler ConfigureItemDataCalculation;
        #endregion

        /// <summary>
        /// Allows you to provide a custom filter expression for a data table.
        /// </summary>
        public event CustomFilterExpressionWebEventHandler CustomFilterExpression;
        void IDashboardCustomizationService.CustomizeDataSourceOnDataRequest(CustomizeDataSourceEventArgs args) {
            // Calls are forwarded only when a customization service has been set. Otherwise the
            // arguments are left unchanged.
            if(dashboardCustomizationService != null) {
                dashboardCustomizationService.CustomizeDataSourceOnDataRequest(args);
            }
        }
        void IDashboardCustomizationService.CustomizeFieldList(CustomizeFieldListEventArgs fieldListEventArgs) {
            if(dashboardCustomizationService != null) {
                dashboardCustomizationService.CustomizeFieldList(fieldListEventArgs);
            }
        }
        void IDashboardCustomizationProvider.SetDashboardCustomizationService(IDashboardCustomizationService customizationService) {
            dashboardCustomizationService = customizationService;
        }
        void IDashboardCustomizationService.CustomizeDashboardItemOnDataRequest(CustomizeDashboardItemEventArgs args) {
            if(dashboardCustomizationService != null) {
                dashboardCustomizationService.CustomizeDashboardItemOnDataRequest(args);
            }
        }
        /// <summary>
        /// Occurs when the server needs information on whether a client-side Dashboard viewer should be initialized in a secured context.
        /// </summary>
        public event VerifyClientTrustLevelEventHandler VerifyClientTrustLevel;
        bool Native.IClientTrustLevelVerification.IsFullTrustLevel() {
            // The arguments are created before the handler check. Full trust is reported only if a
            // handler sets ClientTrustLevel to Full, so with no handler attached the result
            // depends on the default that VerifyClientTrustLevelEventArgs starts with.
            VerifyClientTrustLevelEventArgs e = new VerifyClientTrustLevelEventArgs();
            if(VerifyClientTrustLevel != null) {
                VerifyClientTrustLevel(this, e);
            }
            return e.ClientTrustLevel == ClientTrustLevel.Full;
        }
        /// <summary>
        /// Occurs when the data reloading timeout of a data source is requested. This event enables you to change the timeout.
        /// </summary>
        public event ConfigureDataReloadingTimeoutWebEventHandler ConfigureDataReloadingTimeout;
        /// <summary>
        /// Occurs before an Excel sheet is filled with data. This event enables you to configure a full path to an Excel file, specifying a document range and other import options.
        /// </summary>
        public event ExcelDataSourceBeforeFillWebEventHandler ExcelDataSourceBeforeFill;
        void Native.IDataSourceWizardCustomizationProvider.SetSqlDataSourceWizardServiceCreator(Native.ISqlDataSourceWizardServiceCreator creator) {
            sqlDataSourceWizardServiceCreator = creator;
        }
        Native.ISqlDataSourceWizardServiceCreator IDashboardServiceProvider.SqlDataSourceWizardServiceCreator {
            get { return sqlDataSourceWizardServiceCreator; }
        }
        /// <summary>
        /// Ties a storage to the two services built from it, so that replacing the storage replaces
        /// all three together.
        /// </summary>
        class DashboardStorageContainer
        {
            public IDashboardStorage CustomerStorage { get; private set; }
            public Native.IDashboardStorageService Service { get; private set; }
            public Native.IDashboardStorageService ServiceSkipCredentialsValidation { get; private set; }
            /// <summary>
            /// One service is built with credential validation and one without. Both wrap the same
            /// storage instance.
            /// </summary>
            public DashboardStorageContainer(IDashboardStorage customerStorage) {
                CustomerStorage = customerStorage;
                Service = DashboardStorageService.NewService(customerStorage);
                ServiceSkipCredentialsValidation = DashboardStorageService.NewServiceSkipCredentialsValidation(customerStorage);
            }
        }
    }
}
