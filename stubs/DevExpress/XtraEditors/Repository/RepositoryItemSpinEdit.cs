// Stand-in for DevExpress (XtraEditors.Repository): the settings of a number editor.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; } = true;
        public decimal Increment { get; set; } = 1;
    }
}
