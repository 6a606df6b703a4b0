// Stand-in for DevExpress (Utils): a tool tip of several lines; shown as plain text (ToString).
using System.Linq;

namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        public override string ToString()
        {
            return string.Join("\n", Items.Select(item => item.PlainText).Where(text => text.Length > 0));
        }
    }
}
