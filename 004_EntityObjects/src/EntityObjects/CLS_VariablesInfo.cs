/*
 * Plain data class for a variable: its id, texts, frequency, format and label settings, and a list
 * of field strings in Campos. FieldNames lists string keys for these values, but the two sets do
 * not match one to one.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.Common;
using System.Data.SqlClient;

using ConsoftEBAL = LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using ConsoftEEntity = LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using ConsoftECoreFoundation = LORVAVEX.MINETRA.CoreFoundation.eBook;

namespace EntityObjects
{
    public class CLS_VariablesInfo
    {
        public class FieldNames
        {
            /// <summary>
            /// This is the only constant whose value differs from its name: Id maps to "NUM_DOC".
            /// </summary>
            public const string Id = "NUM_DOC";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string Frecuency = "Frecuency";
            public const string FormatValue = "FormatValue";
            public const string LabelValue = "LabelValue";
            public const string MultiValue = "MultiValue";
            /// <summary>
            /// NotificationGroup and UrlRetroWeb have no matching property in this class.
            /// </summary>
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
        /// Grouped and Campos have no FieldNames constant.
        /// </summary>
        public int Grouped { get; set; }
        /// <summary>
        /// This list is never initialized here, so it stays null until assigned.
        /// </summary>
        public List<string> Campos { get; set; }
    }
}
