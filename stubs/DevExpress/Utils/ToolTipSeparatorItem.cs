// Stand-in for DevExpress (Utils): a separator line of a SuperToolTip.
namespace DevExpress.Utils
{
    public class ToolTipSeparatorItem : BaseToolTipItem
    {
        public override string PlainText { get { return "—"; } }
    }
}
