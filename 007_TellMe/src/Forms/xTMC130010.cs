using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMC130010: the initial configuration wizard (option TMG).
    /// The screen is missing from the program's code and is not written yet: this holds only what its
    /// callers use, so that they build; opened, it shows its title and says that it is pending.
    /// </summary>
    public class xTMC130010 : eBookGeneralRibbonForm
    {

        public xTMC130010()
        {
            Name = "xTMC130010";
            Text = "Asistente de Configuración Inicial";
            FormNameBarStaticItem.Caption = Name;
            ClientPanel.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "Pantalla pendiente: Asistente de Configuración Inicial." });
        }
    }
}
