// Stand-in for DevExpress (DataAccess): the parameters of an MS SQL Server connection. The setters only
// store the values (no connection is ever opened by the stand-in).
namespace DevExpress.DataAccess.ConnectionParameters
{
    public class MsSqlConnectionParameters : DataConnectionParametersBase
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public MsSqlAuthorizationType AuthorizationType { get; set; }
    }
}
