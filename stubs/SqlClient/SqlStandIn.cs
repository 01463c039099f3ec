// Stands in for Microsoft.Data.SqlClient (SQL Server) on SQLite: the "server". Each SQL Server database is
// one SQLite file <name>.db in the data folder; master also keeps the logins. Settings (app.config
// appSettings of the program): SqlStandInDataFolder (the data folder; the environment variable
// DALDADEX_DATA overrides it) and SqlStandInSaPassword (the password of the sa login, default "admin").
// Every statement that fails or is rewritten is written to SqlStandIn.log in the data folder. A catalog with a
// schema script beside the program (SqlStandInScripts/<catalog>.sql) is created from it at its first open.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace Microsoft.Data.SqlClient
{
    internal static class SqlStandIn
    {
        internal const string Ext = ".db";
        private static bool mFunctionsRegistered;

        internal static string DataFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("DALDADEX_DATA");
                if (string.IsNullOrEmpty(dir)) dir = Setting("SqlStandInDataFolder");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DaldaDex", "SqlData");
                dir = Environment.ExpandEnvironmentVariables(dir);
                if (!Path.IsPathRooted(dir)) dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dir);
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        private static string Setting(string key)
        {
            try { return ConfigurationManager.AppSettings[key]; }
            catch (ConfigurationException) { return null; }
        }

        internal static string SaPassword { get { return Setting("SqlStandInSaPassword") ?? "admin"; } }

        internal static void Log(string what, string sql, string detail = null)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)).Append(' ').Append(what).Append(": ").AppendLine(sql);
                if (detail != null) sb.Append("    -> ").AppendLine(detail);
                File.AppendAllText(Path.Combine(DataFolder, "SqlStandIn.log"), sb.ToString());
            }
            catch (IOException) { }
        }

        // ---- databases as files ----

        /// <summary>The file of a database, found whatever the case of the name; null if there is none.</summary>
        internal static string FindFile(string name)
        {
            string want = name + Ext;
            foreach (string f in Directory.GetFiles(DataFolder, "*" + Ext))
                if (string.Equals(Path.GetFileName(f), want, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }

        internal static List<string> DatabaseNames()
        {
            EnsureMaster();
            return Directory.GetFiles(DataFolder, "*" + Ext).Select(f => Path.GetFileNameWithoutExtension(f))
                .OrderBy(n => n.Equals("master", StringComparison.OrdinalIgnoreCase) ? "" : n, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>The name as the database was created (its file name).</summary>
        internal static string DatabaseName(string name)
        {
            string f = FindFile(name);
            return f == null ? name : Path.GetFileNameWithoutExtension(f);
        }

        internal static SqliteConnection OpenFile(string file)
        {
            if (!mFunctionsRegistered) { SqlFunctions.Register(); mFunctionsRegistered = true; }
            SqliteConnection c = new SqliteConnection("Data Source=" + file + ";Version=3;");
            c.Open();
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = "PRAGMA busy_timeout = 10000";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "PRAGMA user_version";
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    // The stand-in's own tables: principals (users and roles), role members and the
                    // procedures and functions kept as their T-SQL text.
                    cmd.CommandText =
                        "CREATE TABLE IF NOT EXISTS __principals (principal_id INTEGER PRIMARY KEY, name TEXT COLLATE NOCASE UNIQUE, type TEXT, login TEXT COLLATE NOCASE);" +
                        "CREATE TABLE IF NOT EXISTS __role_members (role_principal_id INTEGER, member_principal_id INTEGER);" +
                        "CREATE TABLE IF NOT EXISTS __modules (name TEXT COLLATE NOCASE PRIMARY KEY, type TEXT, definition TEXT);" +
                        "INSERT OR IGNORE INTO __principals VALUES (0,'public','R',NULL),(1,'dbo','S',NULL),(2,'guest','S',NULL),(3,'INFORMATION_SCHEMA','S',NULL),(4,'sys','S',NULL)," +
                        "(16384,'db_owner','R',NULL),(16385,'db_accessadmin','R',NULL),(16386,'db_securityadmin','R',NULL),(16387,'db_ddladmin','R',NULL)," +
                        "(16389,'db_backupoperator','R',NULL),(16390,'db_datareader','R',NULL),(16391,'db_datawriter','R',NULL),(16392,'db_denydatareader','R',NULL),(16393,'db_denydatawriter','R',NULL);" +
                        "PRAGMA user_version = 1;";
                    cmd.ExecuteNonQuery();
                }
            }
            return c;
        }

        internal static string EnsureMaster()
        {
            string file = Path.Combine(DataFolder, "master" + Ext);
            if (FindFile("master") == null)
            {
                using (SqliteConnection c = OpenFile(file))
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    cmd.CommandText = "CREATE TABLE __logins (principal_id INTEGER PRIMARY KEY, name TEXT COLLATE NOCASE UNIQUE, password TEXT);" +
                                      "INSERT INTO __logins VALUES (1, 'sa', @pw);";
                    cmd.Parameters.AddWithValue("@pw", SaPassword);
                    cmd.ExecuteNonQuery();
                }
            }
            return FindFile("master");
        }

        /// <summary>Checks the login and opens the catalog's file, as SQL Server's log-in would.</summary>
        internal static SqliteConnection OpenDatabase(string catalog, string user, string password)
        {
            string master = EnsureMaster();
            CreateFromScript(catalog);
            string stored = null;
            bool known;
            using (SqliteConnection c = OpenFile(master))
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT password FROM __logins WHERE name = @n";
                cmd.Parameters.AddWithValue("@n", user);
                object o = cmd.ExecuteScalar();
                known = o != null;
                stored = o as string;
            }
            if (!known || stored != password)
            {
                Log("LOGIN FAILED", user + " on " + catalog);
                throw new SqlException("Login failed for user '" + user + "'.", 18456);
            }
            string file = FindFile(catalog);
            bool sysadmin = IsSysAdmin(user);
            if (file != null && !sysadmin && !catalog.Equals("master", StringComparison.OrdinalIgnoreCase))
            {
                // A login reaches a database only through a user mapped to it.
                using (SqliteConnection c = OpenFile(file))
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM __principals WHERE type = 'S' AND login = @n";
                    cmd.Parameters.AddWithValue("@n", user);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 0) file = null;
                }
            }
            if (file == null)
            {
                Log("OPEN FAILED", user + " on " + catalog);
                throw new SqlException("Cannot open database \"" + catalog + "\" requested by the login. The login failed.\r\nLogin failed for user '" + user + "'.", 4060);
            }
            return OpenFile(file);
        }

        /// <summary>The database of another server the program reads (stubs/SapMcp/MCP.sql: SAP's MCP) has a
        /// schema script, copied beside the program as SqlStandInScripts/&lt;catalog&gt;.sql. At the catalog's
        /// first open the stand-in creates the database and runs the script in it as sa.</summary>
        private static void CreateFromScript(string catalog)
        {
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlStandInScripts", catalog + ".sql");
            if (FindFile(catalog) != null || !File.Exists(script)) return;
            string sa = ";User ID=sa;Password=" + SaPassword;
            using (SqlConnection c = new SqlConnection("Initial Catalog=master" + sa))
            {
                c.Open();
                new SqlCommand("CREATE DATABASE [" + catalog + "]", c).ExecuteNonQuery();
            }
            using (SqlConnection c = new SqlConnection("Initial Catalog=" + catalog + sa))
            {
                c.Open();
                new SqlCommand(File.ReadAllText(script), c).ExecuteNonQuery();
            }
            Log("CREATED FROM SCRIPT", script);
        }

        internal static bool IsSysAdmin(string user) { return string.Equals(user, "sa", StringComparison.OrdinalIgnoreCase); }

        /// <summary>Maps a Windows path the SQL text names (D:\BackUp\x.bak) onto this machine as MONO_IOMAP does.</summary>
        internal static string MapPath(string path)
        {
            string p = path.Trim();
            if (p.Length >= 2 && p[1] == ':') p = p.Substring(2);
            p = p.Replace('\\', '/');
            if (!p.StartsWith("/")) p = Path.Combine(DataFolder, p);
            return p;
        }
    }
}
