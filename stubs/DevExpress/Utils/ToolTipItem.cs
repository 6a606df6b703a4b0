// Stand-in for DevExpress (Utils): a text line of a SuperToolTip.
namespace DevExpress.Utils
{
    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public override string PlainText { get { return Text ?? ""; } }
    }
}
