// Stand-in for DevExpress (DashboardWin): the dashboard viewer. It cannot draw a dashboard here:
// LoadDashboard reads the dashboard XML's <Title Text> (else the file's name), its items and its SQL data
// sources, raising ConfigureDataConnection once per data source; ExportDashboardItemToPdf writes a
// one-page PDF titled with the dashboard's name, naming the item and listing the data sources' connections
// and query parameters. It is a plain class, not a WinForms Control, so it also runs without a display;
// the control's properties only store their values.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.Native;

namespace DevExpress.DashboardWin
{
    public class DashboardViewer
    {
        string title = "Dashboard";
        readonly Dictionary<string, string> itemNames = new Dictionary<string, string>();
        readonly List<string> dataLines = new List<string>();

        public bool AllowPrintDashboardItems { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public int TabIndex { get; set; }
        public bool EnableWaitForm { get; set; }
        public bool Visible { get; set; }

        public event DashboardConfigureDataConnectionEventHandler ConfigureDataConnection;
#pragma warning disable CS0067 // raised on a failed connection; the stand-in does not connect
        public event DashboardConnectionErrorEventHandler ConnectionError;
#pragma warning restore CS0067

        public void LoadDashboard(string filePath)
        {
            var root = XDocument.Load(filePath).Root;
            title = (string)root.Element("Title")?.Attribute("Text") ?? Path.GetFileNameWithoutExtension(filePath);
            itemNames.Clear();
            dataLines.Clear();
            foreach (var item in root.Elements("Items").Elements())
                itemNames[(string)item.Attribute("ComponentName") ?? ""] = (string)item.Attribute("Name") ?? item.Name.LocalName;
            foreach (var source in root.Elements("DataSources").Elements("SqlDataSource"))
            {
                var e = new DashboardConfigureDataConnectionEventArgs { ConnectionParameters = new MsSqlConnectionParameters() };
                ConfigureDataConnection?.Invoke(this, e);
                var connection = e.ConnectionParameters as MsSqlConnectionParameters;
                dataLines.Add(string.Format("Data source {0}: {1} / {2}", (string)source.Attribute("Name"),
                    connection?.ServerName, connection?.DatabaseName));
                foreach (var parameter in source.Elements("Query").Elements("Parameter"))
                    dataLines.Add(string.Format("  {0} = {1}", (string)parameter.Attribute("Name"), parameter.Value));
            }
        }

        public void ExportDashboardItemToPdf(string itemComponentName, string filePath, DashboardPdfExportOptions options)
        {
            string itemName;
            if (!itemNames.TryGetValue(itemComponentName ?? "", out itemName))
                itemName = itemComponentName;
            var lines = new List<string> { string.Format("Item: {0} ({1})", itemName, itemComponentName) };
            lines.AddRange(dataLines);
            SimplePdf.WritePage(filePath, title, lines, options != null && options.PageLayout == DashboardExportPageLayout.Landscape);
        }
    }
}
