using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP220010: the editor of one user of an escalation, opened by xTMP120011.
    /// The screen is missing from the program's code and is not written yet: this holds only what its
    /// callers use, so that they build; opened, it shows its title and says that it is pending.
    /// </summary>
    public class xTMP220010 : eBookGeneralRibbonForm
    {
        public bool HasCriterio { get; set; }
        public CLS_RuleEscalationDETInfo Usuario { get; set; }

        public xTMP220010()
        {
            Name = "xTMP220010";
            Text = "Usuario de escalación";
            FormNameBarStaticItem.Caption = Name;
            ClientPanel.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "Pantalla pendiente: Usuario de escalación." });
        }
    }
}
