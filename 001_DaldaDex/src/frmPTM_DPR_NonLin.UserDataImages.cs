/*
 * Drives three tabs of a DPR form: a per-user task sheet, an image browser and a filtered report
 * sheet. Each tab loads a list of Task records for the current phase (gCur.PhID2) and the date in
 * mDate1, narrowed by day, month or all dates. The list is then either written into a DevExpress
 * spreadsheet through xPopSpSh or used to build tree nodes. In the image tab, selecting a root
 * tree node lists its items or workfronts, and selecting one of those fills the image sheet. Its
 * hidden first column holds the image file name that the show and open buttons read back. mDate1
 * is shared by all three tabs, so moving the date in the image tab also changes what the user data
 * and report loads fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using System.Diagnostics;
using System.IO;
using System.Drawing.Imaging;
using Microsoft.Data.SqlClient;
using System.Drawing;
using DevExpress.XtraEditors;

namespace DaldaDex
{
    public partial class frmPTM_DPR_NonLin : Form
    {
        #region UserData
        /// <summary>
        /// Saves the current user data sheet as an .xls named from the phase name, the selected
        /// node's text and "_ShowBy", then opens it with the shell's default program. A root node
        /// has no user text, so it is rejected along with no selection. BackUpFiles gets the bare
        /// file name, while the save uses the name under GVar.Path.DataFile.
        /// </summary>
        public void SpShUserData_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                if (TVUserData.SelectedNode == null || TVUserData.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select User"); return;
                }
                string sTargetFile = Phases.xGetNameFromID(gCur.PhID2) + "_" + TVUserData.SelectedNode.Text + "_ShowBy.xls";
                BCFunctions.BackUpFiles(sTargetFile);
                string xPath = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID2) + "_" + TVUserData.SelectedNode.Text + "_ShowBy.xls"; ;

                SpShUserData.Document.SaveDocument(xPath);
                Process.Start(new ProcessStartInfo(xPath) { UseShellExecute = true });
            }
            catch { }
        }
        /// <summary>
        /// Each period radio button clears the used range of the user data sheet, so rows loaded
        /// for the previous period choice are not left on screen until Show is pressed again.
        /// </summary>
        private void rbtnUserDataAll_Click(object sender, EventArgs e)
        {
            try
            {
                Worksheet ws = SpShUserData.ActiveWorksheet;
                CellRange Ujob = ws.GetUsedRange(); // dataset range
                Ujob.Clear();
            }
            catch { }
        }
        private void rbtnUserDataMonth_Click(object sender, EventArgs e)
        {
            try
            {
                Worksheet ws = SpShUserData.ActiveWorksheet;
                CellRange Ujob = ws.GetUsedRange(); // dataset range
                Ujob.Clear();
            }
            catch { }

        }
        private void rbtnUserDataDay_Click(object sender, EventArgs e)
        {
            try
            {
                Worksheet ws = SpShUserData.ActiveWorksheet;
                CellRange Ujob = ws.GetUsedRange(); // dataset range
                Ujob.Clear();
            }
            catch { }
        }
        /// <summary>
        /// Opens a connection for the duration of the load and shows a wait cursor; the finally
        /// block closes the connection and restores the cursor even when the load fails.
        /// </summary>
        private void btnUserDataShow_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                PopDPRUserData(DBConn, TVUserData);
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Needs a node at tree level 2 (a user). Any other selection shows a prompt and returns
        /// before BeginUpdate, so the finally block's EndUpdate then runs without a matching
        /// BeginUpdate.
        /// </summary>
        private void PopDPRUserData(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TVUserData.SelectedNode == null || TVUserData.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select User"); return;
                }
                string xUserID = "";
                SpShUserData.BeginUpdate();
                // gCur.Date is stored as a yyyyMMdd string; the month query takes its first six
                // characters (year and month) as the key.
                gCur.Date = mDate1.ToString("yyyyMMdd");
                string xD = "";
                if (rbtnUserDataDay.Checked) xD = gCur.Date;
                else if (rbtnUserDataMonth.Checked) xD = gCur.Date.Substring(0, 6);

                List<Task> xLstTask = new List<Task>();
                if (TVUserData.SelectedNode.Level == 2)
                {
                    xUserID = TV.SelectedNode.Name;
                    // A "999" prefix on the node key is stripped, so a node named "999123456"
                    // queries user "123456".
                    if (xUserID.StartsWith("999")) xUserID = xUserID.Substring(3);

                }
                // The three radio buttons are tested independently; if none is checked the task
                // list stays empty and the sheet is filled with no task rows.
                if (rbtnUserDataDay.Checked)
                    xLstTask = DL_A_Tasks.AI_AWF_Date_CHAll_User(DBConn, gCur.PhID2, xUserID, xD);
                if (rbtnUserDataMonth.Checked)
                    xLstTask = DL_A_Tasks.AI_AWF_Month_CHAll_User(DBConn, gCur.PhID2, xUserID, xD);
                if (rbtnUserDataAll.Checked)
                    xLstTask = DL_A_Tasks.AI_AWF_DateAll_CHAll_User(DBConn, gCur.PhID2, xUserID).FindAll(p => p.xUserId == xUserID);


                xPopSpSh(SpShUserData.Document, xLstTask, "UserData");
            }
            catch
            {
            }
            finally
            {
                SpShUserData.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the user tree from the distinct xUserID values of PTM_PrjTask1 for the current
        /// phase. IDs of length 9 and length 6 are handled by separate helpers, and IDs of any
        /// other length are dropped.
        /// </summary>
        private void PopUser1(TreeView TV)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                TV.Nodes.Clear();
                DBConn.Open();
                List<string> xLstUser9 = CQSQL.ExeGetDistList(DBConn, "PTM_PrjTask1", "xPhaseID", gCur.PhID2, "xUserID");

                List<string> xLstUser = xLstUser9.FindAll(p => p.Length == 9);
                Processors.xPopTVbyLst9(TV, xLstUser);
                List<string> xLstEmpTL5 = xLstUser9.FindAll(p => p.Length == 6);
                PTMFunctions.PopMBUsersToEmp(TV, xLstEmpTL5);

            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Builds a user tree from the phase's task list. Users are grouped under their first three
        /// characters; for example "ABC123456" goes under a node for "ABC". Each user gets three
        /// fixed child nodes that list its distinct ST types, workfronts and items.
        /// </summary>
        private void PopUser(TreeView TV)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.MB);
            try
            {
                TV.Nodes.Clear();
                DBConn.Open();
                List<Task> xLstNodes = MultiTasks.DL_Phase(null, gCur.PhID2);
                List<string> xLstUser9 = xLstNodes.Select(p => p.xUserId).Distinct().ToList();

                List<string> xLstUser3 = xLstUser9.Select(p => p.Substring(0, 3)).Distinct().ToList();

                for (int i = 0; i < xLstUser3.Count; i++)
                {
                    TreeNode UserL3 = TV.Nodes.Add(xLstUser3[i], MyBookUsers.xGetNameFromID(xLstUser3[i]));
                    List<string> xLstUser6 = xLstUser9.FindAll(p => p.Substring(0, 3) == xLstUser3[i]);
                    for (int j = 0; j < xLstUser6.Count; j++)
                    {
                        TreeNode UserL6 = UserL3.Nodes.Add(xLstUser6[j], MyBookUsers.xGetNameFromID(xLstUser6[j]));
                        TreeNode xNode1 = UserL6.Nodes.Add("By ST Type");
                        TreeNode xNode2 = UserL6.Nodes.Add("By WF");
                        TreeNode xNode3 = UserL6.Nodes.Add("By Item");

                        // ST types are grouped by the first three characters of xSTId, so several
                        // ST IDs sharing a prefix produce one node.
                        List<string> xLstSTType = xLstNodes.FindAll(p => p.xUserId == xLstUser6[j]).Select(p => p.xSTId.Substring(0, 3)).Distinct().ToList();
                        for (int k = 0; k < xLstSTType.Count; k++)
                        {
                            xNode1.Nodes.Add(xLstSTType[k], STTypes.xGetNameFromID(xLstSTType[k]));
                        }
                        List<string> xLstWF = xLstNodes.FindAll(p => p.xUserId == xLstUser6[j]).Select(p => p.xWFID9).Distinct().ToList();
                        for (int k = 0; k < xLstWF.Count; k++)
                        {
                            xNode2.Nodes.Add(xLstWF[k], WorkFronts.xGetNameFromID(xLstWF[k]));
                        }
                        List<string> xLstItem = xLstNodes.FindAll(p => p.xUserId == xLstUser6[j]).Select(p => p.xItemID).Distinct().ToList();
                        // Items are grouped by their first nine characters. Only 12-character item
                        // IDs become children under their 9-character prefix; a 9-character ID
                        // appears only as its own group node.
                        List<string> xLstUserItem1 = xLstItem.Select(p => p.Substring(0, 9)).Distinct().ToList();
                        for (int k = 0; k < xLstUserItem1.Count; k++)
                        {
                            TreeNode xNode = xNode3.Nodes.Add(xLstUserItem1[k], Resources.xGetNameFromID(xLstUserItem1[k]));
                            List<string> xS = xLstItem.FindAll(p => p.Length == 12 && p.Substring(0, 9) == xLstUserItem1[k]).Distinct().ToList();
                            for (int s = 0; s < xS.Count; s++)
                            {
                                xNode.Nodes.Add(xS[s], Resources.xGetNameFromID(xS[s]));
                            }
                        }

                    }
                }
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
            }
        }
        #endregion

        #region Show Images
        /// <summary>
        /// Resets the image tree to its two root nodes. The keys "Items" and "WF" are the names
        /// tested in TVImagesSelection_AfterSelect, so they must stay in step with it.
        /// </summary>
        private void popTVImages()
        {
            try
            {
                TVImagesSelection.Nodes.Clear();
                TVImagesSelection.Nodes.Add("Items", "Items");
                TVImagesSelection.Nodes.Add("WF", "WF");
            }
            catch { }
        }
        /// <summary>
        /// On every selection the image sheet is cleared first, and tasks for the chosen period are
        /// fetched again. A root node then rebuilds its children from those tasks. A level-1 node
        /// filters the tasks to its item or workfront and writes one row per task.
        /// </summary>
        private void TVImagesSelection_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TreeNode xNode = TVImagesSelection.SelectedNode;
                Worksheet ws = SpShImages.ActiveWorksheet;
                CellRange DataRange = ws.GetUsedRange(); // dataset range
                DataRange.Clear();
                if (xNode == null) return;
                DBConn.Open();
                List<Task> xLstTask = new List<Task>();
                if (rbtnImagesDay.Checked)
                    xLstTask = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID2, mDate1.ToString("yyyyMMdd"), "");
                else if (rbtnImagesMonth.Checked)
                    xLstTask = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID2, mDate1.ToString("yyyyMM"), "");
                else if (rbtnImagesAll.Checked)
                    xLstTask = DL_A_Tasks.AI_AWF_DateAll_CHAll(DBConn, gCur.PhID2, "");


                // Keeps only tasks that have an image file name; null, "-" and empty names are all
                // treated as having no image.
                xLstTask = xLstTask.FindAll(p => p.xIFileName != null)
                 .FindAll(p => p.xIFileName != "-")
                 .FindAll(p => p.xIFileName != "");


                if (xNode.Level == 0)
                {
                    if (xNode.Name == "Items") PopTVImagesItemNode(xNode, xLstTask);
                    if (xNode.Name == "WF") PopTVImagesWFNode(xNode, xLstTask);
                    xNode.Expand(); return;
                }

                if (xNode.Level == 1)
                {
                    // Child node keys are item or workfront IDs (set in PopTVImagesItemNode and
                    // PopTVImagesWFNode), so the node name can be compared straight against the
                    // task's ID.
                    if (xNode.Parent.Name == "Items") xLstTask = xLstTask.FindAll(p => p.xItemID == xNode.Name);
                    if (xNode.Parent.Name == "WF") xLstTask = xLstTask.FindAll(p => p.xWFID9 == xNode.Name);

                    SpShImages.BeginUpdate();
                    Worksheet qws = SpShImages.ActiveWorksheet;
                    int xRow = 0;
                    var xRo = qws.Rows[xRow];
                    xRo.Font.Bold = true;
                    // Freezing at row 0 keeps the header row fixed while scrolling.
                    qws.FreezeRows(0);
                    xRo[0].Value = "IFileName";
                    xRo[1].Value = "DateFrom"; ;
                    xRo[2].Value = "WorkFront";
                    xRo[3].Value = "Item";
                    xRo[4].Value = "KMtrFrom";
                    xRo[5].Value = "KMtrTo";
                    xRo[6].Value = "Remark";
                    qws.DefaultColumnWidth = 300;
                    qws.Columns[2].Width = 500;
                    qws.Columns[3].Width = 500;
                    // Column 0 keeps the image file name hidden; btnImagesShow_Click and
                    // btnImagesOpen_Click read it from the active row.
                    qws.Columns[0].Visible = false;
                    for (int i = 0; i < xLstTask.Count; i++)
                    {
                        xRow += 1;
                        var xRo1 = qws.Rows[xRow];
                        Task xTask = xLstTask[i];

                        xRo1[0].Value = xTask.xIFileName;
                        xRo1[1].Value = xTask.xDateFrom;
                        xRo1[2].Value = WorkFronts.xGetNameFromID(xTask.xWFID9);
                        xRo1[3].Value = Resources.xGetNameFromID(xTask.xItemID);
                        xRo1[4].Value = xTask.xKMtrFrom;
                        xRo1[5].Value = xTask.xKMtrTo;
                        xRo1[6].Value = xTask.xRemark;
                    }
                }
            }
            catch { }
            finally
            {
                SpShImages.EndUpdate();
                Cursor = Cursors.Default;
                DBConn.Close();
            }
        }
        /// <summary>
        /// Adds one child per distinct item ID found among the tasks, keyed by ID and labelled with
        /// the resource name. IDs that Resources.xGetByID cannot resolve get no node, so their
        /// images cannot be listed.
        /// </summary>
        private void PopTVImagesItemNode(TreeNode xNode, List<Task> xLstTask)
        {
            try
            {
                List<string> xLst = xLstTask.Select(p => p.xItemID).Distinct().ToList();
                xNode.Nodes.Clear();
                for (int i = 0; i < xLst.Count; i++)
                {
                    Resource xR = new Resource();
                    if (Resources.xGetByID(xLst[i], out xR))
                    {
                        xNode.Nodes.Add(xR.xID, xR.xName);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Same scheme as the item node, but uses workfront IDs resolved through
        /// WorkFronts.xGetByID.
        /// </summary>
        private void PopTVImagesWFNode(TreeNode xNode, List<Task> xLstTask)
        {
            try
            {
                List<string> xLst = xLstTask.Select(p => p.xWFID9).Distinct().ToList();
                xNode.Nodes.Clear();
                for (int i = 0; i < xLst.Count; i++)
                {
                    WorkFront xWF = new WorkFront();
                    if (WorkFronts.xGetByID(xLst[i], out xWF))
                    {
                        xNode.Nodes.Add(xWF.xID, xWF.xName);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Moving the date rebuilds the tree's root nodes, removing children built for the old date
        /// so they are refetched on the next selection.
        /// </summary>
        private void btnImagesDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
                txtImagesDate.Text = mDate1.ToString("dd.MM.yyyy");
                popTVImages();
            }
            catch { }
        }
        private void btnImagesDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
                txtImagesDate.Text = mDate1.ToString("dd.MM.yyyy");
                popTVImages();
            }
            catch { }
        }
        /// <summary>
        /// Starts mDate1 from the calendar's current selection and shows the calendar; the date is
        /// applied when a date is picked in xCalImages_DateSelected.
        /// </summary>
        private void txtImagesDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                mDate1 = xCalImages.SelectionStart;
                xCalImages.Visible = true;
            }
            catch { }
        }
        private void xCalImages_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalImages.Visible = false;
                mDate1 = xCalImages.SelectionStart;
                txtImagesDate.Text = mDate1.ToString("dd.MM.yyyy");
                popTVImages();
            }
            catch { }
        }
        /// <summary>
        /// Builds the download address from the hidden file name in the active row: a server base,
        /// then the API path, project ID, image ID and registration key. The picture box then loads
        /// from that address.
        /// </summary>
        private void btnImagesShow_Click(object sender, EventArgs e)
        {
            try
            {
                int xRow = SpShImages.ActiveCell.RowIndex;
                string xImageId = SpShImages.ActiveWorksheet.Rows[xRow][0].DisplayText;
                // The extension test ignores case, so "ab12.JPG" becomes "ab12" before it goes
                // into the address and the local file name.
                if (xImageId.ToLower().EndsWith(".jpg"))
                {
                    xImageId = xImageId.Substring(0, xImageId.Length - 4);
                }

                string xImgUrl = "";

                // A server name of "Azure" selects a fixed HTTPS host; any other value uses HTTP
                // with the configured IP and port.
                if (GVar.ConnString.xServerName == "Azure")
                {
                    xImgUrl = "https://dpr-server.example";
                }
                else
                {
                    xImgUrl = "http://" + GVar.ConnString.IPWithPort;
                }
                xImgUrl = xImgUrl
                    + "/api/Common/DownloadImage/"
                    + GVar.PTM.Prj.ID + "/"
                    + xImageId + "/"
                    + GVar.ConnString.RegKey;

                // Resets the pan offset so each newly loaded image is drawn from the top-left
                // corner.
                mStartingPoint = Point.Empty;
                mMovingPoint = Point.Empty;
                PB.Load(xImgUrl);

                string xImagePath = GVar.Path.Images + xImageId + ".jpg";
                if (chkImagesSaveToLocal.Checked == true)
                {
                    // An existing local copy is deleted before saving, so the saved file is always
                    // the image just loaded.
                    if (File.Exists(xImagePath)) File.Delete(xImagePath);
                    PB.Image.Save(xImagePath, ImageFormat.Jpeg);
                }

            }
            catch { }
        }
        private void PB_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                mPanning = true;
                // Stores the press point minus the current offset, so dragging continues from
                // where the image already sits. With offset (10,5) and a press at (50,50), the
                // start becomes (40,45).
                mStartingPoint = new Point(e.Location.X - mMovingPoint.X, e.Location.Y - mMovingPoint.Y);
            }
            catch
            {

            }
        }
        private void PB_MouseUp(object sender, MouseEventArgs e)
        {
            mPanning = false;
        }
        private void PB_MouseMove(object sender, MouseEventArgs e)
        {
            if (mPanning)
            {
                // The new offset is the mouse position minus the start point. Continuing the
                // example, moving to (60,70) gives offset (20,25), and Invalidate triggers
                // PB_Paint.
                mMovingPoint = new Point(e.Location.X - mStartingPoint.X, e.Location.Y - mStartingPoint.Y);
                PB.Invalidate();
            }
        }
        private void PB_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                e.Graphics.Clear(Color.White);
                // Clearing to white first removes the image drawn at the previous offset before it
                // is drawn at the new one.
                e.Graphics.DrawImage(PB.Image, mMovingPoint);
            }
            catch
            {
            }
        }
        private void chkImagesSaveToLocal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Saves the choice under the registry value "RTImageSave" as the string "true" or
                // "false".
                if (chkImagesSaveToLocal.Checked == true) Application.UserAppDataRegistry.SetValue("RTImageSave", "true");
                if (chkImagesSaveToLocal.Checked == false) Application.UserAppDataRegistry.SetValue("RTImageSave", "false");
            }
            catch { }
        }
        /// <summary>
        /// Opens the local copy under GVar.Path.Images with the shell's default viewer. The file is
        /// there only if it was saved earlier by btnImagesShow_Click with the save option checked.
        /// </summary>
        private void btnImagesOpen_Click(object sender, EventArgs e)
        {
            try
            {
                int xRow = SpShImages.ActiveCell.RowIndex;
                string xImageId = SpShImages.ActiveWorksheet.Rows[xRow][0].DisplayText;
                if (xImageId.ToLower().EndsWith(".jpg"))
                {
                    xImageId = xImageId.Substring(0, xImageId.Length - 4);
                }
                Process.Start(new ProcessStartInfo(GVar.Path.Images + xImageId + ".jpg") { UseShellExecute = true });

            }
            catch { }
        }
        #endregion
        #region Report_Month
        private void lblRepCHRange_Click(object sender, EventArgs e)
        {

        }
        private void lblRepDateRange_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the report sheet for the date mode in mDateRange. "Day" passes a yyyyMMdd string
        /// and "Month" a yyyyMM string, each with an empty end date. "Range" passes gCur's start
        /// and end dates. The query also gets mSTID39 and a filter suffix made by joining the two
        /// suffix builders' results in order.
        /// </summary>
        private void PopDPRFilter(SqlConnection DBConn)
        {
            try
            {
                string xDateFrom = ""; string xDateTo = "";
                double xRDFrom = gCur.RDFrom;
                double xRDTo = gCur.RDTo;
                if (mDateRange == "Day") { xDateFrom = mDate1.ToString("yyyyMMdd"); }
                else if (mDateRange == "Month") { xDateFrom = mDate1.ToString("yyyyMM"); }
                else if (mDateRange == "Range") { xDateFrom = gCur.DateFrom; xDateTo = gCur.DateTo; }

                string xSuffix1 = xGetFilterDataSuffix1();
                string xSuffix2 = xGetFilterDataSuffix2();
                string xSuffix = xSuffix1 + xSuffix2;
                List<Task> xLst1 = xGetData(DBConn, xDateFrom, xDateTo, mSTID39, xSuffix);
                xPopSpSh(SPSCRep.Document, xLst1, "Report");
            }
            catch
            {
            }
            finally
            {
                SPSCRep.EndUpdate();
            }
        }
        #endregion

    }
}
