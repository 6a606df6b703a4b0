// Stand-in for DevExpress (XtraLayout): a text in a layout (drawn by the layout control).
namespace DevExpress.XtraLayout
{
    public class SimpleLabelItem : BaseLayoutItem
    {
    }
}
