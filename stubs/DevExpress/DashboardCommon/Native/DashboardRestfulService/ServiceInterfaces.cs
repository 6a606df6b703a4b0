// Stand-in for DevExpress (DashboardCommon.Native.DashboardRestfulService): the services the dashboard data
// service asks its host (the web library's DashboardConfigurator) for: data events, connection parameters,
// custom parameters, palette, refresh timeouts, totals, export and dashboard customization, the data
// session. Interfaces only.
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.EntityFramework;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Sql;

namespace DevExpress.DashboardCommon.Native.DashboardRestfulService
{
    public interface IDataSessionConsumer
    {
        string GetDataSessionId();
    }

    public class EmptyDataSessionConsumer : IDataSessionConsumer
    {
        public string GetDataSessionId()
        {
            return string.Empty;
        }
    }

    public interface IDataSourceLifeCycleConfigurator
    {
        TimeSpan GetRefreshTimeout(string dashboardId, string dataSourceId, string queryName, TimeSpan defaultRefreshTimeout);
    }

    public interface IDataEventsProvider
    {
        IDataSourceLifeCycleConfigurator LifeCycleConfigurator { get; }
    }

    public interface IServiceDataConnectionParametersProvider
    {
        DataConnectionParametersBase RaiseConfigureDataConnection(string dashboardId, string connectionName, string dataSourceName, DataConnectionParametersBase parameters);
        DataConnectionParametersBase RaiseHandleConnectionError(string dashboardId, string dataSourceName, ConnectionErrorEventArgs args);
        bool RaiseCustomAssemblyLoading(string dashboardId, string dataSourceName, string dataSourceComponentName, BeforeLoadCustomAssemblyEventArgs eventArgs);
        object RaiseDataLoading(string dashboardId, string dataSourceComponentName, string dataSourceName, IEnumerable<IParameter> parameters);
        void RaiseValidateCustomSql(string dashboardId, ValidateDashboardCustomSqlQueryEventArgs args);
        CriteriaOperator RaiseCustomFilterExpression(string dashboardId, CustomFilterExpressionEventArgs eventArgs);
        void RaiseDataLoadingError(string dashboardId, DataLoadingErrorEventArgs eventArgs);
        void RaiseExcelDataSourceBeforeFill(string dashboardId, string dataSourceComponentName, string dataSourceName, BeforeFillEventArgs e);
    }

    public interface IServiceCustomParametersProvider
    {
        List<IParameter> CustomizeParameters(string dashboardId, List<IParameter> parameters);
    }

    public interface IFillDataSourceEventsProvider
    {
        IObjectDataSourceCustomFillService CustomObjectDataSourceFillService { get; }
        IDBSchemaProviderEx DbSchemaProviderEx { get; }
        IServiceDataConnectionParametersProvider DataConnectionParametersProvider { get; }
    }

    public interface IDataSourceKeyEventsProvider
    {
        IServiceCustomParametersProvider CustomParametersProvider { get; }
        IDataSessionConsumer DataSessionConsumer { get; }
    }

    public interface ICustomPaletteProvider
    {
        void RequestCustomPalette(string dashboardId, CustomPaletteEventArgs eventArgs);
    }

    public interface ICustomizeItemDataCalculationService
    {
        bool GetCalculateAllTotals(string dashboardId, string itemId);
    }

    public interface IExportDocumentCustomizationService
    {
        void OnCustomExport(string dashboardId, CustomExportEventArgs args);
        void OnCustomizeExportDocument(string dashboardId, CustomizeExportDocumentEventArgs args);
        void OnBeforeExportDocument(string dashboardId, BeforeExportDocumentEventArgs args);
    }

    public interface IDashboardCustomizationService
    {
        void CustomizeDataSourceOnDataRequest(CustomizeDataSourceEventArgs args);
        void CustomizeFieldList(CustomizeFieldListEventArgs args);
        void CustomizeDashboardItemOnDataRequest(CustomizeDashboardItemEventArgs args);
    }

    public interface IDashboardCustomizationProvider
    {
        void SetDashboardCustomizationService(IDashboardCustomizationService customizationService);
    }

    public interface IDataServiceConfigurator
    {
        ICustomPaletteProvider CustomPaletteProvider { get; }
        ICustomizeItemDataCalculationService CustomizeItemDataCalculationService { get; }
        IExportDocumentCustomizationService ExportDocumentCustomizationService { get; }
        IDashboardCustomizationService DashboardCustomizationService { get; }
    }
}
