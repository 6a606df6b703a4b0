// Stand-in for DevExpress (XtraBars.Ribbon): the menu of the ribbon's application button.
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }

        public ApplicationMenu(IContainer Container) : base(Container) { }
    }
}
