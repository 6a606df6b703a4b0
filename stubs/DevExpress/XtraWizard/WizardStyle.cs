// Stand-in for DevExpress (XtraWizard): the look of a wizard.
namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }
}
