// Stand-in for DevExpress (Utils): horizontal alignment.
namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
}
