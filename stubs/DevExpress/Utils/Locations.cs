// Stand-in for DevExpress (Utils): where a caption goes.
namespace DevExpress.Utils
{
    public enum Locations { Default, Top, Bottom, Left, Right }
}
