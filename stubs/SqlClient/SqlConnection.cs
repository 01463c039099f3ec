// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: SqlConnection. The connection string is
// read as SQL Server's (Data Source/Server, Initial Catalog, User ID, Password; other keys ignored); the
// catalog names one SQLite file in the stand-in's data folder, and the login is checked at Open.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Microsoft.Data.SqlClient
{
    public sealed class SqlConnection : DbConnection
    {
        private string mConnectionString = "";
        private ConnectionState mState = ConnectionState.Closed;
        private string mDatabase = "";
        private string mUser = "";
        private string mPassword = "";
        private string mDataSource = "";
        private int mTimeout = 15;

        public SqlConnection() { }
        public SqlConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>The open SQLite connection to the catalog's file.</summary>
        internal SqliteConnection Native { get; private set; }
        internal string UserName { get { return mUser; } }

        public override string ConnectionString
        {
            get { return mConnectionString; }
            set
            {
                if (mState != ConnectionState.Closed) throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                mConnectionString = value ?? "";
                Parse(mConnectionString);
            }
        }

        private void Parse(string cs)
        {
            mDatabase = ""; mUser = ""; mPassword = ""; mDataSource = ""; mTimeout = 15;
            foreach (string part in cs.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) { if (part.Trim() != "") throw new ArgumentException("Format of the initialization string does not conform to specification starting at index 0."); continue; }
                string key = part.Substring(0, eq).Trim().ToLowerInvariant();
                string val = part.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "data source": case "server": case "address": case "addr": case "network address":
                        mDataSource = val; break;
                    case "initial catalog": case "database":
                        mDatabase = val; break;
                    case "user id": case "uid": case "user":
                        mUser = val; break;
                    case "password": case "pwd":
                        mPassword = val; break;
                    case "connection timeout": case "connect timeout": case "timeout":
                        // A value that is not a number is not rejected here: TryParse leaves the
                        // timeout at 0, where SqlClient throws an ArgumentException.
                        int.TryParse(val, out mTimeout); break;
                }
            }
            if (mDatabase == "") mDatabase = "master";
        }

        public override string Database { get { return mDatabase; } }
        public override string DataSource { get { return mDataSource; } }
        /// <summary>
        /// This is a fixed value in this stub, unlike SqlClient, which reports the version of the
        /// server it connected to.
        /// </summary>
        public override string ServerVersion { get { return "15.00.2000"; } }
        public override ConnectionState State { get { return mState; } }
        public override int ConnectionTimeout { get { return mTimeout; } }

        public override void Open()
        {
            if (mState != ConnectionState.Closed) throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            Native = SqlStandIn.OpenDatabase(mDatabase, mUser, mPassword);
            mDatabase = SqlStandIn.DatabaseName(mDatabase);
            mState = ConnectionState.Open;
        }

        public override void Close()
        {
            if (Native != null) { Native.Dispose(); Native = null; }
            mState = ConnectionState.Closed;
        }

        /// <summary>
        /// This always throws in this stub, unlike SqlClient, which switches an open connection to
        /// the named database.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public new SqlCommand CreateCommand() { return new SqlCommand("", this); }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
        public new SqlTransaction BeginTransaction() { return (SqlTransaction)BeginDbTransaction(IsolationLevel.Unspecified); }
        /// <summary>
        /// The isolationLevel argument is ignored here, unlike SqlClient, which starts the
        /// transaction at the level asked for.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (mState != ConnectionState.Open) throw new InvalidOperationException("BeginTransaction requires an open and available Connection. The connection's current state is closed.");
            return new SqlTransaction(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
