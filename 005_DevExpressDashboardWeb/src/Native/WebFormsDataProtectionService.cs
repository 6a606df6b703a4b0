/*
 * Implements IDataProtectionService by passing each XElement to a DataSourceProtectorFactory built
 * over a SecureDataConverterBase.
 */
using System.Xml.Linq;
using DevExpress.Web.Internal;
namespace DevExpress.DashboardWeb.Native {
    public class WebFormsDataProtectionService : IDataProtectionService {
        readonly DataSourceProtectorFactory dataSourceProtector;
        public WebFormsDataProtectionService() {
            // Each service instance creates one protector, which Protect and Unprotect share.
            dataSourceProtector = new DataSourceProtectorFactory(new SecureDataConverterBase());
        }
        public void Protect(XElement element) {
            dataSourceProtector.Protect(element);
        }
        public void Unprotect(XElement element) {
            dataSourceProtector.Unprotect(element);
        }
    }
}
