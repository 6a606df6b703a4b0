/*
 * Adds a dashboard id to the common master-filter default-values args. Item names and the
 * available values are read-only passthroughs. The selected filter values can be set either as
 * dashboard data rows or, through SetFilterValues, as lists of raw values; both routes write to
 * the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb {
    public delegate void MasterFilterDefaultValuesWebEventHandler(object sender, MasterFilterDefaultValuesWebEventArgs e);
    public class MasterFilterDefaultValuesWebEventArgs : EventArgs {
        readonly MasterFilterDefaultValuesEventArgs innerArgs;
        public string DashboardId { get; private set; }
        public string ItemName { get { return innerArgs.ItemName; } }
        public string ItemComponentName { get { return innerArgs.ItemComponentName; } }
        public DashboardDataSet AvailableFilterValues { get { return innerArgs.AvailableFilterValues; } }
        public IEnumerable<DashboardDataRow> FilterValues { get { return innerArgs.FilterValues; } set { innerArgs.FilterValues = value; } }
        public MasterFilterDefaultValuesWebEventArgs(string dashboardId, MasterFilterDefaultValuesEventArgs innerArgs) {
            DashboardId = dashboardId;
            this.innerArgs = innerArgs;
        }
        /// <summary>
        /// Returns the selection as value lists, the counterpart of SetFilterValues; how the lists
        /// map to rows is left to the inner args.
        /// </summary>
        public IEnumerable<IList> GetFilterValues() {
            return innerArgs.GetFilterValues();
        }
        public void SetFilterValues(IEnumerable<IList> values) {
            innerArgs.SetFilterValues(values);
        }
    }
}
