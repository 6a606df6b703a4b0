/*
 * Serves dashboards and data sources to a web client as JSON strings, and turns the client's
 * parsed JSON (Hashtable and ArrayList trees) back into export and state models.
 * DashboardStorageAdapter loads XML from an IDashboardStorageService, may attach a stored state,
 * removes the DataSources and DataConnections sections when client state is not full trust, and
 * converts the result to JSON. Saving and creating run the other way through JsonToXml and are
 * refused in restricted mode. DataSourceStorageAdapter round-trips each stored data source through
 * its serializer before JsonHelper packs them. QueryParametersConverter casts request sections
 * into model objects and turns ISO-like date strings into DateTime values.
 */
namespace DevExpress.DashboardWeb.Native {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Collections;
    using System.IO;
    using System.Xml.Linq;
    using System.Text.RegularExpressions;
    using System.Web;
    using DevExpress.PivotGrid;
    using DevExpress.XtraPrinting.Native.WebClientUIControl;
    using DevExpress.DashboardCommon;
    using DevExpress.DashboardCommon.ViewModel;
    using DevExpress.DashboardCommon.Native;
    using DevExpress.DashboardCommon.Native.DashboardRestfulService;
    using DevExpress.DashboardCommon.Printing;
    using DevExpress.DataAccess;
    using DevExpress.DataAccess.Native.Sql;
    using DevExpress.DashboardCommon.Service;
    using DevExpress.Utils;
    /// <summary>
    /// Maps storage results and failures to JSON strings or HttpException status codes; every
    /// public method depends on the storage passed to the constructor.
    /// </summary>
    public class DashboardStorageAdapter {
        private readonly IDashboardStorageService storage;
        private readonly IDashboardStateService stateService;
        private readonly IJsonSerializer jsonSerializer;
        private readonly IDataProtectionService dataProtectionService;
        /// <summary>
        /// When false, LoadDashboard removes the DataSources and DataConnections elements, and
        /// SaveDashboard and CreateNewDashboard throw DashboardRestrictedModeException before doing
        /// any work.
        /// </summary>
        private readonly bool isFullTrustClientState;

        /// <summary>
        /// Passes no state service and full trust, so LoadDashboard never adds an initialState
        /// property and never removes any sections.
        /// </summary>
        public DashboardStorageAdapter(IDashboardStorageService storage, IJsonSerializer jsonSerializer, IDataProtectionService dataProtectionService)
            : this(storage, jsonSerializer, dataProtectionService, null, true) {
        }

