// Stand-in for DevExpress (XtraEditors): the direction of a label's line.
namespace DevExpress.XtraEditors
{
    public enum LabelLineOrientation { Default, Horizontal, Vertical }
}
