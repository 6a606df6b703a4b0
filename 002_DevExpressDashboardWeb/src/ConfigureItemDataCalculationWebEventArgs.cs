/*
 * Identifies one dashboard item by dashboard id and component name, and lets a handler turn
 * CalculateAllTotals on.
 */
using System;

namespace DevExpress.DashboardWeb {
    public delegate void ConfigureItemDataCalculationWebEventHandler(object sender, ConfigureItemDataCalculationWebEventArgs e);
    public class ConfigureItemDataCalculationWebEventArgs : EventArgs {
        public string DashboardId { get; private set; }
        public string ItemComponentName { get; private set; }
        public bool CalculateAllTotals { get; set; }
        /// <summary>
        /// The parameter shares the property's name, so the assignment needs this. to reach the
        /// property.
        /// </summary>
        public ConfigureItemDataCalculationWebEventArgs(string dashboardId, string ItemComponentName) {
            DashboardId = dashboardId;
            this.ItemComponentName = ItemComponentName;
            CalculateAllTotals = false;
        }
    }
}
