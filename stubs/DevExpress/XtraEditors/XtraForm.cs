// Stand-in for DevExpress (XtraEditors): a form with DevExpress's icon and appearance options (the
// appearance image is the form's background).
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public FormIconOptions IconOptions { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnLoad(EventArgs e)
        {
            if (Appearance.Options.UseImage && Appearance.Image != null)
                BackgroundImage = Appearance.Image;
            base.OnLoad(e);
        }
    }
}
