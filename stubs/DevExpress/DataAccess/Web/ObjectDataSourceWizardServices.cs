// Stand-in for DevExpress (DataAccess.Web): the services of the object data source wizard that the library's
// defaults implement (the types it offers, and the constructors and members it shows of a type).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.DataAccess.Web
{
    public interface IObjectDataSourceWizardTypeProvider
    {
        IEnumerable<Type> GetAvailableTypes(string context);
    }

    public interface IObjectDataSourceConstructorFilterService
    {
        IEnumerable<ConstructorInfo> Filter(Type dataSourceType, IEnumerable<ConstructorInfo> constructors);
    }

    public interface IObjectDataSourceMemberFilterService
    {
        IEnumerable<MemberInfo> Filter(Type dataSourceType, IEnumerable<MemberInfo> members);
    }
}
