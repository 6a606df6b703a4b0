// Stand-in for DevExpress (DashboardCommon): what a parameter's dynamic list of values is read from, and a
// coloring scheme entry (a color for a set of values).
using System.Xml.Linq;

namespace DevExpress.DashboardCommon
{
    public class DynamicListLookUpSettings
    {
        public string DataMember { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public string SortByMember { get; set; }
        public DimensionSortOrder SortOrder { get; set; }
    }

    public class ColorSchemeEntry
    {
        public string Values { get; set; }
        public int Color { get; set; }

        public XElement SaveToXml()
        {
            return new XElement("Entry", new XAttribute("Values", Values ?? ""), new XAttribute("Color", Color));
        }
    }
}
