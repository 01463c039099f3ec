// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: runs a T-SQL batch or a kept stored procedure.
// ScriptDom parses the batch; plain statements go to SQLite through the rewriter, the rest (variables,
// IF/ELSE, BEGIN/END, WHILE, EXEC, sp_executesql, procedures, databases, logins, users, roles) run here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Mono.Data.Sqlite;

namespace Microsoft.Data.SqlClient
{
    internal static partial class BatchRunner
    {
        /// <summary>State of one command run: connection, variables, results, rows affected.</summary>
        private sealed class Run
        {
            public SqlConnection Conn;
            public Dictionary<string, object> Vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, string> VarTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public List<DataTable> Results = new List<DataTable>();
            public int Affected = -1;
            public bool Returned;
        }

        private sealed class Batch { public string Text; public IList<TSqlStatement> Statements; }

        internal static List<DataTable> Execute(SqlConnection conn, SqlCommand cmd, out int recordsAffected)
        {
            Run run = new Run { Conn = conn };
            SqlFunctions.CurrentUser = conn.UserName;
            SqlFunctions.CurrentDatabase = conn.Database;
            try
            {
                if (cmd.CommandType == CommandType.StoredProcedure)
                    CallProcedure(run, SqlFunctions.BareName(cmd.CommandText), cmd.Parameters.Items);
                else
                {
                    foreach (SqlParameter p in cmd.Parameters.Items) { run.Vars[p.BareName] = p.Value; }
                    RunBatch(run, Parse(cmd.CommandText));
                }
            }
            catch (SqlException ex)
            {
                SqlStandIn.Log("FAILED", cmd.CommandText, ex.Message);
                throw;
            }
            catch (SqliteException ex)
            {
                SqlStandIn.Log("FAILED", cmd.CommandText, ex.Message);
                // Every SQLite failure surfaces as error number 50000 whatever its cause, unlike
                // SQL Server, which reports a number specific to each error.
                throw new SqlException(ex.Message.Replace("SQLite error", "").Trim(), 50000, ex);
            }
            recordsAffected = run.Affected;
            return run.Results;
        }

        private static Batch Parse(string sql)
        {
            TSql160Parser parser = new TSql160Parser(true);
            IList<ParseError> errors;
            TSqlScript script;
            using (StringReader r = new StringReader(sql)) script = (TSqlScript)parser.Parse(r, out errors);
            // Only the first parse error is reported, always as number 102, whereas SQL Server can
            // return several errors, each with its own number.
            if (errors.Count > 0) throw new SqlException(errors[0].Message, 102);
            List<TSqlStatement> all = new List<TSqlStatement>();
            foreach (TSqlBatch b in script.Batches) all.AddRange(b.Statements);
            return new Batch { Text = sql, Statements = all };
        }

        private static string TextOf(Batch b, TSqlFragment f) { return f == null ? "" : b.Text.Substring(f.StartOffset, f.FragmentLength); }

        private static void RunBatch(Run run, Batch b) { foreach (TSqlStatement s in b.Statements) { if (run.Returned) return; RunStatement(run, b, s); } }

        private static void RunStatement(Run run, Batch b, TSqlStatement s)
        {
            if (s is BeginEndBlockStatement) { foreach (TSqlStatement x in ((BeginEndBlockStatement)s).StatementList.Statements) { if (run.Returned) return; RunStatement(run, b, x); } return; }
            if (s is IfStatement)
            {
                IfStatement f = (IfStatement)s;
                if (Truth(run, b, f.Predicate)) RunStatement(run, b, f.ThenStatement);
                else if (f.ElseStatement != null) RunStatement(run, b, f.ElseStatement);
                return;
            }
            if (s is WhileStatement)
            {
                WhileStatement w = (WhileStatement)s;
                // Loops stop after one million iterations in this stub, while SQL Server puts no
                // such cap on WHILE.
                for (int guard = 0; guard < 1000000 && !run.Returned && Truth(run, b, w.Predicate); guard++) RunStatement(run, b, w.Statement);
                return;
            }
            // The value given to RETURN is discarded here, so a ReturnValue parameter is never
            // filled, unlike SqlClient against SQL Server.
            if (s is ReturnStatement) { run.Returned = true; return; }
            // SET options and PRINT are skipped here: SET NOCOUNT ON still leaves rows-affected
            // counts in place, and PRINT raises no InfoMessage event, both unlike SQL Server.
            if (s is PredicateSetStatement || s is SetOnOffStatement || s is PrintStatement) return;
            if (s is DeclareVariableStatement)
            {
                foreach (DeclareVariableElement d in ((DeclareVariableStatement)s).Declarations)
                {
                    string n = d.VariableName.Value.TrimStart('@');
                    run.VarTypes[n] = TextOf(b, d.DataType);
                    run.Vars[n] = d.Value == null ? null : Typed(Eval(run, b, d.Value), run.VarTypes[n]);
                }
                return;
            }
            if (s is SetVariableStatement)
            {
                SetVariableStatement sv = (SetVariableStatement)s;
                string n = sv.Variable.Name.TrimStart('@');
                object v = Eval(run, b, sv.Expression);
                string type; run.VarTypes.TryGetValue(n, out type);
                run.Vars[n] = Typed(v, type);
                return;
            }
            if (s is SelectStatement && ((SelectStatement)s).QueryExpression is QuerySpecification
                && ((QuerySpecification)((SelectStatement)s).QueryExpression).SelectElements.Any(e => e is SelectSetVariable))
            {
                AssignSelect(run, b, (SelectStatement)s);
                return;
            }
            if (s is ExecuteStatement) { Exec(run, b, (ExecuteStatement)s); return; }
            if (RunAdmin(run, b, s)) return;
            RunSql(run, TextOf(b, s));
        }

