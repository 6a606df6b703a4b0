// Stand-in for DevExpress (XtraBars.Ribbon): the pages of a ribbon.
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageCollection : List<RibbonPage>
    {
    }
}
