/*
 * Drives a daily progress report form for the current phase. Double-clicking a node in the
 * TVFilter tree changes the shared filter state (gCur, mDate1, mDateRange) through dialogs or date
 * steps, relabels the node's parent, then opens a connection and rebuilds the report with
 * PopDPRRep. xPopSPSH and xPopSPSHInValid clear a worksheet, write the header row with xPopCols
 * and then one row per task with xPopRow. Both depend on mLstPhDtl, whose sorted order and count
 * set where the phase-detail and trailing columns fall. Context-menu handlers save spreadsheets as
 * .xls files and open them with the shell, and each handler discards any exception it catches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.IO;

using CQBClasses;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class frmPTM_DPR_Linear : Form
    {
        #region Basic Controls
        private void TVFilter_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The connection is created before the try so the finally block can close it,
            // whichever branch ran; it is opened only on the paths that reload the report.
            SqlConnection PrjConn = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Level-0 nodes are top-level commands. Level-1 nodes are filter choices whose
                // parent node's text shows the current selection.
                if (e.Node.Level == 0)
                {
                    if (TVFilter.SelectedNode == TVFilter.Nodes["Refresh"])
                    {
                        PrjConn.Open();

                        PopDPRRep(PrjConn);
                    }
                    else if (TVFilter.SelectedNode == TVFilter.Nodes["StripChart"])
                    {
                        GenStripChart1();
                    }
                    else
                    {
                        // Returning inside the try still runs the finally block, so the cursor is
                        // restored.
                        return;
                    }
                }
                else if (e.Node.Level == 1)
                {
                    #region Controls
                    if (e.Node.Name == "WFSingle")
                    {
                        SelWFItem("WF", "Single");
                        // The label is built from gCur after SelWFItem returns, so it shows
                        // whatever value gCur holds at that point, including after a cancelled
                        // dialog.
                        e.Node.Parent.Text = "WF : Single : " + WorkFronts.xGetNameFromID(gCur.WFID9);
                    }
                    else if (e.Node.Name == "WFSS")
                    {
                        SelWFItem("WF", "SS");
                        e.Node.Parent.Text = "WF : SS : " + SSs.xGetNameFromID(gCur.WFSSID9);
                    }
                    else if (e.Node.Name == "ItemSingle")
                    {
                        SelWFItem("Item", "Single");
                        e.Node.Parent.Text = "Item : Single : " + Resources.xGetNameFromID(gCur.ItemID9);
                    }
                    else if (e.Node.Name == "ItemSS")
                    {
                        SelWFItem("Item", "SS");
                        e.Node.Parent.Text = "Item : SS : " + SSs.xGetNameFromID(gCur.ItemSSID);
                    }
                    else if (e.Node.Name == "NextDate")
                    {
                        // mDateRange is set before the date step runs, recording whether the
                        // selection is a single day, a month or a range.
                        mDateRange = "Day";
                        NextDate();
                        e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "PrevDate")
                    {
                        mDateRange = "Day";
                        PreDate();
                        e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "DateDay")
                    {
                        mDateRange = "Day";
                        SelectDate();
                        e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "AvailableDates")
                    {
                        mDateRange = "Day";
                        AvlDates();
                        e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "DateMonth")
                    {
                        mDateRange = "Month";
                        SelectDate();
                        e.Node.Parent.Text = "Month : " + mDate1.ToString("MMM-yy");
                    }
                    else if (e.Node.Name == "DateRange")
                    {
                        mDateRange = "Range";
                        SelectDate();
                        // A range label uses gCur.DateFrom and gCur.DateTo rather than mDate1,
                        // unlike the day and month labels.
                        e.Node.Parent.Text = "Date : Range : " + CalenderDays.DBToDashDate(gCur.DateFrom) + " : " + CalenderDays.DBToDashDate(gCur.DateTo);
                    }
                    else if (e.Node.Parent.Name == "StripChart")
                    {
                        // Any other child of the StripChart node opens the settings dialog.
                        // Afterwards the StripChart node is repopulated, so its children reflect
                        // the new settings.
                        frmRepStripChartSetting f1 = new frmRepStripChartSetting();
                        f1.ShowDialog();
                        StripChartSettings.xPopTVNode(TVFilter.Nodes["StripChart"]);
                    }
                    #endregion
                    // Every level-1 double-click reaches this reload, including one on a node that
                    // matched no branch above.
                    PrjConn.Open();
                    PopDPRRep(PrjConn);
                }
            }
            catch
            {
            }
            finally
            {
                PrjConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Lets the user pick from available report dates for the current phase. The chosen value
        /// comes back through GVar.PTM.Sel.Item as a yyyyMMdd string. A cancel leaves mDate1
        /// unchanged. The caller's finally block resets the cursor even when this method returns
        /// early.
        /// </summary>
        private void AvlDates()
        {
            try
            {
                frmSelDate f1 = new frmSelDate("DPR",gCur.PhID1,"1");
                f1.ShowDialog();
                f1.Dispose();

                this.Cursor = Cursors.WaitCursor;
                if (GVar.Misc.Cancel == true) return;

                // If the text does not match yyyyMMdd, TryParseExact sets mDate1 to
                // DateTime.MinValue rather than keeping the old date.
                DateTime.TryParseExact(GVar.PTM.Sel.Item, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out mDate1);
            }
            catch
            {
            }

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// xStr picks the list to show ("WF" or "Item") and SelTab the tab inside it. Only a
        /// confirmed dialog marks the state dirty through GVar.Misc.IsDirty.
        /// </summary>
        private void SelWFItem(string xStr, string SelTab)
        {
            try
            {
                frmListTVTab f1 = new frmListTVTab(xStr, "1", SelTab);
                f1.ShowDialog();
                f1.Dispose();

                if (GVar.Misc.Cancel == true) return;
                GVar.Misc.IsDirty = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the tasks for the current phase and for mDate1 formatted as yyyyMMdd. It keeps
        /// them in the field mLst and writes them to the workbook's active sheet.
        /// </summary>
        private void xPopSPSHDay(SqlConnection DBConn, IWorkbook xWB, string HideColFlag)
        {
            try
            {
                mLst = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID1, mDate1.ToString("yyyyMMdd"), "");

                xPopSPSH(xWB, mLst.ToList(),HideColFlag);
            }
            catch
            {
            }

        }
        /// <summary>
        /// Like xPopSPSH, but it always writes to a sheet named "ErrorList", adding that sheet
        /// first if the workbook lacks it, and colours task rows red.
        /// </summary>
        private void xPopSPSHInValid(IWorkbook xWB, List<Task> xLst, string HideColFlag)
        {
            try
            {

                // BeginUpdate is paired with EndUpdate in the finally block, so the workbook
                // leaves batch mode even when populating throws.
                xWB.BeginUpdate();

                string sheetToActivate = "ErrorList";
                if (xWB.Worksheets.Contains(sheetToActivate) == false) xWB.Worksheets.Add(sheetToActivate);

                Worksheet xWS = xWB.Worksheets[sheetToActivate];
                xWS.GetUsedRange().Clear();

                int xCnt = 0;
                xWS.GetUsedRange().Clear();
                xPopCols(xWS, HideColFlag);

                Row R = xWS.Rows[0];

                // Row 0 holds the headers, so task i1 goes to row i1 + 1; three tasks fill rows 1
                // to 3.
                for (int i1 = 0; i1 < xLst.Count; i1++)
                {
                    xCnt = xCnt + 1;
                    R = xWS.Rows[xCnt];
                    xPopRow(R, xLst[i1]);
                    R.Font.Color = System.Drawing.Color.Red;
                }
            }

            catch
            {
            }

            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Writes the tasks to whichever worksheet is active, replacing its previous contents, with
        /// task rows in green.
        /// </summary>
        private void xPopSPSH(IWorkbook xWB, List<Task> xLst, string HideColFlag)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                int xCnt = 0;
                xWS.GetUsedRange().Clear();
                xPopCols(xWS, HideColFlag);

                Row R = xWS.Rows[0];

                for (int i1 = 0; i1 < xLst.Count; i1++)
                {
                    xCnt = xCnt + 1;
                    R = xWS.Rows[xCnt];
                    xPopRow(R, xLst[i1]);
                    R.Font.Color = System.Drawing.Color.Green;
                }
            }

            catch
            {
            }

            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Builds the header row. Columns 0 to 13 are fixed, one column per phase detail follows
        /// from 14, and ten trailing columns run from 14+n to 23+n. With n = 4 details, the details
        /// take 14 to 17, Approval-1 is 18 and the two LatLong headers are 26 and 27.
        /// </summary>
        private void xPopCols(Worksheet xWS, string HideColFlag)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                Row R = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;

                // Freezing at row index 0 keeps the header row in view while the task rows scroll.
                xWS.FreezeRows(0);

                R[0].Value = "xID";
                R[1].Value = "Date";
                R[2].Value = "WorkFront";
                R[3].Value = "CH From";
                R[4].Value = "CH To";
                R[5].Value = "Item";
                R[6].Value = "Activity";
                R[7].Value = "Item Composition";
                R[8].Value = "Quantity";
                R[9].Value = "Length";
                R[10].Value = "Width";
                R[11].Value = "Depth";
                R[12].Value = "No";
                R[13].Value = "Remark";


                string xStr = Phases.xGetNameFromID(gCur.PhID1);
                // The sorted list is stored back in the field. xPopRow runs later and writes
                // values in this same order, so detail values line up with their headers.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int i1 = 0; i1 < mLstPhDtl.Count; i1++)
                {
                    R[14 + i1].Value = mLstPhDtl[i1].xName;
                }

                int x1 = mLstPhDtl.Count;

                R[14 + x1].Value = "Approval-1";
                R[15 + x1].Value = "Approval-2";
                R[16 + x1].Value = "Status";
                R[17 + x1].Value = "AppRemark-1";
                R[18 + x1].Value = "AppRemark-2";
                R[19 + x1].Value = "AppRemark-3";
                R[20 + x1].Value = "TimeStamp";
                R[21 + x1].Value = "UserId";
                R[22 + x1].Value = "LatLong";
                R[23 + x1].Value = "LatLong";

                xWS.Columns[0].Visible = false;

                xWS.Columns[1].Width = 200;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                xWS.Columns[8].Width = 300;

                // Widths set explicitly before or after this line keep their values; columns
                // without an explicit width use the default.
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[9].Width = 200;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;
                xWS.Columns[12].Width = 200;

                // "DataEntry" hides Date and all ten trailing columns (14+n to 23+n). "DPR" hides
                // only Date. "App12" and "App3" show Approval-1 through AppRemark-2, and "App3"
                // also hides AppRemark-3. "Report", "UserData" and any other flag change no
                // visibility.
                if (HideColFlag == "DataEntry")
                {
                    //0= xID, 1= Date
                    xWS.Columns[1].Visible = false;
                    for (int i1 = 0; i1 < 10; i1++)
                    {
                        xWS.Columns[14 + x1 + i1].Visible = false;
                    }
                }
                else if (HideColFlag == "DPR")
                {
                    //0= xID, 1= Date
                    xWS.Columns[1].Visible = false;

                }
                else if (HideColFlag == "App12")
                {
                    xWS.Columns[14 + x1].Visible = true;
                    xWS.Columns[15 + x1].Visible = true;
                    xWS.Columns[16 + x1].Visible = true;
                    xWS.Columns[17 + x1].Visible = true;
                    xWS.Columns[18 + x1].Visible = true;
                }
                else if (HideColFlag == "App3")
                {
                    xWS.Columns[14 + x1].Visible = true;
                    xWS.Columns[15 + x1].Visible = true;
                    xWS.Columns[16 + x1].Visible = true;
                    xWS.Columns[17 + x1].Visible = true;
                    xWS.Columns[18 + x1].Visible = true;
                    xWS.Columns[19 + x1].Visible = false;
                }
                else if (HideColFlag == "Report")
                {
                }
                else if (HideColFlag == "UserData")
                {
                }


            }

            catch
            {
            }

            finally
            {
            }
        }

        /// <summary>
        /// Writes one task into a row in the same column order that xPopCols lays out, so both must
        /// change together.
        /// </summary>
        private void xPopRow(Row xRow, Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                xRow[1].Value = CalenderDays.DBToDashDate(xT.xDateFrom);
                xRow[2].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                xRow[3].Value = xT.xKMtrFrom;
                xRow[4].Value = xT.xKMtrTo;

                // A 9-character item ID is the item itself and fills both Item and Activity. A
                // 12-character ID puts its first 9 characters' name in Item and the full ID's name
                // in Activity. Any other length leaves both cells empty.
                if (xT.xItemID.Length == 9)
                {
                    xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);
                    xRow[6].Value = xRow[5].Value.ToString();
                }
                if (xT.xItemID.Length == 12)
                {
                    xRow[5].Value = Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));
                    xRow[6].Value = Resources.xGetNameFromID(xT.xItemID);
                }

                xRow[7].Value = xT.xCompositionName;
                xRow[8].Value = xT.xQuantity;
                xRow[9].Value = xT.xL;
                xRow[10].Value = xT.xW;
                xRow[11].Value = xT.xD;
                xRow[12].Value = xT.xNo;
                xRow[13].Value = xT.xRemark;

                // Phase-detail values start at column 14 and use mLstPhDtl, which xPopCols has
                // already sorted.
                DPRFunctions.xPopPhDtlsValues(xRow, xT, mLstPhDtl, 14);

                int x1 = mLstPhDtl.Count;

                // IDs of length 9 are looked up in Processors and IDs of length 6 in MyBookUsers.
                // Any other length leaves the cell empty; the same rule applies to Approval-2 and
                // UserId.
                if (xT.xApproval1.Length == 9)
                {
                    xRow[14 + x1].Value = Processors.xGetNameFromID(xT.xApproval1);
                }
                else if (xT.xApproval1.Length == 6)
                {
                    xRow[14 + x1].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
                }

                if (xT.xApproval2.Length == 9)
                {
                    xRow[15 + x1].Value = Processors.xGetNameFromID(xT.xApproval2);
                }
                else if (xT.xApproval2.Length == 6)
                {
                    xRow[15 + x1].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);
                }

                // Status is the display name of the xApproval code, while the two approver cells
                // hold person names.
                xRow[16 + x1].Value = PTMFunctions.GetApprovalNameFromId(xT.xApproval);
                xRow[17 + x1].Value = xT.xAppRemark1;
                xRow[18 + x1].Value = xT.xAppRemark2;
                xRow[19 + x1].Value = xT.xAppRemark3;

                xRow[20 + x1].Value = xT.xTimeStamp;

                if (xT.xUserId.Length == 9)
                {
                    xRow[21 + x1].Value = Processors.xGetNameFromID(xT.xUserId);
                }
                else if (xT.xUserId.Length == 6)
                {
                    xRow[21 + x1].Value = MyBookUsers.xGetNameFromID(xT.xUserId);
                }

                // Both LatLong columns receive the same value.
                xRow[22 + x1].Value = xT.xLatLong;
                xRow[23 + x1].Value = xT.xLatLong;
            }

            catch
            {
            }

            finally
            {
            }

        }

        #endregion
        private void txtUserDataDate_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the date text clears the user-data sheet, so stale rows are not shown
            // for the new date.
            SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
        }
        private void xUserDataCalender_DateChanged(object sender, DateRangeEventArgs e)
        {
            

        }

        private void lblInValidDPR_Click(object sender, EventArgs e)
        {
        }
        #region AppCtl
        private void cmbAln_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Items are KeyValuePair<string, string>, and only the key is stored. The registry
                // write runs even when nothing is selected, saving the current gCur.WFID3 for the
                // user.
                if (cmbAln.SelectedItem != null) gCur.WFID3 = ((KeyValuePair<string, string>)cmbAln.SelectedItem).Key;
                Application.UserAppDataRegistry.SetValue("WFID3", gCur.WFID3);
            }
            catch
            {
            }
        }
        #endregion
        private void SpShDPR_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {

            try
            {

                // A new "Save File" item is added each time the menu opens, since DevExpress
                // builds the popup menu again on each showing.
                SpreadsheetMenuItem myClearHighItem = new SpreadsheetMenuItem("Save File", new EventHandler(SpShDPR_ClickHandler));
                e.Menu.Items.Add(myClearHighItem);
            }
            catch
            {
            }
        }
        public void SpShDPR_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // The name is the GVar.Path.DataFile prefix, the phase name, "_", a timestamp to
                // the second and ".xls". For phase "P1" this gives the prefix followed by P1_ and
                // fourteen digits.
                string fileName = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID1) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";

                SpShDPR.Document.SaveDocument(fileName);
                // UseShellExecute lets the operating system open the saved file with the program
                // registered for .xls.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }

        }

        private void SpShApp12_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {

            try
            {

                SpreadsheetMenuItem myClearHighItem = new SpreadsheetMenuItem("Save File", new EventHandler(SpShApp12_ClickHandler));

                e.Menu.Items.Add(myClearHighItem);
            }
            catch
            {
            }
        }
        public void SpShApp12_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // Files tied to the phase's "_App12" name are backed up before the new save.
                BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID1) + "_App12");

                // This name has no GVar.Path.DataFile prefix, so it resolves against the current
                // working directory. Its timestamp stops at the minute, so two saves within one
                // minute get the same name.
                string fileName = Phases.xGetNameFromID(gCur.PhID1) + "_App12_" + DateTime.Now.ToString("yyyyMMddHHmm") + ".xls";
                SpShApp12.Document.SaveDocument(fileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }

        }

        private void splitContainer15_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void xDPRCalenderWF_DateChanged(object sender, DateRangeEventArgs e)
        {
        }

        private void MyToolTip_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// Loads tasks through AI_AllAln_Day_CHAll for the current phase and mDate1 into SpShDPR's
        /// active sheet with the "DPR" layout. Unlike xPopSPSHDay, it keeps the list local and
        /// leaves mLst untouched.
        /// </summary>
        private void btnDEDayEntries_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                PrjConn.Open();

                List<Task> xLstTask = DL_A_Tasks.AI_AllAln_Day_CHAll(PrjConn, gCur.PhID1, mDate1.ToString("yyyyMMdd"), "");
                xPopSPSH(SpShDPR.Document, xLstTask.ToList(), "DPR");

            }
            catch
            {
            }
            finally
            {
                PrjConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. It is disposed only on an explicit
            // Dispose call, never from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
