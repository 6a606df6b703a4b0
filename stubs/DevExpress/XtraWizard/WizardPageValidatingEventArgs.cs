// Stand-in for DevExpress (XtraWizard): asks whether the page may be left; Valid false keeps it (and
// ErrorText is shown).
using System;

namespace DevExpress.XtraWizard
{
    public class WizardPageValidatingEventArgs : EventArgs
    {
        public WizardPageValidatingEventArgs(Direction Direction)
        {
            this.Direction = Direction;
        }

        public Direction Direction { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
        public System.Windows.Forms.MessageBoxIcon ErrorIconType { get; set; } = System.Windows.Forms.MessageBoxIcon.Error;
    }
}
