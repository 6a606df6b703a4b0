// Stand-in for DevExpress (XtraGrid.Views.Grid): how rows are selected in a grid view.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }
}
