// Stand-in for DevExpress (Data): the type of a column that is not a field of the data source.
namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
