/*
 * Pairs a dashboard's storage ID with its display name, which may be null.
 */
namespace DevExpress.DashboardWeb {
	public class DashboardInfo {
		[DevExpressDashboardWebLocalizedDescription("DashboardInfoID")]
		public string ID { get; set; }
		[DevExpressDashboardWebLocalizedDescription("DashboardInfoName")]
		public string Name { get; set; }
	}
}
