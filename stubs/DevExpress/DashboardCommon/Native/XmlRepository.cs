// Stand-in for DevExpress (DashboardCommon.Native): reading and writing data sources as XML, and making
// the data source a dashboard request names. A data source is its XML element here (see Dashboard.cs):
// a serializer exists for each kind of data source a dashboard can hold, and refuses any other element.
using System;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.DashboardCommon.Native
{
    public class DataSourceSerializer
    {
        readonly string kind;

        internal DataSourceSerializer(string kind)
        {
            this.kind = kind;
        }

        public IDashboardDataSource LoadFromXml(XElement element)
        {
            if (element.Name.LocalName != kind)
                throw new ArgumentException("A " + kind + " element was expected, not " + element.Name.LocalName + ".");
            return new DashboardXmlDataSource(element);
        }

        public XElement SaveToXml(IDashboardDataSource dataSource)
        {
            return dataSource.SaveToXml();
        }
    }

    public class DataSourceRepository
    {
        static readonly string[] Kinds = { "SqlDataSource", "ObjectDataSource", "ExcelDataSource", "EFDataSource", "OLAPDataSource", "ExtractFileDataSource", "XpoDataSource", "FederationDataSource", "JsonDataSource" };

        public DataSourceSerializer GetSerializer(string elementName)
        {
            if (!Kinds.Contains(elementName))
                throw new NotSupportedException("Unknown data source kind: " + elementName);
            return new DataSourceSerializer(elementName);
        }
    }

    public static class XmlRepository
    {
        public static readonly DataSourceRepository DataSourceRepository = new DataSourceRepository();
    }

    public interface IDataSourceFactory
    {
        IDashboardDataSource CreateDataSource(string dashboardId, string dataSourceId);
    }

    /// <summary>
    /// Makes the data sources of one dashboard XML, by component name.
    /// </summary>
    public class OnSpotDashboardFactory : IDataSourceFactory
    {
        readonly XDocument dashboard;

        public OnSpotDashboardFactory(XDocument dashboard, object context)
        {
            this.dashboard = dashboard;
        }

        public IDashboardDataSource CreateDataSource(string dashboardId, string dataSourceId)
        {
            var model = new Dashboard();
            model.LoadFromXDocument(dashboard);
            IDashboardDataSource result = model.DataSources.FirstOrDefault(ds => ((IDashboardComponent)ds).ComponentName == dataSourceId);
            if (result == null)
                throw new ArgumentException(string.Format("The dashboard {0} has no data source {1}.", dashboardId, dataSourceId));
            return result;
        }
    }
}
