/*
 * Builds the adapters that serve dashboard web requests, each wired to services from the shared
 * service provider plus the JSON serializer and data protection service given at construction.
 * Every factory method calls ClientTrustLevelVerification.IsFullTrustLevel() at call time, not at
 * construction, so a change in that answer affects the next adapter created. When the check fails,
 * data source storage, the designer data service and the data source wizard throw
 * DashboardRestrictedModeException. Dashboard storage and the plain data service still return an
 * adapter in that case.
 */
using DevExpress.DashboardCommon.Native.DashboardRestfulService;

namespace DevExpress.DashboardWeb.Native {
    public class AdaptersFactory {
        readonly IDashboardServiceProvider serviceProvider;
        readonly IJsonSerializer jsonSerializer;
        readonly IDataProtectionService dataProtectionService;
        public AdaptersFactory(IDashboardServiceProvider serviceProvider, IJsonSerializer jsonSerializer, IDataProtectionService dataProtectionService) {
            this.serviceProvider = serviceProvider;
            this.jsonSerializer = jsonSerializer;
            this.dataProtectionService = dataProtectionService;
        }
        
        /// <summary>
        /// Never throws on trust level; the check's result is passed to the storage adapter as a
        /// flag.
        /// </summary>
        public DashboardStorageAdapter CreateDashboardStorageAdapter() {
            return new DashboardStorageAdapter(serviceProvider.DashboardStorageService, jsonSerializer, dataProtectionService, 
                serviceProvider.DashboardStateService, serviceProvider.ClientTrustLevelVerification.IsFullTrustLevel());
        }
        
        public DataSourceStorageAdapter CreateDataSourceRepositoryAdapter() {
            if(serviceProvider.ClientTrustLevelVerification.IsFullTrustLevel())
                return new DataSourceStorageAdapter(serviceProvider.DataSourceStorage, dataProtectionService);
            throw new DashboardRestrictedModeException();
        }

        /// <summary>
        /// The declared return type is the base class. On full trust the instance is a
        /// DataServiceAdapter with the extra designer methods; otherwise it is a
        /// RestrictedDataServiceAdapter built without the data protection service.
        /// </summary>
        public RestrictedDataServiceAdapter CreateDataServiceAdapter() {
            // A new DataService is created on every call, always over the single
            // DataServer.Instance.
            DataService dataService = new DataService(DevExpress.DashboardCommon.Native.DashboardRestfulService.DataServer.Instance, serviceProvider.DataEventsProvider, serviceProvider.DataServiceConfigurator);
            if(serviceProvider.ClientTrustLevelVerification.IsFullTrustLevel())
                return new DataServiceAdapter(serviceProvider.DashboardStorageService.LoadDashboard, dataService, jsonSerializer, dataProtectionService);
            return new RestrictedDataServiceAdapter(serviceProvider.DashboardStorageService.LoadDashboard, dataService, jsonSerializer);
        }
        
        /// <summary>
        /// Unlike CreateDataServiceAdapter, this throws instead of falling back, so the caller gets
        /// the full adapter type directly.
        /// </summary>
        public DataServiceAdapter CreateDesignerReadyDataServiceAdapter() {
            if(!serviceProvider.ClientTrustLevelVerification.IsFullTrustLevel())
                throw new DashboardRestrictedModeException();

            DataService dataService = new DataService(DevExpress.DashboardCommon.Native.DashboardRestfulService.DataServer.Instance, serviceProvider.DataEventsProvider, serviceProvider.DataServiceConfigurator);
            return new DataServiceAdapter(serviceProvider.DashboardStorageService.LoadDashboard, dataService, jsonSerializer, dataProtectionService);
        }

        public DataSourceWizardAdapter CreateDataSourceWizardAdapter() {
            if(serviceProvider.ClientTrustLevelVerification.IsFullTrustLevel())
                return new DataSourceWizardAdapter(serviceProvider.SqlDataSourceWizardServiceCreator, ((IFillDataSourceEventsProvider)serviceProvider.DataEventsProvider).DataConnectionParametersProvider, serviceProvider.DBSchemaProvider, serviceProvider.ConnectionStringsProvider, jsonSerializer);
            throw new DashboardRestrictedModeException();
        }
    }
}
