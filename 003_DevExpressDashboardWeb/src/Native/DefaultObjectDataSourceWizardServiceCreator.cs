/*
 * Default creator that builds a new ObjectDataSourceWizardService on each call from the type
 * provider, validation service, member filter and constructor filter it receives. The pass-through
 * filters and empty type provider in this namespace are possible arguments.
 */
using DevExpress.DataAccess.Native.Web;
using DevExpress.DataAccess.Web;
using DevExpress.Utils;

namespace DevExpress.DashboardWeb.Native {
    public class DefaultObjectDataSourceWizardServiceCreator : IObjectDataSourceWizardServiceCreator {
        public ObjectDataSourceWizardService CreateObjectDataSourceWizardService(IObjectDataSourceWizardTypeProvider typeProvider, IObjectDataSourceWizardValidationService validationService, IObjectDataSourceMemberFilterService filterMemberService, IObjectDataSourceConstructorFilterService ctorFilterService) {
            return new ObjectDataSourceWizardService(typeProvider, validationService, filterMemberService, ctorFilterService);
        }
    }
}
