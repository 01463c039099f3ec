// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: the statements that are no plain SQL for
// SQLite: procedures/functions kept as text in __modules, the delete-archive trigger, CREATE/DROP DATABASE,
// BACKUP/RESTORE as file copies, logins (master's __logins), users and roles (__principals), GRANT, ALTER
// COLUMN / ADD IDENTITY by rebuilding the table, and the catalogue views (sys.*, INFORMATION_SCHEMA) as temp tables.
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
        private static readonly HashSet<string> FixedPrincipals = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "public", "dbo", "guest", "INFORMATION_SCHEMA", "sys", "db_owner", "db_accessadmin", "db_securityadmin", "db_ddladmin", "db_backupoperator", "db_datareader", "db_datawriter", "db_denydatareader", "db_denydatawriter" };

        private static object Scalar(SqliteConnection c, string sql, params object[] args)
        {
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                object o = cmd.ExecuteScalar();
                return o is DBNull ? null : o;
            }
        }
        private static int NonQuery(SqliteConnection c, string sql, params object[] args)
        {
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                return cmd.ExecuteNonQuery();
            }
        }

        private static void NeedSysAdmin(Run run, string what)
        {
            if (!SqlStandIn.IsSysAdmin(run.Conn.UserName)) throw new SqlException(what + " permission denied in database '" + run.Conn.Database + "'.", 262);
        }

        private static bool ObjectExists(SqliteConnection c, string name)
        {
            return Scalar(c, "SELECT 1 FROM sqlite_master WHERE name = @p0 COLLATE NOCASE AND type IN ('table','view','trigger') UNION ALL SELECT 1 FROM __modules WHERE name = @p0", name) != null;
        }

        private static string Ident(Identifier i) { return i == null ? null : i.Value; }

        private static bool RunAdmin(Run run, Batch b, TSqlStatement s)
        {
            SqliteConnection c = run.Conn.Native;
            // ---- procedures and functions: kept as their text ----
            if (s is CreateProcedureStatement || s is CreateFunctionStatement || s is AlterProcedureStatement || s is AlterFunctionStatement
                || s is CreateOrAlterProcedureStatement || s is CreateOrAlterFunctionStatement)
            {
                // Only the dbo schema is accepted, where SQL Server takes any existing schema, and
                // no CREATE PROCEDURE or CREATE FUNCTION permission is checked.
                SchemaObjectName on = s is ProcedureStatementBody ? ((ProcedureStatementBody)s).ProcedureReference.Name : ((FunctionStatementBody)s).Name;
                if (on.SchemaIdentifier != null && !on.SchemaIdentifier.Value.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                    throw new SqlException("The specified schema name \"" + on.SchemaIdentifier.Value + "\" either does not exist or you do not have permission to use it.", 2760);
                string name = on.BaseIdentifier.Value;
                string type = "P";
                if (s is FunctionStatementBody)
                {
                    FunctionReturnType rt = ((FunctionStatementBody)s).ReturnType;
                    type = rt is ScalarFunctionReturnType ? "FN" : rt is SelectFunctionReturnType ? "IF" : "TF";
                }
                bool create = s is CreateProcedureStatement || s is CreateFunctionStatement;
                bool alter = s is AlterProcedureStatement || s is AlterFunctionStatement;
                bool exists = ObjectExists(c, name);
                if (create && exists) throw new SqlException("There is already an object named '" + name + "' in the database.", 2714);
                if (alter && !exists) throw new SqlException("Cannot alter the " + (type == "P" ? "procedure" : "function") + " '" + name + "', because it does not exist or you do not have permission.", 15151);
                NonQuery(c, "INSERT OR REPLACE INTO __modules (name, type, definition) VALUES (@p0, @p1, @p2)", name, type, TextOf(b, s));
                return true;
            }
            if (s is DropProcedureStatement || s is DropFunctionStatement)
            {
                DropObjectsStatement d = (DropObjectsStatement)s;
                string kind = s is DropProcedureStatement ? "procedure" : "function";
                foreach (SchemaObjectName on in d.Objects)
                {
                    // A name in a schema other than dbo counts as not found, so IF EXISTS skips it
                    // and a plain DROP raises error 3701.
                    int n = on.SchemaIdentifier != null && !on.SchemaIdentifier.Value.Equals("dbo", StringComparison.OrdinalIgnoreCase) ? 0
                        : NonQuery(c, "DELETE FROM __modules WHERE name = @p0 AND " + (kind == "procedure" ? "type = 'P'" : "type <> 'P'"), on.BaseIdentifier.Value);
                    if (n == 0 && !d.IsIfExists) throw new SqlException("Cannot drop the " + kind + " '" + TextOf(b, on) + "', because it does not exist or you do not have permission.", 3701);
                }
                return true;
            }
            if (s is CreateTriggerStatement) { CreateTrigger(run, b, (CreateTriggerStatement)s); return true; }
            // ---- databases ----
            if (s is CreateDatabaseStatement)
            {
                NeedSysAdmin(run, "CREATE DATABASE");
                string name = ((CreateDatabaseStatement)s).DatabaseName.Value;
                if (SqlStandIn.FindFile(name) != null) throw new SqlException("Database '" + name + "' already exists. Choose a different database name.", 1801);
                // Only the name is read; file, size, collation and the other CREATE DATABASE
                // options are ignored, and the database is a new file in DataFolder.
                SqlStandIn.OpenFile(Path.Combine(SqlStandIn.DataFolder, name + SqlStandIn.Ext)).Dispose();
                SqlStandIn.Log("CREATED DATABASE", name);
                return true;
            }
            if (s is DropDatabaseStatement)
            {
                NeedSysAdmin(run, "DROP DATABASE");
                foreach (Identifier id in ((DropDatabaseStatement)s).Databases)
                {
                    string file = SqlStandIn.FindFile(id.Value);
                    if (file == null || id.Value.Equals("master", StringComparison.OrdinalIgnoreCase))
                        throw new SqlException("Cannot drop the database '" + id.Value + "', because it does not exist or you do not have permission.", 3701);
                    // Only this connection's own database counts as in use; other connections to
                    // the file do not block the drop as they would in SQL Server.
                    if (id.Value.Equals(run.Conn.Database, StringComparison.OrdinalIgnoreCase))
                        throw new SqlException("Cannot drop database \"" + id.Value + "\" because it is currently in use.", 3702);
                    File.Delete(file);
                }
                return true;
            }
            if (s is BackupDatabaseStatement)
            {
                BackupDatabaseStatement bk = (BackupDatabaseStatement)s;
                // BACKUP runs without a permission check, while SQL Server needs sysadmin,
                // db_owner or db_backupoperator.
                string name = bk.DatabaseName.Identifier != null ? bk.DatabaseName.Identifier.Value : Convert.ToString(Eval(run, b, bk.DatabaseName.ValueExpression));
                string file = SqlStandIn.FindFile(name);
                if (file == null) throw new SqlException("Database '" + name + "' does not exist. Make sure that the name is entered correctly.\r\nBACKUP DATABASE is terminating abnormally.", 911);
                string dest = SqlStandIn.MapPath(Convert.ToString(Eval(run, b, bk.Devices[0].PhysicalDevice), CultureInfo.InvariantCulture));
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                // Only the first device is written and the file is overwritten, so WITH options
                // are ignored and backups are never appended, as SQL Server does by default.
                File.Copy(file, dest, true);
                using (SqliteConnection copy = SqlStandIn.OpenFile(dest))
                    NonQuery(copy, "CREATE TABLE IF NOT EXISTS __backup_of (name TEXT); DELETE FROM __backup_of; INSERT INTO __backup_of VALUES (@p0);", SqlStandIn.DatabaseName(name));
                SqlStandIn.Log("BACKUP", name + " -> " + dest);
                return true;
            }
            if (s is RestoreStatement)
            {
                NeedSysAdmin(run, "RESTORE DATABASE");
                RestoreStatement rs = (RestoreStatement)s;
                string name = rs.DatabaseName.Identifier != null ? rs.DatabaseName.Identifier.Value : Convert.ToString(Eval(run, b, rs.DatabaseName.ValueExpression));
                string src = SqlStandIn.MapPath(Convert.ToString(Eval(run, b, rs.Devices[0].PhysicalDevice), CultureInfo.InvariantCulture));
                if (!File.Exists(src)) throw new SqlException("Cannot open backup device '" + src + "'. Operating system error 2(The system cannot find the file specified.).\r\nRESTORE DATABASE is terminating abnormally.", 3201);
                if (name.Equals(run.Conn.Database, StringComparison.OrdinalIgnoreCase))
                    throw new SqlException("Exclusive access could not be obtained because the database is in use.\r\nRESTORE DATABASE is terminating abnormally.", 3101);
                string existing = SqlStandIn.FindFile(name);
                string of;
                using (SqliteConnection bak = SqlStandIn.OpenFile(src)) of = Scalar(bak, "SELECT name FROM __backup_of") as string;
                // REPLACE, MOVE and the other RESTORE options are not read, so a backup of another
                // database never overwrites an existing one here, as WITH REPLACE allows in SQL
                // Server.
                if (existing != null && of != null && !of.Equals(name, StringComparison.OrdinalIgnoreCase))
                    throw new SqlException("The backup set holds a backup of a database other than the existing '" + name + "' database.\r\nRESTORE DATABASE is terminating abnormally.", 3154);
                string dest = existing ?? Path.Combine(SqlStandIn.DataFolder, name + SqlStandIn.Ext);
                File.Copy(src, dest, true);
                using (SqliteConnection db = SqlStandIn.OpenFile(dest)) NonQuery(db, "DROP TABLE IF EXISTS __backup_of");
                mSchema.Clear();
                SqlStandIn.Log("RESTORE", src + " -> " + name);
                return true;
            }
            // ---- logins (server level, kept in master) ----
            if (s is CreateLoginStatement || s is AlterLoginOptionsStatement || s is DropLoginStatement)
            {
                // A login may change its own password when it gives the old one (OLD_PASSWORD).
                AlterLoginOptionsStatement own = s as AlterLoginOptionsStatement;
                if (own == null || !own.Name.Value.Equals(run.Conn.UserName, StringComparison.OrdinalIgnoreCase) || !own.Options.OfType<PasswordAlterPrincipalOption>().Any(o => o.OldPassword != null))
                    NeedSysAdmin(run, "ALTER ANY LOGIN");
                using (SqliteConnection m = SqlStandIn.OpenFile(SqlStandIn.EnsureMaster()))
                {
                    if (s is CreateLoginStatement)
                    {
                        CreateLoginStatement cl = (CreateLoginStatement)s;
                        PasswordCreateLoginSource src = cl.Source as PasswordCreateLoginSource;
                        if (Scalar(m, "SELECT 1 FROM __logins WHERE name = @p0", cl.Name.Value) != null) throw new SqlException("The server principal '" + cl.Name.Value + "' already exists.", 15025);
                        NonQuery(m, "INSERT INTO __logins (name, password) VALUES (@p0, @p1)", cl.Name.Value, src == null ? "" : Convert.ToString(Eval(run, b, src.Password), CultureInfo.InvariantCulture));
                    }
                    else if (s is AlterLoginOptionsStatement)
                    {
                        AlterLoginOptionsStatement al = (AlterLoginOptionsStatement)s;
                        if (Scalar(m, "SELECT 1 FROM __logins WHERE name = @p0", al.Name.Value) == null) throw new SqlException("Cannot alter the login '" + al.Name.Value + "', because it does not exist or you do not have permission.", 15151);
                        // Only password options are applied; DISABLE, NAME, DEFAULT_DATABASE and
                        // the like are accepted with no effect, unlike SQL Server.
                        foreach (PasswordAlterPrincipalOption o in al.Options.OfType<PasswordAlterPrincipalOption>())
                        {
                            if (o.OldPassword != null && !Equals(Scalar(m, "SELECT password FROM __logins WHERE name = @p0", al.Name.Value), Convert.ToString(Eval(run, b, o.OldPassword), CultureInfo.InvariantCulture)))
                                throw new SqlException("Cannot alter the login '" + al.Name.Value + "', because it does not exist or you do not have permission.", 15151);
                            NonQuery(m, "UPDATE __logins SET password = @p1 WHERE name = @p0", al.Name.Value, Convert.ToString(Eval(run, b, o.Password), CultureInfo.InvariantCulture));
                        }
                    }
                    else
                    {
                        string name = ((DropLoginStatement)s).Name.Value;
                        if (name.Equals(run.Conn.UserName, StringComparison.OrdinalIgnoreCase)) throw new SqlException("Could not drop login '" + name + "' as the user is currently logged in.", 15434);
                        if (NonQuery(m, "DELETE FROM __logins WHERE name = @p0", name) == 0) throw new SqlException("Cannot drop the login '" + name + "', because it does not exist or you do not have permission.", 15151);
                    }
                }
                return true;
            }
            // ---- users and roles (per database) ----
            if (s is CreateUserStatement)
            {
                // Users, roles and memberships are changed here without any permission check,
                // while SQL Server checks permissions such as ALTER ANY USER for these statements.
                CreateUserStatement cu = (CreateUserStatement)s;
                string name = cu.Name.Value;
                string login = cu.UserLoginOption != null && cu.UserLoginOption.Identifier != null ? cu.UserLoginOption.Identifier.Value : name;
                using (SqliteConnection m = SqlStandIn.OpenFile(SqlStandIn.EnsureMaster()))
                    if (Scalar(m, "SELECT 1 FROM __logins WHERE name = @p0", login) == null) throw new SqlException("'" + login + "' is not a valid login or you do not have permission.", 15007);
                if (Scalar(c, "SELECT 1 FROM __principals WHERE name = @p0", name) != null) throw new SqlException("User, group, or role '" + name + "' already exists in the current database.", 15023);
                if (Scalar(c, "SELECT 1 FROM __principals WHERE login = @p0", login) != null) throw new SqlException("The login already has an account under a different user name.", 15063);
                NonQuery(c, "INSERT INTO __principals (principal_id, name, type, login) VALUES ((SELECT MAX(principal_id) + 1 FROM __principals WHERE principal_id < 16384), @p0, 'S', @p1)", name, login);
                return true;
            }
            if (s is DropUserStatement || s is DropRoleStatement)
            {
                string name = s is DropUserStatement ? ((DropUserStatement)s).Name.Value : ((DropRoleStatement)s).Name.Value;
                string kind = s is DropUserStatement ? "user" : "role";
                object id = Scalar(c, "SELECT principal_id FROM __principals WHERE name = @p0 AND type = @p1", name, kind == "user" ? "S" : "R");
                if (id == null) throw new SqlException("Cannot drop the " + kind + " '" + name + "', because it does not exist or you do not have permission.", 15151);
                if (FixedPrincipals.Contains(name)) throw new SqlException("Cannot drop the " + kind + " '" + name + "'.", 15150);
                if (kind == "role" && Scalar(c, "SELECT 1 FROM __role_members WHERE role_principal_id = @p0", id) != null) throw new SqlException("The role has members. It must be empty before it can be dropped.", 15144);
                NonQuery(c, "DELETE FROM __role_members WHERE member_principal_id = @p0 OR role_principal_id = @p0; DELETE FROM __principals WHERE principal_id = @p0;", id);
                return true;
            }
            if (s is CreateRoleStatement)
            {
                string name = ((CreateRoleStatement)s).Name.Value;
                if (Scalar(c, "SELECT 1 FROM __principals WHERE name = @p0", name) != null) throw new SqlException("User, group, or role '" + name + "' already exists in the current database.", 15023);
                NonQuery(c, "INSERT INTO __principals (principal_id, name, type) VALUES ((SELECT MAX(principal_id) + 1 FROM __principals), @p0, 'R')", name);
                return true;
            }
            if (s is AlterRoleStatement)
            {
                AlterRoleStatement ar = (AlterRoleStatement)s;
                object role = Scalar(c, "SELECT principal_id FROM __principals WHERE name = @p0 AND type = 'R'", ar.Name.Value);
                if (role == null) throw new SqlException("Cannot alter the role '" + ar.Name.Value + "', because it does not exist or you do not have permission.", 15151);
                AddMemberAlterRoleAction add = ar.Action as AddMemberAlterRoleAction;
                DropMemberAlterRoleAction drop = ar.Action as DropMemberAlterRoleAction;
                string member = add != null ? add.Member.Value : drop != null ? drop.Member.Value : null;
                // ALTER ROLE ... WITH NAME ends here and succeeds without renaming the role.
                if (member == null) return true;
                object mid = Scalar(c, "SELECT principal_id FROM __principals WHERE name = @p0", member);
                if (mid == null) throw new SqlException("Cannot " + (add != null ? "add" : "drop") + " the principal '" + member + "', because it does not exist or you do not have permission.", 15151);
                NonQuery(c, "DELETE FROM __role_members WHERE role_principal_id = @p0 AND member_principal_id = @p1", role, mid);
                if (add != null) NonQuery(c, "INSERT INTO __role_members VALUES (@p0, @p1)", role, mid);
                return true;
            }
            if (s is GrantStatement || s is RevokeStatement || s is DenyStatement)
            {
                SecurityStatement g = (SecurityStatement)s;
                if (g.SecurityTargetObject != null && g.SecurityTargetObject.ObjectName != null)
                {
                    string obj = g.SecurityTargetObject.ObjectName.MultiPartIdentifier.Identifiers.Last().Value;
                    if (!ObjectExists(c, obj)) throw new SqlException("Cannot find the object '" + obj + "', because it does not exist or you do not have permission.", 15151);
                }
                foreach (SecurityPrincipal p in g.Principals)
                    if (p.Identifier != null && Scalar(c, "SELECT 1 FROM __principals WHERE name = @p0", p.Identifier.Value) == null)
                        throw new SqlException("Cannot find the user '" + p.Identifier.Value + "', because it does not exist or you do not have permission.", 15151);
                // Permissions are never stored or enforced; the statement only checks that the
                // object and the principals exist, where SQL Server records the grant, revoke or
                // deny.
                return true;
            }
            // ---- table changes SQLite can't make in place ----
            if (s is AlterTableAlterColumnStatement)
            {
                AlterTableAlterColumnStatement ac = (AlterTableAlterColumnStatement)s;
                if (ac.DataType == null) return true;
                string col = ac.ColumnIdentifier.Value, type = TextOf(b, ac.DataType).Replace("(MAX)", "(-1)").Replace("(max)", "(-1)");
                RebuildTable(c, ac.SchemaObjectName.BaseIdentifier.Value, defs =>
                {
                    int i = defs.FindIndex(d => d.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                    if (i < 0) throw new SqlException("Cannot find the column '" + col + "'.", 4924);
                    // Only the type changes; NULL, NOT NULL and COLLATE in the statement are not
                    // read, so the column keeps its old nullability, while SQL Server sets it from
                    // the statement.
                    defs[i].Type = type;
                });
                return true;
            }
            if (s is AlterTableAddTableElementStatement)
            {
                AlterTableAddTableElementStatement at = (AlterTableAddTableElementStatement)s;
                IList<ColumnDefinition> cols = at.Definition.ColumnDefinitions;
                if (cols.Count > 0 && cols.Any(cd => cd.IdentityOptions != null))
                {
                    RebuildTable(c, at.SchemaObjectName.BaseIdentifier.Value, defs =>
                    {
                        // IDENTITY seed and increment are not read; the column becomes a SQLite
                        // AUTOINCREMENT key, so existing rows get 1, 2, 3 and so on, and new rows
                        // continue by 1.
                        foreach (ColumnDefinition cd in cols)
                            defs.Add(new ColDef { Name = cd.ColumnIdentifier.Value, Type = cd.IdentityOptions != null ? "INTEGER" : TextOf(b, cd.DataType), Identity = cd.IdentityOptions != null, New = true });
                    });
                    return true;
                }
                if (cols.Count > 1)
                {
                    string head = "ALTER TABLE " + TextOf(b, at.SchemaObjectName) + " ADD ";
                    foreach (ColumnDefinition cd in cols) RunSql(run, head + TextOf(b, cd));
                    return true;
                }
            }
            return false;
        }

        /// <summary>FOR/AFTER DELETE trigger "INSERT INTO T(cols) SELECT cols, ... FROM DELETED" as a SQLite trigger on OLD.</summary>
        private static void CreateTrigger(Run run, Batch b, CreateTriggerStatement t)
        {
            string name = t.Name.BaseIdentifier.Value, table = t.TriggerObject.Name.BaseIdentifier.Value;
            List<string> events = t.TriggerActions.Select(a => a.TriggerActionType.ToString().ToUpperInvariant()).ToList();
            IList<TSqlStatement> body = t.StatementList.Statements;
            InsertStatement ins = body.Count == 1 ? body[0] as InsertStatement : null;
            SelectInsertSource src = ins == null ? null : ins.InsertSpecification.InsertSource as SelectInsertSource;
            QuerySpecification q = src == null ? null : src.Select as QuerySpecification;
            if (events.Count != 1 || q == null || t.TriggerType == TriggerType.InsteadOf)
                throw new SqlException("The SQL Server stand-in keeps only delete-archive triggers (INSERT ... SELECT ... FROM DELETED).", 50000);
            string pseudo = events[0] == "DELETE" ? "DELETED" : "INSERTED";
            string row = events[0] == "DELETE" ? "OLD." : "NEW.";
            List<string> items = new List<string>();
            foreach (SelectElement e in q.SelectElements)
            {
                SelectScalarExpression se = e as SelectScalarExpression;
                if (se != null && se.Expression is ColumnReferenceExpression)
                {
                    ColumnReferenceExpression cr = (ColumnReferenceExpression)se.Expression;
                    items.Add(row + "[" + cr.MultiPartIdentifier.Identifiers.Last().Value + "]");
                }
                else items.Add(TSqlRewriter.Rewrite(TextOf(b, se != null ? se.Expression : e)));
            }
            string target = TSqlRewriter.Rewrite(TextOf(b, ins.InsertSpecification.Target));
            string cols = string.Join(", ", ins.InsertSpecification.Columns.Select(cr => "[" + cr.MultiPartIdentifier.Identifiers.Last().Value + "]"));
            string fromText = q.FromClause == null ? "" : TextOf(b, q.FromClause).Trim();
            if (!fromText.Equals("FROM " + pseudo, StringComparison.OrdinalIgnoreCase) && fromText != "")
                throw new SqlException("The SQL Server stand-in keeps only triggers that read " + pseudo + " alone.", 50000);
            // The SQLite trigger runs once per row with OLD or NEW, where SQL Server's trigger
            // runs once per statement over the whole pseudo-table; the SELECT's WHERE and other
            // clauses are not read, so every affected row is written.
            string lite = "CREATE TRIGGER [" + name + "] AFTER " + events[0] + " ON [" + table + "] BEGIN INSERT INTO " + target + " (" + cols + ") SELECT " + string.Join(", ", items) + "; END";
            SqlStandIn.Log("REWRITTEN", TextOf(b, t), lite);
            RunSqlite(run.Conn, lite, new Dictionary<string, object>(), null);
        }

        private sealed class ColDef { public string Name, Type, Default; public bool NotNull, Pk, Identity, Unique, New; }

        /// <summary>SQLite's way to change a column: a new table with the changed columns, the rows copied, renamed.</summary>
        private static void RebuildTable(SqliteConnection c, string table, Action<List<ColDef>> change)
        {
            List<ColDef> defs = new List<ColDef>();
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT name, type, \"notnull\", dflt_value, pk FROM pragma_table_info(@t)";
                cmd.Parameters.AddWithValue("@t", table);
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read()) defs.Add(new ColDef { Name = r.GetString(0), Type = r.IsDBNull(1) ? "" : r.GetString(1), NotNull = Convert.ToInt32(r.GetValue(2)) != 0, Default = r.IsDBNull(3) ? null : Convert.ToString(r.GetValue(3)), Pk = Convert.ToInt32(r.GetValue(4)) != 0 });
            }
            if (defs.Count == 0) throw new SqlException("Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.", 4902);
            string realName = (string)Scalar(c, "SELECT name FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", table);
            bool auto = Scalar(c, "SELECT 1 FROM sqlite_master WHERE name = @p0 COLLATE NOCASE AND sql LIKE '%AUTOINCREMENT%'", table) != null;
            foreach (ColDef d in defs) d.Identity = d.Pk && auto && d.Type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase);
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT il.name FROM pragma_index_list(@t) il WHERE il.\"unique\" = 1 AND il.origin = 'u'";
                cmd.Parameters.AddWithValue("@t", table);
                List<string> idx = new List<string>();
                using (SqliteDataReader r = cmd.ExecuteReader()) while (r.Read()) idx.Add(r.GetString(0));
                foreach (string ix in idx)
                {
                    string col = Scalar(c, "SELECT name FROM pragma_index_info(@p0)", ix) as string;
                    ColDef d = defs.FirstOrDefault(x => x.Name == col);
                    if (d != null) d.Unique = true;
                }
            }
            List<string> oldCols = defs.Select(d => "[" + d.Name + "]").ToList();
            change(defs);
            List<string> parts = new List<string>();
            foreach (ColDef d in defs)
            {
                // A PRIMARY KEY on a column that is no identity, FOREIGN KEY and CHECK constraints
                // are not written into the new table, where SQL Server's ALTER keeps every
                // constraint.
                string p = "[" + d.Name + "] " + d.Type;
                if (d.Identity) p = "[" + d.Name + "] INTEGER PRIMARY KEY AUTOINCREMENT";
                else
                {
                    if (d.NotNull) p += " NOT NULL";
                    if (d.Unique) p += " UNIQUE";
                    if (d.Default != null) p += " DEFAULT " + d.Default;
                    string bt = d.Type.Split('(')[0].Trim().ToLowerInvariant();
                    if (bt == "varchar" || bt == "nvarchar" || bt == "char" || bt == "nchar" || bt == "text" || bt == "ntext") p += " COLLATE NOCASE";
                }
                parts.Add(p);
            }
            List<string> keep = new List<string>();
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT sql FROM sqlite_master WHERE tbl_name = @t COLLATE NOCASE AND type IN ('trigger','index') AND sql IS NOT NULL";
                cmd.Parameters.AddWithValue("@t", table);
                using (SqliteDataReader r = cmd.ExecuteReader()) while (r.Read()) keep.Add(r.GetString(0));
            }
            List<string> copy = defs.Where(d => !d.New).Select(d => "[" + d.Name + "]").ToList();
            NonQuery(c, "PRAGMA legacy_alter_table = ON");
            NonQuery(c, "BEGIN; CREATE TABLE [__rebuild] (" + string.Join(", ", parts) + "); INSERT INTO [__rebuild] (" + string.Join(", ", copy) + ") SELECT " + string.Join(", ", copy) + " FROM [" + realName + "]; DROP TABLE [" + realName + "]; ALTER TABLE [__rebuild] RENAME TO [" + realName + "]; COMMIT;");
            foreach (string k in keep) NonQuery(c, k);
            NonQuery(c, "PRAGMA legacy_alter_table = OFF");
            mSchema.Clear();
        }

        // ---- the catalogue ----

        private sealed class Obj { public string Name, Type, Desc, Parent; }

        private static List<Obj> Objects(SqliteConnection c)
        {
            List<Obj> l = new List<Obj>();
            using (SqliteCommand cmd = c.CreateCommand())
            {
                // Only tables, views, triggers and __modules rows are listed, so constraints,
                // indexes and system objects that SQL Server shows in sys.objects never appear.
                cmd.CommandText = "SELECT name, type, tbl_name FROM sqlite_master WHERE type IN ('table','view','trigger') AND name NOT LIKE 'sqlite%' AND substr(name,1,2) <> '__' UNION ALL SELECT name, type, NULL FROM __modules";
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        string ty = r.GetString(1);
                        Obj o = new Obj { Name = r.GetString(0), Parent = r.IsDBNull(2) ? null : r.GetString(2) };
                        switch (ty)
                        {
                            case "table": o.Type = "U"; o.Desc = "USER_TABLE"; o.Parent = null; break;
                            case "view": o.Type = "V"; o.Desc = "VIEW"; o.Parent = null; break;
                            case "trigger": o.Type = "TR"; o.Desc = "SQL_TRIGGER"; break;
                            case "P": o.Type = "P"; o.Desc = "SQL_STORED_PROCEDURE"; break;
                            case "FN": o.Type = "FN"; o.Desc = "SQL_SCALAR_FUNCTION"; break;
                            case "IF": o.Type = "IF"; o.Desc = "SQL_INLINE_TABLE_VALUED_FUNCTION"; break;
                            default: o.Type = "TF"; o.Desc = "SQL_TABLE_VALUED_FUNCTION"; break;
                        }
                        l.Add(o);
                    }
            }
            return l;
        }

        internal static void LoadObjects(SqliteConnection c)
        {
            Dictionary<string, int> d = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            // Ids come from the name alone, so a dropped and re-created object keeps its
            // object_id, where SQL Server gives it a new one.
            foreach (Obj o in Objects(c)) d[o.Name] = SqlFunctions.ObjectId(o.Name);
            SqlFunctions.CurrentObjects = d;
        }

        private static void Fill(SqliteConnection c, string view, string columns, IEnumerable<object[]> rows)
        {
            NonQuery(c, "DROP TABLE IF EXISTS temp." + view + "; CREATE TEMP TABLE " + view + " (" + columns + ");");
            int n = columns.Split(',').Length;
            string ins = "INSERT INTO temp." + view + " VALUES (" + string.Join(",", Enumerable.Range(0, n).Select(i => "@p" + i)) + ")";
            foreach (object[] r in rows) NonQuery(c, ins, r);
        }

        private static void FillViews(Run run, HashSet<string> views)
        {
            SqliteConnection c = run.Conn.Native;
            List<Obj> objs = Objects(c);
            foreach (string v in views)
            {
                switch (v)
                {
                    case "sys_databases":
                        List<string> dbs = SqlStandIn.DatabaseNames();
                        Fill(c, v, "name nvarchar(128), database_id int, state int, state_desc nvarchar(60)", dbs.Select((n, i) => new object[] { n, i + 1, 0, "ONLINE" }));
                        break;
                    case "sys_objects": case "sys_triggers": case "sys_procedures": case "sys_tables":
                        IEnumerable<Obj> sel = v == "sys_objects" ? objs.Where(o => o.Type != "TR" || true) : v == "sys_triggers" ? objs.Where(o => o.Type == "TR") : v == "sys_procedures" ? objs.Where(o => o.Type == "P") : objs.Where(o => o.Type == "U");
                        // The four views share one column set, so each has columns its SQL Server
                        // view lacks and lacks many that it has; is_disabled is always 0.
                        Fill(c, v, "name nvarchar(128), object_id int, schema_id int, parent_object_id int, parent_id int, type char(2), type_desc nvarchar(60), is_disabled bit",
                            sel.Select(o => new object[] { o.Name, SqlFunctions.ObjectId(o.Name), 1, o.Parent == null ? 0 : SqlFunctions.ObjectId(o.Parent), o.Parent == null ? 0 : SqlFunctions.ObjectId(o.Parent), o.Type, o.Desc, 0 }));
                        break;
                    case "sys_database_principals":
                        List<object[]> pr = new List<object[]>();
                        using (SqliteCommand cmd = c.CreateCommand())
                        {
                            cmd.CommandText = "SELECT name, principal_id, type FROM __principals";
                            using (SqliteDataReader r = cmd.ExecuteReader())
                                while (r.Read()) pr.Add(new object[] { r.GetString(0), Convert.ToInt32(r.GetValue(1)), r.GetString(2), r.GetString(2) == "R" ? "DATABASE_ROLE" : "SQL_USER", r.GetString(2) == "R" ? null : "dbo", Convert.ToInt32(r.GetValue(1)) >= 16384 ? 1 : 0 });
                        }
                        Fill(c, v, "name nvarchar(128), principal_id int, type char(1), type_desc nvarchar(60), default_schema_name nvarchar(128), is_fixed_role bit", pr);
                        break;
                    case "sys_database_role_members":
                        NonQuery(c, "DROP TABLE IF EXISTS temp." + v + "; CREATE TEMP TABLE " + v + " AS SELECT CAST(role_principal_id AS int) AS role_principal_id, CAST(member_principal_id AS int) AS member_principal_id FROM __role_members;");
                        break;
                    case "sys_sql_logins": case "sys_server_principals":
                        List<object[]> lg = new List<object[]>();
                        using (SqliteConnection m = SqlStandIn.OpenFile(SqlStandIn.EnsureMaster()))
                        using (SqliteCommand cmd = m.CreateCommand())
                        {
                            cmd.CommandText = "SELECT name, principal_id FROM __logins ORDER BY principal_id";
                            using (SqliteDataReader r = cmd.ExecuteReader())
                                while (r.Read()) lg.Add(new object[] { r.GetString(0), Convert.ToInt32(r.GetValue(1)), "S", "SQL_LOGIN", 0, "master" });
                        }
                        // Both views list only the __logins rows, with no server roles such as
                        // sysadmin, is_disabled always 0 and default_database_name always master.
                        Fill(c, v, "name nvarchar(128), principal_id int, type char(1), type_desc nvarchar(60), is_disabled bit, default_database_name nvarchar(128)", lg);
                        break;
                    case "is_tables":
                        Fill(c, v, "TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), TABLE_TYPE varchar(10)",
                            objs.Where(o => o.Type == "U" || o.Type == "V").Select(o => new object[] { run.Conn.Database, "dbo", o.Name, o.Type == "U" ? "BASE TABLE" : "VIEW" }));
                        break;
                    case "is_routines":
                        Fill(c, v, "ROUTINE_CATALOG nvarchar(128), ROUTINE_SCHEMA nvarchar(128), ROUTINE_NAME nvarchar(128), ROUTINE_TYPE nvarchar(20)",
                            objs.Where(o => o.Type == "P" || o.Type == "FN" || o.Type == "IF" || o.Type == "TF").Select(o => new object[] { run.Conn.Database, "dbo", o.Name, o.Type == "P" ? "PROCEDURE" : "FUNCTION" }));
                        break;
                    case "is_columns": case "sys_columns":
                        List<object[]> rows = new List<object[]>();
                        foreach (Obj o in objs.Where(x => x.Type == "U" || x.Type == "V"))
                            using (SqliteCommand cmd = c.CreateCommand())
                            {
                                cmd.CommandText = "SELECT cid, name, type, \"notnull\", dflt_value FROM pragma_table_info(@t)";
                                cmd.Parameters.AddWithValue("@t", o.Name);
                                using (SqliteDataReader r = cmd.ExecuteReader())
                                    while (r.Read()) rows.Add(ColumnRow(run.Conn.Database, o.Name, Convert.ToInt32(r.GetValue(0)) + 1, r.GetString(1), r.IsDBNull(2) ? "" : r.GetString(2), Convert.ToInt32(r.GetValue(3)) != 0, r.IsDBNull(4) ? null : r.GetValue(4)));
                            }
                        // sys_columns gets the same rows and columns as INFORMATION_SCHEMA.COLUMNS
                        // plus object_id, name and column_id, so sys.columns fields such as
                        // system_type_id and max_length are absent.
                        Fill(c, v, "TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), COLUMN_NAME nvarchar(128), ORDINAL_POSITION int, COLUMN_DEFAULT nvarchar(4000), IS_NULLABLE varchar(3), DATA_TYPE nvarchar(128), " +
                                   "CHARACTER_MAXIMUM_LENGTH int, CHARACTER_OCTET_LENGTH int, NUMERIC_PRECISION tinyint, NUMERIC_PRECISION_RADIX smallint, NUMERIC_SCALE int, DATETIME_PRECISION smallint, CHARACTER_SET_NAME nvarchar(128), COLLATION_NAME nvarchar(128), DOMAIN_CATALOG nvarchar(128), DOMAIN_SCHEMA nvarchar(128), DOMAIN_NAME nvarchar(128), object_id int, name nvarchar(128), column_id int", rows);
                        break;
                }
            }
        }

        /// <summary>One INFORMATION_SCHEMA.COLUMNS row from a SQLite declared type such as varchar(50) or INTEGER.</summary>
        private static object[] ColumnRow(string db, string table, int pos, string col, string decl, bool notNull, object dflt)
        {
            string b = decl.Split('(')[0].Trim().ToLowerInvariant();
            if (b == "integer") b = "int";
            int? len = null;
            int paren = decl.IndexOf('(');
            if (paren >= 0) { int n; if (int.TryParse(decl.Substring(paren + 1).TrimEnd(')', ' ').Split(',')[0], out n)) len = n; }
            bool text = b.Contains("char") || b.Contains("text");
            bool bin = b.Contains("binary");
            object charLen = text || bin ? len ?? 1 : null;
            object octet = text ? len == -1 ? -1 : (b.StartsWith("n") ? 2 : 1) * (len ?? 1) : bin ? charLen : null;
            object prec = null, radix = null, scale = null;
            // decimal and numeric get no precision or scale, and every DATETIME_PRECISION is null,
            // where SQL Server reports the declared precision and scale and 3 for datetime.
            switch (b)
            {
                case "int": prec = 10; radix = 10; scale = 0; break;
                case "bigint": prec = 19; radix = 10; scale = 0; break;
                case "smallint": prec = 5; radix = 10; scale = 0; break;
                case "tinyint": prec = 3; radix = 10; scale = 0; break;
                case "float": prec = 53; radix = 2; break;
                case "real": prec = 24; radix = 2; break;
            }
            return new object[] { db, "dbo", table, col, pos, dflt, notNull ? "NO" : "YES", b, charLen, octet, prec, radix, scale, null,
                text ? "iso_1" : null, text ? "SQL_Latin1_General_CP1_CI_AS" : null, null, null, null, SqlFunctions.ObjectId(table), col, pos };
        }
    }
}
