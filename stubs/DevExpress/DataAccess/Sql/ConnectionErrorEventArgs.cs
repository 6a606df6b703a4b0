// Stand-in for DevExpress (DataAccess.Sql): a failed connection (a handler may supply other parameters, or
// set Handled or Cancel), a custom SQL query, and the database schema providers (none is asked for a
// schema here: the stand-in has no SQL Server to read it from).
using System;
using DevExpress.DataAccess.ConnectionParameters;

namespace DevExpress.DataAccess.Sql
{
    public class ConnectionErrorEventArgs : EventArgs
    {
        public ConnectionErrorEventArgs(string connectionName, DataConnectionParametersBase connectionParameters, Exception exception)
        {
            ConnectionName = connectionName;
            ConnectionParameters = connectionParameters;
            Exception = exception;
        }
        public string ConnectionName { get; private set; }
        public DataConnectionParametersBase ConnectionParameters { get; set; }
        public Exception Exception { get; private set; }
        public bool Handled { get; set; }
        public bool Cancel { get; set; }
    }

    public class CustomSqlQuery
    {
        public CustomSqlQuery(string name, string sql)
        {
            Name = name;
            Sql = sql;
        }
        public string Name { get; set; }
        public string Sql { get; set; }
    }

    public interface IDBSchemaProvider
    {
    }

    public interface IDBSchemaProviderEx : IDBSchemaProvider
    {
    }
}

namespace DevExpress.DataAccess.Native.Sql
{
    using DevExpress.DataAccess.Sql;

    public class DBSchemaProviderEx : IDBSchemaProviderEx
    {
    }

    public static class DBSchemaProviderExFactory
    {
        /// <summary>
        /// An IDBSchemaProviderEx as it is; a plain IDBSchemaProvider wrapped in the default provider.
        /// </summary>
        public static IDBSchemaProviderEx GetIDBSchemaProviderEx(IDBSchemaProvider provider, object context)
        {
            return provider as IDBSchemaProviderEx ?? new DBSchemaProviderEx();
        }
    }
}
