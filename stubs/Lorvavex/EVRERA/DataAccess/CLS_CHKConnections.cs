// Stand-in for the maker's framework (LORVAVEX.EVRERA): the connections and transactions that the
// installer (CHK) shares with SqlHelper, so that all its steps commit or roll back together.
using System;
using Mono.Data.Sqlite;

namespace LORVAVEX.EVRERA.DataAccess
{
    public class CLS_CHKConnections
    {
        public SqliteTransaction SystemTransaction { get; private set; }
        public SqliteTransaction PassTransaction { get; private set; }
        private string SystemFile, PassFile;

        public void StartConnectionsAndTransactions()
        {
            try
            {
                SystemFile = SqlHelper.GetDataSource(GLOBAL.CONFIG.SystemConnectionString);
                SystemTransaction = SqlHelper.Open(SystemFile).BeginTransaction();
                PassFile = SqlHelper.GetDataSource(GLOBAL.CONFIG.PassConnectionString);
                PassTransaction = GetTransaction(PassFile) ?? SqlHelper.Open(PassFile).BeginTransaction();
            }
            catch (Exception ex)
            {
                Close(false);
                throw new Exception(String.Format("StartConnectionsAndTransactions: {0}", ex.Message));
            }
        }

        public void CloseWithCommit() { Close(true); }

        public void CloseWithRollBack() { Close(false); }

        internal SqliteTransaction GetTransaction(string File)
        {
            if (SystemTransaction != null && File == SystemFile) return SystemTransaction;
            if (PassTransaction != null && File == PassFile) return PassTransaction;
            return null;
        }

        private void Close(bool Commit)
        {
            if (SqlHelper.CHKConnections == this)
                SqlHelper.CHKConnections = null;
            foreach (var transaction in new[] { SystemTransaction, PassTransaction == SystemTransaction ? null : PassTransaction })
            {
                if (transaction == null) continue;
                var connection = transaction.Connection;
                if (Commit) transaction.Commit(); else transaction.Rollback();
                connection?.Dispose();
            }
            SystemTransaction = PassTransaction = null;
        }
    }
}
