/*
 * Wraps an IDashboardStorage so that every dashboard loaded, added or saved passes through one XML
 * transform. The default transform parses the XML into a Dashboard, converts legacy data sources,
 * rejects stored credentials when credentials are not passed, and serializes again. The second
 * factory does the same without the credential check. Adding works only when the storage also
 * implements IEditableDashboardStorage.
 */
using DevExpress.DashboardCommon.Native.DashboardRestfulService;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DevExpress.DashboardCommon.Server;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess;
using DevExpress.DataProcessing;
using DevExpress.DashboardCommon.Native;
using DevExpress.DashboardWeb;

namespace DevExpress.DashboardWeb.Native
{
    /// <summary>
    /// Wraps whatever exception parsing the dashboard XML raised, keeping it as the inner
    /// exception.
    /// </summary>
    public class DashboardXmlIsBrokenException : Exception {
        public DashboardXmlIsBrokenException(Exception inner) : base("Dashboard xml is broken", inner) { }
    }
    public class DashboardStorageService : IDashboardStorageService
    {
        readonly IDashboardStorage storage;
        readonly IEditableDashboardStorage editableStorage;
        readonly Func<XDocument, XDocument> xmlTransformer;

        public static IDashboardStorageService NewService(IDashboardStorage storage) {
            return new DashboardStorageService(storage, ExternalToInternalRepresentation);
        }
        public static IDashboardStorageService NewServiceSkipCredentialsValidation(IDashboardStorage storage) {
            return new DashboardStorageService(storage, xml => ToXml(ConvertLegacyDataSources(ToObj(xml))));
        }

        public static XDocument ExternalToInternalRepresentation(XDocument xml) {
            // Legacy data sources are converted before the credential check, so the check runs on
            // the converted sources. The XML is then rebuilt from the updated object.
            return ToXml(ValidatePassCredentials(ConvertLegacyDataSources(ToObj(xml))));
        }
        static Dashboard ToObj(XDocument xml) {
            try {
                var dashboard = new Dashboard();
                dashboard.LoadFromXDocument(xml);
                return dashboard;
            }
            catch (Exception e) {
                throw new DashboardXmlIsBrokenException(e);
            }
        }
        static XDocument ToXml(Dashboard dashboard) {
            return dashboard.SaveToXDocument();
        }

        static Dashboard ConvertLegacyDataSources(Dashboard dashboard) {
            // Initialize works on the dashboard object itself. The same instance is returned, and
            // the manager is disposed on leaving the using block.
            using(var dscm = new DataSourceConversionManager()) {
                dscm.Initialize(null, dashboard);
                return dashboard;
            }
        }
        static Dashboard ValidatePassCredentials(Dashboard dashboard) {
            // When credentials are not passed, two things abort the transform with
            // DashboardUnsafeConnectionException naming the offender: the first data source
            // holding sensitive info, or the first connection storing more than its name.
            // Otherwise the dashboard passes unchanged.
            if(!DashboardConfigurator.PassCredentials) {
                foreach(IDashboardDataSource ds in dashboard.DataSources) {
                    if(DataSourceStorageAdapter.DataSourceHasSensitiveInfo(ds))
                        throw new DashboardUnsafeConnectionException(((IDashboardComponent)ds).Name);
                }
                foreach(DataConnectionBase dataConnection in dashboard.DataConnections) {
                    if(!dataConnection.StoreConnectionNameOnly)
                        throw new DashboardUnsafeConnectionException(dataConnection.Name);
                }
            }
            return dashboard;
        }

        public DashboardStorageService(IDashboardStorage storage, Func<XDocument, XDocument> xmlTransformer) {
            this.storage = storage;
            this.xmlTransformer = xmlTransformer;
            // Null unless the storage also implements IEditableDashboardStorage. IsAddSupported
            // and AddDashboard both test it.
            this.editableStorage = storage as IEditableDashboardStorage;

        }
        bool IDashboardStorageService.IsAddSupported { get { return editableStorage != null; } }
        IEnumerable<DashboardInfo> IDashboardStorageService.GetAvailableDashboardsInfo()
        {
            return storage.GetAvailableDashboardsInfo();
        }
        XDocument IDashboardStorageService.LoadDashboard(string dashboardID)
        {
            var xDoc = storage.LoadDashboard(dashboardID);
            // A null document from storage is returned as is, without running the transform.
            if(xDoc == null)
                return xDoc;
            return xmlTransformer(xDoc);
        }

        string IDashboardStorageService.AddDashboard(XDocument dashboard, string dashboardName) {
            var editableStorage = this.editableStorage;
            // Throws NotSupportedException when the storage cannot add dashboards. The document is
            // transformed before it reaches storage.
            DXContract.Requires<NotSupportedException>(editableStorage != null);
            return editableStorage.AddDashboard(xmlTransformer(dashboard), dashboardName);
        }
        void IDashboardStorageService.SaveDashboard(System.Xml.Linq.XDocument dashboard, string dashboardID)
        {
            // The argument order is swapped here: this interface takes the document first, while
            // the storage takes the ID first.
            storage.SaveDashboard(dashboardID, xmlTransformer(dashboard));
        }
    }
}
