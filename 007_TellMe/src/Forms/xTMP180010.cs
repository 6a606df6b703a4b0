using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP180010: the access control of a variable, opened by Permisos in xTMP130010.
    /// The screen is missing from the program's code and is not written yet: this holds only what its
    /// callers use, so that they build; opened, it shows its title and says that it is pending.
    /// </summary>
    public class xTMP180010 : eBookGeneralRibbonForm
    {
        public int IdVariable { get; set; }

        public xTMP180010()
        {
            Name = "xTMP180010";
            Text = "Control de acceso de la variable";
            FormNameBarStaticItem.Caption = Name;
            ClientPanel.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "Pantalla pendiente: Control de acceso de la variable." });
        }
    }
}
