// Stand-in for DevExpress (XtraEditors): a push button with DevExpress's appearance and image options.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        private static readonly ToolTip Tips = new ToolTip();
        private SuperToolTip superTip;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public object StyleController { get; set; }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                superTip = value;
                Tips.SetToolTip(this, value?.ToString());
            }
        }

        /// <summary>
        /// Appearance and image are applied once at creation; ImageOptions.Location is ignored,
        /// unlike DevExpress.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
            if (ImageOptions.Image != null && Image == null)
                Image = ImageOptions.Image;
        }
    }
}
