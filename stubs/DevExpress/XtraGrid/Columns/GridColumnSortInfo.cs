// Stand-in for DevExpress (XtraGrid.Columns): a column and the order to sort the rows by it.
using DevExpress.Data;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn Column, ColumnSortOrder SortOrder)
        {
            this.Column = Column;
            this.SortOrder = SortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
}
