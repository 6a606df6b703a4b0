// Stand-in for Crystal Reports (Engine): a database table of a report. The stand-in cannot read the
// tables of an .rpt file, so a loaded report has none; the members only store their values.
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Table
    {
        public TableLogOnInfo LogOnInfo { get; private set; } = new TableLogOnInfo();
        public string Location { get; set; } = "";

        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo)
        {
            LogOnInfo = logOnInfo;
        }
    }
}
