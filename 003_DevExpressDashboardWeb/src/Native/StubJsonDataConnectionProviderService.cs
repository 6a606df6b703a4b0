/*
 * JSON connection provider that resolves no name, returning null for every lookup.
 */
using DevExpress.DataAccess.Json;

namespace DevExpress.DashboardWeb.Native {
    class StubJsonDataConnectionProviderService : IJsonDataConnectionProviderService {
        JsonDataConnection IJsonDataConnectionProviderService.GetJsonDataConnection(string name) {
            return null;
        }
    }
}