        /// <summary>Rewrites one plain statement and runs it on SQLite.</summary>
        private static void RunSql(Run run, string sql)
        {
            HashSet<string> views;
            SqliteConnection native = run.Conn.Native;
            string lite = TSqlRewriter.Rewrite(sql, run.Vars, table => Columns(native, table), out views);
            if (views.Count > 0) FillViews(run, views);
            if (lite != sql.Trim()) SqlStandIn.Log("REWRITTEN", sql.Trim(), lite);
            CheckSupplied(run, lite);
            if (System.Text.RegularExpressions.Regex.IsMatch(lite, @"^\s*(CREATE|ALTER|DROP)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) mSchema.Clear();
            int n = RunSqlite(run.Conn, lite, run.Vars, run.Results);
            if (n >= 0 && !lite.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase)) run.Affected = (run.Affected < 0 ? 0 : run.Affected) + n;
        }

        /// <summary>SqlClient sends no parameter whose Value is null; SQL Server then reports it as not supplied.</summary>
        private static void CheckSupplied(Run run, string lite)
        {
            foreach (Tok t in TSqlRewriter.Tokenize(lite))
            {
                if (t.Kind != TokKind.Var || t.Text.StartsWith("@@")) continue;
                object v;
                if (run.Vars.TryGetValue(t.Text.Substring(1), out v))
                {
                    if (v == null && !run.VarTypes.ContainsKey(t.Text.Substring(1)))
                        throw new SqlException("The parameterized query expects the parameter '" + t.Text + "', which was not supplied.", 8178);
                }
                else throw new SqlException("Must declare the scalar variable \"" + t.Text + "\".", 137);
            }
        }

        private static readonly Dictionary<string, Dictionary<string, string>> mSchema = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Declared column types of a table (cached until the next DDL statement).</summary>
        internal static Dictionary<string, string> Columns(SqliteConnection c, string table)
        {
            string key = c.DataSource + "|" + c.ConnectionString + "|" + table;
            Dictionary<string, string> cols;
            if (mSchema.TryGetValue(key, out cols)) return cols;
            cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT name, type FROM pragma_table_info(@t)";
                cmd.Parameters.AddWithValue("@t", table);
                using (SqliteDataReader r = cmd.ExecuteReader()) while (r.Read()) cols[r.GetString(0)] = r.IsDBNull(1) ? "" : r.GetString(1);
            }
            if (cols.Count == 0) cols = null;
            mSchema[key] = cols;
            return cols;
        }

        private static object Eval(Run run, Batch b, TSqlFragment expr)
        {
            List<DataTable> res = new List<DataTable>();
            string lite = TSqlRewriter.Rewrite("SELECT " + TextOf(b, expr), run.Vars, table => Columns(run.Conn.Native, table), out HashSet<string> views);
            if (views.Count > 0) FillViews(run, views);
            RunSqlite(run.Conn, lite, run.Vars, res);
            object v = res.Count > 0 && res[0].Rows.Count > 0 ? res[0].Rows[0][0] : null;
            return v is DBNull ? null : v;
        }

