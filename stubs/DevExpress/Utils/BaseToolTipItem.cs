// Stand-in for DevExpress (Utils): one line of a SuperToolTip.
namespace DevExpress.Utils
{
    public abstract class BaseToolTipItem
    {
        public virtual string PlainText { get { return ""; } }
    }
}
