// Stand-in for DevExpress (XtraEditors): a check box; its caption and the values that stand for
// checked and unchecked come from Properties.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : CheckBox
    {
        private static readonly ToolTip Tips = new ToolTip();
        private SuperToolTip superTip;

        public CheckEdit()
        {
            Properties = CreateProperties();
            Properties.PropertiesChanged += (sender, e) => ApplyProperties();
            CheckedChanged += (sender, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual RepositoryItemCheckEdit CreateProperties()
        {
            return new RepositoryItemCheckEdit();
        }

        public RepositoryItemCheckEdit Properties { get; }
        public object StyleController { get; set; }
        public object MenuManager { get; set; }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                superTip = value;
                Tips.SetToolTip(this, value?.ToString());
            }
        }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Checked ? Properties.ValueChecked : Properties.ValueUnchecked; }
            // This stub has no grayed state; in DevExpress, with AllowGrayed set, ValueGrayed
            // shows an indeterminate box.
            set { Checked = value != null && (Equals(value, Properties.ValueChecked) || (value is bool flag && flag)); }
        }

        protected virtual void ApplyProperties()
        {
            Text = Properties.Caption;
            AutoCheck = !Properties.ReadOnly;
            Properties.Appearance.ApplyTo(this);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyProperties();
        }
    }
}
