// Stand-in for DevExpress (XtraGrid): a detail level of a grid (the view that shows the child rows of
// a relation). The stand-in shows the master rows only.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
}
