// Stand-in for DevExpress (XtraWizard): the last page of a wizard; its Next button is Finish.
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public class CompletionWizardPage : BaseWizardPage
    {
        private readonly Label finish = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 60, Padding = new Padding(8) };

        public CompletionWizardPage()
        {
            Controls.Add(finish);
            FinishText = "El asistente ha terminado. Haga clic en Finalizar.";
        }

        public string FinishText
        {
            get { return finish.Text; }
            set { finish.Text = value; }
        }
    }
}
