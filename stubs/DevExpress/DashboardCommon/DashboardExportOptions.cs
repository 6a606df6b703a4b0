// Stand-in for DevExpress (DashboardCommon): the options of dashboard image and Excel exports, and the font
// an export uses. The setters only store the values; the stand-in exporter reads the image format.
using DevExpress.DashboardExport;
using DevExpress.Utils;

namespace DevExpress.DashboardCommon
{
    public class DashboardImageExportOptions : IDashboardExportOptions
    {
        public DashboardExportImageFormat Format { get; set; }
        public int Resolution { get; set; } = 96;
        public float ScaleFactor { get; set; } = 1;
        public DefaultBoolean ShowTitle { get; set; } = DefaultBoolean.Default;
        public bool ExportFilters { get; set; }
        public bool ExportParameters { get; set; }
        public bool IncludeHiddenParameters { get; set; }
        public ExportFontInfo FontInfo { get; } = new ExportFontInfo();
    }

    public class DashboardExcelExportOptions : IDashboardExportOptions
    {
        public ExcelFormat Format { get; set; } = ExcelFormat.Xlsx;
        public string CsvValueSeparator { get; set; } = ",";
        public DashboardStateExcelExportPosition DashboardStatePosition { get; set; }
        public bool ExportFilters { get; set; }
        public bool ExportParameters { get; set; }
    }

    public class ExcelExportOptions
    {
    }

    public class ExportFontInfo
    {
        public string Name { get; set; }
        public byte? GdiCharSet { get; set; } = 1;
        public bool UseCustomFontInfo { get; set; }
    }

    public class DashboardFontInfo
    {
        public string Name { get; set; }
        public byte? GdiCharSet { get; set; }
    }
}
