/*
 * Event handlers behind an admin form's data tabs: viewers for live and deleted-row tables,
 * purging of deleted rows, project ordering, a project status sheet, training projects, user
 * import from CSV, and a users-and-logins backup. Most handlers work through a shared global,
 * GVar.ConnString.DBName, which must be set before a CQPrj connection string is built. Selecting a
 * project node sets it, and the later View, purge and status handlers rely on it. Form fields
 * carry state between handlers: mIsPrjUserDirty (read on closing to upload to MB), mShow (stops
 * the status loop), mDate (the purge cut-off) and mPath (the training data folder).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet.Menu;
using CQBClasses;
using System.Net.Mail;
using DevExpress.XtraTreeList.Nodes;


namespace DaldaDex
{
    public partial class frmAdmin1 : Form
    {
        /// <summary>
        /// Loads the table selected in TVDelDataViewerTables into the deleted-data sheet. The
        /// project connection string depends on the DBName stored by TVDelDataViewerDB_AfterSelect,
        /// so a project must have been selected there first.
        /// </summary>
        private void btnDelDataView_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVDelDataViewerTables.SelectedNode == null) return;

                this.Cursor = Cursors.WaitCursor;

                // A project node named "999101" is read through the MB connection string and
                // PopDelData.xLoadMB; every other project goes through CQPrj and PopDelData.xLoad.
                if (TVDelDataViewerProjects.SelectedNode.Name == "999101")
                {
                    SqlConnection dbMB = new SqlConnection(CQBClasses.GVar.ConnString.MB);
                    dbMB.Open();
                    PopDelData.xLoadMB(dbMB, TVDelDataViewerTables, SPSCDelDataViewer, mWS);
                    dbMB.Close();
                }
                else
                {
                    SqlConnection dbPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
                    dbPrj.Open();
                    PopDelData.xLoad(dbPrj, TVDelDataViewerTables, SPSCDelDataViewer, mWS);
                    dbPrj.Close();
                }
                this.Cursor = Cursors.Default;
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the table list when a project node is chosen. The table tree and the sheet are
        /// cleared before the null/root check, so choosing a root node leaves both empty. DBName is
        /// set to the node text, trimmed and upper-cased (for example " proj1 " becomes "PROJ1"),
        /// before the connection string is built. The value stays in the global for later handlers,
        /// and mDBID6 keeps the node Name.
        /// </summary>
        private void TVDelDataViewerDB_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TVDelDataViewerTables.Nodes.Clear();
               
                SPSCDelDataViewer.ActiveWorksheet.GetUsedRange().Clear();

                if (TVDelDataViewerProjects.SelectedNode == null || TVDelDataViewerProjects.SelectedNode.Level == 0) return;
               
                if (TVDelDataViewerProjects.SelectedNode.Name == "999101")
                {
                    GVar.ConnString.DBName = TVDelDataViewerProjects.SelectedNode.Text.Trim().ToUpper();
                    SqlConnection dbMB = new SqlConnection(CQBClasses.GVar.ConnString.MB);

                    mDBID6 = TVDelDataViewerProjects.SelectedNode.Name;
                    this.Cursor = Cursors.WaitCursor;
                    dbMB.Open();

                    // MB table names keep the order returned by GetTables_MB. Each node uses xV2
                    // as both key and text.
                    List<V1V2V3> lst = TBStrs.GetTables_MB();
                    for (int i = 0; i < lst.Count; i++)
                    {
                        TVDelDataViewerTables.Nodes.Add(lst[i].xV2, lst[i].xV2);
                    }
                    dbMB.Close();
                }
                else
                {
                    CQBClasses.GVar.ConnString.DBName = TVDelDataViewerProjects.SelectedNode.Text.Trim().ToUpper();
                    SqlConnection dbPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

                    mDBID6 = TVDelDataViewerProjects.SelectedNode.Name;
                    this.Cursor = Cursors.WaitCursor;
                    dbPrj.Open();

                    // Project tables are sorted by xV2 so the tree lists them alphabetically.
                    List<V1V2V3> lst = TBStrs.GetTables_Prj().OrderBy(p => p.xV2).ToList();
                    for (int i = 0; i < lst.Count; i++)
                    {
                        TVDelDataViewerTables.Nodes.Add(lst[i].xV2, lst[i].xV2);
                    }
                    dbPrj.Close();
                }
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Reacts to a click in the table tree. The connection is built from whatever DBName the
        /// last project selection stored.
        /// </summary>
        private void TVDelData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection dbPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (TVDelDataViewerTables.SelectedNode == null) return;
                if (TVDelDataViewerTables.SelectedNode.Level == 0)
                {
                    // Deleted rows live in a shadow table with an "xDel_" prefix, so a table node
                    // "PTM_Task" is read from "xDel_PTM_Task".
                    string xTbl = "xDel_" + TVDelDataViewerTables.SelectedNode.Text;
                    // Children are cleared first so selecting the same table again does not
                    // duplicate its time nodes.
                    TVDelDataViewerTables.SelectedNode.Nodes.Clear();
                    dbPrj.Open();
                    PopDelData.PopTVDistTime(dbPrj, TVDelDataViewerTables, xTbl);
                    dbPrj.Close();
                }
                else
                {
                    // The recover button appears only for a child of PTM_ResTransfer1. Nothing in
                    // this handler hides it again when another node is chosen.
                    if (TVDelDataViewerTables.SelectedNode.Level == 1 && TVDelDataViewerTables.SelectedNode.Parent.Text == "PTM_ResTransfer1")
                    {
                        btnDelDataViewerRecover.Visible = true;
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Lists the backup files directly inside xPath, without subfolders. The ".cqd" test is
        /// done on the lower-cased name, so "Site.CQD" is listed too. Each node uses the file name
        /// as both key and text.
        /// </summary>
        private void PopTVBackUpFilesProject(string xPath)
        {
            try
            {
                TVSelBUFilePrj.Nodes.Clear();
                string[] xFiles = Directory.GetFiles(xPath);
                foreach (string xFile in xFiles)
                {
                    string xFN = Path.GetFileName(xFile);
                    if (xFN.ToLower().EndsWith(".cqd"))
                        TVSelBUFilePrj.Nodes.Add(xFN, xFN);
                }
            }
            catch { }

        }
        
        /// <summary>
        /// Moves the selected project up in the master ordering. It sets mIsPrjUserDirty so that
        /// frmAdmin1_FormClosing uploads the new order to MB.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            SqlConnection dbMS = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                dbMS.Open();
                Projects.UpOrDown6(dbMS, TVProjects, true);
                mIsPrjUserDirty = true;
            }
            catch { }
            finally { dbMS.Close(); this.Cursor = Cursors.Default; }
        }
               
        /// <summary>
        /// Counterpart of btnMoveUp_Click with false as the direction flag. It also marks the data
        /// dirty for upload on closing.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            SqlConnection dbMS = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                dbMS.Open();
                Projects.UpOrDown6(dbMS, TVProjects, false);
                mIsPrjUserDirty = true;
            }
            catch { }
            finally { dbMS.Close(); this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Persists the chosen drive both in the per-user registry and in GVar.Path.Drive.
        /// </summary>
        private void CmbDrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, the first entry is forced. Changing SelectedIndex raises
                // this handler again, which stores the same value before the outer call continues.
                if (CmbSelBULocalDrive.SelectedIndex == -1)  CmbSelBULocalDrive.SelectedIndex = 0;
                Application.UserAppDataRegistry.SetValue("LocalDrive", CmbSelBULocalDrive.Text);
                GVar.Path.Drive = CmbSelBULocalDrive.Text.Trim();
            }
            catch { }
        }

        /// <summary>
        /// Uploads master data to MB in a fixed sequence: projects, users, project users, then role
        /// assignments. The first exception returns false. Uploads that already ran are not undone
        /// here.
        /// </summary>
        private bool xCopyPrjUserDataToMB(SqlConnection dbMB)
        {
            try
            {
                Projects.UL_MB(dbMB);
                Users.UL_All(dbMB);
                PrjUsers.UpLoadAll(dbMB);
                AssignPrjRoles.UpLoad(dbMB);
                return true;
            }
            catch { return false; }
        }        

        /// <summary>
        /// Uploads only when a move or user import has set mIsPrjUserDirty. The boolean result is
        /// ignored and the close is never cancelled.
        /// </summary>
        private void frmAdmin1_FormClosing(object sender, FormClosingEventArgs e)
        {
            SqlConnection dbMB = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            try
            {                
                if (mIsPrjUserDirty)
                {                    
                    dbMB.Open();
                    xCopyPrjUserDataToMB(dbMB);
                    dbMB.Close();                   
                }
            }
            catch { }
        }

        /// <summary>
        /// mShow is reset to true before filling, so a Stop pressed during an earlier run does not
        /// trigger the stop prompt at once.
        /// </summary>
        private void btnShowPrjStatus_Click(object sender, EventArgs e)
        {  
            this.Cursor = Cursors.WaitCursor;
            try
            {
                mShow = true;               
                xPopWS(); 
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Fills the status sheet with one header row and one row per project, grouped by vertical.
        /// The vertical whose xID is "100" is skipped. Application.DoEvents in the inner loop lets
        /// the Stop button run mid-fill. When mShow is false the user is asked: Yes returns and
        /// keeps the rows already written, No sets mShow back and continues.
        /// </summary>
        private void xPopWS()
        {
            var wb = SPSCPrjStatus.Document;
            try
            {
                DevExp.CheckWBStyle(wb, "BOLD");
                DevExpress.Spreadsheet.Worksheet ws;
                ws = wb.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                DevExpress.Spreadsheet.CellRange rg;
                // FromLTRB(0, 0, 3, 0) is the single header row, columns A to D.
                rg = ws.Range.FromLTRB(0, 0, 3, 0);
                rg[0].Value = "Vertical";
                rg[1].Value = "Project Name";
                rg[2].Value = "DPR_Road";
                rg[3].Value = "DPR_Structure";

                rg[0].ColumnWidth = 300;                               
                rg[1].ColumnWidth = 1500;
                rg[2].ColumnWidth = 300;
                rg[3].ColumnWidth = 300;
               
                rg.Style = wb.Styles["BOLD"];

                int rIndex = 0;
                List<MBProject> lstV = Projects.xGetList3().FindAll(p => p.xID != "100").ToList();
                for (int i = 0; i < lstV.Count; i++)
                {
                    string xVName = lstV[i].xName;
                    List<MBProject> lstP = Projects.xGetList6(lstV[i].xID);
                    for(int j = 0; j < lstP.Count; j++)
                    {
                        Application.DoEvents();
                        if (!mShow)
                        {
                            if (MessageBox.Show("Do You Want To Stop ? ", "", MessageBoxButtons.YesNo) == DialogResult.Yes) return;
                            mShow = true;
                        }
                        // rIndex is incremented before writing, so the first project lands on row
                        // index 1, just below the header at index 0.
                        rIndex++;                        
                        ws.Rows[rIndex][0].Value = xVName;
                        ws.Rows[rIndex][1].Value = lstP[j].xName;
                        // Flag "1" fills the DPR_Road column and flag "2" the DPR_Structure
                        // column. An empty result stays blank instead of being passed to
                        // DBToDashDate.
                        string xDate = xGetDate(lstP[j].xName.ToUpper(), "1");
                        if (xDate != "") xDate = CalenderDays.DBToDashDate(xDate);
                        ws.Rows[rIndex][2].Value = xDate;
                        xDate = xGetDate(lstP[j].xName.ToUpper(), "2");
                        if (xDate != "") xDate = CalenderDays.DBToDashDate(xDate);
                        ws.Rows[rIndex][3].Value = xDate;
                        

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the latest xDateFrom among the project's tasks whose xItemID starts with the
        /// given flag. For example, "1A07" matches flag "1". It overwrites the global DBName with
        /// the project name, so after xPopWS the global holds the last project processed. No
        /// matching rows make MAX return NULL, which reads as "". Any exception, including a
        /// non-numeric xDateFrom failing the INT cast, also returns "".
        /// </summary>
        private string xGetDate(string xPrjName, string xFlagLinOrNonLin)
        {
            GVar.ConnString.DBName = xPrjName;
            SqlConnection dbPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                dbPrj.Open();
                string xDate = "";
                // Casting to INT before MAX compares dates stored as digit strings numerically. A
                // yyyyMMdd value therefore yields the latest date.
                SqlCommand lmd = new SqlCommand("SELECT MAX(CAST(xDateFrom AS INT)) FROM dbo.PTM_PrjTask1 WHERE LEFT(xItemID,1) = @xFlag ", dbPrj);
                lmd.CommandType = CommandType.Text;
                // A null flag becomes DBNull, and comparing LEFT(...) with NULL matches no row,
                // giving "".
                lmd.Parameters.AddWithValue("@xFlag", (object)xFlagLinOrNonLin ?? DBNull.Value);
                using (SqlDataReader rdr = lmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        xDate = rdr[0].ToString();
                    }
                }                
                return xDate;
            }
            catch { return ""; } 
            finally { dbPrj.Close(); }
        }

        /// <summary>
        /// Only clears the flag. xPopWS notices it at the next project and shows its prompt there.
        /// </summary>
        private void btnPrjStatusStop_Click(object sender, EventArgs e)
        {
            try
            {
                mShow = false;
                Application.DoEvents();
            }
            catch { }
        }

        private void btnPrjStatusSaveFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The 14-digit yyyyMMddHHmmss stamp makes the name unique per second within
                // GVar.Path.DataFile.
                string ts = GVar.Path.DataFile + @"ProjectStatus-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SPSCPrjStatus.Document.SaveDocument(ts);
                // UseShellExecute opens the saved file with whatever application the shell
                // associates with .xls.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(ts) { UseShellExecute = true });
            }
            catch
            {

            }
        }

        /// <summary>
        /// Creating training projects disables the delete-all button, and nothing here re-enables
        /// it.
        /// </summary>
        private void btnTrainingCreatePrj_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                btnTrainingDelAll.Enabled = false;
                // An unchecked demo box replaces any folder chosen earlier with "-" before the
                // call, so that folder is not passed to xCreate.
                if (chkTrainingLoadDemoData.Checked == false)  mPath = "-"; 
                TrainingPrjs.xCreate(TVTraining, txtCount, SpShTraining.Document, SpShData, mPath);
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// After deleting all training projects, the create button is disabled; neither button
        /// re-enables the other here.
        /// </summary>
        private void btnTrainingDelAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                TrainingPrjs.xDeleteAll(TVTraining);
                btnTrainingCreatePrj.Enabled = false;
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Adds a "Save File" item to the training sheet's context menu, routed to MyClickHandler.
        /// </summary>
        private void SpShTraining_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem menuItem2 = new SpreadsheetMenuItem("Save File", MyClickHandler);
                e.Menu.Items.Add(menuItem2);
            }
            catch { }
        }

        /// <summary>
        /// Saves the training sheet as UserList-&lt;yyyyMMddHHmmss&gt;.xls in the data folder, then
        /// opens it with the shell.
        /// </summary>
        public void MyClickHandler(object sender, EventArgs e)
        {
            try
            {
                string ts = GVar.Path.DataFile + @"UserList-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShTraining.Document.SaveDocument(ts);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(ts) { UseShellExecute = true });
            }
            catch { }
        }

        private void chkTrainingLoadDemoData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking the box enables folder selection. Unchecking it does not disable the
                // button again here.
                if (chkTrainingLoadDemoData.Checked) btnTrainingSelectFolder.Enabled = true; 
            }
            catch { }
        }

        /// <summary>
        /// Picks the demo data folder and lists its files. Cancel returns before mPath changes, so
        /// the earlier folder is kept.
        /// </summary>
        private void btnTrainingSelectFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FBD.SelectedPath = GVar.Path.DataFile;
                if (FBD.ShowDialog() == DialogResult.Cancel)  return;                
                mPath = FBD.SelectedPath;

                TVTrainingFiles.Nodes.Clear();
                List<string> lstFiles = Directory.GetFiles(mPath).ToList();
                for (int i = 0; i < lstFiles.Count; i++)
                {
                    string xFN = Path.GetFileName(lstFiles[i]);
                    // Only files with an underscore are listed. The node key is the name up to and
                    // including the first underscore, so "Tasks_2.xls" gets key "Tasks_". Several
                    // files may share a key, since TreeNodeCollection.Add does not enforce unique
                    // keys.
                    int x = xFN.IndexOf("_");
                    if (x != -1)
                    {
                        string s = xFN.Substring(0, x+1);
                        TVTrainingFiles.Nodes.Add(s, xFN);
                        TVTrainingFiles.ForeColor = Color.Black;
                    }
                }
            }
            catch { }
        }

        private void SpShTraining_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same flow as btnDelDataView_Click, but it reads the live tables into SpShDataViewer1. It
        /// relies on the DBName set by TVDataViewer1Prj_AfterSelect.
        /// </summary>
        private void btnDataViewer1View_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVDataViewer1Table.SelectedNode == null) return;

                this.Cursor = Cursors.WaitCursor;

                if (TVDataViewer1Prj.SelectedNode.Name == "999101")
                {
                    SqlConnection dbMB = new SqlConnection(CQBClasses.GVar.ConnString.MB);
                    dbMB.Open();
                    PopDataViewer.xLoadMB(dbMB, TVDataViewer1Table, SpShDataViewer1, mWS);
                    dbMB.Close();
                }
                else
                {
                    SqlConnection dbPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
                    dbPrj.Open();
                    PopDataViewer.xLoad(dbPrj, TVDataViewer1Table, SpShDataViewer1, mWS);
                    dbPrj.Close();
                }
                this.Cursor = Cursors.Default;
            }
            catch { }
        }
        
        private void btnDataViewewr1ViewTableCount_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Writes a count per table into the data viewer workbook through PopDataViewer.
                PopDataViewer.xPopWSTableCount(SpShDataViewer1.Document);
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Mirrors TVDelDataViewerDB_AfterSelect for the live data viewer. It clears, returns on
        /// root or null, stores the upper-cased DBName and mDBID6, then lists the tables.
        /// </summary>
        private void TVDataViewer1Prj_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TVDataViewer1Table.Nodes.Clear();

                SpShDataViewer1.ActiveWorksheet.GetUsedRange().Clear();

                if (TVDataViewer1Prj.SelectedNode == null || TVDataViewer1Prj.SelectedNode.Level == 0) return;

                if (TVDataViewer1Prj.SelectedNode.Name == "999101")
                {
                    GVar.ConnString.DBName = TVDataViewer1Prj.SelectedNode.Text.Trim().ToUpper();
                    SqlConnection dbMB = new SqlConnection(CQBClasses.GVar.ConnString.MB);

                    mDBID6 = TVDataViewer1Prj.SelectedNode.Name;
                    this.Cursor = Cursors.WaitCursor;
                    dbMB.Open();

                    List<V1V2V3> lst = TBStrs.GetTables_MB();
                    for (int i = 0; i < lst.Count; i++)
                    {
                        TVDataViewer1Table.Nodes.Add(lst[i].xV2, lst[i].xV2);
                    }
                    dbMB.Close();
                }
                else
                {
                    CQBClasses.GVar.ConnString.DBName = TVDataViewer1Prj.SelectedNode.Text.Trim().ToUpper();
                    SqlConnection dbPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

                    mDBID6 = TVDataViewer1Prj.SelectedNode.Name;
                    this.Cursor = Cursors.WaitCursor;
                    dbPrj.Open();

                    List<V1V2V3> lst = TBStrs.GetTables_Prj().OrderBy(p => p.xV2).ToList();
                    for (int i = 0; i < lst.Count; i++)
                    {
                        TVDataViewer1Table.Nodes.Add(lst[i].xV2, lst[i].xV2);
                    }
                    dbPrj.Close();
                }
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Checks every second-level node and expands each root. Root nodes themselves keep their
        /// own Checked state.
        /// </summary>
        private void btnSerBUSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode threeViewNode in TVSerBUPrj.Nodes)
                {
                    foreach (TreeNode childrenTVN in threeViewNode.Nodes)
                    {
                        childrenTVN.Checked = true;
                    }
                    threeViewNode.Expand();
                }
            }
            catch { }
        }

        /// <summary>
        /// Unchecks only the second-level nodes and leaves the expansion as it is.
        /// </summary>
        private void btnSerBUUnSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode threeViewNode in TVSerBUPrj.Nodes)
                {
                    foreach (TreeNode childrenTVN in threeViewNode.Nodes)
                    {
                        childrenTVN.Checked = false;
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Imports users from a CSV file into the group selected in TVUser. The file dialog comes
        /// before the group check, so a missing group is only reported after a file is chosen. All
        /// three connections are closed in finally, even though they may never have been opened.
        /// </summary>
        private void btnUserRead_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection dbMS = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            SqlConnection dbS  = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);
            SqlConnection dbMB = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            try
            {
                TVUserLog.Nodes.Clear();
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;

                // The reader is disposed when the try block is left, which releases the file
                // handle.
                using var sr = new StreamReader(new FileStream(mOpenFile.FileName, FileMode.Open, FileAccess.Read));
                TreeNode tvL = TVUserLog.Nodes.Add("Add User");
                if (TVUser.SelectedNode == null) { MessageBox.Show("Select Group"); return; }

                string xPrjCode = TVUser.SelectedNode.Name;
                // A selected child node belongs to a group, so the project code comes from its
                // parent's Name.
                if (TVUser.SelectedNode.Level == 1)  xPrjCode = TVUser.SelectedNode.Parent.Name;

                dbMS.Open(); dbS.Open(); dbMB.Open();
                Users.DownLoad(dbMS);
                List<string> lstPW = new List<string>();
                // Users.DownLoad runs first. Users.ResetMoAppRegKey must succeed and fills lstPW
                // for User_Create. When it returns false, no line is read.
                if (Users.ResetMoAppRegKey(dbMS, out lstPW))
                {
                    while (!sr.EndOfStream)
                    {
                        var s = sr.ReadLine();
                        List<string> lt = s.Trim().Split(',').ToList();
                        DrareRel.MBUser xM = new MBUser();
                        // A row is used only when its first field is exactly six characters and
                        // starts with the project code. With code "A01", "A01007" is imported,
                        // while "B02001" and a header such as "UserID" are skipped. Fields 1 to 5
                        // are passed to User_Create, so each used row needs at least six
                        // comma-separated values.
                        if (lt[0].Length == 6 && lt[0].Substring(0,3) == xPrjCode )
                        {
                            if (Users.User_Create(dbMS, lstPW, xPrjCode, lt[0], lt[1], lt[2], lt[3], lt[4], lt[5], tvL, out xM))
                            { 
                                // A login and role are added only after the user record is
                                // created, and each outcome is logged under the "Add User" node.
                                if (User_Add_Role_LogIn(dbS, dbMB, xM, tvL))
                                    tvL.Nodes.Add(lt[0] + "User Created, Login Created.");
                                else
                                    tvL.Nodes.Add(lt[0] + "User Created but Error Creating Login.");
                            }
                            else { tvL.Nodes.Add(lt[0] + "Error Creating User."); }
                        }

                    }

                    // The user tree is rebuilt, and the group is reselected by its key and
                    // expanded. mIsPrjUserDirty makes the closing handler upload the new users to
                    // MB.
                    Users.xPopTV(TVUser);
                    TreeNode tvN = TVUser.Nodes[xPrjCode];
                    if (tvN == null) return;
                    TVUser.SelectedNode = tvN;
                    tvN.Expand();

                    mIsPrjUserDirty = true;
                }
            }
            catch(Exception ex) { MessageBox.Show(ex.Message); }
            finally { dbMS.Close(); dbS.Close(); dbMB.Close(); this.Cursor = Cursors.Default; }

        }

        /// <summary>
        /// Opens the calendar at the date typed in dd.MM.yyyy. If the text does not parse, the
        /// calendar keeps its current date but is still shown.
        /// </summary>
        private void txtDelDataViewerDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime xDate;
                if (DateTime.TryParseExact(txtDelDataViewerDate.Text,
                                              "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture,
                                              System.Globalization.DateTimeStyles.None, out xDate))
                {
                    CalDelDataViewer.SetDate(xDate);
                }
                CalDelDataViewer.Visible = true;
            }
            catch { }

        }

        /// <summary>
        /// Stores the picked day in mDate, which both purge buttons use as the cut-off. The text
        /// uses the same dd.MM.yyyy format that the double-click handler parses.
        /// </summary>
        private void CalDelDataViewer_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                CalDelDataViewer.Visible = false;
                mDate = CalDelDataViewer.SelectionStart;
                txtDelDataViewerDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch { }

        }

        /// <summary>
        /// Purges every deleted-row table of the selected project up to mDate. dbPrj starts as an
        /// empty connection so the finally Close works on any early return.
        /// </summary>
        private void btnDelDataViewerDelAll_Click(object sender, EventArgs e)
        {
            SqlConnection dbPrj = new SqlConnection();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVDelDataViewerProjects.SelectedNode == null || TVDelDataViewerProjects.SelectedNode.Level == 0) return;

                string xPrjName = TVDelDataViewerProjects.SelectedNode.Text;
                // The cut-off is sent as yyyyMMdd, and the prompt shows it in that same form.
                string xDate = mDate.ToString("yyyyMMdd");

                // Here DBName takes the raw node text, without the Trim and ToUpper used by the
                // selection handlers.
                CQBClasses.GVar.ConnString.DBName = xPrjName;
                dbPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

                string xConf = "All Data From Del_Table Will Be Deleted Till Date : " + xDate + ", Do You Wish To Delete";
                string xFrmKey;
                // Two confirmation dialogs run in turn. Each must return a key equal to
                // GVar.PTM.Sel.Confirmation, and a wrong key at either step stops before any
                // connection opens.
                frmPTMSel_Confirmation frmConfirmationKey = new frmPTMSel_Confirmation(xConf, out xFrmKey);
                frmConfirmationKey.ShowDialog();
                frmConfirmationKey.Dispose();
                if (xFrmKey != GVar.PTM.Sel.Confirmation)
                {
                    MessageBox.Show("InValid Key.");
                    return;
                }

                frmPTMSel_Confirmation frmConfirmationKey1 = new frmPTMSel_Confirmation(xConf, out xFrmKey);
                frmConfirmationKey1.ShowDialog();
                frmConfirmationKey1.Dispose();
                if (xFrmKey != GVar.PTM.Sel.Confirmation)
                {
                    MessageBox.Show("InValid Key.");
                    return;
                }


                dbPrj.Open();
                TBStrs.Delete_DelTableDataAll(dbPrj, xDate);
            }
            catch { }
            finally { this.Cursor = Cursors.Default; dbPrj.Close(); }
        }

        /// <summary>
        /// Purges only the chosen deleted-row tables of the selected project up to mDate. It uses
        /// the same double confirmation as btnDelDataViewerDelAll_Click.
        /// </summary>
        private void btnDelDataViewerDelSelTable_Click(object sender, EventArgs e)
        {
            SqlConnection dbPrj = new SqlConnection();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVDelDataViewerProjects.SelectedNode == null || TVDelDataViewerProjects.SelectedNode.Level == 0) return;
                if (TVDelDataViewerTables.SelectedNode == null) return;

                string xPrjName = TVDelDataViewerProjects.SelectedNode.Text;
                string xDate = mDate.ToString("yyyyMMdd");

                CQBClasses.GVar.ConnString.DBName = xPrjName;
                dbPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

                string xConf = "All Data From Del_Table Will Be Deleted Till Date : " + xDate + ", Do You Wish To Delete";
                string xFrmKey;
                frmPTMSel_Confirmation frmConfirmationKey = new frmPTMSel_Confirmation(xConf, out xFrmKey);
                frmConfirmationKey.ShowDialog();
                frmConfirmationKey.Dispose();
                if (xFrmKey != GVar.PTM.Sel.Confirmation)
                {
                    MessageBox.Show("InValid Key.");
                    return;
                }

                frmPTMSel_Confirmation frmConfirmationKey1 = new frmPTMSel_Confirmation(xConf, out xFrmKey);
                frmConfirmationKey1.ShowDialog();
                frmConfirmationKey1.Dispose();
                if (xFrmKey != GVar.PTM.Sel.Confirmation)
                {
                    MessageBox.Show("InValid Key.");
                    return;
                }


                dbPrj.Open();

                List<string> lstTableNames = new List<string>();
                // A table is collected when the table node itself or any of its time nodes is
                // checked. A checked table with no time nodes is not collected, because the inner
                // loop never runs. Child checks are cleared as they are read, but the table node's
                // own check stays.
                foreach (TreeNode v in TVDelDataViewerTables.Nodes)
                {
                    foreach (TreeNode d in v.Nodes)
                    {
                        if (d.Checked == true || v.Checked == true)  
                        { lstTableNames.Add(v.Text); d.Checked = false; }
                    }
                }

                // Two checked time nodes under "PTM_A" add "PTM_A" twice, and Distinct reduces
                // that to one entry.
                lstTableNames = lstTableNames.Select(p => p).Distinct().ToList();                                
                TBStrs.Delete_DelTableDataAll(dbPrj, lstTableNames, xDate);
            }
            catch { }
            finally { this.Cursor = Cursors.Default; dbPrj.Close(); }
        }

        /// <summary>
        /// Writes the users and project users from CQMaster to a timestamped .CQD file in the
        /// server backup folder.
        /// </summary>
        private void btnserBUUsersLogins_Click(object sender, EventArgs e)
        {
            try
            {
                BUUserLogins.xLstUsers = new List<DrareRel.MBUser>();
                BUUserLogins.xLstPrjUsers = new List<DrareRel.MBPrjUser>();
                // The users (with their passwords) and the project users go into the server backup
                // folder, written as the selective backup writes the master tables.
                BackUpDataCQMaster xBU = new BackUpDataCQMaster();
                using (SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQMaster))
                {
                    DBConn.Open();
                    // A throwaway TreeView is passed to DB_BUSel, so no tree on this form is
                    // touched by the backup.
                    DB_BUSel.xBackUpCQMasterData(DBConn, xBU, "PTM_MyBookUser", new TreeView());
                    DB_BUSel.xBackUpCQMasterData(DBConn, xBU, "PTM_MyBookPrjUser", new TreeView());
                }
                BUUserLogins.xLstUsers = xBU.xLstUsers;
                BUUserLogins.xLstPrjUsers = xBU.xLstPrjUsers;
                // The drive text is concatenated directly, so it must end with a separator: "D:\"
                // gives "D:\BackUp". The file is then named UsersLogins-<yyyyMMddHHmmss>.CQD
                // inside that folder.
                string xPath = cmbSerBUServerDrive.Text.Trim() + "BackUp";
                if (!Directory.Exists(xPath)) { Directory.CreateDirectory(xPath); }
                xPath = xPath + "\\" + "UsersLogins" + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".CQD";
                PTMFunctions.xXmlSerialize(xBU, xPath);
                MessageBox.Show("Back Up Saved to Server : " + xPath);
            }
            catch { }
        }

        
    }
}
