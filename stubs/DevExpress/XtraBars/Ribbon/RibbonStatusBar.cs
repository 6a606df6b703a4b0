// Stand-in for DevExpress (XtraBars.Ribbon): the status bar under a ribbon form: its items are shown
// as texts (static items) and buttons, left to right.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonStatusBar : FlowLayoutPanel
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 24;
            WrapContents = false;
            Padding = new Padding(2);
            BackColor = SystemColors.Control;
        }

        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        /// <summary>
        /// Vuelve a crear los controles de los elementos.
        /// </summary>
        public void Rebuild()
        {
            SuspendLayout();
            Controls.Clear();
            foreach (BarItemLink link in ItemLinks)
                Controls.Add(RibbonItemView.Create(link, true));
            ResumeLayout();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Controls.Count == 0)
                Rebuild();
        }
    }
}
