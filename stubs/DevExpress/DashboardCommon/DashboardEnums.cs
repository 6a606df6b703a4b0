// Stand-in for DevExpress (DashboardCommon): the enumerations of dashboard exports and of the values the
// web client sends (the server parses them by name, so the names are DevExpress's).
namespace DevExpress.DashboardCommon
{
    public enum DashboardExportFormat { Pdf, Image, Excel }
    public enum DashboardExportMode { EntireDashboard, SingleDashboardItem }
    public enum DashboardExportAction { ExportToPdf, ExportToImage, ExportToExcel }
    public enum DashboardExportDocumentScaleMode { None, UseScaleFactor, AutoFitToPagesWidth }
    public enum DashboardExportImageFormat { Png, Gif, Jpg }
    public enum DashboardStateExportPosition { Below, SeparatePage }
    public enum DashboardStateExcelExportPosition { Below, SeparateSheet }
    public enum ExcelFormat { Csv, Xls, Xlsx }
    public enum ChartExportSizeMode { None, Stretch, Zoom }
    public enum MapExportSizeMode { None, Zoom }
    public enum TreemapExportSizeMode { None, Zoom }
    public enum RangeFilterExportSizeMode { None, Stretch, Zoom }
    public enum GridColumnWidthMode { Manual, AutoFitToContents, AutoFitToGrid }
    public enum GridColumnFixedWidthType { Weight, FitToContent, FixedWidth }
    public enum DateTimeGroupInterval { Year, Quarter, Month, Day, Hour, Minute, Second, DayOfYear, DayOfWeek, WeekOfYear, WeekOfMonth, MonthYear, QuarterYear, DayMonthYear, DateHour, DateHourMinute, DateHourMinuteSecond, None }
    public enum TextGroupInterval { None, Alphabetical }
    public enum DateTimeFormat { Long, Short, TimeOnly }
    public enum DateFormat { Default, Long, Short }
    public enum DayOfWeekFormat { Default, Numeric, Abbreviated, Full }
    public enum ExactDateFormat { Year, Quarter, Month, Day, Hour, Minute, Second }
    public enum HourFormat { Default, Short, Long }
    public enum QuarterFormat { Default, Numeric, Full }
    public enum MonthFormat { Default, Numeric, Abbreviated, Full }
    public enum YearFormat { Default, Abbreviated, Full }
    public enum DataItemNumericUnit { Auto, Ones, Thousands, Millions, Billions }
    public enum NumericFormatType { Auto, General, Number, Currency, Scientific, Percent }
    public enum MasterFilterValueType { Value, Range }
    public enum DimensionSortOrder { None, Ascending, Descending }
}
