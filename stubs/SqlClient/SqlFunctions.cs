// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: the T-SQL built-in functions SQLite lacks,
// registered as SQLite functions (LEFT and RIGHT are SQLite keywords, so the rewriter calls LEFT_/RIGHT_).
using System;
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Microsoft.Data.SqlClient
{
    /// <summary>
    /// Registers every nested SqliteFunction class with SQLite so that rewritten T-SQL can call
    /// these built-ins; USER_NAME, OBJECT_ID, OBJECT_NAME and DB_NAME read the thread-static
    /// fields.
    /// </summary>
    internal static class SqlFunctions
    {
        /// <summary>The user of the command being run (USER_NAME()); the program runs one command at a time.</summary>
        [ThreadStatic] internal static string CurrentUser;
        /// <summary>The objects of the database the command runs on (OBJECT_ID, OBJECT_NAME).</summary>
        [ThreadStatic] internal static Dictionary<string, int> CurrentObjects;

        internal static void Register()
        {
            foreach (Type t in typeof(SqlFunctions).GetNestedTypes(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
                if (typeof(SqliteFunction).IsAssignableFrom(t)) SqliteFunction.RegisterFunction(t);
        }

        internal static string Str(object o) { return o == null || o is DBNull ? null : Convert.ToString(o, CultureInfo.InvariantCulture); }

        /// <summary>A stable object id for a name, as sys.objects and OBJECT_ID give it.</summary>
        internal static int ObjectId(string name)
        {
            int h = 17;
            foreach (char ch in name.ToUpperInvariant()) h = unchecked(h * 31 + ch);
            return (h & 0x3FFFFFFF) + 1000;
        }

        internal static string BareName(string name)
        {
            string n = name.Trim();
            int dot = n.LastIndexOf('.');
            if (dot >= 0 && !n.EndsWith("]")) n = n.Substring(dot + 1);
            else if (n.EndsWith("]")) { int open = n.LastIndexOf('['); if (open > 0) n = n.Substring(open); }
            return n.Trim().Trim('[', ']');
        }

        [SqliteFunction(Name = "LEFT_", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class LeftFn : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                string s = Str(a[0]); if (s == null || a[1] is DBNull) return null;
                int n = Math.Max(0, Convert.ToInt32(a[1]));
                return n >= s.Length ? s : s.Substring(0, n);
            }
        }

        [SqliteFunction(Name = "RIGHT_", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class RightFn : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                string s = Str(a[0]); if (s == null || a[1] is DBNull) return null;
                int n = Math.Max(0, Convert.ToInt32(a[1]));
                return n >= s.Length ? s : s.Substring(s.Length - n);
            }
        }

        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class LenFn : SqliteFunction
        {
            public override object Invoke(object[] a) { string s = Str(a[0]); return s == null ? null : (long)s.TrimEnd(' ').Length; }
        }

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class GetDateFn : SqliteFunction
        {
            public override object Invoke(object[] a) { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture); }
        }

        [SqliteFunction(Name = "USER_NAME", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class UserNameFn : SqliteFunction
        {
            public override object Invoke(object[] a) { return CurrentUser == null || SqlStandIn.IsSysAdmin(CurrentUser) ? "dbo" : CurrentUser; }
        }

        [SqliteFunction(Name = "QUOTENAME", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class QuoteNameFn : SqliteFunction
        {
            /// <summary>
            /// Inputs over 128 characters are still quoted, where SQL Server returns NULL, and
            /// every quote character but ' and " gives brackets.
            /// </summary>
            public override object Invoke(object[] a)
            {
                string s = Str(a[0]); if (s == null) return null;
                string q = a.Length > 1 ? Str(a[1]) ?? "[" : "[";
                if (q == "'") return "'" + s.Replace("'", "''") + "'";
                if (q == "\"") return "\"" + s.Replace("\"", "\"\"") + "\"";
                return "[" + s.Replace("]", "]]") + "]";
            }
        }

        /// <summary>CONVERT_(type, value[, style]): style 126 on a date gives yyyy-MM-ddTHH:mm:ss.fff.</summary>
        [SqliteFunction(Name = "CONVERT_", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class ConvertFn : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                string type = (Str(a[0]) ?? "").ToLowerInvariant();
                object v = a[1];
                if (v == null || v is DBNull) return null;
                int style = a.Length > 2 && !(a[2] is DBNull) ? Convert.ToInt32(a[2]) : 0;
                DateTime d;
                if (style == 126 && v is string && DateTime.TryParse((string)v, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return d.ToString(d.Millisecond == 0 ? "yyyy-MM-ddTHH:mm:ss" : "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
                if (type.Contains("char") || type.Contains("text")) return Str(v);
                // Only style 126 is read; a text that is no number comes back unchanged instead of
                // raising a conversion error, and '3.7' gives 3 where SQL Server rejects it for
                // int.
                if (type.Contains("int") || type == "bit") { double x; return double.TryParse(Str(v), NumberStyles.Float, CultureInfo.InvariantCulture, out x) ? (long)Math.Truncate(x) : v; }
                if (type.Contains("float") || type.Contains("real") || type.Contains("decimal") || type.Contains("numeric")) { double x; return double.TryParse(Str(v), NumberStyles.Float, CultureInfo.InvariantCulture, out x) ? x : v; }
                return v;
            }
        }

        [SqliteFunction(Name = "OBJECT_ID", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class ObjectIdFn : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                // The optional type argument is ignored, so OBJECT_ID('t', 'P') also finds a
                // table, unlike SQL Server.
                string s = Str(a[0]); if (s == null || CurrentObjects == null) return null;
                int id;
                return CurrentObjects.TryGetValue(BareName(s), out id) ? (long)id : null;
            }
        }

        [SqliteFunction(Name = "OBJECT_NAME", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class ObjectNameFn : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (a[0] == null || a[0] is DBNull || CurrentObjects == null) return null;
                long id = Convert.ToInt64(a[0]);
                foreach (KeyValuePair<string, int> kv in CurrentObjects) if (kv.Value == id) return kv.Key;
                return null;
            }
        }

        [SqliteFunction(Name = "OBJECT_SCHEMA_NAME", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class ObjectSchemaNameFn : SqliteFunction
        {
            /// <summary>
            /// Any non-null id gives dbo, even one that no object has, where SQL Server gives NULL.
            /// </summary>
            public override object Invoke(object[] a) { return a[0] == null || a[0] is DBNull ? null : "dbo"; }
        }

        [SqliteFunction(Name = "DB_NAME", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class DbNameFn : SqliteFunction
        {
            public override object Invoke(object[] a) { return CurrentDatabase; }
        }

        [ThreadStatic] internal static string CurrentDatabase;

        /// <summary>BIT_(v): a value written to or compared with a bit column ('True'/'False' strings as 1/0).</summary>
        [SqliteFunction(Name = "BIT_", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class BitFn : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                object v = a[0];
                string s = Str(v);
                if (s == null) return null;
                if (s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                if (s.Trim().Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                double d;
                return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d != 0 ? 1L : 0L : v;
            }
        }

        /// <summary>CHARINDEX(find, text): 1-based position or 0.</summary>
        [SqliteFunction(Name = "CHARINDEX_", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class CharIndexFn : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                // The optional start position is ignored and matching always ignores case, where
                // SQL Server follows the collation.
                string f = Str(a[0]), s = Str(a[1]);
                if (f == null || s == null) return null;
                return (long)(s.IndexOf(f, StringComparison.OrdinalIgnoreCase) + 1);
            }
        }
    }
}
