// The host's part for the dashboard web library: at the application's start, the shared configurator
// (DashboardConfigurator.Default, which the DXDD.axd handler answers with) gets its dashboard storage, a
// folder of dashboard XML files, and a data source storage with one data source; then the control's
// request handler is subscribed.
using System;
using System.Configuration;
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
            ASPxDashboard.StaticInitialize();
        }
    }
}
