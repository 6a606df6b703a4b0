// Stand-in for the maker's framework (LORVAVEX.MINETRA.Presentation.Library): the base of a program's
// main window: an MDI container with the ribbon at the top (RibbonControl, with its application menu
// MainApplicationMenu and image lists LargeImage and SmallImageStatus), the platform's tool bar at the
// right (XtraMinetraToolBar1) and the screens opened inside it. bEnableEvents is its guard against
// re-entry.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace LORVAVEX.MINETRA.Presentation.Library
{
    public class MinetraMainMenuRibbonMDIForm : RibbonForm
    {
        public bool bEnableEvents { get; set; } = true;
        public RibbonControl RibbonControl { get; }
        public ApplicationMenu MainApplicationMenu { get; }
        public ImageCollection LargeImage { get; }
        public ImageCollection SmallImageStatus { get; }
        public XtraMinetraToolBar XtraMinetraToolBar1 { get; }

        public MinetraMainMenuRibbonMDIForm()
        {
            IsMdiContainer = true;
            LargeImage = new ImageCollection { ImageSize = new Size(32, 32) };
            SmallImageStatus = new ImageCollection();
            MainApplicationMenu = new ApplicationMenu { Name = "MainApplicationMenu" };
            RibbonControl = new RibbonControl { Name = "RibbonControl", LargeImages = LargeImage, Images = SmallImageStatus };
            MainApplicationMenu.Ribbon = RibbonControl;
            XtraMinetraToolBar1 = new XtraMinetraToolBar { Name = "XtraMinetraToolBar1" };
            Ribbon = RibbonControl;
            Controls.Add(XtraMinetraToolBar1);
            Controls.Add(RibbonControl);
            WindowState = FormWindowState.Maximized;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without a window manager (a bare X display) maximizing does nothing: the window takes the
            // screen's working area itself.
            if (WindowState == FormWindowState.Maximized)
                Bounds = Screen.FromControl(this).WorkingArea;
            base.OnLoad(e);
        }
    }
}
