/*
 * Drives part of a project progress form: double-clicking a node in the filter tree opens a picker
 * dialog, stores the choice in form fields (mDate1, mDateRange, mFloorID9) or in gCur, relabels
 * the node's parent, then reloads through PopDPRFilter. On the App3 tab, the date buttons step
 * mDate1 and write it into a text box, whose TextChanged handler opens a connection and rebuilds
 * the SpShApp31 task sheet. That sheet is built in two passes, header then rows, which must agree
 * on the sorted mLstPhDtl list to line up the phase columns. A second sheet lists tasks for one
 * reference ID, and the Date2 and new-phase choices are saved to the per-user registry.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmPTM_DPR_Bld : Form
    {
        /// <summary>
        /// Only level 0 and level 1 nodes do anything; deeper nodes fall through to the final
        /// return. Any exception is swallowed, and the finally block still closes the connection
        /// and restores the cursor. Closing a connection that was never opened is allowed.
        /// </summary>
        private void TVFilter_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            var SQLCon = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A root node reloads the filter only when it is the "Refresh" node; every other
                // root returns without a query. The test uses the tree's SelectedNode rather than
                // e.Node.
                if (e.Node.Level == 0)
                {
                    if (TVFilter.SelectedNode == TVFilter.Nodes["Refresh"])
                    {
                        SQLCon.Open();
                        PopDPRFilter(SQLCon);
                    }

                    return;
                }
                else if (e.Node.Level == 1)
                {
                    // Each child branch rebuilds its parent's caption from the current state,
                    // whether or not the dialog was cancelled. So after a cancel the caption still
                    // shows the previous selection.
                    if (e.Node.Name == "WFSingle")
                    {
                        SelWFItem("WF", "Single");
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
                    else if (e.Node.Name == "STSingle")
                    {
                        SelectST();
                        // mFloorID9 keeps its old value when the structure list returns "-9999",
                        // so the caption repeats the earlier structure.
                        e.Node.Parent.Text = "ST : Single : " + Structures.GetByID(mFloorID9).xName;
                    }
                    else if (e.Node.Name == "STType")
                    {
                        SelectST();
                        // If mFloorID9 is shorter than three characters, Substring throws and the
                        // catch skips the reload below.
                        e.Node.Parent.Text = "ST : Type : " + STTypes.xGetNameFromID(mFloorID9.Substring(0, 3));
                    }
                    else if (e.Node.Name == "NextDate")
                    {
                        // Next and previous step the shared mDate1 by exactly one day without a
                        // dialog, and force single-day mode. For example, 05-Mar-24 becomes
                        // 06-Mar-24.
                        mDateRange = "Day";
                        mDate1 = mDate1.AddDays(1);
                        e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "PrevDate")
                    {
                        mDateRange = "Day";
                        mDate1 = mDate1.AddDays(-1);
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
                        SelectDate();
                        e.Node.Parent.Text = "Date : Range : " + CalenderDays.DBToDashDate(gCur.DateFrom) + " : " + CalenderDays.DBToDashDate(gCur.DateTo);
                    }
                    else if (e.Node.Parent.Name == "StripChart")
                    {
                        new frmRepStripChartSetting().ShowDialog();
                        StripChartSettings.xPopTVNode(TVFilter.Nodes["StripChart"]);
                        return;
                    }

                    // Any level-1 node reaching here reloads, including names that matched none of
                    // the branches above.
                    SQLCon.Open();
                    PopDPRFilter(SQLCon);
                }

                return;
            }
            catch
            {

                return;
            }
            finally
            {
                SQLCon.Close();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Fills mDate1 from a dialog of dates that have DPR data for the current building
        /// (gCur.BldID3).
        /// </summary>
        private void AvlDates()
        {
            try
            {
                var xFr = new frmSelDate("DPR", gCur.BldID3, "1");
                xFr.ShowDialog();
                xFr.Dispose();
                // This return skips the cursor reset at the end. The calling handler's finally
                // restores the cursor anyway.
                if (GVar.Misc.Cancel) return;

                this.Cursor = Cursors.WaitCursor;
                // The dialog's choice arrives as a yyyyMMdd string in GVar.PTM.Sel.Item. If it
                // does not parse, TryParseExact still assigns mDate1, setting it to
                // DateTime.MinValue.
                DateTime.TryParseExact(GVar.PTM.Sel.Item, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out mDate1);
            }
            catch { }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// xStr picks the list kind ("WF" or "Item") and SelTab picks the tab ("Single" or "SS").
        /// The caller then reads the matching gCur field to label the node.
        /// </summary>
        private void SelWFItem(string xStr, string SelTab)
        {
            try
            {
                var xFr = new frmListTVTab(xStr, "2", SelTab);
                xFr.ShowDialog();
                xFr.Dispose();
                if (GVar.Misc.Cancel) return;
                // The dirty flag is raised only on a confirmed selection.
                GVar.Misc.IsDirty = true;
            }
            catch { }
        }

        /// <summary>
        /// After the range dialog is confirmed, mDate1 is re-read from gCur.SelDate in yyyyMMdd
        /// form.
        /// </summary>
        private void SelectDate()
        {
            try
            {
                var xFr = new FrmDateRange();
                xFr.ShowDialog();
                xFr.Dispose();
                if (GVar.Misc.Cancel) return;
                GVar.Misc.IsDirty = true;
                // On a bad string the message is shown and mDate1 has already been set to
                // DateTime.MinValue by the failed parse. A later AddDays(-1) on that value would
                // throw.
                if (!DateTime.TryParseExact(gCur.SelDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out mDate1))
                {
                    MessageBox.Show("InValid Date");
                }
            }
            catch { }
        }

        /// <summary>
        /// This picker signals "nothing chosen" through the "-9999" sentinel rather than
        /// GVar.Misc.Cancel, and the form is not disposed here.
        /// </summary>
        private void SelectST()
        {
            try
            {
                new frmList("ST").ShowDialog();
                if (GVar.PTM.Sel.Item == "-9999") return;
                mFloorID9 = GVar.PTM.Sel.Item;
            }
            catch { }
        }

        /// <summary>
        /// The day is only shifted here. The reload happens because setting the text box fires
        /// txtApp3Date1_TextChanged.
        /// </summary>
        private void btnApp3Date1Pre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
                // Each step yields a different dd.MM.yyyy string, so TextChanged always fires.
                txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// The text itself is never parsed; the sheet is built from mDate1. Typing into the box
        /// only reloads the date already held, and both latitude/longitude and approval columns are
        /// requested.
        /// </summary>
        private void txtApp3Date1_TextChanged(object sender, EventArgs e)
        {
            var xSQLCon = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The connection is opened here and closed in finally, so xPopDPRApp3 can assume
                // it is open.
                xSQLCon.Open();
                //Load     
                xPopDPRApp3(xSQLCon, true, true);
            }
            catch
            {
            }
            finally
            {
                xSQLCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the active worksheet of SpShApp31 with one row per task of the current building
        /// on mDate1. BeginUpdate on both controls is paired with EndUpdate in finally, so the
        /// controls repaint even if loading fails.
        /// </summary>
        private void xPopDPRApp3(Microsoft.Data.SqlClient.SqlConnection DBConn, bool xShowLatLong, bool xShowApproval)
        {
            try
            {
                SpShApp31.BeginUpdate();
                SpShApp32.BeginUpdate();
                var xBook = SpShApp31.Document;
                // The date goes to the query as yyyyMMdd; for 05-Mar-24 that is "20240305".
                var xLstTask = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.BldID3, mDate1.ToString("yyyyMMdd"), "");
                int xRow = 0;

                var xWS = xBook.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xPopDPRColsApp31(xWS, xShowLatLong, xShowApproval);

                Row xOutRow = xWS.Rows[0];
                // The row counter advances before the approval check, so each skipped task leaves
                // an empty row. For tasks A, B (approval "6") and C, the rows are 1 = A, 2 =
                // blank, 3 = C. Row 0 holds the header.
                for (int i = 0; i < xLstTask.Count; i++)
                {
                    xRow += 1;
                    xOutRow = xWS.Rows[xRow];
                    if (xLstTask[i].xApproval == "6") continue;
                    xPopDPRRowApp31(xOutRow, xLstTask[i]);
                }
            }
            catch
            {
            }
            finally
            {
                SpShApp31.EndUpdate();
                SpShApp32.EndUpdate();
            }

        }

        /// <summary>
        /// Writes row 0 and sets column layout. Columns 0 to 12 are fixed: a hidden ID, then
        /// WorkFront through Remark. Phase-detail columns start at 13, and the trailing approval,
        /// audit and location columns are offset by the phase count.
        /// </summary>
        private void xPopDPRColsApp31(Worksheet xWS, bool xShowLatLong, bool xShowApproval)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                var xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;

                // Freezing at index 0 keeps the header row in view while scrolling.
                xWS.FreezeRows(0);

                xRow[0].Value = "xID";
                xRow[1].Value = "WorkFront";
                xRow[2].Value = "Item";
                xRow[3].Value = "Activity";
                xRow[4].Value = "Item Composition";

                xWS.Columns[1].FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
                xWS.Columns[1].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                xWS.Columns[2].FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
                xWS.Columns[2].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                xWS.Columns[3].FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
                xWS.Columns[3].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                xWS.Columns[4].FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
                xWS.Columns[4].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                xRow[5].Value = "CH From";
                xRow[6].Value = "CH To";
                xRow[7].Value = "Quantity";
                xRow[8].Value = "Length";
                xRow[9].Value = "Width";
                xRow[10].Value = "Depth";
                xRow[11].Value = "No";
                xRow[12].Value = "Remark";
                xWS.Columns[12].FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
                xWS.Columns[12].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                // Column 0 carries the task ID for lookups but is hidden from the user.
                xWS.Columns[0].Visible = false;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[7].Width = 300;
                xWS.DefaultColumnWidth = 500;

                xWS.Columns[8].Width = 200;
                xWS.Columns[9].Width = 200;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;

                var xStr = Phases.xGetNameFromID(gCur.BldID3);

                // Sorting by xColName and writing the list back into mLstPhDtl fixes the order the
                // row writer later uses. The header and data cells for each phase therefore line
                // up, as long as the list is not reordered between the two calls.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    xRow[13 + i].Value = mLstPhDtl[i].xName;
                }
                xRow[13 + mLstPhDtl.Count].Value = "TimeStamp";
                xRow[14 + mLstPhDtl.Count].Value = "Data Entered By";

                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                var xCol = mLstPhDtl.Count;

                for (int j = 0; j < xCol; j++)
                {
                    xRow[13 + j].Value = mLstPhDtl[j].xName;
                }
                // The final layout, with n phase columns, is: Approval 1 at 13+n, Approval 2,
                // Approval, App Remark 1, App Remark 2, TimeStamp at 18+n, Data Entered By at
                // 19+n, then LatLong at 20+n and LatLong - Chainage at 21+n. With n = 2, Approval
                // 1 lands in column 15 and LatLong in column 22.
                xRow[13 + xCol].Value = "Approval 1";
                xRow[14 + xCol].Value = "Approval 2";
                xRow[15 + xCol].Value = "Approval";
                xRow[16 + xCol].Value = "App Remark 1";
                xRow[17 + xCol].Value = "App Remark 2";

                xRow[18 + xCol].Value = "TimeStamp";
                xRow[19 + xCol].Value = "Data Entered By";

                xRow[19 + xCol + 1].Value = "LatLong";
                xRow[19 + xCol + 2].Value = "LatLong - Chainage";

                // Only the five approval columns follow xShowApproval; TimeStamp and Data Entered
                // By stay visible.
                xWS.Columns[13 + xCol].Visible = xShowApproval;
                xWS.Columns[14 + xCol].Visible = xShowApproval;
                xWS.Columns[15 + xCol].Visible = xShowApproval;
                xWS.Columns[16 + xCol].Visible = xShowApproval;
                xWS.Columns[17 + xCol].Visible = xShowApproval;

                xWS.Columns[19 + xCol + 1].Visible = xShowLatLong;
                xWS.Columns[19 + xCol + 2].Visible = xShowLatLong;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills one data row using the same column map as xPopDPRColsApp31. A null ID on the task
        /// throws, and the catch leaves the row partly written.
        /// </summary>
        private void xPopDPRRowApp31(Row xRow, Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                xRow[1].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                // A 9-character item ID is a plain item, so its name goes in both the Item and
                // Activity columns.
                if (xT.xItemID.Length == 9)
                {
                    xRow[2].Value = Resources.xGetNameFromID(xT.xItemID);
                    xRow[3].Value = xRow[2].Value.ToString();
                }
                // A 12-character ID is an activity: its first nine characters name the parent item
                // and the full ID names the activity. Any other length leaves both columns blank.
                if (xT.xItemID.Length == 12)
                {
                    xRow[2].Value = Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));
                    xRow[3].Value = Resources.xGetNameFromID(xT.xItemID);
                }
                xRow[4].Value = xT.xCompositionName;
                xRow[5].Value = xT.xKMtrFrom;
                xRow[6].Value = xT.xKMtrTo;
                xRow[7].Value = xT.xQuantity;
                xRow[8].Value = xT.xL;
                xRow[9].Value = xT.xW;
                xRow[10].Value = xT.xD;
                xRow[11].Value = xT.xNo;
                xRow[12].Value = xT.xRemark;

                // Phase values start at column 13 and use the sorted mLstPhDtl. Reading xCol
                // afterwards keeps the approval cells at the same offsets as the header.
                DPRFunctions.xPopPhDtlsValues(xRow, xT, mLstPhDtl, 13);

                var xCol = mLstPhDtl.Count;

                xRow[13 + xCol].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
                xRow[14 + xCol].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);
                xRow[15 + xCol].Value = PTMFunctions.GetApprovalNameFromId(xT.xApproval);
                xRow[16 + xCol].Value = xT.xAppRemark1;
                xRow[17 + xCol].Value = xT.xAppRemark2;
                xRow[18 + xCol].Value = xT.xTimeStamp; ;
                // The user ID length picks the lookup table: 9 characters go to Processors, 6 to
                // MyBookUsers, and anything else leaves the cell empty.
                if (xT.xUserId.Length == 9)
                {
                    xRow[19 + xCol].Value = Processors.xGetNameFromID(xT.xUserId);
                }
                else if (xT.xUserId.Length == 6)
                {
                    xRow[19 + xCol].Value = MyBookUsers.xGetNameFromID(xT.xUserId);
                }

                // Tasks with approval "4" are shown in green. The colour is set on every row, so
                // no row keeps an earlier colour.
                if (xT.xApproval == "4")
                {
                    xRow.Font.Color = System.Drawing.Color.Green;
                }
                else
                {
                    xRow.Font.Color = System.Drawing.Color.Black;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills SpShApp32 with tasks linked to xRefDPRID, one row per task with no rows skipped.
        /// Updates are batched on the workbook and released in finally.
        /// </summary>
        private void xPopDPRApp32(Microsoft.Data.SqlClient.SqlConnection DBConn, string xRefDPRID)
        {
            var xBook = SpShApp32.Document;
            try
            {
                xBook.BeginUpdate();
                var xLstTask = DL_A_Tasks.ByLstRefID(DBConn, xRefDPRID);
                int xRow = 0;

                var xWS = xBook.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xPopDPRColsApp32(xWS);

                Row xOutRow = xWS.Rows[0];
                for (int i = 0; i < xLstTask.Count; i++)
                {
                    xRow += 1;
                    xOutRow = xWS.Rows[xRow];
                    xPopDPRRowApp32(xOutRow, xLstTask[i]);
                }
            }
            catch
            {
            }
            finally
            {
                xBook.EndUpdate();
            }

        }

        /// <summary>
        /// Same pattern as xPopDPRColsApp31, shifted two columns right to make room for Date and
        /// Phase. There are no phase-detail or approval columns.
        /// </summary>
        private void xPopDPRColsApp32(Worksheet xWS)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                var xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;

                xWS.FreezeRows(0);

                // Column 0 gets no title because it holds the hidden task ID.
                xRow[1].Value = "Date";
                xRow[2].Value = "Phase";

                xRow[3].Value = "WorkFront";
                xRow[4].Value = "Item";
                xRow[5].Value = "Activity";
                xRow[6].Value = "Item Composition";

                xWS.Columns[3].FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
                xWS.Columns[3].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                xWS.Columns[4].FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
                xWS.Columns[4].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                xWS.Columns[5].FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
                xWS.Columns[5].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                xWS.Columns[6].FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
                xWS.Columns[6].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                xRow[7].Value = "CH From";
                xRow[8].Value = "CH To";
                xRow[9].Value = "Quantity";
                xRow[10].Value = "Length";
                xRow[11].Value = "Width";
                xRow[12].Value = "Depth";
                xRow[13].Value = "No";
                xRow[14].Value = "Remark";
                xWS.Columns[14].FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
                xWS.Columns[14].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                xWS.DefaultColumnWidth = 500;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 300;
                xWS.Columns[9].Width = 300;

                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;
                xWS.Columns[12].Width = 200;
                xWS.Columns[13].Width = 200;
                // Column 0 is hidden after the widths are set, matching the App31 sheet's use of
                // it for IDs.
                xWS.Columns[0].Visible = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Column positions here must match the titles in xPopDPRColsApp32.
        /// </summary>
        private void xPopDPRRowApp32(Row xRow, Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                // The task's start date is shown in dashed form; no end date is written.
                xRow[1].Value = CalenderDays.DBToDashDate(xT.xDateFrom);
                xRow[2].Value = Phases.xGetNameFromID(xT.xPhaseID);
                xRow[3].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                if (xT.xItemID.Length == 9)
                {
                    xRow[4].Value = Resources.xGetNameFromID(xT.xItemID);
                    xRow[5].Value = xRow[4].Value.ToString();
                }
                if (xT.xItemID.Length == 12)
                {
                    xRow[4].Value = Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));
                    xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);
                }
                xRow[6].Value = xT.xCompositionName;
                xRow[7].Value = xT.xKMtrFrom;
                xRow[8].Value = xT.xKMtrTo;
                xRow[9].Value = xT.xQuantity;
                xRow[10].Value = xT.xL;
                xRow[11].Value = xT.xW;
                xRow[12].Value = xT.xD;
                xRow[13].Value = xT.xNo;
                // The column titled "Remark" shows the third approval remark, not the task's own
                // remark.
                xRow[14].Value = xT.xAppRemark3;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirrors btnApp3Date1Pre_Click: the text change triggers the reload.
        /// </summary>
        private void btnApp3Date1Next_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
                txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Reloads the App3 sheet for the current mDate1 by calling the TextChanged handler
        /// directly, since re-setting the same text would not fire it.
        /// </summary>
        private void btnApp3Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                txtApp3Date1_TextChanged(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Date2 only changes the stored value; the text change saves it but reloads nothing.
        /// </summary>
        private void btnApp3Date2Pre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate2 = mDate2.AddDays(-1);
                txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// The value is saved from mDate2 as yyyyMMdd, not from the text box.
        /// </summary>
        private void txtApp3Date2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("DPRAPP3Date2", mDate2.ToString("yyyyMMdd").ToString());
            }
            catch { }
        }

        private void btnApp3Date2Next_Click(object sender, EventArgs e)
        {
            try
            {
                mDate2 = mDate2.AddDays(1);
                txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Saves the chosen phase key to the per-user registry. Nothing is reloaded.
        /// </summary>
        private void cmbApp3NewPhase_SelectedIndexChanged(object sender, EventArgs e)
        {
            var xSQLCon = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The return still runs finally, so the cursor is restored.
                if (cmbApp3NewPhase.SelectedIndex == -1) return;                

                xSQLCon.Open();
                // The combo's items must be KeyValuePair<string, string>; any other item type
                // makes the cast throw, and then nothing is saved.
                var xLvl = ((KeyValuePair<string, string>)cmbApp3NewPhase.SelectedItem).Key;

                Application.UserAppDataRegistry.SetValue("DPRAPP3NewPhase", xLvl);
            }
            catch
            {
            }
            finally
            {
                xSQLCon.Close();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
