// Stand-in for MyGeneration dOOdads (not served by any registry), written from its callers' use: see BusinessEntity.cs.
using System;
using FirebirdSql.Data.FirebirdClient;

namespace MyGeneration.dOOdads
{
    /// <summary>Per-thread transaction: nested Begin/Commit pairs share one connection; the outermost commit commits.</summary>
    public class TransactionMgr
    {
        [ThreadStatic] private static TransactionMgr _current;
        private int _level;
        private FbConnection _conn;
        private FbTransaction _tx;

        public static TransactionMgr ThreadTransactionMgr() => _current ?? (_current = new TransactionMgr());

        public void BeginTransaction() => _level++;

        public void CommitTransaction()
        {
            if (--_level > 0) return;
            try { _tx?.Commit(); } finally { Close(); }
        }

        public void RollbackTransaction()
        {
            try { _tx?.Rollback(); } finally { Close(); }
        }

        internal FbTransaction Active => _tx;

        internal FbTransaction Enlist(string connectionString)
        {
            if (_tx != null) return _tx;
            _conn = new FbConnection(connectionString);
            _conn.Open();
            return _tx = _conn.BeginTransaction();
        }

        private void Close()
        {
            _level = 0;
            _tx = null;
            _conn?.Dispose();
            _conn = null;
        }
    }
}
