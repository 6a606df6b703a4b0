// Stand-in for DevExpress (XtraLayout): the layout item that holds a control; hiding the item hides
// the control. The layout control draws its caption beside (or above) the control.
using System.Drawing;

namespace DevExpress.XtraLayout
{
    public class LayoutControlItem : BaseLayoutItem
    {
        private System.Windows.Forms.Control control;
        private bool enabled = true;

        public System.Windows.Forms.Control Control
        {
            get { return control; }
            set
            {
                control = value;
                OnVisibilityChanged();
            }
        }

        public ContentAlignment ControlAlignment { get; set; }
        public bool ContentVisible { get; set; } = true;
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (control != null)
                    control.Enabled = value;
            }
        }

        protected override void OnVisibilityChanged()
        {
            if (control != null)
            {
                control.Visible = !IsHidden && ContentVisible;
                control.Parent?.Invalidate();
            }
        }
    }
}
