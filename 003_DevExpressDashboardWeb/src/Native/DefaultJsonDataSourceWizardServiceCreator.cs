/*
 * Default creator for the JSON data source wizard service. Each call passes the URL resolver,
 * connection storage and JSON source configuration service straight to a new
 * JsonDataSourceWizardService.
 */
using DevExpress.DataAccess.Native.Json;
using DevExpress.DataAccess.Native.Web;
using DevExpress.DataAccess.Web;
using DevExpress.Utils;

namespace DevExpress.DashboardWeb.Native {
    public class DefaultJsonDataSourceWizardServiceCreator : IJsonDataSourceWizardServiceCreator {
        public JsonDataSourceWizardService CreateJsonDataSourceWizardService(UrlResolver urlResolver, IDataSourceWizardJsonConnectionStorage jsonConnectionStorageService, IConfigureJsonSourceService configureJsonSourceService) {
            return new JsonDataSourceWizardService(urlResolver, jsonConnectionStorageService, configureJsonSourceService);
        }
    }
}
