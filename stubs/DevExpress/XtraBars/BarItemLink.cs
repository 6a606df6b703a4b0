// Stand-in for DevExpress (XtraBars): the place of an item in a bar, group or menu.
namespace DevExpress.XtraBars
{
    public class BarItemLink
    {
        public BarItemLink(BarItem Item, bool BeginGroup)
        {
            this.Item = Item;
            this.BeginGroup = BeginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption { get { return Item.Caption; } }
    }
}
