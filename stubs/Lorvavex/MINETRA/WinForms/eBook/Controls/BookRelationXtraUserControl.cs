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
        }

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
