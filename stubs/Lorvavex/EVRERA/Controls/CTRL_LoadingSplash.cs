// Stand-in for the maker's framework (LORVAVEX.EVRERA.Controls): the "loading" notice a screen shows
// over itself while its data loads: a caption and a description in a box at the screen's centre.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace LORVAVEX.EVRERA.Controls
{
    public class CTRL_LoadingSplash
    {
        public enum eLoadingType { ProgressBar, TypeType1, SplashPanelControl, Panel, eCaption, Round, Splash }

        private readonly Form owner;
        private readonly Panel panel = new Panel { Size = new Size(280, 70), BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Info, Visible = false, Name = "LoadingSplash" };
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
        private readonly Label description = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.TopCenter };

        public CTRL_LoadingSplash(Form Owner) : this(Owner, eLoadingType.Splash, HorzAlignment.Default) { }

        public CTRL_LoadingSplash(Form Owner, eLoadingType LoadingType, HorzAlignment Alignment)
        {
            owner = Owner;
            this.LoadingType = LoadingType;
            panel.Controls.Add(description);
            panel.Controls.Add(caption);
            caption.Text = "Cargando";
        }

        public eLoadingType LoadingType { get; }

        public void Show()
        {
            if (owner == null || owner.IsDisposed)
                return;
            if (panel.Parent != owner)
                owner.Controls.Add(panel);
            panel.Location = new Point(System.Math.Max(0, (owner.ClientSize.Width - panel.Width) / 2), System.Math.Max(0, (owner.ClientSize.Height - panel.Height) / 2));
            panel.Visible = true;
            panel.BringToFront();
            panel.Refresh();
        }

        public void Hide()
        {
            if (!panel.IsDisposed)
                panel.Visible = false;
        }

        public void SetCaption(string Caption)
        {
            caption.Text = Caption ?? "";
        }

        public void SetDescription(string Description)
        {
            description.Text = Description ?? "";
        }
    }
}
