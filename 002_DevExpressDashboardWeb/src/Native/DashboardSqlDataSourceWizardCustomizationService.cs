/*
 * Supplies the SQL data source wizard with its customization settings. Custom SQL stays enabled
 * unless IsCustomSqlDisabled is set, and every custom query goes through one
 * DashboardServiceCustomQueryValidator bound to the events provider given at construction.
 */
using DevExpress.DashboardCommon.Native.DashboardRestfulService;using DevExpress.DataAccess.Web;

namespace DevExpress.DashboardWeb.Native {
    using DevExpress.DataAccess.Wizard.Services;

    public class DashboardSqlDataSourceWizardCustomizationService : ISqlDataSourceWizardCustomizationService {
        const bool DefaultIsCustomSqlDisabled = false;

        readonly DashboardServiceCustomQueryValidator customQueryValidator;

        public DashboardSqlDataSourceWizardCustomizationService(IServiceDataConnectionParametersProvider eventsProvider) {
            IsCustomSqlDisabled = DefaultIsCustomSqlDisabled;
            customQueryValidator = new DashboardServiceCustomQueryValidator(eventsProvider);
        }

        public bool IsCustomSqlDisabled { get; set; }

        public ICustomQueryValidator CustomQueryValidator {
            get { return customQueryValidator; }
        }
    }
}
