// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms.eBook.Controls): the relations between
// the books of a query, one BookRelationXtraUserControl each, one under the other.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LORVAVEX.MINETRA.WinForms.eBook.Controls
{
    public class BookRelationsXtraUserControl : XtraUserControl
    {
        public BookRelationsXtraUserControl()
        {
            AutoScroll = true;
        }

        public void AddRelation(BookRelationXtraUserControl Relation)
        {
            Relation.Dock = DockStyle.Top;
            Controls.Add(Relation);
            Relation.BringToFront();
        }
    }
}
