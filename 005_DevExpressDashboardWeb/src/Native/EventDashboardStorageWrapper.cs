/*
 * Wraps an optional inner dashboard storage and routes each storage operation through an event
 * raised on an IEventStorageProvider. When adding or saving, a handler that sets Handled takes
 * over and the inner storage is skipped. Otherwise the call goes to the inner storage, or throws
 * InvalidOperationException when that storage cannot do it. When listing or loading, the inner
 * storage runs first, its result goes into the event args, and the args supply the returned value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.DashboardWeb.Native {
	internal class EventDashboardStorageWrapper : IEditableDashboardStorage {
		readonly IEventStorageProvider events;
		readonly IDashboardStorage innerStorage;
		public IDashboardStorage InnerStorage { get { return innerStorage; } }
		public EventDashboardStorageWrapper(IEventStorageProvider events, IDashboardStorage dashboardStorage) {
			this.events = events;
			innerStorage = dashboardStorage;
		}
		string IEditableDashboardStorage.AddDashboard(XDocument dashboard, string dashboardName) {
			var args = new DashboardAddingWebEventArgs(dashboard, dashboardName);
			events.RaiseDashboardAdding(args);
			var editableDashboardStorage = innerStorage as IEditableDashboardStorage;
			// A handled add returns the handler's DashboardId, even when the inner storage is
			// editable.
			if(args.Handled)
				return args.DashboardId;
			if(editableDashboardStorage != null)
				return editableDashboardStorage.AddDashboard(args.DashboardXml, dashboardName);
			throw new InvalidOperationException("The dashboard cannot be added. To add the dashboard, handle the DashboardAdding event or implement the IEditableDashboardStorage interface, create an instance with the corresponding type and pass it to ASPxDashboard.SetDashboardStorage.");
		}
		void IDashboardStorage.SaveDashboard(string dashboardID, XDocument dashboard) {
			var args = new DashboardSavingWebEventArgs(dashboardID, dashboard);
			events.RaiseDashboardSaving(args);
			if(args.Handled)
				return;
			if(innerStorage != null) {
				innerStorage.SaveDashboard(dashboardID, dashboard);
				return;
			}
			throw new InvalidOperationException("The dashboard cannot be saved. To save the dashboard, handle the DashboardSaving event or specify a dashboard storage using ASPxDashboard.SetDashboardStorage.");
		}
		/// <summary>
		/// Starts from an empty list when there is no inner storage, so handlers receive a non-null
		/// list to fill or change.
		/// </summary>
		IEnumerable<DashboardInfo> IDashboardStorage.GetAvailableDashboardsInfo() {
			var dashboardIds = new List<DashboardInfo>();
			if(innerStorage != null) {
				dashboardIds = innerStorage.GetAvailableDashboardsInfo().ToList();
			}
			var args = new RequestDashboardIDsWebEventArgs(dashboardIds);
			events.RaiseRequestDashboardIDs(args);
			return args.DashboardIDs;
		}
		XDocument IDashboardStorage.LoadDashboard(string dashboardID) {
			// With no inner storage the event gets a null default, and the caller receives
			// whatever args.DashboardXml holds once handlers have run.
			XDocument defaultDashboard = null;
			if(innerStorage != null) {
				defaultDashboard = innerStorage.LoadDashboard(dashboardID);
			}
			var args = new DashboardLoadingWebEventArgs(dashboardID, defaultDashboard);
			events.RaiseDashboardLoading(args);
			return args.DashboardXml;
		}
	}
}
