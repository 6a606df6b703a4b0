// Stand-in for DevExpress (DataAccess.Sql): the SQL data source. Code imports this namespace (dashboard
// XML names <SqlDataSource> elements) but uses no member of the type yet, so it is empty.
namespace DevExpress.DataAccess.Sql
{
    public class SqlDataSource
    {
    }
}
