/*
 * Declares the contracts the dashboard web layer depends on, with no implementation in this file.
 * They cover dashboard storage over XDocument, in-place protection of XElement content, a
 * trust-level check, JSON conversion, and factories for the SQL, JSON and object data source
 * wizard services. IDashboardServiceProvider gathers these and related data-access services behind
 * read-only properties, so a caller reaches every service through one provider object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using DevExpress.DataAccess.Native.Json;
using DevExpress.DataAccess.Native.ObjectBinding;
using DevExpress.DataAccess.Native.Web;
using DevExpress.DataAccess.Web;
using DevExpress.Utils;
namespace DevExpress.DashboardWeb.Native {
    /// <summary>
    /// Dashboards travel as XDocument in both directions. Check IsAddSupported before calling
    /// AddDashboard. Unlike SaveDashboard, AddDashboard takes a name instead of an existing
    /// dashboardID and returns a string.
    /// </summary>
    public interface IDashboardStorageService {
        bool IsAddSupported { get; }
        IEnumerable<DashboardInfo> GetAvailableDashboardsInfo();
        XDocument LoadDashboard(string dashboardID);
        string AddDashboard(XDocument dashboard, string dashboardName);
        void SaveDashboard(XDocument dashboard, string dashboardID);
    }

    /// <summary>
    /// Both methods return void, so any effect has to land on the passed XElement itself or be kept
    /// elsewhere; nothing is handed back to the caller.
    /// </summary>
    public interface IDataProtectionService {
        void Protect(XElement element);
        void Unprotect(XElement element);
    }

    public interface IClientTrustLevelVerification {
        bool IsFullTrustLevel();
    }

    public interface IDashboardServiceProvider {
        IDashboardStorageService DashboardStorageService { get; }
        /// <summary>
        /// This is a second IDashboardStorageService beside DashboardStorageService with the same
        /// contract, so the choice of property is the only difference visible here.
        /// </summary>
        IDashboardStorageService DashboardStorageServiceSkipCredentialsValidation { get; }
        IDataSourceStorage DataSourceStorage { get; }
        IDashboardStateService DashboardStateService { get; }
        DevExpress.DataAccess.Sql.IDBSchemaProviderEx DBSchemaProvider { get; }
        IDataSourceWizardConnectionStringsProvider ConnectionStringsProvider { get; }
        DevExpress.DashboardCommon.Native.DashboardRestfulService.IDataEventsProvider DataEventsProvider { get; }
        DevExpress.DashboardCommon.Native.DashboardRestfulService.IDataServiceConfigurator DataServiceConfigurator { get; }
        IClientTrustLevelVerification ClientTrustLevelVerification { get; }
        ISqlDataSourceWizardServiceCreator SqlDataSourceWizardServiceCreator { get; }
        IJsonDataSourceWizardServiceCreator JsonDataSourceWizardServiceCreator { get; }
        IObjectDataSourceWizardServiceCreator ObjectDataSourceWizardServiceCreator { get; }
        IDataSourceWizardConnectionStringsStorage ConnectionStringsStorage { get; }
        IObjectDataSourceWizardSettings ObjectDataSourceWizardSettings { get; }
    }

    /// <summary>
    /// JsonToObject returns a plain object that callers must cast. JsonToHashtable parses the same
    /// kind of input into a non-generic Hashtable.
    /// </summary>
    public interface IJsonSerializer {
        string ObjectToJson(object value);
        object JsonToObject(string json);
        Hashtable JsonToHashtable(string json);
    }

    /// <summary>
    /// Only the SQL wizard creator can be replaced through this interface; it has no setter for the
    /// JSON or object creators.
    /// </summary>
    public interface IDataSourceWizardCustomizationProvider {
        void SetSqlDataSourceWizardServiceCreator(ISqlDataSourceWizardServiceCreator creator);
    }

    public interface ISqlDataSourceWizardServiceCreator {
        SqlDataSourceWizardService CreateSqlDataSourceWizardService(SqlDataSourceWizardServiceContext context);
    }

    public interface IObjectDataSourceWizardServiceCreator {
        /// <summary>
        /// The caller supplies the type provider and the validation, member filter and constructor
        /// filter services on each call, so the wizard service is built from whatever parts that
        /// call passes.
        /// </summary>
        ObjectDataSourceWizardService CreateObjectDataSourceWizardService(IObjectDataSourceWizardTypeProvider typeProvider, IObjectDataSourceWizardValidationService validationService, IObjectDataSourceMemberFilterService filterMemberService, IObjectDataSourceConstructorFilterService ctorFilterService);
    }

    public interface IJsonDataSourceWizardServiceCreator {
        /// <summary>
        /// The URL resolver, JSON connection storage and JSON source configuration service are
        /// passed in per call rather than held by the creator.
        /// </summary>
        JsonDataSourceWizardService CreateJsonDataSourceWizardService(UrlResolver urlResolver, IDataSourceWizardJsonConnectionStorage jsonConnectionStorageService, IConfigureJsonSourceService configureJsonSourceService);
    }
}
