// Stand-in for DevExpress (XtraPivotGrid, PivotGrid): the items of a pivot filter tree (value, text,
// checked state, level and parent), the expanded/collapsed rows or columns of a pivot, and the marker of
// the pivot grid's localization resources (none ship with the stand-in).
using System.Collections.Generic;

namespace DevExpress.XtraPivotGrid.Data
{
    public interface IFilterItem
    {
        object Value { get; }
        string Text { get; }
        bool? IsChecked { get; set; }
    }

    public class PivotGridFilterItem : IFilterItem
    {
        public PivotGridFilterItem(object value, string text, bool? isChecked, bool isVisible)
        {
            Value = value;
            Text = text;
            IsChecked = isChecked;
            IsVisible = isVisible;
        }
        public object Value { get; private set; }
        public string Text { get; private set; }
        public bool? IsChecked { get; set; }
        public bool IsVisible { get; set; }
    }

    public class PivotGroupFilterItem : PivotGridFilterItem
    {
        public PivotGroupFilterItem(IFilterItem parent, int level, object value, string text, bool? isChecked, bool isVisible)
            : base(value, text, isChecked, isVisible)
        {
            Parent = parent;
            Level = level;
        }
        public IFilterItem Parent { get; private set; }
        public int Level { get; private set; }
    }
}

namespace DevExpress.XtraPivotGrid
{
    public class ResFinder
    {
    }
}

namespace DevExpress.PivotGrid
{
    public class PivotAreaExpandCollapseState
    {
        public PivotAreaExpandCollapseState(IList<object[]> values, object sortOrders)
        {
            Values = values;
        }
        public IList<object[]> Values { get; private set; }
    }
}

namespace DevExpress.XtraReports
{
    public class ResFinder
    {
    }
}
