/*
 * Admin handlers that edit users, project groups, projects, project users and role assignments in
 * the master database, then carry the changes into each project's own SQL Server database and an
 * MB database. Most writes follow one order: open a connection, change rows, call DownLoad to
 * reload the cached lists, then xPopTV to rebuild a tree from that cache. GVar.ConnString.DBName
 * is shared state. Selection handlers set it, and several handlers set it again just before
 * building a CQPrj connection. Successful changes set mIsPrjUserDirty, and most handlers swallow
 * exceptions in an empty catch. Two static helpers load and save BackUpData as XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public partial class frmAdmin1 : Form
    {
        #region btnUserUpDatename_Click

        /// <summary>
        /// Renames the selected user. Only level-1 nodes are users, because level 0 holds groups.
        /// Every early return still runs the finally block, which closes the connection and
        /// restores the cursor.
        /// </summary>
        private void btnUserUpDatename_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);
            try
            {
                if (TVUser.SelectedNode == null)
                    return;
                if(TVUser.SelectedNode.Level == 0)
                    return;
                string xUserID = TVUser.SelectedNode.Name;

                connC.Open();
                #region Validate

                // Blank or whitespace-only input is refused before any query runs.
                if (txtUserName.Text.Trim() == "")
                {
                    MessageBox.Show("Invalid Name");
                    return;

                }
                string name = txtUserName.Text.Trim();
                // Parameterised count of rows that already have the trimmed name. Any match stops
                // the rename, and that includes the user's own current name.
                using (SqlCommand cmd = new SqlCommand("SELECT COUNT(xName) FROM dbo.PTM_MyBookUser WHERE xName = @xName", connC))
                {
                    cmd.Parameters.AddWithValue("@xName", name);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                    {
                        MessageBox.Show("Name Already In Use.");
                        return;
                    }
                }
                #endregion
                // The text box itself is passed, so the stored value is read inside xUpdateName.
                Users.xUpdateName(connC, xUserID, txtUserName);

                mIsPrjUserDirty = true;

                Users.xPopTV(TVUser);
                // Group nodes are keyed by the first three characters of the user ID, so user
                // "100123" sits under group "100". Reselecting after xPopTV keeps the renamed user
                // in view.
                TreeNode tney = TVUser.Nodes[xUserID.Substring(0, 3)];
                if (tney == null)
                    return;
                tney.Expand();
                TreeNode tne;
                tne = tney.Nodes[xUserID];
                TVUser.SelectedNode = tne;

            }
            catch
            {

            }
            finally
            {
                connC.Close();
                this.Cursor = Cursors.Default ;
            }


        }

        #endregion

        #region Prj Ver

        #region btnPrjAddVer_Click

        /// <summary>
        /// Adds a project group from txtPrjGrp. The text box and tree go straight to xAddVerticle,
        /// and this handler does no DownLoad or xPopTV of its own afterward.
        /// </summary>
        private void btnPrjAddVer_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);
            try
            {
                connC.Open();

                Projects.xAddVerticle(connC, txtPrjGrp, TVProjects);

                mIsPrjUserDirty = true;

            }
            catch
            {

            }
            finally
            {
                connC.Close();
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region btnPrjDeleteVer_Click

        /// <summary>
        /// Deletes an empty project group. Level-1 nodes are projects and are ignored here. A group
        /// with any child project is refused, and the user must confirm. There is no finally block,
        /// so the cursor is never changed and the Close after the catch does the cleanup; Close on
        /// an already closed SqlConnection does nothing.
        /// </summary>
        private void btnPrjDeleteVer_Click(object sender, EventArgs e)
        {
            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);
            try
            {
                if (TVProjects.SelectedNode == null)
                    return;

                if (TVProjects.SelectedNode.Level == 1)
                    return;
                if (TVProjects.SelectedNode.Nodes.Count > 0)
                {
                    MessageBox.Show("You Can Not Delete Group With Included Projects");
                    return;
                }

                if (MessageBox.Show("Are You Sure ? Do You Want To Delete Selected Project Group?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                string xDBID6 = TVProjects.SelectedNode.Name;

                connC.Open();

                Projects.DeleteGrp(connC, xDBID6);

                // The cache is reloaded before the tree is rebuilt so the deleted group no longer
                // appears.
                Projects.DownLoad(connC);

                Projects.xPopTV(TVProjects, false);

                connC.Close();

                mIsPrjUserDirty = true;

            }
            catch
            {
                
            }
            connC.Close();

        }

        #endregion

        #region btnPrjAddDefault_Click

        /// <summary>
        /// Creates the default group through xGetDefaultGrp, then reloads and redraws the project
        /// tree.
        /// </summary>
        private void btnPrjAddDefault_Click(object sender, EventArgs e)
        {


            this.Cursor = Cursors.WaitCursor;
            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);

            try
            {

                connC.Open();
                #region connC DB Used -->>> PTM_Project

                Projects.xGetDefaultGrp(connC);
                Projects.DownLoad(connC);

                Projects.xPopTV(TVProjects, false);

                #endregion
                mIsPrjUserDirty = true;

            }
            catch
            {

            }
            finally
            {
                connC.Close();
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #endregion

        #region Prj

        #region btnPrjAdd_Click

        /// <summary>
        /// Creates a project in stages: it adds the master row, reloads the cache, creates the
        /// project database on the server and checks its schema. Each stage is logged to TVPrjLog
        /// and CQLog. The finally block writes the log file on every exit, including the early
        /// validation returns.
        /// </summary>
        private void btnPrjAdd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            TVPrjLog.Nodes.Clear();

            SqlConnection connServerM = new SqlConnection(GVar.ConnString.ServerMaster);
            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);

            try
            {
                #region Validate

                if (TVProjects.SelectedNode == null)
                {
                    MessageBox.Show("Select Project Group");
                    return;
                }

                // When a project (level 1) is selected, the new project goes into that project's
                // group.
                string gID = TVProjects.SelectedNode.Name;
                if (TVProjects.SelectedNode.Level == 1)
                    gID = TVProjects.SelectedNode.Parent.Name;

                connC.Open();
                string xName = txtPrjName.Text.Trim().ToUpper();

                // ReviseDBName may rewrite the name through ref. The revised form is written back
                // to txtPrjName so the user sees the name actually used.
                if (!DB.ReviseDBName(ref xName))
                {
                    MessageBox.Show("InValid DB Name");
                    return;
                }

                txtPrjName.Text = xName;

                #endregion

                #region Log

                // Starts a fresh log whose name carries the current time to the second.
                CQLog.xStartNew("Add Project_" + DateTime.Now.ToString("yyyyMMddHHmmss_CQL"));

                TreeNode tneLog = TVPrjLog.Nodes.Add("Add Project " + xName);
                CQLog.xAddLine("Add Project");

                #endregion

                string xDBID6 = "";

                // The new project ID comes back through xDBID6. The tree selection further down
                // relies on its first three characters being the group key.
                if (!Projects.xAddProject(connC, TVProjects, gID,
                    xName, txtPrjDesc, txtPrjCode, out xDBID6))
                {
                        tneLog.Nodes.Add("Error Creating Project 1");
                        CQLog.xAddLine("Error Creating Project 1");
                    return;
                }

                // DownLoad must run first because xGetByName takes no connection; it looks the new
                // project up in the reloaded cache.
                Projects.DownLoad(connC);

                DrareRel.MBProject xMBProject = new MBProject();
                if (!Projects.xGetByName(xName, out xMBProject))
                {
                    tneLog.Nodes.Add("Error Creating Project 2");
                    return;
                }


                Projects.xPopTV(TVProjects, false);

                // Lets the redrawn tree and log paint before the slower database creation starts.
                Application.DoEvents();

                connServerM.Open();

                // Because || stops at the first true operand, the schema check runs only when
                // CreateDB_Prj succeeded.
                if (!TBStrs.CreateDB_Prj(connServerM, xMBProject.xName,  tneLog) || !DB.CheckDBSchema(xMBProject, tneLog))
                {
                    tneLog.Nodes.Add("Error Creating Project");
                    return;
                }

                TVProjects.Nodes[gID].Expand();
                // Selects the new project under its group, found by the first three characters of
                // its ID.
                TVProjects.SelectedNode = TVProjects.Nodes[xDBID6.Substring(0, 3)].Nodes[xDBID6];
                mIsPrjUserDirty = true;

                CQLog.xAddLine("Created Project : " + xMBProject.xName );

                // Makes sure the web user exists, then adds the fixed user ID "100100" to the new
                // project with role "101101". btnUpdatePrjAllProject_Click does the same for each
                // project.
                if (!Users.WeUserExists())
                {

                    AddWebUser();

                }

                PrjUsers.xAdd(connC, xMBProject.xID, "100100");
                AssignPrjRoles.xSave(connC, xMBProject.xID, "100100", new List<string>() { "101101" });


            }
            catch (System.Exception ex)
            {
                // Unlike most handlers here, a failure is shown to the user and written to both
                // logs.
                TVPrjLog.Nodes.Add("Error Creating Project").Nodes.Add(ex.Message);
                CQLog.xAddLine("Error Creating Project : " + ex.Message);
                MessageBox.Show(ex.Message);
            }
            finally
            {

                // Both connections are closed even if only one was opened.
                connC.Close();
                connServerM.Close();
                TVPrjLog.ExpandAll();
                this.Cursor = Cursors.Default;
                CQLog.xWriteToFile();


            }
        }

        #endregion

        #region btnPrjUpDate_Click

        /// <summary>
        /// Saves the edited name, description and code of the selected project, then redraws the
        /// tree and reselects the project by ID. If the node cannot be found after the redraw, the
        /// exception falls into the empty catch.
        /// </summary>
        private void btnPrjUpDate_Click(object sender, EventArgs e)
        {

            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);
            try
            {
                #region Validate

                if (TVProjects.SelectedNode == null)
                    return;
                if (TVProjects.SelectedNode.Level == 0)
                    return;

                string xDBID6 = TVProjects.SelectedNode.Name;

                #endregion

                connC.Open();

                Projects.xUpDateClick(connC, TVProjects, txtPrjName, txtPrjDesc, txtPrjCode);
                Projects.DownLoad(connC);

                Projects.xPopTV(TVProjects, false);
                TVProjects.SelectedNode = TVProjects.Nodes[xDBID6.Substring(0, 3)].Nodes[xDBID6];
                TVProjects.SelectedNode.Parent.Expand();

                connC.Close();
                mIsPrjUserDirty = true;

            }
            catch
            {

            }
            connC.Close();



        }

        #endregion

        #region btnPrjDelete_Click

        /// <summary>
        /// Deletes the selected project after confirmation. Its master row goes first, then its
        /// user links and role assignments, and then all three caches are reloaded. Only master
        /// tables are written; nothing here touches the project's own database.
        /// </summary>
        private void btnPrjDelete_Click(object sender, EventArgs e)
        {
            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);

            try
            {
                #region Validate

                if (TVProjects.SelectedNode == null)
                {
                    return;
                }

                if (TVProjects.SelectedNode.Level == 0)
                {
                    return;
                }

                string xDBID6 = TVProjects.SelectedNode.Name;



                if (MessageBox.Show("Are You Sure , You Want To Delete The Project " + TVProjects.SelectedNode.Text.Trim() + "  ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) return;

                #endregion

                connC.Open();

                #region connC DB Used -->>> PTM_Project, PTM_PrjUsers, PTM_AssignPrjRoles


                Projects.Delete(connC, xDBID6);

                PrjUsers.xDeleteByPrjID(connC, xDBID6);

                AssignPrjRoles.xDeleteByPrjID(connC, xDBID6);

                Projects.DownLoad(connC);
                PrjUsers.DownLoad(connC);
                AssignPrjRoles.DownLoad(connC, false);
                #endregion

                Projects.xPopTV(TVProjects, false);
                // Selection falls back to the project's group, keyed by the first three characters
                // of the ID.
                TVProjects.SelectedNode = TVProjects.Nodes[xDBID6.Substring(0, 3)];
                TVProjects.SelectedNode.Expand();

                connC.Close();
                mIsPrjUserDirty = true;
            }
            catch
            {

            }
            connC.Close();

        }

        #endregion

        #region btnPrjExit_Click

        private void btnPrjExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
                
            }
        }
        #endregion

        #region btnPrjWrite_Click

        /// <summary>
        /// Exports the project list to a CSV file named with the current time to the second. The
        /// file goes in GVar.Path.Drive plus the folder in GVar.PTM.Prj.Name, and errors are
        /// ignored.
        /// </summary>
        private void btnPrjWrite_Click(object sender, EventArgs e)
        {
            try
            {
                string xFile = @GVar.Path.Drive + GVar.PTM.Prj.Name + "\\Projects-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                    
                Projects.WritetoFile(xFile, true);

            }
            catch
            {
                
            }
        }
        #endregion

        #region TVProjects_AfterSelect

        /// <summary>
        /// Selecting a project node fills the edit boxes and makes that project current: DBName
        /// gets the upper-cased node text and mDBID6 gets the project ID. Selecting a group node
        /// changes nothing.
        /// </summary>
        private void TVProjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVProjects.SelectedNode == null)
                {
                    return;

                }

                if (TVProjects.SelectedNode.Level == 0)
                {
                    return;

                }

                Projects.xPopInRev(TVProjects, txtPrjName, txtPrjDesc, txtPrjCode);
                GVar.ConnString.DBName = TVProjects.SelectedNode.Text.Trim().ToUpper();
                mDBID6 = TVProjects.SelectedNode.Name;

            }
            catch
            {

            }
        }

        #endregion

        #endregion

        #region Prj Users
        
        #region TVPrjUserProjects_AfterSelect

        /// <summary>
        /// Shows the users of the chosen project. All user check boxes in TVPrjUserUsers are
        /// cleared first so ticks from the previous project do not carry over. PrjUsers.xPopTV is
        /// then given both trees for this project.
        /// </summary>
        private void TVPrjUserProjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            
            try
            {
                // Cleared before the validation checks, so a group or empty selection leaves the
                // member list empty.
                TVPrjUsers.Nodes.Clear();
                if (TVPrjUserProjects.SelectedNode == null)
                    return;
                if (TVPrjUserProjects.SelectedNode.Level == 0)
                    return;

                GVar.ConnString.DBName = TVPrjUserProjects.SelectedNode.Text.Trim().ToUpper();
                mDBID6 = TVPrjUserProjects.SelectedNode.Name;
                TVPrjUsers.Nodes.Clear();

                // Only the second level is unchecked, so group nodes keep their check state.
                foreach (TreeNode tnc in TVPrjUserUsers.Nodes)
                {
                    foreach (TreeNode tnno in tnc.Nodes)
                    {
                        tnno.Checked = false;
                    }
                }
                TVPrjUserUsers.CollapseAll();

                string xProjectID = TVPrjUserProjects.SelectedNode.Name;
                           

                PrjUsers.xPopTV(TVPrjUsers , TVPrjUserUsers, xProjectID);
                    
               

            }
            catch
            {

            }
        }

        #endregion

        #region btnPrjUserAdd_Click
        
        /// <summary>
        /// Saves the checked users for the selected project at the chosen grade. If a database with
        /// the project's display name exists on the server, it then adds the users there through
        /// DBUsers.AddUser_Prj.
        /// </summary>
        private void btnPrjUserAdd_Click(object sender, EventArgs e)
        {
            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);
            SqlConnection connM = new SqlConnection(GVar.ConnString.ServerMaster);

            this.Cursor = Cursors.WaitCursor;
            try
            {
                
                
                #region Validate

                if (TVPrjUserProjects.SelectedNode == null )
                    return;
                if (TVPrjUserProjects.SelectedNode.Level != 1)
                    return; //not project node level
                if (cmbPrjUserGrade.SelectedIndex == -1)
                    return;


                #endregion


                string xProjectID = TVPrjUserProjects.SelectedNode.Name;

                connC.Open();

                #region connC Used -->>> PTM_PrjUsers

                // Combo items are KeyValuePair<string,string>, and the key is the grade ID that
                // gets stored.
                string gradeID = ((KeyValuePair<string, string>)cmbPrjUserGrade.SelectedItem).Key;

                PrjUsers.xSavePrjUsers(connC, xProjectID , TVPrjUserUsers,gradeID );

                PrjUsers.DownLoad(connC);
                PrjUsers.xPopTV(TVPrjUsers,  TVPrjUserUsers, xProjectID );

                #endregion
                string name = TVPrjUserProjects.SelectedNode.Text.Trim();
                connM.Open();
                // The project's database may not exist yet, so database users are created only
                // when the name is in the server's database list. The master rows are saved either
                // way.
                if (DB.GetDBNames(connM).Contains(name))
                {

                    // Points CQPrj at this project before connecting.
                    GVar.ConnString.DBName = name;
                    SqlConnection connPrj = new SqlConnection(GVar.ConnString.CQPrj);
                    connPrj.Open();
                    if (!DBUsers.AddUser_Prj(connPrj, xProjectID , new TreeNode()))
                    {
                        MessageBox.Show("Error Adding User To Database");
                    }
                    connPrj.Close();
                    connM.Close();
                }
                mIsPrjUserDirty = true;

            }
            catch
            {

            }
            finally
            {
                connC.Close();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region btnPrjUserDelete_Click
        /// <summary>
        /// Removes a user from the selected project. The database user "cq_" plus the display name
        /// is dropped first. Only if that drop succeeds are the master rows removed, so a failed
        /// drop leaves the assignment in place.
        /// </summary>
        private void btnPrjUserDelete_Click(object sender, EventArgs e)
        {
            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);
            this.Cursor = Cursors.WaitCursor;
            try
            {


                #region Validate

                if (TVPrjUserProjects.SelectedNode == null)
                    return;
                if (TVPrjUserProjects.SelectedNode.Level != 1)
                    return;  // not a project node


                if (TVPrjUsers.SelectedNode == null)
                    return;
                #endregion

                string xProjectID = TVPrjUserProjects.SelectedNode.Name;
                string xUserID = TVPrjUsers.SelectedNode.Name;

                #region Drop User From Prj DB

                // No DBName is set here, so CQPrj uses whatever the last selection handler stored,
                // normally TVPrjUserProjects_AfterSelect for this project.
                SqlConnection connPrj = new SqlConnection(GVar.ConnString.CQPrj);
                connPrj.Open();

                string name = TVPrjUsers.SelectedNode.Text.Trim();

                // Doubling ] keeps the name inside the bracketed identifier, so a]b becomes
                // [cq_a]]b].
                string cmty = "DROP USER [cq_" + name.Replace("]", "]]") + "]";

                if (!CQSQL.ExeNonQuery(connPrj, cmty, false))
                {
                    MessageBox.Show("Error Drop User From Database");
                    connPrj.Close();
                    return;
                }
                #endregion

                connPrj.Close();

                connC.Open();

                #region connC Used -->>> PTM_PrjUsers, PTM_AssignPrjRoles

                // Role rows are removed before the membership row. AssignMBRoles is cleared by
                // user ID alone, with no project ID.
                AssignPrjRoles.xDeleteByPrjIDAndUserID(connC, xProjectID , xUserID); // clears Project Role

                AssignMBRoles.xDeleteByUserID(connC, xUserID);

                PrjUsers.xDeleteUser(connC, xProjectID , xUserID);

                PrjUsers.DownLoad(connC);

                PrjUsers.xPopTV(TVPrjUsers, TVPrjUserUsers, xProjectID);
                #endregion

                mIsPrjUserDirty = true;

            }
            catch
            {

            }
            finally
            {
                connC.Close();

                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region btnPrjUserUnSelAll_Click

        /// <summary>
        /// Clears only the user-level check boxes in TVPrjUserUsers.
        /// </summary>
        private void btnPrjUserUnSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode tn2 in TVPrjUserUsers.Nodes)
                {
                    foreach (TreeNode tn21 in tn2.Nodes)
                    {
                        tn21.Checked = false;
                    }
                }
            }
            catch
            {

            }
        }

        #endregion

        #region TVPrjUsers_AfterSelect

        /// <summary>
        /// Shows the grade of the selected member. The cached membership record is looked up by
        /// project and user. If no record is found, xPrjUser is null and the exception ends in the
        /// empty catch.
        /// </summary>
        private void TVPrjUsers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {

                #region Validate

                if (TVPrjUserProjects.SelectedNode == null || TVPrjUsers.SelectedNode == null)
                    return;
                #endregion

                string xProjectID = TVPrjUserProjects.SelectedNode.Name;
                string xUserID = TVPrjUsers.SelectedNode.Name;

                MBPrjUser xPrjUser = PrjUsers.xGetListByPrj(xProjectID).Find(p=>p.xUserID == xUserID);


                // A newly built KeyValuePair matches the listed item because the struct compares
                // its key and value fields. Both the grade ID and the grade name must agree.
                cmbPrjUserGrade.SelectedItem= new KeyValuePair<string, string>(xPrjUser.xGradeID , PrjUsers.xGetGradeName(xPrjUser.xGradeID ));


            }
            catch
            {

            }
        }

        #endregion

        #endregion

        #region Prj Roles 

        #region Code ...
        #endregion

        #region TVUserRolePrj_AfterSelect

        /// <summary>
        /// Level-2 nodes are users under a project node. Choosing one makes the parent project
        /// current, clears all role ticks, reloads assignments from the database and lists that
        /// user's roles.
        /// </summary>
        private void TVUserRolePrj_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);

            try
            {

                TVUserRoleUserRoles.Nodes.Clear();
                if (TVUserRolePrj.SelectedNode == null)
                    return;
                if (TVUserRolePrj.SelectedNode.Level != 2)
                    return;
                GVar.ConnString.DBName = TVUserRolePrj.SelectedNode.Parent.Text.Trim().ToUpper();
                mDBID6 = TVUserRolePrj.SelectedNode.Parent.Name;

                TVUserRoleUserRoles.Nodes.Clear();
                foreach (TreeNode tnc in TVUserRoleRoles.Nodes)
                {
                    foreach (TreeNode tnno in tnc.Nodes)
                    {
                        tnno.Checked = false;

                    }

                }



                string xProjectID, xUserID;
                xProjectID = TVUserRolePrj.SelectedNode.Parent.Name;
                xUserID = TVUserRolePrj.SelectedNode.Name;

                connC.Open();
                // Assignments are reloaded first so roles changed elsewhere show up.
                AssignPrjRoles.DownLoad(connC, false);
                AssignPrjRoles.xPopTV(TVUserRoleUserRoles, xProjectID , xUserID, TVUserRoleRoles);


            }
            catch
            {

            }
            finally
            {
                connC.Close();
            }
        }

        #endregion

        #region btnRoleAssign_Click

        /// <summary>
        /// Saves the ticked roles for the selected user in the project. It mirrors them into the
        /// project database if that database exists, and applies MB admin rights when role "101101"
        /// is ticked.
        /// </summary>
        private void btnRoleAssign_Click(object sender, EventArgs e)
        {
            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);
            SqlConnection connM = new SqlConnection(GVar.ConnString.ServerMaster);
            SqlConnection connMB = new SqlConnection(GVar.ConnString.MB);

            try
            {

                #region Validate

                if (TVUserRolePrj.SelectedNode == null)
                    return;

                if (TVUserRolePrj.SelectedNode.Level != 2)
                    return;  // this select node shud be only user 

               string xProjectID = TVUserRolePrj.SelectedNode.Parent.Name;
                string xUserID = TVUserRolePrj.SelectedNode.Name;

                #endregion

                connC.Open();

                List<string>xRoles = new List<string>();
                // A ticked category selects all of its roles: with parent "101" ticked, every
                // child such as "101101" is added whatever its own box says.
                foreach (TreeNode tne in TVUserRoleRoles.Nodes)
                {
                    foreach (TreeNode tne2 in tne.Nodes)
                    {
                        if (tne.Checked || tne2.Checked)
                        {
                            xRoles.Add(tne2.Name);
                        }
                    }
                }

                AssignPrjRoles.xSave(connC, xProjectID , xUserID, xRoles);

                AssignPrjRoles.DownLoad(connC, false );
                AssignPrjRoles.xPopTV(TVUserRoleUserRoles, xProjectID , xUserID, TVUserRoleRoles);

                string name = TVUserRolePrj.SelectedNode.Parent.Text.Trim();

                connM.Open();
                // This connection is used only for the database list and is closed straight away.
                List<string> lstDB = DB.GetDBNames(connM);
                connM.Close();


                if (lstDB.Contains(name))
                {

                    GVar.ConnString.DBName = name;
                    SqlConnection connPrj = new SqlConnection(GVar.ConnString.CQPrj);
                    connPrj.Open();
                    // Assignments are mirrored into the project database only when it exists, and
                    // the result of the call is not checked.
                    DBUsers.AssignRole_Prj(connPrj, name, new TreeNode());
                    connPrj.Close();
                }

                // This test reads the child box only. A ticked "101" category with "101101"
                // unticked saves the role but skips the MB step. If either node is missing, the
                // null access lands in the empty catch before mIsPrjUserDirty is set.
                if (TVUserRoleRoles.Nodes["101"].Nodes["101101"].Checked)
                {
                    connMB.Open();
                    DB.AssignRoleMBAdmin(connC , connMB, TVUserRolePrj.SelectedNode);

                    AssignMBRoles.DownLoad(connC, false);

                   
                }
                mIsPrjUserDirty = true;
            }
            catch
            {

            }
            finally 
            {
                connC.Close();
                connMB.Close();
            }
        }
        #endregion

        #region btnRoleClear_Click
        /// <summary>
        /// Removes the role selected in TVUserRoleUserRoles from the selected user. Before the
        /// master row is deleted, the member is dropped from every role name PTMFunctions lists for
        /// the project. The first failed ALTER ROLE stops the whole operation.
        /// </summary>
        private void btnRoleClear_Click(object sender, EventArgs e)
        {
            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);

            try
            {
                #region Validate

                if (TVUserRolePrj.SelectedNode == null)
                    return;

                if (TVUserRolePrj.SelectedNode.Level != 2)
                    return;  // this select node shuid be only user 

                if (TVUserRoleUserRoles.SelectedNode == null)
                    return;

                #endregion

                string xProjectID = TVUserRolePrj.SelectedNode.Parent.Name;
                string xUserID = TVUserRolePrj.SelectedNode.Name;
                string xRoleID = TVUserRoleUserRoles.SelectedNode.Name;
                // dbName holds the user node's text, and it is what goes into the cq_ member name
                // below.
                string dbName = TVUserRolePrj.SelectedNode.Text.Trim();

                #region Drop User From Login's RoleMemeber

                SqlConnection connCQPrj = new SqlConnection(GVar.ConnString.CQPrj);

                connCQPrj.Open();

                #region connCQPrj DB Used -->>> PTM_Project

                // If xGetPID finds no project, no drop runs, and the master row is still deleted.
                if (PTMFunctions.xGetPID(connCQPrj, dbName, out string projID))
                {
                    List<string> lstRoles = PTMFunctions.xGetLstRoleNames(connCQPrj, projID);

                    GVar.ConnString.DBName = TVUserRolePrj.SelectedNode.Parent.Text.Trim();

                    for (int Row1 = 0; Row1 < lstRoles.Count; Row1++)
                    {

                        // Role and member names are both bracket-quoted with ] doubled.
                        string cmtx = "ALTER ROLE [" + lstRoles[Row1].Replace("]", "]]") + "] DROP MEMBER [cq_" + dbName.Replace("]", "]]") + "]";

                        if (!CQSQL.ExeNonQuery(connCQPrj, cmtx, false))
                        {
                            MessageBox.Show("Error Droping Members From Role " + lstRoles[Row1]);
                            connCQPrj.Close();
                            return;
                        }
                    }

                }


                #endregion

                connCQPrj.Close();

                #endregion

                connC.Open();

                #region connC Used -->>> PTM_AssignPrjRoles

                AssignPrjRoles.xDeleteUser(connC, xProjectID , xUserID, xRoleID);

                #endregion

                AssignPrjRoles.DownLoad(connC, false);
                AssignPrjRoles.xPopTV(TVUserRoleUserRoles, xProjectID , xUserID, TVUserRoleRoles);

                mIsPrjUserDirty = true;

            }
            catch
            {

            }
            finally
            {
                connC.Close();
            }

        }

        #endregion

        #endregion

        #region Update

        #region TVUpdatePrjMain_AfterSelect

        private void TVUpdatePrjMain_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }
        #endregion

        #region btnUpdatePrjForceLogout_Click

        /// <summary>
        /// Forces logout in every project that is ticked or whose group is ticked. ForceLogout
        /// catches its own errors, so one failing project does not stop the rest.
        /// </summary>
        private void btnUpdatePrjForceLogout_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode tng in TVUpdateMain.Nodes)
                {
                    foreach (TreeNode tn in tng.Nodes)
                    {
                        if (tng.Checked || tn.Checked)
                        {
                            // The project name is upper-cased, as DBName is elsewhere.
                            ForceLogout(tn.Text.Trim().ToUpper());

                        }

                    }

                }
            }
            catch (System.Exception ex)
            { 
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region ForceLogout
        /// <summary>
        /// Opens a CQPrj connection for the named project and calls CheckPlannerLogIns.ForceLogOut.
        /// Success shows a message, and a failure shows the exception text.
        /// </summary>
        private void ForceLogout(string xName)
        {
            // DBName is set before the connection is made so that the CQPrj connection string
            // names this project's database.
            GVar.ConnString.DBName = xName;
            SqlConnection connPlanner = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                connPlanner.Open();

                if (CheckPlannerLogIns.ForceLogOut(connPlanner))
                    MessageBox.Show("Users Forcefully Logged Out From  : " + xName);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                connPlanner.Close();
            }
        }

        #endregion

        #region btnUpdatePrjAllProject_Click

        /// <summary>
        /// Runs checks and setup across projects. It first copies project user data to MB, then
        /// gathers the ticked projects plus the selected one. For each project it runs
        /// DB.CheckProject and ensures user "100100" with role "101101". Afterwards it highlights
        /// the current database and saves DBName to the registry.
        /// </summary>
        private void btnUpdatePrjAllProject_Click(object sender, EventArgs e)
        {

            this.Cursor = Cursors.WaitCursor;


            SqlConnection connC = new SqlConnection(GVar.ConnString.CQMaster);
            SqlConnection connMB = new SqlConnection(GVar.ConnString.MB);

            try
            {
                TVCDBLog.Nodes.Clear();

                connMB.Open();
                xCopyPrjUserDataToMB(connMB);

                // Collect selected projects
                List<KeyValuePair<string ,string>> projects = new List<KeyValuePair<string, string>>();
                // Each entry maps the ID (node Name) to the display name (node Text). A ticked
                // group selects all of its projects.
                foreach (TreeNode tng in TVUpdateMain.Nodes)
                {
                    foreach (TreeNode tn in tng.Nodes)
                    {
                        if (tng.Checked || tn.Checked)
                        {
                            projects.Add(new KeyValuePair<string, string>(tn.Name.Trim() , tn.Text.Trim() ));

                        }
                    }
                }
                // The selected project is included even when unticked, but only once, because
                // Exists compares by key.
                if (TVUpdateMain.SelectedNode != null)
                {
                    if (TVUpdateMain.SelectedNode.Level == 1)
                    {
                        TreeNode xNode = TVUpdateMain.SelectedNode;
                        if (!projects.Exists(p=>p.Key ==xNode.Name))
                        {
                            projects.Add(new KeyValuePair<string, string>(xNode.Name.Trim(), xNode.Text.Trim()));

                        }

                    }

                }

                
                connC.Open();

                #region Update Prjs


                for (int i = 0; i < projects.Count; i++)
                {
                    // BeginUpdate/EndUpdate and Refresh around each project let the log show
                    // progress one project at a time.
                    TVCDBLog.BeginUpdate();

                    TreeNode tn = TVCDBLog.Nodes.Add(projects[i].Value);

                    // CheckProject gets the display name and writes its results under this
                    // project's log node.
                    DB.CheckProject( projects[i].Value , tn);

                    if (!Users.WeUserExists())
                    {
                        AddWebUser();
                    }

                    PrjUsers.xAdd(connC, projects[i].Key, "100100");
                    AssignPrjRoles.xSave(connC, projects[i].Key, "100100" , new List<string>() { "101101" });


                    TVCDBLog.EndUpdate();
                    TVCDBLog.Refresh();
                }
                #endregion
                //  Find Current DB and Select In TV
                DB.xHighlightDB(TVUpdateMain);

                // Stores GVar.ConnString.DBName as the value "DBName" under the per-user
                // application data registry key.
                Application.UserAppDataRegistry.SetValue("DBName", GVar.ConnString.DBName);

            }
            catch(System.Exception ex)
            {
                TVCDBLog.Nodes.Add("Error Creating Projects").Nodes.Add(ex.Message);
            }
            finally
            {
                connC.Close();
                connMB.Close();
                this.Cursor = Cursors.Default;
            }

        }
        #endregion

        #region btnUpdatePrjSelAll_Click

        /// <summary>
        /// Ticks every project and expands each group. The group boxes themselves are left
        /// unticked.
        /// </summary>
        private void btnUpdatePrjSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode tn2 in TVUpdateMain.Nodes)
                {
                    foreach (TreeNode tn21 in tn2.Nodes)
                    {
                        tn21.Checked = true;

                    }
                    tn2.Expand();
                }
            }
            catch
            {

            }
        }
        #endregion

        #region btnUpdatePrjUnSelAll_Click

        /// <summary>
        /// Unticks projects only. A group that is still ticked continues to select all its projects
        /// in the update and logout loops.
        /// </summary>
        private void btnUpdatePrjUnSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode tn2 in TVUpdateMain.Nodes)
                {
                    foreach (TreeNode tn21 in tn2.Nodes)
                    {
                        tn21.Checked = false;

                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        #endregion

        #region Backup Settings

        /// <summary>
        /// Loads BackUpData with XmlSerializer. A missing file, or any read or parse failure,
        /// yields a fresh default BackUpData, so callers always get an object.
        /// </summary>
        public static BackUpData xBinDeSerializeWithPath(string xFileNameWithPath)
        {

            BackUpData xT = new BackUpData();
            try
            {
                if (!System.IO.File.Exists(xFileNameWithPath))
                {
                    return xT;
                }

                var reader = new System.IO.FileStream(xFileNameWithPath,
                                    System.IO.FileMode.Open, System.IO.FileAccess.Read);
                XmlSerializer ser = new XmlSerializer(xT.GetType());

                xT = (BackUpData)ser.Deserialize(reader);
                reader.Close();
                return xT;

            }
            catch (System.Exception)
            {

                return new BackUpData();
            }

        }
        /// <summary>
        /// Writes BackUpData as XML, replacing any existing file. The delete is needed because
        /// FileMode.CreateNew throws when the file already exists. Errors are swallowed, and if
        /// serialization fails after the delete, the old file is already gone.
        /// </summary>
        public static void xBinSerializeWithPath(BackUpData xT, string xFileNameWithPath)
        {


            try
            {

                if (System.IO.File.Exists(xFileNameWithPath))
                {
                    System.IO.File.Delete(xFileNameWithPath);
                }

                using (var writer = new System.IO.FileStream(xFileNameWithPath, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write))
                {
                    XmlSerializer serializer = new XmlSerializer(xT.GetType());
                    serializer.Serialize(writer, xT);
                }
            }
            catch (System.Exception)
            {
            }
        }

        #endregion
    }
}
