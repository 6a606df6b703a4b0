// Stand-in for DevExpress (XtraBars): the links of a bar, ribbon group or menu, in order.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class BarItemLinkCollection : List<BarItemLink>
    {
        public BarItemLink Add(BarItem Item)
        {
            return Add(Item, false);
        }

        public BarItemLink Add(BarItem Item, bool BeginGroup)
        {
            var link = new BarItemLink(Item, BeginGroup);
            base.Add(link);
            return link;
        }
    }
}
