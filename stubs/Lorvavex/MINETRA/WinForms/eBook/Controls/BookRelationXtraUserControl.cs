// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms.eBook.Controls): one relation between a
// master book and a complementary book, shown as their names and the related fields.
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace LORVAVEX.MINETRA.WinForms.eBook.Controls
{
    public class BookRelationXtraUserControl : XtraUserControl
    {
        private readonly Label text = new Label { Dock = DockStyle.Fill, Name = "RelationLabel" };

        public BookRelationXtraUserControl()
        {
            Controls.Add(text);
            Height = 52;
            MasterFieldComboBoxEdit = new ComboBoxEdit { Dock = DockStyle.Left, Width = 200, Name = "MasterFieldComboBoxEdit" };
            ComplementaryFieldComboBoxEdit = new ComboBoxEdit { Dock = DockStyle.Left, Width = 200, Name = "ComplementaryFieldComboBoxEdit" };
            var fieldsPanel = new Panel { Dock = DockStyle.Bottom, Height = 24 };
            fieldsPanel.Controls.Add(ComplementaryFieldComboBoxEdit);
            fieldsPanel.Controls.Add(MasterFieldComboBoxEdit);
            Controls.Add(fieldsPanel);
        }

        /// <summary>
        /// El campo del book maestro y el del complementario que los relacionan (sus Items, los campos de cada book).
        /// </summary>
        public ComboBoxEdit MasterFieldComboBoxEdit { get; }
        public ComboBoxEdit ComplementaryFieldComboBoxEdit { get; }
        public string MasterField { get { return MasterFieldComboBoxEdit.Text; } }
        public string ComplementaryField { get { return ComplementaryFieldComboBoxEdit.Text; } }

        public int MasterBookId { get; set; }
        public CLS_BookInfo MasterBookInfo { get; set; }
        public int ComplementaryBookId { get; set; }
        public CLS_BookInfo ComplementaryBookInfo { get; set; }
        public DataTable dtMasterBookRelations { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            text.Text = string.Format("{0} ↔ {1}", MasterBookInfo?.Name ?? MasterBookId.ToString(), ComplementaryBookInfo?.Name ?? ComplementaryBookId.ToString());
        }
    }
}
