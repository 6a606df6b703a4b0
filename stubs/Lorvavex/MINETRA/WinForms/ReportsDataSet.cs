// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms): the typed data set of the report
// designers (its tables are filled by the screens that use it).
using System.Data;

namespace LORVAVEX.MINETRA.WinForms
{
    public class ReportsDataSet : DataSet
    {
        public ReportsDataSet()
        {
            DataSetName = "ReportsDataSet";
        }
    }
}
