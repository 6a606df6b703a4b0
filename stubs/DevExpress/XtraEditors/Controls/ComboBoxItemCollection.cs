// Stand-in for DevExpress (XtraEditors.Controls): the items of a combo box.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : List<object>
    {
    }
}
