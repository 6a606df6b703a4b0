/*
 * Routes dashboard web requests to service adapters by action name and HTTP method, returning each
 * adapter's string result. The constructor builds one adapter factory from the service provider,
 * with Web Forms JSON serialization and data protection, and every request creates a fresh adapter
 * from it. Execute splits the path into an action and arguments, then picks the GET or POST
 * branch. Export takes a separate route: callers test IsExportOperation, then call PerformExport,
 * which writes a file to the response.
 */
using System;
using System.Collections.Specialized;
using System.Linq;

namespace DevExpress.DashboardWeb.Native {
	public class ActionExecutor {
		readonly AdaptersFactory factory;
		public ActionExecutor(IDashboardServiceProvider serviceProvider) {
			factory = new AdaptersFactory(serviceProvider, new WebFormsJsonSerializer(), new WebFormsDataProtectionService());
		}
		public static bool IsExportOperation(string action) {
			return action == "PerformExportAction";
		}
		/// <summary>
		/// The stream is disposed only after it has been written to the response, so it must stay
		/// open until then.
		/// </summary>
		public void PerformExport(string exportData) {
			var exportInfo = factory.CreateDataServiceAdapter().GetExportData(exportData);
			DevExpress.Web.Internal.HttpUtils.WriteFileToResponse(null, exportInfo.Stream, exportInfo.FileName, true, exportInfo.FileFormat, exportInfo.ContentType, false);
			exportInfo.Stream.Dispose();
		}
		public string Execute(string actionPath, string method, NameValueCollection queryValues, Func<string> getRequestBody) {
			// For example, "DashboardAction/abc" gives action "DashboardAction" and args ["abc"],
			// while a path with no slash gives empty args.
			var pathParts = actionPath.Split('/');
			var action = pathParts[0];
			var args = pathParts.Skip(1).ToArray();
			// Method and action comparisons are exact and case-sensitive, so "get" matches neither
			// branch.
			if(method == "GET") {
				switch(action) {
					case "GetDashboardsAction":
						return factory.CreateDashboardStorageAdapter().GetDashboards();
					case "GetDataSourcesAction":
						return factory.CreateDataSourceRepositoryAdapter().GetDataSources();
					case "DashboardAction":
						return factory.CreateDashboardStorageAdapter().LoadDashboard(args[0]);
					case "DashboardItemGetAction":
						var dashboardId = queryValues["dashboardId"];
						var itemId = queryValues["itemId"];
						// Every other query key becomes a parameter, so the routing keys are not
						// passed on as dashboard parameters.
						var parameters = queryValues.AllKeys.Where(key => key != "dashboardId" && key != "itemId" && key != "action")
														  .ToDictionary(key => key, key => queryValues[key]);
						return factory.CreateDataServiceAdapter().GetItemData(dashboardId, itemId, parameters);
					case "GetConnectionStringsAction":
						return factory.CreateDataSourceWizardAdapter().GetConnectionStrings();
				}
			} else if (method == "POST") {
				switch(action) {
					case "GetDashboardsAction":
						// On POST, the same action name creates a dashboard from the body instead
						// of listing dashboards.
						return factory.CreateDashboardStorageAdapter().CreateNewDashboard(getRequestBody());
					case "DashboardAction":
						return factory.CreateDashboardStorageAdapter().SaveDashboard(args[0], getRequestBody());
					case "DashboardItemPostAction":
						// Unlike the GET variant, this one reads the dashboard, the item and the
						// parameters from the request body.
						return factory.CreateDataServiceAdapter().GetItemData(getRequestBody());
					case "ConvertItemAction":
						return factory.CreateDesignerReadyDataServiceAdapter().GetConvertedItem(getRequestBody());
					case "FieldListAction":
						return factory.CreateDesignerReadyDataServiceAdapter().GetFieldList(getRequestBody());
					case "ParameterValuesAction":
						return factory.CreateDataServiceAdapter().GetParameterValues(getRequestBody());
					case "DimensionUniqueValuesAction":
						return factory.CreateDesignerReadyDataServiceAdapter().GetDimensionUniqueValues(getRequestBody());
					case "DimensionFilterItemsAction":
						return factory.CreateDesignerReadyDataServiceAdapter().GetDimensionFilterItems(getRequestBody());
					case "DimensionFilterStringAction":
						return factory.CreateDesignerReadyDataServiceAdapter().GetDimensionFilterString(getRequestBody());
					case "GetColoringSchemeAction":
						return factory.CreateDesignerReadyDataServiceAdapter().GetColoringScheme(getRequestBody());
					case "GetDashboardPaletteAction":
						return factory.CreateDesignerReadyDataServiceAdapter().GetDashboardPalette(getRequestBody());
					case "GetUnderlyingDataAction":
						return factory.CreateDataServiceAdapter().GetUnderlyingData(getRequestBody());
					case "GetMapShapeFileAction":
						return factory.CreateDataServiceAdapter().GetMapShapeFile(getRequestBody());
					case "DataSourceWizardAction":
						return factory.CreateDataSourceWizardAdapter().Execute(getRequestBody());
				}
			}
			// Reached for an unknown action or a method other than GET or POST.
			throw new NotSupportedException();
		}
	}
}