        public DashboardStorageAdapter(IDashboardStorageService storage, IJsonSerializer jsonSerializer, IDataProtectionService dataProtectionService, IDashboardStateService stateService, bool isFullTrustClientState) {
            this.storage = storage;
            // Null storage fails construction with a 500 error; the serializer, data protection
            // and state services are not checked here.
            if (storage == null) {
                throw new HttpException(500, "Dashboard storage is can`t be null");
            }
            this.stateService = stateService;
            this.isFullTrustClientState = isFullTrustClientState;
            this.jsonSerializer = jsonSerializer;
            this.dataProtectionService = dataProtectionService;
        }
        public string GetDashboards() {
            // A null list from storage is treated as an empty array, so the serializer gets an
            // empty collection instead of null.
            var dashboards = storage.GetAvailableDashboardsInfo() ?? new DashboardInfo[0];
            // The name falls back to the ID, so an entry with ID "sales" and no name is sent as id
            // "sales", name "sales".
            var descriptors = dashboards.Select(info => new ServerResourceInfo { id = info.ID, name = info.Name ?? info.ID });
            return jsonSerializer.ObjectToJson(descriptors);
        }
        public string LoadDashboard(string id) {
            // Storage returning null gives 404 "not found", while DashboardXmlIsBrokenException
            // becomes 404 "broken" inside WrapStorageExceptions.
            XDocument dashboard = WrapStorageExceptions(id, () => {
                var storedDashboard = storage.LoadDashboard(id);
                if (storedDashboard == null) {
                    throw new HttpException(404, string.Format("The dashboard \"{0}\" is not found.", id));
                }
                return storedDashboard;
            });
            // An empty string leaves the final JSON with only the Dashboard property; when it is
            // set it starts with a comma so that it adds a second property.
            var initialState = "";
            if (stateService != null) { 
                DashboardState state = stateService.GetState(id, dashboard);
                if (state != null) { 
                    var helper = new DashboardStateExtensionsHelper();
                    var stateDict = helper.ConvertDashboardStateToDictionary(state);
                    initialState = string.Format(", \"initialState\": {0}", jsonSerializer.ObjectToJson(stateDict));
                }
            }
            // Removal happens after the state service has seen the complete document, so only the
            // JSON sent to the client loses these sections.
            if(!isFullTrustClientState) {
                var dataSourceRoot = dashboard.Root.Element("DataSources");
                if(dataSourceRoot != null)
                    dataSourceRoot.Remove();
                var dataConnectionRoot = dashboard.Root.Element("DataConnections");
                if(dataConnectionRoot != null)
                    dataConnectionRoot.Remove();
            }
            var json = DashboardJsonConverterInternal.XmlToJsonDirect(dashboard, dataProtectionService);
            // Doubled braces are literal braces in string.Format; with json {...} and a state, the
            // result is { "Dashboard": {...} , "initialState": {...}}.
            return string.Format("{{ \"Dashboard\": {0} {1}}}", json, initialState);
        }
        public string SaveDashboard(string id, string json) {
            // The restricted-mode check comes before parsing, so in restricted mode even malformed
            // JSON gives this exception rather than a 400.
            if(!isFullTrustClientState)
                throw new DashboardRestrictedModeException();
            XDocument dashboard;
            // Any conversion failure becomes a 400 error naming the dashboard, and the original
            // exception is not passed on.
            try {
                dashboard = DashboardJsonConverterInternal.JsonToXml(json, dataProtectionService);
            }
            catch {
                throw new HttpException(400, string.Format("The dashboard \"{0}\" JSON is broken.", id));
            }
            // The lambda returns true only because WrapStorageExceptions needs a result type.
            WrapStorageExceptions(id, () => { storage.SaveDashboard(dashboard, id); return true; });
            // The reply is built from the XML just converted, not reloaded from storage, so the
            // state lookup and section removal of LoadDashboard are not applied.
            return DashboardJsonConverterInternal.XmlToJsonDirect(dashboard, dataProtectionService);
        }
        /// <summary>
        /// Writes with the StreamWriter's default encoding and rewinds to position 0 so that
        /// readers start at the first byte; the writer is left open because disposing it would also
        /// close the stream.
        /// </summary>
        public static Stream GenerateStreamFromString(string s) {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
        /// <summary>
        /// The same request JSON supplies both the "name" key and the dashboard content under the
        /// "dashboard" key, and storage chooses the new ID.
        /// </summary>
        public string CreateNewDashboard(string requestJson) {
            if(!isFullTrustClientState)
                throw new DashboardRestrictedModeException();
            if (storage.IsAddSupported) {
                Hashtable requestParams = jsonSerializer.JsonToHashtable(requestJson);
                // The cast yields null when "name" is missing and throws InvalidCastException when
                // it is not a string.
                string dashboardName = (string)requestParams["name"];
                XDocument dashboard = DashboardJsonConverterInternal.JsonToXml(requestJson, "dashboard", dataProtectionService);
                string id = WrapStorageExceptions(dashboardName, () => { return storage.AddDashboard(dashboard, dashboardName); });
                // Reloading through LoadDashboard makes the reply match what storage now holds,
                // including any initial state from the state service.
                string serializedDashboard = LoadDashboard(id);
                // Example: ID "d1" gives { "dashboardId": "d1", "dashboard": { "Dashboard": ... }
                // }, the LoadDashboard output nested whole.
                return string.Format("{{ \"dashboardId\": \"{0}\", \"dashboard\": {1} }}", id, serializedDashboard);
            } else {
                // Storage that does not support adding rejects creation with a 400 error before
                // the request JSON is read.
                throw new HttpException(400, "The dashboard creation is not allowed.");
            }
        }
        /// <summary>
        /// Only DashboardXmlIsBrokenException is translated, to 404; other exceptions, including
        /// HttpException thrown inside the action, pass through unchanged.
        /// </summary>
        static T WrapStorageExceptions<T>(string name, Func<T> storageAction) {
            try {
                return storageAction.Invoke();
            } catch (DashboardXmlIsBrokenException) {
                throw new HttpException(404, string.Format("The dashboard \"{0}\" is broken.", name));
            }
         }
    }
    /// <summary>
    /// Reads data sources from IDataSourceStorage, validates each by deserializing it, and returns
    /// them as one JSON object.
    /// </summary>
    public class DataSourceStorageAdapter {
        readonly IDataSourceStorage storage;
        readonly IDataProtectionService dataProtectionService;
        /// <summary>
        /// Returns true only when the data source implements ISensitiveInfoContainer and reports
        /// sensitive information; any other type counts as having none.
        /// </summary>
        public static bool DataSourceHasSensitiveInfo(IDashboardDataSource dataSource) {
            var container = dataSource as DataAccess.Native.ISensitiveInfoContainer;
            return container != null && container.HasSensitiveInfo;
        }
        public DataSourceStorageAdapter(IDataSourceStorage storage, IDataProtectionService dataProtectionService) { 
            this.storage = storage;
            this.dataProtectionService = dataProtectionService;
        }
        public string GetDataSources() {
            // A null ID list is treated as empty, which leads PrepareDataSourcesJSON to return
            // "{}".
            IEnumerable<string> dataSourceIDs = storage.GetDataSourcesID() ?? new string[] {};
            // GetDataSource runs lazily as PrepareDataSourcesJSON enumerates, so the first missing
            // or broken source aborts the whole reply with its HttpException.
            return JsonHelper.PrepareDataSourcesJSON(dataSourceIDs.Select((string dataSourceID) => GetDataSource(dataSourceID)), dataProtectionService);
        }
        /// <summary>
        /// A missing document gives 404; a document that fails validation gives 400.
        /// </summary>
        XDocument GetDataSource(string dataSourceID) { 
            XDocument document = storage.GetDataSource(dataSourceID);
            if (document == null) {
                throw new HttpException(404, string.Format("The data source \"{0}\" is not found", dataSourceID));
            }
            document = ValidateDataSource(document);
            if (document == null) { 
                throw new HttpException(400, string.Format("The dataSource \"{0}\" is broken.", dataSourceID));
            }
            return document;
        }
        /// <summary>
        /// Chooses a serializer by the root element's local name, loads the data source and saves
        /// it back, so the returned XML is the serializer's output rather than the stored text.
        /// Unless DashboardConfigurator.PassCredentials is set, a source with sensitive information
        /// throws DataSourceUnsafeConnectionException; any other failure, such as an unknown root
        /// name, returns null.
        /// </summary>
        XDocument ValidateDataSource(XDocument document) {
            IDashboardDataSource dataSource = null;
            try {
                var xElement = document.Root;
                var serializer = XmlRepository.DataSourceRepository.GetSerializer(xElement.Name.LocalName);
                dataSource = serializer.LoadFromXml(xElement);
                if (!DashboardConfigurator.PassCredentials && DataSourceHasSensitiveInfo(dataSource))
                    throw new DataSourceUnsafeConnectionException(dataSource.Name);
                return new XDocument(serializer.SaveToXml(dataSource));
            }
            catch (DataSourceUnsafeConnectionException ex) {
                // Rethrown here so that the general catch below does not turn this exception into
                // a null result.
                throw ex;
            }
            catch {
                return null;
            }
            finally {
                // Disposes the loaded data source on every path, because only its saved XML leaves
                // this method.
                if(dataSource != null)
                    dataSource.Dispose();
            }
        }
    }
    public class ExportUriResolver : IExportUriResolver {
        /// <summary>
        /// Resolves the string through UrlResolver with an empty base and returns null when no Uri
        /// can be built.
        /// </summary>
        public string ResolveUri(string uriString) {
            Uri uri = UrlResolver.CreateUri(uriString, "", UrlResolver.Instance);
            return uri != null ? uri.ToString() : null;
        }
    } 
    /// <summary>
    /// Expects the Hashtable and ArrayList shapes produced from the client's JSON; a key holding a
    /// different shape throws InvalidCastException, and Enum.Parse needs exact member names.
    /// </summary>
    public static class QueryParametersConverter {
        enum DimensionFilterType {
            MasterFilter,
            Range
        }
        /// <summary>
        /// Walks the list recursively, keeping nesting, so [1, ["x", 2]] becomes a
        /// List&lt;object&gt; holding 1 and an inner List&lt;object&gt; holding "x" and 2; a null
        /// list returns null.
        /// </summary>
        public static List<object> ParseValuesList(IList values) {
            if (values == null) {
                return null;
            }
            var result = new List<object>(values.Count);
            for (var i = 0; i < values.Count; i++) {
                var item = values[i];
                var innerList = item as IList;
                result.Add(innerList == null ? ParseValue(item) : ParseValuesList(innerList));
            }
            return result;
        }
        public static object ParseValue(object value) {
            var stringValue = value as String;
            if (stringValue != null) {
                // Only strings starting with yyyy-MM-ddTHH:mm:ss are tried; AdjustToUniversal
                // converts any offset to UTC, and a failed parse returns the original string.
                var dateRegEx = new Regex(@"^\d{4}-\d{2}-\d{2}T\d{2}:\d{2}:\d{2}.*$");
                DateTime date;
                if (dateRegEx.Match(stringValue).Success && DateTime.TryParse(stringValue, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out date))
                    return date;
            }
            return value;
        }
        /// <summary>
        /// Guid and DateTime are parsed explicitly because Convert.ChangeType does not convert a
        /// string to Guid; anything else goes to ChangeType, which throws when the value cannot
        /// convert.
        /// </summary>
        static object ParseValue(object value, Type type) {
            var stringValue = value as String;
            if (stringValue != null) {
                if (type == typeof(Guid))
                    return Guid.Parse(stringValue);
                if (type == typeof(DateTime))
                    return DateTime.Parse(stringValue, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            }
            return Convert.ChangeType(value, type);
        }
        /// <summary>
        /// Every key is optional: a missing "query" leaves StateModel unset, and the formattable
        /// and selected lists are built only when their keys exist.
        /// </summary>
        public static ExportModel ToExportModel(Hashtable model) {
            var exportModel = new ExportModel();
            var queryHashtable = (Hashtable)model["query"];
            if (queryHashtable != null)
                exportModel.StateModel = ToStateModel(queryHashtable);
            if (model.ContainsKey("drillDownFormattableValues")) {
                var additionalValuesArray = (ArrayList)model["drillDownFormattableValues"];
                exportModel.DrillDownFormattableValues = new List<DimensionFilterValues>();
                foreach (Hashtable item in additionalValuesArray) {
                    exportModel.DrillDownFormattableValues.Add(GetDimensionFilterValues(item));
                }
            }
            if (model.ContainsKey("filterFormattableValues")) {
                var additionalValuesArray = (ArrayList)model["filterFormattableValues"];
                exportModel.FilterValues = new List<DimensionFilterValues>();
                foreach (Hashtable item in additionalValuesArray) {
                    exportModel.FilterValues.Add(GetDimensionFilterValues(item));
                }
            }
            if (model.ContainsKey("selectedValues"))
                exportModel.SelectedValues = ParseValuesList((ArrayList)model["selectedValues"]);
            return exportModel;
        }
        /// <summary>
        /// Name, Truncated, Values and each value's Type and Format must be present; Truncated is
        /// unboxed as bool, so a missing key throws NullReferenceException.
        /// </summary>
        static DimensionFilterValues GetDimensionFilterValues(Hashtable value) {
            var values = (ArrayList)value["Values"];
            var dimensionFilterValues = new DimensionFilterValues();
            dimensionFilterValues.Name = (string)value["Name"];
            dimensionFilterValues.Truncated = (bool)value["Truncated"];
            dimensionFilterValues.Values = new List<FormattableValue>();
            foreach (Hashtable item in values) {
                // Value and both range ends go through date detection, so date strings arrive as
                // UTC DateTime values and other values stay as given.
                dimensionFilterValues.Values.Add(new FormattableValue {
                    Value = ParseValue(item["Value"]),
                    RangeLeft = ParseValue(item["RangeLeft"]),
                    RangeRight = ParseValue(item["RangeRight"]),
                    Type = (MasterFilterValueType)Enum.Parse(typeof(MasterFilterValueType), (string)item["Type"]),
                    Format = GetFormatViewModel((Hashtable)item["Format"])
                });
            }
            return dimensionFilterValues;
        }
        /// <summary>
        /// A date-time format wins when both formats are present; with neither, a default
        /// ValueFormatViewModel is returned. The format Hashtable itself must not be null.
        /// </summary>
        static ValueFormatViewModel GetFormatViewModel(Hashtable format) {
            var numericFormat = (Hashtable)format["NumericFormat"];
            var dateFormat = (Hashtable)format["DateTimeFormat"];
            ValueFormatViewModel viewModel = null;
            if (dateFormat != null) {
                viewModel = new ValueFormatViewModel(new DateTimeFormatViewModel {
                    GroupInterval = (DateTimeGroupInterval)Enum.Parse(typeof(DateTimeGroupInterval), (string)dateFormat["GroupInterval"]),
                    DateTimeFormat = (DateTimeFormat)Enum.Parse(typeof(DateTimeFormat), (string)dateFormat["DateTimeFormat"]),
                    DateFormat = (DateFormat)Enum.Parse(typeof(DateFormat), (string)dateFormat["DateFormat"]),
                    DayOfWeekFormat = (DayOfWeekFormat)Enum.Parse(typeof(DayOfWeekFormat), (string)dateFormat["DayOfWeekFormat"]),
                    DateHourMinuteFormat = (DateTimeFormat)Enum.Parse(typeof(DateTimeFormat), (string)dateFormat["DateHourMinuteFormat"]),
                    DateHourFormat = (DateTimeFormat)Enum.Parse(typeof(DateTimeFormat), (string)dateFormat["DateHourFormat"]),
                    ExactDateFormat = (ExactDateFormat)Enum.Parse(typeof(ExactDateFormat), (string)dateFormat["ExactDateFormat"]),
                    HourFormat = (HourFormat)Enum.Parse(typeof(HourFormat), (string)dateFormat["HourFormat"]),
                    QuarterFormat = (QuarterFormat)Enum.Parse(typeof(QuarterFormat), (string)dateFormat["QuarterFormat"]),
                    MonthFormat = (MonthFormat)Enum.Parse(typeof(MonthFormat), (string)dateFormat["MonthFormat"]),
                    YearFormat = (YearFormat)Enum.Parse(typeof(YearFormat), (string)dateFormat["YearFormat"])
                });
            }
            else if (numericFormat != null) {
                // Convert.ToInt32 accepts whichever numeric type the JSON parser produced for
                // Precision and SignificantDigits.
                viewModel = new ValueFormatViewModel(new NumericFormatViewModel {
                    Precision = Convert.ToInt32(numericFormat["Precision"]),
                    IncludeGroupSeparator = (bool)numericFormat["IncludeGroupSeparator"],
                    SignificantDigits = Convert.ToInt32(numericFormat["SignificantDigits"]),
                    Unit = (DataItemNumericUnit)Enum.Parse(typeof(DataItemNumericUnit), (string)numericFormat["Unit"]),
                    CurrencyCulture = (string)numericFormat["CurrencyCulture"],
                    FormatType = (NumericFormatType)Enum.Parse(typeof(NumericFormatType), (string)numericFormat["FormatType"]),
                    ForcePlusSign = (bool)numericFormat["ForcePlusSign"]
                });
            }
            else {
                viewModel = new ValueFormatViewModel();
            }
            return viewModel;
        }
        /// <summary>
        /// Reads only the sections present; an absent key leaves that part of the StateModel at its
        /// default.
        /// </summary>
        public static StateModel ToStateModel(Hashtable requestParams) {
            var result = new StateModel();
            if (requestParams.ContainsKey("Filter")) {
                IList<ItemFilterModel> itemFilterModels = new List<ItemFilterModel>();
                var itemsArray = (ArrayList)requestParams["Filter"];
                foreach (Hashtable itemFilter in itemsArray) {
                    IList<DimensionFilterModel> dimensionFilterModels = new List<DimensionFilterModel>();
                    var dimensions = (ArrayList)itemFilter["dimensions"];
                    var values = (ArrayList)itemFilter["values"];
                    var range = (ArrayList)itemFilter["range"];
                    var isExcludingAllFilter = itemFilter["isExcludingAllFilter"];
                    // A range filter uses only the first dimension, with range[0] as Left and
                    // range[1] as Right, so [10, 20] gives Left 10 and Right 20.
                    if (range != null) {
                        var dimension = (Hashtable)dimensions[0];
                        var masterFilterRange = new MasterFilterRange ();
                        masterFilterRange.Left = ParseValue(range[0]);
                        masterFilterRange.Right = ParseValue(range[1]);
                        var filterModel = CreateDimensionFilterModel(dimension, null, masterFilterRange);
                        dimensionFilterModels.Add(filterModel);
                    }
                    else if (dimensions != null) {
                        for (int i = 0; i < dimensions.Count; i++) {
                            var currentValues = new List<object>();
                            foreach (ArrayList valueRow in values) {
                                currentValues.Add(ParseValue(valueRow[i]));
                            }
                            var filterModel = CreateDimensionFilterModel((Hashtable)dimensions[i], currentValues);
                            dimensionFilterModels.Add(filterModel);
                        }
                    }
                    // A missing isExcludingAllFilter counts as false.
                    itemFilterModels.Add(new ItemFilterModel() { DimensionFilters = dimensionFilterModels, IsExcludingAllFilter = isExcludingAllFilter != null ? (bool)isExcludingAllFilter : false });
                }
                result.Filters = itemFilterModels;
            }
            if (requestParams.ContainsKey("DrillDown")) {
                var additional = ParseValuesList((ArrayList)requestParams["DrillDown"]);
                result.DrilldownValues = additional.Cast<object>();
            }
            if (requestParams.ContainsKey("Parameters"))
                result.Parameters = ToParametersModel((ArrayList)requestParams["Parameters"]);
            if (requestParams.ContainsKey("ClientState")) {
                // clientSize and viewport must both be present, while unclusteredSelection is
                // optional and leaves SelectionPoints null when absent.
                var clientState = (Hashtable)requestParams["ClientState"];
                var clientSize = (Hashtable)clientState["clientSize"];
                var viewport = (Hashtable)clientState["viewport"];
                var mapClientSize = new Size { Width = Convert.ToInt32(clientSize["width"]), Height = Convert.ToInt32(clientSize["height"]) };
                var mapViewport = new MapViewportState { TopLatitude = Convert.ToDouble(viewport["TopLatitude"]), BottomLatitude = Convert.ToDouble(viewport["BottomLatitude"]), LeftLongitude = Convert.ToDouble(viewport["LeftLongitude"]), RightLongitude = Convert.ToDouble(viewport["RightLongitude"]), CenterPointLatitude = Convert.ToDouble(viewport["CenterPointLatitude"]), CenterPointLongitude = Convert.ToDouble(viewport["CenterPointLongitude"]), };
                var unclusteredSelection = (ArrayList)clientState["unclusteredSelection"];
                IValuesSet values = null;
                if (unclusteredSelection != null)
                    values = ValuesSetHelper.AsValuesSet(unclusteredSelection.ToArray().Select(row => ValuesSetHelper.AsSelectionRow(((ArrayList)row).ToArray())));
                result.ClusterizationInfo = new MapClusterizationStateModel { ClientSize = mapClientSize, Viewport = mapViewport, SelectionPoints = values };
            }
            if (requestParams.ContainsKey("SelectedElementIndex"))
                result.SelectedElementIndex = Convert.ToInt32(requestParams["SelectedElementIndex"]);
            if (requestParams.ContainsKey("ExpandingState")) {
                // Turns each inner ArrayList into an object[], one per expanded path; a missing
                // "columns" or "rows" list throws in the foreach.
                Func<ArrayList, IList<object[]>> convert = (arrayList) => {
                    IList<object[]> objectList = new List<object[]>();
                    foreach (var item in arrayList) {
                        objectList.Add(((ArrayList)item).ToArray());
                    }
                    return objectList;
                };
                var expandingState = (Hashtable)requestParams["ExpandingState"];
                var columns = convert((ArrayList)expandingState["columns"]);
                var rows = convert((ArrayList)expandingState["rows"]);
                // Expand is null when "values" is absent and IsColumn defaults to false; the
                // column and row paths feed separate PivotAreaExpandCollapseState objects.
                result.ExpandingModel = new ExpandingModel() {
                    Expand = expandingState["values"] != null ? ((ArrayList)expandingState["values"]).ToArray() : null,
                    IsColumn = expandingState["isColumn"] != null ? (bool)expandingState["isColumn"] : false,
                    PivotExpandCollapseState = new PivotDashboardItemExpandCollapseState(new PivotAreaExpandCollapseState(columns, null),
                        new PivotAreaExpandCollapseState(rows, null))
                };
            }
            if (requestParams.ContainsKey("LimitVisibleData"))
                result.ReduceHugeData = Convert.ToBoolean(requestParams["LimitVisibleData"]);
            return result;
        }
        /// <summary>
        /// The type name defaults to System.String and is resolved by Type.GetType, which returns
        /// null for names it cannot find; a null type then throws ArgumentNullException in
        /// Convert.ChangeType.
        /// </summary>
        public static IEnumerable<DashboardParameterModel> ToParametersModel(ArrayList parameters) {
            var models = new List<DashboardParameterModel>();
            foreach (Hashtable parameter in parameters) {
                Func<object, object> parseValue = null;
                string type = (string)parameter["type"] ?? "System.String";
                var allowMultiselect = parameter["allowMultiselect"];
                var selectAll = parameter["selectAll"];
                var systemType = Type.GetType(type);
                object value = null;
                // A null value produces a parameter model whose value is null, with no parsing.
                if (parameter["value"] != null) {
                    // Multiselect with selectAll stores the SelectAllValues marker; otherwise each
                    // element is converted, so type System.Int32 with value [1, 2] becomes
                    // object[] { 1, 2 }.
                    if (allowMultiselect != null && (bool)allowMultiselect) {
                        if (selectAll != null && (bool)selectAll)
                            value = new SelectAllValues();
                        else {
                            var rawValue = ((ArrayList)parameter["value"]).ToArray();
                            if (parseValue == null)
                                parseValue = value1 => ParseValue(value1, systemType);
                            value = rawValue.Select(parseValue).ToArray();
                        }
                    } else
                        value = ParseValue(parameter["value"], systemType);
                }
                models.Add(new DashboardParameterModel((string)parameter["name"], value, systemType));
            }
            return models;
        }
        /// <summary>
        /// Each call makes a new random Guid as ID, so two filters on one data member get distinct
        /// IDs. DataMember must be present, and a given range replaces the values list.
        /// </summary>
        static DimensionFilterModel CreateDimensionFilterModel(Hashtable dimension, IList<object> values, MasterFilterRange range = null) {
            var filterModel = new DimensionFilterModel() {
                Model = new DimensionModel {
                    ID = Guid.NewGuid().ToString(),
                    DataMember = dimension["@DataMember"].ToString()
                }
            };
            // Group intervals are optional and parsed from their enum names.
            if (dimension["@DateTimeGroupInterval"] != null) {
                filterModel.Model.DateTimeGroupInterval = (DateTimeGroupInterval)Enum.Parse(typeof(DateTimeGroupInterval), dimension["@DateTimeGroupInterval"].ToString());
            }
            if (dimension["@TextGroupInterval"] != null) {
                filterModel.Model.TextGroupInterval = (TextGroupInterval)Enum.Parse(typeof(TextGroupInterval), dimension["@TextGroupInterval"].ToString());
            }
            if (range != null) {
                filterModel.Range = range;
            }
            else {
                filterModel.FilterValues = values;
            }
            return filterModel;
        }
    }
    /// <summary>
    /// GetDashboards serializes these objects, so the property names are the keys that appear in
    /// that JSON.
    /// </summary>
    public class ServerResourceInfo {
        public string id { get; set; }
        public string name { get; set; }
    }
}
