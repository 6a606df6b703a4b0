// Stand-in for DevExpress (XtraEditors.Repository): the look of a check box.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }
}
