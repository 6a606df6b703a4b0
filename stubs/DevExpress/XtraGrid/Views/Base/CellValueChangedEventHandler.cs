// Stand-in for DevExpress (XtraGrid.Views.Base): the handler of a changed cell.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
