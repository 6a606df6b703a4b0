// Stand-in for DevExpress (XtraBars): a button of a ribbon or menu.
namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
        public bool DropDownEnabled { get; set; } = true;
        public object DropDownControl { get; set; }
    }
}
