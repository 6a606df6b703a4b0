// Stand-in for DevExpress (XtraGrid.Columns): the footer summaries of a column.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSummaryItemCollection : List<GridSummaryItem>
    {
    }
}
