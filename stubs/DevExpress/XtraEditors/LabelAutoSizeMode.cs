// Stand-in for DevExpress (XtraEditors): how a label sizes itself.
namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
}
