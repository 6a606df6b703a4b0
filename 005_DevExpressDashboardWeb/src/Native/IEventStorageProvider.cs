namespace DevExpress.DashboardWeb.Native {
    /// <summary>
    /// The control's storage events that EventDashboardStorageWrapper raises around its inner storage.
    /// </summary>
    public interface IEventStorageProvider {
        void RaiseDashboardLoading(DashboardLoadingWebEventArgs args);
        void RaiseDashboardAdding(DashboardAddingWebEventArgs args);
        void RaiseDashboardSaving(DashboardSavingWebEventArgs args);
        void RaiseRequestDashboardIDs(RequestDashboardIDsWebEventArgs args);
    }
}
