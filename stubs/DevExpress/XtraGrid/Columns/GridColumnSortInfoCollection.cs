// Stand-in for DevExpress (XtraGrid.Columns): the sort order of a grid view.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
    }
}
