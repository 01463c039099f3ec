/*
 * Tests drive the admin console and the login forms without showing most of them: private controls
 * are fetched by field name through reflection, clicks are raised through the protected
 * Control.OnClick, and any message box a click opens is answered by a polling timer that also
 * collects its text. Most tests first call Admin(), which makes the databases once per class and
 * resets the global server credentials. Many tests then change shared statics such as
 * GVar.ConnString.DBName, GVar.ConnString.mUserName or GVar.Path, so each test sets what it needs
 * before acting. Results are checked either in memory or directly in the databases through Count
 * and LogsIn, each of which opens its own connection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DrareRel;
using Microsoft.Data.SqlClient;
using SmsPickup;
using SmtpPickup;
using Xunit;

namespace DaldaDex.Tests
{
    // The admin console's buttons (frmAdmin1, behind its key check: the form is made and never shown, so its
    // Load handler does not run; each button is clicked as the user clicks it) and FrmLogIn's password change.
    public class AdminConsoleTests
    {
        /// <summary>
        /// Instance members of any visibility, so the designer's private control fields and the
        /// protected OnClick are both found; static members are not searched.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Reads an instance field of the form by name and casts it to T. An unknown name makes
        /// GetField return null, so GetValue throws; a field of another type throws
        /// InvalidCastException.
        /// </summary>
        static T C<T>(object xF, string xName) { return (T)xF.GetType().GetField(xName, Any).GetValue(xF); }

        /// <summary>
        /// Setting Text raises the control's TextChanged handlers, as typing would.
        /// </summary>
        static void Set(Form xF, string xName, string xText) { C<Control>(xF, xName).Text = xText; }

        // A click on the button as the user makes it.
        static List<string> Click(Form xF, string xName)
        {
            // OnClick raises the button's Click handlers directly, without the visibility or focus
            // a real mouse click needs, which lets it run on a form that was never shown. An
            // exception in a handler comes back wrapped in TargetInvocationException.
            return Answer(() => typeof(Control).GetMethod("OnClick", Any).Invoke(C<Control>(xF, xName), new object[] { EventArgs.Empty }));
        }

        // Runs the job, answering each message box it shows with Yes (OK boxes too); returns their texts.
        static List<string> Answer(Action xJob)
        {
            // Texts are added in the order the boxes are found, so a caller can use Single() when
            // exactly one box is expected.
            List<string> xMsgs = new List<string>();
            // A Windows Forms timer ticks only while a message loop runs on this thread. A modal
            // message box runs such a loop, so the tick handler fires while the box is open; a job
            // that shows no box never lets it tick, and the list stays empty.
            using (Timer xT = new Timer { Interval = 50 })
            {
                // Every 50 ms the tick handler closes each visible box it finds.
                xT.Tick += (s, e) =>
                {
                    // Boxes are matched by the runtime type name MessageBoxForm. ToList takes a
                    // snapshot because closing a box changes Application.OpenForms during the
                    // loop.
                    foreach (Form xBox in Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // Every string field of the box, caption and message alike, is joined with
                        // spaces, so callers test the text with Contains or Trim rather than exact
                        // equality.
                        xMsgs.Add(string.Join(" ", xBox.GetType().GetFields(Any).Where(p => p.FieldType == typeof(string)).Select(p => p.GetValue(xBox))));
                        // Setting DialogResult on a modal form closes it. Yes is given even to
                        // boxes that offer only OK, so any Yes/No question the code asks is
                        // answered Yes.
                        xBox.DialogResult = DialogResult.Yes;
                    }
                };
                // The timer starts before the job so that a box opened at once is still answered.
                // Leaving the using block disposes the timer, which stops it before the texts are
                // returned.
                xT.Start();
                xJob();
            }
            return xMsgs;
        }

        // The databases (master, MyBook and a project) are made once for the class; each test logs in as the admin.
        static MBProject mPrj;
        /// <summary>
        /// Holds the server drive as it stood right after the databases were made, so Admin() can
        /// put it back after a test re-runs GVar.Path's static constructor.
        /// </summary>
        static string mServerDrive;
        /// <summary>
        /// Makes the databases lazily on the first call and returns the same project on every later
        /// call. DBName is not reset here, so tests that need the project database set it
        /// themselves.
        /// </summary>
        static MBProject Admin()
        {
            // The null check on mPrj is what makes the creation happen once for the class. The
            // drive is captured inside the same branch, immediately after creation.
            if (mPrj == null) { mPrj = AdminTests.CreateDatabases(); mServerDrive = GVar.Path.ServerDrive; }
            // The credentials are set on every call because several tests switch the global user
            // name to a test user while they run.
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            GVar.Path.ServerDrive = mServerDrive;
            return mPrj;
        }

        /// <summary>
        /// The prefix plus the first six hex digits of a new GUID, upper-cased. For example, "U"
        /// and a GUID starting 3f9a0c give "U3F9A0C". Random names keep tests from colliding in
        /// databases shared by the class.
        /// </summary>
        static string NewName(string xPrefix) { return xPrefix + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(); }

        // Users > Add Group, then Users > Add: the user, its login cq_<name> and its MyBook user.
        static MBUser AddUser(frmAdmin1 xF, string xMobile)
        {
            // The group gets a random name of its own, apart from the user's.
            Set(xF, "txtUserName", NewName("G"));
            Click(xF, "btnUserAddGrp");
            string xName = NewName("U");
            Set(xF, "txtUserName", xName);
            // The e-mail is derived from the user name, lower-cased, so each user has a unique
            // address.
            Set(xF, "txtUserEmail1", xName.ToLower() + "@mail.example");
            // Both mobile fields get the same value. Callers pass "-" when no SMS is expected, or
            // a real number when the test counts one message per field.
            Set(xF, "txtUserMobileNo1", xMobile);
            Set(xF, "txtUserMobileNo2", xMobile);
            Click(xF, "btnUserAdd");
            MBUser xU;
            // The user is read back by name to prove the Add click stored it. The returned record
            // carries the generated ID and password that later checks use.
            Assert.True(Users.xGetByName(xName, out xU));
            return xU;
        }

        static int Count(string xConnStr, string xSql, params object[] xArgs)
        {
            using (SqlConnection xConn = new SqlConnection(xConnStr))
            {
                xConn.Open();
                SqlCommand xCmd = new SqlCommand(xSql, xConn);
                for (int i = 0; i < xArgs.Length; i++) xCmd.Parameters.AddWithValue("@p" + i, xArgs[i]);
                return Convert.ToInt32(xCmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Tries to open a server connection with the given credentials and reports whether the
        /// server accepted them.
        /// </summary>
        static bool LogsIn(string xUser, string xPW)
        {
            // The current global credentials are saved so the finally block can put them back,
            // both after a successful open and after a refused one.
            string xName = GVar.ConnString.mUserName, xOld = GVar.ConnString.Password;
            GVar.ConnString.mUserName = xUser;
            GVar.ConnString.Password = xPW;
            // ServerMaster is read only after the swap, so the connection string carries the
            // credentials under test. Only a SqlException counts as a refused login; any other
            // exception reaches the test.
            try { using (SqlConnection xConn = new SqlConnection(GVar.ConnString.ServerMaster)) xConn.Open(); return true; }
            catch (SqlException) { return false; }
            finally { GVar.ConnString.mUserName = xName; GVar.ConnString.Password = xOld; }
        }

        // FrmLogIn > Reset (frmResetPW): a user changes the password of its own login by giving the old one.
        [Fact]
        public void UserChangesOwnPasswordWithTheOldOne()
        {
            // Logs in as the admin. The user is created through a fresh, never-shown admin form.
            Admin();
            MBUser xU = AddUser(new frmAdmin1(), "-");
            // The global user name is switched to the new user before the reset form is made. The
            // password the test enters below is that user's own.
            GVar.ConnString.mUserName = xU.xName;
            using (frmResetPW xF = new frmResetPW("PWD"))
            {
                // Unlike frmAdmin1, this form is shown, so its Load handler runs before the fields
                // are filled.
                xF.Show();
                Set(xF, "txtOldPW", xU.xPassword);
                Set(xF, "txtNewPW", "New#4321");
                Set(xF, "txtConfirmPW", "New#4321");
                // Single() fails unless the click shows exactly one box, and that box's text must
                // be the success message.
                Assert.Equal("Password Changed", Click(xF, "btnOK").Single().Trim());
            }
            // The admin credentials are restored before LogsIn runs, because LogsIn puts back
            // whatever was global when it was called.
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            // The new password must open a connection, and the old one must now be refused.
            Assert.True(LogsIn(xU.xName, "New#4321"));
            Assert.False(LogsIn(xU.xName, xU.xPassword));
        }

        // FrmLogIn > Document Manager as a server login that has no MyBook user (sa): the window closes, with
        // no error and no project picker.
        [Fact]
        public void DocumentManagerForALoginWithoutAUserClosesTheLogIn()
        {
            Admin();
            // Collects the type names of any modal windows that appear during the click.
            List<string> xSeen = new List<string>();
            using (FrmLogIn xF = new FrmLogIn())
            using (Timer xT = new Timer { Interval = 50 })
            {
                xF.Show();
                Set(xF, "txtUserName", "sa");
                Set(xF, "txtIPAddress", "127.0.0.1");
                // The port is left empty.
                Set(xF, "txtPort", "");
                Set(xF, "txtPW", "admin");
                xT.Tick += (s, e) =>
                {
                    foreach (Form xD in Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.Modal).ToList()) { xSeen.Add(xD.GetType().Name); xD.DialogResult = DialogResult.Cancel; }
                };
                xT.Start();
                // The click is raised directly, without Answer, so the timer above is the only
                // thing that closes dialogs.
                typeof(Control).GetMethod("OnClick", Any).Invoke(C<Control>(xF, "btnDocManager"), new object[] { EventArgs.Empty });
                // An empty list proves that no modal window opened: neither an error box nor a
                // project picker.
                Assert.Empty(xSeen);
                // The login form must have hidden or closed itself.
                Assert.False(xF.Visible);
            }
        }

        // Users > Reset Password: the new password logs in and goes by SMS (the gateway stand-in) to both mobiles.
        [Fact]
        public void ResetPasswordLogsInAndIsSentBySms()
        {
            Admin();
            // A unique temporary folder named "sms-" followed by eight hex digits, so only this
            // test's messages are counted.
            string xFolder = Path.Combine(Path.GetTempPath(), "sms-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // A local SMS receiver on the loopback address, listening on the port of the
            // SmsGateway URL from the application settings, that saves each received message as a
            // .sms file in the folder.
            SmsPickupServer xServer = new SmsPickupServer(IPAddress.Loopback, new Uri(ConfigurationManager.AppSettings["SmsGateway"]).Port, xFolder);
            xServer.Start();
            // The receiver is stopped in finally, so a failed assertion does not leave its port
            // bound for later tests.
            try
            {
                frmAdmin1 xF = new frmAdmin1();
                MBUser xU = AddUser(xF, "9876543210");
                Click(xF, "btnUserResetPW");
                // The record is read again by ID because the reset replaced the password; the copy
                // from AddUser still holds the old one.
                Users.xGetByID(xU.xID, out xU);
                Assert.True(LogsIn(xU.xName, xU.xPassword));
                string[] xSms = Directory.GetFiles(xFolder, "*.sms").Select(File.ReadAllText).ToArray();
                // Two files, one for each mobile field, since AddUser put the same number in both.
                Assert.Equal(2, xSms.Length);
                Assert.All(xSms, p => Assert.StartsWith("Phone: 9876543210", p));
                // Each message must name the user and carry the new password in the shown format,
                // which appends the password straight after "=" with no space.
                Assert.All(xSms, p => Assert.Contains("Your Login Username = " + xU.xName + " And Password =" + xU.xPassword, p));
            }
            finally { xServer.Stop(); }
        }

        // Re-Create Logins (LogIns.CreateAll) keeps the connected user's own login; its stored password still logs in.
        [Fact]
        public void RecreateLoginsKeepsTheStoredPasswordOfTheKeptLogin()
        {
            Admin();
            MBUser xU = AddUser(new frmAdmin1(), "-");
            // The password is saved before the logins are re-created, so it can be compared
            // afterwards.
            string xPW = xU.xPassword;
            using (SqlConnection xSer = new SqlConnection(GVar.ConnString.ServerMaster))
            using (SqlConnection xCQM = new SqlConnection(GVar.ConnString.CQMaster))
            {
                xSer.Open();
                xCQM.Open();
                // During CreateAll the global user name is the test user's, so that user is the
                // connected user whose login must be kept. Any confirmation boxes are answered
                // Yes.
                GVar.ConnString.mUserName = xU.xName;
                Answer(() => LogIns.CreateAll(xSer, xCQM, new TreeNode(), false));
                GVar.ConnString.mUserName = "sa";
                // With the admin restored, the users are reloaded from the master database so the
                // next lookup returns the stored values rather than the cached ones.
                Users.DownLoad(xCQM);
            }
            Users.xGetByID(xU.xID, out xU);
            // The stored password must be unchanged, and it must still open a connection.
            Assert.Equal(xPW, xU.xPassword);
            Assert.True(LogsIn(xU.xName, xU.xPassword));
        }

        // The admin console's log (CQLog), written again without a new start, goes to the same file with the lines
        // added since. Under Mono the folder C:\CQ_Projects\CQAdminLog\ is opened as C:/CQ_Projects/CQAdminLog.
        [Fact]
        public void AdminLogWrittenAgainKeepsItsFile()
        {
            // On a system that separates paths with '/', Path.Combine gives
            // C:/CQ_Projects/CQAdminLog, the folder form the existing comment describes.
            Directory.CreateDirectory(Path.Combine("C:", "CQ_Projects", "CQAdminLog"));
            // A unique log name, so the file read below can only have been written by this test.
            string xName = "Log_" + Guid.NewGuid().ToString("N");
            CQLog.xStartNew(xName);
            CQLog.xAddLine("first");
            // The file is written once, one more line is added, and it is written again with no
            // new xStartNew in between.
            CQLog.xWriteToFile();
            CQLog.xAddLine("second");
            CQLog.xWriteToFile();
            // The file is the log name plus ".csv" in the admin log folder. Finding "second" there
            // shows that the second write reached the same file.
            Assert.Contains("second", File.ReadAllText("C:\\CQ_Projects\\CQAdminLog\\" + xName + ".csv"));
        }

        // Users > Delete drops the user's login and its MyBook user; Users > Write Group writes the group's file into
        // the project folder the settings name (GVar.Path.Drive as the program starts).
        [Fact]
        public void DeletedUserLosesLoginAndGroupIsWrittenToTheProjectsFolder()
        {
            Admin();
            frmAdmin1 xF = new frmAdmin1();
            MBUser xU = AddUser(xF, "-");
            // Exactly one database principal named cq_ plus the user name must exist in MyBook
            // before the delete.
            Assert.Equal(1, Count(GVar.ConnString.MB, "SELECT COUNT(*) FROM sys.database_principals WHERE name = @p0", "cq_" + xU.xName));

            // Invoking the type initializer re-runs GVar.Path's static constructor, resetting its
            // folders to their start-up values. This is why Admin() restores ServerDrive on every
            // call.
            typeof(GVar.Path).TypeInitializer.Invoke(null, null); // the folders as the program starts with them
            // At start-up the drive is the first entry of the semicolon-separated CQProjectsDrives
            // setting.
            Assert.Equal(ConfigurationManager.AppSettings["CQProjectsDrives"].Split(';')[0], GVar.Path.Drive);
            Directory.CreateDirectory(GVar.Path.Drive);
            // The first three characters of the user's ID are passed in, and the write must report
            // success.
            Assert.True(Users.xWriteToFile(xU.xID.Substring(0, 3), false));
            // At least one MyBook_Users_*.csv file in the drive folder must hold the user's name
            // and first e-mail separated by a comma.
            Assert.Contains(Directory.GetFiles(GVar.Path.Drive, "MyBook_Users_*.csv").Select(File.ReadAllText), p => p.Contains(xU.xName + "," + xU.xEmailID1));

            // The delete runs through Answer, so its confirmation is answered Yes.
            Click(xF, "btnUserDelete");
            Assert.False(LogsIn(xU.xName, xU.xPassword));
            // Besides the refused login, the MyBook principal must now be gone: the count drops
            // from 1 to 0.
            Assert.Equal(0, Count(GVar.ConnString.MB, "SELECT COUNT(*) FROM sys.database_principals WHERE name = @p0", "cq_" + xU.xName));
        }

        // Projects > Add Default writes the five default groups again; the projects in them stay.
        [Fact]
        public void AddDefaultGroupsKeepsTheProjectsInThem()
        {
            Admin();
            frmAdmin1 xF = new frmAdmin1();
            // The first click makes the default groups, so the project tree has a first group to
            // select.
            Click(xF, "btnPrjAddDef");
            TreeView TV = C<TreeView>(xF, "TVProjects");
            TV.SelectedNode = TV.Nodes[0];
            string xName = NewName("P"), xID6;
            using (SqlConnection xCQM = new SqlConnection(GVar.ConnString.CQMaster))
            {
                xCQM.Open();
                // A project with a random name and a random code is added under the first group,
                // through the admin's master connection.
                Assert.True(Projects.xAddProject(xCQM, TV, TV.Nodes[0].Name, xName, new TextBox { Text = "Road" }, new TextBox { Text = NewName("C") }, out xID6));
            }
            // The second click writes the default groups again.
            Click(xF, "btnPrjAddDef");
            // The tree is read again after the second click, and the project's name must still
            // appear under the first group.
            Assert.Contains(xName, C<TreeView>(xF, "TVProjects").Nodes[0].Nodes.Cast<TreeNode>().Select(p => p.Text));
        }

        // Training > Create: each training user gets a mobile-app key of its own, so every set is made.
        [Fact]
        public void TrainingCreatesEveryUserWithItsOwnKey()
        {
            Admin();
            using (SqlConnection xCQM = new SqlConnection(GVar.ConnString.CQMaster))
            {
                xCQM.Open();
                // The default group and the project list are loaded before the form is made.
                Projects.xGetDefaultGrp(xCQM);
                Projects.DownLoad(xCQM);
            }
            frmAdmin1 xF = new frmAdmin1();
            // A count of 2 asks for two training users, which the asserts below look up as USER001
            // and USER002.
            Set(xF, "txtCount", "2");
            Click(xF, "btnTrainingCreatePrj");
            MBUser xU1, xU2;
            Assert.True(Users.xGetByName("USER001", out xU1));
            Assert.True(Users.xGetByName("USER002", out xU2));
            // The two users must have different first IMEI keys.
            Assert.NotEqual(xU1.xIMEINo1, xU2.xIMEINo1);
            // Rows and cells are zero-based, so this reads the first cell of the sheet's third
            // row, which must name the second user.
            Assert.Equal("USER002", C<DevExpress.XtraSpreadsheet.SpreadsheetControl>(xF, "SpShTraining").Document.Worksheets.ActiveWorksheet.Rows[2][0].Value.ToString());
        }

        // MyBook > Clear Deleted Data empties MyBook's xDel_ tables; Update Project DB > Force Log-Out ends the
        // log-ins of the checked project, whatever database was used last.
        [Fact]
        public void ClearDeletedDataAndForceLogOutActOnTheirDatabases()
        {
            MBProject xPrj = Admin();
            using (SqlConnection xMB = new SqlConnection(GVar.ConnString.MB))
            {
                xMB.Open();
                // A row is inserted and deleted in one batch; the next assert shows that the
                // delete leaves a copy in xDel_PTM_MyBookSS.
                new SqlCommand("INSERT INTO dbo.PTM_MyBookSS (xID, xName, xSeqNo) VALUES ('990', 'Gone', 1); DELETE FROM dbo.PTM_MyBookSS WHERE xID = '990'", xMB).ExecuteNonQuery();
            }
            Assert.NotEqual(0, Count(GVar.ConnString.MB, "SELECT COUNT(*) FROM dbo.xDel_PTM_MyBookSS"));
            frmAdmin1 xF = new frmAdmin1();
            Click(xF, "btnMBClrDeletedData");
            // The clear button must leave that table empty.
            Assert.Equal(0, Count(GVar.ConnString.MB, "SELECT COUNT(*) FROM dbo.xDel_PTM_MyBookSS"));

            // A planner login is registered in the project database, so there is a live login to
            // end.
            GVar.ConnString.DBName = xPrj.xName;
            string xUser;
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj)) { xConn.Open(); Assert.True(CheckPlannerLogIns.RegisterLogIn(xConn, out xUser)); }
            // The database is switched back to MyBook before the click, so the force log-out must
            // reach the project even though the last database used was another one.
            GVar.ConnString.DBName = GVar.mDBName_MyBook;
            // The update tree is built by hand: a vertical node with one checked child, keyed by
            // the project's ID and labelled with its name.
            C<TreeView>(xF, "TVUpdateMain").Nodes.Add("101", "Roads").Nodes.Add(xPrj.xID, xPrj.xName).Checked = true;
            // The expected text has two spaces before the colon, exactly as the message writes it.
            Assert.Contains(Click(xF, "btnUpdateForceLogout"), p => p.Contains("Users Forcefully Logged Out From  : " + xPrj.xName));
            GVar.ConnString.DBName = xPrj.xName;
            // Back in the project database, the registered login must no longer be alive.
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj)) { xConn.Open(); Assert.False(CheckPlannerLogIns.LogInIsAlive(xConn, out xUser)); }
        }

        // Project Status: the recipient tree shows MyBook's user subsets, and Send Mail mails the status sheet to
        // the checked users.
        [Fact]
        public void ProjectStatusMailGoesToTheCheckedSubsetUsers()
        {
            Admin();
            frmAdmin1 xF = new frmAdmin1();
            MBUser xU = AddUser(xF, "-");
            using (SqlConnection xMB = new SqlConnection(GVar.ConnString.MB))
            {
                xMB.Open();
                // Called on the MyBook connection before the subset rows are written.
                Users.UL_All(xMB);
                // A subset of the "User" type (201, which Check MyBook makes) with the user in it.
                SqlCommand xCmd = new SqlCommand("INSERT INTO dbo.PTM_MyBookSS (xID, xName, xSeqNo) VALUES ('201101', 'Site Team', 1), (@xID, '', 1)", xMB);
                // The member row's ID is the subset's ID followed by the user's ID, with an empty
                // name.
                xCmd.Parameters.AddWithValue("@xID", "201101" + xU.xID);
                xCmd.ExecuteNonQuery();
            }
            TabControl TC = C<TabControl>(xF, "TC");
            TC.SelectedTab = C<TabPage>(xF, "tabPrjStatus");
            // The handler is called directly with the tab control as sender, so the tab's filling
            // runs whether or not the unshown control raised the event itself.
            typeof(frmAdmin1).GetMethod("TC_SelectedIndexChanged", Any).Invoke(xF, new object[] { TC, EventArgs.Empty });
            // The subset node is keyed by its ID, and its child node is keyed by the user's ID and
            // labelled with the user's name.
            TreeNode xTeam = C<TreeView>(xF, "TVPrjStatusUserSS").Nodes["201101"];
            Assert.Equal(xU.xName, xTeam.Nodes[xU.xID].Text);

            string xFolder = Path.Combine(Path.GetTempPath(), "mail-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // Port 0 lets the system choose a free port; the receiver's actual port is read back
            // below.
            SmtpPickupServer xServer = new SmtpPickupServer(IPAddress.Loopback, 0, xFolder);
            xServer.Start();
            try
            {
                // The mail sender is pointed at the local receiver's port.
                GVar.Admin.CQEmailSender.xClientPortNo = xServer.Port;
                // DataFile is set to the same temporary folder, with a trailing slash.
                GVar.Path.DataFile = xFolder + "/";
                var xWS = C<DevExpress.XtraSpreadsheet.SpreadsheetControl>(xF, "SPSCPrjStatus").Document.Worksheets.ActiveWorksheet;
                // A minimal status sheet: a header row and one project row.
                xWS.Cells["A1"].Value = "Vertical"; xWS.Cells["B1"].Value = "Project Name";
                xWS.Cells["A2"].Value = "Roads"; xWS.Cells["B2"].Value = "ADM";
                // Checking the subset node selects its users as recipients.
                xTeam.Checked = true;
                Click(xF, "btnPrjStatusSendMail");
                // At least one saved .eml file must be addressed to the user's first e-mail and
                // contain "ProjectStatus-".
                Assert.Contains(Directory.GetFiles(xFolder, "*.eml").Select(File.ReadAllText), p => p.Contains("X-Receiver: " + xU.xEmailID1) && p.Contains("ProjectStatus-"));
            }
            finally { xServer.Stop(); }
        }

        // Server Backup > Back Up Users-Logins writes the users with their passwords and the project users into the
        // server backup folder.
        [Fact]
        public void UsersAndLoginsAreBackedUpToTheServerFolder()
        {
            Admin();
            frmAdmin1 xF = new frmAdmin1();
            MBUser xU = AddUser(xF, "-");
            string xPrjID;
            using (SqlConnection xCQM = new SqlConnection(GVar.ConnString.CQMaster))
            {
                xCQM.Open();
                Projects.xGetDefaultGrp(xCQM);
                Projects.DownLoad(xCQM);
                TreeView TV = new TreeView();
                Projects.xPopTV(TV, false);
                TV.SelectedNode = TV.Nodes[0];
                // The project is added under the first group of a tree filled from the freshly
                // loaded project list.
                Projects.xAddProject(xCQM, TV, TV.Nodes[0].Name, NewName("BU"), new TextBox(), new TextBox { Text = NewName("C") }, out xPrjID);
                // The list is loaded again so that it includes the new project before the user is
                // added to it.
                Projects.DownLoad(xCQM);
                PrjUsers.xAdd(xCQM, xPrjID, xU.xID);
            }
            ComboBox xDrive = C<ComboBox>(xF, "cmbSerBUServerDrive");
            // The drive combo gets the server drive as its only item and selects it, since the
            // form's Load handler never filled it.
            xDrive.Items.Add(GVar.Path.ServerDrive);
            xDrive.SelectedIndex = 0;
            // Exactly one box must appear, and its text names the backup file.
            string xMsg = Click(xF, "btnserBUUsersLogins").Single();
            // The path runs from the server drive to the end of the text, with backslashes turned
            // into slashes. If ServerDrive were "/srv/", a message ending
            // "/srv/BackUp\UsersLogins-1" would give "/srv/BackUp/UsersLogins-1". If the drive is
            // missing from the text, IndexOf returns -1 and Substring throws.
            string xFile = xMsg.Substring(xMsg.IndexOf(GVar.Path.ServerDrive)).Trim().Replace('\\', '/');
            Assert.StartsWith(GVar.Path.ServerDrive + "BackUp/UsersLogins-", xFile);
            // The file is read back as XML into the master backup type.
            BackUpDataCQMaster xBU = (BackUpDataCQMaster)PTMFunctions.xXmlDeserialize(new BackUpDataCQMaster(), xFile);
            // The backed-up user must carry the same password the database stores.
            Assert.Equal(xU.xPassword, xBU.xLstUsers.Single(p => p.xID == xU.xID).xPassword);
            Assert.Contains(xBU.xLstPrjUsers, p => p.xPrjID == xPrjID && p.xUserID == xU.xID);
        }

        // DataViewer1 > View Table Count lists the project's tables with their row counts.
        [Fact]
        public void ViewTableCountShowsTheRowsOfEachProjectTable()
        {
            MBProject xPrj = Admin();
            GVar.ConnString.DBName = xPrj.xName;
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                // Two holidays are stored, so the holiday table's count is known.
                Holidays.AddRange(xConn, new List<Holiday> { new Holiday("20250126", "RDay", "Republic Day"), new Holiday("20250815", "IDay", "Independence Day") });
            }
            frmAdmin1 xF = new frmAdmin1();
            Click(xF, "btnDataViewewr1ViewTableCount");
            var xWS = C<DevExpress.XtraSpreadsheet.SpreadsheetControl>(xF, "SpShDataViewer1").Document.Worksheets.ActiveWorksheet;
            int xRows = TBStrs.GetTables_Prj().Count;
            // Rows 1 to N, where N is the number of project tables, map each table name in column
            // 0 to its count in column 1. A repeated table name would make ToDictionary throw.
            Dictionary<string, string> xCounts = Enumerable.Range(1, xRows).ToDictionary(i => xWS.Rows[i][0].Value.ToString(), i => xWS.Rows[i][1].Value.ToString());
            Assert.Equal("2", xCounts["PTM_PrjHoliday"]);
            // A table the test never writes must show 0.
            Assert.Equal("0", xCounts["PTM_PrjShift"]);
        }

        // Deleted Data Viewer: a deleted preprocessing step (PTM_PrjSTPreProcDef) is listed whole under its deletion
        // time, its work front under the xSTType header as in the live viewer.
        [Fact]
        public void DeletedDataViewerListsADeletedPreprocessingStep()
        {
            MBProject xPrj = Admin();
            GVar.ConnString.DBName = xPrj.xName;
            string xID = NewName("PP");
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                // The row is inserted and then deleted by its random ID, producing one deletion
                // for the viewer to find.
                foreach (string xSql in new[] { "INSERT INTO dbo.PTM_PrjSTPreProcDef (xSeqNo,xId,xArg1,xStItemId,xCmdType,xWFID9,xUserId,xTimeStamp) VALUES ('1',@p0,'A1','ST1','CMD','101101101','u','t')", "DELETE FROM dbo.PTM_PrjSTPreProcDef WHERE xId = @p0" })
                {
                    SqlCommand xCmd = new SqlCommand(xSql, xConn);
                    xCmd.Parameters.AddWithValue("@p0", xID);
                    xCmd.ExecuteNonQuery();
                }
            }
            frmAdmin1 xF = new frmAdmin1();
            var xSp = C<DevExpress.XtraSpreadsheet.SpreadsheetControl>(xF, "SPSCDelDataViewer");
            // The form's mWS field is set by hand to the viewer sheet's active worksheet before
            // its handlers run.
            xF.GetType().GetField("mWS", Any).SetValue(xF, xSp.ActiveWorksheet);
            TreeView xPrjs = C<TreeView>(xF, "TVDelDataViewerProjects"), xTBs = C<TreeView>(xF, "TVDelDataViewerTables");
            // A projects root with the project as its selected child, keyed by the project ID.
            xPrjs.SelectedNode = xPrjs.Nodes.Add("101", "Projects").Nodes.Add(xPrj.xID, xPrj.xName);
            xTBs.SelectedNode = xTBs.Nodes.Add("PTM_PrjSTPreProcDef", "PTM_PrjSTPreProcDef");
            // The handler is called with null sender and args; it fills the table node with child
            // nodes.
            typeof(frmAdmin1).GetMethod("TVDelData_AfterSelect", Any).Invoke(xF, new object[] { null, null });
            // The last child node the handler added is selected.
            xTBs.SelectedNode = xTBs.Nodes["PTM_PrjSTPreProcDef"].Nodes.Cast<TreeNode>().Last();
            Click(xF, "btnDelDataViewerView");
            var xRow = xSp.Document.Worksheets.ActiveWorksheet.Rows[1];
            // The first data row must hold the deleted row's ID in column 0 and its work front in
            // column 5; column 6, the xSTType column, holds "-".
            Assert.Equal(xID, xRow[0].Value.ToString());
            Assert.Equal("101101101", xRow[5].Value.ToString());
            Assert.Equal("-", xRow[6].Value.ToString());
        }

        // DataViewer1 > View fills the sheet with the table of the selected node, as the table list names it.
        static void View(SqlConnection xConn, DevExpress.XtraSpreadsheet.SpreadsheetControl xSS, string xTBName)
        {
            // A one-node tree whose selected node is keyed and labelled with the table name.
            TreeView TV = new TreeView();
            TV.SelectedNode = TV.Nodes.Add(xTBName, xTBName);
            PopDataViewer.xLoad(xConn, TV, xSS, xSS.ActiveWorksheet);
        }

        // DataViewer1 > View shows each table whole on the one sheet: the file-read-format map, a cube test row with a
        // reading left empty (NULL), a bar chart row's item name; subsets shown after a wider table keep none of its cells.
        [Fact]
        public void ViewShowsEachTableWhole()
        {
            MBProject xPrj = Admin();
            GVar.ConnString.DBName = xPrj.xName;
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                new SqlCommand("INSERT INTO dbo.PTM_PrjFileReadFormatMap (xPhFormatID, xItemID) VALUES ('101', '101001')", xConn).ExecuteNonQuery();
                // The weight is NULL, to show that a row with an empty reading is still listed.
                new SqlCommand("INSERT INTO dbo.PTM_LabCubeTestDetail (xCubeTestID, xSrNo, xWeight, xCubeDensity, xMaxLoad, xStrength, xAvgStrength) VALUES (1, 1, NULL, 2.4, 540, 24, 24)", xConn).ExecuteNonQuery();
                Resources.IAddRange(xConn, new List<Resource> { new Resource("111101101", "Embankment") }, true);
                BarChartDefs.AddRange(new List<BarChartDef> { new BarChartDef("Earthwork", "101101101", "111101101", "L", 1) }, xConn);
                DevExpress.XtraSpreadsheet.SpreadsheetControl xSS = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                // One sheet is reused for all four views, so each view writes over the previous
                // one.
                var xWS = xSS.ActiveWorksheet;
                View(xConn, xSS, "PTM_PrjFileReadFormatMap");
                Assert.Equal("xPhFormatID", xWS.Rows[0][0].Value.ToString());
                Assert.Equal("101001", xWS.Rows[1][1].Value.ToString());
                View(xConn, xSS, "PTM_LabCubeTestDetail");
                Assert.Equal("xCubeTestID", xWS.Rows[0][0].Value.ToString());
                Assert.Equal("540", xWS.Rows[1][4].Value.ToString());
                View(xConn, xSS, "PTM_PrjBarChartDef1");
                // The bar chart row shows, in column 4, the name of the resource stored at the
                // start of the test.
                Assert.Equal("Embankment", xWS.Rows[1][4].Value.ToString());
                View(xConn, xSS, "PTM_PrjSS");
                Assert.Equal("xSeqNo", xWS.Rows[0][2].Value.ToString());
                // PTM_PrjSS shows xSeqNo in column 2, and column 3 must be empty although the
                // earlier, wider table filled it.
                Assert.True(xWS.Rows[0][3].Value.IsEmpty);
            }
        }

        // DataViewer1 > View of the consumption and internal transfer tables: a record whose rate, quantity or amount
        // is empty (NULL) is shown with its other values.
        [Fact]
        public void ViewShowsConsumptionAndTransferRecordsWithAnEmptyRate()
        {
            MBProject xPrj = Admin();
            GVar.ConnString.DBName = xPrj.xName;
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                // Both tables are created before rows go in; a throwaway node receives any log
                // entry.
                TBStrs.CreateTable(xConn, "", "PTM_MRNCon", new TreeNode());
                TBStrs.CreateTable(xConn, "", "PTM_InternalTransfer", new TreeNode());
                // The rate and the amount are NULL while the quantity and the remark are set.
                new SqlCommand("INSERT INTO dbo.PTM_MRNCon (xID, xRes, xRate, xQty, xAmount, xRemark) VALUES (71, 'R1', NULL, 3, NULL, 'No rate')", xConn).ExecuteNonQuery();
                new SqlCommand("INSERT INTO dbo.PTM_InternalTransfer (xID, xRes, xRate, xQty) VALUES (72, 'R1', 5, NULL)", xConn).ExecuteNonQuery();
                DevExpress.XtraSpreadsheet.SpreadsheetControl xSS = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                var xWS = xSS.ActiveWorksheet;
                View(xConn, xSS, "PTM_MRNCon");
                // Column 10 holds the quantity and column 18 the remark, so the NULL columns did
                // not stop the row from showing.
                Assert.Equal("3", xWS.Rows[1][10].Value.ToString());
                Assert.Equal("No rate", xWS.Rows[1][18].Value.ToString());
                View(xConn, xSS, "PTM_InternalTransfer");
                // The transfer row, whose quantity is NULL, must still appear with its ID.
                Assert.Equal("72", xWS.Rows[1][0].Value.ToString());
            }
        }

        // DataViewer1 > View of MyBook's PTM_MyBookPrjReCon shows that table's rows; the deleted data viewer shows a
        // deletion batch of it under that table's headers.
        [Fact]
        public void ViewShowsTheMyBookReconciliationTable()
        {
            Admin();
            using (SqlConnection xMB = new SqlConnection(GVar.ConnString.MB))
            {
                xMB.Open();
                new SqlCommand("INSERT INTO dbo.PTM_MyBookPrjReCon (xType, xDate, xSeqNo, xV1) VALUES ('Stock', '20240301', 1, 'Cement')", xMB).ExecuteNonQuery();
                DevExpress.XtraSpreadsheet.SpreadsheetControl xSS = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                TreeView TV = new TreeView();
                TV.SelectedNode = TV.Nodes.Add("PTM_MyBookPrjReCon", "PTM_MyBookPrjReCon");
                // The MyBook loader fills the sheet with the header in row 0 and the stored row
                // below it; column 4 is xV1.
                PopDataViewer.xLoadMB(xMB, TV, xSS, xSS.ActiveWorksheet);
                Assert.Equal("xType", xSS.ActiveWorksheet.Rows[0][0].Value.ToString());
                Assert.Equal("Cement", xSS.ActiveWorksheet.Rows[1][4].Value.ToString());
                TreeView TVDel = new TreeView();
                // A deletion batch node is labelled with a time stamp and a user, separated by " :
                // ".
                TVDel.SelectedNode = TVDel.Nodes.Add("PTM_MyBookPrjReCon", "PTM_MyBookPrjReCon").Nodes.Add("T", "2024-03-01 10:00:00.000 : u1");
                PopDelData.xLoadMB(xMB, TVDel, xSS, xSS.ActiveWorksheet);
                Assert.Equal("xType", xSS.ActiveWorksheet.Rows[0][0].Value.ToString());
                // The deleted data view uses the same headers and adds DelTimeStamp in column 17.
                Assert.Equal("DelTimeStamp", xSS.ActiveWorksheet.Rows[0][17].Value.ToString());
            }
        }

        // DataViewer1 > View of a MyBook table whose read fails (here on a database without it) leaves the sheet's update
        // batch as it was: an update the caller holds is not ended by the failed load.
        [Fact]
        public void ViewOfAMyBookTableThatCannotBeReadLeavesTheUpdateBatchAsItWas()
        {
            MBProject xPrj = Admin();
            // The project database is used, and the MyBook table names below are read through it.
            GVar.ConnString.DBName = xPrj.xName;
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                DevExpress.XtraSpreadsheet.SpreadsheetControl xSS = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                // The update batch is opened once here, and every load below must leave it open.
                xSS.BeginUpdate();
                foreach (string xTB in new[] { "PTM_MyBookComposition", "PTM_MyBookIDC", "PTM_MyBookProcessor", "PTM_MyBookUnit", "PTM_SAPResMap", "PTM_MyBookResource",
                    "PTM_MyBookRPResMap", "PTM_MyBookMeeting", "PTM_MyBookMeetingParticipants", "PTM_MyBookMeetingAttendees", "PTM_MyBookMeetingSentMails",
                    "PTM_MyBookMeetingAgenda", "PTM_MyBookMeetingMinutes", "PTM_MyBookAssignments", "PTM_MyBookAssignRemarks", "PTM_MyBookRelDate",
                    "PTM_MyBookMoAppPrjUser", "PTM_MyBookProject", "PTM_MyBookUser", "PTM_MyBookPrjUser", "PTM_MyBookSS", "PTM_MyBookPrjReCon" })
                {
                    TreeView TV = new TreeView();
                    TV.SelectedNode = TV.Nodes.Add(xTB, xTB);
                    // Any error box is answered, and the table name is passed as the assert
                    // message, so a failure names the table.
                    Answer(() => PopDataViewer.xLoadMB(xConn, TV, xSS, xSS.ActiveWorksheet));
                    Assert.True(xSS.Document.IsUpdateLocked, xTB);
                }
            }
        }

        // DataViewer1 > View of the task planning or item rate table whose read fails (here on a database without
        // it) tells the user so.
        [Fact]
        public void ViewOfATaskPlanningOrItemRateTableThatCannotBeReadShowsTheError()
        {
            Admin();
            using (SqlConnection xMB = new SqlConnection(GVar.ConnString.MB))
            {
                xMB.Open();
                DevExpress.XtraSpreadsheet.SpreadsheetControl xSS = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                foreach (string xTB in new[] { "PTM_PrjTaskPlanning", "PTM_PrjItemRate" })
                {
                    TreeView TV = new TreeView();
                    TV.SelectedNode = TV.Nodes.Add(xTB, xTB);
                    // The MyBook connection is used for project tables; at least one box shown
                    // must contain the table's name.
                    Assert.Contains(Answer(() => PopDataViewer.xLoad(xMB, TV, xSS, xSS.ActiveWorksheet)), m => m.Contains(xTB));
                }
            }
        }

        // D Viewer's task sheet (PopData.PopTaskAll) puts each value of a task under its own header.
        [Fact]
        public void TaskSheetValuesSitUnderTheirHeaders()
        {
            // A project database opened on its own; this test does not call Admin().
            using (SqlConnection xConn = new ProjectDB().Open())
            {
                Phases.AddRange(xConn, new List<Phase> { new Phase("101", "Plan", 101, "0"), new Phase("101101", "Road", 101, "1") });
                Assert.True(MultiTasks.UL_Single(xConn, "101101", new CQBClasses.Task("101101", "u1") { xID = "1", xDateFrom = "20240301", xDateTo = "20240331", xWFID9 = "101101101",
                    xItemID = "111101101", xKMtrFrom = "0+000", xKMtrTo = "0+400", xRDTo = 400, xSTId = "-", xCompositionName = "Default", xRemark = "Kerb left", xFixedDuration = 4 }));
                DevExpress.XtraSpreadsheet.SpreadsheetControl xSS = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                var xWS = xSS.ActiveWorksheet;
                PopData.PopTaskAll(xConn, xSS, xWS);
                // Searches columns 0 to 59 of the header row for the header text and returns the
                // value below it in row 1. Single throws if the header is missing or appears twice
                // in that range.
                Func<string, string> Under = h => xWS.Rows[1][Enumerable.Range(0, 60).Single(c => xWS.Rows[0][c].Value.ToString() == h)].Value.ToString();
                Assert.Equal("1", Under("xID"));
                Assert.Equal("Kerb left", Under("xRemark"));
                Assert.Equal("4", Under("xFixedDuration"));
            }
        }

        // Selective Backup of a project table listed under its own name (PTM_PrjKM1): backed up and restored.
        [Fact]
        public void SelectiveBackupTakesAndRestoresATableOfTheProjectList()
        {
            MBProject xPrj = Admin();
            GVar.ConnString.DBName = xPrj.xName;
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                // The KM table must appear in the project table list under its own name.
                Assert.Contains(TBStrs.GetTables_Prj(), p => p.xV2 == "PTM_PrjKM1");
                KMs.AddRangeAll(xConn, new List<KM> { new KM("101", 4), new KM("101", 5) });
                BackUpData xBU = new BackUpData();
                TreeView TVLog = new TreeView();
                // The backup must show no box and log "table : row count" in the tree.
                Assert.Empty(Answer(() => DB_BUSel.DLTBPrjData(xConn, ref xBU, "PTM_PrjKM1", TVLog)));
                Assert.Equal("PTM_PrjKM1 : 2", TVLog.Nodes[0].Text);
                // Writing an empty list empties the table, as the next count checks.
                KMs.AddRangeAll(xConn, new List<KM>());
                Assert.Equal(0, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_PrjKM1"));
                DB_BUSel.SelBURestorePrj(xConn, xBU, "PTM_PrjKM1");
            }
            // Counted on a fresh connection after the restore: both rows must be back.
            Assert.Equal(2, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_PrjKM1"));
        }

        // Selective Backup of the stage-wise major / minor item mappings, one stored with no sequence number:
        // every mapping is backed up and restored.
        [Fact]
        public void SelectiveBackupTakesAnItemMappingWithNoSeqNo()
        {
            MBProject xPrj = Admin();
            GVar.ConnString.DBName = xPrj.xName;
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                SGItemMajors.AddRange(xConn, new List<SGItemMajor> { new SGItemMajor("101", "111101101", "111101102", "-", 1, "Stage 1") });
                // This second mapping is inserted without xSeqNo.
                new SqlCommand("INSERT INTO dbo.PTM_PrjSGItemMinor (xID,xItemIDMajor,xItemIDMinor,xRemark,xWFSSName) VALUES ('102','111101101','111101103','-','Stage 1')", xConn).ExecuteNonQuery();
                BackUpData xBU = new BackUpData();
                TreeView TVLog = new TreeView();
                Assert.Empty(Answer(() => DB_BUSel.DLTBPrjData(xConn, ref xBU, "PTM_PrjSGItemMinor", TVLog)));
                // The log counts both mappings in the table.
                Assert.Equal("PTM_PrjSGItemMinor : 2", TVLog.Nodes[0].Text);
                // The table still holds both rows when the restore runs, and the count afterwards
                // must be 2.
                DB_BUSel.SelBURestorePrj(xConn, xBU, "PTM_PrjSGItemMinor");
            }
            Assert.Equal(2, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_PrjSGItemMinor"));
        }

        // Selective Backup of the data-collection definitions (PTM_PrjDCDef2): the backup file takes the lab
        // test definitions beside the RDC ones, and the log counts each.
        [Fact]
        public void SelectiveBackupOfDataCollectionDefinitionsTakesTheLabTestDefinitions()
        {
            MBProject xPrj = Admin();
            GVar.ConnString.DBName = xPrj.xName;
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                RDCDefs.AddRange(xConn, new List<RDCDef> { new RDCDef("101", 1, 0, 10, "-", "Site Forms", "-", 0, false) }, true);
                LabTestDefs.AddRange(xConn, new List<LabTestDef> { new LabTestDef("101", 1, 0, 10, "-", "Soil Tests", "-", 0, false), new LabTestDef("101101", 1, 0, 10, "-", "Moisture Content", "-", 0, false) }, true);
                BackUpData xBU = new BackUpData();
                TreeView TVLog = new TreeView();
                Assert.Empty(Answer(() => DB_BUSel.DLTBPrjData(xConn, ref xBU, "PTM_PrjDCDef2", TVLog)));
                // The log must hold one node per table, in order: one RDC definition, then two lab
                // test definitions.
                Assert.Equal(new[] { "PTM_PrjDCDef2 : 1", "PTM_PrjDCDef22 : 2" }, TVLog.Nodes.Cast<TreeNode>().Select(p => p.Text));
                string xFile = Path.GetTempFileName();
                frmAdmin1.xBinSerializeWithPath(xBU, xFile);
                // The binary file is read as text; finding the lab definition's name shows it was
                // serialized with the RDC data.
                Assert.Contains("Moisture Content", File.ReadAllText(xFile));
            }
        }

        // Selective Backup of the lab-test registers: restored, each test keeps the ID that its detail rows
        // and the ID lookups use.
        [Fact]
        public void SelectiveBackupRestoresLabTestsWithTheirIDs()
        {
            MBProject xPrj = Admin();
            GVar.ConnString.DBName = xPrj.xName;
            string[] xTBs = { "PTM_LabSpGWAforCAgg", "PTM_LabFDT", "PTM_LabFSIFinal", "PTM_LabComFElongation", "PTM_LabGSAFinal", "PTM_LabGSAFinalDetail", "PTM_LabSieveAna", "PTM_LabSoundnessofCement" };
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                LTAggBasketMethod xRec = new LTAggBasketMethod("1", "Km 12", "Quarry A", "Base", "20240301", "20240305", "AB", "CD", new List<LTAggBasketMethodDetail>(), "u1");
                // The ID is set by hand so the restored row can be found by it.
                xRec.xID = "240305101010000001";
                Assert.True(LTAggBasketMethods.UpLoadLst(xConn, new List<LTAggBasketMethod> { xRec }));
                Assert.True(LTFDTs.UpLoadLst(xConn, new List<LTFDT> { new LTFDT { xID = "250304101010123401", xSource = "Pit 1", xTestingDate = "20250304" } }));
                Assert.True(LTFSIFinals.UpLoadLst(xConn, new List<LTFSIFinal> { new LTFSIFinal { xID = "250304101010123402", xSampleNo = "1", xTestingDate = "20250304" } }));
                Assert.True(LTFIEIFinals.UpLoadLst(xConn, new List<LTFIEIFinal> { new LTFIEIFinal { xID = "250304101010123403", xSource = "Quarry", xTestingDate = "20250304" } }));
                Assert.True(LTGSAFinals.UpLoadLst(xConn, new List<LTGSAFinal> { new LTGSAFinal("Pit 2", "Quarry", "Soil", "500", "03.03.2025", "20250304", "Lab1", new List<LTGSAFinalDetail>(), "-") { xID = "250304101500123401" } }));
                Assert.True(LTGSAFinals.UpLoadDetails(xConn, new List<LTGSAFinalDetail> { new LTGSAFinalDetail("250304101500123401", "75", 12.5, 2.5, 2.5, 97.5, "-", "-") }));
                LTSieveAnlysiss.UpLoadLst(xConn, new List<LTSieveAnlysis> { new LTSieveAnlysis { xID = "240307103045123401", xSourceMaterial = "Quarry", xLocation = "CH 1+200", xTestingDate = "20240307", xSamplingDate = "06-03-2024", xAggType = "20mm" } });
                LTSoundnessofCements.UpLoadLst(xConn, new List<LTSoundnessofCement> { new LTSoundnessofCement("28", "Brand", "OPC 53", "10", "20240306", "20240307", new List<LTSoundnessofCementDetail>(), "u1") { xID = "240307103045123402" } });
                BackUpData xBU = new BackUpData();
                TreeView TVLog = new TreeView();
                // All tables are backed up into one BackUpData, then each is restored from it;
                // neither step may show a box.
                foreach (string xTB in xTBs) Assert.Empty(Answer(() => DB_BUSel.DLTBPrjData(xConn, ref xBU, xTB, TVLog)));
                foreach (string xTB in xTBs) Assert.Empty(Answer(() => DB_BUSel.SelBURestorePrj(xConn, xBU, xTB)));
                // The GSA results and their details are loaded into memory so they can be read
                // back below.
                LTGSAFinals.DownLoadAll(xConn);
                LTGSAFinals.DownLoadDetailsAll(xConn);
            }
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_LabSpGWAforCAgg WHERE xID = @p0", "240305101010000001"));
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_LabFDT WHERE xID = @p0", "250304101010123401"));
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_LabFSIFinal WHERE xID = @p0", "250304101010123402"));
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_LabComFElongation WHERE xID = @p0", "250304101010123403"));
            // The single GSA result's ID must still find its single detail row, sieve size 75.
            Assert.Equal("75", LTGSAFinals.xGetListDetailsByID(LTGSAFinals.xGetList().Single().xID).Single().xSieveSize);
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_LabSieveAna WHERE xID = @p0", "240307103045123401"));
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_LabSoundnessofCement WHERE xID = @p0", "240307103045123402"));
        }

        // Selective Backup of PTM_PrjMoIPC on a machine whose culture writes a decimal comma: the IPC
        // line with fractions is backed up and restored.
        [Fact]
        public void SelectiveBackupRestoresIPCLinesUnderADecimalCommaCulture()
        {
            MBProject xPrj = Admin();
            GVar.ConnString.DBName = xPrj.xName;
            // The thread's culture is saved so finally can restore it even if an assertion fails.
            CultureInfo xCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
                {
                    xConn.Open();
                    MoIPCs.AddRange(xConn, new List<MoIPC> { new MoIPC("SCW 1.01", "Clearing and grubbing", "102101", 4.5, 100, 450, 20, 90, 12.5, 56.25) { xMonth6 = "202208" } });
                    // The culture is switched after the row is written, so only the backup and the
                    // restore run under decimal commas.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    BackUpData xBU = new BackUpData();
                    TreeView TVLog = new TreeView();
                    Assert.Empty(Answer(() => DB_BUSel.DLTBPrjData(xConn, ref xBU, "PTM_PrjMoIPC", TVLog)));
                    Assert.Equal("PTM_PrjMoIPC : 1", TVLog.Nodes[0].Text);
                    Assert.Empty(Answer(() => DB_BUSel.SelBURestorePrj(xConn, xBU, "PTM_PrjMoIPC")));
                }
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = xCulture; }
            // The query's 4.5 and 56.25 are T-SQL literals, so they are read the same way whatever
            // the thread's culture.
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_PrjMoIPC WHERE xUnitRate = 4.5 AND xIPCAmt = 56.25"));
        }

        // Selective Backup's restore of the bar chart definitions and their details, whose insert the database
        // refuses (here a unique name index meeting two rows of one name): the stored rows stay.
        [Fact]
        public void SelectiveBackupRestoreRefusedKeepsTheStoredBarCharts()
        {
            MBProject xPrj = Admin();
            GVar.ConnString.DBName = xPrj.xName;
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                BarChartDefs.AddRange(new List<BarChartDef> { new BarChartDef("Kerb", "101101101", "111101101", "L", 1) }, xConn);
                BarChartDefDtls.AddRange(new List<BarChartDefDtl> { new BarChartDefDtl { xName = "Kerb", xPhaseID = "101101", xCHInt = 10, xSegLen = 250 } }, xConn);
                // Unique indexes on xName make the restore's insert fail when the backup holds two
                // rows with the same name.
                new SqlCommand("CREATE UNIQUE INDEX IX_BCDef ON dbo.PTM_PrjBarChartDef1 (xName)", xConn).ExecuteNonQuery();
                new SqlCommand("CREATE UNIQUE INDEX IX_BCDefDtl ON dbo.PTM_PrjBarChartDefDtl (xName)", xConn).ExecuteNonQuery();
                try
                {
                    BackUpData xBU = new BackUpData();
                    BarChartDef xD = new BarChartDef("Wall", "101101101", "111101102", "R", 2);
                    BarChartDefDtl xDD = new BarChartDefDtl { xName = "Wall", xPhaseID = "101101", xCHInt = 20, xSegLen = 500 };
                    // Each list holds the same definition twice, so the insert hits the unique
                    // index.
                    xBU.xLstBarChartDef = new List<BarChartDef> { xD, xD };
                    xBU.xLstBarChartDefDtl = new List<BarChartDefDtl> { xDD, xDD };
                    Answer(() => DB_BUSel.SelBURestorePrj(xConn, xBU, "PTM_PrjBarChartDef1"));
                    Answer(() => DB_BUSel.SelBURestorePrj(xConn, xBU, "PTM_PrjBarChartDefDtl"));
                }
                finally
                {
                    // The indexes are dropped in finally so later tests in the shared database see
                    // the tables without them.
                    new SqlCommand("DROP INDEX IX_BCDef ON dbo.PTM_PrjBarChartDef1", xConn).ExecuteNonQuery();
                    new SqlCommand("DROP INDEX IX_BCDefDtl ON dbo.PTM_PrjBarChartDefDtl", xConn).ExecuteNonQuery();
                }
            }
            // The stored Kerb rows must still be there after the refused restore.
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_PrjBarChartDef1 WHERE xName = 'Kerb'"));
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_PrjBarChartDefDtl WHERE xName = 'Kerb'"));
        }

        // Selective Backup's restore of holidays, structure types and mail requests, whose insert the
        // database refuses (here a unique index meeting two rows of one key): the stored rows stay,
        // and the structure types' upload says it failed.
        [Fact]
        public void SelectiveBackupRestoreRefusedKeepsTheStoredHolidaysStructureTypesAndMailRequests()
        {
            MBProject xPrj = Admin();
            GVar.ConnString.DBName = xPrj.xName;
            // Each entry is the text that follows CREATE UNIQUE INDEX.
            string[] xIndexes = { "IX_Hol ON dbo.PTM_PrjHoliday (xShrtDesc)", "IX_STType ON dbo.PTM_PrjSTType (xCode)", "IX_EMailReq ON dbo.PTM_SendEMailReq (xId)" };
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                Holidays.AddRange(xConn, new List<Holiday> { new Holiday("20250126", "RDay", "Republic Day") });
                STTypes.AddRange(xConn, new List<STType> { new STType("201", "CUL01", "CULVERT", "-", 1) });
                SendEMailReqs.AddRange(xConn, new List<SendEMailReq> { new SendEMailReq { xId = "M1", xSubject = "DPR", xDate = "20250126" } });
                foreach (string xIX in xIndexes) new SqlCommand("CREATE UNIQUE INDEX " + xIX, xConn).ExecuteNonQuery();
                try
                {
                    BackUpData xBU = new BackUpData();
                    Holiday xH = new Holiday("20250815", "IDay", "Independence Day");
                    STType xT = new STType("202", "BRG01", "BRIDGE", "-", 2);
                    SendEMailReq xM = new SendEMailReq { xId = "M2", xSubject = "RFI", xDate = "20250815" };
                    xBU.xLstHoliday = new List<Holiday> { xH, xH };
                    xBU.xLstSTType = new List<STType> { xT, xT };
                    xBU.xLstSendEMailReq = new List<SendEMailReq> { xM, xM };
                    foreach (string xTB in new[] { "PTM_PrjHoliday", "PTM_PrjSTType", "PTM_SendEMailReq" })
                        Answer(() => DB_BUSel.SelBURestorePrj(xConn, xBU, xTB));
                    // With the index still in place, the structure types' upload must report
                    // failure.
                    Assert.False(STTypes.UpLoadAll(xConn));
                }
                finally
                {
                    // Each entry is cut before " (" to build the DROP statement. "IX_Hol ON
                    // dbo.PTM_PrjHoliday (xShrtDesc)" gives "DROP INDEX IX_Hol ON
                    // dbo.PTM_PrjHoliday".
                    foreach (string xIX in xIndexes) new SqlCommand("DROP INDEX " + xIX.Substring(0, xIX.IndexOf(" (")), xConn).ExecuteNonQuery();
                }
            }
            // Each table must still hold its one stored row.
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_PrjHoliday WHERE xShrtDesc = 'RDay'"));
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_PrjSTType WHERE xCode = 'CUL01'"));
            Assert.Equal(1, Count(GVar.ConnString.CQPrj, "SELECT COUNT(*) FROM dbo.PTM_SendEMailReq WHERE xId = 'M1'"));
        }
    }
}
