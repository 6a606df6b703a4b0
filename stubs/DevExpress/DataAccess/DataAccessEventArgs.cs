// Stand-in for DevExpress (DataAccess): the data of data-access events that the dashboard passes on
// (custom SQL validation, custom filters), a data connection declared in a dashboard, and the marker
// of DataAccess's localization resources (none ship with the stand-in).
using System;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess.Sql;

namespace DevExpress.DataAccess
{
    public class ValidateCustomSqlQueryEventArgs : EventArgs
    {
        public ValidateCustomSqlQueryEventArgs(CustomSqlQuery customSqlQuery, bool valid)
        {
            CustomSqlQuery = customSqlQuery;
            Valid = valid;
        }
        public CustomSqlQuery CustomSqlQuery { get; private set; }
        public bool Valid { get; set; }
        public string ExceptionMessage { get; set; }
    }

    public class CustomFilterExpressionEventArgs : EventArgs
    {
        public CustomFilterExpressionEventArgs(string dataSourceComponentName, string dataSourceName, string tableName)
        {
            DataSourceComponentName = dataSourceComponentName;
            DataSourceName = dataSourceName;
            TableName = tableName;
        }
        public string DataSourceComponentName { get; private set; }
        public string DataSourceName { get; private set; }
        public string TableName { get; private set; }
        public CriteriaOperator FilterExpression { get; set; }
    }

    /// <summary>
    /// A connection of a dashboard's DataConnections element. StoreConnectionNameOnly: it names a
    /// connection of the application's configuration and holds no parameters of its own.
    /// </summary>
    public class DataConnectionBase
    {
        public DataConnectionBase(string name, bool storeConnectionNameOnly)
        {
            Name = name;
            StoreConnectionNameOnly = storeConnectionNameOnly;
        }
        public string Name { get; private set; }
        public bool StoreConnectionNameOnly { get; set; }
    }

    public class Expression
    {
    }
}

namespace DevExpress.DataAccess.Native
{
    public interface ISensitiveInfoContainer
    {
        bool HasSensitiveInfo { get; }
    }
}
