/*
 * Exporter whose two constructors only forward to the base: either a configurator alone, or a
 * dashboard's actual configurator plus its PDF, image and Excel options.
 */
namespace DevExpress.DashboardWeb {
	public class ASPxDashboardExporter : WebDashboardExporter {
		public ASPxDashboardExporter(DashboardConfigurator dashboardConfigurator) : base(dashboardConfigurator) {
		}
		public ASPxDashboardExporter(ASPxDashboard dashboard)
			: base(dashboard.ActualDashboardConfigurator, dashboard.PdfExportOptions, dashboard.ImageExportOptions, dashboard.ExcelExportOptions) {
		}
	}
}
