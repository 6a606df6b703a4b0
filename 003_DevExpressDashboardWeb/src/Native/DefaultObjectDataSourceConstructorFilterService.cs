/*
 * Default constructor filter for the object data source wizard; it ignores the data source type
 * and returns the given constructor sequence unchanged.
 */
using System.Collections.Generic;
using System.Reflection;
using DevExpress.DataAccess.Web;

namespace DevExpress.DashboardWeb.Native {
    public class DefaultObjectDataSourceConstructorFilterService : IObjectDataSourceConstructorFilterService {
        public IEnumerable<ConstructorInfo> Filter(System.Type dataSourceType, IEnumerable<ConstructorInfo> constructors) {
            return constructors;
        }
    }
}
