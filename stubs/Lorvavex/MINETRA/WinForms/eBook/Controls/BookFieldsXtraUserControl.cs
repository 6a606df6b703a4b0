// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms.eBook.Controls): the fields of a book in
// a list (lsvCampos) inside a group (GroupControl1). Each item's text is the field's description and
// its sub-items are: section, book, field name and field type.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace LORVAVEX.MINETRA.WinForms.eBook.Controls
{
    public class BookFieldsXtraUserControl : XtraUserControl
    {
        private CLS_Template_Field_Collection fields;
        private bool enableCheck;

        public BookFieldsXtraUserControl()
        {
            GroupControl1 = new GroupControl { Dock = DockStyle.Fill, Text = "Campos", Name = "GroupControl1" };
            lsvCampos = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, Name = "lsvCampos" };
            lsvCampos.Columns.Add("Campo", 140);
            lsvCampos.Columns.Add("Sección", 0);
            lsvCampos.Columns.Add("Book", 0);
            lsvCampos.Columns.Add("Nombre", 0);
            lsvCampos.Columns.Add("Tipo", 60);
            GroupControl1.Controls.Add(lsvCampos);
            Controls.Add(GroupControl1);
        }

        public GroupControl GroupControl1 { get; }
        public ListView lsvCampos { get; }
        public CLS_BookInfo Book { get; set; }
        public int BookId { get; set; }
        public bool isMasterBook { get; set; }

        public bool EnableCheck
        {
            get { return enableCheck; }
            set
            {
                enableCheck = value;
                lsvCampos.CheckBoxes = value;
            }
        }

        public CLS_Template_Field_Collection Fields
        {
            get { return fields; }
            set
            {
                fields = value;
                lsvCampos.Items.Clear();
                if (value == null)
                    return;
                foreach (CLS_Template_Fields templateField in value)
                {
                    var item = new ListViewItem(string.IsNullOrEmpty(templateField.Description) ? templateField.FieldName : templateField.Description);
                    item.SubItems.Add(templateField.SectionType.ToString());
                    item.SubItems.Add(Book?.Name ?? "");
                    item.SubItems.Add(templateField.FieldName);
                    item.SubItems.Add(templateField.FieldType ?? "");
                    lsvCampos.Items.Add(item);
                }
            }
        }
    }
}
