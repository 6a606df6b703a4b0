// Stand-in for DevExpress (XtraEditors): a date editor: the text is the date; its drop-down button
// opens a calendar.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Holds no value of its own: EditValue is the text parsed again, so with the default
    /// short-date format an assigned DateTime loses its time of day, unlike DevExpress, which keeps
    /// the value assigned.
    /// </summary>
    public class DateEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)RepositoryItem; } }

        protected override EditorButton[] DisplayedButtons()
        {
            return Properties.Buttons.Count > 0 ? Properties.Buttons.ToArray() : new[] { new EditorButton(ButtonPredefines.Combo) };
        }

        public DateTime DateTime
        {
            get
            {
                DateTime value;
                return DateTime.TryParse(Box.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value) ? value : DateTime.MinValue;
            }
            set { Box.Text = value == DateTime.MinValue ? "" : value.ToString(DisplayFormatString()); }
        }

        public override object EditValue
        {
            get
            {
                DateTime value;
                return DateTime.TryParse(Box.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value) ? (object)value : null;
            }
            set
            {
                if (value is DateTime date)
                    DateTime = date;
                else
                    base.EditValue = value;
            }
        }

        private string DisplayFormatString()
        {
            string format = Properties.DisplayFormat.NetFormat;
            return string.IsNullOrEmpty(format) ? "d" : format;
        }

        protected override void OnButtonPressed(EditorButton Button)
        {
            base.OnButtonPressed(Button);
            if (Properties.ReadOnly || !Enabled)
                return;
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime current)
                calendar.SetDate(current);
            // Only MaxValue limits this calendar; MinValue is ignored here, unlike DevExpress.
            if (Properties.MaxValue != DateTime.MaxValue && Properties.MaxValue > DateTime.MinValue)
                calendar.MaxDate = Properties.MaxValue;
            var popup = new ToolStripDropDown { Padding = Padding.Empty };
            popup.Items.Add(new ToolStripControlHost(calendar) { Padding = Padding.Empty, Margin = Padding.Empty });
            calendar.DateSelected += (sender, e) => { DateTime = e.Start.Date; popup.Close(); };
            popup.Show(this, new Point(0, Height));
        }
    }
}
