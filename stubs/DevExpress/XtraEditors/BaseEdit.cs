// Stand-in for DevExpress (XtraEditors): what every editor of the stand-in has: its settings
// (Properties), its value (EditValue, EditValueChanged), a tool tip, and the style controller and
// menu manager the designer gives it (kept, not used).
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public abstract class BaseEdit : Control
    {
        private static readonly ToolTip Tips = new ToolTip();
        private SuperToolTip superTip;
        private RepositoryItem properties;

        protected BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.PropertiesChanged += (sender, e) => ApplyProperties();
        }

        protected abstract RepositoryItem CreateRepositoryItem();

        protected RepositoryItem RepositoryItem { get { return properties; } }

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

        public abstract object EditValue { get; set; }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Aplica al control los ajustes de Properties.
        /// </summary>
        protected virtual void ApplyProperties()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyProperties();
        }
    }
}
