// Stand-in for DevExpress (XtraGrid): a footer summary of a column (kept, not drawn).
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }

        public GridColumnSummaryItem(SummaryItemType SummaryType, string FieldName, string DisplayFormat)
        {
            this.SummaryType = SummaryType;
            this.FieldName = FieldName;
            this.DisplayFormat = DisplayFormat;
        }

        public GridColumnSummaryItem(SummaryItemType SummaryType, string FieldName, string DisplayFormat, object Tag) : this(SummaryType, FieldName, DisplayFormat)
        {
            this.Tag = Tag;
        }
    }
}
