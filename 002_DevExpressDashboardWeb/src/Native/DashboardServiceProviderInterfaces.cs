/*
 * Contracts through which the web control reaches its services. One provider exposes dashboard and
 * data source storage, state, database schema, connection strings, data events, data service
 * configuration, the trust check and the SQL wizard creator. IDashboardStorageService differs from
 * IDashboardStorage in two ways: it reports whether adding is supported, and its save method takes
 * the XML before the id.
 */
using System.Collections.Generic;
using DevExpress.DashboardCommon;
using DevExpress.Data;
using System.Xml.Linq;
using System.CodeDom.Compiler;
using DevExpress.DataAccess.Web;
using System.Web.UI;
using DevExpress.DataAccess.Sql;
using DevExpress.DashboardCommon.Native.DashboardRestfulService;
using DevExpress.DataAccess.Native.Web;
using DevExpress.Data.Native;
using DevExpress.DataAccess.Connection;
using DevExpress.DataAccess;

namespace DevExpress.DashboardWeb.Native {
    public interface IDashboardServiceProvider {
        IDashboardStorageService DashboardStorageService { get; }
        /// <summary>
        /// Same contract as DashboardStorageService; which implementation sits behind each is up to
        /// the provider.
        /// </summary>
        IDashboardStorageService DashboardStorageServiceSkipCredentialsValidation { get; }
        IDataSourceStorage DataSourceStorage { get; }
        IDashboardStateService DashboardStateService { get; }
        IDBSchemaProviderEx DBSchemaProvider { get; }
        IDataSourceWizardConnectionStringsProvider ConnectionStringsProvider { get; }
        IDataEventsProvider DataEventsProvider { get; }
        IDataServiceConfigurator DataServiceConfigurator { get; }
        IClientTrustLevelVerification ClientTrustLevelVerification { get; }
        ISqlDataSourceWizardServiceCreator SqlDataSourceWizardServiceCreator { get; }
    }
    public interface ISqlDataSourceWizardServiceCreator {
        SqlDataSourceWizardService CreateSqlDataSourceWizardService(SqlDataSourceWizardServiceContext context);
    }
    public interface IDataSourceWizardCustomizationProvider {
        void SetSqlDataSourceWizardServiceCreator(ISqlDataSourceWizardServiceCreator creator);
    }
    public interface IDashboardStorageService {
        /// <summary>
        /// Lets a caller check before calling AddDashboard, since the plain storage contract has no
        /// add method.
        /// </summary>
        bool IsAddSupported { get; }
        IEnumerable<DashboardInfo> GetAvailableDashboardsInfo();
        XDocument LoadDashboard(string dashboardID);
        string AddDashboard(XDocument dashboard, string dashboardName);
        void SaveDashboard(XDocument dashboard, string dashboardID);
    }
    public interface IDataProtectionService {
        /// <summary>
        /// Both take an element and return nothing, so any result has to be written into the given
        /// element.
        /// </summary>
        void Protect(XElement element);
        void Unprotect(XElement element);
    }
    public interface IClientTrustLevelVerification {        
        bool IsFullTrustLevel();
    }
}
