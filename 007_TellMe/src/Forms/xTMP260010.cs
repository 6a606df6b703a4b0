using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP260010: the notification-template editor, opened by xTMP300010 and xTMP240010.
    /// The screen is missing from the program's code and is not written yet: this holds only what its
    /// callers use, so that they build; opened, it shows its title and says that it is pending.
    /// </summary>
    public class xTMP260010 : eBookGeneralRibbonForm
    {
        public bool IsNew { get; set; } = true;
        public CLS_VariableInfo variableInfo { get; set; }
        public CLS_NotificacionTemplateInfo notificacionTemplateInfo { get; set; }
        public int idTemplateNotification { get; set; }

        public xTMP260010()
        {
            Name = "xTMP260010";
            Text = "Plantilla de notificación";
            FormNameBarStaticItem.Caption = Name;
            ClientPanel.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "Pantalla pendiente: Plantilla de notificación." });
        }
    }
}
