// Stand-in for DevExpress (XtraWizard): a page of a wizard: a panel with a title (Text) and its
// events: PageInit when it is shown, PageValidating and PageCommit when the wizard moves on from it.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public class BaseWizardPage : Panel
    {
        private bool allowNext = true;
        private bool allowBack = true;

        public BaseWizardPage()
        {
            Visible = false;
        }

        public bool AllowNext
        {
            get { return allowNext; }
            set { allowNext = value; (Parent as WizardControl)?.UpdateButtons(); }
        }

        public bool AllowBack
        {
            get { return allowBack; }
            set { allowBack = value; (Parent as WizardControl)?.UpdateButtons(); }
        }

        public bool AllowCancel { get; set; } = true;
        public bool AllowFinish { get; set; } = true;

        public event EventHandler PageInit;
        public event WizardPageValidatingEventHandler PageValidating;
        public event EventHandler PageCommit;
        public event EventHandler PageRollback;

        internal void RaisePageInit()
        {
            PageInit?.Invoke(this, EventArgs.Empty);
        }

        internal WizardPageValidatingEventArgs RaisePageValidating(Direction Direction)
        {
            var args = new WizardPageValidatingEventArgs(Direction);
            PageValidating?.Invoke(this, args);
            return args;
        }

        internal void RaisePageCommit()
        {
            PageCommit?.Invoke(this, EventArgs.Empty);
        }

        internal void RaisePageRollback()
        {
            PageRollback?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// El texto que se muestra bajo el titulo de la pagina.
        /// </summary>
        internal virtual string Description { get { return ""; } }
    }
}
