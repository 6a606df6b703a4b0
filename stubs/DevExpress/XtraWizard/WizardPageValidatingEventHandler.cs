// Stand-in for DevExpress (XtraWizard): the handler that says whether a page may be left.
namespace DevExpress.XtraWizard
{
    public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);
}
