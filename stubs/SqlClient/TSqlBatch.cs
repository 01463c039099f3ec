// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: runs a command's T-SQL on the SQLite file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Microsoft.Data.SqlClient
{
    internal static partial class BatchRunner
    {
        /// <summary>Runs SQLite text, binding the @names it uses from vars; reads all result sets.</summary>
        internal static int RunSqlite(SqlConnection conn, string sql, Dictionary<string, object> vars, List<DataTable> results)
        {
            using (SqliteCommand c = conn.Native.CreateCommand())
            {
                c.CommandText = sql;
                if (sql.IndexOf("OBJECT_", StringComparison.OrdinalIgnoreCase) >= 0) LoadObjects(conn.Native);
                foreach (KeyValuePair<string, object> kv in vars)
                    if (sql.IndexOf("@" + kv.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                        c.Parameters.AddWithValue("@" + kv.Key, ToSqlite(kv.Value));
                try
                {
                    using (SqliteDataReader r = c.ExecuteReader())
                    {
                        do
                        {
                            if (r.FieldCount > 0 && results != null) results.Add(ReadAll(r));
                        } while (r.NextResult());
                        return r.RecordsAffected;
                    }
                }
                catch (SqliteException ex) { SqlStandIn.Log("SQLITE FAILED", sql, ex.Message); throw; }
            }
        }

        /// <summary>A parameter value as SQLite stores it.</summary>
        private static object ToSqlite(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            // A decimal is bound as a double here, so digits beyond double precision are lost,
            // unlike SQL Server, which keeps decimal parameters exact.
            if (v is decimal) return (double)(decimal)v;
            if (v is char) return v.ToString();
            return v;
        }

        /// <summary>Reads one result set into a table typed as SQL Server would type its columns.</summary>
        internal static DataTable ReadAll(SqliteDataReader r)
        {
            int n = r.FieldCount;
            List<object[]> rows = new List<object[]>();
            while (r.Read())
            {
                object[] row = new object[n];
                for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? DBNull.Value : r.GetValue(i);
                rows.Add(row);
            }
            DataTable t = new DataTable();
            for (int i = 0; i < n; i++)
            {
                string decl = (r.GetDataTypeName(i) ?? "").ToLowerInvariant();
                Type type = TypeOfDeclared(decl);
                if (type == null) type = TypeOfValues(rows, i);
                string name = r.GetName(i) ?? "";
                string unique = name;
                for (int k = 1; t.Columns.Contains(unique); k++) unique = name + k;
                t.Columns.Add(unique, type);
                foreach (object[] row in rows) row[i] = ConvertTo(row[i], type);
            }
            t.BeginLoadData();
            foreach (object[] row in rows) t.Rows.Add(row);
            t.EndLoadData();
            t.AcceptChanges();
            return t;
        }

        internal static Type TypeOfDeclared(string decl)
        {
            int paren = decl.IndexOf('(');
            string b = (paren >= 0 ? decl.Substring(0, paren) : decl).Trim();
            switch (b)
            {
                case "": return null;
                case "int": case "integer": return typeof(int);
                case "bigint": return typeof(long);
                case "smallint": return typeof(short);
                case "tinyint": return typeof(byte);
                case "bit": return typeof(bool);
                case "float": case "real": case "double": return typeof(double);
                case "decimal": case "numeric": case "money": return typeof(decimal);
                case "varbinary": case "binary": case "image": case "blob": return typeof(byte[]);
                // Any other declared type, datetime included, comes back as a string in this stub,
                // whereas SqlClient returns DateTime values for SQL Server datetime columns.
                default: return typeof(string);
            }
        }

        private static Type TypeOfValues(List<object[]> rows, int i)
        {
            Type seen = null;
            foreach (object[] row in rows)
            {
                object v = row[i];
                if (v is DBNull) continue;
                Type t = v.GetType();
                if (t == typeof(long)) { long l = (long)v; t = l >= int.MinValue && l <= int.MaxValue ? typeof(int) : typeof(long); }
                if (seen == null || seen == t) seen = t;
                else if ((seen == typeof(int) || seen == typeof(long)) && (t == typeof(int) || t == typeof(long))) seen = typeof(long);
                else if ((seen == typeof(int) || seen == typeof(long) || seen == typeof(double)) && (t == typeof(int) || t == typeof(long) || t == typeof(double))) seen = typeof(double);
                else return typeof(object);
            }
            return seen ?? typeof(string);
        }

        internal static object ConvertTo(object v, Type type)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v.GetType() == type || type == typeof(object)) return v;
            try
            {
                if (type == typeof(bool))
                {
                    string s = Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
                    if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                    if (s.Equals("false", StringComparison.OrdinalIgnoreCase) || s == "") return false;
                    return Convert.ToDouble(s, CultureInfo.InvariantCulture) != 0;
                }
                if (type == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
                if (type == typeof(byte[])) return v as byte[] ?? System.Text.Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                if (v is string && ((string)v).Trim() == "") return Convert.ChangeType(0, type, CultureInfo.InvariantCulture);
                return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
            }
            catch (Exception) when (type != typeof(string))
            {
                // A value that cannot be converted becomes DBNull in this stub, where SQL Server
                // would raise a conversion error instead.
                return DBNull.Value;
            }
        }
    }
}
