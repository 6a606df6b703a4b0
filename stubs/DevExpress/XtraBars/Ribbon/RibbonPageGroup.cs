// Stand-in for DevExpress (XtraBars.Ribbon): a group of buttons in a ribbon page.
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { }

        public RibbonPageGroup(string Text)
        {
            this.Text = Text;
        }

        public string Name { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool AllowTextClipping { get; set; }
        /// <summary>
        /// False by default in this stub, unlike DevExpress, where it defaults to true.
        /// </summary>
        public bool ShowCaptionButton { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
}
