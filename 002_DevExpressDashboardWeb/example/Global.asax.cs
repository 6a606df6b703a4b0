// The host's part for the dashboard web library: at the application's start, the shared configurator
// (DashboardConfigurator.Default, which the DXDD.axd handler answers with) gets its dashboard storage, a
// folder of dashboard XML files, and a data source storage with one data source, whose rows a DataLoading
// handler gives from a small in-memory table of orders; then the control's request handler is subscribed.
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;
using DevExpress.DashboardWeb;

namespace DashboardWebExample
{
    public class Global : HttpApplication
    {
        /// <summary>
        /// The dashboards folder: $DASHBOARDWEB_DATA when set, else the appSettings key DashboardsFolder.
        /// </summary>
        public static string DashboardsFolder()
        {
            string folder = Environment.GetEnvironmentVariable("DASHBOARDWEB_DATA");
            if (string.IsNullOrEmpty(folder))
                folder = HostingEnvironment.MapPath(ConfigurationManager.AppSettings["DashboardsFolder"] ?? "~/Dashboards");
            return folder;
        }

        /// <summary>
        /// The rows of the data source "Sales": a few orders (country, year, date, amount).
        /// </summary>
        public static DataTable Orders()
        {
            var orders = new DataTable("Orders");
            orders.Columns.Add("Country", typeof(string));
            orders.Columns.Add("Year", typeof(int));
            orders.Columns.Add("OrderDate", typeof(DateTime));
            orders.Columns.Add("Amount", typeof(decimal));
            orders.Rows.Add("Mexico", 2023, new DateTime(2023, 3, 14), 1200m);
            orders.Rows.Add("Mexico", 2024, new DateTime(2024, 1, 20), 850.5m);
            orders.Rows.Add("Canada", 2023, new DateTime(2023, 7, 2), 430m);
            orders.Rows.Add("Canada", 2024, new DateTime(2024, 5, 9), 990m);
            orders.Rows.Add("Spain", 2024, new DateTime(2024, 11, 30), 615.25m);
            return orders;
        }

        protected void Application_Start(object sender, EventArgs e)
        {
            DashboardConfigurator.Default.SetDashboardStorage(new DashboardFileStorage(DashboardsFolder()));
            var dataSources = new DataSourceInMemoryStorage();
            dataSources.RegisterDataSource("sales", new XElement("SqlDataSource",
                new XAttribute("Name", "Sales"), new XAttribute("ComponentName", "sqlDataSource1"),
                new XElement("Connection", new XAttribute("Name", "SalesConnection"), new XAttribute("FromAppConfig", "true")),
                new XElement("Query", new XAttribute("Type", "SelectQuery"), new XAttribute("Name", "Orders"),
                    new XElement("Tables", new XElement("Table", new XAttribute("Name", "Orders"))),
                    new XElement("Columns", new XElement("AllColumns", new XAttribute("Table", "Orders"))))));
            DashboardConfigurator.Default.SetDataSourceStorage(dataSources);
            DashboardConfigurator.Default.DataLoading += (s, args) => { if (args.DataSourceName == "Sales") args.Data = Orders(); };
            ASPxDashboard.StaticInitialize();
        }
    }
}
