// Stand-in for DevExpress (XtraEditors): an editor that picks one row of a list or table
// (Properties.DataSource): its value is the row's ValueMember, its text the row's DisplayMember. The
// drop-down button lists the rows.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Drops down a plain menu of DisplayMember texts instead of the DevExpress grid of columns; a
    /// value picks the row whose ValueMember has the same string form, so 1 and "1" match the same
    /// row.
    /// </summary>
    public class LookUpEdit : ButtonEdit
    {
        private object editValue;

        public LookUpEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            Box.Click += (sender, e) => ShowPopup();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)RepositoryItem; } }

        protected override EditorButton[] DisplayedButtons()
        {
            return Properties.Buttons.Count > 0 ? Properties.Buttons.ToArray() : new[] { new EditorButton(ButtonPredefines.Combo) };
        }

        private object[] Rows()
        {
            IList rows = Properties.DataSource is IListSource source ? source.GetList() : Properties.DataSource as IList;
            return rows == null ? new object[0] : rows.Cast<object>().ToArray();
        }

        private static object Member(object Row, string Name)
        {
            if (string.IsNullOrEmpty(Name))
                return Row;
            if (Row is DataRowView rowView)
                return rowView.Row.Table.Columns.Contains(Name) ? rowView[Name] : null;
            return TypeDescriptor.GetProperties(Row).Find(Name, true)?.GetValue(Row);
        }

        public override object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                object row = Rows().FirstOrDefault(item => Equals(Convert.ToString(Member(item, Properties.ValueMember)), Convert.ToString(value)));
                Box.Text = row == null ? "" : Convert.ToString(Member(row, Properties.DisplayMember));
                // Raised on every assignment, even of an unchanged value, while DevExpress raises
                // EditValueChanged only on a change.
                OnEditValueChanged();
            }
        }

        /// <summary>
        /// El renglon de la fuente de datos que tiene el valor elegido.
        /// </summary>
        public object GetSelectedDataRow()
        {
            return Rows().FirstOrDefault(item => Equals(Convert.ToString(Member(item, Properties.ValueMember)), Convert.ToString(editValue)));
        }

        protected override void OnButtonPressed(EditorButton Button)
        {
            base.OnButtonPressed(Button);
            ShowPopup();
        }

        public void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled)
                return;
            var menu = new ContextMenuStrip();
            foreach (object row in Rows())
            {
                object value = Member(row, Properties.ValueMember);
                var entry = new ToolStripMenuItem(Convert.ToString(Member(row, Properties.DisplayMember))) { Checked = Equals(Convert.ToString(value), Convert.ToString(editValue)) };
                entry.Click += (sender, e) => EditValue = value;
                menu.Items.Add(entry);
            }
            menu.MinimumSize = new Size(Width, 0);
            menu.Show(this, new Point(0, Height));
        }
    }
}
