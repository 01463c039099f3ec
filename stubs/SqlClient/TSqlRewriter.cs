// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: rewrites one T-SQL statement into SQLite's
// dialect on a token list: dbo. prefixes, TOP, LEFT/RIGHT/CONVERT/ISNULL, + on strings, DELETE without FROM,
// N'' literals, 'True'/'False' for bit columns, DDL types (IDENTITY, (MAX), case-insensitive text),
// DROP INDEX ... ON, and the catalogue views (sys.*, INFORMATION_SCHEMA) read from temp tables.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Microsoft.Data.SqlClient
{
    internal enum TokKind { Space, Comment, Str, Ident, QIdent, Var, Num, Punct }

    internal sealed class Tok
    {
        public TokKind Kind;
        public string Text;
        public Tok(TokKind k, string t) { Kind = k; Text = t; }
        public bool Is(string word) { return (Kind == TokKind.Ident || Kind == TokKind.Punct) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        /// <summary>The identifier without brackets or quotes.</summary>
        public string Name { get { return Kind == TokKind.QIdent ? Text.Substring(1, Text.Length - 2).Replace("]]", "]") : Text; } }
        public bool IsName { get { return Kind == TokKind.Ident || Kind == TokKind.QIdent; } }
        public override string ToString() { return Text; }
    }

    internal static partial class TSqlRewriter
    {
        /// <summary>Column types of a table (name -> declared type), or null when there is no such table.</summary>
        internal delegate Dictionary<string, string> SchemaLookup(string table);

        internal static List<Tok> Tokenize(string s)
        {
            List<Tok> l = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int st = i;
                if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(s[i])) i++; l.Add(new Tok(TokKind.Space, s.Substring(st, i - st))); }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; l.Add(new Tok(TokKind.Comment, s.Substring(st, i - st))); }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; l.Add(new Tok(TokKind.Comment, s.Substring(st, i - st))); }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    i = c == '\'' ? i + 1 : i + 2;
                    while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') i += 2; else { i++; break; } } else i++; }
                    l.Add(new Tok(TokKind.Str, s.Substring(st, i - st)));
                }
                else if (c == '[') { i++; while (i < n) { if (s[i] == ']') { if (i + 1 < n && s[i + 1] == ']') i += 2; else { i++; break; } } else i++; } l.Add(new Tok(TokKind.QIdent, s.Substring(st, i - st))); }
                else if (c == '"') { i++; while (i < n && s[i] != '"') i++; i = Math.Min(n, i + 1); l.Add(new Tok(TokKind.QIdent, "[" + s.Substring(st + 1, Math.Max(0, i - st - 2)) + "]")); }
                else if (c == '@') { i++; while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++; l.Add(new Tok(TokKind.Var, s.Substring(st, i - st))); }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    l.Add(new Tok(TokKind.Num, s.Substring(st, i - st)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#') { while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++; l.Add(new Tok(TokKind.Ident, s.Substring(st, i - st))); }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : "";
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "+=" || two == "-=") { i += 2; l.Add(new Tok(TokKind.Punct, two)); }
                    else { i++; l.Add(new Tok(TokKind.Punct, c.ToString())); }
                }
            }
            return l;
        }

        internal static string Join(IEnumerable<Tok> toks) { StringBuilder sb = new StringBuilder(); foreach (Tok t in toks) sb.Append(t.Text); return sb.ToString(); }

        private static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "LEFT_", "RIGHT_", "SUBSTRING", "SUBSTR", "QUOTENAME", "REPLACE", "LTRIM", "RTRIM", "LOWER", "UPPER", "USER_NAME", "OBJECT_NAME", "OBJECT_SCHEMA_NAME", "DB_NAME", "TRIM" };
        private static readonly HashSet<string> TableKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "FROM", "JOIN", "INTO", "UPDATE", "TABLE", "DELETE" };
        private static readonly HashSet<string> TextTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "char", "varchar", "nchar", "nvarchar", "text", "ntext" };

        /// <summary>Catalogue views a statement reads; the batch runner fills temp tables of these names.</summary>
        internal static readonly Dictionary<string, string> CatalogViews = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "sys.databases", "sys_databases" }, { "sys.objects", "sys_objects" }, { "sys.triggers", "sys_triggers" },
            { "sys.procedures", "sys_procedures" }, { "sys.tables", "sys_tables" }, { "sys.database_principals", "sys_database_principals" },
            { "sys.database_role_members", "sys_database_role_members" }, { "sys.sql_logins", "sys_sql_logins" },
            { "sys.server_principals", "sys_server_principals" }, { "sys.columns", "sys_columns" },
            { "INFORMATION_SCHEMA.COLUMNS", "is_columns" }, { "INFORMATION_SCHEMA.TABLES", "is_tables" }, { "INFORMATION_SCHEMA.ROUTINES", "is_routines" },
        };

        internal static string Rewrite(string sql) { HashSet<string> v; return Rewrite(sql, null, null, out v); }

        /// <summary>Rewrites one statement. vars gives the values of @variables (to tell string + apart),
        /// schema the column types (bit columns, string columns); views gets the catalogue views used.</summary>
        internal static string Rewrite(string sql, Dictionary<string, object> vars, SchemaLookup schema, out HashSet<string> views)
        {
            views = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // Comments are dropped before rewriting, so they never reach the database; SqlClient
            // sends the command text, comments included, to SQL Server unchanged.
            List<Tok> t = Tokenize(sql).Where(x => x.Kind != TokKind.Comment).ToList();
            StripSchemas(t, views);
            RenameFunctions(t);
            ConvertCalls(t);
            FixTop(t);
            FixDeleteFrom(t);
            FixDdl(t);
            Dictionary<string, string> cols = ColumnsOf(t, schema);
            FixBits(t, cols, vars);
            FixConcat(t, vars, cols);
            FixNumberVsText(t, cols);
            // The N prefix is dropped, so Unicode and non-Unicode literals end up the same text;
            // in SQL Server, N'...' types the literal as nvarchar.
            foreach (Tok x in t) if (x.Kind == TokKind.Str && (x.Text[0] == 'N' || x.Text[0] == 'n')) x.Text = x.Text.Substring(1);
            return Join(t).Trim();
        }

        // ---- helpers over the token list (indices of significant tokens) ----

        private static int Next(List<Tok> t, int i) { for (i++; i < t.Count; i++) if (t[i].Kind != TokKind.Space) return i; return -1; }
        private static int Prev(List<Tok> t, int i) { for (i--; i >= 0; i--) if (t[i].Kind != TokKind.Space) return i; return -1; }
        private static int Match(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")")) { d--; if (d == 0) return i; }
            }
            return t.Count - 1;
        }
        private static int MatchBack(List<Tok> t, int close)
        {
            int d = 0;
            for (int i = close; i >= 0; i--)
            {
                if (t[i].Is(")")) d++;
                else if (t[i].Is("(")) { d--; if (d == 0) return i; }
            }
            return 0;
        }
        private static void Remove(List<Tok> t, int from, int to) { for (int i = from; i <= to; i++) { t[i].Kind = TokKind.Space; t[i].Text = i == from ? " " : ""; } }

        /// <summary>dbo.X / [dbo].[X] / mcp.X -> X; [db].INFORMATION_SCHEMA.COLUMNS and sys.X -> temp.&lt;view&gt;.</summary>
        private static void StripSchemas(List<Tok> t, HashSet<string> views)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].IsName) continue;
                int dot = Next(t, i);
                if (dot < 0 || !t[dot].Is(".")) continue;
                int nm = Next(t, dot);
                if (nm < 0) continue;
                string schema = t[i].Name;
                if (nm >= 0 && t[nm].Is(".") && (schema.Length > 0))
                {
                    // three-part name with an empty schema (db..T) or db.schema.T: drop the database part
                    int p = Prev(t, i);
                    if (p < 0 || !t[p].Is(".")) { int after = Next(t, nm); if (after >= 0 && t[after].IsName) { Remove(t, i, nm); continue; } }
                }
                if (!t[nm].IsName) continue;
                int before = Prev(t, i);
                if (before >= 0 && t[before].Is(".") && !schema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) continue;
                string full = schema + "." + t[nm].Name;
                string view;
                if (CatalogViews.TryGetValue(full, out view))
                {
                    views.Add(view);
                    int from = i;
                    if (before >= 0 && t[before].Is(".")) { int db = Prev(t, before); if (db >= 0 && t[db].IsName) from = db; }
                    Remove(t, from, nm);
                    t[nm].Kind = TokKind.Ident; t[nm].Text = "temp." + view;
                }
                else if (schema.Equals("dbo", StringComparison.OrdinalIgnoreCase) || schema.Equals("mcp", StringComparison.OrdinalIgnoreCase))
                {
                    if (before >= 0 && t[before].Is(".")) { int db = Prev(t, before); if (db >= 0 && t[db].IsName) Remove(t, db, before); }
                    Remove(t, i, dot);
                    // "dbo. xDel_T" leaves the space after the dot; drop it with the prefix.
                    for (int k = dot + 1; k < nm; k++) t[k].Text = "";
                }
            }
        }

        /// <summary>LEFT( / RIGHT( are keywords in SQLite; ISNULL is IFNULL; LEN is a registered function.</summary>
        private static void RenameFunctions(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind != TokKind.Ident) continue;
                int nx = Next(t, i);
                if (nx < 0 || !t[nx].Is("(")) continue;
                if (t[i].Is("LEFT")) t[i].Text = "LEFT_";
                else if (t[i].Is("RIGHT")) t[i].Text = "RIGHT_";
                else if (t[i].Is("ISNULL")) t[i].Text = "IFNULL";
                else if (t[i].Is("CHARINDEX")) t[i].Text = "CHARINDEX_";
            }
        }

        /// <summary>CONVERT(type, x[, style]) -> CONVERT_('type', x, style).</summary>
        private static void ConvertCalls(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("CONVERT")) continue;
                int open = Next(t, i);
                if (open < 0 || !t[open].Is("(")) continue;
                int d = 0, comma = -1;
                for (int k = open + 1; k < t.Count; k++)
                {
                    if (t[k].Is("(")) d++; else if (t[k].Is(")")) { if (d == 0) break; d--; }
                    else if (d == 0 && t[k].Is(",")) { comma = k; break; }
                }
                if (comma < 0) continue;
                string type = Join(t.GetRange(open + 1, comma - open - 1)).Trim();
                Remove(t, open + 1, comma - 1);
                t[open + 1].Kind = TokKind.Str; t[open + 1].Text = "'" + type.Replace("'", "''") + "'";
                t[i].Text = "CONVERT_";
            }
        }

        /// <summary>SELECT [DISTINCT] TOP n / TOP (n) ... -> SELECT ... LIMIT n at the end of that SELECT.</summary>
        private static void FixTop(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("TOP")) continue;
                int p = Prev(t, i);
                if (p < 0 || !(t[p].Is("SELECT") || t[p].Is("DISTINCT") || t[p].Is("ALL"))) continue;
                int a = Next(t, i);
                if (a < 0) continue;
                string n; int last;
                if (t[a].Is("(")) { last = Match(t, a); n = Join(t.GetRange(a + 1, last - a - 1)).Trim(); }
                else { last = a; n = t[a].Text; }
                int pc = Next(t, last);
                if (pc >= 0 && t[pc].Is("PERCENT")) continue;
                Remove(t, i, last);
                // find the end of this SELECT: a ) closing an enclosing parenthesis, or the end
                int d = 0, end = t.Count;
                for (int k = last + 1; k < t.Count; k++)
                {
                    if (t[k].Is("(")) d++;
                    else if (t[k].Is(")")) { if (d == 0) { end = k; break; } d--; }
                    else if (d == 0 && (t[k].Is("UNION") || t[k].Is(";"))) { end = k; break; }
                }
                t.Insert(end, new Tok(TokKind.Punct, " LIMIT " + n + " "));
            }
        }

        /// <summary>DELETE T WHERE ... -> DELETE FROM T WHERE ...</summary>
        private static void FixDeleteFrom(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("DELETE")) continue;
                int nx = Next(t, i);
                if (nx >= 0 && t[nx].IsName && !t[nx].Is("FROM")) t[i].Text = "DELETE FROM";
            }
        }

        /// <summary>CREATE TABLE / ALTER TABLE ADD column types; DROP INDEX x ON t.</summary>
        private static void FixDdl(List<Tok> t)
        {
            int first = Next(t, -1);
            if (first < 0) return;
            int second = Next(t, first);
            if (t[first].Is("DROP") && second >= 0 && t[second].Is("INDEX"))
            {
                for (int k = second; k < t.Count; k++) if (t[k].Is("ON")) { Remove(t, k, t.Count - 1); break; }
                return;
            }
            bool ddl = (t[first].Is("CREATE") && second >= 0 && t[second].Is("TABLE")) || (t[first].Is("ALTER") && second >= 0 && t[second].Is("TABLE"));
            if (!ddl) return;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("IDENTITY"))
                {
                    int open = Next(t, i);
                    int end = open >= 0 && t[open].Is("(") ? Match(t, open) : i;
                    int tp = Prev(t, i);
                    if (tp >= 0 && (t[tp].Is("int") || t[tp].Is("bigint") || t[tp].Is("smallint"))) t[tp].Text = "INTEGER";
                    // The seed and increment inside IDENTITY(...) are discarded, so numbering
                    // follows SQLite's AUTOINCREMENT whatever values were given; SQL Server
                    // honours the seed and increment.
                    Remove(t, i, end);
                    int pk = Next(t, end);
                    int key = pk >= 0 ? Next(t, pk) : -1;
                    if (pk >= 0 && t[pk].Is("PRIMARY") && key >= 0 && t[key].Is("KEY")) t[key].Text = "KEY AUTOINCREMENT";
                    else t[i].Text = " PRIMARY KEY AUTOINCREMENT ";
                }
                else if (t[i].Is("MAX"))
                {
                    int p = Prev(t, i);
                    if (p >= 0 && t[p].Is("(")) t[i].Text = "-1";
                }
                else if (t[i].Is("CLUSTERED") || t[i].Is("NONCLUSTERED")) t[i].Text = "";
                else if (t[i].Kind == TokKind.Ident && TextTypes.Contains(t[i].Text))
                {
                    int p = Prev(t, i);
                    if (p < 0 || !t[p].IsName) continue;
                    int end = i, nx = Next(t, i);
                    if (nx >= 0 && t[nx].Is("(")) { end = Match(t, nx); nx = Next(t, end); }
                    // A collation written in the DDL is replaced by NOCASE, so a case-sensitive
                    // collation given for the column is lost here; in SQL Server the named
                    // collation decides case-sensitivity.
                    if (nx >= 0 && t[nx].Is("COLLATE")) { int cn = Next(t, nx); if (cn >= 0) t[cn].Text = "NOCASE"; continue; }
                    // Every char/varchar/nchar/nvarchar/text/ntext column gets NOCASE, whatever
                    // the database default would be; in SQL Server a column without COLLATE takes
                    // the database's collation, which may be case-sensitive.
                    t[end].Text += " COLLATE NOCASE";
                }
            }
        }

        /// <summary>Column name -> declared type over the tables the statement names.</summary>
        private static Dictionary<string, string> ColumnsOf(List<Tok> t, SchemaLookup schema)
        {
            Dictionary<string, string> cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (schema == null) return cols;
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < t.Count; i++)
            {
                if (!(t[i].Kind == TokKind.Ident && TableKeywords.Contains(t[i].Text))) continue;
                int nx = Next(t, i);
                if (nx < 0 || !t[nx].IsName || t[nx].Is("FROM") || t[nx].Is("SELECT")) continue;
                string table = t[nx].Name;
                if (!seen.Add(table)) continue;
                Dictionary<string, string> c = schema(table);
                if (c == null) continue;
                foreach (KeyValuePair<string, string> kv in c) if (!cols.ContainsKey(kv.Key)) cols[kv.Key] = kv.Value;
            }
            return cols;
        }

        private static bool IsTextCol(Dictionary<string, string> cols, Tok name)
        {
            string type;
            return name.IsName && cols.TryGetValue(name.Name, out type) && TextTypes.Contains(type.Split('(')[0].Trim());
        }

        private static bool IsBitCol(Dictionary<string, string> cols, Tok name)
        {
            string type;
            return name.IsName && cols.TryGetValue(name.Name, out type) && type.StartsWith("bit", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A value written to or compared with a bit column: 'True'/'False' -> 1/0, @p -> BIT_(@p).</summary>
        private static void BitValue(List<Tok> t, int v)
        {
            if (v < 0) return;
            if (t[v].Kind == TokKind.Str)
            {
                string s = t[v].Text.TrimStart('N', 'n').Trim('\'').Trim();
                if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) t[v].Text = "1";
                else if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) t[v].Text = "0";
            }
            else if (t[v].Kind == TokKind.Var) t[v].Text = "BIT_(" + t[v].Text + ")";
        }

        private static void FixBits(List<Tok> t, Dictionary<string, string> cols, Dictionary<string, object> vars)
        {
            if (!cols.Values.Any(x => x.StartsWith("bit", StringComparison.OrdinalIgnoreCase))) return;
            // INSERT INTO T (c1, c2, ...) VALUES (v1, v2, ...), (...)
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("INTO")) continue;
                int tb = Next(t, i); if (tb < 0) break;
                int open = Next(t, tb);
                if (open < 0 || !t[open].Is("(")) continue;
                int close = Match(t, open);
                List<Tok> names = new List<Tok>();
                for (int k = open + 1; k < close; k++) if (t[k].IsName) names.Add(t[k]);
                int vk = Next(t, close);
                if (vk < 0 || !t[vk].Is("VALUES")) continue;
                int row = Next(t, vk);
                while (row >= 0 && t[row].Is("("))
                {
                    int rend = Match(t, row), col = 0, d = 0, start = row + 1;
                    for (int k = row + 1; k <= rend; k++)
                    {
                        if (t[k].Is("(")) d++;
                        else if ((t[k].Is(",") && d == 0) || k == rend)
                        {
                            int v = Next(t, start - 1);
                            if (col < names.Count && IsBitCol(cols, names[col]) && v >= 0 && Next(t, v) == k) BitValue(t, v);
                            col++; start = k + 1;
                        }
                        else if (t[k].Is(")")) d--;
                    }
                    int cm = Next(t, rend);
                    row = cm >= 0 && t[cm].Is(",") ? Next(t, cm) : -1;
                }
            }
            // col = value / value = col (SET lists and comparisons)
            for (int i = 0; i < t.Count; i++)
            {
                if (!(t[i].Is("=") || t[i].Is("<>") || t[i].Is("!="))) continue;
                int l = Prev(t, i), r = Next(t, i);
                if (l >= 0 && IsBitCol(cols, t[l]) && r >= 0 && (t[r].Kind == TokKind.Str || t[r].Kind == TokKind.Var)) BitValue(t, r);
                else if (r >= 0 && IsBitCol(cols, t[r]) && l >= 0 && (t[l].Kind == TokKind.Str || t[l].Kind == TokKind.Var))
                {
                    int ll = Prev(t, l);
                    if (ll < 0 || !t[ll].Is(".")) BitValue(t, l);
                }
            }
        }

        /// <summary>Bounds of the operand that ends at i (going left) or starts at i (going right).</summary>
        private static int OperandStart(List<Tok> t, int end)
        {
            int s = end;
            if (t[end].Is(")")) { s = MatchBack(t, end); int f = Prev(t, s); if (f >= 0 && t[f].Kind == TokKind.Ident && !IsKeyword(t[f])) s = f; }
            while (true) { int d = Prev(t, s); if (d >= 0 && t[d].Is(".")) { int q = Prev(t, d); if (q >= 0 && t[q].IsName) { s = q; continue; } } break; }
            return s;
        }
        private static int OperandEnd(List<Tok> t, int start)
        {
            int e = start;
            if (t[start].Is("(")) return Match(t, start);
            int nx = Next(t, start);
            if (t[start].Kind == TokKind.Ident && nx >= 0 && t[nx].Is("(")) return Match(t, nx);
            while (true) { int d = Next(t, e); if (d >= 0 && t[d].Is(".")) { int q = Next(t, d); if (q >= 0 && t[q].IsName) { e = q; continue; } } break; }
            return e;
        }
        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "SELECT", "WHERE", "AND", "OR", "NOT", "IN", "ON", "AS", "FROM", "VALUES", "SET", "THEN", "ELSE", "WHEN", "CASE", "EXISTS", "LIKE", "IS", "BY", "RETURN", "IF", "WITH" };
        private static bool IsKeyword(Tok x) { return x.Kind == TokKind.Ident && Keywords.Contains(x.Text); }

        private static bool IsStringOperand(List<Tok> t, int s, int e, Dictionary<string, object> vars, Dictionary<string, string> cols)
        {
            Tok a = t[s];
            if (a.Kind == TokKind.Str) return true;
            if (a.Kind == TokKind.Ident && StringFunctions.Contains(a.Text)) return true;
            if (a.Is("CONVERT_")) { int o = Next(t, s); int ty = o >= 0 ? Next(t, o) : -1; return ty >= 0 && t[ty].Text.IndexOf("char", StringComparison.OrdinalIgnoreCase) >= 0; }
            if (a.Is("CAST")) { for (int k = e - 1; k > s; k--) if (t[k].Is("AS")) { int ty = Next(t, k); return ty >= 0 && t[ty].Text.IndexOf("char", StringComparison.OrdinalIgnoreCase) >= 0; } return false; }
            if (a.Is("(")) { int i1 = Next(t, s); return i1 >= 0 && i1 < e && IsStringOperand(t, i1, OperandEnd(t, i1), vars, cols); }
            if (a.Kind == TokKind.Var && vars != null)
            {
                object v; double dd;
                // A variable counts as a string only when its value is a string that does not
                // parse as a number, while SQL Server decides by the parameter's type. For
                // example, with @a = "5" and @b = "5", @a + @b gives '55' in SQL Server, but here
                // the + is kept and SQLite adds them to 10.
                return vars.TryGetValue(a.Text.Substring(1), out v) && v is string && !double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out dd);
            }
            return !(t[e].Kind == TokKind.Ident && Keywords.Contains(t[e].Text)) && IsTextCol(cols, t[e]);
        }

        /// <summary>+ between strings -> || (SQLite's + adds numbers and turns text into 0).</summary>
        private static void FixConcat(List<Tok> t, Dictionary<string, object> vars, Dictionary<string, string> cols)
        {
            // group the + operators into chains: in a + b + c the second + starts where the first one's right operand starts
            List<List<int>> chains = new List<List<int>>();
            Dictionary<int, List<int>> byRightStart = new Dictionary<int, List<int>>();
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("+")) continue;
                int l = Prev(t, i), r = Next(t, i);
                if (l < 0 || r < 0 || (t[l].Kind == TokKind.Punct && !t[l].Is(")")) || IsKeyword(t[l])) continue; // unary plus
                int ls = OperandStart(t, l), re = OperandEnd(t, r);
                List<int> cur;
                if (!byRightStart.TryGetValue(ls, out cur)) { cur = new List<int>(); chains.Add(cur); }
                cur.Add(i); cur.Add(-(ls + 1)); cur.Add(-(l + 1)); cur.Add(-(r + 1)); cur.Add(-(re + 1));
                byRightStart[r] = cur;
            }
            foreach (List<int> chain in chains)
            {
                List<int> ops = chain.Where(x => x >= 0).ToList();
                List<int> b = chain.Where(x => x < 0).Select(x => -x - 1).ToList();
                bool str = false;
                for (int k = 0; k + 1 < b.Count; k += 2) if (IsStringOperand(t, b[k], b[k + 1], vars, cols)) { str = true; break; }
                if (str) foreach (int o in ops) t[o].Text = "||";
            }
        }

        /// <summary>LEFT(x,1) = 2 / REPLACE(...) &lt;= 20230601: SQL Server turns the text into a number; SQLite
        /// compares text with a number as unequal, so the number is quoted. A text column ordered against a number
        /// (xID &gt; 100) is turned into a number, as SQL Server does; SQLite would order the two as text.</summary>
        private static void FixNumberVsText(List<Tok> t, Dictionary<string, string> cols)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!(t[i].Is("=") || t[i].Is("<") || t[i].Is(">") || t[i].Is("<=") || t[i].Is(">=") || t[i].Is("<>") || t[i].Is("!="))) continue;
                int l = Prev(t, i), r = Next(t, i);
                if (l < 0 || r < 0) continue;
                if (t[l].Is(")") && t[r].Kind == TokKind.Num)
                {
                    int f = Prev(t, MatchBack(t, l));
                    // Quoting the number makes SQLite compare as text, while SQL Server converts
                    // the text to a number. The two differ for < and >: with LEFT(x,2) giving
                    // '10', LEFT(x,2) < 9 is true here ('10' sorts before '9') but false in SQL
                    // Server (10 < 9).
                    if (f >= 0 && StringFunctions.Contains(t[f].Text)) t[r].Text = "'" + t[r].Text + "'";
                }
                else if (!(t[i].Is("=") || t[i].Is("<>") || t[i].Is("!=")) && t[r].Kind == TokKind.Num && IsTextCol(cols, t[l]))
                {
                    int s = OperandStart(t, l);
                    t[s].Text = "CAST(" + t[s].Text;
                    t[l].Text += " AS NUMERIC)";
                }
            }
        }
    }
}
