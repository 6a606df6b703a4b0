// Stand-in for DevExpress (XtraBars): the links of a sub-menu.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class LinksInfo : List<LinkPersistInfo>
    {
    }
}
