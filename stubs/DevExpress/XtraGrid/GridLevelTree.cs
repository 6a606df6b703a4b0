// Stand-in for DevExpress (XtraGrid): the detail levels of a grid.
namespace DevExpress.XtraGrid
{
    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
}
