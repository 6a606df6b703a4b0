// Stand-in for DevExpress (XtraWizard): the first page of a wizard: its introduction and the text that
// says how to go on.
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public class WelcomeWizardPage : BaseWizardPage
    {
        private readonly Label introduction = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 80, Padding = new Padding(8) };
        private readonly Label proceed = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 30, Padding = new Padding(8) };

        public WelcomeWizardPage()
        {
            Controls.Add(introduction);
            Controls.Add(proceed);
            ProceedText = "Para continuar, haga clic en Siguiente.";
        }

        public string IntroductionText
        {
            get { return introduction.Text; }
            set { introduction.Text = value; }
        }

        public string ProceedText
        {
            get { return proceed.Text; }
            set { proceed.Text = value; }
        }
    }
}
