/*
 * Drives the admin console's setup and maintenance jobs against a local SQL Server through the
 * same static classes its handlers call. CreateDatabases is the shared precondition for every
 * test. It points the global GVar connection and path fields at the server, makes sure the master
 * database and its tables exist, and loads projects and users. It then checks MyBook and creates a
 * new project database with a random name, so each test works on its own project. Because GVar is
 * static and shared by all tests, each test starts with CreateDatabases, which also resets any
 * log-in fields an earlier test changed. OpenProject and Count are small helpers over a project
 * connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DrareRel;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // The admin console's jobs (frmAdmin1: Admin Login, Check MyBook, Projects > Add, Server Backup,
    // Selective Backup) through the classes its handlers call, in the order they call them.
    public class AdminTests
    {
        /// <summary>
        /// Fills the global connection fields with the local server log-in and returns the server
        /// drive folder under the temp path. DALDADEX_DATA is set only when the process has none,
        /// so the first call picks a per-run temp folder and later calls keep it. The user name and
        /// password are rewritten on every call, which undoes the log-in switch made by
        /// WrongPasswordFailsAtOpenAndNonAdminCannotCreateDatabase.
        /// </summary>
        static string LogInAsAdmin()
        {
            if (Environment.GetEnvironmentVariable("DALDADEX_DATA") == null)
            {
                string xData = Path.Combine(Path.GetTempPath(), "adm-data-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(xData);
                Environment.SetEnvironmentVariable("DALDADEX_DATA", xData);
            }
            GVar.ConnString.xServerName = "NonAzure";
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            GVar.ConnString.TimeOut = "30";
            // The trailing slash is needed because callers append folder names straight onto
            // ServerDrive, as the backup test does with "BackUp".
            GVar.Path.ServerDrive = Path.Combine(Path.GetTempPath(), "adm-server") + "/";
            Directory.CreateDirectory(GVar.Path.ServerDrive);
            return GVar.Path.ServerDrive;
        }

        // Admin Login (CheckAndDL_CQMasterDB), Check MyBook (DB.CheckMyBook), Projects > Add
        // (TBStrs.CreateDB_Prj, DB.CheckDBSchema): returns the new project.
        internal static MBProject CreateDatabases()
        {
            LogInAsAdmin();
            // The master database is created only when it is missing, so repeat runs reuse it; if
            // creation returns false, the Assert fails the test.
            using (SqlConnection xSer = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xSer.Open();
                if (!TBStrs.CheckDBExists(xSer, GVar.mDBName_Master)) Assert.True(TBStrs.CreateDB_CQMaster(xSer, GVar.Path.ServerDrive));
            }
            using (SqlConnection xCQM = new SqlConnection(GVar.ConnString.CQMaster))
            {
                xCQM.Open();
                // One list of table names, taken from the xV2 values of the master definitions,
                // drives both table creation and CheckDelTriggers, so both cover the same tables.
                List<string> xLst = TBStrs.GetTables_Master().Select(p => p.xV2).ToList();
                TBStrs.CheckAndCreateTables_CQMaster(xCQM, xLst, new TreeNode());
                TBStrs.CheckDelTriggers(xCQM, xLst);
                // Projects and Users are loaded only after the tables have been checked, and
                // DB.CheckMyBook then runs with that state loaded.
                Projects.DownLoad(xCQM);
                Users.DownLoad(xCQM);
            }
            DB.CheckMyBook(new TreeView(), false);

            // A new upper-case name on each call keeps the projects of different tests apart, e.g.
            // "ADM" plus eight hex digits. The upper case also lets it match the names GetDBNames
            // returns.
            MBProject xPrj = new MBProject { xID = "101101", xName = "ADM" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper() };
            using (SqlConnection xSer = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xSer.Open();
                Assert.True(TBStrs.CreateDB_Prj(xSer, xPrj.xName, new TreeNode()));
            }
            // The schema check runs after the database exists on the server. Both steps must
            // succeed before the project is returned.
            Assert.True(DB.CheckDBSchema(xPrj, new TreeNode()));
            return xPrj;
        }

        /// <summary>
        /// Sets the shared DBName before building the connection, so CQPrj, and any later code that
        /// reads GVar.ConnString, targets this project. The caller owns and disposes the open
        /// connection.
        /// </summary>
        static SqlConnection OpenProject(MBProject xPrj)
        {
            GVar.ConnString.DBName = xPrj.xName;
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            xConn.Open();
            return xConn;
        }

        /// <summary>
        /// Runs a scalar query and converts its single value to int; the tests use it for COUNT(*)
        /// checks.
        /// </summary>
        static int Count(SqlConnection xConn, string xSql)
        {
            return Convert.ToInt32(new SqlCommand(xSql, xConn).ExecuteScalar());
        }

        [Fact]
        public void AdminCreatesMasterMyBookAndProjectDatabasesWithTheirTables()
        {
            MBProject xPrj = CreateDatabases();
            using (SqlConnection xSer = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xSer.Open();
                // The names are compared in upper case, which is why the master and MyBook names
                // are upper-cased here and the project name was created upper-case.
                List<string> xNames = DB.GetDBNames(xSer);
                Assert.Contains(GVar.mDBName_Master.ToUpper(), xNames);
                Assert.Contains(GVar.mDBName_MyBook.ToUpper(), xNames);
                Assert.Contains(xPrj.xName, xNames);
            }
            using (SqlConnection xConn = OpenProject(xPrj))
            {
                // The table and its xDel_ companion must each appear exactly once, which shows the
                // schema step ran on the new project.
                foreach (string xTB in new[] { "PTM_PrjHoliday", "xDel_PTM_PrjHoliday" })
                    Assert.Equal(1, Count(xConn, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '" + xTB + "'"));
            }
        }

        // A holiday added, changed and removed through Holidays comes back from the project database
        // as it was written each time.
        [Fact]
        public void HolidaysAreAddedReadBackUpdatedAndDeleted()
        {
            MBProject xPrj = CreateDatabases();
            using (SqlConnection xConn = OpenProject(xPrj))
            {
                // AddRange writes the list and DownLoad reloads the static list that GetList
                // returns, so each assert reads what the database holds rather than the object
                // just built.
                Holidays.AddRange(xConn, new List<Holiday> { new Holiday("20250815", "IDay", "Independence Day") });
                Holidays.DownLoad(xConn);
                Assert.Equal("IDay", Holidays.GetList().Single().xShrtDesc);

                // The loaded object is changed in place, and UpLoadSingle writes the holiday with
                // that date key.
                Holidays.GetList().Single().xLngDesc = "National holiday";
                Holidays.UpLoadSingle(xConn, "20250815");
                Holidays.DownLoad(xConn);
                Assert.Equal("National holiday", Holidays.GetList().Single().xLngDesc);

                // The test expects AddRange with an empty list to leave no holidays, so AddRange
                // replaces the table's rows rather than appending to them.
                Holidays.AddRange(xConn, new List<Holiday>());
                Holidays.DownLoad(xConn);
                Assert.Empty(Holidays.GetList());
            }
        }

        // The planner log-in procedures the project schema creates: a log-in is alive until it is
        // ended.
        [Fact]
        public void PlannerLogInIsRecordedAndEnded()
        {
            MBProject xPrj = CreateDatabases();
            using (SqlConnection xConn = OpenProject(xPrj))
            {
                string xUser;
                // xUser is an out argument required by each call; only its last value is checked.
                Assert.True(CheckPlannerLogIns.RegisterLogIn(xConn, out xUser));
                Assert.True(CheckPlannerLogIns.LogInIsAlive(xConn, out xUser));
                Assert.True(CheckPlannerLogIns.RegisterLogOut(xConn));
                Assert.False(CheckPlannerLogIns.LogInIsAlive(xConn, out xUser));
                // With two closed sessions, the one closed last names who logged out.
                SqlCommand xCmd = new SqlCommand("INSERT INTO dbo.PTM_PlannerLogIns (UserIn, DateTimeIn, UserOut, DateTimeOut, MachineID) VALUES (@U, @T, 'Admin2', @T, @M)", xConn);
                xCmd.Parameters.AddWithValue("@U", GVar.ConnString.mUserName);
                // Both times are set a day ahead in yyyyMMddHHmmss form, so this closed row comes
                // after the session ended above.
                xCmd.Parameters.AddWithValue("@T", DateTime.Now.AddDays(1).ToString("yyyyMMddHHmmss"));
                xCmd.Parameters.AddWithValue("@M", Environment.MachineName);
                xCmd.ExecuteNonQuery();
                // There is still no live log-in, and xUser now carries the UserOut of the latest
                // closed row.
                Assert.False(CheckPlannerLogIns.LogInIsAlive(xConn, out xUser));
                Assert.Equal("Admin2", xUser);
            }
        }

        // Server Backup: a backup taken before a row is deleted brings the row back when restored.
        [Fact]
        public void ServerBackupRestoredBringsADeletedRowBack()
        {
            MBProject xPrj = CreateDatabases();
            using (SqlConnection xConn = OpenProject(xPrj))
                Holidays.AddRange(xConn, new List<Holiday> { new Holiday("20251002", "GJ", "Gandhi Jayanti") });

            // Restore takes the drive from a combo box's Text, so the server drive is passed in
            // that form.
            ComboBox xDrive = new ComboBox { Text = GVar.Path.ServerDrive };
            Directory.CreateDirectory(GVar.Path.ServerDrive + "BackUp");
            // BackUpSingle returns a message whose fixed prefix marks success and whose remainder
            // is the backup file path.
            string xMsg = DB.BackUpSingle(GVar.Path.ServerDrive + "BackUp", xPrj.xName);
            Assert.StartsWith("Back Up Saved to Server : ", xMsg);

            using (SqlConnection xConn = OpenProject(xPrj))
            {
                // The row is deleted after the backup, so the later count can come only from the
                // restore.
                new SqlCommand("DELETE FROM PTM_PrjHoliday", xConn).ExecuteNonQuery();
                Assert.Equal(0, Count(xConn, "SELECT COUNT(*) FROM PTM_PrjHoliday"));
            }

            TreeView xFiles = new TreeView();
            // The file name is cut from the message path; backslashes become forward slashes so
            // Path.GetFileName splits it whichever separator the message uses.
            string xFile = Path.GetFileName(xMsg.Substring("Back Up Saved to Server : ".Length).Replace('\\', '/'));
            // Restore reads the file from the selected tree node, so a node named after the file
            // is added and selected.
            xFiles.SelectedNode = xFiles.Nodes.Add(xFile, xFile);
            DB.Restore(xPrj.xName, xFiles, xDrive);

            using (SqlConnection xConn = OpenProject(xPrj))
                Assert.Equal(1, Count(xConn, "SELECT COUNT(*) FROM PTM_PrjHoliday WHERE xDate = '20251002'"));
        }

        // Selective Backup, type "999" (the Master tables): the tables go to an XML file, and the
        // file restores a user deleted since.
        [Fact]
        public void SelectiveBackupWritesMasterTablesToXmlAndRestoresThem()
        {
            CreateDatabases();
            // A random user name lets the later checks find exactly this test's row.
            string xName = "U" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            using (SqlConnection xCQM = new SqlConnection(GVar.ConnString.CQMaster))
            {
                xCQM.Open();
                Users.DownLoad(xCQM);
                // The new user is appended to all current users, and the whole list is written.
                List<MBUser> xUsers = Users.xGetList6All().ToList();
                xUsers.Add(new MBUser("990101", xName, "a@b.example", "-", "-", "-", "-", "pw"));
                Users.AddRange(xCQM, xUsers);

                // The "999" tables that xBackUpCQMasterData holds (for the others it shows "Error : Downloading Table").
                BackUpDataCQMaster xBU = new BackUpDataCQMaster();
                foreach (string xTB in new[] { "PTM_MyBookProject", "PTM_MyBookUser", "PTM_MyBookPrjUser" })
                    DB_BUSel.xBackUpCQMasterData(xCQM, xBU, xTB, new TreeView());
                string xFile = Path.Combine(Path.GetTempPath(), "CQMaster-" + xName + ".CQD");
                // The backup object is serialized to XML; finding the user's name in the file text
                // shows the user table was captured.
                PTMFunctions.xXmlSerialize(xBU, xFile);
                Assert.Contains(xName, File.ReadAllText(xFile));

                // The user is deleted only after the file exists, and a freshly deserialized copy
                // restores just PTM_MyBookUser, so the row can come only from the file.
                new SqlCommand("DELETE FROM PTM_MyBookUser WHERE xName = '" + xName + "'", xCQM).ExecuteNonQuery();
                BackUpDataCQMaster xRead = (BackUpDataCQMaster)PTMFunctions.xXmlDeserialize(new BackUpDataCQMaster(), xFile);
                DB_BUSel.xRestoreMBData(xCQM, xRead, "PTM_MyBookUser");
                Assert.Equal(1, Count(xCQM, "SELECT COUNT(*) FROM PTM_MyBookUser WHERE xName = '" + xName + "'"));
            }
        }

        // The log-in rules the console rests on: a wrong password is refused at Open, and a login
        // that is not sa cannot create a database.
        [Fact]
        public void WrongPasswordFailsAtOpenAndNonAdminCannotCreateDatabase()
        {
            CreateDatabases();
            // With the wrong password, Open must throw; building the connection is not enough to
            // fail.
            GVar.ConnString.Password = "wrong";
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.ServerMaster))
                Assert.ThrowsAny<SqlException>(() => xConn.Open());

            // The admin password is restored so a server log-in can be created for a fresh user.
            GVar.ConnString.Password = "admin";
            MBUser xUser = new MBUser("990102", "T" + Guid.NewGuid().ToString("N").Substring(0, 6), "-", "-", "-", "-", "-", "Pw#12345");
            using (SqlConnection xSer = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xSer.Open();
                Assert.True(LogIns.Create(xSer, xUser, new TreeNode(), false));
            }
            // Switching the shared log-in fields makes ServerMaster connect as the new user, and
            // CreateDB_Prj must then return false rather than throw. These fields stay changed
            // until the next CreateDatabases call resets them.
            GVar.ConnString.mUserName = xUser.xName;
            GVar.ConnString.Password = xUser.xPassword;
            using (SqlConnection xSer = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xSer.Open();
                Assert.False(TBStrs.CreateDB_Prj(xSer, "ADMNO" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(), new TreeNode()));
            }
        }
    }
}
