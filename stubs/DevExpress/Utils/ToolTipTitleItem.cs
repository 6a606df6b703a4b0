// Stand-in for DevExpress (Utils): the title line of a SuperToolTip.
namespace DevExpress.Utils
{
    public class ToolTipTitleItem : ToolTipItem
    {
    }
}
