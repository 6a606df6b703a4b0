// Stand-in for DevExpress (XtraBars): an item of a ribbon, bar or menu. The ribbon shows it as a
// button (or menu entry); a click raises ItemClick. Changed tells the controls that show it to
// redraw its caption, state or image.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;

        public string Name { get; set; }
        public int Id { get; set; }
        public string Hint { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public object Tag { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnChanged(); }
        }

        public int ImageIndex
        {
            get { return ImageOptions.ImageIndex; }
            set { ImageOptions.ImageIndex = value; OnChanged(); }
        }

        public event ItemClickEventHandler ItemClick;
        public event EventHandler Changed;

        /// <summary>
        /// El texto de ayuda del elemento (su SuperTip o su Hint).
        /// </summary>
        public string ToolTipText
        {
            get { return SuperTip != null ? SuperTip.ToString() : (Hint ?? ""); }
        }

        public void PerformClick()
        {
            PerformClick(null);
        }

        public virtual void PerformClick(BarItemLink Link)
        {
            if (!Enabled)
                return;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, Link));
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
