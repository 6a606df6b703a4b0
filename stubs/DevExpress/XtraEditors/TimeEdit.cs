// Stand-in for DevExpress (XtraEditors): a time editor: the text is the time (Properties.Mask.EditMask,
// "HH:mm" by default); arrows up and down move it by a minute.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TimeEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeEdit();
        }

        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)RepositoryItem; } }

        private string Format
        {
            get { return string.IsNullOrEmpty(Properties.Mask.EditMask) ? "HH:mm" : Properties.Mask.EditMask; }
        }

        public DateTime Time
        {
            get
            {
                DateTime value;
                if (DateTime.TryParseExact(Box.Text, Format, CultureInfo.CurrentCulture, DateTimeStyles.None, out value) ||
                    DateTime.TryParse(Box.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value))
                    return value;
                return DateTime.MinValue;
            }
            set { Box.Text = value.ToString(Format); }
        }

        public override object EditValue
        {
            get { return Time; }
            set
            {
                if (value is DateTime date)
                    Time = date;
                else if (value is TimeSpan span)
                    Time = DateTime.Today.Add(span);
                else
                    base.EditValue = value;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && !Properties.ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                // Each Up or Down press moves the time by exactly one minute, wherever the caret
                // is; DevExpress instead steps the part of the time under the caret, such as the
                // hour or the minute.
                Time = Time.AddMinutes(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
        }
    }
}
