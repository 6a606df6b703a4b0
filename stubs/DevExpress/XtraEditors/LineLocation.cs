// Stand-in for DevExpress (XtraEditors): where a label draws its line.
namespace DevExpress.XtraEditors
{
    public enum LineLocation { Default, Top, Bottom, Left, Right, Center }
}
