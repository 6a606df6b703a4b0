// Stand-in for DevExpress (XtraEditors.Controls): one option of a radio group.
namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        public RadioGroupItem() { }

        public RadioGroupItem(object Value, string Description)
        {
            this.Value = Value;
            this.Description = Description;
        }

        public RadioGroupItem(object Value, string Description, bool Enabled) : this(Value, Description)
        {
            this.Enabled = Enabled;
        }

        public RadioGroupItem(object Value, string Description, bool Enabled, object Tag, string Hint) : this(Value, Description, Enabled)
        {
            this.Tag = Tag;
            this.Hint = Hint;
        }

        public object Value { get; set; }
        public string Description { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public string Hint { get; set; }
    }
}
