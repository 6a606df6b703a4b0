// Stand-in for DevExpress (XtraLayout): the items of a layout group.
using System.Collections.Generic;

namespace DevExpress.XtraLayout
{
    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
    }
}
