// Stand-in for DevExpress (Utils.Svg): a vector image; the art is missing here, so it draws nothing.
namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
    }
}
