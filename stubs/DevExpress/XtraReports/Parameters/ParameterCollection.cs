// Stand-in for DevExpress (XtraReports.Parameters): the parameters of a report, read from its layout by
// XtraReport.LoadLayout. The indexer by name gives null for a name the report does not have.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraReports.Parameters
{
    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name]
        {
            get { return this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.Ordinal)); }
        }
    }
}
