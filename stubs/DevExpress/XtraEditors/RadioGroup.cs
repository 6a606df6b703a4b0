// Stand-in for DevExpress (XtraEditors): a group of options (Properties.Items), one radio button each,
// laid out in Properties.Columns columns; choosing one raises SelectedIndexChanged.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : Panel
    {
        private static readonly ToolTip Tips = new ToolTip();
        private SuperToolTip superTip;
        private int selectedIndex = -1;
        private int itemsShown = -1;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup();
            Properties.PropertiesChanged += (sender, e) => BuildItems();
        }

        public RepositoryItemRadioGroup Properties { get; }
        public object StyleController { get; set; }
        public object MenuManager { get; set; }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                superTip = value;
                // A plain WinForms tooltip, not the rich DevExpress one.
                Tips.SetToolTip(this, value?.ToString());
            }
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex)
                    return;
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++)
                    ((RadioButton)Controls[i]).Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get { return selectedIndex >= 0 && selectedIndex < Properties.Items.Count ? Properties.Items[selectedIndex].Value : null; }
            set { SelectedIndex = Properties.Items.FindIndex(item => Equals(item.Value, value)); }
        }

        /// <summary>
        /// Rebuilds only when the item count changes, and lays items out from the size at that
        /// moment, so renamed items or a later resize are not shown, while DevExpress updates both.
        /// </summary>
        private void BuildItems()
        {
            if (Properties.Items.Count == itemsShown)
                return;
            itemsShown = Properties.Items.Count;
            while (Controls.Count > 0)
                Controls[0].Dispose();
            int columns = Properties.Columns > 0 ? Properties.Columns : 1;
            int rows = (Properties.Items.Count + columns - 1) / Math.Max(1, columns);
            int width = Math.Max(40, (ClientSize.Width - 4) / columns);
            int height = Math.Max(20, (ClientSize.Height - 4) / Math.Max(1, rows));
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                RadioGroupItem item = Properties.Items[i];
                var radio = new RadioButton
                {
                    Text = item.Description,
                    Enabled = item.Enabled,
                    AutoCheck = false,
                    Checked = i == selectedIndex,
                    Location = new Point(2 + (i % columns) * width, 2 + (i / columns) * height),
                    Size = new Size(width - 2, height - 2)
                };
                radio.Click += (sender, e) => { if (!Properties.ReadOnly) SelectedIndex = index; };
                Controls.Add(radio);
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            BuildItems();
        }
    }
}
