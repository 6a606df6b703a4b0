using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP280010: the choice of the kind of a new variable, opened by Nuevo in xTMP130010.
    /// The screen is missing from the program's code and is not written yet: this holds only what its
    /// callers use, so that they build; opened, it shows its title and says that it is pending.
    /// </summary>
    public class xTMP280010 : eBookGeneralRibbonForm
    {

        public xTMP280010()
        {
            Name = "xTMP280010";
            Text = "Nueva variable";
            FormNameBarStaticItem.Caption = Name;
            ClientPanel.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "Pantalla pendiente: Nueva variable." });
        }
    }
}
