// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: SqlCommand. The T-SQL text (or the stored
// procedure named) is run by the stand-in's batch runner (BatchRunner), which hands the work on to SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    public sealed class SqlCommand : DbCommand
    {
        private readonly SqlParameterCollection mParameters = new SqlParameterCollection();
        private string mText = "";

        public SqlCommand() { }
        public SqlCommand(string cmdText) { CommandText = cmdText; }
        public SqlCommand(string cmdText, SqlConnection connection) { CommandText = cmdText; Connection = connection; }
        public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction) : this(cmdText, connection) { Transaction = transaction; }

        public override string CommandText { get { return mText; } set { mText = value ?? ""; } }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public new SqlConnection Connection { get; set; }
        public new SqlParameterCollection Parameters { get { return mParameters; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SqlConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return mParameters; } }
        public new SqlTransaction Transaction { get; set; }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SqlTransaction)value; } }

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, unlike SqlClient, where Cancel tries to stop
        /// a running command and Prepare readies it on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqlParameter(); }
        public new SqlParameter CreateParameter() { return new SqlParameter(); }

        private List<DataTable> Run(out int recordsAffected)
        {
            if (Connection == null) throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            if (Connection.State != ConnectionState.Open) throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
            if (mText.Trim() == "") throw new InvalidOperationException("ExecuteReader: CommandText property has not been initialized");
            return BatchRunner.Execute(Connection, this, out recordsAffected);
        }

        public new SqlDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
        /// <summary>
        /// The behavior argument is ignored, so flags such as CloseConnection or SingleRow change
        /// nothing here, unlike SqlClient, which honours them.
        /// </summary>
        public new SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            int n;
            List<DataTable> results = Run(out n);
            return new SqlDataReader(results, n);
        }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        public override int ExecuteNonQuery()
        {
            int n;
            Run(out n);
            return n;
        }

        public override object ExecuteScalar()
        {
            int n;
            foreach (DataTable t in Run(out n))
            {
                if (t.Columns.Count > 0) return t.Rows.Count > 0 ? t.Rows[0][0] : null;
            }
            return null;
        }
    }
}
