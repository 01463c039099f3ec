/*
 * Handlers behind two tabs of the form: a user-data tab and an images tab, each listing task
 * records in a DevExpress spreadsheet. On the user-data tab, a user picked in a tree and a Day,
 * Month or All period select the tasks, which xPopSpSh writes into SpShUserData. On the images
 * tab, the user picks a top node ("Items" or "WF") and then one of its children, and the tasks
 * with an image file name are listed one row each. From the active row, the image can be
 * downloaded into a panning picture box, saved locally, or opened. The shared field mDate1 is the
 * working date for both tabs, and mStartingPoint and mMovingPoint carry pan state between the
 * mouse and paint handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using System.IO;
using System.Diagnostics;
using CQBClasses;
using System.Drawing;
using DevExpress.Utils;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class frmPTM_DPR_Bld : Form
    {
        /// <summary>
        /// Changing the period clears the sheet so rows from the previous period are not left
        /// showing before Show is pressed again; any exception while clearing is ignored.
        /// </summary>
        private void rbtnUserDataMonth_Click(object sender, EventArgs e)
        {
            try
            {
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }

        private void rbtnUserDataDay_Click(object sender, EventArgs e)
        {
            try
            {
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a connection on the CQPrj connection string, fills the sheet through
        /// PopDPRUserData, and closes the connection and restores the cursor in finally even if
        /// opening or filling throws.
        /// </summary>
        private void btnUserDataShow_Click(object sender, EventArgs e)
        {
            SqlConnection cn0111111111 = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                cn0111111111.Open();
                PopDPRUserData(cn0111111111, TVUserData);
            }
            catch
            {
            }
            finally
            {
                cn0111111111.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Works only when the selected tree node is at depth 2, counting the root as 0; otherwise
        /// it prompts and returns. The finally block still calls EndUpdate on that early return.
        /// </summary>
        private void PopDPRUserData(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TVUserData.SelectedNode == null || TVUserData.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select User");
                    return;
                }

                string xUserID = "";

                SpShUserData.BeginUpdate();

                // gCur.Date is set to mDate1 as yyyyMMdd. The Month filter keeps its first six
                // characters, so an 8-character yyyyMMdd value becomes the 6-character yyyyMM
                // prefix.
                gCur.Date = mDate1.ToString("yyyyMMdd");
                string xDateFilter = "";
                if (rbtnUserDataDay.Checked == true)
                {
                    xDateFilter = gCur.Date;
                }
                else if (rbtnUserDataMonth.Checked == true)
                {
                    xDateFilter = gCur.Date.Substring(0, 6);
                }

                List<CQBClasses.Task> xLstTask = new List<CQBClasses.Task>();
                if (TVUserData.SelectedNode.Level == 2)
                {
                    xUserID = TV.SelectedNode.Name;
                    // A node name beginning with "999" has those three characters removed before
                    // it is used as the user ID, so "999" followed by six characters yields the
                    // six characters.
                    if (xUserID.StartsWith("999") == true) xUserID = xUserID.Substring(3);
                }
                // At most one radio button is expected to be checked. If none is, xLstTask stays
                // empty and the sheet is filled from an empty list.
                if (rbtnUserDataDay.Checked == true)
                {
                    xLstTask = DL_A_Tasks.AI_AWF_Date_CHAll_User(DBConn, gCur.BldID3, xUserID, xDateFilter);
                }
                if (rbtnUserDataMonth.Checked == true)
                {
                    xLstTask = DL_A_Tasks.AI_AWF_Month_CHAll_User(DBConn, gCur.BldID3, xUserID, xDateFilter);
                }
                if (rbtnUserDataAll.Checked == true)
                {
                    // The All query result is filtered again in memory, keeping only tasks whose
                    // xUserId equals the selected ID exactly.
                    xLstTask = DL_A_Tasks.AI_AWF_DateAll_CHAll_User(DBConn, gCur.BldID3, xUserID).FindAll(p => p.xUserId == xUserID);
                }

                xPopSpSh(SpShUserData.Document, xLstTask, "UserData");

            }
            catch
            {
            }
            finally
            {
                this.SpShUserData.EndUpdate();
            }

        }
        /// <summary>
        /// Builds the user tree from the distinct xUserID values returned for the current BldID3.
        /// Nine-character IDs go to Processors.xPopTVbyLst9 and six-character IDs go to
        /// PTMFunctions.PopMBUsersToEmp. IDs of any other length are not added.
        /// </summary>
        private void PopUser1(TreeView TV)
        {
            SqlConnection cn0111111111 = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                TV.Nodes.Clear();
                cn0111111111.Open();
                List<string> xLst1 = CQSQL.ExeGetDistList(cn0111111111, "PTM_PrjTask1", "xPhaseID", gCur.BldID3, "xUserID");
                List<string> xLstUser9 = xLst1.FindAll(p => p.Length == 9);
                Processors.xPopTVbyLst9(TV, xLstUser9);


                List<string> xLstUser6 = xLst1.FindAll(p => p.Length == 6);
                PTMFunctions.PopMBUsersToEmp(TV, xLstUser6);
            }
            catch
            {
            }
            finally
            {
                cn0111111111.Close();
            }
        }
        /// <summary>
        /// Builds a tree from the phase tasks. The roots are the distinct first three characters of
        /// the user IDs, each with its full user IDs below it. Under each user there are three
        /// fixed branches: ST type prefixes, work fronts and items.
        /// </summary>
        private void PopUser(TreeView TV)
        {
            SqlConnection cn0111111111 = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            try
            {
                TV.Nodes.Clear();
                cn0111111111.Open();
                List<CQBClasses.Task> xLstTask = MultiTasks.DL_Phase(null, gCur.BldID3);
                List<string> xLst1 = xLstTask.Select(p => p.xUserId).Distinct().ToList();
                // An ID shorter than three characters makes Substring throw. The catch then ends
                // the build, leaving whatever nodes were already added.
                List<string> xLstUser3 = xLst1.Select(p => p.Substring(0, 3)).Distinct().ToList();
                for (int i = 0; i <= xLstUser3.Count - 1; i++)
                {
                    var xnode0 = TV.Nodes.Add(xLstUser3[i], MyBookUsers.xGetNameFromID(xLstUser3[i]));
                    List<string> xLstUser6 = xLst1.FindAll(p => p.Substring(0, 3) == xLstUser3[i]);
                    for (int j = 0; j <= xLstUser6.Count - 1; j++)
                    {
                        var xnode1 = xnode0.Nodes.Add(xLstUser6[j], MyBookUsers.xGetNameFromID(xLstUser6[j]));
                        var xnode1A = xnode1.Nodes.Add("By ST Type");
                        var xnode1B = xnode1.Nodes.Add("By WF");
                        var xnode1C = xnode1.Nodes.Add("By Item");
                        // Each ST type node is keyed by the first three characters of xSTId, so
                        // tasks whose xSTId shares those three characters share one node.
                        List<string> xLstST3 = xLstTask.FindAll(p => p.xUserId == xLstUser6[j]).Select(p => p.xSTId.Substring(0, 3)).Distinct().ToList();
                        for (int j1 = 0; j1 <= xLstST3.Count - 1; j1++)
                        {
                            xnode1A.Nodes.Add(xLstST3[j1], STTypes.xGetNameFromID(xLstST3[j1]));
                        }
                        List<string> xLstWF9 = xLstTask.FindAll(p => p.xUserId == xLstUser6[j]).Select(p => p.xWFID9).Distinct().ToList();
                        for (int j2 = 0; j2 <= xLstWF9.Count - 1; j2++)
                        {
                            xnode1B.Nodes.Add(xLstWF9[j2], WorkFronts.xGetNameFromID(xLstWF9[j2]));
                        }
                        List<string> xLstItem12 = xLstTask.FindAll(p => p.xUserId == xLstUser6[j]).Select(p => p.xItemID).Distinct().ToList();
                        // Items are grouped by their first nine characters. For example, a
                        // 12-character ID whose first nine characters are P appears as a child of
                        // node P, while a 9-character ID appears only at the group level.
                        List<string> xLstUserItem1 = xLstItem12.Select(p => p.Substring(0, 9)).Distinct().ToList();
                        for (int j3 = 0; j3 <= xLstUserItem1.Count - 1; j3++)
                        {
                            var xn = xnode1C.Nodes.Add(xLstUserItem1[j3], Resources.xGetNameFromID(xLstUserItem1[j3]));
                            // Only 12-character IDs become leaves, and each leaf is named by
                            // looking up the full 12-character ID.
                            List<string> xLstItemItem3 = xLstItem12.FindAll(p => p.Length == 12 && p.Substring(0, 9) == xLstUserItem1[j3]).Distinct().ToList();
                            for (int j4 = 0; j4 <= xLstItemItem3.Count - 1; j4++)
                            {
                                xn.Nodes.Add(xLstItemItem3[j4], Resources.xGetNameFromID(xLstItemItem3[j4]));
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
                cn0111111111.Close();
            }
        }
        /// <summary>
        /// Resets the image selector to its two fixed top nodes. Their Name values "Items" and "WF"
        /// are the keys that TVImagesSelection_AfterSelect and the child-node builders test
        /// against.
        /// </summary>
        private void popTVImages()
        {
            try
            {
                TVImagesSelection.Nodes.Clear();
                TVImagesSelection.Nodes.Add("Items", "Items");
                TVImagesSelection.Nodes.Add("WF", "WF");
            }
            catch
            {
            }
        }

        private void TVImagesSelection_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection cn0111111111 = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                var xNode = TVImagesSelection.SelectedNode;
                // The sheet is cleared before the null check, so any selection event leaves the
                // previous listing removed.
                SpShImages.ActiveWorksheet.GetUsedRange().Clear();
                if (xNode == null)
                {
                    return;
                }
                cn0111111111.Open();
                List<CQBClasses.Task> xLstTask = new List<CQBClasses.Task>();
                // Day and Month both call AI_AWF_Day_CHAll, passing either yyyyMMdd or the shorter
                // yyyyMM string. All uses the query that takes no date.
                if (rbtnImagesDay.Checked == true)
                {
                    xLstTask = DL_A_Tasks.AI_AWF_Day_CHAll(cn0111111111, gCur.BldID3, mDate1.ToString("yyyyMMdd"), "");
                }
                else if (rbtnImagesMonth.Checked == true)
                {
                    xLstTask = DL_A_Tasks.AI_AWF_Day_CHAll(cn0111111111, gCur.BldID3, mDate1.ToString("yyyyMM"), "");
                }
                else if (rbtnImagesAll.Checked == true)
                {
                    xLstTask = DL_A_Tasks.AI_AWF_DateAll_CHAll(cn0111111111, gCur.BldID3, "");
                }
                // Keeps only tasks that have an image file name, dropping those whose xIFileName
                // is null, "-" or empty.
                xLstTask = xLstTask.FindAll(p => p.xIFileName != null).FindAll(p => p.xIFileName != "-").FindAll(p => p.xIFileName != "");
                // Selecting a top node only rebuilds its children from the current task list.
                // Selecting a child lists matching tasks in the sheet. Deeper nodes do nothing
                // after the sheet is cleared.
                if (xNode.Level == 0)
                {
                    if (xNode.Name == "Items") PopTVImagesItemNode(xNode, xLstTask);
                    if (xNode.Name == "WF") PopTVImagesWFNode(xNode, xLstTask);
                    xNode.Expand();
                }
                else if (xNode.Level == 1)
                {
                    if (xNode.Parent.Name == "Items")
                    {
                        // A child node's Name was set from the resource or work-front ID, which is
                        // why it can be compared directly with xItemID or xWFID9.
                        xLstTask = xLstTask.FindAll(p => p.xItemID == xNode.Name);
                    }
                    if (xNode.Parent.Name == "WF")
                    {
                        xLstTask = xLstTask.FindAll(p => p.xWFID9 == xNode.Name);
                    }
                    this.SpShImages.BeginUpdate();
                    Worksheet xws = SpShImages.ActiveWorksheet;
                    int k = 0;


                    //headers
                    Row xr = xws.Rows[0];
                    xr.Font.Bold = true;
                    // FreezeRows(0) freezes the first row, the header written just below, so the
                    // header stays visible while scrolling.
                    xws.FreezeRows(0);
                    xr[0].Value = "IFileName";
                    xr[1].Value = "DateFrom";
                    xr[2].Value = "WorkFront";
                    xr[3].Value = "Item";
                    xr[4].Value = "KMtrFrom";
                    xr[5].Value = "KMtrTo";
                    xr[6].Value = "Remark";

                    xws.DefaultColumnWidth = 300;
                    xws.Columns[2].Width = 500;
                    xws.Columns[3].Width = 500;
                    // Column 0 holds the image file name and is hidden. btnImagesShow_Click and
                    // btnImagesOpen_Click read it back from the active row.
                    xws.Columns[0].Visible = false;
                    for (int i = 0; i <= xLstTask.Count - 1; i++)
                    {
                        // k starts at 0, which is the header row, and is incremented before each
                        // write, so task i lands on row i+1.
                        k += 1;
                        var xri = xws.Rows[k];
                        var xt = xLstTask[i];
                        xri[0].Value = xt.xIFileName;
                        xri[1].Value = xt.xDateFrom;
                        xri[2].Value = WorkFronts.xGetNameFromID(xt.xWFID9);
                        xri[3].Value = Resources.xGetNameFromID(xt.xItemID);
                        xri[4].Value = xt.xKMtrFrom;
                        xri[5].Value = xt.xKMtrTo;
                        xri[6].Value = xt.xRemark;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                this.SpShImages.EndUpdate();
                this.Cursor = Cursors.Default;
                cn0111111111.Close();
            }
        }

        /// <summary>
        /// Adds one child per distinct xItemID that Resources.xGetByID resolves; unresolved IDs get
        /// no node. The children are cleared first, so reselecting "Items" rebuilds the list for
        /// the current period.
        /// </summary>
        private void PopTVImagesItemNode(TreeNode xNode, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                List<string> xLst1 = xLstTask.Select(p => p.xItemID).Distinct().ToList();
                xNode.Nodes.Clear();
                for (int i = 0; i <= xLst1.Count - 1; i++)
                {
                    CQBClasses.Resource xResource = new CQBClasses.Resource();
                    if (Resources.xGetByID(xLst1[i], out xResource) == true)
                    {
                        xNode.Nodes.Add(xResource.xID, xResource.xName);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same pattern as the item builder, but it resolves distinct xWFID9 values through
        /// WorkFronts.xGetByID and keys each node by the work front's xID.
        /// </summary>
        private void PopTVImagesWFNode(TreeNode xNode, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                List<string> xLst1 = xLstTask.Select(p => p.xWFID9).Distinct().ToList();
                xNode.Nodes.Clear();
                for (int i = 0; i <= xLst1.Count - 1; i++)
                {
                    DrareRel.WorkFront xWorkFront = new DrareRel.WorkFront();
                    if (WorkFronts.xGetByID(xLst1[i], out xWorkFront) == true)
                    {
                        xNode.Nodes.Add(xWorkFront.xID, xWorkFront.xName);
                    }
                }

            }
            catch
            {
            }
        }
        private void btnImagesDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the working date back one day, shows it as dd.MM.yyyy, and rebuilds the
                // top nodes so child lists are built again for the new date.
                mDate1 = mDate1.AddDays(-1);
                txtImagesDate.Text = mDate1.ToString("dd.MM.yyyy");
                popTVImages();
            }
            catch
            {
            }
        }

        private void btnImagesDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the working date forward one day, mirroring the previous-day button.
                mDate1 = mDate1.AddDays(1);
                txtImagesDate.Text = mDate1.ToString("dd.MM.yyyy");
                popTVImages();
            }
            catch
            {
            }
        }

        private void txtImagesDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The working date is copied into the calendar before it is shown. The
                // date then stays in step even if no new day is picked.
                xCalImages.SetDate(mDate1);
                this.xCalImages.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The picked day becomes the working date, and the calendar is hidden before the tree is
        /// reset.
        /// </summary>
        private void xCalImages_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalImages.Visible = false;
                mDate1 = xCalImages.SelectionStart;
                txtImagesDate.Text = mDate1.ToString("dd.MM.yyyy");
                popTVImages();
            }
            catch
            {
            }
        }

        private void btnImagesShow_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the active cell's row. If that is the header row, the text read is
                // "IFileName".
                int i = SpShImages.ActiveCell.RowIndex;
                string xIFile = SpShImages.ActiveWorksheet.Rows[i][0].DisplayText;
                // A trailing ".jpg" is removed case-insensitively, so "photo.JPG" becomes "photo".
                // The extension is added back when a local path is built.
                if (xIFile.ToLower().EndsWith(".jpg") == true)
                {
                    xIFile = xIFile.Substring(0, xIFile.Length - 4);
                }
                string xWebURL = "";
                // When the server name is "Azure", a fixed HTTPS base address is used; otherwise
                // http plus the configured IP and port. The request path then carries the project
                // ID, the file name and the registration key.
                if (CQBClasses.GVar.ConnString.xServerName == "Azure")
                {
                    xWebURL = "https://dpr-api.example";
                }
                else
                {
                    xWebURL = "http://" + CQBClasses.GVar.ConnString.IPWithPort;
                }
                xWebURL = xWebURL + "/api/Common/DownloadImage/" + CQBClasses.GVar.PTM.Prj.ID + "/" + xIFile + "/" + CQBClasses.GVar.ConnString.RegKey;
                // The pan offsets are reset so the new image is drawn at the origin rather than at
                // the last image's dragged position.
                mStartingPoint = Point.Empty;
                mMovingPoint = Point.Empty;
                PB.Load(xWebURL);
                string xFileName = CQBClasses.GVar.Path.Images + xIFile + ".jpg";
                if (chkImagesSaveToLocal.Checked == true)
                {
                    // When local saving is on, any existing file with the same name is deleted
                    // first. The loaded image is then written as JPEG to the images path under the
                    // stripped name plus ".jpg".
                    if (File.Exists(xFileName) == true)
                    {
                        File.Delete(xFileName);
                    }
                    PB.Image.Save(xFileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            catch
            {
            }
        }

        private void PB_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                mPanning = true;
                // The start point is stored as the cursor position minus the current offset, so a
                // new drag continues from where the image already sits. For example, with offset
                // (10,0) and a press at (50,50), the start becomes (40,50).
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
                // The offset is the cursor position minus the start point. Continuing the example,
                // a move to (70,60) gives (30,10), and Invalidate triggers PB_Paint to redraw at
                // that offset.
                mMovingPoint = new Point(e.Location.X - mStartingPoint.X, e.Location.Y - mStartingPoint.Y);
                PB.Invalidate();
            }
        }

        private void PB_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Clears to white, then draws the image at the pan offset. If PB.Image is null,
                // DrawImage throws and the catch leaves only the white background.
                e.Graphics.Clear(Color.White);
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
                if (chkImagesSaveToLocal.Checked == true)
                {
                    // Persists the checkbox as the string "true" or "false" in the RTImageSave
                    // value of the per-user application registry key.
                    Application.UserAppDataRegistry.SetValue("RTImageSave", "true");
                }
                else
                {
                    Application.UserAppDataRegistry.SetValue("RTImageSave", "false");
                }
            }
            catch
            {
            }
        }

        private void btnImagesOpen_Click(object sender, EventArgs e)
        {
            try
            {
                int i = SpShImages.ActiveCell.RowIndex;
                string xIFile = SpShImages.ActiveWorksheet.Rows[i][0].DisplayText;
                if (xIFile.ToLower().EndsWith(".jpg") == true)
                {
                    xIFile = xIFile.Substring(0, xIFile.Length - 4);
                }
                // Opens the local copy through the shell's default handler, so it relies on the
                // file having been saved earlier under the images path. If the file is missing,
                // Process.Start throws and the catch ends the handler.
                Process.Start(new ProcessStartInfo(CQBClasses.GVar.Path.Images + xIFile + ".jpg") { UseShellExecute = true });
            }
            catch
            {
            }
        }
        private void lblRepCHRange_Click(object sender, EventArgs e)
        {

        }

        private void lblRepDateRange_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the report sheet from mDateRange. Day sends yyyyMMdd, Month sends yyyyMM, and
        /// Range sends gCur.DateFrom plus gCur.DateTo as the second date. Any other value passes
        /// both date strings empty.
        /// </summary>
        private void PopDPRFilter(SqlConnection DBConn)
        {
            try
            {
                string xDateTo1 = "";
                double xCHFrom1 = gCur.RDFrom;
                double xCHTo1 = gCur.RDTo;
                string xDateFilter = "";
                if (mDateRange == "Day")
                {
                    xDateFilter = mDate1.ToString("yyyyMMdd");
                }
                else if (mDateRange == "Month")
                {
                    xDateFilter = mDate1.ToString("yyyyMM");
                }
                else if (mDateRange == "Range")
                {
                    xDateFilter = gCur.DateFrom;
                    xDateTo1 = gCur.DateTo;
                }
                // The two filter suffixes are concatenated in order and passed to xGetData
                // together with mFloorID9.
                string xFilter1 = xGetFilterDataSuffix1() + xGetFilterDataSuffix2();
                var xLstTask = xGetData(DBConn, xDateFilter, xDateTo1, mFloorID9, xFilter1);

                xPopSpSh(SPSCRep.Document, xLstTask, "Report");

            }
            catch
            {
            }
            finally
            {
                this.SPSCRep.EndUpdate();
            }
        }
    }
}
