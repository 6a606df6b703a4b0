// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms.eBook.Controls): the conditions of a
// filter, one BuildFilterXtraUserControl each, in FilterContainerXtraScrollableControl. BuildFilterString
// writes them as a SQL condition ("[Campo] > 5 AND [Otro] LIKE '%x%'").
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LORVAVEX.MINETRA.WinForms.eBook.Controls
{
    public class BuildFiltersXtraUserControl : XtraUserControl
    {
        public BuildFiltersXtraUserControl()
        {
            FilterContainerXtraScrollableControl = new XtraScrollableControl { Dock = DockStyle.Fill, Name = "FilterContainerXtraScrollableControl" };
            Controls.Add(FilterContainerXtraScrollableControl);
        }

        public XtraScrollableControl FilterContainerXtraScrollableControl { get; }

        /// <summary>
        /// Todas las condiciones tienen operador y valor; si no, lo dice en un mensaje.
        /// </summary>
        public bool FiltersAreValid()
        {
            foreach (BuildFilterXtraUserControl filter in FilterContainerXtraScrollableControl.Controls.OfType<BuildFilterXtraUserControl>())
                if (!filter.IsValid())
                {
                    MessageBox.Show(string.Format("Falta el operador o el valor de la condición del campo {0}.", filter.FieldDescription), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            return true;
        }

        /// <param name="UseFilterNames">Con true, el valor de cada condicion es su parametro (FilterName).</param>
        public string BuildFilterString(bool UseFilterNames)
        {
            var text = new StringBuilder();
            var filters = FilterContainerXtraScrollableControl.Controls.OfType<BuildFilterXtraUserControl>().ToList();
            for (int i = 0; i < filters.Count; i++)
            {
                BuildFilterXtraUserControl filter = filters[i];
                string op = Convert.ToString(filter.OperatorLookUpEdit.EditValue);
                string value = UseFilterNames ? filter.FilterName : Literal(filter, op);
                if (i > 0)
                    text.Append(filters[i - 1].FilterUnionComboBoxEdit.Text == "O" ? " OR " : " AND ");
                text.AppendFormat("[{0}] {1} {2}", filter.FieldName, op, value);
            }
            return text.ToString();
        }

        private static string Literal(BuildFilterXtraUserControl Filter, string Operator)
        {
            string value = Filter.FilterValue ?? "";
            if (Operator == "IN")
                return "(" + string.Join(", ", value.Split(',').Select(item => Quote(Filter, item.Trim()))) + ")";
            if (Operator == "LIKE")
                return "'%" + value.Replace("'", "''") + "%'";
            return Quote(Filter, value);
        }

        private static string Quote(BuildFilterXtraUserControl Filter, string Value)
        {
            string type = (Filter.FieldType ?? "").ToUpper();
            if (type == "NUMERO" || type == "SINO")
                return Value;
            return "'" + Value.Replace("'", "''") + "'";
        }
    }
}
