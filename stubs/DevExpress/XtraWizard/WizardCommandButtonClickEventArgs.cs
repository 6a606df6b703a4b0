// Stand-in for DevExpress (XtraWizard): a press of Next or Back on a page; Handled stops the wizard
// from moving on its own.
using System;

namespace DevExpress.XtraWizard
{
    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage Page)
        {
            this.Page = Page;
        }

        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }
}
