using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using static CQBClasses.GVar;

namespace DaldaDex
{
    /// <summary>
    /// The planner's project (and phase) picker, shown by FrmLogIn before frmCQMainPTM, the
    /// document manager and the lab-test definitions. It works as frmPrjSelPTMSiteStaff does:
    /// the projects come from MyBook, the project's database must grant the user
    /// PLANNER (or SITESTAFF), and then the project's lists are loaded. OK leaves the project in
    /// GVar.ConnString.DBName / GVar.PTM.Prj.* and the phase in gCur.PhSelID, and clears
    /// GVar.ConnString.xLogInFailed; leaving any other way sets it.
    /// </summary>
    public partial class frmPrjSelPTMPlanner : System.Windows.Forms.Form
    {
        // The project whose database xConnect has opened ("" until then).
        private string mPrjID = "";

        public frmPrjSelPTMPlanner()
        {
            InitializeComponent();
            ConnString.xLogInFailed = true;
        }

        private void frmPrjSelPTMPlanner_Load(object sender, EventArgs e)
        {
            try
            {
                PTMFunctions.xPopDrives(CmbDrives);
                if (CmbDrives.Items.Count == 0)
                {
                    Close();
                    return;
                }
                CmbDrives.Text = Application.UserAppDataRegistry.GetValue("SelectedDrive", "").ToString();
                if (CmbDrives.SelectedIndex == -1)
                    CmbDrives.SelectedIndex = 0;
                GVar.Path.Drive = CmbDrives.Text.Trim();

                string xTitle = string.Empty;
                try
                {
                    xTitle = "Release Date : " + GVar.Version.Substring(0, 4);
                    xTitle = xTitle + " " + GVar.Version.Substring(4, 2);
                    xTitle = xTitle + " " + GVar.Version.Substring(6, 2);
                    xTitle = xTitle + " [ " + GVar.Version.Substring(8, 2) + " ] ";
                }
                catch
                {
                }
                Text = "Select Project : " + xTitle;

                LoadDBNames(TVPrjName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the project tree (verticals with their projects) from MyBook, where the admin
        /// console copies the master database's projects and users may read them.
        /// </summary>
        private void LoadDBNames(TreeView TV)
        {
            TV.Nodes.Clear();
            SqlConnection cnn = new SqlConnection(ConnString.MB);
            Cursor = Cursors.WaitCursor;
            try
            {
                cnn.Open();
                MBProjects.DownLoad(cnn);
                MBProjects.xPopTV(TV, true);
                TV.ExpandAll();
                // The project used last is selected again.
                PTMFunctions.xSelectTVNode(TV, Application.UserAppDataRegistry.GetValue("SelectedProjectID", "").ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                cnn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void CmbDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbDrives.SelectedIndex == -1)
                    return;
                GVar.Path.Drive = CmbDrives.Text.Trim();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the chosen project: its database (named after the project, as the admin console
        /// creates it), the role check and the project's lists. False when the user may not work
        /// on it.
        /// </summary>
        private bool xConnect()
        {
            if (TVPrjName.SelectedNode == null || TVPrjName.SelectedNode.Level == 0)
            {
                MessageBox.Show("Select Project");
                return false;
            }
            DrareRel.MBProject xPrj;
            if (!MBProjects.xGetByID(TVPrjName.SelectedNode.Name, out xPrj) || xPrj == null)
                return false;

            GVar.Path.Drive = CmbDrives.Text.Trim();
            PTMFunctions.CheckProjFolderStructureForServer();
            ConnString.DBName = xPrj.xName.Trim();

            SqlConnection cnn = new SqlConnection(ConnString.CQPrj);
            try
            {
                cnn.Open();
                string xPID = "";
                if (!PTMFunctions.xGetPID(cnn, ConnString.mUserName, out xPID))
                {
                    MessageBox.Show("LogIn Failed : " + ConnString.mUserName + " is not a user of " + xPrj.xName);
                    return false;
                }
                List<string> lstRoleNames = PTMFunctions.xGetLstRoleNames(cnn, xPID);
                if (lstRoleNames.Contains("PLANNER"))
                    ConnString.UserRole = "PLANNER";
                else if (lstRoleNames.Contains("SITESTAFF"))
                    ConnString.UserRole = "SITESTAFF";
                else
                {
                    MessageBox.Show("LogIn Failed : no PLANNER or SITESTAFF role in " + xPrj.xName);
                    return false;
                }

                GVar.PTM.Prj.ID = xPrj.xID;
                GVar.PTM.Prj.xDesc = xPrj.xDesc;
                GVar.PTM.Prj.xCode = xPrj.xCode;
                CQBClasses.BCFunctions.SetProjectName(xPrj.xName.Trim());
                PTMFunctions.CheckProjFolderStructure(VD.BaseControl.ActiveDocument);

                PTMFunctions.xDownLoadPTMDPRData(cnn);
                Units.xGetDefault();

                Application.UserAppDataRegistry.SetValue("SelectedProject", xPrj.xName);
                Application.UserAppDataRegistry.SetValue("SelectedProjectID", xPrj.xID);
                Application.UserAppDataRegistry.SetValue("SelectedDrive", CmbDrives.Text.Trim());
                Application.UserAppDataRegistry.SetValue("DB", ConnString.DBName);
                mPrjID = xPrj.xID;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                cnn.Close();
            }
        }

        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab != tabPhase)
                    return;
                Cursor = Cursors.WaitCursor;
                TVPhase.Nodes.Clear();
                if (mPrjID != "" || xConnect())
                {
                    Phases.xPopTV(TVPhase, "");
                    TVPhase.ExpandAll();
                }
                else
                    TC.SelectedTab = tabPrjName;
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void TVPrjName_AfterSelect(object sender, TreeViewEventArgs e)
        {
            btnOK.Enabled = e.Node != null && e.Node.Level == 1;
            // A different project invalidates the phases read for the previous one.
            TVPhase.Nodes.Clear();
            mPrjID = "";
        }

        private void TVPrjName_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Logs in to the project; the phase chosen on the Phase tab (or else the project's first
        /// plan) becomes the current phase.
        /// </summary>
        private void xSelect()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The project is opened unless the Phase tab has already done it for this node.
                if (mPrjID == "" && !xConnect())
                    return;

                string xPhID = "";
                if (TVPhase.SelectedNode != null && TVPhase.SelectedNode.Level == 1)
                    xPhID = TVPhase.SelectedNode.Name;
                else
                    Phases.GetDefaultPlan(out xPhID);
                if (xPhID != "")
                    gCur.PhSelID = xPhID;

                ConnString.xLogInFailed = false;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            xSelect();
        }

        private void TVPhase_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            xSelect();
        }

        private void btnRemoteExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPrjSelPTMPlanner_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
