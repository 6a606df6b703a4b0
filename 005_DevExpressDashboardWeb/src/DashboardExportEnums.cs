namespace DevExpress.DashboardWeb {
    /// <summary>
    /// The web-side values of the obsolete export option classes; each class maps them onto the
    /// DashboardCommon enum of the same name.
    /// </summary>
    public enum DashboardExportImageFormat {
        Png,
        Gif,
        Jpg
    }
    public enum DashboardExportFilterState {
        None,
        Below,
        SeparatePage
    }
    public enum ChartExportSizeMode {
        None,
        Stretch,
        Zoom
    }
    public enum MapExportSizeMode {
        None,
        Fit,
        Zoom
    }
    public enum TreemapExportSizeMode {
        None,
        Fit,
        Zoom
    }
    public enum RangeFilterExportSizeMode {
        None,
        Stretch,
        Zoom
    }
}
