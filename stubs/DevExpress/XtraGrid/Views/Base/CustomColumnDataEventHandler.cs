// Stand-in for DevExpress (XtraGrid.Views.Base): the handler that gives the values of unbound columns.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}
