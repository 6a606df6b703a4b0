// Stand-in for DevExpress (Utils): which settings of an appearance are in force.
namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }
}
