/*
 * Keys for the web control's localizable strings; there is one, for an incompatible browser.
 */
namespace DevExpress.DashboardWeb.Localization {
    public enum DashboardWebStringId {
        IncompatibleBrowser,
    }
}
