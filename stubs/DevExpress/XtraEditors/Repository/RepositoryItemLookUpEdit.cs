// Stand-in for DevExpress (XtraEditors.Repository): a cell editor that shows, for a stored value
// (ValueMember), the matching text (DisplayMember) of a list or table.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
    }
}
