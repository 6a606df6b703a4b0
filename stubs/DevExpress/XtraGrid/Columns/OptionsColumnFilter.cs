// Stand-in for DevExpress (XtraGrid.Columns): the filter options of a column (kept, not used).
namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }
}