        private static bool Truth(Run run, Batch b, BooleanExpression pred)
        {
            List<DataTable> res = new List<DataTable>();
            string text = TextOf(b, pred);
            // ScriptDom's EXISTS predicate may start at its parenthesis
            if (pred is ExistsPredicate && !text.TrimStart().StartsWith("EXISTS", StringComparison.OrdinalIgnoreCase)) text = "EXISTS " + text;
            string lite = TSqlRewriter.Rewrite("SELECT CASE WHEN " + text + " THEN 1 ELSE 0 END", run.Vars, table => Columns(run.Conn.Native, table), out HashSet<string> views);
            if (views.Count > 0) FillViews(run, views);
            RunSqlite(run.Conn, lite, run.Vars, res);
            return res.Count > 0 && res[0].Rows.Count > 0 && Convert.ToInt32(res[0].Rows[0][0]) == 1;
        }

        /// <summary>SELECT @a = x, @b = y FROM ...: runs SELECT x, y FROM ... and keeps the last row's values.</summary>
        private static void AssignSelect(Run run, Batch b, SelectStatement s)
        {
            QuerySpecification q = (QuerySpecification)s.QueryExpression;
            string text = TextOf(b, s);
            List<string> names = new List<string>();
            foreach (SelectElement e in q.SelectElements.Reverse())
            {
                SelectSetVariable sv = e as SelectSetVariable;
                if (sv == null) continue;
                int at = sv.StartOffset - s.StartOffset;
                text = text.Substring(0, at) + TextOf(b, sv.Expression) + text.Substring(at + sv.FragmentLength);
                names.Insert(0, sv.Variable.Name.TrimStart('@'));
            }
            List<DataTable> res = new List<DataTable>();
            Run inner = new Run { Conn = run.Conn, Vars = run.Vars, VarTypes = run.VarTypes, Results = res };
            RunSql(inner, text);
            if (res.Count == 0 || res[0].Rows.Count == 0) return;
            DataRow last = res[0].Rows[res[0].Rows.Count - 1];
            for (int i = 0; i < names.Count; i++)
            {
                string type; run.VarTypes.TryGetValue(names[i], out type);
                run.Vars[names[i]] = Typed(last[i] is DBNull ? null : last[i], type);
            }
        }

        /// <summary>A value as a variable or parameter of the declared T-SQL type holds it.</summary>
        private static object Typed(object v, string type)
        {
            if (v == null || v is DBNull || string.IsNullOrEmpty(type)) return v;
            Type t = TypeOfDeclared(type.ToLowerInvariant());
            object o = ConvertTo(v, t ?? typeof(string));
            return o is DBNull ? null : o;
        }

        private static void Exec(Run run, Batch b, ExecuteStatement s)
        {
            ExecutableEntity ent = s.ExecuteSpecification.ExecutableEntity;
            if (ent is ExecutableStringList)
            {
                string text = string.Concat(((ExecutableStringList)ent).Strings.Select(x => Convert.ToString(Eval(run, b, x), CultureInfo.InvariantCulture)));
                Run inner = new Run { Conn = run.Conn, Results = run.Results };
                RunBatch(inner, Parse(text));
                return;
            }
            ExecutableProcedureReference pr = (ExecutableProcedureReference)ent;
            string name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // sp_executesql @stmt, N'@a INT OUTPUT, @b ...', @x OUTPUT, @y
                IList<ExecuteParameter> ps = pr.Parameters;
                string stmt = Convert.ToString(Eval(run, b, ps[0].ParameterValue), CultureInfo.InvariantCulture);
                Run inner = new Run { Conn = run.Conn, Results = run.Results };
                List<Tuple<string, string, bool>> decls = new List<Tuple<string, string, bool>>();
                if (ps.Count > 1)
                {
                    string d = Convert.ToString(Eval(run, b, ps[1].ParameterValue), CultureInfo.InvariantCulture);
                    foreach (string part in SplitTop(d))
                    {
                        string[] w = part.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                        if (w.Length < 1) continue;
                        string type = w.Length > 1 ? w[1] : "";
                        bool output = System.Text.RegularExpressions.Regex.IsMatch(type, @"\bOUT(PUT)?\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        if (output) type = System.Text.RegularExpressions.Regex.Replace(type, @"\s+OUT(PUT)?\s*$", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        decls.Add(Tuple.Create(w[0].TrimStart('@'), type, output));
                    }
                }
                for (int i = 0; i < decls.Count && i + 2 < ps.Count; i++)
                {
                    ExecuteParameter ep = ps[i + 2];
                    string target = ep.Variable != null ? ep.Variable.Name.TrimStart('@') : decls[i].Item1;
                    inner.VarTypes[decls[i].Item1] = decls[i].Item2;
                    inner.Vars[decls[i].Item1] = Typed(Eval(run, b, ep.ParameterValue), decls[i].Item2);
                }
                foreach (Tuple<string, string, bool> d in decls) if (!inner.Vars.ContainsKey(d.Item1)) { inner.Vars[d.Item1] = null; inner.VarTypes[d.Item1] = d.Item2; }
                RunBatch(inner, Parse(stmt));
                for (int i = 0; i < decls.Count && i + 2 < ps.Count; i++)
                {
                    ExecuteParameter ep = ps[i + 2];
                    if (ep.IsOutput && ep.ParameterValue is VariableReference)
                        run.Vars[((VariableReference)ep.ParameterValue).Name.TrimStart('@')] = inner.Vars[decls[i].Item1];
                }
                return;
            }
            List<SqlParameter> args = new List<SqlParameter>();
            foreach (ExecuteParameter ep in pr.Parameters)
            {
                SqlParameter p = new SqlParameter(ep.Variable != null ? ep.Variable.Name : "", Eval(run, b, ep.ParameterValue));
                if (ep.IsOutput) p.Direction = ParameterDirection.InputOutput;
                args.Add(p);
            }
            CallProcedure(run, name, args);
            for (int i = 0; i < args.Count; i++)
                if (pr.Parameters[i].IsOutput && pr.Parameters[i].ParameterValue is VariableReference)
                    run.Vars[((VariableReference)pr.Parameters[i].ParameterValue).Name.TrimStart('@')] = args[i].Value;
        }

