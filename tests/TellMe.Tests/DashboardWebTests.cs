/*
 * Tests the dashboard web library end to end. DashboardWebHost copies the example's dashboard XML
 * files into a fresh temporary folder, starts the web host with DASHBOARDWEB_DATA pointing at it,
 * and sends raw HTTP requests to the Default.aspx page and the DXDD.axd actions. DashboardJson
 * cuts the dashboard object out of a load answer, renames its title and builds the export form
 * body the client posts. The example tests share one host through the xunit class fixture, so a
 * dashboard one test creates stays in the folder for the others. The library tests skip HTTP and
 * drive ActionExecutor directly over storages built inside each test.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using DevExpress.DashboardCommon;
using DevExpress.DashboardCommon.Native.DashboardRestfulService;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.EntityFramework;
using DevExpress.DataAccess.Sql;
using DevExpress.DashboardWeb;
using DevExpress.DashboardWeb.Native;
using Xunit;

namespace TellMe.Tests
{
    /// <summary>
    /// The dashboard web library's example (002_DevExpressDashboardWeb/example) served by the web host at
    /// /DashboardWeb, on a copy of its dashboards folder (DASHBOARDWEB_DATA).
    /// </summary>
    public sealed class DashboardWebHost : IDisposable
    {
        /// <summary>
        /// Five levels up from the test binaries' folder, then into the example; GetFullPath
        /// collapses the ".." segments. The library tests read sales.xml straight from here without
        /// copying it.
        /// </summary>
        public static readonly string Example = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "002_DevExpressDashboardWeb", "example"));
        private readonly WebHost Host;
        public string Folder { get; }
        public string Url { get; }

        public DashboardWebHost()
        {
            // A new GUID per host keeps runs from sharing a folder; Dispose deletes it with
            // everything the tests created.
            Folder = Path.Combine(Path.GetTempPath(), "tellme-dashboards-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // Only the top-level *.xml files are copied, so saves and creates by the tests never
            // touch the example's own dashboards.
            foreach (string file in Directory.GetFiles(Path.Combine(Example, "Dashboards"), "*.xml"))
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            // The variable is set only around the WebHost constructor and cleared in finally even
            // if startup throws, so only what the host reads while being constructed sees this
            // folder.
            Environment.SetEnvironmentVariable("DASHBOARDWEB_DATA", Folder);
            try
            {
                Host = new WebHost();
            }
            finally
            {
                Environment.SetEnvironmentVariable("DASHBOARDWEB_DATA", null);
            }
            Url = Host.Url + "DashboardWeb/";
        }

        /// <summary>
        /// One request: its HTTP status, content type and body (an error answer's too).
        /// </summary>
        public (int Status, string ContentType, byte[] Body) Send(string Path, string Method = "GET", string Body = null, string ContentType = "application/json")
        {
            // Path is appended as given, query string included, e.g.
            // "DXDD.axd?action=GetDashboardsAction".
            var request = (HttpWebRequest)WebRequest.Create(Url + Path);
            request.Method = Method;
            // 180000 ms is three minutes, covering both the request stream and GetResponse.
            request.Timeout = 180000;
            // With no body, no content type is set and nothing is written, which is how the GET
            // actions are sent.
            if (Body != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(Body);
                request.ContentType = ContentType;
                using (var stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                // Error statuses such as 404 make GetResponse throw; the exception's response is
                // used instead so the caller can assert on status and body. A WebException without
                // a response, such as a timeout, still propagates.
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (var body = new MemoryStream())
            {
                // The whole body is buffered before the response is disposed, so the returned
                // bytes outlive the connection.
                response.GetResponseStream().CopyTo(body);
                return ((int)response.StatusCode, response.ContentType, body.ToArray());
            }
        }

        /// <summary>
        /// Action may carry further query parameters after '&amp;', e.g.
        /// "DashboardItemGetAction&amp;dashboardId=sales&amp;itemId=gridDashboardItem1"; the body
        /// is decoded as UTF-8 text.
        /// </summary>
        public (int Status, string Text) Action(string Action, string Method = "GET", string Body = null)
        {
            var answer = Send("DXDD.axd?action=" + Action, Method, Body);
            return (answer.Status, Encoding.UTF8.GetString(answer.Body));
        }

        public void Dispose()
        {
            // The host is disposed before the folder is deleted recursively.
            Host.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// The JSON pieces the tests build requests from.
    /// </summary>
    public static class DashboardJson
    {
        /// <summary>
        /// The dashboard object of a DashboardAction answer ({ "Dashboard": {...} }).
        /// </summary>
        public static string Dashboard(string Answer)
        {
            // For '{ "Dashboard": {"Title":...} }' the first ':' follows the key and the last '}'
            // closes the wrapper, so after Trim the result is '{"Title":...}'. The Dashboard key
            // must come first in the answer.
            int start = Answer.IndexOf(':') + 1;
            return Answer.Substring(start, Answer.LastIndexOf('}') - start).Trim();
        }

        public static string WithTitle(string Dashboard, string OldTitle, string NewTitle)
        {
            // A plain text replacement on the exact compact form "Title":{"@Text":"..."}; if the
            // title is not written that way, the dashboard comes back unchanged.
            return Dashboard.Replace("\"Title\":{\"@Text\":\"" + OldTitle + "\"}", "\"Title\":{\"@Text\":\"" + NewTitle + "\"}");
        }

        /// <summary>
        /// What the web client posts (form field dx-db-export) to export a dashboard or one of its items.
        /// </summary>
        public static string ExportRequest(string DashboardId, string Format, string Mode, string ItemName, string ItemType)
        {
            // The options for all three formats go into every request, whatever Format says.
            const string Pdf = "{\"ScaleFactor\":1,\"AutoFitPageCount\":1,\"PageLayout\":\"Landscape\",\"PaperKind\":\"Letter\",\"DocumentScaleMode\":\"None\"," +
                "\"DashboardAutomaticPageLayout\":true,\"ChartAutomaticPageLayout\":true,\"ChartSizeMode\":\"Zoom\",\"GridFitToPageWidth\":true," +
                "\"GridPrintHeadersOnEveryPage\":true,\"PivotPrintHeadersOnEveryPage\":true,\"CardAutoArrangeContent\":true,\"GaugeAutoArrangeContent\":true," +
                "\"PieAutoArrangeContent\":true,\"TreemapAutomaticPageLayout\":true,\"TreemapSizeMode\":\"Zoom\",\"MapAutomaticPageLayout\":true," +
                "\"MapSizeMode\":\"Zoom\",\"RangeFilterAutomaticPageLayout\":true,\"RangeFilterSizeMode\":\"Stretch\",\"Title\":\"Sales\",\"ShowTitle\":true," +
                "\"ExportFilters\":false,\"ExportParameters\":true,\"IncludeHiddenParameters\":false,\"DashboardStatePosition\":\"Below\"}";
            const string Image = "{\"ScaleFactor\":1,\"Format\":\"Png\",\"Resolution\":96,\"Title\":\"Sales\",\"ShowTitle\":true,\"ExportFilters\":false," +
                "\"ExportParameters\":false,\"IncludeHiddenParameters\":false}";
            const string Excel = "{\"Format\":\"Xlsx\",\"CsvValueSeparator\":\",\",\"DashboardStatePosition\":\"Below\",\"ExportFilters\":false,\"ExportParameters\":false}";
            // Values are spliced in without JSON escaping, so ids and names must not contain
            // quotes or backslashes. The client state places the single item at 0,0 with a size of
            // 500x400, and the model passes Year = 2023 as the item's query parameter, which the
            // PDF test later finds in the output.
            return "{\"dashboardId\":\"" + DashboardId + "\",\"Format\":\"" + Format + "\",\"Mode\":\"" + Mode + "\",\"ItemType\":\"" + ItemType + "\"," +
                "\"GroupName\":\"\",\"FileName\":\"Orders\",\"DocumentOptions\":{\"pdfExportOptions\":" + Pdf + ",\"imageExportOptions\":" + Image +
                ",\"excelExportOptions\":" + Excel + "},\"ClientState\":{\"clientSize\":{\"width\":1000,\"height\":800},\"titleHeight\":30,\"itemsState\":[" +
                "{\"name\":\"" + ItemName + "\",\"position\":{\"left\":0,\"top\":0},\"width\":500,\"height\":400,\"headerHeight\":20,\"scroll\":{\"size\":0}}]}," +
                "\"model\":[{\"name\":\"" + ItemName + "\",\"query\":{\"Parameters\":[{\"name\":\"Year\",\"value\":2023,\"type\":\"System.Int32\"}]}}]}";
        }

        /// <summary>
        /// Compares the five-byte PDF header; the array must hold at least five bytes, or GetString
        /// throws.
        /// </summary>
        public static bool IsPdf(byte[] Bytes)
        {
            return Encoding.ASCII.GetString(Bytes, 0, 5) == "%PDF-";
        }

        /// <summary>
        /// Code page 28591 is ISO-8859-1, which maps each byte to one char, so binary PDF content
        /// can be searched as text without decoding failures.
        /// </summary>
        public static string Latin1(byte[] Bytes)
        {
            return Encoding.GetEncoding(28591).GetString(Bytes);
        }
    }

    /// <summary>
    /// The library's jobs as the example host runs them: its page and the DXDD.axd requests of the control.
    /// </summary>
    public class DashboardWebExampleTests : IClassFixture<DashboardWebHost>
    {
        /// <summary>
        /// xunit shares one host across every test of this class, so files written by one test are
        /// visible to the next.
        /// </summary>
        private readonly DashboardWebHost Web;

        public DashboardWebExampleTests(DashboardWebHost Web)
        {
            this.Web = Web;
        }

        [Fact]
        public void ThePageRendersTheControlAndTheLicenceNotice()
        {
            // The page must carry the licence notice, the client control's script with its initial
            // dashboard id, and the action URL the control uses to list dashboards.
            var page = Web.Send("Default.aspx");
            string html = Encoding.UTF8.GetString(page.Body);
            Assert.Equal(200, page.Status);
            Assert.Contains("<div class=\"dx-license-notice\">DevExpress is not licensed for ASPxDashboard.</div>", html);
            Assert.Contains("new ASPxClientDashboard(\"Dashboard\"", html);
            Assert.Contains("\"initialDashboardId\":\"sales\"", html);
            Assert.Contains("DXDD.axd?action=GetDashboardsAction", html);
        }

        [Fact]
        public void LoadsADashboardAsTheClientsJson()
        {
            // The id after "DashboardAction/" is the file name without .xml, so "sales" is
            // sales.xml in the copied folder.
            var answer = Web.Action("DashboardAction/sales");
            Assert.Equal(200, answer.Status);
            Assert.StartsWith("{ \"Dashboard\": {\"Title\":{\"@Text\":\"Sales Overview\"}", answer.Text);
            Assert.Contains("\"@ComponentName\":\"gridDashboardItem1\"", answer.Text);
            Assert.Contains("\"@ItemType\":\"Chart\"", answer.Text);
        }

        [Fact]
        public void ListsCreatesAndSavesTheDashboardsOfTheFolder()
        {
            Assert.Contains("{\"id\":\"sales\",\"name\":\"Sales Overview\"}", Web.Action("GetDashboardsAction").Text);
            string dashboard = DashboardJson.Dashboard(Web.Action("DashboardAction/sales").Text);
            // A POST to GetDashboardsAction creates a new dashboard from the loaded JSON under the
            // name Budget.
            var created = Web.Action("GetDashboardsAction", "POST", "{\"name\":\"Budget\",\"dashboard\":" + dashboard + "}");
            Assert.Equal(200, created.Status);
            // Splitting '{"dashboardId":"dashboardN"...}' on '"' puts the key at index 1 and the
            // new id at index 3.
            string id = created.Text.Split('"')[3];
            Assert.StartsWith("dashboard", id);
            string file = Path.Combine(Web.Folder, id + ".xml");
            // The new file's root Title element holds the name given at creation, not the title of
            // the JSON it was made from.
            Assert.Equal("Budget", (string)XDocument.Load(file).Root.Element("Title").Attribute("Text"));

            // Saving to the new id with a changed title rewrites the same file; the item order
            // Grid, Chart must survive the round trip, and the list must show the new title.
            var saved = Web.Action("DashboardAction/" + id, "POST", DashboardJson.WithTitle(dashboard, "Sales Overview", "Budget 2025"));
            Assert.Equal(200, saved.Status);
            var xml = XDocument.Load(file).Root;
            Assert.Equal("Budget 2025", (string)xml.Element("Title").Attribute("Text"));
            Assert.Equal(new[] { "Grid", "Chart" }, xml.Element("Items").Elements().Select(e => e.Name.LocalName));
            Assert.Contains("{\"id\":\"" + id + "\",\"name\":\"Budget 2025\"}", Web.Action("GetDashboardsAction").Text);
        }

        [Fact]
        public void ADashboardThatDoesNotExistIsNotFound()
        {
            var answer = Web.Action("DashboardAction/nowhere");
            Assert.Equal(404, answer.Status);
            // The 404 answer is JSON whose message quotes the missing id.
            Assert.Equal("{\"Message\":\"The dashboard \\\"nowhere\\\" is not found.\"}", answer.Text);
        }

        [Fact]
        public void ListsTheDataSourceStorage()
        {
            var answer = Web.Action("GetDataSourcesAction");
            Assert.Equal(200, answer.Status);
            Assert.Contains("\"@Name\":\"Sales\"", answer.Text);
            Assert.Contains("\"@ItemType\":\"SqlDataSource\"", answer.Text);
        }

        [Fact]
        public void AnItemsDataAnswersTheRowsOfItsDataSource()
        {
            var answer = Web.Action("DashboardItemGetAction&dashboardId=sales&itemId=gridDashboardItem1");
            Assert.Equal(200, answer.Status);
            Assert.Contains("\"ItemType\":\"Grid\"", answer.Text);
            // The grid's rows come in source order, with the first two both Mexico.
            Assert.Contains("\"Rows\":[{\"Country\":\"Mexico\",\"Amount\":1200},{\"Country\":\"Mexico\",\"Amount\":850.5},", answer.Text);
        }

        [Fact]
        public void TheDesignersQueriesAnswerFromTheRows()
        {
            // The data source reference that every designer query below shares.
            const string Source = "\"dashboardId\":\"sales\",\"dataSourceId\":\"sqlDataSource1\",\"parameters\":[],\"dataSourceJson\":{\"@Name\":\"Sales\",\"@ComponentName\":\"sqlDataSource1\"}";
            // Fields come with their .NET type names, in source column order.
            Assert.Equal("[{\"Name\":\"Country\",\"DataMember\":\"Country\",\"Type\":\"System.String\"},{\"Name\":\"Year\",\"DataMember\":\"Year\",\"Type\":\"System.Int32\"}," +
                "{\"Name\":\"OrderDate\",\"DataMember\":\"OrderDate\",\"Type\":\"System.DateTime\"},{\"Name\":\"Amount\",\"DataMember\":\"Amount\",\"Type\":\"System.Decimal\"}]",
                Web.Action("FieldListAction", "POST", "{" + Source + "}").Text);
            // Unique values come sorted (Canada, Mexico, Spain), while the grid rows start with
            // Mexico.
            Assert.Equal("[\"Canada\",\"Mexico\",\"Spain\"]", Web.Action("DimensionUniqueValuesAction", "POST", "{" + Source + ",\"dimension\":{\"@DataMember\":\"Country\"}}").Text);
            Assert.Contains("{\"Value\":\"Spain\",\"Text\":\"Spain\",\"IsChecked\":true,\"IsVisible\":true}]",
                Web.Action("DimensionFilterItemsAction", "POST", "{\"dashboardId\":\"sales\",\"itemId\":\"gridDashboardItem1\",\"dimensionDataMember\":\"Country\"}").Text);
            // The distinct Year values, 2023 and 2024, become the parameter's choices, each with
            // its display text.
            Assert.Equal("[{\"Value\":2023,\"DisplayText\":\"2023\"},{\"Value\":2024,\"DisplayText\":\"2024\"}]", Web.Action("ParameterValuesAction", "POST",
                "{\"dashboardId\":\"sales\",\"dataSourceId\":\"sqlDataSource1\",\"valueMember\":\"Year\",\"parameterType\":\"System.Int32\",\"parameters\":[]}").Text);
            // Only the requested columns, Country and Year, appear in each underlying row.
            Assert.StartsWith("[{\"Country\":\"Mexico\",\"Year\":2023}", Web.Action("GetUnderlyingDataAction", "POST",
                "{\"dashboardId\":\"sales\",\"itemId\":\"chartDashboardItem1\",\"columnNames\":[\"Country\",\"Year\"]}").Text);
        }

        [Fact]
        public void ExportsAnItemWithTheClientsStateAsPdfAndItsRowsAsAWorkbook()
        {
            // The export is a form post with one field, dx-db-export, whose value is the
            // URL-escaped JSON request; SingleDashboardItem mode asks for the grid alone.
            string form = "dx-db-export=" + Uri.EscapeDataString(DashboardJson.ExportRequest("sales", "Pdf", "SingleDashboardItem", "gridDashboardItem1", "GRID"));
            var answer = Web.Send("DXDD.axd?action=PerformExportAction", "POST", form, "application/x-www-form-urlencoded");
            Assert.Equal(200, answer.Status);
            Assert.Equal("application/pdf", answer.ContentType);
            Assert.True(DashboardJson.IsPdf(answer.Body));
            string text = DashboardJson.Latin1(answer.Body);
            // Parentheses in PDF text strings are escaped with a backslash, which is why the
            // expected text contains \( and \).
            Assert.Contains("Item: Orders by country \\(gridDashboardItem1, Grid\\)", text);
            // Only the requested item is exported, so the chart's name must not appear anywhere in
            // the PDF.
            Assert.DoesNotContain("chartDashboardItem1", text);
            Assert.Contains("Parameter: Year = 2023", text);

            form = "dx-db-export=" + Uri.EscapeDataString(DashboardJson.ExportRequest("sales", "Excel", "SingleDashboardItem", "gridDashboardItem1", "GRID"));
            answer = Web.Send("DXDD.axd?action=PerformExportAction", "POST", form, "application/x-www-form-urlencoded");
            Assert.Equal("application/xlsx", answer.ContentType);
            // An xlsx file is a zip package; the first worksheet's rows live in
            // xl/worksheets/sheet1.xml.
            using (var workbook = new ZipArchive(new MemoryStream(answer.Body)))
            using (var sheet = workbook.GetEntry("xl/worksheets/sheet1.xml").Open())
            {
                XNamespace main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
                // Each row is flattened to its cell values joined by '|'. The first row holds the
                // item name, then comes the header, then the data rows in source order.
                var rows = XDocument.Load(sheet).Descendants(main + "row").Select(row => string.Join("|", row.Elements().Select(cell => cell.Value))).ToList();
                Assert.Equal(new[] { "gridDashboardItem1", "Country|Amount", "Mexico|1200", "Mexico|850.5", "Canada|430", "Canada|990", "Spain|615.25" }, rows);
            }
        }
    }

    /// <summary>
    /// The library's jobs called from the server's own code: the in-memory and read-only storages, the
    /// dashboard state and a refused data source.
    /// </summary>
    public class DashboardWebLibraryTests
    {
        /// <summary>
        /// The file is loaded afresh on each call, so a test may change the document it gets.
        /// </summary>
        private static XDocument Sample()
        {
            return XDocument.Load(Path.Combine(DashboardWebHost.Example, "Dashboards", "sales.xml"));
        }

        /// <summary>
        /// Runs an action without HTTP: the empty NameValueCollection stands for no query
        /// parameters, and the delegate supplies the request body.
        /// </summary>
        private static string Execute(ActionExecutor Executor, string Action, string Method = "GET", string Body = "")
        {
            return Executor.Execute(Action, Method, new NameValueCollection(), () => Body);
        }

        /// <summary>
        /// A dashboard made in code (as the designer makes them), for the read-only type storage.
        /// </summary>
        public class SalesDashboard : Dashboard
        {
            public SalesDashboard()
            {
                // Each instance loads the example's sales.xml, so the type storage serves the same
                // content as the other tests.
                LoadFromXDocument(Sample());
            }
        }

        /// <summary>
        /// A dashboard whose own events decide: the assembly of the "Ventas" source may not load, and a
        /// connection error moves to a spare connection.
        /// </summary>
        public class GuardedDashboard : SalesDashboard
        {
            public GuardedDashboard()
            {
                // Only the source named Ventas is refused; any other keeps the AllowLoading value
                // it came with.
                CustomAssemblyLoading += (sender, e) => e.AllowLoading = e.DataSourceName != "Ventas";
                // Every connection error switches to the spare connection string, whatever the
                // error was.
                ConnectionError += (sender, e) => e.ConnectionParameters = new CustomStringConnectionParameters("Data Source=spare.db");
            }
        }

        private class StateService : IDashboardStateService
        {
            /// <summary>
            /// Returns the same state for any dashboard: Year 2023 and a master filter on Mexico
            /// for the grid.
            /// </summary>
            public DashboardState GetState(string DashboardId, XDocument Dashboard)
            {
                var state = new DashboardState();
                state.Parameters.Add(new DashboardParameterState("Year", 2023));
                var item = new DashboardItemState("gridDashboardItem1");
                item.MasterFilterValues.Add(new object[] { "Mexico" });
                state.Items.Add(item);
                return state;
            }
        }

        [Fact]
        public void TheInMemoryStorageListsLoadsSavesAndCreates()
        {
            var storage = new DashboardInMemoryStorage();
            var saves = new List<string>();
            // The list records each save event's dashboard id in order, so the final assertion
            // fixes both the number of events and their sequence.
            storage.DashboardSave += (sender, e) => saves.Add(e.DashboardId);
            storage.RegisterDashboard("sales", Sample());
            var configurator = new DashboardConfigurator();
            configurator.SetDashboardStorage(storage);
            var executor = new ActionExecutor(configurator);

            Assert.Equal("[{\"id\":\"sales\",\"name\":\"Sales Overview\"}]", Execute(executor, "GetDashboardsAction"));
            string dashboard = DashboardJson.Dashboard(Execute(executor, "DashboardAction/sales"));
            // Saving with the title changed to "Sales 2025" must reach the storage, as the next
            // line reads it back through IDashboardStorage.
            Execute(executor, "DashboardAction/sales", "POST", DashboardJson.WithTitle(dashboard, "Sales Overview", "Sales 2025"));
            Assert.Equal("Sales 2025", (string)((IDashboardStorage)storage).LoadDashboard("sales").Root.Element("Title").Attribute("Text"));
            string created = Execute(executor, "GetDashboardsAction", "POST", "{\"name\":\"Budget\",\"dashboard\":" + dashboard + "}");
            // The in-memory storage names the first created dashboard dashboard1.
            Assert.StartsWith("{ \"dashboardId\": \"dashboard1\"", created);
            Assert.Equal(new[] { "sales", "sales", "dashboard1" }, saves);
        }

        [Fact]
        public void AReadOnlyStorageRefusesASave()
        {
            // Even when passed as IEditableDashboardStorage, this type storage refuses both the
            // save and the create below.
            var storage = new DashboardTypeStorage();
            storage.RegisterDashboard(typeof(SalesDashboard), "Sales", "sales");
            var configurator = new DashboardConfigurator();
            configurator.SetDashboardStorage((IEditableDashboardStorage)storage);
            var executor = new ActionExecutor(configurator);
            string dashboard = DashboardJson.Dashboard(Execute(executor, "DashboardAction/sales"));
            Assert.Contains("\"@Text\":\"Sales Overview\"", dashboard);

            // Without HTTP, the refusal reaches the caller as a plain Exception carrying this
            // exact message, backtick included.
            var error = Assert.Throws<Exception>(() => Execute(executor, "DashboardAction/sales", "POST", dashboard));
            Assert.Equal("Design time dashboards can`t be changed", error.Message);
            Assert.Throws<Exception>(() => Execute(executor, "GetDashboardsAction", "POST", "{\"name\":\"x\",\"dashboard\":" + dashboard + "}"));
        }

        [Fact]
        public void TheDashboardStateGoesWithTheDashboard()
        {
            var storage = new DashboardInMemoryStorage();
            storage.RegisterDashboard("sales", Sample());
            var configurator = new DashboardConfigurator();
            configurator.SetDashboardStorage(storage);
            configurator.SetDashboardStateService(new StateService());

            string loaded = Execute(new ActionExecutor(configurator), "DashboardAction/sales");
            // The state is appended to the load answer as initialState, after the Dashboard
            // object.
            Assert.EndsWith(", \"initialState\": {\"Parameters\":{\"Year\":2023},\"Items\":{\"gridDashboardItem1\":{\"MasterFilterValues\":[[\"Mexico\"]]}}}}", loaded);
        }

        [Fact]
        public void TheStorageDecidesOnAssemblyLoadingAndConnectionErrors()
        {
            var storage = new DashboardTypeStorage();
            storage.RegisterDashboard(typeof(GuardedDashboard), "Sales", "sales");
            var configurator = new DashboardConfigurator();
            configurator.SetDashboardStorage((IEditableDashboardStorage)storage);
            // The configurator is cast to the provider interface, whose Raise methods the test
            // calls with the dashboard id "sales".
            var provider = (IServiceDataConnectionParametersProvider)configurator;

            var loading = new BeforeLoadCustomAssemblyEventArgs("VentasContext", "Ventas.dll") { AllowLoading = true };
            // The args start with AllowLoading true; the GuardedDashboard handler sets it to false
            // for Ventas, and the call returns false.
            Assert.False(provider.RaiseCustomAssemblyLoading("sales", "Ventas", "efDataSource1", loading));
            var error = new ConnectionErrorEventArgs("Ventas", new CustomStringConnectionParameters("Data Source=main.db"), new Exception("down"));
            // The returned parameters must be the spare ones the handler set, not the main.db ones
            // passed in.
            var spare = Assert.IsType<CustomStringConnectionParameters>(provider.RaiseHandleConnectionError("sales", "Ventas", error));
            Assert.Equal("Data Source=spare.db", spare.ConnectionString);
        }

        [Fact]
        public void UserDataComesBackFromTheClientForm()
        {
            XDocument dashboard = Sample();
            // An empty UserData on the root and one with content on the first item must both come
            // back unchanged after patching for the client and unpatching.
            dashboard.Root.Add(new XElement("UserData"));
            dashboard.Root.Element("Items").Elements().First().Add(new XElement("UserData", new XElement("Nota", "revisar")));
            string original = dashboard.ToString();
            DashboardClientXmlAdapter.PatchDashboardXML(dashboard.Root, null);
            DashboardClientXmlAdapter.UnpatchDashboardXML(dashboard.Root, null);
            Assert.Equal(original, dashboard.ToString());
        }

        [Fact]
        public void ADataSourceWithAPasswordIsNotSentToTheClient()
        {
            var dataSources = new DataSourceInMemoryStorage();
            // A connection whose parameters include a password; listing the data sources must
            // throw instead of answering.
            dataSources.RegisterDataSource("secret", XElement.Parse("<SqlDataSource Name=\"Secret\" ComponentName=\"sqlDataSource1\">" +
                "<Connection Name=\"Secret\" ProviderKey=\"MSSqlServer\"><Parameters><Parameter Name=\"userid\" Value=\"sa\" />" +
                "<Parameter Name=\"password\" Value=\"TopSecret\" /></Parameters></Connection></SqlDataSource>"));
            var configurator = new DashboardConfigurator();
            configurator.SetDataSourceStorage(dataSources);
            var error = Assert.Throws<DataSourceUnsafeConnectionException>(() => Execute(new ActionExecutor(configurator), "GetDataSourcesAction"));
            Assert.StartsWith("The Secret data source has connection parameters that are passed to the client side as plain text.", error.Message);
        }
    }
}
