/*
 * Handles the filter tree and the third approval tab of a progress form. Double-clicking a tree
 * node opens a picker that sets shared selection state (gCur, mSTID39, mDate1, mDateRange). The
 * handler then relabels the parent node and reloads the filter through PopDPRFilter on a fresh
 * connection. The App3 buttons move mDate1 and mDate2. Reloading from mDate1 rebuilds the
 * SpShApp31 sheet from that day's tasks, while xPopDPRApp32 fills SpShApp32 with tasks linked to a
 * reference ID. Each header builder and its row builder must agree on column positions, and in the
 * first sheet those positions shift with the count of mLstPhDtl.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmPTM_DPR_NonLin : Form
    {
        /// <summary>
        /// Root nodes react only when the selected node is the one keyed "Refresh". Child nodes are
        /// dispatched by name: each branch runs a picker, rewrites the parent's text from the
        /// resulting state, and falls through to the shared reload. A child under "StripChart"
        /// returns early, and a child with an unknown name still reaches the reload. Any exception
        /// ends the handler through the empty catch, and the finally block still closes the
        /// connection and resets the cursor.
        /// </summary>
        private void TVFilter_NodeMouseDoubleClick(object? sender, TreeNodeMouseClickEventArgs e)
        {
            using SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (e.Node!.Level == 0)
                {
                    // This compares TVFilter.SelectedNode, not e.Node, with the "Refresh" node, so
                    // double-clicking any other root does nothing.
                    if (TVFilter.SelectedNode == TVFilter.Nodes["Refresh"])
                    {
                        DBConn.Open();
                        PopDPRFilter(DBConn);
                    }
                }
                else if (e.Node.Level == 1)
                {
                    if (e.Node.Name == "WFSingle")
                    {
                        SelWFItem("WF", "Single");
                        // The label reads gCur.WFID9 after the dialog. On cancel nothing here
                        // changes that value, so the label shows the previous selection.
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
                        // Structures.GetByID is given whatever mSTID39 holds, which is the earlier
                        // value if the list was cancelled.
                        e.Node.Parent.Text = "ST : Single : " + Structures.GetByID(mSTID39).xName;
                    }
                    else if (e.Node.Name == "STType")
                    {
                        SelectST();
                        // The first three characters of mSTID39 serve as the type ID. A shorter
                        // value throws, the empty catch absorbs it, and the reload below is
                        // skipped.
                        e.Node.Parent.Text = "ST : Type : " + STTypes.xGetNameFromID(mSTID39.Substring(0, 3));
                    }
                    else if (e.Node.Name == "NextDate")
                    {
                        mDateRange = "Day";
                        // AddDays rolls over month and year ends, and the label shows the new day
                        // as dd-MMM-yy.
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
                        // Unlike the day and month branches, this one leaves mDateRange at its
                        // previous value, and the label is built from gCur.DateFrom and
                        // gCur.DateTo rather than mDate1.
                        SelectDate();
                        e.Node.Parent.Text = "Date : Range : " + CalenderDays.DBToDashDate(gCur.DateFrom) + " : " + CalenderDays.DBToDashDate(gCur.DateTo);
                    }
                    else if (e.Node.Parent.Name == "StripChart")
                    {
                        frmRepStripChartSetting F = new frmRepStripChartSetting();
                        F.ShowDialog();
                        StripChartSettings.xPopTVNode(TVFilter.Nodes["StripChart"]);
                        // Returning here skips the filter reload, but the finally block still
                        // runs.
                        return;
                    }

                    // Every level-1 branch except the strip chart one reaches this point, whether
                    // or not its picker was cancelled.
                    DBConn.Open();
                    PopDPRFilter(DBConn);
                }
            }
            catch { }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lists the dates available for the current phase. On confirm it reads the chosen date
        /// back from GVar.PTM.Sel.Item as yyyyMMdd. A cancel returns before the wait cursor is set,
        /// so skipping the reset below leaves the cursor unchanged.
        /// </summary>
        private void AvlDates()
        {
            try
            {
                frmSelDate F = new frmSelDate("DPR", gCur.PhID2, "1");
                F.ShowDialog();
                F.Dispose();
                if (GVar.Misc.Cancel == true) return;
                this.Cursor = Cursors.WaitCursor;
                // If parsing fails, TryParseExact sets mDate1 to DateTime.MinValue, and the
                // caller's label then shows that date.
                DateTime.TryParseExact(GVar.PTM.Sel.Item, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out mDate1);
            }
            catch { }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// xStr picks the list kind ("WF" or "Item") and SelTab picks the tab ("Single" or "SS").
        /// The chosen IDs are not returned; callers read them from gCur afterwards. IsDirty is set
        /// only when the dialog is not cancelled.
        /// </summary>
        private void SelWFItem(string xStr, string SelTab)
        {
            try
            {
                frmListTVTab F = new frmListTVTab(xStr, "2", SelTab);
                F.ShowDialog();
                F.Dispose();
                if (GVar.Misc.Cancel == true) return;
                GVar.Misc.IsDirty = true;
            }
            catch { }
        }

        /// <summary>
        /// Opens the range dialog and, unless cancelled, copies gCur.SelDate (yyyyMMdd) into
        /// mDate1. A bad string shows a message and leaves mDate1 at DateTime.MinValue.
        /// </summary>
        private void SelectDate()
        {
            try
            {
                FrmDateRange F = new FrmDateRange();
                F.ShowDialog();
                F.Dispose();
                if (CQBClasses.GVar.Misc.Cancel == true) return;
                CQBClasses.GVar.Misc.IsDirty = true;
                if (!DateTime.TryParseExact(gCur.SelDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out mDate1)) MessageBox.Show("InValid Date");
            }
            catch { }
        }

        /// <summary>
        /// "-9999" in GVar.PTM.Sel.Item means nothing was chosen, so mSTID39 keeps its previous
        /// structure ID.
        /// </summary>
        private void SelectST()
        {
            try
            {
                frmList F = new frmList("ST");
                F.ShowDialog();
                if (GVar.PTM.Sel.Item == "-9999") return;
                mSTID39 = GVar.PTM.Sel.Item;
            }
            catch { }
        }

        /// <summary>
        /// Steps the first App3 date back one day and shows it as dd.MM.yyyy. The sheet reload
        /// reads mDate1, not this text, so the field has to change before the text does.
        /// </summary>
        private void btnApp3Date1Pre_Click(object? sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
                txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Opens its own connection and rebuilds the first approval sheet with both the lat/long
        /// and the approval columns shown. The refresh button calls this handler directly.
        /// </summary>
        private void txtApp3Date1_TextChanged(object? sender, EventArgs e)
        {
            using SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                DBConn.Open();

                xPopDPRApp3(DBConn, true, true);
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Header goes in row 0 and tasks go from row 1, written only into SpShApp31's active
        /// sheet. Both controls are suspended, and the finally block resumes both, so the begin and
        /// end calls stay paired even when an exception occurs.
        /// </summary>
        private void xPopDPRApp3(SqlConnection? DBConn, bool xShowLatLong, bool xShowApproval)
        {
            try
            {
                SpShApp31.BeginUpdate();
                SpShApp32.BeginUpdate();

                DevExpress.Spreadsheet.IWorkbook myBook = SpShApp31.Document;

                // Fetches the tasks for phase gCur.PhID2 on mDate1 formatted as yyyyMMdd, with an
                // empty final argument.
                List<Task> lstT = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID2, mDate1.ToString("yyyyMMdd"), "");
                int rIndex = 0;

                DevExpress.Spreadsheet.Worksheet WS = myBook.Worksheets.ActiveWorksheet;

                WS.GetUsedRange().Clear();

                xPopDPRColsApp31(WS, xShowLatLong, xShowApproval);

                DevExpress.Spreadsheet.Row myR = WS.Rows[0];
                for (var x = 0; x < lstT.Count; x++)
                {
                    // rIndex advances before the approval check, so a skipped task leaves an empty
                    // row. For approvals "4", "6", "2" the rows used are 1 and 3, and row 2 stays
                    // blank.
                    rIndex = rIndex + 1;
                    myR = WS.Rows[rIndex];
                    // Tasks whose approval code is "6" are not written to the sheet.
                    if (lstT[x].xApproval == "6") continue;

                    xPopDPRRowApp31(myR, lstT[x]);
                }
            }
            catch { }
            finally
            {
                SpShApp31.EndUpdate();
                SpShApp32.EndUpdate();
            }
        }


        /// <summary>
        /// Lays out the first sheet: column 0 holds the hidden task ID, 1 to 4 are grey descriptive
        /// columns, 5 to 11 are chainage and measurements, and 12 is a grey remark column. These
        /// are followed by one column per phase detail and then the approval block. xPopDPRRowApp31
        /// writes to the same positions, so both methods must change together.
        /// </summary>
        private void xPopDPRColsApp31(DevExpress.Spreadsheet.Worksheet xWS, bool xShowLatLong, bool xShowApproval)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row myR = xWS.Rows[0];

                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);

                myR[0].Value = "xID";

                myR[1].Value = "WorkFront";
                myR[2].Value = "Item";
                myR[3].Value = "Activity";
                myR[4].Value = "Item Composition";

                xWS.Columns[1].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[1].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                xWS.Columns[2].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[2].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                xWS.Columns[3].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[3].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                xWS.Columns[4].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[4].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                myR[5].Value = "CH From";
                myR[6].Value = "CH To";
                myR[7].Value = "Quantity";
                myR[8].Value = "Length";
                myR[9].Value = "Width";
                myR[10].Value = "Depth";
                myR[11].Value = "No";
                myR[12].Value = "Remark";
                xWS.Columns[12].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[12].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                xWS.Columns[0].Visible = false;

                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[7].Width = 300;

                // This default applies to columns that are not given an explicit width.
                xWS.DefaultColumnWidth = 500;

                xWS.Columns[8].Width = 200;
                xWS.Columns[9].Width = 200;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;

                Phases.xGetNameFromID(gCur.PhID2);
                // mLstPhDtl must already be loaded. Sorting it by xColName fixes the order of the
                // detail columns, and the row filler relies on that same list and order.
                mLstPhDtl = mLstPhDtl!.OrderBy(p => p.xColName).ToList();

                for (var x = 0; x < mLstPhDtl.Count; x++)
                {
                    myR[13 + x].Value = mLstPhDtl[x].xName;
                }
                myR[13 + mLstPhDtl.Count].Value = "TimeStamp";
                myR[14 + mLstPhDtl.Count].Value = "Data Entered By";

                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();

                // The final layout, with n detail columns, runs from Approval 1 at 13+n to Data
                // Entered By at 19+n, followed by the two LatLong columns. For n = 3, the details
                // sit in 13 to 15, Approval 1 in 16, Approval in 18, TimeStamp in 21, Entered By
                // in 22, and LatLong in 23 and 24.
                int pDtlCount = mLstPhDtl.Count;
                for (var x = 0; x < pDtlCount; x++)
                {
                    myR[13 + x].Value = mLstPhDtl[x].xName;
                }
                myR[13 + pDtlCount].Value = "Approval 1";
                myR[14 + pDtlCount].Value = "Approval 2";
                myR[15 + pDtlCount].Value = "Approval";
                myR[16 + pDtlCount].Value = "App Remark 1";
                myR[17 + pDtlCount].Value = "App Remark 2";
                myR[18 + pDtlCount].Value = "TimeStamp";
                myR[19 + pDtlCount].Value = "Data Entered By";
                myR[19 + pDtlCount + 1].Value = "LatLong";
                myR[19 + pDtlCount + 2].Value = "LatLong - Chainage";


                // Only the five approval and remark columns follow xShowApproval; TimeStamp and
                // Data Entered By stay visible.
                xWS.Columns[13 + pDtlCount].Visible = xShowApproval;
                xWS.Columns[14 + pDtlCount].Visible = xShowApproval;
                xWS.Columns[15 + pDtlCount].Visible = xShowApproval;
                xWS.Columns[16 + pDtlCount].Visible = xShowApproval;
                xWS.Columns[17 + pDtlCount].Visible = xShowApproval;

                xWS.Columns[19 + pDtlCount + 1].Visible = xShowLatLong;
                xWS.Columns[19 + pDtlCount + 2].Visible = xShowLatLong;
            }
            catch { }
        }

        /// <summary>
        /// Fills one task row in the column order set by xPopDPRColsApp31, turning IDs into names
        /// through the lookup classes.
        /// </summary>
        private void xPopDPRRowApp31(DevExpress.Spreadsheet.Row xRow, Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                xRow[1].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                // A 9-character item ID is shown as both item and activity. A 12-character ID is
                // treated as its first 9 characters for the item name and the full ID for the
                // activity. With any other length both cells stay empty.
                if (xT.xItemID.Length == 9)
                {
                    xRow[2].Value = Resources.xGetNameFromID(xT.xItemID);
                    xRow[3].Value = xRow[2].Value.ToString();
                }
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

                // Phase detail values start at column 13 and follow mLstPhDtl. The header builder
                // sorts that list, so it must run before any rows are filled.
                DPRFunctions.xPopPhDtlsValues(xRow, xT, mLstPhDtl, 13);

                int pDtlCount = mLstPhDtl!.Count;

                xRow[13 + pDtlCount].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
                xRow[14 + pDtlCount].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);
                xRow[15 + pDtlCount].Value = PTMFunctions.GetApprovalNameFromId(xT.xApproval);
                xRow[16 + pDtlCount].Value = xT.xAppRemark1;
                xRow[17 + pDtlCount].Value = xT.xAppRemark2;
                xRow[18 + pDtlCount].Value = xT.xTimeStamp;
                // The user ID length chooses the lookup: 9 characters go to Processors and 6 go to
                // MyBookUsers. Any other length leaves the column blank.
                if (xT.xUserId.Length == 9)
                {
                    xRow[19 + pDtlCount].Value = Processors.xGetNameFromID(xT.xUserId);
                }
                else if (xT.xUserId.Length == 6)
                {
                    xRow[19 + pDtlCount].Value = MyBookUsers.xGetNameFromID(xT.xUserId);
                }

                // The whole row turns green when the approval code is "4" and black otherwise, so
                // a reused row does not keep an old colour.
                if (xT.xApproval == "4")
                {
                    xRow.Font.Color = Color.Green;
                }
                else
                {
                    xRow.Font.Color = Color.Black;
                }
            }
            catch { }
        }

        /// <summary>
        /// Lists every task linked to xRefDPRID in SpShApp32's active sheet, from row 1 on, without
        /// skipping by approval. Here updates are suspended on the workbook rather than the
        /// control.
        /// </summary>
        private void xPopDPRApp32(SqlConnection? DBConn, string xRefDPRID)
        {
            DevExpress.Spreadsheet.IWorkbook myBook = SpShApp32.Document;

            try
            {
                myBook.BeginUpdate();

                List<Task> lstT = DL_A_Tasks.ByLstRefID(DBConn, xRefDPRID);
                int rIndex = 0;

                DevExpress.Spreadsheet.Worksheet WS = myBook.Worksheets.ActiveWorksheet;

                WS.GetUsedRange().Clear();

                xPopDPRColsApp32(WS);

                DevExpress.Spreadsheet.Row myR = WS.Rows[0];
                for (var x = 0; x < lstT.Count; x++)
                {
                    rIndex = rIndex + 1;
                    myR = WS.Rows[rIndex];

                    xPopDPRRowApp32(myR, lstT[x]);
                }
            }
            catch { }
            finally
            {
                myBook.EndUpdate();
            }
        }

        /// <summary>
        /// Uses a fixed 15-column layout with no phase detail columns: column 0 is the hidden ID,
        /// then Date and Phase, then the same descriptive and measurement fields shifted right by
        /// two.
        /// </summary>
        private void xPopDPRColsApp32(DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row myR = xWS.Rows[0];

                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);

                myR[1].Value = "Date";
                myR[2].Value = "Phase";
                myR[3].Value = "WorkFront";
                myR[4].Value = "Item";
                myR[5].Value = "Activity";
                myR[6].Value = "Item Composition";
                xWS.Columns[3].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[3].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                xWS.Columns[4].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[4].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                xWS.Columns[5].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[5].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                xWS.Columns[6].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[6].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                myR[7].Value = "CH From";
                myR[8].Value = "CH To";
                myR[9].Value = "Quantity";
                myR[10].Value = "Length";
                myR[11].Value = "Width";
                myR[12].Value = "Depth";
                myR[13].Value = "No";
                // The Remark column is filled from xAppRemark3, not xRemark.
                myR[14].Value = "Remark";
                xWS.Columns[14].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[14].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);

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

                xWS.Columns[0].Visible = false;
            }
            catch { }
        }

        private void xPopDPRRowApp32(DevExpress.Spreadsheet.Row xRow, Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                // xDateFrom is shown in dashed form through CalenderDays.DBToDashDate.
                xRow[1].Value = CalenderDays.DBToDashDate(xT.xDateFrom);
                xRow[2].Value = Phases.xGetNameFromID(xT.xPhaseID);
                xRow[3].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                // This uses the same 9- and 12-character item ID split as the first sheet, moved
                // to columns 4 and 5.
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
                xRow[14].Value = xT.xAppRemark3;
            }
            catch { }
        }

        /// <summary>
        /// Moves mDate1 forward one day; as with the back button, the field is updated before the
        /// text.
        /// </summary>
        private void btnApp3Date1Next_Click(object? sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
                txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Reloads the first sheet for the current mDate1 by reusing the text-changed handler,
        /// without changing the date.
        /// </summary>
        private void btnApp3Refresh_Click(object? sender, EventArgs e)
        {
            try
            {
                txtApp3Date1_TextChanged(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Steps the second date back one day and shows it as dd.MM.yyyy.
        /// </summary>
        private void btnApp3Date2Pre_Click(object? sender, EventArgs e)
        {
            try
            {
                mDate2 = mDate2.AddDays(-1);
                txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Saves mDate2, not the typed text, under "DPRAPP3Date2" in the per-user application
        /// registry as yyyyMMdd. Nothing is reloaded here.
        /// </summary>
        private void txtApp3Date2_TextChanged(object? sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("DPRAPP3Date2", mDate2.ToString("yyyyMMdd").ToString());
            }
            catch { }
        }

        private void btnApp3Date2Next_Click(object? sender, EventArgs e)
        {
            try
            {
                mDate2 = mDate2.AddDays(1);
                txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Saves the chosen phase key under "DPRAPP3NewPhase". With no selection (index -1) it
        /// returns at once, though the finally block still resets the cursor.
        /// </summary>
        private void cmbApp3NewPhase_SelectedIndexChanged(object? sender, EventArgs e)
        {
            using SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (cmbApp3NewPhase.SelectedIndex == -1) return;

                DBConn.Open();

                // The combo items must be KeyValuePair<string, string>. Any other item type makes
                // the cast throw, the empty catch absorbs it, and nothing is saved.
                string xSelVal = ((KeyValuePair<string, string>)cmbApp3NewPhase.SelectedItem).Key;

                Application.UserAppDataRegistry.SetValue("DPRAPP3NewPhase", xSelVal);
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }


    }
}
