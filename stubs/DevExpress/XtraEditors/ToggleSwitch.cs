// Stand-in for DevExpress (XtraEditors): an on/off switch, drawn as a check box whose text is the
// state's text (Properties.OnText / OffText).
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ToggleSwitch : CheckEdit
    {
        public ToggleSwitch()
        {
            CheckedChanged += (sender, e) =>
            {
                ApplyProperties();
                Toggled?.Invoke(this, EventArgs.Empty);
            };
        }

        protected override RepositoryItemCheckEdit CreateProperties()
        {
            return new RepositoryItemToggleSwitch();
        }

        public new RepositoryItemToggleSwitch Properties { get { return (RepositoryItemToggleSwitch)base.Properties; } }

        public event EventHandler Toggled;

        public bool IsOn
        {
            get { return Checked; }
            set { Checked = value; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            Text = IsOn ? Properties.OnText : Properties.OffText;
        }
    }
}
