// Stand-in for DevExpress (XtraBars.Ribbon): a tab of a ribbon.
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPage : Component
    {
        public RibbonPage() { }

        public RibbonPage(string Text)
        {
            this.Text = Text;
        }

        public string Name { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }
}
