// Stand-in for DevExpress (XtraEditors.Mask): the input mask of an editor. Only a numeric mask is
// enforced (TextEdit refuses letters); the others are kept.
namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool BeepOnError { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
