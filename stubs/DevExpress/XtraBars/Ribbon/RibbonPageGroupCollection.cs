// Stand-in for DevExpress (XtraBars.Ribbon): the groups of a ribbon page.
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
    }
}
