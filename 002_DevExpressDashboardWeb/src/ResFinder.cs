/*
 * Empty type whose assembly other code finds through typeof(ResFinder).Assembly.
 */
namespace DevExpress.DashboardWeb {
    public class ResFinder {
        public ResFinder() {
        }
    }
}
