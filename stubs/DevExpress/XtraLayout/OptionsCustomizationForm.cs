// Stand-in for DevExpress (XtraLayout): the customization form of a layout control (design time only).
using System.Drawing;

namespace DevExpress.XtraLayout
{
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}
