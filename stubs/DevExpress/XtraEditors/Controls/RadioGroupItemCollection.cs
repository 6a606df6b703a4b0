// Stand-in for DevExpress (XtraEditors.Controls): the options of a radio group.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
    }
}
