// Stand-in for DevExpress (DataAccess): the base type of a data connection's parameters.
namespace DevExpress.DataAccess.ConnectionParameters
{
    public abstract class DataConnectionParametersBase
    {
    }
}
