namespace DevExpress.DashboardWeb {
    /// <summary>
    /// How the control asks for its items' data (003's DataRequestOptions): one request per item or one for all.
    /// </summary>
    public enum ItemDataRequestMode {
        SeparateRequests,
        BatchRequests
    }
    /// <summary>
    /// When the control loads an item's data: always, or when the item is shown.
    /// </summary>
    public enum ItemDataLoadingMode {
        Always,
        OnDemand
    }
}
