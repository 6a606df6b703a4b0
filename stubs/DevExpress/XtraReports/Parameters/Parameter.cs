// Stand-in for DevExpress (XtraReports.Parameters): a report parameter, named in the report's layout;
// its Value is what the report is run with (the stand-in's PDF lists it).
namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
