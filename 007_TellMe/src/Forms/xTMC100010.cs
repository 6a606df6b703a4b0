using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMC100010: the general configuration (option TMD).
    /// The screen is missing from the program's code and is not written yet: this holds only what its
    /// callers use, so that they build; opened, it shows its title and says that it is pending.
    /// </summary>
    public class xTMC100010 : eBookGeneralRibbonForm
    {

        public xTMC100010()
        {
            Name = "xTMC100010";
            Text = "Configuración General";
            FormNameBarStaticItem.Caption = Name;
            ClientPanel.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "Pantalla pendiente: Configuración General." });
        }
    }
}
