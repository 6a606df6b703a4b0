// Stand-in for DevExpress (Utils): how a value is formatted for display.
namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
}
