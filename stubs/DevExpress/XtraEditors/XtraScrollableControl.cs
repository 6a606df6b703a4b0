// Stand-in for DevExpress (XtraEditors): a panel that scrolls its contents.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }
}
