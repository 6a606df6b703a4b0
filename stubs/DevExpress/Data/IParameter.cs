// Stand-in for DevExpress (Data): a query or dashboard parameter, and the marker of DevExpress.Data's
// localization resources (none ship with the stand-in).
using System;

namespace DevExpress.Data
{
    public interface IParameter
    {
        string Name { get; }
        Type Type { get; }
        object Value { get; set; }
    }

    public class ResFinder
    {
    }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// A filter criterion; here only its text.
    /// </summary>
    public class CriteriaOperator
    {
        readonly string text;

        public CriteriaOperator(string text)
        {
            this.text = text;
        }

        public static CriteriaOperator Parse(string text)
        {
            return string.IsNullOrEmpty(text) ? null : new CriteriaOperator(text);
        }

        public override string ToString()
        {
            return text;
        }
    }
}
