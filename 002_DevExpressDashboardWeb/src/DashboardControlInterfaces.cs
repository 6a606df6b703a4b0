/*
 * Declares the delegates for several dashboard web events and the storage contracts a host
 * supplies: dashboards are listed, loaded and saved by id, data sources are listed and fetched as
 * XML, and an initial state is computed from a dashboard's id and XML. IEditableDashboardStorage
 * adds adding, which returns the id given to the new dashboard.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Web.UI;
using DevExpress.DashboardCommon;
using DevExpress.XtraReports.UI;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.DashboardCommon.ClientData;

namespace DevExpress.DashboardWeb {
    public delegate void DashboardLoadedWebEventHandler(object sender, DevExpress.DashboardWeb.DashboardLoadedWebEventArgs e);
    public delegate void ConfigureDataConnectionWebEventHandler(object sender, ConfigureDataConnectionWebEventArgs e);
    public delegate void DashboardSaveEventHandler(object sender, SaveDashboardEventArgs e);
    public delegate void ValidateDashboardCustomSqlQueryWebEventHandler(object sender, ValidateDashboardCustomSqlQueryWebEventArgs e);
    public delegate void DataLoadingWebEventHandler(object sender, DevExpress.DashboardWeb.DataLoadingWebEventArgs e);
    public delegate void DashboardLoadingEventHandler(object sender, DashboardLoadingEventArgs e);
    public delegate void CustomParametersWebEventHandler(object sender, CustomParametersWebEventArgs e);
    public delegate void CustomFilterExpressionWebEventHandler(object sender, CustomFilterExpressionWebEventArgs e);

    public interface IDashboardStorage {
        IEnumerable<DashboardInfo> GetAvailableDashboardsInfo();
        XDocument LoadDashboard(string dashboardID);
        /// <summary>
        /// Argument order is id first, then XML; IDashboardStorageService.SaveDashboard in the
        /// Native namespace takes them the other way round.
        /// </summary>
        void SaveDashboard(string dashboardID, XDocument dashboard);
    }
    public interface IDataSourceStorage {
        IEnumerable<string> GetDataSourcesID();
        XDocument GetDataSource(string dataSourceID);
    }
    public interface IEditableDashboardStorage : IDashboardStorage {
        /// <summary>
        /// The returned string is the new dashboard's id, chosen by the storage, not by the caller.
        /// </summary>
        string AddDashboard(XDocument dashboard, string dashboardName);
    }
    public interface IDashboardStateService {
        DashboardState GetState(string dashboardId, XDocument dashboard);
    }
}
