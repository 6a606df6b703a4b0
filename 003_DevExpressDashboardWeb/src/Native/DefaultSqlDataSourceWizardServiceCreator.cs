/*
 * Default creator that returns a new SqlDataSourceWizardService for the given context on every
 * call.
 */
using DevExpress.DataAccess.Native.Web;
using DevExpress.Utils;

namespace DevExpress.DashboardWeb.Native {
    public class DefaultSqlDataSourceWizardServiceCreator : ISqlDataSourceWizardServiceCreator {
        public SqlDataSourceWizardService CreateSqlDataSourceWizardService(SqlDataSourceWizardServiceContext context) {
            return new SqlDataSourceWizardService(context);
        }
    }
}
