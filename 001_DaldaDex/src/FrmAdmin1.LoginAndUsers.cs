/*
 * Handles the admin form's login setup and user administration. It saves and restores connection
 * choices for each server type in the per-user application registry key, checks or creates the
 * CQMaster database and loads its tables into memory, recreates SQL logins, reads and writes the
 * MyBook release date, and adds, updates, deletes and mails users. Shared state lives in
 * CQBClasses.GVar.ConnString and GVar.Path: the radio buttons, drive combo and tree selection set
 * these before handlers build SqlConnection objects from those strings. The add, update, delete
 * and reset handlers set mIsPrjUserDirty, while mUserID6 and mDate carry the last selected user
 * and calendar date between handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public partial class frmAdmin1 : Form
    {
        #region BD_Data
        /// <summary>
        /// Writes the current login fields to the registry under separate Azure and non-Azure key
        /// names, so switching server type later restores each type's own values through
        /// xGetSettings. Any registry error is swallowed.
        /// </summary>
        private void xSaveSettings()
        {
            try
            {
                // The server type comes from GVar, which the radio handlers and xGetSettings keep
                // current, not from the radio buttons themselves.
                string xSN = CQBClasses.GVar.ConnString.xServerName;
                string xRPwd = "0";
                // The flag is stored as the string "0" or "1", which is the form xGetSettings
                // compares against.
                if (chkPwdRemember.Checked) xRPwd = "1"; 
                Application.UserAppDataRegistry.SetValue("RememberPwd", xRPwd);
                if (xSN == "Azure")
                {
                    Application.UserAppDataRegistry.SetValue("AZAdminName", txtAdminLoginAName.Text);
                    // When remembering is off, an empty string is written rather than the key
                    // being removed, so xGetSettings then loads an empty password instead of its
                    // "admin" default.
                    if (xRPwd == "1") Application.UserAppDataRegistry.SetValue("AZAdminPWD", txtAdminLoginPWD.Text);
                    else Application.UserAppDataRegistry.SetValue("AZAdminPWD", "");
                }
                else
                {
                    // Only the non-Azure branch stores the server address and drive, because those
                    // controls are hidden for Azure.
                    Application.UserAppDataRegistry.SetValue("NonAZAdminIP", txtLoginIP.Text);
                    Application.UserAppDataRegistry.SetValue("NonAZAdminName", txtAdminLoginAName.Text);
                    Application.UserAppDataRegistry.SetValue("NonAZDBDrive", CmbAdminLogInDrive.Text);
                    if (xRPwd == "1") Application.UserAppDataRegistry.SetValue("NonAZAdminPWD", txtAdminLoginPWD.Text);
                    else Application.UserAppDataRegistry.SetValue("NonAZAdminPWD", "");
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Restores the server type from the registry, pushes it into GVar, then fills the login
        /// fields and toggles control visibility for that type, using default values when a key is
        /// missing. Exceptions are swallowed, so a failure part way through leaves the remaining
        /// fields as they were.
        /// </summary>
        private void xGetSettings()
        {
            try
            {
                // A missing AdminServerType yields an empty string, which falls through to the
                // non-Azure branch.
                string xSN = Application.UserAppDataRegistry.GetValue("AdminServerType", "").ToString();
                CQBClasses.GVar.ConnString.xServerName = xSN;
                // Only turns the checkbox on; a stored "0" leaves its current state unchanged.
                if (Application.UserAppDataRegistry.GetValue("RememberPwd", "0").ToString() == "1") chkPwdRemember.Checked = true;
                if (xSN == "Azure")
                {
                    txtLoginIP.Visible = false;
                    txtAdminLoginAName.Text = Application.UserAppDataRegistry.GetValue("AZAdminName", "sa").ToString();
                    txtAdminLoginPWD.Text = Application.UserAppDataRegistry.GetValue("AZAdminPWD", "admin").ToString();
                    // The guard means the radio handler, which calls back into this method, only
                    // runs again when the button is not yet checked; on that second pass it is
                    // checked, so the calls do not recurse.
                    if (!rbtnAdminLAzure.Checked) rbtnAdminLAzure.Checked = true;
                    lblServerDrive.Visible = false;
                    CmbAdminLogInDrive.Visible = false;
                }
                else
                {
                    txtLoginIP.Visible = true;
                    txtLoginIP.Text = Application.UserAppDataRegistry.GetValue("NonAZAdminIP", "localhost").ToString();
                    txtAdminLoginAName.Text = Application.UserAppDataRegistry.GetValue("NonAZAdminName", "sa").ToString();
                    txtAdminLoginPWD.Text = Application.UserAppDataRegistry.GetValue("NonAZAdminPWD", "admin").ToString();
                    if (!rbtnAdminLNonAzure.Checked) rbtnAdminLNonAzure.Checked = true;
                    lblServerDrive.Visible = true;
                    CmbAdminLogInDrive.Visible = true;
                    // DBID holds the Name of a database node saved by TVDBAdminLogIn_AfterSelect;
                    // its first three characters are the Name of the parent node.
                    string xStr = Application.UserAppDataRegistry.GetValue("DBID", "").ToString();
                    // For example, a DBID of "ABC001" looks up parent "ABC" and then child
                    // "ABC001". A DBID shorter than three characters makes Substring throw, and
                    // the empty catch leaves the selection unchanged.
                    TreeNode xNode = TVAdminLogIn.Nodes[xStr.Substring(0, 3)];
                    // A missing parent or child gives null and the selection is simply not
                    // changed.
                    if (xNode != null) xNode = xNode.Nodes[xStr];
                    if (xNode != null) TVAdminLogIn.SelectedNode = xNode;

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Ensures the CQMaster database exists, creates or checks its tables and triggers, loads
        /// every related table into memory, and fills TVAdminLogIn with projects. Each step is
        /// written both to the CQLog file and as nodes under a "CQMaster DB" entry in TVLogAdmin.
        /// Returns false on creation failure or any exception, which is shown in a message box.
        /// </summary>
        private bool CheckAndDL_CQMasterDB()
        {
            SqlConnection dbCQMConn = new SqlConnection();
            SqlConnection dbSerMasterConn = new SqlConnection();
            try
            {
                dbCQMConn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
                dbSerMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);
                // The existence check and the CREATE DATABASE run against the server's master
                // connection, because CQMaster may not exist yet and its own connection could not
                // open.
                dbSerMasterConn.Open();
                // These xV2 values are passed to both the table check and the trigger check below.
                List<string> xLst = TBStrs.GetTables_Master().Select(p => p.xV2).ToList();
                CQLog.xStartNew("Check Master Project_" + DateTime.Now.ToString("yyyyMMddHHmmss_CQL"));
                TreeNode xNode = TVLogAdmin.Nodes.Add("CQMaster DB");
                CQLog.xAddLine("CQMaster DB");
                if (!TBStrs.CheckDBExists(dbSerMasterConn, CQBClasses.GVar.mDBName_Master))
                {
                    // The database is placed on GVar.Path.ServerDrive, which the drive combo sets.
                    if (!TBStrs.CreateDB_CQMaster(dbSerMasterConn, CQBClasses.GVar.Path.ServerDrive))
                    {
                        CQLog.xAddLine("Error Creating CQMaster DB");
                        xNode.Nodes.Add("Error Creating CQMaster DB");
                        // The cursor is reset here because the normal path does not change it in
                        // this method.
                        this.Cursor = Cursors.Default;
                        return false;
                    }
                    else { CQLog.xAddLine("CQMaster DB Created"); xNode.Nodes.Add("CQMaster DB Created"); }
                }
                // The master connection is closed before CQMaster is opened; from here on every
                // call uses the CQMaster connection.
                dbSerMasterConn.Close();
                dbCQMConn.Open();
                // Tables are checked and created before any DownLoad call reads from them.
                TBStrs.CheckAndCreateTables_CQMaster(dbCQMConn, xLst, xNode);
                TBStrs.CheckDelTriggers(dbCQMConn, xLst);
                DBRoles.DownLoad();
                Projects.DownLoad(dbCQMConn);
                Users.DownLoad(dbCQMConn);
                DBRoleRights.DownLoad(dbCQMConn, false);
                PrjUsers.DownLoad(dbCQMConn);
                AssignPrjRoles.DownLoad(dbCQMConn, false);
                AssignMBRoles.DownLoad(dbCQMConn, false);
                // Invalid users are cleared only after users, project users and role assignments
                // have all been loaded.
                PrjUsers.xClearInvalidUsers(dbCQMConn);
                AssignMBRoles.xClearInvalidUsers(dbCQMConn);

                // The project tree is filled last, from the downloaded project data; it is the
                // tree whose selection sets GVar.ConnString.DBName.
                Projects.xPopTV(TVAdminLogIn, false);
                xNode.Nodes.Add("CQMaster DB Data Downloaded");
                CQLog.xAddLine("CQMaster DB Data Downloaded");
                return true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
            finally
            {
                // The log file is written on success, failure and exception alike.
                dbCQMConn.Close();
                CQLog.xWriteToFile();
            }
        }
        /// <summary>
        /// Selecting a database node sets the target database name and remembers the node so
        /// xGetSettings can reselect it on the next start.
        /// </summary>
        private void TVDBAdminLogIn_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVAdminLogIn.SelectedNode == null) return;
                // Level 0 nodes are the grouping parents, not databases, so selecting them changes
                // nothing.
                if (TVAdminLogIn.SelectedNode.Level == 0) return;
                // The node text, trimmed and upper-cased, becomes the database name used by later
                // connection strings.
                CQBClasses.GVar.ConnString.DBName = TVAdminLogIn.SelectedNode.Text.Trim().ToUpper();
                // The Name, not the text, is stored, because xGetSettings looks nodes up by key.
                Application.UserAppDataRegistry.SetValue("DBID", TVAdminLogIn.SelectedNode.Name);
            }
            catch { }
        }
        /// <summary>
        /// The chosen drive becomes GVar.Path.ServerDrive, the location passed to
        /// CreateDB_CQMaster.
        /// </summary>
        private void CmbAdminLogInDrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.GVar.Path.ServerDrive = CmbAdminLogInDrive.Text;
                // This is stored under "DBDrive", a different key from the "NonAZDBDrive" that
                // xSaveSettings writes.
                Application.UserAppDataRegistry.SetValue("DBDrive", CmbAdminLogInDrive.Text);
            }
            catch { }
        }
        private void CmbAdminLoginSerName_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion BD_Data

        #region Button Click
        /// <summary>
        /// After confirmation, recreates all logins and then copies project-user data into MyBook,
        /// logging to TVLogAdmin and a new CQLog file.
        /// </summary>
        private void btnReCreateLogin_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Recreating Logins , You Will Have To Reprocess MyBook And All Projects ", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) return;
            SqlConnection dbCQMConn = new SqlConnection();
            SqlConnection dbSerMasterConn = new SqlConnection();
            SqlConnection dbMyBookConn = new SqlConnection();
            this.Cursor = Cursors.WaitCursor;
            try
            {

                dbCQMConn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
                dbSerMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);
                dbMyBookConn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
                TVLogAdmin.Nodes.Clear();
                CQLog.xStartNew("ReCreate Login_" + DateTime.Now.ToString("yyyyMMddHHmmss_CQL"));
                TreeNode xNode = TVLogAdmin.Nodes.Add("Create LogIns ");
                CQLog.xAddLine("Create Logins");
                dbSerMasterConn.Open();
                dbCQMConn.Open();
                // CreateAll needs both the server master connection and CQMaster open; the
                // checkbox decides whether mail is sent.
                LogIns.CreateAll(dbSerMasterConn, dbCQMConn, xNode, ChkAdminLoginSendEMail.Checked);
                dbMyBookConn.Open();
                // MyBook is opened only after the logins exist, since the copy that follows comes
                // after login creation.
                xCopyPrjUserDataToMB(dbMyBookConn);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                // All three connections are closed here whether or not each one was opened.
                dbCQMConn.Close();
                dbSerMasterConn.Close();
                dbMyBookConn.Close();
                this.Cursor = Cursors.Default;
                CQLog.xWriteToFile();
            }
        }
        /// <summary>
        /// Runs DB.CheckMyBook with the TVLogAdmin tree and the send-mail setting. Any exception
        /// message is added as a root node of TVLogAdmin, and the first root node is then expanded.
        /// </summary>
        private void btnAdminLoginChkMyBook_Click(object sender, EventArgs e)
        {
            SqlConnection dbMyBookConn = new SqlConnection();
            SqlConnection dbSerMasterConn = new SqlConnection();
            try
            {
                dbMyBookConn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
                dbSerMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);
                this.Cursor = Cursors.WaitCursor;
                DB.CheckMyBook(TVLogAdmin, ChkAdminLoginSendEMail.Checked);
                dbMyBookConn.Open();
                dbSerMasterConn.Open();
            }
            catch (Exception ex) { this.Cursor = Cursors.Default; TVLogAdmin.Nodes.Add(ex.Message); }
            finally
            {
                dbMyBookConn.Close();
                dbSerMasterConn.Close();
                this.Cursor = Cursors.Default;
            }
            // Runs outside the try, after the cursor has been reset.
            TVLogAdmin.Nodes[0].Expand();
        }
        #endregion Butoon Click

        #region Date
        /// <summary>
        /// Double-clicking shows the calendar. When the text parses as dd.MM.yyyy, the calendar is
        /// preset to that date; otherwise it keeps its previous date.
        /// </summary>
        private void txtAdminLoginRelDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime xDate;
                if (DateTime.TryParseExact(txtAdminLoginRelDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xDate)) xCalender.SetDate(xDate);
                xCalender.Visible = true;
            }
            catch { }
        }
        /// <summary>
        /// Saves mDate, the last date picked in the calendar, as the MyBook release date. The
        /// background turns green on success and dark red when SetRelDate returns false.
        /// </summary>
        private void btnAdminLoginSetRelDate_Click(object sender, EventArgs e)
        {
            SqlConnection dbMyBookConn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            try
            {
                dbMyBookConn.Open();
                // mDate is changed only by xCalender_DateSelected, so a date typed straight into
                // the text box is not what gets saved.
                string xD = mDate.ToString("yyyyMMdd");
                // The date goes as an eight-digit yyyyMMdd string, with "-" as the second
                // argument.
                if (MyBookRelDates.SetRelDate(dbMyBookConn, xD, "-"))
                    txtAdminLoginRelDate.BackColor = Color.FromArgb(0, 200, 0);
                else
                    txtAdminLoginRelDate.BackColor = Color.FromArgb(100, 0, 0);
            }
            catch { }
            finally { dbMyBookConn.Close(); }
        }

        /// <summary>
        /// Reads the stored release date as a number and shows it in dd.MM.yyyy form through
        /// CalenderDays.DBToDotDate. mDate is not updated, so Set after Get saves the last calendar
        /// pick, not the loaded value.
        /// </summary>
        private void btnAdminLoginGetRelDate_Click(object sender, EventArgs e)
        {
            SqlConnection dbMyBookConn = new SqlConnection();
            try
            {
                dbMyBookConn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
                dbMyBookConn.Open();
                double xD = 0;
                if (MyBookRelDates.xGetRelDate(dbMyBookConn, out xD))
                {
                    txtAdminLoginRelDate.Text = CalenderDays.DBToDotDate(xD.ToString());
                }
            }
            catch { }
            finally { dbMyBookConn.Close(); }
        }
        /// <summary>
        /// Hides the calendar and keeps the picked date in two forms: mDate for saving and dotted
        /// text for display.
        /// </summary>
        private void xCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalender.Visible = false;
                mDate = xCalender.SelectionStart;
                txtAdminLoginRelDate.Text = xCalender.SelectionStart.ToString("dd.MM.yyyy");
            }
            catch
            { }
        }
        #endregion Date


        /// <summary>
        /// Switching to Azure hides the drive and address controls, records the choice in the
        /// registry and reloads that type's saved fields.
        /// </summary>
        private void rbtnAdminLAzure_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnAdminLAzure.Checked)
                {
                    CQBClasses.GVar.ConnString.xServerName = "Azure";
                    lblServerDrive.Visible = false;
                    CmbAdminLogInDrive.Visible = false;
                    lblIPAddress.Visible = false;
                    txtLoginIP.Visible = false;
                    // The registry value must be written before xGetSettings, because that method
                    // reads the server type back from it.
                    Application.UserAppDataRegistry.SetValue("AdminServerType", "Azure");
                    xGetSettings();
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirror of the Azure handler: shows the drive and address controls and loads the
        /// non-Azure settings.
        /// </summary>
        private void rbtnAdminLNonAzure_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnAdminLNonAzure.Checked)
                {
                    CQBClasses.GVar.ConnString.xServerName = "NonAzure";
                    lblServerDrive.Visible = true;
                    CmbAdminLogInDrive.Visible = true;
                    lblIPAddress.Visible = true;
                    txtLoginIP.Visible = true;
                    Application.UserAppDataRegistry.SetValue("AdminServerType", "NonAzure");
                    xGetSettings();
                }
            }
            catch { }
        }

        #region User
        /// <summary>
        /// Wraps a name as a bracketed SQL identifier and doubles any closing bracket inside it, so
        /// "ab]c" becomes "[ab]]c]". A null name gives "[]".
        /// </summary>
        private static string xQuoteName(string xName)
        {
            return "[" + (xName ?? "").Replace("]", "]]") + "]";
        }
        /// <summary>
        /// Regenerates the app registration key data and uses the resulting list to build the key
        /// given to the new group. If the reset returns false, no group is added. Errors are
        /// swallowed.
        /// </summary>
        private void btnUserAddGrp_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection dbSerMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            try
            {
                dbSerMasterConn.Open();
                List<string> xLst = new List<string>();
                // The out list filled by ResetMoAppRegKey is the input to xCreateMoAppRegKey on
                // the next line.
                if (!DaldaDex.Users.ResetMoAppRegKey(dbSerMasterConn, out xLst)) return;
                string xAppRegKey = DaldaDex.Users.xCreateMoAppRegKey(xLst);
                DaldaDex.Users.xAddGrp(dbSerMasterConn, txtUserName, TVUser, xAppRegKey);
                mIsPrjUserDirty = true;// Update MyBook
            }
            catch { }
            finally
            {
                dbSerMasterConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a user row in CQMaster from the form fields and, on success, creates the matching
        /// SQL login and MyBook user with the MBREADER role. The result of that second step shows
        /// only in TVUserLog.
        /// </summary>
        private void btnUserAdd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection dbCQMConn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            SqlConnection dbSerMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);
            SqlConnection dbMBConn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            try
            {
                dbCQMConn.Open();
                dbSerMasterConn.Open();
                dbMBConn.Open();
                // The values are passed in this fixed order: name, two email addresses, two mobile
                // numbers.
                List<string> xLs = new List<string> { txtUserName.Text, txtUserEmail1.Text, txtUserEmail2.Text, txtUserMobileNo1.Text, txtUserMobileNo2.Text };
                MBUser xT = new MBUser();
                TVUserLog.Nodes.Clear();
                // AddUser returns the stored user through xT, which supplies the name for the
                // login step.
                if (DaldaDex.Users.AddUser(dbCQMConn, TVUser, TVUserLog, xLs, out xT))
                {
                    mIsPrjUserDirty = true;// Update MyBook
                    TreeNode xNodeLog = TVUserLog.Nodes.Add("Roll And LogIn");
                    User_Add_Role_LogIn(dbSerMasterConn, dbMBConn, xT, xNodeLog);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                dbCQMConn.Close();
                dbSerMasterConn.Close();
                dbMBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Recreates the SQL login "cq_" plus the user name and the matching MyBook user in
        /// MBREADER. Any existing role membership and login are removed first, so the call can be
        /// repeated for the same user. Returns true only when every step succeeds, and each failure
        /// adds a node under xNodeLog.
        /// </summary>
        private bool User_Add_Role_LogIn(SqlConnection dbSerMasterConn, SqlConnection dbMBConn, DrareRel.MBUser xT , TreeNode xNodeLog)
        {
            try
            {
                // The result of this drop is ignored, so a user that is not yet a member does not
                // stop the process.
                string xStr = "ALTER ROLE MBREADER DROP MEMBER " + xQuoteName("cq_" + xT.xName);
                CQSQL.ExeNonQuery(dbMBConn, xStr, false);
                // The login is dropped before Create, so an existing login with this name is
                // replaced rather than causing a clash.
                LogIns.DropSingle(dbSerMasterConn, xT.xName);
                if (LogIns.Create(dbSerMasterConn, xT, xNodeLog, ChkUserSendEMail.Checked))
                {
                    // The database user has to exist before it can be added to the role on the
                    // next step.
                    xStr = "Create USER " + xQuoteName("cq_" + xT.xName) + " FOR LOGIN " + xQuoteName("cq_" + xT.xName);
                    if (!CQSQL.ExeNonQuery(dbMBConn, xStr, false))
                    {
                        xNodeLog.Nodes.Add(xT.xName + " Error Adding LogIn");
                        return false;
                    }
                    xStr = "ALTER ROLE MBREADER ADD MEMBER " + xQuoteName("cq_" + xT.xName);
                    if (!CQSQL.ExeNonQuery(dbMBConn, xStr, false))
                    {
                        xNodeLog.Nodes.Add(xT.xName + " Error Assigning MBReader Role");
                        return false;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex) { xNodeLog.Nodes.Add(xT.xName + MessageBox.Show(ex.Message).ToString()); return false; }
        }
        /// <summary>
        /// Drops the user's SQL login, deletes the user and all of its assignment rows from
        /// CQMaster and MyBook, reloads the cached tables, rebuilds TVUser and reselects the user's
        /// group. Errors are swallowed.
        /// </summary>
        private void btnUserDelete_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection dbCQMConn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            try
            {
                TVUserLog.Nodes.Clear();
                // Only child nodes are users; root nodes are groups and are ignored.
                if (TVUser.SelectedNode == null) return;
                if (TVUser.SelectedNode.Level == 0) return;
                // The group key is read now because the tree is rebuilt below, and old node
                // references would no longer be in it.
                string xGrpID = TVUser.SelectedNode.Parent.Name;
                string xD = TVUser.SelectedNode.Text.Trim();//User Name Display Name
                TreeNode xNodeLog = TVUserLog.Nodes.Add("Delete User " + xD);
                // The log node is added before confirmation, so answering No still leaves "Delete
                // User" in the log.
                if (MessageBox.Show("Are You Sure ? Do You Want To Delete?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) return;
                SqlConnection dbSerMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);
                dbSerMasterConn.Open();
                // The login is "cq_" plus the displayed node text (the user name). If the drop fails,
                // it is only logged, and the CQMaster rows below are still deleted.
                string xStr = "DROP LOGIN " + xQuoteName("cq_" + xD);//User Name
                if (!CQSQL.ExeNonQuery(dbSerMasterConn, xStr, false)) { xNodeLog.Nodes.Add("Error Drop User"); dbSerMasterConn.Close(); }
                dbSerMasterConn.Close();
                dbCQMConn.Open();
                // The node Name is the user ID used for every delete; the text is only used for
                // the login name.
                string xID = TVUser.SelectedNode.Name;
                // Assignment and project-user rows are deleted before the user row itself.
                AssignPrjRoles.xDeleteByUserID(dbCQMConn, xID);
                AssignMBRoles.xDeleteByUserID(dbCQMConn, xID);
                PrjUsers.xDeleteByUserID(dbCQMConn, xID);                
                MBPrjUsers.xDeleteByUserID( xID, "cq_" + xD);
                DaldaDex.Users.xDeleteUser(dbCQMConn, xID);
                // The in-memory user, project-user and assignment tables are reloaded so the
                // rebuilt tree reflects the deletions.
                DaldaDex.Users.DownLoad(dbCQMConn);
                PrjUsers.DownLoad(dbCQMConn);
                AssignPrjRoles.DownLoad(dbCQMConn, false);
                AssignMBRoles.DownLoad(dbCQMConn, false);
                DaldaDex.Users.xPopTV(TVUser);
                // Selects the parent group by the key saved before the rebuild.
                TVUser.SelectedNode = TVUser.Nodes[xGrpID];
                TVUser.SelectedNode.Expand();
                mIsPrjUserDirty = true;// Update MyBook

            }
            catch { }
            finally
            {
                dbCQMConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Saves the two email boxes for the selected user, found by the Name of a non-root node.
        /// </summary>
        private void btnUserUpdate_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection dbSerMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            try
            {
                if (TVUser.SelectedNode == null) return;
                if (TVUser.SelectedNode.Level == 0) return;
                string xID = TVUser.SelectedNode.Name;
                dbSerMasterConn.Open();
                DaldaDex.Users.xUpdateEmailID(dbSerMasterConn, xID, txtUserEmail1, txtUserEmail2);
                mIsPrjUserDirty = true;// Update MyBook
            }
            catch { }
            finally
            {
                dbSerMasterConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Fills the detail text boxes from the selected node. It also remembers the node Name as
        /// mUserID6 when that Name is six characters long, so SelectUser can find the same user in
        /// other trees.
        /// </summary>
        private void TVUser_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVUser.SelectedNode == null) return;
                DaldaDex.Users.xPopInRev(TVUser, txtUserName, txtUserEmail1, txtUserEmail2, txtUserIMEI1, txtUserMobileNo1, txtUserMobileNo2, txtUserAutoPW);
                if (TVUser.SelectedNode.Name.Length == 6) mUserID6 = TVUser.SelectedNode.Name;
            }
            catch { }

        }
        /// <summary>
        /// Refreshes the app registration key data, then passes the resulting list to the overload
        /// that resets the keys for users in TVUser. That overload logs to TVUserLog and mails
        /// users when the checkbox is set. Finally it refreshes the detail boxes.
        /// </summary>
        private void btnUserResetMoAppRegKey_Click(object sender, EventArgs e)//Reset ,Generate And Send Mail
        {
            SqlConnection dbSerMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            try
            {
                this.Cursor = Cursors.WaitCursor;
                dbSerMasterConn.Open();
                List<string> xLst = new List<string>();
                // If the first call fails, nothing is reset and the detail boxes are not
                // refreshed.
                if (!DaldaDex.Users.ResetMoAppRegKey(dbSerMasterConn, out xLst)) return;
                Users.ResetMoAppRegKey(dbSerMasterConn, xLst, TVUser, TVUserLog, ChkUserSendEMail.Checked);
                DaldaDex.Users.xPopInRev(TVUser, txtUserName, txtUserEmail1, txtUserEmail2, txtUserIMEI1, txtUserMobileNo1, txtUserMobileNo2, txtUserAutoPW);
                mIsPrjUserDirty = true;// Update MyBook
            }
            catch { }
            finally
            {
                dbSerMasterConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Resets login passwords through LogIns.ResetPW, which needs both the server master and
        /// CQMaster connections, then refreshes the detail boxes to show the new values.
        /// </summary>
        private void btnUserResetPW_Click(object sender, EventArgs e)//Reset ,Generate And Send Auto Mail
        {
            SqlConnection dbSerMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);
            SqlConnection dbCQMConn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            try
            {
                this.Cursor = Cursors.WaitCursor;
                dbSerMasterConn.Open();
                dbCQMConn.Open();
                LogIns.ResetPW(dbSerMasterConn, dbCQMConn, TVUser, TVUserLog, ChkUserSendEMail.Checked);
                DaldaDex.Users.xPopInRev(TVUser, txtUserName, txtUserEmail1, txtUserEmail2, txtUserIMEI1, txtUserMobileNo1, txtUserMobileNo2, txtUserAutoPW);
                mIsPrjUserDirty = true;// Update MyBook
            }
            catch { }
            finally
            {
                dbSerMasterConn.Close();
                dbCQMConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Saves the two mobile number boxes for the selected user, found by the Name of a non-root
        /// node.
        /// </summary>
        private void btnUserUpdateMBNo_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection dbSerMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            try
            {
                if (TVUser.SelectedNode == null) return;
                if (TVUser.SelectedNode.Level == 0) return;
                string xID = TVUser.SelectedNode.Name;
                dbSerMasterConn.Open();
                DaldaDex.Users.xUpdateMobileNo(dbSerMasterConn, xID, txtUserMobileNo1, txtUserMobileNo2);
                mIsPrjUserDirty = true;// Update MyBook
            }
            catch { }
            finally
            {
                dbSerMasterConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Saves the project status sheet to a timestamped .xls file under GVar.Path.DataFile and
        /// mails it to the chosen users in TVPrjStatusUserSS.
        /// </summary>
        private void btnSendMail_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string xFN = CQBClasses.GVar.Path.DataFile + "ProjectStatus-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                var xR = SPSCPrjStatus.Document.Worksheets.ActiveWorksheet.GetUsedRange();
                // A used range smaller than two rows or two columns is treated as having no data,
                // so nothing is saved or sent.
                if (xR.RowCount < 2 || xR.ColumnCount < 2)
                {
                    return;
                }
                SPSCPrjStatus.Document.SaveDocument(xFN);
                // Only second-level nodes are mailed; a checked first-level node mails every child
                // under it.
                foreach (TreeNode xN in TVPrjStatusUserSS.Nodes)
                {
                    foreach (TreeNode xC in xN.Nodes)
                    {
                        if (xC.Checked || xN.Checked)
                        {
                            DrareRel.MBUser xU = new DrareRel.MBUser();
                            // The child node's Name is the user ID; users that xGetByID cannot
                            // find are skipped.
                            if (DaldaDex.Users.xGetByID(xC.Name, out xU))
                            {
                                DaldaDex.Users.xSendMail(xU, xFN);
                            }
                        }
                    }
                }
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Writes the selected node's group, taken as the first three characters of its Name,
        /// through xWriteToFile.
        /// </summary>
        private void btnUserWriteSelectedGrp_Click(object sender, EventArgs e)
        {

            try
            {
                if (TVUser.SelectedNode == null) return;
                DaldaDex.Users.xWriteToFile(TVUser.SelectedNode.Name.Substring(0, 3), true);

            }
            catch { }
        }
        /// <summary>
        /// Reselects in the given tree the user last picked in TVUser. The tree is left with no
        /// selection when mUserID6 is not six characters or its group or user node is missing.
        /// </summary>
        private void SelectUser(TreeView TV)
        {
            try
            {
                TV.SelectedNode = null;
                if (mUserID6.Length != 6) return;
                // The first three characters of the six-character ID are the group node key; the
                // full ID is the user node key.
                if (TV.Nodes[mUserID6.Substring(0, 3)] == null) return;
                if (TV.Nodes[mUserID6.Substring(0, 3)].Nodes[mUserID6] == null) return;
                TV.SelectedNode = TV.Nodes[mUserID6.Substring(0, 3)].Nodes[mUserID6];
            }
            catch(Exception) { }
        }

        /// <summary>
        /// Resends mail to every checked node and to the selected user, logging each name sent
        /// under a "ReSend Mail" node.
        /// </summary>
        private void btnUserReSendMail_Click(object sender, EventArgs e)
        {
            try
            {
                TVUserLog.Nodes.Clear();
                TreeNode xNLog = TVUserLog.Nodes.Add("ReSend Mail");
                // Checked nodes at every level are collected by Name.
                List<string> xLst = TVUser.Nodes.Descendants().Where(n => n.Checked).Select(p => p.Name).ToList();
                // The selected user is added only when it is not a group node and not already
                // checked, so it is never mailed twice.
                if ((TVUser.SelectedNode != null) && TVUser.SelectedNode.Level > 0) { string xS = TVUser.SelectedNode.Name; if (!xLst.Contains(xS)) xLst.Add(xS); }
                if (xLst.Count == 0) return; 
                for (int i = 0; i < xLst.Count; i++)
                {
                    string xID = xLst[i];
                    DrareRel.MBUser xT = new DrareRel.MBUser();
                    // The first ID that xGetByID cannot resolve ends the whole method, so IDs
                    // after it in the list are not mailed.
                    if (!Users.xGetByID(xID, out xT)) return;
                    DaldaDex.Users.xSendMail(xT, xNLog);
                    xNLog.Nodes.Add(xT.xName);
                }

            }
            catch { }
        }
        #endregion User
    }
}
