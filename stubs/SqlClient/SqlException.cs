// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: the exception SQL Server errors reach the
// caller as (same HResult as SqlClient's, error number and message as SQL Server words them where known).
using System;
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    [Serializable]
    public sealed class SqlException : DbException
    {
        internal SqlException(string message, int number, Exception inner = null) : base(message, inner)
        {
            Number = number;
            HResult = unchecked((int)0x80131904);
        }

        public int Number { get; private set; }
    }
}
