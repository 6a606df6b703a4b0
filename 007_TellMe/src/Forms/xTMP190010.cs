using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP190010: the rules other users share, opened by "Reglas compartidas" in xTMP110010.
    /// The screen is missing from the program's code and is not written yet: this holds only what its
    /// callers use, so that they build; opened, it shows its title and says that it is pending.
    /// </summary>
    public class xTMP190010 : eBookGeneralRibbonForm
    {

        public xTMP190010()
        {
            Name = "xTMP190010";
            Text = "Reglas compartidas";
            FormNameBarStaticItem.Caption = Name;
            ClientPanel.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "Pantalla pendiente: Reglas compartidas." });
        }
    }
}
