// Stand-in for DevExpress (XtraEditors): a combo box: its drop-down button (or, when the text can't be
// typed, a click on the text) lists Properties.Items; choosing one sets the text and raises
// SelectedIndexChanged.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ButtonEdit
    {
        private int selectedIndex = -1;

        public ComboBoxEdit()
        {
            Box.Click += (sender, e) =>
            {
                if (Properties.TextEditStyle != TextEditStyles.Standard)
                    ShowPopup();
            };
            Box.TextChanged += (sender, e) =>
            {
                // Typed text selects an item here only on an exact match of its string form; there
                // is no auto-completion as in DevExpress.
                int index = Properties.Items.FindIndex(item => Convert.ToString(item) == Box.Text);
                if (index != selectedIndex)
                {
                    selectedIndex = index;
                    SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                }
            };
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)RepositoryItem; } }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < 0 || value >= Properties.Items.Count)
                {
                    Box.Text = "";
                    return;
                }
                Box.Text = Convert.ToString(Properties.Items[value]);
            }
        }

        public object SelectedItem
        {
            get { return selectedIndex >= 0 && selectedIndex < Properties.Items.Count ? Properties.Items[selectedIndex] : null; }
            set { SelectedIndex = Properties.Items.IndexOf(value); }
        }

        public override object EditValue
        {
            get { return SelectedItem ?? (object)Box.Text; }
            set { base.EditValue = value; }
        }

        protected override void OnButtonPressed(EditorButton Button)
        {
            base.OnButtonPressed(Button);
            if (Button.Kind == ButtonPredefines.Combo || Button.Kind == ButtonPredefines.DropDown)
                ShowPopup();
        }

        public void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled)
                return;
            // The list is a plain context menu here, built anew on each opening, with a check mark
            // on the selected item; DevExpress drops a list box under the editor instead.
            var menu = new ContextMenuStrip();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var entry = new ToolStripMenuItem(Convert.ToString(Properties.Items[i])) { Checked = i == selectedIndex };
                entry.Click += (sender, e) => SelectedIndex = index;
                menu.Items.Add(entry);
            }
            menu.MinimumSize = new Size(Width, 0);
            menu.Show(this, new Point(0, Height));
        }
    }
}
