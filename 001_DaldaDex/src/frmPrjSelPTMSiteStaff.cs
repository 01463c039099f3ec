/*
 * Lets site staff pick a project drive, a project database and a phase, then opens a progress or
 * RFI entry form for that phase. On load the drive list is filled, the last drive is restored from
 * the user registry, the title is built from GVar.Version and the Project tree is filled over the
 * MB connection. Switching to the Phase tab with a project child node selected runs xConnect,
 * which sets the GVar drive, project and database name, downloads data over the CQPrj connection
 * and fills the Phase tree. OK or a double-click on a phase runs the parameterless xSelect, which
 * checks the user's roles and picks a form from the phase ID and type. State passes between steps
 * through GVar statics and the registry values "SelectedDrive", "SelectedProject" and "DB".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using static CQBClasses.GVar;


namespace DaldaDex
{
    public partial class frmPrjSelPTMSiteStaff : System.Windows.Forms.Form
    {
        public frmPrjSelPTMSiteStaff()
        {
            InitializeComponent();

        }

        private void frmProjectSelectPTM_Load(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("CPC9965", "CPC9965");

                PTMFunctions.xPopDrives(CmbDrives);
                if (CmbDrives.Items.Count == 0)
                    Close();

                // On a DropDownList combo, setting Text selects the matching item only if one
                // exists; an empty or unlisted stored drive leaves SelectedIndex at -1, so the
                // first drive is used instead. Setting SelectedIndex also raises
                // CmbDrives_SelectedIndexChanged.
                CmbDrives.Text = Application.UserAppDataRegistry.GetValue("SelectedDrive", "").ToString();
                if (CmbDrives.SelectedIndex == -1)
                {
                    CmbDrives.SelectedIndex = 0;
                    GVar.Path.Drive = CmbDrives.Text.Trim();
                }
                else
                    GVar.Path.Drive = CmbDrives.Text.Trim();

                // Version is read as four fields at characters 0-3, 4-5, 6-7 and 8-9, e.g.
                // "ABCDEFGHIJ" gives "Release Date : ABCD EF GH [ IJ ] ". If Version is shorter,
                // Substring throws, and the partial title built so far is shown and then kept as
                // the window text.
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
                    MessageBox.Show(xTitle);
                }

                Text = xTitle;

                LoadDBNames(TVPrjName);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists only drives whose DriveType is Fixed, each with the project folder appended, e.g.
        /// "C:\" becomes "C:\CQ_Projects\".
        /// </summary>
        private void PopDrives(ComboBox CmbDrives)
        {
            try
            {
                CmbDrives.Items.Clear();
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (Convert.ToString(drive.DriveType) != "Fixed")
                        continue;
                    CmbDrives.Items.Add(drive.Name + @"CQ_Projects\");
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Stores the chosen drive in GVar before the folder check runs, then saves the trimmed
        /// drive to the registry; xClose false keeps the form open for the caller's later steps.
        /// </summary>
        private void xSelectForServer(bool xClose = true)
        {
            try
            {
                GVar.Path.Drive = CmbDrives.Text.ToString();
                PTMFunctions.CheckProjFolderStructureForServer();
                Application.UserAppDataRegistry.SetValue("SelectedDrive", CmbDrives.Text.Trim());
                if (xClose)
                    Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The drive and project name are placed in GVar before the project name, folder structure,
        /// project ini and default units are set up, and both are saved to the registry. Errors are
        /// shown and then rethrown, so a caller such as xConnect stops before its own later steps.
        /// </summary>
        private void xSelect(string xPrjName, bool xClose = true)
        {
            try
            {
                GVar.Path.Drive = CmbDrives.Text.ToString();
                GVar.PTM.Prj.Name = xPrjName;

                CQBClasses.BCFunctions.SetProjectName(xPrjName);
                PTMFunctions.CheckProjFolderStructure(VD.BaseControl.ActiveDocument);
                clsIniProject.IniProject();
                Application.UserAppDataRegistry.SetValue("SelectedProject", xPrjName);
                Application.UserAppDataRegistry.SetValue("SelectedDrive", CmbDrives.Text.Trim());
                Units.xGetDefault();

                ReportDefs.xChkDefaultDefaultGroup(new SqlConnection());


                if (xClose)
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns true unless setting the project name to "Project1" throws.
        /// </summary>
        private bool CreateDefaultProject()
        {
            try
            {
                CQBClasses.BCFunctions.SetProjectName("Project1");
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Ignores changes while the list is empty or nothing is selected. If the selected drive
        /// folder does not exist yet, the GVar project name is cleared and the default project name
        /// is set.
        /// </summary>
        private void CmbDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbDrives.Items.Count == 0)
                    return;
                if (CmbDrives.SelectedIndex == -1)
                    return;
                GVar.Path.Drive = CmbDrives.Text.Trim();
                if (!Directory.Exists(GVar.Path.Drive))
                {
                    GVar.PTM.Prj.Name = "";
                    CreateDefaultProject();
                }
            }
            catch(Exception ex)
            {
            }
        }

        private void frmProjectSelect_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
            }
            catch (Exception)
            {
            }
        }

        private void xConnect()
        {
            try
            {
                string xDB = "";
                // With no node or a root node selected, no project has been picked, so the
                // database last stored in the registry is used. A child node's Name is the
                // project ID; its database is named after the project.
                if (TVPrjName.SelectedNode == null || TVPrjName.SelectedNode.Level == 0)
                {
                    xDB = Application.UserAppDataRegistry.GetValue("DB", "").ToString();
                    if (xDB.Trim()=="")
                    {
                        MessageBox.Show("Select Data Base Name");
                        return;
                    }
                }
                else
                    xDB= MBProjects.xGetNameFromID(TVPrjName.SelectedNode.Name);

                // Both selection steps run with xClose false so the form stays open. If xSelect
                // throws, the outer catch ends this method before the database name is set or data
                // is downloaded.
                Cursor = Cursors.WaitCursor;
                xSelectForServer(false);
                xSelect(xDB, false);
                GVar.ConnString.DBName = xDB.Trim();

                using (SqlConnection cnn = new SqlConnection(ConnString.CQPrj))
                {
                    try
                    {
                        // The database name is saved before Open, so it is kept in the registry
                        // even when the connection fails; it is the fallback used when no project
                        // child node is selected.
                        Application.UserAppDataRegistry.SetValue("DB", xDB);
                        cnn.Open();
                        PTMFunctions.xDownLoadPTMDPRData(cnn);
                        cnn.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                Cursor = Cursors.Default;
            }
            catch
            {
            }
        }
        private void btnRemoteExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();

            }
            catch { }
        }

        /// <summary>
        /// The tree is cleared first, so a failed download leaves it empty. The return inside try
        /// still runs finally, which closes the connection and restores the cursor.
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
                return;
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

        /// <summary>
        /// The designer wires this handler to both the Project and Phase trees, so both draw nodes
        /// the same way.
        /// </summary>
        private void TVPrjName_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }



        /// <summary>
        /// Only child nodes (Level above 0) enable OK; choosing a root node afterwards leaves OK
        /// enabled.
        /// </summary>
        private void TVPhase_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVPhase.SelectedNode == null || TVPhase.SelectedNode.Level == 0)
                    return;
                btnOK.Enabled = true;
            }
            catch { }
        }

        private void xSelect()
        {
            SqlConnection cnn = new SqlConnection(ConnString.CQPrj);
            try
            {
                cnn.Open();
                string xPID = "";
                // The user is looked up by ConnString.mUserName; if no PID is found the method
                // returns with no message.
                if (!PTMFunctions.xGetPID(cnn, ConnString.mUserName, out xPID))
                    return;

                List<string> lstRoleNames = PTMFunctions.xGetLstRoleNames(cnn, xPID);
                // Either role is accepted, but UserRole is always set to "SITESTAFF" afterwards.
                if (!lstRoleNames.Contains("SITESTAFF") && !lstRoleNames.Contains("PLANNER"))
                {
                    cnn.Close();
                    return;
                }
                ConnString.UserRole = "SITESTAFF";

                if (TVPhase.SelectedNode == null || TVPhase.SelectedNode.Level == 0)
                {
                    cnn.Close();
                    return;
                }
                string sID = TVPhase.SelectedNode.Name;
                Phase xPh = new Phase();
                Cursor = Cursors.WaitCursor;

                if (Phases.xGetByID(sID, out xPh))
                {
                    gCur.PhSelID = xPh.xID;
                    // Data is loaded for the selected phase and today's date in yyyyMMdd form.
                    MultiTasks.DL_Day_Phase(cnn, xPh.xID, DateTime.Now.ToString("yyyyMMdd"));
                    Tasks.Refresh_Day_Phase(null, gCur.PhID, DateTime.Now.ToString("yyyyMMdd"));
                    // The first three characters of the node Name pick the form family: "102"
                    // opens a DPR form for phase type 1, 2, 3 or 9, "103" an RFI form for type 1
                    // or 2; any other prefix or type opens nothing. A Name shorter than three
                    // characters makes Substring throw, which is shown by the catch below.
                    if (sID.Substring(0, 3) == "102")
                    {
                        if (xPh.xType == "1")//Linear
                        {
                            frmPTM_DPR_Linear frm = new frmPTM_DPR_Linear();
                            // Each form is modal and disposed once it closes, so the next
                            // selection creates a fresh one.
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                        else if (xPh.xType == "2")//NonLin
                        {
                            frmPTM_DPR_NonLin frm = new frmPTM_DPR_NonLin();
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                        else if (xPh.xType == "3")//Building
                        {
                            frmPTM_DPR_Bld frm = new frmPTM_DPR_Bld();
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                        else if (xPh.xType == "9")//IDC
                        {
                            frmPTM_DPR_IDC frm = new frmPTM_DPR_IDC();
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                    }
                    else if (sID.Substring(0, 3) == "103")
                    {
                        if (xPh.xType == "1")//Linear
                        {
                            frmPTM_RFI_Linear frm = new frmPTM_RFI_Linear();
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                        else if (xPh.xType == "2")//NonLin
                        {
                            frmPTMTaskA_RFINonLin frm = new frmPTMTaskA_RFINonLin();
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every exit, including the early returns above, closing the connection
                // and restoring the cursor.
                cnn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void TVPrjName_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Only switching to the Phase tab does anything, and only with a project child node
        /// selected; each switch reconnects and refills the Phase tree.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabPrjName)
                {
                }
                else if (TC.SelectedTab == tabPhase)
                {
                    if (TVPrjName.SelectedNode == null || TVPrjName.SelectedNode.Level == 0)
                        return;
                    Cursor = Cursors.WaitCursor;
                    xConnect();
                    Phases.xPopTV_A(TVPhase);
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // Resets the cursor even when xConnect's catch left the wait cursor showing.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Double-click and OK run the same selection; any exception is swallowed here.
        /// </summary>
        private void TVPhase_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                xSelect();
            }
            catch { }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                xSelect();
            }
            catch { }
        }

    }

}
