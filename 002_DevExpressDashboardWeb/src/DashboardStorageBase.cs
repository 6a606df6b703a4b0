/*
 * Builds the dashboard storage interfaces on three abstract operations: listing IDs, loading XML,
 * and saving XML in create or update mode. Titles are read or set by parsing the XML into a
 * Dashboard object that is disposed after use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb {
	public abstract class DashboardStorageBase : IEditableDashboardStorage {
		protected abstract IEnumerable<string> GetAvailableDashboardsID();
		protected abstract XDocument LoadDashboard(string dashboardID);
		protected abstract void SaveDashboard(string dashboardID, XDocument dashboard, bool createNew);
		/// <summary>
		/// Counts up from 1 until an ID passes the validity check, so with dashboard1 and
		/// dashboard2 taken it returns dashboard3; the ID list is fetched only once.
		/// </summary>
		protected virtual string GenerateID() {
			IEnumerable<string> avaliableId = GetAvailableDashboardsID();
			string newID;
			int numberID = 1;
			do {
				newID = string.Format("{0}{1}", "dashboard", numberID++);
			} while(!IsDashboardIdValid(newID, avaliableId));
			return newID;
		}
		protected virtual bool IsDashboardIdValid(string newDashboardId, IEnumerable<string> avaliableDashboardId) {
			return !avaliableDashboardId.Contains(newDashboardId);
		}
		protected string AddDashboard(XDocument dashboard) {
			string newDashboardID = GenerateID();
			SaveDashboard(newDashboardID, dashboard, true);
			return newDashboardID;
		}
		/// <summary>
		/// Any exception during creation or loading yields null, after the partly built object is
		/// disposed.
		/// </summary>
		Dashboard CreateIntance(XDocument dashboard) {
			Dashboard result = null;
			try {
				result = new Dashboard();
				result.LoadFromXDocument(dashboard);
				return result;
			}
			catch {
				if(result != null)
					result.Dispose();
				return null;
			}
		}
		IEnumerable<DashboardInfo> IDashboardStorage.GetAvailableDashboardsInfo() {
			IEnumerable<string> availableID = GetAvailableDashboardsID() ?? new string[] { };
			// The projection is lazy, so every enumeration reloads and parses each dashboard; Name
			// stays null when that fails.
			return availableID.Select(id =>
			{
				string name = null;
				using(Dashboard dashboard = CreateIntance(LoadDashboard(id))) {
					if(dashboard != null)
						name = dashboard.Title.Text;
				}
				return new DashboardInfo {
					ID = id,
					Name = name
				};
			});
		}
		XDocument IDashboardStorage.LoadDashboard(string dashboardID) {
			return LoadDashboard(dashboardID);
		}
		void IDashboardStorage.SaveDashboard(string dashboardID, XDocument dashboard) {
			SaveDashboard(dashboardID, dashboard, false);
		}
		/// <summary>
		/// If the XML cannot be parsed, it is saved unchanged and the given name is dropped.
		/// </summary>
		string IEditableDashboardStorage.AddDashboard(XDocument dashboard, string dashboardName) {
			using(Dashboard newDashboard = CreateIntance(dashboard)) {
				if(newDashboard != null) {
					newDashboard.Title.Text = dashboardName;
					dashboard = newDashboard.SaveToXDocument();
				}
			}
			return AddDashboard(dashboard);
		}
	}
}
