// Stand-in for Crystal Reports (Shared): how ReportDocument.Load opens the file (the stand-in only reads
// the file's name, so every method behaves the same).
namespace CrystalDecisions.Shared
{
    public enum OpenReportMethod
    {
        OpenReportByTempCopy
    }
}
