// Stand-in for DevExpress (XtraBars): the handler of a click on a bar item.
namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
