// Stand-in for DevExpress (XtraGrid.Views.Grid): the handler of a click on a cell.
namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
}
