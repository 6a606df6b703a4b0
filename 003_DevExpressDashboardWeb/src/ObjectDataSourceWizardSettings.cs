/*
 * Supplies the four services an object data source wizard uses: a type provider, a validation
 * service, and constructor and member filter services. Each property creates its default
 * implementation on first read when no value was set, caches it in the backing field, and returns
 * that same instance afterward. A setter replaces the cached instance.
 */
namespace DevExpress.DashboardWeb {
    using System.ComponentModel;
    using DevExpress.DashboardWeb.Native;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DXHelpExclude(true)]
    [Browsable(false)]
    public class ObjectDataSourceWizardSettings : IObjectDataSourceWizardSettings {
        /// <summary>
        /// Backing fields stay null until either a setter assigns a value or the matching getter
        /// fills in a default.
        /// </summary>
        DataAccess.Web.IObjectDataSourceWizardTypeProvider typesProvider;
        DataAccess.Native.Web.IObjectDataSourceWizardValidationService validationService;
        DataAccess.Web.IObjectDataSourceConstructorFilterService constructorFilterService;
        DataAccess.Web.IObjectDataSourceMemberFilterService memberFilterService;

        public DataAccess.Web.IObjectDataSourceWizardTypeProvider TypesProvider {
            get {
                // Assigning null through the setter does not leave the property null; the next
                // read builds a fresh default instance again.
                if(typesProvider == null) typesProvider = new DefaultDataSourceWizardTypeProvider();
                return typesProvider;
            }
            set {
                typesProvider = value;
            }
        }

        public DataAccess.Native.Web.IObjectDataSourceWizardValidationService ValidationService {
            get {
                if(validationService == null) validationService = new DataAccess.Native.Web.DefaultObjectDataSourceWizardValidationService();
                return validationService;
            }
            set {
                validationService = value;
            }
        }

        public DataAccess.Web.IObjectDataSourceConstructorFilterService ConstructorFilterService {
            get {
                if(constructorFilterService == null) constructorFilterService = new DefaultObjectDataSourceConstructorFilterService();
                return constructorFilterService;
            }
            set {
                constructorFilterService = value;
            }
        }

        public DataAccess.Web.IObjectDataSourceMemberFilterService MemberFilterService {
            get {
                if(memberFilterService == null) memberFilterService = new DefaultObjectDataSourceMemberFilterService();
                return memberFilterService;
            }
            set {
                memberFilterService = value;
            }
        }
    }
}
