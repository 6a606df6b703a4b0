/*
 * Presents the columns requested for an item's underlying data, along with dashboard and item ids.
 * It also carries a Valid flag that starts at the caller's value and is the only property a
 * handler can change.
 */
using System;

namespace DevExpress.DashboardWeb {
    public class ValidateUnderlyingDataColumnsWebEventArgs : EventArgs {
        public string DashboardId { get; private set; }

        public string ItemComponentName { get; private set; }

        public string[] Columns { get; private set; }

        public bool Valid { get; set; }


        public ValidateUnderlyingDataColumnsWebEventArgs(string dashboardId, string ItemComponentName, string[] columns, bool valid) {
            DashboardId = dashboardId;
            this.ItemComponentName = ItemComponentName;
            Columns = columns;
            Valid = valid;
        }
    }
}
