// Stand-in for DevExpress (XtraEditors.DXErrorProvider): shows an error icon beside the editors given
// an error (a WinForms ErrorProvider).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// Draws errors with the WinForms ErrorProvider icon and has only the two-argument SetError,
    /// without the DevExpress error types and their icons.
    /// </summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider provider = new ErrorProvider();
        private int errors;

        public DXErrorProvider() { }

        public DXErrorProvider(IContainer Container)
        {
            Container?.Add(this);
        }

        public ContainerControl ContainerControl
        {
            get { return provider.ContainerControl; }
            set { provider.ContainerControl = value; }
        }

        public bool HasErrors { get { return errors > 0; } }

        public void SetError(Control Control, string Text)
        {
            if (string.IsNullOrEmpty(provider.GetError(Control)) != string.IsNullOrEmpty(Text))
                errors += string.IsNullOrEmpty(Text) ? -1 : 1;
            provider.SetError(Control, Text ?? "");
        }

        public string GetError(Control Control)
        {
            return provider.GetError(Control);
        }

        public void ClearErrors()
        {
            provider.Clear();
            errors = 0;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                provider.Dispose();
            base.Dispose(disposing);
        }
    }
}
