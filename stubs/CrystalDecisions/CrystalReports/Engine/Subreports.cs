// Stand-in for Crystal Reports (Engine): the subreports of a report (empty in the stand-in, which cannot
// read them from an .rpt file).
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Subreports
    {
        readonly List<ReportDocument> reports = new List<ReportDocument>();

        public int Count
        {
            get { return reports.Count; }
        }

        public ReportDocument this[int index]
        {
            get { return reports[index]; }
        }
    }
}
