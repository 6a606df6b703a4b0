// Stand-in for DevExpress (XtraTreeList.Columns): whether a tree-list column can be edited.
namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }
}
