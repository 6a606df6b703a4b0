// Stand-in for DevExpress (DashboardCommon): a dashboard. It cannot build a dashboard's items here: a
// dashboard is its XML (root <Dashboard>, as DevExpress saves it). LoadFromXDocument takes a copy (and
// refuses XML whose root is not <Dashboard>), SaveToXDocument gives a copy back, Title.Text is the
// Text of <Title>, DataSources are the children of <DataSources> and DataConnections those of
// <DataConnections>. A dashboard class (as DashboardTypeStorage registers) loads its XML in its
// constructor. The Raise methods raise the dashboard's own events for the data questions the web
// server passes to it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess;
using DevExpress.DataAccess.Native;

namespace DevExpress.DashboardCommon
{
    public class Dashboard : IDisposable
    {
        XDocument document = new XDocument(new XElement("Dashboard"));

        public Dashboard()
        {
            Title = new DashboardTitle(this);
        }

        internal XElement Root { get { return document.Root; } }

        public DashboardTitle Title { get; private set; }

        public void LoadFromXDocument(XDocument dashboard)
        {
            if (dashboard == null || dashboard.Root == null || dashboard.Root.Name.LocalName != "Dashboard")
                throw new XmlException("The XML is not a dashboard (its root must be <Dashboard>).");
            document = new XDocument(dashboard);
        }

        public XDocument SaveToXDocument()
        {
            return new XDocument(document);
        }

        public IEnumerable<IDashboardDataSource> DataSources
        {
            get { return Root.Elements("DataSources").Elements().Select(e => (IDashboardDataSource)new DashboardXmlDataSource(e)).ToList(); }
        }

        public IEnumerable<DataConnectionBase> DataConnections
        {
            get
            {
                return Root.Elements("DataConnections").Elements().Select(e => new DataConnectionBase((string)e.Attribute("Name"),
                    e.Attribute("ConnectionString") == null && !e.Elements("Parameters").Any())).ToList();
            }
        }

        public event DashboardConfigureDataConnectionEventHandler ConfigureDataConnection;
        public event DashboardConnectionErrorEventHandler ConnectionError;
        public event EventHandler<DashboardCustomAssemblyLoadingEventArgs> CustomAssemblyLoading;
        public event EventHandler<CustomFilterExpressionEventArgs> CustomFilterExpression;
        public event EventHandler<CustomParametersEventArgs> CustomParameters;
        public event EventHandler<DataLoadingEventArgs> DataLoading;
        public event EventHandler<DataLoadingErrorEventArgs> DataLoadingError;
        public event EventHandler<ValidateDashboardCustomSqlQueryEventArgs> ValidateCustomSqlQuery;

        public void RaiseConfigureDataConnection(DashboardConfigureDataConnectionEventArgs e) { ConfigureDataConnection?.Invoke(this, e); }
        public void RaiseConnectionError(DashboardConnectionErrorEventArgs e) { ConnectionError?.Invoke(this, e); }
        public void RaiseCustomAssemblyLoading(DashboardCustomAssemblyLoadingEventArgs e) { CustomAssemblyLoading?.Invoke(this, e); }
        public void RaiseCustomFilterExpression(CustomFilterExpressionEventArgs e) { CustomFilterExpression?.Invoke(this, e); }
        public void RaiseCustomParameters(CustomParametersEventArgs e) { CustomParameters?.Invoke(this, e); }
        public void RaiseDataLoadingError(DataLoadingErrorEventArgs e) { DataLoadingError?.Invoke(this, e); }
        public void RaiseValidateCustomSqlQuery(ValidateDashboardCustomSqlQueryEventArgs e) { ValidateCustomSqlQuery?.Invoke(this, e); }

        /// <summary>
        /// The data a handler of DataLoading gives for the data source (null when none does).
        /// </summary>
        public object RaiseDataLoading(IDashboardDataSource dataSource, IEnumerable<IParameter> parameters)
        {
            var component = dataSource as IDashboardComponent;
            var e = new DataLoadingEventArgs(component?.ComponentName, dataSource?.Name, parameters);
            DataLoading?.Invoke(this, e);
            return e.Data;
        }

        public void Dispose()
        {
        }
    }

    public class DashboardTitle
    {
        readonly Dashboard dashboard;

        internal DashboardTitle(Dashboard dashboard)
        {
            this.dashboard = dashboard;
        }

        public string Text
        {
            get { return (string)dashboard.Root.Element("Title")?.Attribute("Text"); }
            set
            {
                XElement title = dashboard.Root.Element("Title");
                if (title == null)
                    dashboard.Root.AddFirst(title = new XElement("Title"));
                title.SetAttributeValue("Text", value);
            }
        }
    }

    /// <summary>
    /// An item of a dashboard (Grid, Chart, ...): its component name and name.
    /// </summary>
    public class DashboardItem
    {
        public DashboardItem(string componentName, string name)
        {
            ComponentName = componentName;
            Name = name;
        }
        public string ComponentName { get; private set; }
        public string Name { get; private set; }
    }

    public interface IDashboardComponent
    {
        string ComponentName { get; }
        string Name { get; }
    }

    public interface IDashboardDataSource : IDisposable
    {
        string Name { get; }
        XElement SaveToXml();
    }

    /// <summary>
    /// A data source of a dashboard or of the data source storage, as its XML element (SqlDataSource,
    /// ObjectDataSource, ExcelDataSource, ...). It holds sensitive information when a <Connection> in it
    /// has a connection string, or a parameter named like a password with a value.
    /// </summary>
    internal class DashboardXmlDataSource : IDashboardDataSource, IDashboardComponent, ISensitiveInfoContainer
    {
        readonly XElement element;

        public DashboardXmlDataSource(XElement element)
        {
            this.element = new XElement(element);
        }

        public string Name { get { return (string)element.Attribute("Name") ?? ComponentName; } }
        public string ComponentName { get { return (string)element.Attribute("ComponentName") ?? (string)element.Attribute("Name"); } }
        public string Kind { get { return element.Name.LocalName; } }

        public bool HasSensitiveInfo
        {
            get
            {
                return element.Descendants("Connection").Any(connection =>
                    !string.IsNullOrEmpty((string)connection.Attribute("ConnectionString")) ||
                    connection.Descendants("Parameter").Any(p => ((string)p.Attribute("Name") ?? "").ToLowerInvariant().Contains("password") &&
                        !string.IsNullOrEmpty((string)p.Attribute("Value"))));
            }
        }

        public XElement SaveToXml()
        {
            return new XElement(element);
        }

        public void Dispose()
        {
        }
    }
}
