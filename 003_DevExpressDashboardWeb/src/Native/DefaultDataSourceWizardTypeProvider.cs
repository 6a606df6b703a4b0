/*
 * Default type provider for the object data source wizard; it ignores the context and offers no
 * types.
 */
using System;
using System.Linq;
using DevExpress.DataAccess.Web;

namespace DevExpress.DashboardWeb.Native {
    public class DefaultDataSourceWizardTypeProvider : IObjectDataSourceWizardTypeProvider {
        public System.Collections.Generic.IEnumerable<Type> GetAvailableTypes(string context) {
            return Enumerable.Empty<Type>();
        }
    }
}
