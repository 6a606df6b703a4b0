// Stand-in for DevExpress (Data): the kind of a column summary.
namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}
