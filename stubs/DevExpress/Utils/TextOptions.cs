// Stand-in for DevExpress (Utils): text options of an appearance.
namespace DevExpress.Utils
{
    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public HorzAlignment HAlignment { get; set; }
    }
}
