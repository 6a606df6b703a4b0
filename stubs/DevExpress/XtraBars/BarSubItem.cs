// Stand-in for DevExpress (XtraBars): a sub-menu; a click opens its items as a drop-down menu.
using System.Linq;

namespace DevExpress.XtraBars
{
    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public BarItemLinkCollection ItemLinks
        {
            get
            {
                var links = new BarItemLinkCollection();
                foreach (LinkPersistInfo info in LinksPersistInfo)
                    links.Add(info.Item, info.BeginGroup);
                return links;
            }
        }

        public void AddItem(BarItem Item)
        {
            LinksPersistInfo.Add(new LinkPersistInfo(Item));
        }
    }
}
