// Stand-in for DevExpress (XtraEditors.Repository): the settings of an editor, shared by a
// standalone editor (its Properties) and by grid cells and bar items that use it. PropertiesChanged
// tells the editor that owns it to apply them.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string NullText { get; set; } = "";

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public event EventHandler PropertiesChanged;

        protected void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }

        public void EndInit()
        {
            OnPropertiesChanged();
        }
    }
}
