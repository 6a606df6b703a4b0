// Stand-in for the maker's framework (LORVAVEX.EVRERA): runs the project's T-SQL on SQLite.
// A connection string names a SQLite file ("Data Source=<file>"); a database named in a
// three-part name ([Db].[dbo].Table) is the file "<Db>.db" beside it. Each batch is rewritten
// and run by CLS_TSqlBatch; a form it cannot run raises an error that names it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace LORVAVEX.EVRERA.DataAccess
{
    public static class SqlHelper
    {
        /// <summary>
        /// Conexiones y transacciones compartidas del CHK; mientras esta asignada, toda sentencia
        /// sobre sus bases corre dentro de su transaccion.
        /// </summary>
        public static CLS_CHKConnections CHKConnections { get; set; }

        #region Metodos publicos
        public static DataTable ExecuteDatatable(string Query, string ConnectionString)
        {
            return ExecuteDatatable(Query, ConnectionString, (IDictionary<string, object>)null);
        }

        public static object ExecuteScalar(string Query, string ConnectionString)
        {
            return ExecuteScalar(Query, ConnectionString, (IDictionary<string, object>)null);
        }

        public static int ExecuteNonQuery(string Query, string ConnectionString)
        {
            return ExecuteNonQuery(Query, ConnectionString, (IDictionary<string, object>)null);
        }

        /// <summary>
        /// Las mismas consultas con sus valores como parametros: cada nombre (@Nombre, con o sin '@')
        /// es una variable ya declarada de la sentencia con su valor.
        /// </summary>
        public static DataTable ExecuteDatatable(string Query, string ConnectionString, IDictionary<string, object> Parameters)
        {
            return Run(ConnectionString, batch => { Declare(batch, Parameters).Run(Query); return batch.LastTable ?? new DataTable(); }, "ExecuteDatatable");
        }

        public static object ExecuteScalar(string Query, string ConnectionString, IDictionary<string, object> Parameters)
        {
            return Run(ConnectionString, batch =>
            {
                Declare(batch, Parameters).Run(Query);
                DataTable table = batch.LastTable;
                return table != null && table.Rows.Count > 0 && table.Columns.Count > 0 ? table.Rows[0][0] : null;
            }, "ExecuteScalar");
        }

        public static int ExecuteNonQuery(string Query, string ConnectionString, IDictionary<string, object> Parameters)
        {
            return Run(ConnectionString, batch => { Declare(batch, Parameters).Run(Query); return batch.RowCount; }, "ExecuteNonQuery");
        }

        private static CLS_TSqlBatch Declare(CLS_TSqlBatch Batch, IDictionary<string, object> Parameters)
        {
            foreach (var parameter in Parameters ?? new Dictionary<string, object>())
                Batch.Variables[parameter.Key.StartsWith("@") ? parameter.Key : "@" + parameter.Key] = parameter.Value is DBNull ? null : parameter.Value;
            return Batch;
        }

        public static DataTable GetTableFromStoredProcedure(string StoredProcedure, Hashtable Parameters, string ConnectionString, int TimeOut = 30)
        {
            return Run(ConnectionString, batch =>
            {
                var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                if (Parameters != null)
                    foreach (DictionaryEntry entry in Parameters)
                        values[entry.Key.ToString()] = entry.Value;
                batch.RunProcedure(StoredProcedure, values);
                return batch.LastTable ?? new DataTable();
            }, "GetTableFromStoredProcedure");
        }

        public static bool VerifyDatabaseConnection(string ConnectionString)
        {
            try
            {
                return Convert.ToInt32(ExecuteScalar("SELECT 1", ConnectionString)) == 1;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Metodos internos
        /// <summary>
        /// Ejecuta una consulta con parametros (@nombre) sin reescritura de T-SQL.
        /// </summary>
        internal static DataTable ExecuteDatatable(string Query, string ConnectionString, params object[] NamesAndValues)
        {
            return Open(ConnectionString, batch =>
            {
                using (var command = batch.Item1.CreateCommand())
                {
                    command.Transaction = batch.Item2;
                    command.CommandText = Query;
                    for (int i = 0; i + 1 < NamesAndValues.Length; i += 2)
                        command.Parameters.AddWithValue(NamesAndValues[i].ToString(), NamesAndValues[i + 1] ?? DBNull.Value);
                    var table = new DataTable();
                    using (var reader = command.ExecuteReader())
                        table.Load(reader);
                    new CLS_TSqlBatch(batch.Item1, batch.Item2, name => ResolveDatabase(batch.Item3, name)).Disparar();
                    return table;
                }
            }, "ExecuteDatatable");
        }

        internal static string GetDataSource(string ConnectionString)
        {
            if (string.IsNullOrWhiteSpace(ConnectionString))
                throw new Exception("No se recibio la cadena de conexion");
            var builder = new SqliteConnectionStringBuilder(ConnectionString);
            if (string.IsNullOrEmpty(builder.DataSource))
                throw new Exception("La cadena de conexion no indica el archivo de la base de datos");
            return Path.GetFullPath(builder.DataSource);
        }

        private static T Run<T>(string ConnectionString, Func<CLS_TSqlBatch, T> Work, string Method)
        {
            return Open(ConnectionString, opened => Work(new CLS_TSqlBatch(opened.Item1, opened.Item2, name => ResolveDatabase(opened.Item3, name))), Method);
        }

        /// <summary>
        /// Abre la base de la cadena de conexion (o usa la transaccion del CHK que la tiene abierta).
        /// </summary>
        private static T Open<T>(string ConnectionString, Func<Tuple<SqliteConnection, SqliteTransaction, string>, T> Work, string Method)
        {
            try
            {
                string file = GetDataSource(ConnectionString);
                SqliteTransaction shared = CHKConnections?.GetTransaction(file);
                if (shared != null)
                    return Work(Tuple.Create(shared.Connection, shared, file));

                using (var connection = Open(file))
                    return Work(Tuple.Create(connection, (SqliteTransaction)null, file));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("{0}: {1}", Method, ex.Message));
            }
        }

        internal static SqliteConnection Open(string File)
        {
            bool isNew = !System.IO.File.Exists(File);
            if (isNew)
                Directory.CreateDirectory(Path.GetDirectoryName(File));
            var connection = new SqliteConnection(String.Format("Data Source={0};Version=3", File));
            connection.Open();
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "PRAGMA busy_timeout = 30000;" + (isNew ? " PRAGMA journal_mode = WAL;" : "");
                command.ExecuteNonQuery();
            }
            CLS_TSqlFunctions.Register(connection);
            CLS_PlatformSchema.Verify(connection, File);
            return connection;
        }

        private static string ResolveDatabase(string File, string DataBase)
        {
            if (string.Equals(Path.GetFileNameWithoutExtension(File), DataBase, StringComparison.OrdinalIgnoreCase))
                return null;
            string other = Path.Combine(Path.GetDirectoryName(File), DataBase + ".db");
            if (!System.IO.File.Exists(other))
                Open(other).Dispose();
            return other;
        }
        #endregion
    }
}
