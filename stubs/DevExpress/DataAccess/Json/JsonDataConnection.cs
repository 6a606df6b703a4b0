// Stand-in for DevExpress (DataAccess.Json): a named JSON data connection and the service that finds one by
// name, as the library's JSON connection provider implements it.
namespace DevExpress.DataAccess.Json
{
    public class JsonDataConnection
    {
    }

    public interface IJsonDataConnectionProviderService
    {
        JsonDataConnection GetJsonDataConnection(string name);
    }
}
