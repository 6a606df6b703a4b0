// Stand-in for DevExpress (XtraEditors): the icon of a form; a null icon (the art is missing) keeps
// the form's own.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class FormIconOptions
    {
        private readonly Form owner;
        private Icon icon;

        public FormIconOptions(Form Owner)
        {
            owner = Owner;
        }

        public Image Image { get; set; }

        public Icon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                if (value != null)
                    owner.Icon = value;
            }
        }
    }
}
