// Stand-in for DevExpress (XtraLayout): a splitter between layout items (it does not move here).
namespace DevExpress.XtraLayout
{
    public class SplitterItem : BaseLayoutItem
    {
    }
}
