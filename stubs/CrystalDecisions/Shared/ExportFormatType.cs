// Stand-in for Crystal Reports (Shared): the format of ReportDocument.ExportToDisk.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat
    }
}
