// Stand-in for DevExpress (XtraLayout.Utils): the padding of a layout item.
namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int Left, int Right, int Top, int Bottom)
        {
            this.Left = Left;
            this.Right = Right;
            this.Top = Top;
            this.Bottom = Bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}
