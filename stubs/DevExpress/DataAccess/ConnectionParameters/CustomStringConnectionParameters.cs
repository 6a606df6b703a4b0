// Stand-in for DevExpress (DataAccess): the parameters of a connection given by a connection string (as
// the application's configuration gives them).
namespace DevExpress.DataAccess.ConnectionParameters
{
    public class CustomStringConnectionParameters : DataConnectionParametersBase
    {
        public CustomStringConnectionParameters(string connectionString)
        {
            ConnectionString = connectionString;
        }
        public string ConnectionString { get; set; }
    }
}
