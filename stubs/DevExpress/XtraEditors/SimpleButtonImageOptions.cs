// Stand-in for DevExpress (XtraEditors): the image of a button and where it goes.
using System.Drawing;

namespace DevExpress.XtraEditors
{
    public class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public ImageLocation Location { get; set; }
    }
}
