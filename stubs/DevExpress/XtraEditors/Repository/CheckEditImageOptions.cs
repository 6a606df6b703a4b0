// Stand-in for DevExpress (XtraEditors.Repository): the images of a custom check box.
using System.Drawing;

namespace DevExpress.XtraEditors.Repository
{
    public class CheckEditImageOptions
    {
        public Image ImageChecked { get; set; }
        public Image ImageUnchecked { get; set; }
        public Image ImageGrayed { get; set; }
        public object Images { get; set; }
    }
}
