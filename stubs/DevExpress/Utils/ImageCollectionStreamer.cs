// Stand-in for DevExpress (Utils): the serialized images of an ImageCollection. The forms' resources
// hold none (a null streamer): the collection then makes blank images as names are given.
using System;

namespace DevExpress.Utils
{
    [Serializable]
    public class ImageCollectionStreamer
    {
    }
}
