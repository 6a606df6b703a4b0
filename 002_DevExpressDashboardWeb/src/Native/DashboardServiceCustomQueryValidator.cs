/*
 * Extends the standard custom SQL check so the dashboard's ValidateCustomSql event decides the
 * outcome. The base validator runs first and its verdict seeds the event arguments. The value left
 * in those arguments after the event is raised is what gets returned.
 */
using System;
using DevExpress.DashboardCommon.Native.DashboardRestfulService;
using DevExpress.DashboardWeb.Native;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DashboardWeb.Native {
    public class DashboardServiceCustomQueryValidator : CustomQueryValidator {
        readonly IServiceDataConnectionParametersProvider eventsProvider;

        public DashboardServiceCustomQueryValidator(IServiceDataConnectionParametersProvider eventsProvider) {
            this.eventsProvider = eventsProvider;
        }

        public override bool Validate(DataConnectionParametersBase connectionParameters, string sql, ref string message) {
            bool result = base.Validate(connectionParameters, sql, ref message);
            // The query gets an empty name; it only carries the SQL text into the event arguments.
            var customSqlQuery = new CustomSqlQuery(String.Empty, sql);
            var validateCustomSqlArgs = new DevExpress.DashboardCommon.ValidateDashboardCustomSqlQueryEventArgs(
                connectionParameters,
                new DevExpress.DataAccess.ValidateCustomSqlQueryEventArgs(customSqlQuery, result));
            eventsProvider.RaiseValidateCustomSql(validateCustomSqlArgs.DashboardId, validateCustomSqlArgs);
            // Returns the args' Valid rather than the base result; message is only written by the
            // base validator here.
            return validateCustomSqlArgs.Valid;
        }
    }
}
