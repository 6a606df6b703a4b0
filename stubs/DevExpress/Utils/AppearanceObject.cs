// Stand-in for DevExpress (Utils): the look of a control or of a part of one. ApplyTo gives a
// WinForms control the font and colours that are in force.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public Font Font { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public void ApplyTo(Control Target)
        {
            if (Target == null)
                return;
            if ((Options.UseFont || Font != null) && Font != null)
                Target.Font = Font;
            if (FontStyleDelta != FontStyle.Regular)
                Target.Font = new Font(Target.Font, Target.Font.Style | FontStyleDelta);
            if (Options.UseForeColor && !ForeColor.IsEmpty)
                Target.ForeColor = ForeColor;
            if (Options.UseBackColor && !BackColor.IsEmpty)
                Target.BackColor = BackColor;
        }
    }
}
