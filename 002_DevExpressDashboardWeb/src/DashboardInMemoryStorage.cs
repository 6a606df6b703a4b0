/*
 * Keeps dashboards in a dictionary keyed by ID and raises a save event each time one is stored,
 * whether by registration or through the storage base class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DevExpress.DashboardWeb {
	public class DashboardInMemoryStorage : DashboardStorageBase {
		Dictionary<string, XDocument> dashboards = new Dictionary<string, XDocument>();
		DashboardSaveEventHandler dashboardSave;
		public event DashboardSaveEventHandler DashboardSave {
			add { dashboardSave += value; }
			remove { dashboardSave -= value; }
		}
		/// <summary>
		/// Uses create mode, so registering an ID that already exists changes nothing and raises no
		/// event.
		/// </summary>
		public void RegisterDashboard(string dashboardID, XDocument dashboard) {
			SaveDashboard(dashboardID, dashboard, true);
		}
		protected override IEnumerable<string> GetAvailableDashboardsID() {
			// Returns the live key collection, which reflects later additions.
			return dashboards.Keys;
		}
		protected override XDocument LoadDashboard(string dashboardID) {
			XDocument result = null;
			return dashboards.TryGetValue(dashboardID, out result) ? result : null;
		}
		protected override void SaveDashboard(string dashboardID, XDocument dashboard, bool createNew) {
			// Stores a new ID only when creating, or an existing ID only when updating; the event
			// is raised with a null sender.
			if(createNew ^ dashboards.ContainsKey(dashboardID)) {
				dashboards[dashboardID] = dashboard;
				if(dashboardSave != null)
					dashboardSave(null, new SaveDashboardEventArgs(dashboardID, dashboard));
			}
		}
	}
	public class SaveDashboardEventArgs : EventArgs {
		public string DashboardId { get; private set; }
		public XDocument DashboardXml { get; private set; }
		public SaveDashboardEventArgs(string dashboardId, XDocument dashboardXml) {
			DashboardId = dashboardId;
			DashboardXml = dashboardXml;
		}
	}
}
