// Stand-in for Crystal Reports (Engine): the database part of a report: its tables.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }
}
