// Stand-in for DevExpress (Utils): a display format ("{0:n2}", "dd/MM/yyyy" ...) and its kind.
using System;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>
        /// The format as .NET reads it in a cell: "{0:n2}" becomes "n2".
        /// </summary>
        public string NetFormat
        {
            get
            {
                string format = FormatString ?? "";
                if (format.StartsWith("{0:") && format.EndsWith("}"))
                    return format.Substring(3, format.Length - 4);
                return format.Contains("{0") ? "" : format;
            }
        }

        public string Format(object Value)
        {
            if (Value == null || Value == DBNull.Value)
                return "";
            if (string.IsNullOrEmpty(FormatString))
                return Value.ToString();
            return FormatString.Contains("{0") ? string.Format(FormatString, Value) : string.Format("{0:" + FormatString + "}", Value);
        }
    }
}
