// Stand-in for DevExpress (XtraGrid.Columns): whether a column's cells can be edited.
namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
    }
}
