// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: SqlParameter and SqlParameterCollection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    /// <summary>
    /// Keeps parameter names and values for commands; unlike the real SqlParameter, no type is
    /// inferred from Value and setting SqlDbType leaves DbType unchanged, with TypeSet telling
    /// whether SqlDbType was set.
    /// </summary>
    public sealed class SqlParameter : DbParameter
    {
        private string mName = "";
        private SqlDbType mSqlDbType = SqlDbType.NVarChar;
        private bool mTypeSet;

        public SqlParameter() { }
        public SqlParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }
        public SqlParameter(string parameterName, SqlDbType dbType) { ParameterName = parameterName; SqlDbType = dbType; }
        public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType) { Size = size; }

        public SqlDbType SqlDbType { get { return mSqlDbType; } set { mSqlDbType = value; mTypeSet = true; } }
        internal bool TypeSet { get { return mTypeSet; } }

        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get { return mName; } set { mName = value ?? ""; } }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; mTypeSet = false; }

        /// <summary>The name without the leading @, as the stand-in keys variables.</summary>
        internal string BareName { get { return mName.StartsWith("@") ? mName.Substring(1) : mName; } }
    }

    public sealed class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> mItems = new List<SqlParameter>();

        /// <summary>
        /// Unlike the real collection, this takes null and a parameter already held by another
        /// collection without throwing.
        /// </summary>
        public SqlParameter Add(SqlParameter value) { mItems.Add(value); return value; }
        public SqlParameter Add(string parameterName, SqlDbType sqlDbType) { return Add(new SqlParameter(parameterName, sqlDbType)); }
        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size) { return Add(new SqlParameter(parameterName, sqlDbType, size)); }
        public SqlParameter AddWithValue(string parameterName, object value) { return Add(new SqlParameter(parameterName, value)); }
        public void AddRange(SqlParameter[] values) { foreach (SqlParameter p in values) Add(p); }

        public new SqlParameter this[int index] { get { return mItems[index]; } set { mItems[index] = value; } }
        public new SqlParameter this[string parameterName]
        {
            get
            {
                int i = IndexOf(parameterName);
                if (i < 0) throw new IndexOutOfRangeException("An SqlParameter with ParameterName '" + parameterName + "' is not contained by this SqlParameterCollection.");
                return mItems[i];
            }
            set { mItems[IndexOf(parameterName)] = value; }
        }

        internal List<SqlParameter> Items { get { return mItems; } }

        public override int Count { get { return mItems.Count; } }
        public override object SyncRoot { get { return ((ICollection)mItems).SyncRoot; } }
        public override int Add(object value) { mItems.Add((SqlParameter)value); return mItems.Count - 1; }
        public override void AddRange(Array values) { foreach (object o in values) Add(o); }
        public override void Clear() { mItems.Clear(); }
        public override bool Contains(object value) { return mItems.Contains(value as SqlParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)mItems).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return mItems.GetEnumerator(); }
        public override int IndexOf(object value) { return mItems.IndexOf(value as SqlParameter); }
        public override int IndexOf(string parameterName)
        {
            string n = (parameterName ?? "").TrimStart('@');
            return mItems.FindIndex(p => string.Equals(p.BareName, n, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { mItems.Insert(index, (SqlParameter)value); }
        public override void Remove(object value) { mItems.Remove(value as SqlParameter); }
        public override void RemoveAt(int index) { mItems.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { mItems.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return mItems[index]; }
        protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { mItems[index] = (SqlParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { this[parameterName] = (SqlParameter)value; }
    }
}
