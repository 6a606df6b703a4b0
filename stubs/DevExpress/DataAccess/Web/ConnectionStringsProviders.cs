// Stand-in for DevExpress (DataAccess.Web): where the data source wizard finds connections. The default
// provider lists the connection strings of the application's configuration (web.config), by name.
using System.Collections.Generic;
using System.Configuration;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DataAccess.Web
{
    public interface IDataSourceWizardConnectionStringsProvider
    {
        Dictionary<string, string> GetConnectionDescriptions();
        DataConnectionParametersBase GetDataConnectionParameters(string name);
    }

    public class WizardConnectionStringsProvider : IDataSourceWizardConnectionStringsProvider
    {
        public Dictionary<string, string> GetConnectionDescriptions()
        {
            var result = new Dictionary<string, string>();
            foreach (ConnectionStringSettings settings in ConfigurationManager.ConnectionStrings)
                result[settings.Name] = settings.Name;
            return result;
        }

        public DataConnectionParametersBase GetDataConnectionParameters(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            return settings == null ? null : new CustomStringConnectionParameters(settings.ConnectionString);
        }
    }

    public interface IDataSourceWizardDBSchemaProviderExFactory
    {
        IDBSchemaProviderEx Create();
    }

    public interface ISqlDataSourceWizardCustomizationService
    {
        bool IsCustomSqlDisabled { get; }
        ICustomQueryValidator CustomQueryValidator { get; }
    }
}

namespace DevExpress.DataAccess.Wizard.Services
{
    public interface ICustomQueryValidator
    {
        bool Validate(DataConnectionParametersBase connectionParameters, string sql, ref string message);
    }

    /// <summary>
    /// The default check of a custom query: it accepts a single SELECT statement and nothing else.
    /// </summary>
    public class CustomQueryValidator : ICustomQueryValidator
    {
        public virtual bool Validate(DataConnectionParametersBase connectionParameters, string sql, ref string message)
        {
            string text = (sql ?? "").Trim().TrimEnd(';');
            bool valid = text.StartsWith("select", System.StringComparison.OrdinalIgnoreCase) && !text.Contains(";");
            if (!valid)
                message = "A custom query must be a single SELECT statement.";
            return valid;
        }
    }
}
