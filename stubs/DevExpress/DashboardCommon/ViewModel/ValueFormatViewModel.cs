// Stand-in for DevExpress (DashboardCommon.ViewModel): how a value sent by the web client is formatted
// (as a date-time or as a number); it only carries the values.
namespace DevExpress.DashboardCommon.ViewModel
{
    public class ValueFormatViewModel
    {
        public ValueFormatViewModel()
        {
        }
        public ValueFormatViewModel(DateTimeFormatViewModel dateTimeFormat)
        {
            DateTimeFormat = dateTimeFormat;
        }
        public ValueFormatViewModel(NumericFormatViewModel numericFormat)
        {
            NumericFormat = numericFormat;
        }
        public DateTimeFormatViewModel DateTimeFormat { get; private set; }
        public NumericFormatViewModel NumericFormat { get; private set; }
    }

    public class DateTimeFormatViewModel
    {
        public DateTimeGroupInterval GroupInterval { get; set; }
        public DateTimeFormat DateTimeFormat { get; set; }
        public DateFormat DateFormat { get; set; }
        public DayOfWeekFormat DayOfWeekFormat { get; set; }
        public DateTimeFormat DateHourMinuteFormat { get; set; }
        public DateTimeFormat DateHourFormat { get; set; }
        public ExactDateFormat ExactDateFormat { get; set; }
        public HourFormat HourFormat { get; set; }
        public QuarterFormat QuarterFormat { get; set; }
        public MonthFormat MonthFormat { get; set; }
        public YearFormat YearFormat { get; set; }
    }

    public class NumericFormatViewModel
    {
        public int Precision { get; set; }
        public bool IncludeGroupSeparator { get; set; }
        public int SignificantDigits { get; set; }
        public DataItemNumericUnit Unit { get; set; }
        public string CurrencyCulture { get; set; }
        public NumericFormatType FormatType { get; set; }
        public bool ForcePlusSign { get; set; }
    }
}
