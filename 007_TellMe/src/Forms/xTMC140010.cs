using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMC140010: the notification channels and consumed messages (option TMM).
    /// The screen is missing from the program's code and is not written yet: this holds only what its
    /// callers use, so that they build; opened, it shows its title and says that it is pending.
    /// </summary>
    public class xTMC140010 : eBookGeneralRibbonForm
    {

        public xTMC140010()
        {
            Name = "xTMC140010";
            Text = "Medios de Notificación";
            FormNameBarStaticItem.Caption = Name;
            ClientPanel.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "Pantalla pendiente: Medios de Notificación." });
        }
    }
}
