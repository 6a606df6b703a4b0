// Stand-in for DevExpress (XtraWizard): the handler of a press of Next or Back.
namespace DevExpress.XtraWizard
{
    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);
}
