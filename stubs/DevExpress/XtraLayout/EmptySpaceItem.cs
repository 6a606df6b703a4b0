// Stand-in for DevExpress (XtraLayout): an empty place in a layout.
namespace DevExpress.XtraLayout
{
    public class EmptySpaceItem : BaseLayoutItem
    {
    }
}
