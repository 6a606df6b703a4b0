// Stand-in for DevExpress (XtraWizard): an inner page of a wizard, with a description under its title.
namespace DevExpress.XtraWizard
{
    public class WizardPage : BaseWizardPage
    {
        public string DescriptionText { get; set; } = "";

        internal override string Description { get { return DescriptionText; } }
    }
}
