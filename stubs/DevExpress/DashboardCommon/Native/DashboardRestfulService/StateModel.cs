// Stand-in for DevExpress (DashboardCommon.Native.DashboardRestfulService): what the web client sends with
// a data or export request (filters, drill-down, parameters, map and pivot state, formatted values). These
// only carry their values.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.DashboardCommon.Service;
using DevExpress.DashboardCommon.ViewModel;

namespace DevExpress.DashboardCommon.Native.DashboardRestfulService
{
    public class StateModel
    {
        public IList<ItemFilterModel> Filters { get; set; }
        public IEnumerable<object> DrilldownValues { get; set; }
        public IEnumerable<DashboardParameterModel> Parameters { get; set; }
        public MapClusterizationStateModel ClusterizationInfo { get; set; }
        public int SelectedElementIndex { get; set; }
        public ExpandingModel ExpandingModel { get; set; }
        public bool ReduceHugeData { get; set; }
    }

    public class ItemFilterModel
    {
        public IList<DimensionFilterModel> DimensionFilters { get; set; }
        public bool IsExcludingAllFilter { get; set; }
    }

    public class DimensionFilterModel
    {
        public DimensionModel Model { get; set; }
        public IList<object> FilterValues { get; set; }
        public MasterFilterRange Range { get; set; }
    }

    public class DimensionModel
    {
        public string ID { get; set; }
        public string DataMember { get; set; }
        public DateTimeGroupInterval DateTimeGroupInterval { get; set; }
        public TextGroupInterval TextGroupInterval { get; set; }
    }

    public class MasterFilterRange
    {
        public object Left { get; set; }
        public object Right { get; set; }
    }

    public class DashboardParameterModel
    {
        public DashboardParameterModel(string name, object value, Type type)
        {
            Name = name;
            Value = value;
            Type = type;
        }
        public string Name { get; private set; }
        public object Value { get; private set; }
        public Type Type { get; private set; }
    }

    /// <summary>
    /// The value of a multi-value parameter whose values are all selected.
    /// </summary>
    public class SelectAllValues
    {
    }

    public class ExportModel
    {
        public StateModel StateModel { get; set; }
        public List<DimensionFilterValues> DrillDownFormattableValues { get; set; }
        public List<DimensionFilterValues> FilterValues { get; set; }
        public List<object> SelectedValues { get; set; }
    }

    public class DimensionFilterValues
    {
        public string Name { get; set; }
        public bool Truncated { get; set; }
        public List<FormattableValue> Values { get; set; }
    }

    public class FormattableValue
    {
        public object Value { get; set; }
        public object RangeLeft { get; set; }
        public object RangeRight { get; set; }
        public MasterFilterValueType Type { get; set; }
        public ValueFormatViewModel Format { get; set; }
    }

    public class MapClusterizationStateModel
    {
        public Size ClientSize { get; set; }
        public MapViewportState Viewport { get; set; }
        public IValuesSet SelectionPoints { get; set; }
    }

    public class ExpandingModel
    {
        public object[] Expand { get; set; }
        public bool IsColumn { get; set; }
        public PivotDashboardItemExpandCollapseState PivotExpandCollapseState { get; set; }
    }
}