        private static IEnumerable<string> SplitTop(string s)
        {
            int d = 0, st = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') d++; else if (s[i] == ')') d--;
                else if (s[i] == ',' && d == 0) { yield return s.Substring(st, i - st); st = i + 1; }
            }
            yield return s.Substring(st);
        }

        /// <summary>Runs a procedure kept in __modules from its CREATE PROC text; positional or named arguments.</summary>
        private static void CallProcedure(Run run, string name, List<SqlParameter> args)
        {
            string def = null;
            using (SqliteCommand c = run.Conn.Native.CreateCommand())
            {
                c.CommandText = "SELECT definition FROM __modules WHERE name = @n AND type = 'P'";
                c.Parameters.AddWithValue("@n", name);
                def = c.ExecuteScalar() as string;
            }
            if (def == null) throw new SqlException("Could not find stored procedure '" + name + "'.", 2812);
            Batch b = Parse(def);
            ProcedureStatementBody proc = b.Statements.OfType<ProcedureStatementBody>().First();
            Run inner = new Run { Conn = run.Conn, Results = run.Results };
            for (int i = 0; i < proc.Parameters.Count; i++)
            {
                ProcedureParameter pp = proc.Parameters[i];
                string pn = pp.VariableName.Value.TrimStart('@');
                string type = TextOf(b, pp.DataType);
                SqlParameter arg = args.FirstOrDefault(a => a.BareName.Equals(pn, StringComparison.OrdinalIgnoreCase));
                if (arg == null && i < args.Count && args[i].BareName == "") arg = args[i];
                inner.VarTypes[pn] = type;
                if (arg != null && !(arg.Direction == ParameterDirection.Output && pp.Modifier == ParameterModifier.Output)) inner.Vars[pn] = Typed(arg.Value is DBNull ? null : arg.Value, type);
                else if (arg != null) inner.Vars[pn] = null;
                else if (pp.Value != null) inner.Vars[pn] = Typed(Eval(run, b, pp.Value), type);
                else throw new SqlException("Procedure or function '" + name + "' expects parameter '@" + pn + "', which was not supplied.", 201);
            }
            foreach (TSqlStatement s in proc.StatementList.Statements) { if (inner.Returned) break; RunStatement(inner, b, s); }
            for (int i = 0; i < proc.Parameters.Count; i++)
            {
                ProcedureParameter pp = proc.Parameters[i];
                if (pp.Modifier != ParameterModifier.Output) continue;
                string pn = pp.VariableName.Value.TrimStart('@');
                SqlParameter arg = args.FirstOrDefault(a => a.BareName.Equals(pn, StringComparison.OrdinalIgnoreCase));
                if (arg != null && arg.Direction != ParameterDirection.Input) arg.Value = inner.Vars[pn] ?? DBNull.Value;
            }
            run.Affected = inner.Affected;
        }
    }
}
