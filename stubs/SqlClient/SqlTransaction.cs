// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: SqlTransaction. It holds a SQLite transaction
// on the connection's file, so every command run on that connection until Commit or Rollback takes part in it.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Microsoft.Data.SqlClient
{
    public sealed class SqlTransaction : DbTransaction
    {
        private SqlConnection mConnection;
        private SqliteTransaction mNative;

        internal SqlTransaction(SqlConnection connection)
        {
            mConnection = connection;
            mNative = connection.Native.BeginTransaction();
        }

        protected override DbConnection DbConnection { get { return mConnection; } }
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.Serializable; } }

        public override void Commit() { End().Commit(); }
        public override void Rollback() { End().Rollback(); }

        private SqliteTransaction End()
        {
            if (mNative == null) throw new InvalidOperationException("This SqlTransaction has completed; it is no longer usable.");
            SqliteTransaction t = mNative;
            mNative = null;
            mConnection = null;
            return t;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mNative != null) Rollback();
            base.Dispose(disposing);
        }
    }
}
