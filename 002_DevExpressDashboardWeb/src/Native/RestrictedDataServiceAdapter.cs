/*
 * Answers client data requests for dashboards. Each public method parses a JSON request into a
 * Hashtable and pulls the dashboard ID and other fields. It then fetches the dashboard XML through
 * the supplied delegate or an overridable hook, calls the DataService, and serializes the result
 * back to JSON. Export returns a stream wrapper instead of JSON. The dashboard XML is fetched anew
 * on every request, and nothing is cached here.
 */
using DevExpress.DashboardCommon;
using DevExpress.DashboardCommon.Native.DashboardRestfulService;
using DevExpress.DashboardCommon.Service;
using DevExpress.DashboardExport;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess.ConnectionParameters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.DashboardCommon.Native;

namespace DevExpress.DashboardWeb.Native {
    public class RestrictedDataServiceAdapter
    {
        readonly IJsonSerializer jsonSerializer;
        readonly DataService dataService;
        /// <summary>
        /// Maps a dashboard ID to its XML and is called once per request.
        /// </summary>
        readonly Func<string, XDocument> getDashboardXML;

        protected DataService DataService {
            get {
                return dataService;
            }
        }
        protected IJsonSerializer JsonSerializer {
            get {
                return jsonSerializer;
            }
        }
        public RestrictedDataServiceAdapter(Func<string, XDocument> getDashboardXML, DataService dataService, IJsonSerializer jsonSerializer) {
            this.getDashboardXML = getDashboardXML;
            this.dataService = dataService;
            this.jsonSerializer = jsonSerializer;
            // Each construction calls this static setter to limit URL access to web URLs only.
            UrlAccessSecurityLevelSetting.SafeSetSecurityLevel(UrlAccessSecurityLevel.WebUrlsOnly);
        }
        /// <summary>
        /// Overridable source of the dashboard XML. The base version ignores the raw JSON and reads
        /// the dashboardId field; if that field is missing, ToString throws NullReferenceException.
        /// </summary>
        protected virtual XDocument GetDashboardFromJson(string requestJson, Hashtable requestHashtable) {
            var dashboardId = requestHashtable["dashboardId"].ToString();
            return getDashboardXML(dashboardId);
        }
        protected virtual XElement GetDataSourceFromJson(string requestJson, Hashtable requestHashtable) {
            var dashboardId = requestHashtable["dashboardId"].ToString();
            var dataSourceId = requestHashtable["dataSourceId"].ToString();
            var dashboardDocument = getDashboardXML(dashboardId);
            // Rebuilds the dashboard from XML only to create the requested data source, then
            // serializes just that data source to an element.
            IDataSourceFactory dataSourceFactory = new OnSpotDashboardFactory(dashboardDocument, null);
            var dataSource = dataSourceFactory.CreateDataSource(dashboardId, dataSourceId);
            return dataSource.SaveToXml();
        }
        public string GetItemData(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            var dashboardId = requestHashtable["dashboardId"].ToString();
            var componentName = (string)requestHashtable["itemId"];
            var queryHashtable = (Hashtable)requestHashtable["query"];
            // A request without a query field gets an empty StateModel instead of failing.
            var state = queryHashtable != null ? QueryParametersConverter.ToStateModel(queryHashtable) : new StateModel();
            XDocument dashboardDocument = GetDashboardFromJson(requestJson, requestHashtable);
            var result = dataService.GetItemData(dashboardDocument, dashboardId, componentName, state);
            return JsonSerializer.ObjectToJson(result);
        }
        public string GetItemData(string dashboardId, string itemId, IDictionary<string, string> queryParamsJson) {
            var requestHashtable = new Hashtable();
            // Each query value arrives as its own JSON string and is deserialized separately.
            foreach(var kvp in queryParamsJson)
                requestHashtable.Add(kvp.Key, JsonSerializer.JsonToObject(kvp.Value));
            var state = QueryParametersConverter.ToStateModel(requestHashtable);
            // This overload reads the XML through the delegate directly, so an override of
            // GetDashboardFromJson does not affect it.
            var dashboardDocument = getDashboardXML(dashboardId);
            var result = dataService.GetItemData(dashboardDocument, dashboardId, itemId, state);
            return JsonSerializer.ObjectToJson(result);
        }
        public ExportResponseInfo GetExportData(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            ExportInfo exportInfo = ExportRequestArgsParser.ParseExportInfo(requestHashtable);
            // The export is written to an in-memory stream, which the returned ExportResponseInfo
            // hands to the caller.
            var exportArgs = new ExportArgs() {
                ExportInfo = exportInfo,
                Stream = new MemoryStream(),
                Exporter = DashboardExporter.Instance,
                UriResolver = new ExportUriResolver()
            };
            XDocument dashboardDocument = GetDashboardFromJson(requestJson, requestHashtable);
            var dashboardId = requestHashtable["dashboardId"].ToString();
            var requestModels = (ArrayList)requestHashtable["model"];
            var model = new Dictionary<string, ExportModel>();
            // Each entry of the model array must carry a name, and a repeated name makes
            // Dictionary.Add throw ArgumentException.
            foreach(Hashtable requestModel in requestModels) {
                var exportModel = QueryParametersConverter.ToExportModel(requestModel);
                model.Add((string)requestModel["name"], exportModel);
            }
            dataService.GetExportData(dashboardDocument, dashboardId, model, exportArgs);
            // Rewinds after writing, so the caller reads the export from its first byte.
            exportArgs.Stream.Seek(0, SeekOrigin.Begin);
            var fileFormat = ExportRequestArgsParser.GetFileFormat(exportInfo.ExportOptions.FormatOptions);
            // The content type is derived from the file format together with the format options'
            // Format value.
            var contentType = ExportRequestArgsParser.GetContentType(fileFormat,
                exportInfo.ExportOptions.FormatOptions.Format);
            return new ExportResponseInfo(exportArgs.Stream, exportArgs.ExportInfo.ExportOptions.FileName, fileFormat, contentType);
        }
        public string GetUnderlyingData(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            var dashboardId = (string)requestHashtable["dashboardId"];
            var componentName = (string)requestHashtable["itemId"];
            XDocument dashboardDocument = GetDashboardFromJson(requestJson, requestHashtable);
            var queryHashtable = (Hashtable)requestHashtable["query"];
            var state = queryHashtable != null ? QueryParametersConverter.ToStateModel(queryHashtable) : new StateModel();
            var columnValues = QueryParametersConverter.ParseValuesList((ArrayList)requestHashtable["columnValues"]);
            var rowValues = QueryParametersConverter.ParseValuesList((ArrayList)requestHashtable["rowValues"]);
            // Column names are passed on as the raw list, unlike the parsed column and row values.
            var columnNames = (ArrayList)requestHashtable["columnNames"];
            var result = dataService.GetUnderlyingData(dashboardDocument, dashboardId, componentName, state,
                columnValues, rowValues, columnNames);
            return JsonSerializer.ObjectToJson(result);
        }
        public string GetMapShapeFile(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            var dashboardId = requestHashtable["dashboardId"].ToString();
            var componentName = (string)requestHashtable["itemId"];
            XDocument dashboardDocument = GetDashboardFromJson(requestJson, requestHashtable);
            var result = dataService.GetMapShapeFileModel(dashboardDocument, dashboardId, componentName);
            return JsonSerializer.ObjectToJson(result);
        }
        public string GetParameterValues(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            var dashboardId = requestHashtable["dashboardId"].ToString();
            var dataSourceId = (string)requestHashtable["dataSourceId"];
            // Missing member names become empty strings instead of null.
            var dataMember = (string)requestHashtable["dataMember"] ?? string.Empty;
            var valueMember = (string)requestHashtable["valueMember"] ?? string.Empty;
            var displayMember = (string)requestHashtable["displayMember"] ?? string.Empty;
            var sortByMember = (string)requestHashtable["sortByMember"] ?? string.Empty;
            // A missing type name falls back to System.String. Type.GetType returns null for a
            // name it cannot resolve.
            var parameterType = Type.GetType((string)requestHashtable["parameterType"] ?? "System.String");
            var sortOrderString = (string)requestHashtable["sortOrder"];
            // An empty or missing sort order means Ascending. Otherwise the name is matched
            // case-insensitively, so "descending" gives Descending, and an unknown name makes
            // Enum.Parse throw ArgumentException.
            var sortOrder = string.IsNullOrEmpty(sortOrderString) ? DimensionSortOrder.Ascending : (DimensionSortOrder)Enum.Parse(typeof(DimensionSortOrder), sortOrderString, true);
            var queryParameters = (ArrayList)requestHashtable["parameters"];
            IEnumerable<DashboardParameterModel> parameterModel = QueryParametersConverter.ToParametersModel(queryParameters);
            DynamicListLookUpSettings lookUpSettings = new DynamicListLookUpSettings() {
                DataMember = dataMember,
                ValueMember = valueMember,
                DisplayMember = displayMember,
                SortByMember = sortByMember,
                SortOrder = sortOrder
            };
            IEnumerable result;
            // The data source element comes from the dashboard XML through the overridable
            // GetDataSourceFromJson hook.
            var dataSourceElement = GetDataSourceFromJson(requestJson, requestHashtable);
            result = dataService.GetParameterValues(dashboardId, dataSourceId, dataSourceElement, parameterType, lookUpSettings, parameterModel);
            return JsonSerializer.ObjectToJson(result);
        }
    }
}
