// Stand-in for DevExpress (DataAccess): how an MS SQL Server connection logs in.
namespace DevExpress.DataAccess.ConnectionParameters
{
    public enum MsSqlAuthorizationType
    {
        SqlServer
    }
}
