// Stand-in for DevExpress (DataAccess.Native.Web): the server side of the SQL data source wizard. The
// stand-in has no database server to read schemas or run queries on; of the wizard's requests (actionKey,
// arg) it answers "validateCustomQuery" (arg: {"sql": "..."}) through the customization service's query
// validator, and every other one with a failure that says so. Answers are JSON:
// {"success": true|false, "result": ..., "errorMessage": ...}.
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Web;

namespace DevExpress.DataAccess.Native.Web
{
    public interface ISqlDataSourceLogger
    {
        void LogException(Exception exception);
    }

    public interface IDataConnectionParametersService
    {
        DataConnectionParametersBase RaiseConfigureDataConnection(string connectionName, DataConnectionParametersBase connectionParameters);
        DataConnectionParametersBase RaiseHandleConnectionError(ConnectionErrorEventArgs args);
    }

    /// <summary>
    /// Turns data sources into the XML the wizard sends (the stand-in data sources are their XML already).
    /// </summary>
    public class DataSourceSerializationService
    {
        public DataSourceSerializationService(object context)
        {
        }
    }

    public class SqlDataSourceWizardServiceContext
    {
        public DataSourceSerializationService DataSourceSerializer { get; set; }
        public IDataSourceWizardDBSchemaProviderExFactory DBSchemaProviderFactory { get; set; }
        public IDataConnectionParametersService DataConnectionService { get; set; }
        public ISqlDataSourceWizardCustomizationService DataSourceWizardCustomizationService { get; set; }
        public ISqlDataSourceLogger Logger { get; set; }
    }

    public class SqlDataSourceWizardService
    {
        readonly SqlDataSourceWizardServiceContext context;

        public SqlDataSourceWizardService(SqlDataSourceWizardServiceContext context)
        {
            this.context = context;
        }

        public string Execute(NameValueCollection request)
        {
            string action = request["actionKey"];
            try
            {
                if (action == "validateCustomQuery")
                {
                    var customization = context.DataSourceWizardCustomizationService;
                    if (customization == null || customization.IsCustomSqlDisabled)
                        return Answer(false, null, "Custom SQL is disabled.");
                    Match sql = Regex.Match(request["arg"] ?? "", "\"sql\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)*)\"");
                    string message = null;
                    bool valid = customization.CustomQueryValidator.Validate(null, sql.Success ? Regex.Unescape(sql.Groups[1].Value) : "", ref message);
                    return Answer(true, "{\"isValid\":" + (valid ? "true" : "false") + "}", message);
                }
                return Answer(false, null, "The data source wizard action '" + action + "' needs a database server, which the stand-in does not have.");
            }
            catch (Exception exception)
            {
                context.Logger?.LogException(exception);
                return Answer(false, null, exception.Message);
            }
        }

        static string Answer(bool success, string resultJson, string errorMessage)
        {
            return "{\"success\":" + (success ? "true" : "false") + ",\"result\":" + (resultJson ?? "null") + ",\"errorMessage\":" +
                (errorMessage == null ? "null" : "\"" + errorMessage.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"") + "}";
        }
    }
}
