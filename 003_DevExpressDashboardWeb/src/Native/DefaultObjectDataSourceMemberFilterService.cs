/*
 * Default member filter for the object data source wizard that returns the given member sequence
 * as is, whatever the data source type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.DataAccess.Web;

namespace DevExpress.DashboardWeb.Native {
    public class DefaultObjectDataSourceMemberFilterService : IObjectDataSourceMemberFilterService {
        public IEnumerable<MemberInfo> Filter(Type dataSourceType, IEnumerable<MemberInfo> members) {
            return members;
        }
    }
}
