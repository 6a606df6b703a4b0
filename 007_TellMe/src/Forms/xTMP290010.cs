using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP290010: the logic variable editor, opened by Editar in xTMP130010.
    /// The screen is missing from the program's code and is not written yet: this holds only what its
    /// callers use, so that they build; opened, it shows its title and says that it is pending.
    /// </summary>
    public class xTMP290010 : eBookGeneralRibbonForm
    {
        public bool IsNew { get; set; } = true;
        public CLS_VariableInfo VariableInfo { get; set; }

        public xTMP290010()
        {
            Name = "xTMP290010";
            Text = "Variable por lógica";
            FormNameBarStaticItem.Caption = Name;
            ClientPanel.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "Pantalla pendiente: Variable por lógica." });
        }
    }
}
