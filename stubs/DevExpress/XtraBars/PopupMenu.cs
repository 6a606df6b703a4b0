// Stand-in for DevExpress (XtraBars): a popup menu of bar items (the ribbon's application menu).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }

        public PopupMenu(IContainer Container)
        {
            Container?.Add(this);
        }

        public string Name { get; set; }
        public RibbonControl Ribbon { get; set; }
        /// <summary>
        /// Only stored here; in DevExpress a true ShowCaption heads the menu with MenuCaption.
        /// </summary>
        public bool ShowCaption { get; set; }
        public string MenuCaption { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public void ShowPopup(Point Position)
        {
            ContextMenuStrip menu = BarMenuBuilder.Build(ItemLinks);
            menu.Show(Position);
        }

        public void ShowPopup(Control Owner, Point Position)
        {
            ContextMenuStrip menu = BarMenuBuilder.Build(ItemLinks);
            menu.Show(Owner, Position);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
