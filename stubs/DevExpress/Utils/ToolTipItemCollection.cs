// Stand-in for DevExpress (Utils): the lines of a SuperToolTip.
using System.Collections.Generic;

namespace DevExpress.Utils
{
    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
    }
}
