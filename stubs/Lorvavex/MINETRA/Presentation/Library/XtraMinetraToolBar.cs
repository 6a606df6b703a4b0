// Stand-in for the maker's framework (LORVAVEX.MINETRA.Presentation.Library): the vertical tool bar at
// the right of the main window, where the platform puts its shortcuts (none here).
using System.Drawing;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.Presentation.Library
{
    public class XtraMinetraToolBar : FlowLayoutPanel
    {
        public XtraMinetraToolBar()
        {
            Dock = DockStyle.Right;
            Width = 47;
            FlowDirection = FlowDirection.TopDown;
            BackColor = SystemColors.ControlLight;
        }
    }
}
