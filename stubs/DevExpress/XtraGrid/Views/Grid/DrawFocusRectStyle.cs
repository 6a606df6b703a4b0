// Stand-in for DevExpress (XtraGrid.Views.Grid): how the focused row is drawn.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
}
