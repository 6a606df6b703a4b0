/*
 * Option sets for the dashboard control: working mode, mobile layout, where visible data is
 * limited, and client trust level.
 */
namespace DevExpress.DashboardWeb {
    public enum WorkingMode {
        Designer,
        Viewer,
        ViewerOnly
    }
    public enum MobileLayoutMode {
        Auto,
        Always,
        Never
    }
    public enum LimitVisibleDataMode {
        Designer,
        DesignerAndViewer,
        None
    }
    public enum ClientTrustLevel {
        Full,
        Restricted
    }
}
