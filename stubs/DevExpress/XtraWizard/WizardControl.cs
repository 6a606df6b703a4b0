// Stand-in for DevExpress (XtraWizard): a wizard. It shows one page at a time (SelectedPage) under its
// title, and Back, Next, Finish and Cancel buttons. Next raises NextClick; unless a handler handles it,
// the page is validated (PageValidating) and committed (PageCommit) and the next page is shown (and
// gets PageInit). On the last page Next is Finish: FinishClick, then the form closes unless the handler
// cancels. Cancel raises CancelClick and closes the form unless cancelled.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public class WizardControl : Control, ISupportInitialize
    {
        private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 56, BackColor = SystemColors.Window };
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 26, Font = new Font(SystemFonts.DefaultFont.FontFamily, 11f, FontStyle.Bold), Padding = new Padding(8, 6, 0, 0) };
        private readonly Label description = new Label { Dock = DockStyle.Fill, Padding = new Padding(12, 2, 0, 0) };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
        private readonly Button cancelButton = new Button { Text = "Cancelar", Name = "CancelButton" };
        private readonly Button nextButton = new Button { Text = "Siguiente >", Name = "NextButton" };
        private readonly Button backButton = new Button { Text = "< Atrás", Name = "BackButton" };
        private BaseWizardPage selectedPage;
        private bool useCancelButton = true;

        public WizardControl()
        {
            header.Controls.Add(description);
            header.Controls.Add(title);
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(nextButton);
            buttons.Controls.Add(backButton);
            Controls.Add(buttons);
            Controls.Add(header);
            cancelButton.Click += (sender, e) => PerformCancel();
            nextButton.Click += (sender, e) => PerformNext();
            backButton.Click += (sender, e) => PerformBack();
        }

        #region Propiedades
        public WizardPageCollection Pages { get; } = new WizardPageCollection();
        /// <summary>
        /// WizardStyle, ImageLayout and Image are only stored here and change nothing that is
        /// drawn, unlike the DevExpress wizard, which uses them for its look (Wizard97 or Aero) and
        /// for the image beside its pages.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        public ImageLayout ImageLayout { get; set; }
        public Image Image { get; set; }

        public bool UseCancelButton
        {
            get { return useCancelButton; }
            set { useCancelButton = value; cancelButton.Visible = value; }
        }

        public BaseWizardPage SelectedPage
        {
            get { return selectedPage ?? (Pages.Count > 0 ? Pages[0] : null); }
            set { ShowPage(value); }
        }

        public int SelectedPageIndex { get { return Pages.IndexOf(SelectedPage); } }
        #endregion

        #region Eventos
        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event EventHandler SelectedPageChanged;
        #endregion

        #region Navegacion
        /// <summary>
        /// No SelectedPageChanging event is raised on the way from one page to the next here,
        /// unlike the DevExpress wizard, where handlers of that event can cancel the change or pick
        /// another page before SelectedPageChanged fires.
        /// </summary>
        public void PerformNext()
        {
            BaseWizardPage page = SelectedPage;
            if (page == null)
                return;
            if (page is CompletionWizardPage || Pages.IndexOf(page) == Pages.Count - 1)
            {
                PerformFinish();
                return;
            }
            var args = new WizardCommandButtonClickEventArgs(page);
            NextClick?.Invoke(this, args);
            if (args.Handled || page != SelectedPage)
                return;
            WizardPageValidatingEventArgs validating = page.RaisePageValidating(Direction.Forward);
            if (!validating.Valid)
            {
                if (!string.IsNullOrEmpty(validating.ErrorText))
                    MessageBox.Show(validating.ErrorText, Text, MessageBoxButtons.OK, validating.ErrorIconType);
                return;
            }
            page.RaisePageCommit();
            int index = Pages.IndexOf(page);
            if (index + 1 < Pages.Count)
                ShowPage(Pages[index + 1]);
        }

        public void PerformBack()
        {
            BaseWizardPage page = SelectedPage;
            int index = Pages.IndexOf(page);
            if (index <= 0)
                return;
            var args = new WizardCommandButtonClickEventArgs(page);
            PrevClick?.Invoke(this, args);
            if (args.Handled || page != SelectedPage)
                return;
            page.RaisePageRollback();
            ShowPage(Pages[index - 1]);
        }

        public void PerformFinish()
        {
            var args = new CancelEventArgs();
            FinishClick?.Invoke(this, args);
            if (!args.Cancel)
                CloseForm(DialogResult.OK);
        }

        public void PerformCancel()
        {
            var args = new CancelEventArgs();
            CancelClick?.Invoke(this, args);
            if (!args.Cancel)
                CloseForm(DialogResult.Cancel);
        }

        private void CloseForm(DialogResult Result)
        {
            Form form = FindForm();
            if (form == null || form.IsDisposed || !form.Visible)
                return;
            if (form.Modal && form.DialogResult == DialogResult.None)
                form.DialogResult = Result;
            else
                form.Close();
        }

        private void ShowPage(BaseWizardPage Page)
        {
            if (Page == null)
                return;
            if (Page.Parent != this)
                Controls.Add(Page);
            bool changed = selectedPage != Page;
            selectedPage = Page;
            foreach (BaseWizardPage page in Pages)
                page.Visible = page == Page;
            Page.Visible = true;
            Page.BringToFront();
            title.Text = Page.Text;
            description.Text = Page.Description;
            header.Visible = !(Page is WelcomeWizardPage || Page is CompletionWizardPage) || !string.IsNullOrEmpty(Page.Text);
            UpdateButtons();
            if (changed)
            {
                Page.RaisePageInit();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void UpdateButtons()
        {
            BaseWizardPage page = SelectedPage;
            int index = Pages.IndexOf(page);
            bool last = page is CompletionWizardPage || index == Pages.Count - 1;
            backButton.Enabled = index > 0 && (page?.AllowBack ?? false);
            nextButton.Text = last ? "Finalizar" : "Siguiente >";
            nextButton.Enabled = page != null && (last ? page.AllowFinish : page.AllowNext);
            cancelButton.Enabled = page?.AllowCancel ?? true;
        }
        #endregion

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage page)
            {
                page.Dock = DockStyle.Fill;
                page.Visible = page == selectedPage;
                page.BringToFront();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (selectedPage == null && Pages.Count > 0)
                ShowPage(Pages[0]);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
