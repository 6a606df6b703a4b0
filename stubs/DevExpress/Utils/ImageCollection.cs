// Stand-in for DevExpress (Utils): a list of images shared by the items of a form.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
            Images = new ImageCollectionImages(this);
        }

        public ImageCollection(IContainer Container) : this()
        {
            Container?.Add(this);
        }

        public ImageCollectionImages Images { get; }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
