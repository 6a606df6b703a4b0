// Stand-in for Crystal Reports (Engine): the tables of a report's database (empty in the stand-in, which
// cannot read them from an .rpt file).
using System.Collections;
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Tables : IEnumerable
    {
        readonly List<Table> tables = new List<Table>();

        public IEnumerator GetEnumerator()
        {
            return tables.GetEnumerator();
        }
    }
}
