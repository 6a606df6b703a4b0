// Stand-in for DevExpress (XtraGrid): the detail levels of a grid.
using System.Collections.Generic;

namespace DevExpress.XtraGrid
{
    public class GridLevelNodeCollection : List<GridLevelNode>
    {
    }
}
