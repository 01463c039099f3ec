// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: SqlDataReader over the result sets
// the stand-in read from SQLite (whole results are read at once, so no SQLite lock outlives the call).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    /// <summary>
    /// Answers reader calls from DataTables read in full before the reader is built, moving to the
    /// next table on NextResult; nothing streams from a server, and Close only sets a flag.
    /// </summary>
    public class SqlDataReader : DbDataReader
    {
        private readonly List<DataTable> mResults;
        private readonly int mRecordsAffected;
        private int mIndex;
        private DataTableReader mCur;
        private bool mClosed;

        internal SqlDataReader(List<DataTable> results, int recordsAffected)
        {
            mResults = results;
            mRecordsAffected = recordsAffected;
            if (mResults.Count > 0) mCur = new DataTableReader(mResults[0]);
        }

        private DataTableReader Cur
        {
            get
            {
                if (mClosed) throw new InvalidOperationException("Invalid attempt to call the reader when reader is closed.");
                if (mCur == null) throw new InvalidOperationException("Invalid attempt to read when no data is present.");
                return mCur;
            }
        }

        public override object this[int ordinal] { get { return Cur[ordinal]; } }
        public override object this[string name] { get { return Cur[name]; } }
        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return mCur == null ? 0 : mCur.FieldCount; } }
        public override bool HasRows { get { return mCur != null && mCur.HasRows; } }
        public override bool IsClosed { get { return mClosed; } }
        public override int RecordsAffected { get { return mRecordsAffected; } }

        /// <summary>
        /// Returns false on a closed reader, where the real SqlDataReader throws
        /// InvalidOperationException.
        /// </summary>
        public override bool Read() { return mCur != null && !mClosed && mCur.Read(); }
        public override bool NextResult()
        {
            if (mClosed || mIndex + 1 >= mResults.Count) { mCur = null; return false; }
            mIndex++;
            mCur = new DataTableReader(mResults[mIndex]);
            return true;
        }
        public override void Close() { mClosed = true; }
        public override DataTable GetSchemaTable() { return mCur == null ? null : mCur.GetSchemaTable(); }

        /// <summary>
        /// The typed getters go through Convert, so GetInt32 on a long or GetBoolean on 1 succeeds,
        /// where the real SqlDataReader throws InvalidCastException on any type mismatch.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(Cur.GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(Cur.GetValue(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return Cur.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return Convert.ToChar(Cur.GetValue(ordinal)); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return Cur.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return Cur.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(Cur.GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(Cur.GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(Cur.GetValue(ordinal)); }
        public override Type GetFieldType(int ordinal) { return Cur.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(Cur.GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return Cur.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(Cur.GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(Cur.GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(Cur.GetValue(ordinal)); }
        public override string GetName(int ordinal) { return Cur.GetName(ordinal); }
        public override int GetOrdinal(string name) { return Cur.GetOrdinal(name); }
        public override string GetString(int ordinal) { return (string)Cur.GetValue(ordinal); }
        public override object GetValue(int ordinal) { return Cur.GetValue(ordinal); }
        public override int GetValues(object[] values) { return Cur.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return Cur.IsDBNull(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this, false); }
    }
}
