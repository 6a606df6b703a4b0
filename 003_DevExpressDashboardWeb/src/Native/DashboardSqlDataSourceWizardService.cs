/*
 * Lists the five action keys of the SQL data source wizard: database schema, stored procedures,
 * select statement, data preview and result schema rebuilding. CanExecute returns true only for
 * those exact, case-sensitive strings and false otherwise, including for null.
 */
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.ConnectionParameters;
using DevExpress.DataAccess.Native.Web;
using DevExpress.DataAccess.Native.Web.DataContracts;
using DevExpress.DataAccess.Sql.DataApi;
using DevExpress.DataAccess.Web;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DashboardWeb.Native {
    static class DashboardSqlDataSourceWizardService {
        public static bool CanExecute(string action) {
            if (action == "getDBSchema" ||
                action == "getDBStoredProcedures" ||
                action == "getSelectStatement" ||
                action == "getDataPreview" ||
                action == "rebuildResultSchema") {
                return true;
            }
            return false;
        }
    }
}
