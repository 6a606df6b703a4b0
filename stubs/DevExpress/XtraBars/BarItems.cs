// Stand-in for DevExpress (XtraBars): every item a ribbon or bar manager owns. Ids may repeat (the
// designer files reuse some), so nothing here relies on them.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class BarItems : List<BarItem>
    {
        public BarItem this[string Name]
        {
            get { return Find(item => item.Name == Name); }
        }
    }
}
