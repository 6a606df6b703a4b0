// Stand-in for DevExpress (DashboardCommon): the state of a dashboard as a viewer sees it: parameter values
// and, per item, master filter values, drill-down values, range filter selection and map layer.
using System.Collections.Generic;

namespace DevExpress.DashboardCommon
{
    public class DashboardState
    {
        public List<DashboardParameterState> Parameters { get; } = new List<DashboardParameterState>();
        public List<DashboardItemState> Items { get; } = new List<DashboardItemState>();
    }

    public class DashboardParameterState
    {
        public DashboardParameterState()
        {
        }
        public DashboardParameterState(string name, object value)
        {
            Name = name;
            Value = value;
        }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class DashboardItemState
    {
        public DashboardItemState(string itemName)
        {
            ItemName = itemName;
        }
        public string ItemName { get; set; }
        public List<object[]> MasterFilterValues { get; set; } = new List<object[]>();
        public List<object> DrillDownValues { get; set; } = new List<object>();
        public RangeFilterState RangeFilterState { get; set; }
        public int SelectedLayerIndex { get; set; }
    }

    public class RangeFilterState
    {
        public string PeriodName { get; set; }
        public RangeFilterSelection Selection { get; set; }
        public bool IsEmpty { get { return string.IsNullOrEmpty(PeriodName) && (Selection == null || Selection.IsEmpty); } }
    }

    public class RangeFilterSelection
    {
        public object Minimum { get; set; }
        public object Maximum { get; set; }
        public bool IsEmpty { get { return Minimum == null && Maximum == null; } }
    }
}
