/*
 * Identifies a dashboard item by dashboard id and component name, and lets a handler turn on
 * CalculateAllTotals, which starts out false.
 */
using System;

namespace DevExpress.DashboardWeb {
    public class ConfigureItemDataCalculationWebEventArgs : EventArgs {
        public string DashboardId { get; private set; }

        public string ItemComponentName { get; private set; }

        public bool CalculateAllTotals { get; set; }

        public ConfigureItemDataCalculationWebEventArgs(string dashboardId, string ItemComponentName) {
            DashboardId = dashboardId;
            this.ItemComponentName = ItemComponentName;
            CalculateAllTotals = false;
        }
    }
}
