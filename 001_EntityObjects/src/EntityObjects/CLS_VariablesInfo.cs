/*
 * Plain data holder for a variable record. FieldNames lists the column names used to read it, with
 * Id stored in the NUM_DOC column. NotificationGroup and UrlRetroWeb have column names but no
 * property, while Grouped and Campos have properties but no column name.
 */
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;

namespace EntityObjects
{
    public class CLS_VariablesInfo
    {
        public class FieldNames
        {
            /// <summary>
            /// The Id property maps to the NUM_DOC column rather than a column named Id.
            /// </summary>
            public const string Id = "NUM_DOC";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string Frecuency = "Frecuency";
            public const string FormatValue = "FormatValue";
            public const string LabelValue = "LabelValue";
            public const string MultiValue = "MultiValue";
            public const string NotificationGroup = "NotificationGroup";
            public const string UrlRetroWeb = "UrlRetroWeb";
        }


        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Frecuency { get; set; }

        public int FormatValue { get; set; }

        public string LabelValue { get; set; }

        public int MultiValue { get; set; }

        /// <summary>
        /// Grouped and Campos have no FieldNames entry.
        /// </summary>
        public int Grouped { get; set; }

        public List<string> Campos { get; set; }
    }
}
