/*
 * Sets up and tears down numbered training projects and users. xCreate loops over a count and, for
 * each number, builds a DEMO_PRJ_ project with its database, a USER login, the link between them
 * and one role, writing each created user's name and password to the active worksheet. After the
 * loop it runs DB checks and copies projects, users and links to the MB connection through
 * xCopyToMB. The public x-prefixed helpers build in-memory TreeViews and TextBoxes holding the
 * values that the private Add methods read from selected nodes and Text properties. xDeleteAll
 * reverses this by matching names by prefix, dropping each project database and deleting rows on
 * both the CQMaster and MB connections, while AddPrjUser and AddUserRole both write the shared
 * GVar.ConnString.DBName before opening a CQPrj connection.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class TrainingPrjs
    {
        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling each quote, so a'b becomes
        /// a''b; null gives an empty string, so a WHERE clause below then compares against ''.
        /// </summary>
        private static string SqlText(string xValue)
        {
            return xValue == null ? "" : xValue.Replace("'", "''");
        }
        /// <summary>
        /// Wraps a name in square brackets for use as a database, login or user identifier,
        /// doubling any closing bracket: a]b becomes [a]]b]. A null name yields [].
        /// </summary>
        private static string SqlName(string xValue)
        {
            return "[" + (xValue ?? "").Replace("]", "]]") + "]";
        }
        /// <summary>
        /// Removes every project whose name begins with DEMO_PRJ_ and every user whose name begins
        /// with USER, adding one TVTraining node per item with a child per step saying whether it
        /// succeeded. Three connections are opened up front: CQMaster for project and user rows, MB
        /// for the copied rows and ServerMaster for dropping databases. An exception ends the run
        /// with the nodes added so far left in place, and all three connections are closed in
        /// finally.
        /// </summary>
        public static void xDeleteAll(TreeView TVTraining)
        {
            SqlConnection SqlCon = new SqlConnection(GVar.ConnString.CQMaster);
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.MB);
            SqlConnection sqlConnection1 = new SqlConnection(GVar.ConnString.ServerMaster);
            try
            {
                SqlCon.Open();
                sqlConnection.Open();
                sqlConnection1.Open();
                // Reloads projects from CQMaster before the list is filtered.
                Projects.DownLoad(SqlCon);
                List<MBProject> Prjs = Projects.xGetList6All().FindAll((MBProject p) => {
                    // Requires more than nine characters, so a project named exactly DEMO_PRJ_ is
                    // not matched while DEMO_PRJ_001 (twelve characters) is.
                    if (p.xName.Length <= 9)
                    {
                        return false;
                    }
                    return p.xName.Substring(0, 9) == "DEMO_PRJ_";
                });
                TVTraining.Nodes.Clear();
                for (int i = 0; i < Prjs.Count; i++)
                {
                    // The node key is the project ID and its text the name; each step's result is
                    // added below it.
                    TreeNode tn = TVTraining.Nodes.Add(Prjs[i].xID, Prjs[i].xName);
                    // Lets the form process pending messages so the new node is drawn before the
                    // slower database drop.
                    System.Windows.Forms.Application.DoEvents();
                    // The database carries the project's name. If the drop fails, continue skips
                    // every row deletion for that project, so its rows stay and it is matched
                    // again on the next run.
                    if (CQSQL.ExeNonQuery(sqlConnection1, "DROP DATABASE  " + SqlName(Prjs[i].xName), false))
                    {
                        tn.Nodes.Add("Database Droped");
                    }
                    else
                    {
                        tn.Nodes.Add("Error : Database Drop");
                        continue;
                    }
                    // The next three deletions run on CQMaster and the two after them on MB; a
                    // failure in one is only reported as a node and does not stop the others.
                    if (CQSQL.ExeNonQuery(SqlCon, "DELETE FROM dbo.PTM_MyBookProject WHERE xID ='" + SqlText(Prjs[i].xID) + "'", false))
                    {
                        tn.Nodes.Add("ELTEFEN Project Deleted");
                    }
                    else
                    {
                        tn.Nodes.Add("Error : ELTEFEN Project Delete");
                    }
                    if (CQSQL.ExeNonQuery(SqlCon, "DELETE FROM dbo.PTM_MyBookPrjUser WHERE xPrjID ='" + SqlText(Prjs[i].xID) + "'", false))
                    {
                        tn.Nodes.Add("ELTEFEN Project User Deleted");
                    }
                    else
                    {
                        tn.Nodes.Add("Error : ELTEFEN Project User Delete");
                    }
                    if (CQSQL.ExeNonQuery(SqlCon, "DELETE FROM dbo.PTM_MyBookAssignRole  WHERE xPrjID ='" + SqlText(Prjs[i].xID) + "'", false))
                    {
                        tn.Nodes.Add("ELTEFEN Assigned Role Deleted");
                    }
                    else
                    {
                        tn.Nodes.Add("Error : ELTEFEN Assigned Role Delete");
                    }
                    if (CQSQL.ExeNonQuery(sqlConnection, "DELETE FROM dbo.PTM_MyBookProject  WHERE xID ='" + SqlText(Prjs[i].xID) + "'", false))
                    {
                        tn.Nodes.Add("MB Project Deleted");
                    }
                    else
                    {
                        tn.Nodes.Add("Error : MB Project Delete");
                    }
                    if (CQSQL.ExeNonQuery(sqlConnection, "DELETE FROM dbo.PTM_MyBookPrjUser WHERE xPrjID ='" + SqlText(Prjs[i].xID) + "'", false))
                    {
                        tn.Nodes.Add("MB Project User Deleted");
                    }
                    else
                    {
                        tn.Nodes.Add("Error : MB Project User Delete");
                    }
                }
                // Matches users whose names are longer than four characters and start with USER,
                // such as USER001 from xCreateUser; any other user whose name starts that way is
                // matched as well.
                List<MBUser> xUsers = Users.xGetList6All().FindAll((MBUser p) => {
                    if (p.xName.Length <= 4)
                    {
                        return false;
                    }
                    return p.xName.Substring(0, 4) == "USER";
                });
                for (int i = 0; i < xUsers.Count; i++)
                {
                    TreeNode tn = TVTraining.Nodes.Add(xUsers[i].xID, xUsers[i].xName);
                    // The user row on CQMaster is deleted first; if that fails, continue leaves
                    // the user's link and role rows on both connections untouched.
                    if (CQSQL.ExeNonQuery(SqlCon, "DELETE FROM dbo.PTM_MyBookUser WHERE xID ='" + SqlText(xUsers[i].xID) + "'", false))
                    {
                        tn.Nodes.Add("ELTEFEN User Deleted");
                    }
                    else
                    {
                        tn.Nodes.Add("Error : ELTEFEN User Delete");
                        continue;
                    }
                    if (CQSQL.ExeNonQuery(SqlCon, "DELETE FROM dbo.PTM_MyBookPrjUser WHERE xUserID ='" + SqlText(xUsers[i].xID) + "'", false))
                    {
                        tn.Nodes.Add("ELTEFEN Project User Deleted");
                    }
                    else
                    {
                        tn.Nodes.Add("Error : ELTEFEN Project User Delete");
                    }
                    if (CQSQL.ExeNonQuery(SqlCon, "DELETE FROM dbo.PTM_MyBookAssignMBRole WHERE xUserID ='" + SqlText(xUsers[i].xID) + "'", false))
                    {
                        tn.Nodes.Add("ELTEFEN MB Assign Role Deleted");
                    }
                    else
                    {
                        tn.Nodes.Add("Error : ELTEFEN MB Assign Role Delete");
                    }
                    if (CQSQL.ExeNonQuery(SqlCon, "DELETE FROM dbo.PTM_MyBookAssignRole WHERE xUserID ='" + SqlText(xUsers[i].xID) + "'", false))
                    {
                        tn.Nodes.Add("ELTEFEN  Assigned Role Deleted");
                    }
                    else
                    {
                        tn.Nodes.Add(" Error : ELTEFEN  Assigned Role Delete");
                    }
                    // As in the project loop, the MB rows are deleted after the CQMaster ones,
                    // each step reported on its own.
                    if (CQSQL.ExeNonQuery(sqlConnection, "DELETE FROM dbo.PTM_MyBookPrjUser WHERE xUserID ='" + SqlText(xUsers[i].xID) + "'", false))
                    {
                        tn.Nodes.Add("MB Project User Deleted");
                    }
                    else
                    {
                        tn.Nodes.Add("Error : MB Project User Delete");
                    }
                    if (CQSQL.ExeNonQuery(sqlConnection, "DELETE FROM dbo.PTM_MyBookUser WHERE xID ='" + SqlText(xUsers[i].xID) + "'", false))
                    {
                        tn.Nodes.Add("MB User Deleted");
                    }
                    else
                    {
                        tn.Nodes.Add("Error : MB User Delete");
                    }
                }
            }
            catch
            {
            }
            finally
            {
                SqlCon.Close();
                sqlConnection.Close();
                sqlConnection1.Close();
            }
        }
        /// <summary>
        /// Creates txtCount numbered training sets and records their credentials in xWB. The loop
        /// counter gives the number: i = 0 gives 001, so DEMO_PRJ_001, USER001 and code C001; the
        /// format pads to at least three digits, so 1000 stays four. For each number the steps run
        /// in the order project, user, link, role, and each later step runs only if the earlier one
        /// returned a value or true. Exceptions end the method with no result.
        /// </summary>
        public static void xCreate(TreeView TVTraining, TextBox txtCount, IWorkbook xWB, SpreadsheetControl xSpSh, string xPath)
        {
            try
            {
                List<MBUser> CQUsers = new List<MBUser>();
                List<MBProject> CQProjects = new List<MBProject>();
                TVTraining.Nodes.Clear();
                int Cnt = 0;
                // Text that is not an integer ends the method after only clearing the tree; a
                // count of zero or less leaves CQProjects empty, so the method returns at the
                // check after the loop.
                if (!int.TryParse(txtCount.Text, out Cnt))
                {
                    return;
                }
                MBProject Prj = new MBProject();
                // Stops unless a project with ID 101 can be found; the helpers below pass that
                // same key as the parent ID.
                if (!Projects.xGetByID("101", out Prj))
                {
                    return;
                }
                // Row 0 holds headers and user i goes to row i + 1, so a number whose project or
                // user fails leaves its row blank.
                xWB.Worksheets.ActiveWorksheet.Rows[0][0].Value = "UserName";
                xWB.Worksheets.ActiveWorksheet.Rows[0][1].Value = "Password";
                for (int i = 0; i < Cnt; i++)
                {
                    string xNo = (i + 1).ToString("000");
                    MBProject xCQPrj = xCreatePrj(TVTraining, xNo, xSpSh, xPath);
                    if (xCQPrj != null)
                    {
                        CQProjects.Add(xCQPrj);
                        MBUser xCQUser = xCreateUser(TVTraining, xNo);
                        if (xCQUser != null)
                        {
                            xWB.Worksheets.ActiveWorksheet.Rows[i + 1][0].Value = xCQUser.xName;
                            xWB.Worksheets.ActiveWorksheet.Rows[i + 1][1].Value = xCQUser.xPassword;
                            CQUsers.Add(xCQUser);
                            // The role is assigned only when the link step returned true, which
                            // means only that it raised no exception.
                            if (xCreatePrjUser(TVTraining, xCQPrj, xCQUser))
                            {
                                xCreateUserRole(TVTraining, xCQPrj, xCQUser);
                            }
                        }
                    }
                }
                if (CQProjects.Count == 0)
                {
                    return;
                }
                // These follow-up steps run only if at least one project was made: DB.CheckMyBook,
                // then the upload to MB, then DB.CheckProject for each new project ID.
                DB.CheckMyBook(new TreeView(), false);
                xCopyToMB();
                for (int j = 0; j < CQProjects.Count; j++)
                {
                    DB.CheckProject(CQProjects[j].xID, new TreeNode());
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads every file directly in xPath, not in subfolders, through BatchReadWrite.ReadAll on
        /// one CQPrj connection, reporting into TVReport. Returns false if listing the folder,
        /// opening the connection or the read throws; the connection is closed in finally.
        /// </summary>
        public static bool xBatchReadPrjData(TreeView TVReport, SpreadsheetControl SpSh, string xPath)
        {
            SqlConnection SqlConPrj = new SqlConnection(GVar.ConnString.CQPrj);
            bool res;
            try
            {
                TVReport.Nodes.Clear();
                List<string> strs = Directory.GetFiles(xPath).ToList<string>();
                SqlConPrj.Open();
                BatchReadWrite.ReadAll(strs, SqlConPrj, TVReport, SpSh);
                res = true;
            }
            catch
            {
                res = false;
            }
            finally
            {
                SqlConPrj.Close();
            }
            return res;
        }
        /// <summary>
        /// Creates project DEMO_PRJ_ plus xNo through AddPrj and returns it as looked up by name,
        /// or null when the lookup fails or anything throws.
        /// </summary>
        public static MBProject xCreatePrj(TreeView TVTraining, string xNo, SpreadsheetControl SpSh, string xPath)
        {
            MBProject result;
            try
            {
                string xName = string.Concat("DEMO_PRJ_", xNo);
                // AddPrj reads the parent ID from the selected node and the name, description and
                // code from Text; a top-level node keyed 101 makes that ID 101.
                TreeView TVProjects = new TreeView();
                TVProjects.Nodes.Add("101", "Roads");
                TVProjects.SelectedNode = TVProjects.Nodes[0];
                TextBox txtPrjName = new TextBox();
                txtPrjName.Text = xName;
                TextBox txtPrjDesc = new TextBox();
                txtPrjDesc.Text = xName;
                TextBox txtPrjCode = new TextBox();
                txtPrjCode.Text = "C" + xNo;
                AddPrj(TVTraining, TVProjects, txtPrjName, txtPrjDesc, txtPrjCode);
                MBProject Prj = new MBProject();
                // AddPrj stores the trimmed, uppercased name, which leaves DEMO_PRJ_001 unchanged,
                // so the same string finds the new project here.
                if (!Projects.xGetByName(xName, out Prj))
                {
                    TVTraining.Nodes.Add("Error Creating Project");
                    result = null;
                }
                else
                {
                    // A path of "-" skips loading project data; any other value reads every file
                    // in that folder, with the report going to a tree that is not kept.
                    if (xPath != "-")
                    {
                        xBatchReadPrjData(new TreeView(), SpSh, xPath);
                    }
                    result = Prj;
                }
            }
            catch
            {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Creates user USER plus xNo through AddUser and returns the user found by that name, or
        /// null if none is found or an exception is raised.
        /// </summary>
        public static MBUser xCreateUser(TreeView TVTraining, string xNo)
        {
            MBUser result;
            try
            {
                TreeView TVUser = new TreeView();
                string xName = "USER" + xNo;
                TextBox txtUserName = new TextBox();
                txtUserName.Text = xName;
                TextBox txtUserEmail1 = new TextBox();
                txtUserEmail1.Text = "demo.user@mail.example";
                TextBox txtUserEmail2 = new TextBox();
                txtUserEmail2.Text = "demo.user@mail.example";
                TextBox txtIMEI = new TextBox();
                // Each user gets a mobile-app key of its own (xIMEINo1 is unique), as Users > Add makes it.
                txtIMEI.Text = Users.xCreateMoAppRegKey(Users.xGetList6All().Select(p => p.xIMEINo1).ToList());
                TextBox txtUserMobileNo = new TextBox();
                txtUserMobileNo.Text = "9999999999";
                TextBox txtUserMobileNo1 = new TextBox();
                txtUserMobileNo1.Text = "9999999999";
                TextBox txtUserMobileNo2 = new TextBox();
                txtUserMobileNo2.Text = "9999999999";
                // A top-level node keyed 101 is selected, which AddUser takes as the user's parent
                // ID.
                TVUser.Nodes.Add("101", "CQHO");
                TVUser.SelectedNode = TVUser.Nodes[0];
                AddUser(TVTraining, TVUser, txtUserName, txtUserEmail1, txtUserEmail2, txtIMEI, txtUserMobileNo1, txtUserMobileNo2);
                MBUser Usr = new MBUser();
                // AddUser reports nothing back, so success is judged only by whether a user of
                // this name can be found afterwards.
                if (!Users.xGetByName(xName, out Usr))
                {
                    TVTraining.Nodes.Add("Error Creating User");
                    result = null;
                }
                else
                {
                    result = Usr;
                }
            }
            catch
            {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Links xUser to xPrj through AddPrjUser. Returns true whenever no exception is raised,
        /// including when AddPrjUser returns early without saving.
        /// </summary>
        public static bool xCreatePrjUser(TreeView TVTraining, MBProject xPrj, MBUser xUser)
        {
            bool result;
            try
            {
                TreeView TVPrjUserProjects = new TreeView()
                {
                    Nodes = {
                    {
                        "101",
                        "Roads"
                    }
                }
                };
                // The project node sits one level under the root, the level AddPrjUser requires;
                // its name is the project ID and its text the project name, which AddPrjUser uses
                // as the database name.
                TreeNode node = TVPrjUserProjects.Nodes["101"].Nodes.Add(xPrj.xID, xPrj.xName);
                TVPrjUserProjects.SelectedNode = node;
                TreeView TVPrjUserUsers = new TreeView();
                // The user is grouped under a parent keyed by the first three characters of the
                // user ID and its node is checked; an ID shorter than three characters throws and
                // the method returns false.
                TVPrjUserUsers.Nodes.Add(xUser.xID.Substring(0, 3), xUser.xName);
                TVPrjUserUsers.Nodes[xUser.xID.Substring(0, 3)].Nodes.Add(xUser.xID, xUser.xName).Checked = true;
                AddPrjUser(TVPrjUserProjects, TVPrjUserUsers);
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Gives xUser the role string 101101 on xPrj through AddUserRole, returning true unless an
        /// exception is raised.
        /// </summary>
        public static bool xCreateUserRole(TreeView TVTraining, MBProject xPrj, MBUser xUser)
        {
            bool result;
            try
            {
                TreeView TVUserRolePrj = new TreeView()
                {
                    Nodes = {
                    {
                        "101",
                        "Roads"
                    }
                }
                };
                // Root 101, then the project, then the user, with the user node selected at level
                // 2 as AddUserRole requires; the project node's text is what AddUserRole looks for
                // as a database name.
                TreeNode node = TVUserRolePrj.Nodes["101"].Nodes.Add(xPrj.xID, xPrj.xName).Nodes.Add(xUser.xID, xUser.xName);
                TVUserRolePrj.SelectedNode = node;
                AddUserRole(TVUserRolePrj, "101101");
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Uploads projects, users and project-user links over one MB connection, in that order;
        /// returns false if opening or any upload throws, and closes the connection in finally.
        /// </summary>
        public static bool xCopyToMB()
        {
            SqlConnection SqlCon = new SqlConnection(GVar.ConnString.MB);
            bool result;
            try
            {
                SqlCon.Open();
                Projects.UL_MB(SqlCon);
                Users.UL_All(SqlCon);
                PrjUsers.UpLoadAll(SqlCon);
                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
                SqlCon.Close();
            }
            return result;
        }
        /// <summary>
        /// Adds a project under the selected node's ID, or its parent's ID when a level-1 node is
        /// selected, then creates and checks its database. Progress goes under a new TVTraining
        /// node and to CQLog.
        /// </summary>
        private static void AddPrj(TreeView TVTraining, TreeView TVProjects, TextBox txtPrjName, TextBox txtPrjDesc, TextBox txtPrjCode)
        {
            SqlConnection SqlCon = new SqlConnection(GVar.ConnString.CQMaster);
            try
            {
                string xID = TVProjects.SelectedNode.Name;
                if (TVProjects.SelectedNode.Level == 1)
                {
                    xID = TVProjects.SelectedNode.Parent.Name;
                }
                SqlCon.Open();
                // The name is trimmed and uppercased, so " demo_prj_001 " becomes DEMO_PRJ_001,
                // and that form is used for the lookup below.
                string xName = txtPrjName.Text.Trim().ToUpper();
                TreeNode tn = TVTraining.Nodes.Add("Add Project " + xName);
                CQLog.xAddLine("Add Project : " + xName);
                string xRes = "";
                if (Projects.xAddProject(SqlCon, TVProjects, xID, xName, txtPrjDesc, txtPrjCode, out xRes))
                {
                    CQLog.xAddLine("Created Project : " + xName);
                }
                else
                {
                    tn.Nodes.Add("Error Creating Project 1");
                }
                // Reloads projects from CQMaster after the insert, before looking the new one up
                // by name.
                Projects.DownLoad(SqlCon);
                MBProject Prj = new MBProject();
                if (!Projects.xGetByName(xName, out Prj))
                {
                    tn.Nodes.Add("Error Creating Project 2");
                    tn.Nodes.Add("Error Creating Project 2");
                }
                System.Windows.Forms.Application.DoEvents();
                SqlCon.Close();
                SqlConnection SqlServerCon = new SqlConnection(GVar.ConnString.ServerMaster);
                SqlServerCon.Open();
                // The database is created on the ServerMaster connection under the project's
                // stored name, then DB.CheckDBSchema checks it, both reporting to tn.
                TBStrs.CreateDB_Prj(SqlServerCon, Prj.xName, tn);
                DB.CheckDBSchema(Prj, tn);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Creates a user with a generated password under the selected node's ID, or its parent's
        /// when a level-1 node is selected, then recreates the matching server login and MB
        /// database user named cq_ plus the user name. After adding the Add User node, it returns
        /// with nothing else done when no node is selected or the trimmed name already exists.
        /// </summary>
        private static void AddUser(TreeView TVTraining, TreeView TVUser, TextBox txtUserName, TextBox txtUserEmail1, TextBox txtUserEmail2, TextBox txtIMEI, TextBox txtUserMobileNo1, TextBox txtUserMobileNo2)
        {
            SqlConnection SqlCon = new SqlConnection(GVar.ConnString.CQMaster);
            SqlConnection SqlServerCon = new SqlConnection(GVar.ConnString.ServerMaster);
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.MB);
            try
            {
                TreeNode tn = TVTraining.Nodes.Add("Add User");
                if (TVUser.SelectedNode == null)
                {
                    return;
                }
                if (Users.LiveNameExists(txtUserName.Text.Trim()))
                {
                    return;
                }
                string xID = TVUser.SelectedNode.Name;
                if (TVUser.SelectedNode.Level == 1)
                {
                    xID = TVUser.SelectedNode.Parent.Name;
                }
                SqlCon.Open();
                Users.DownLoad(SqlCon);
                // The generated password is stored with the user; xCreate later writes the found
                // user's xPassword to the worksheet.
                string xPassword = Users.xCreatePW();
                MBUser Usr = Users.xAddUser(SqlCon, xID, "-", xPassword, txtUserName.Text, txtUserEmail1.Text, txtUserEmail2.Text, txtIMEI.Text, txtUserMobileNo1.Text, txtUserMobileNo2.Text);
                if (Usr == null)
                {
                    return;
                }
                sqlConnection.Open();
                // Any existing role membership and login for the name are removed first, so a
                // rerun for the same name starts from none; the results of these two steps are not
                // checked.
                string xSQL = "ALTER ROLE MBREADER DROP MEMBER " + SqlName("cq_" + Usr.xName);
                CQSQL.ExeNonQuery(sqlConnection, xSQL, false);
                SqlServerCon.Open();
                LogIns.DropSingle(SqlServerCon, Usr.xName);
                if (LogIns.Create(SqlServerCon, Usr, tn, true))
                {
                    // For USER001 this creates [cq_USER001] for login [cq_USER001] on MB and then
                    // adds it to MBREADER; failures are reported under tn and do not undo the
                    // login.
                    xSQL = "Create USER " + SqlName("cq_" + Usr.xName) + " FOR LOGIN " + SqlName("cq_" + Usr.xName);
                    if (!CQSQL.ExeNonQuery(sqlConnection, xSQL, false))
                    {
                        tn.Nodes.Add("Error Adding To MyBook");
                    }
                    xSQL = "ALTER ROLE MBREADER ADD MEMBER " + SqlName("cq_" + Usr.xName);
                    if (!CQSQL.ExeNonQuery(sqlConnection, xSQL, false))
                    {
                        tn.Nodes.Add("Error Assigning To MyBook");
                    }
                }
            }
            catch
            {
            }
            finally
            {
                SqlCon.Close();
                SqlServerCon.Close();
                sqlConnection.Close();
            }
        }
        /// <summary>
        /// Saves the checked users in TVPrjUserUsers for the selected project, then adds them in
        /// that project's database if a database named by the node's text exists on the server.
        /// Requires a selected node at level 1, whose name is the project ID.
        /// </summary>
        private static void AddPrjUser(TreeView TVPrjUserProjects, TreeView TVPrjUserUsers)
        {
            SqlConnection SqlCon = new SqlConnection(GVar.ConnString.CQMaster);
            SqlConnection SqlServerCon = new SqlConnection(GVar.ConnString.ServerMaster);
            try
            {
                if (TVPrjUserProjects.SelectedNode == null || TVPrjUserProjects.SelectedNode.Level != 1)
                {
                    return;
                }
                string xID = TVPrjUserProjects.SelectedNode.Name;
                SqlCon.Open();
                // The literal "9" is passed to xSavePrjUsers as given, and the links are reloaded
                // right after.
                PrjUsers.xSavePrjUsers(SqlCon, xID, TVPrjUserUsers, "9");
                PrjUsers.DownLoad(SqlCon);
                string xDB = TVPrjUserProjects.SelectedNode.Text.Trim();
                SqlServerCon.Open();
                if (DB.GetDBNames(SqlServerCon).Contains(xDB))
                {
                    // Sets the shared database name before building the CQPrj connection; it stays
                    // set after this method returns.
                    GVar.ConnString.DBName = xDB;
                    SqlConnection SqlConPrj = new SqlConnection(GVar.ConnString.CQPrj);
                    SqlConPrj.Open();
                    if (!DBUsers.AddUser_Prj(SqlConPrj, xID, new TreeNode()))
                    {
                        MessageBox.Show("Error Adding User To Database");
                    }
                    SqlConPrj.Close();
                    SqlServerCon.Close();
                }
            }
            catch
            {
            }
            finally
            {
                SqlCon.Close();
            }
        }
        /// <summary>
        /// Saves xRoleId as the only entry in the role list for the selected level-2 node, reloads
        /// assignments, then applies roles inside the database named by the parent node's text if
        /// that database exists on the server.
        /// </summary>
        private static void AddUserRole(TreeView TVUserRolePrj, string xRoleId)
        {
            SqlConnection SqlCon = new SqlConnection(GVar.ConnString.CQMaster);
            SqlConnection SqlServerCon = new SqlConnection(GVar.ConnString.ServerMaster);
            try
            {
                if (TVUserRolePrj.SelectedNode == null || TVUserRolePrj.SelectedNode.Level != 2)
                {
                    return;
                }
                string xUserID = TVUserRolePrj.SelectedNode.Parent.Name;
                string xPrjID = TVUserRolePrj.SelectedNode.Name;
                SqlCon.Open();
                AssignPrjRoles.xSave(SqlCon, xUserID, xPrjID, new List<string>()
                {
                    xRoleId
                });
                AssignPrjRoles.DownLoad(SqlCon, false);
                string xDB = TVUserRolePrj.SelectedNode.Parent.Text.Trim();
                SqlServerCon.Open();
                // The names are read and the server connection closed before the project
                // connection is opened.
                var dbNames = DB.GetDBNames(SqlServerCon);
                SqlServerCon.Close();
                if (dbNames.Contains(xDB))
                {
                    // As in AddPrjUser, GVar.ConnString.DBName is left set to this database after
                    // the method returns.
                    GVar.ConnString.DBName = xDB;
                    SqlConnection SqlConPrj = new SqlConnection(GVar.ConnString.CQPrj);
                    SqlConPrj.Open();
                    DBUsers.AssignRole_Prj(SqlConPrj, xDB, new TreeNode());
                    SqlConPrj.Close();
                }
            }
            catch
            {
            }
            finally
            {
                SqlCon.Close();
            }
        }
    }
}
