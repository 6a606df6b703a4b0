// Stand-in for DevExpress (Data): the sort order of a column.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
