// Stand-in for DevExpress (XtraEditors.Repository): the settings of a progress bar.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
    }
}
