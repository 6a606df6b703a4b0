// Stand-in for DevExpress (XtraEditors): two panels side by side with a splitter between them.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : SplitContainer
    {
        private int splitterPosition = 100;

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set
            {
                splitterPosition = value;
                ApplySplitter();
            }
        }

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        private void ApplySplitter()
        {
            int size = Orientation == Orientation.Vertical ? Width : Height;
            if (splitterPosition > Panel1MinSize && splitterPosition < size - Panel2MinSize - SplitterWidth)
                SplitterDistance = splitterPosition;
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitter();
        }
    }
}
