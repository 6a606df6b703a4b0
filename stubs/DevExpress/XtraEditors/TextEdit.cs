// Stand-in for DevExpress (XtraEditors): a one-line text editor: a WinForms TextBox inside, whose
// events (TextChanged, KeyDown, KeyPress, DoubleClick ...) are the editor's own. Read-only and the
// maximum length come from Properties; a numeric mask refuses letters.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        protected readonly TextBox Box = new TextBox();

        public TextEdit()
        {
            Box.BorderStyle = BorderStyle.FixedSingle;
            Box.Dock = DockStyle.Fill;
            Controls.Add(Box);
            Box.TextChanged += (sender, e) => { OnTextChanged(e); OnEditValueChanged(); };
            Box.KeyDown += (sender, e) => OnKeyDown(e);
            Box.KeyUp += (sender, e) => OnKeyUp(e);
            Box.KeyPress += (sender, e) => OnKeyPress(e);
            Box.Click += (sender, e) => OnClick(e);
            Box.DoubleClick += (sender, e) => OnDoubleClick(e);
            Size = new Size(100, 20);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        public RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)RepositoryItem; } }

        public override string Text
        {
            get { return Box.Text; }
            set { Box.Text = value ?? ""; }
        }

        public override object EditValue
        {
            get { return Box.Text; }
            set { Box.Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value); }
        }

        public bool ReadOnly
        {
            get { return Properties.ReadOnly; }
            set { Properties.ReadOnly = value; }
        }

        public void SelectAll()
        {
            Box.SelectAll();
        }

        protected override void ApplyProperties()
        {
            Box.ReadOnly = Properties.ReadOnly;
            // 0 gives the TextBox default of 32767 characters, while in DevExpress 0 means no
            // limit.
            Box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Only typed keys are filtered: EditMask, BeepOnError and pasted text are not checked,
            // unlike a DevExpress numeric mask.
            if (!e.Handled && Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && ".,-".IndexOf(e.KeyChar) < 0)
                e.Handled = true;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Box.Focus();
        }
    }
}
