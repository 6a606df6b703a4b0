// Stand-in for DevExpress (XtraLayout): view options of a layout control.
namespace DevExpress.XtraLayout
{
    public class OptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; }
    }
}
