// Stand-in for DevExpress (Utils): a three-state option.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}
