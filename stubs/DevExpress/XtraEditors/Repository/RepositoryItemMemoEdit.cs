// Stand-in for DevExpress (XtraEditors.Repository): the settings of a text editor of several lines.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }
}
