// Stand-in for DevExpress (Utils): the images of an ImageCollection, by index and by key name. Naming
// an index that has no image yet makes a blank one (the art is missing here).
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollectionImages
    {
        private readonly List<Image> images = new List<Image>();
        private readonly List<string> keys = new List<string>();
        private readonly ImageCollection owner;

        internal ImageCollectionImages(ImageCollection Owner)
        {
            owner = Owner;
        }

        public int Count { get { return images.Count; } }

        public Image this[int Index] { get { return Index >= 0 && Index < images.Count ? images[Index] : null; } }

        public Image this[string Key]
        {
            get
            {
                int index = keys.IndexOf(Key);
                return index >= 0 ? images[index] : null;
            }
        }

        public void Add(Image Image)
        {
            images.Add(Image);
            keys.Add("");
        }

        public void SetKeyName(int Index, string Name)
        {
            while (images.Count <= Index)
                Add(new Bitmap(owner.ImageSize.Width, owner.ImageSize.Height));
            keys[Index] = Name;
        }
    }
}
