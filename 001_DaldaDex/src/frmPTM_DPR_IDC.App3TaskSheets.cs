/*
 * Drives the third-approval tab of the form and a day-entries sheet. The date buttons shift mDate1
 * and write it into txtApp3Date1, whose TextChanged handler loads that day's tasks for gCur.PhID9
 * into SpShApp31. Clicking a row there reads the task ID from hidden column 0, copies the task's
 * measurements into edit boxes, and lists the tasks that reference it in SpShApp32. The delete
 * button removes the row selected in SpShApp32 and rebuilds that list. xPopCols and xPopRow share
 * one column layout whose trailing columns shift by the count of mLstPhDtl, and every handler
 * swallows exceptions in empty catch blocks, so a failure leaves a sheet partly filled with no
 * message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DaldaDex;
using CQBClasses;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using System.Diagnostics;
namespace DaldaDex
{
    public partial class frmPTM_DPR_IDC : Form
    {
        /// <summary>
        /// Reloads SpShApp31 from mDate1 rather than by parsing the box's text, so typed text only
        /// triggers a reload of the date already held in mDate1. It also runs when the Next/Pre
        /// buttons set the text and when Refresh calls it directly.
        /// </summary>
        private void txtApp3Date1_TextChanged(object sender, EventArgs e)
        {
            // The connection is closed in finally on every path, including when Open fails and the
            // exception is swallowed.
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();

                xPopSPSHDay(DBConn, this.SpShApp31.Document, "App3");
            }
            catch 
            {
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// AddDays handles month and year rollover, so 31.12.2023 becomes 01.01.2024. Assigning
        /// Text then fires txtApp3Date1_TextChanged, which reloads the sheet for the new date.
        /// </summary>
        private void btnApp3Date1Next_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
                txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch 
            {
            }
        }
        private void btnApp3Date1Pre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
                txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds the active sheet of SpShApp32: headers go in row 0, and task i is written to
        /// row i+1, so three tasks fill rows 1 to 3. DBConn must already be open, and
        /// BeginUpdate/EndUpdate batch the redraw; EndUpdate sits in finally so it still runs after
        /// a swallowed error.
        /// </summary>
        private void xPopDPRApp32(SqlConnection DBConn, string xRefDPRID)
        {
            DevExpress.Spreadsheet.IWorkbook xWB = this.SpShApp32.Document;
            try
            {
                xWB.BeginUpdate();

                List<CQBClasses.Task> LstTasks = new List<CQBClasses.Task>();
                // This assignment replaces the empty list created above with the one returned for
                // xRefDPRID.
                LstTasks = DL_A_Tasks.ByLstRefID(DBConn, xRefDPRID);

                int rowCnt = 0;
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xPopDPRColsApp32(xWS);
                DevExpress.Spreadsheet.Row row = xWS.Rows[0];
                for (int i = 0; i < LstTasks.Count; i++)
                {
                    rowCnt++;
                    row = xWS.Rows[rowCnt];
                    xPopDPRRowApp32(row, LstTasks[i]);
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
        /// Builds the header layout that xPopDPRRowApp32 fills. Hidden column 0 holds the task ID,
        /// and Phase at column 2 pushes WorkFront through Remark one column to the right of the
        /// xPopCols layout. Columns 3 to 6 and 12 get a light grey fill and thin borders.
        /// </summary>
        private void xPopDPRColsApp32(DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row cols = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                // FreezeRows(0) freezes the row at index 0, so the header row stays visible while
                // scrolling.
                xWS.FreezeRows(0);
                cols[1].Value = "Date";
                cols[2].Value = "Phase";
                cols[3].Value = "WorkFront";
                cols[4].Value = "Item";
                cols[5].Value = "Activity";
                cols[6].Value = "Item Composition";
                xWS.Columns[3].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[3].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.Columns[4].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[4].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.Columns[5].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[5].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.Columns[6].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[6].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                cols[7].Value = "Quantity";
                cols[8].Value = "Length";
                cols[9].Value = "Width";
                cols[10].Value = "Depth";
                cols[11].Value = "No";
                cols[12].Value = "Remark";
                xWS.Columns[12].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[12].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                // The sheet-wide default width applies first; the numeric columns 7 to 11 are then
                // narrowed individually.
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[7].Width = 300;
                xWS.Columns[8].Width = 200;
                xWS.Columns[9].Width = 200;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;
                xWS.Columns[0].Visible = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes one task into a row in the column order of xPopDPRColsApp32. A 9-character item
        /// ID puts the same resource name under both Item and Activity. A 12-character ID puts the
        /// name of its first nine characters under Item and the full ID's name under Activity. Any
        /// other length leaves both cells empty.
        /// </summary>
        private void xPopDPRRowApp32(DevExpress.Spreadsheet.Row xRow, CQBClasses.Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                xRow[1].Value = CalenderDays.DBToDashDate(xT.xDateFrom);
                xRow[2].Value = DaldaDex.Phases.xGetNameFromID(xT.xPhaseID);
                xRow[3].Value = DaldaDex.WorkFronts.xGetNameFromID(xT.xWFID9);
                // A null xItemID throws here, so the catch ends the method and columns 6 to 12
                // stay empty for this row.
                if (xT.xItemID.Length == 9)
                {
                    xRow[4].Value = DaldaDex.Resources.xGetNameFromID(xT.xItemID);
                    xRow[5].Value = xRow[4].Value.ToString();
                }
                if (xT.xItemID.Length == 12)
                {
                    xRow[4].Value = DaldaDex.Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));
                    xRow[5].Value = DaldaDex.Resources.xGetNameFromID(xT.xItemID);
                }
                xRow[6].Value = xT.xCompositionName;
                xRow[7].Value = xT.xQuantity;
                xRow[8].Value = xT.xL;
                xRow[9].Value = xT.xW;
                xRow[10].Value = xT.xD;
                xRow[11].Value = xT.xNo;
                xRow[12].Value = xT.xAppRemark3;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Any click reloads SpShApp32 from the active row of SpShApp31, including clicks on the
        /// header row or on blank rows.
        /// </summary>
        private void SpShApp31_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                PopSpShApp32();
            }
            catch 
            {
            }
            finally
            {

            }
        }

        /// <summary>
        /// Reads the ID from column 0 of the active row of SpShApp31, shows that task's L, W, D,
        /// quantity and number, then lists its referencing tasks in SpShApp32. On the header row
        /// the cell text is "xID", which is non-empty and is therefore looked up like any other ID.
        /// </summary>
        private void PopSpShApp32()
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int rowcnt = this.SpShApp31.ActiveCell.RowIndex;
                string ID = this.SpShApp31.ActiveWorksheet.Rows[rowcnt][0].DisplayText;
                // A blank row returns before the connection opens, and the finally block still
                // restores the cursor.
                if (ID == "") { return; }

                DBConn.Open();
                CQBClasses.Task mT = DL_A_Tasks.DL_By_ID(DBConn, ID);
                // When no task matches, the edit boxes and SpShApp32 keep their previous contents.
                if (mT == null)
                {
                    return;
                }
                this.txtApp3L.Text = mT.xL.ToString();
                // txtApp3B receives the task's width (xW).
                this.txtApp3B.Text = mT.xW.ToString();
                this.txtApp3D.Text = mT.xD.ToString();
                this.txtApp3Qty.Text = mT.xQuantity.ToString();
                this.txtApp3No.Text = mT.xNo.ToString();


                // The clicked task's own ID is used as the reference ID for the tasks shown in
                // SpShApp32.
                xPopDPRApp32(DBConn, ID);
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnApp3Exit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch 
            {
            }
            
        }
        /// <summary>
        /// Fetches the tasks of phase gCur.PhID9 on mDate1, formatted as yyyyMMdd (5 March 2024
        /// becomes "20240305"), with an empty final argument. DBConn must be open. xFlag is passed
        /// through to xPopCols to choose which columns are shown.
        /// </summary>
        private void xPopSPSHDay(SqlConnection DBConn, DevExpress.Spreadsheet.IWorkbook xWB, string xFlag)
        {
            try
            {

                List<CQBClasses.Task> L = new List<CQBClasses.Task>();

                L = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID9, mDate1.ToString("yyyyMMdd"), "");
                xPopSPSH(xWB, L, xFlag);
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
        /// Shared by this tab (flag "App3") and by btnDEDayEntries (flag "DPR"). It clears the
        /// active sheet, writes headers, then writes task i to row i+1 with green text.
        /// </summary>
        private void xPopSPSH(DevExpress.Spreadsheet.IWorkbook xWB, List<CQBClasses.Task> xLst, string xFlag)
        {
            try
            {
                xWB.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                int rowCnt = 0;
                xWS.GetUsedRange().Clear();
                xPopCols(xWS, xFlag);
                DevExpress.Spreadsheet.Row row = xWS.Rows[0];
                for (int i = 0; i < xLst.Count; i++)
                {
                    rowCnt++;
                    row = xWS.Rows[rowCnt];
                    xPopRow(row, xLst[i]);
                    row.Font.Color = Color.Green;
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
        /// Lays out the day sheet. Column 0 is the hidden ID, columns 1 to 11 are fixed, then one
        /// column follows per mLstPhDtl entry, then ten trailing columns that start hidden. With
        /// three entries, the entries occupy columns 12 to 14, TimeStamp is at 15 and "LatLong -
        /// Chainage" at 24. HideColFlag then unhides or hides columns selectively.
        /// </summary>
        private void xPopCols(DevExpress.Spreadsheet.Worksheet xWS, string HideColFlag)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row cols = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                cols[0].Value = "xID";
                cols[1].Value = "Date";
                cols[2].Value = "WorkFront";
                cols[3].Value = "Item";
                cols[4].Value = "Activity";
                cols[5].Value = "Composition";
                cols[6].Value = "Quantity";
                cols[7].Value = "Length";
                cols[8].Value = "Width";
                cols[9].Value = "Depth";
                cols[10].Value = "No";
                cols[11].Value = "Remark";
                xWS.Columns[0].Visible = false;
                xWS.DefaultColumnWidth = 500;
                
                xWS.Columns[6].Width = 300;
                xWS.Columns[7].Width = 200;
                xWS.Columns[8].Width = 200;
                xWS.Columns[9].Width = 200;
                xWS.Columns[10].Width = 200;
               
                string InFPhase = DaldaDex.Phases.xGetNameFromID(gCur.PhID9);

                // The count is taken before sorting, which does not change it. The sorted list is
                // assigned back to the shared field, so xPopRow, which runs after this, fills
                // detail values in the same order as these headers.
                int mInt = mLstPhDtl.Count;
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    cols[12 + i].Value = mLstPhDtl[i].xName;
                }

                cols[12 + mInt].Value = "TimeStamp";
                cols[13 + mInt].Value = "Data Entered By";
                cols[14 + mInt].Value = "Approval By 1";
                cols[15 + mInt].Value = "Approval By 2";
                cols[16 + mInt].Value = "Approval Status";
                cols[17 + mInt].Value = "App Remark 1";
                cols[18 + mInt].Value = "App Remark 2";
                cols[19 + mInt].Value = "App Remark 3";
                cols[20 + mInt].Value = "LatLong";
                cols[21 + mInt].Value = "LatLong - Chainage";
                xWS.Columns[12 + mInt].Visible = false;
                xWS.Columns[13 + mInt].Visible = false;
                xWS.Columns[14 + mInt].Visible = false;
                xWS.Columns[15 + mInt].Visible = false;
                xWS.Columns[16 + mInt].Visible = false;
                xWS.Columns[17 + mInt].Visible = false;
                xWS.Columns[18 + mInt].Visible = false;
                xWS.Columns[19 + mInt].Visible = false;
                xWS.Columns[20 + mInt].Visible = false;
                xWS.Columns[21 + mInt].Visible = false;
                // "DPR" hides Date. "App12" reveals approvers 1 and 2, the status and remarks 1
                // and 2. "App3" additionally reveals remark 3. "Report", "UserData" and any other
                // flag keep the defaults.
                if (HideColFlag == "DPR")
                {
                    xWS.Columns[1].Visible = false;
                }
                else if (HideColFlag == "App12")
                {
                    xWS.Columns[14 + mInt].Visible = true;
                    xWS.Columns[15 + mInt].Visible = true;
                    xWS.Columns[16 + mInt].Visible = true;
                    xWS.Columns[17 + mInt].Visible = true;
                    xWS.Columns[18 + mInt].Visible = true;
                }
                else if (HideColFlag == "App3")
                {
                    xWS.Columns[14 + mInt].Visible = true;
                    xWS.Columns[15 + mInt].Visible = true;
                    xWS.Columns[16 + mInt].Visible = true;
                    xWS.Columns[17 + mInt].Visible = true;
                    xWS.Columns[18 + mInt].Visible = true;
                    xWS.Columns[19 + mInt].Visible = true;
                }
                else if(HideColFlag == "Report")
                {
                }
                else if(HideColFlag == "UserData")
                {
                }
            }
            catch 
            {
            }
        }
        /// <summary>
        /// Fills one row in the xPopCols layout. DPRFunctions.xPopPhDtlsValues writes the
        /// phase-detail values starting at column 12 using the same sorted mLstPhDtl, so the later
        /// columns are offset by its count. A null xItemID, xUserId or approval ID throws at its
        /// Length check, and the catch leaves the rest of the row empty.
        /// </summary>
        private void xPopRow(DevExpress.Spreadsheet.Row xRow, CQBClasses.Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                xRow[1].Value = CalenderDays.DBToDashDate(xT.xDateFrom);
                xRow[2].Value = DaldaDex.WorkFronts.xGetNameFromID(xT.xWFID9);
                if (xT.xItemID.Length == 9)
                {
                    xRow[3].Value = DaldaDex.Resources.xGetNameFromID(xT.xItemID);
                    xRow[4].Value = xRow[3].Value.ToString();
                }
                if (xT.xItemID.Length == 12)
                {
                    xRow[3].Value = DaldaDex.Resources.xGetNameFromID(xT.xItemID.Substring(0,9));
                    xRow[4].Value = DaldaDex.Resources.xGetNameFromID(xT.xItemID);
                }
                xRow[5].Value = xT.xCompositionName;
                xRow[6].Value = xT.xQuantity;
                xRow[7].Value = xT.xL;
                xRow[8].Value = xT.xW;
                xRow[9].Value = xT.xD;
                xRow[10].Value = xT.xNo;
                xRow[11].Value = xT.xRemark;
                DPRFunctions.xPopPhDtlsValues(xRow, xT, mLstPhDtl, 12);
                int mInt=mLstPhDtl.Count;
                xRow[12 + mInt].Value = xT.xTimeStamp;
                // A 9-character ID is resolved through Processors and a 6-character ID through
                // MyBookUsers. Any other length leaves the cell blank; the same rule applies to
                // both approvers below.
                if (xT.xUserId.Length == 9) { xRow[13 + mInt].Value = DaldaDex.Processors.xGetNameFromID(xT.xUserId); }
                else if (xT.xUserId.Length == 6) { xRow[13 + mInt].Value = DaldaDex.MyBookUsers.xGetNameFromID(xT.xUserId); }
                if (xT.xApproval1.Length == 9) { xRow[14 + mInt].Value = DaldaDex.Processors.xGetNameFromID(xT.xApproval1); }
                else if (xT.xApproval1.Length == 6) { xRow[14 + mInt].Value = DaldaDex.MyBookUsers.xGetNameFromID(xT.xApproval1); }
                if (xT.xApproval2.Length == 9) { xRow[15 + mInt].Value = DaldaDex.Processors.xGetNameFromID(xT.xApproval2); }
                else if (xT.xApproval2.Length == 6) { xRow[15 + mInt].Value = DaldaDex.MyBookUsers.xGetNameFromID(xT.xApproval2); }
                xRow[16 + mInt].Value = PTMFunctions.GetApprovalNameFromId(xT.xApproval);
                xRow[17 + mInt].Value = xT.xAppRemark1;
                xRow[18 + mInt].Value = xT.xAppRemark2;
                xRow[19 + mInt].Value = xT.xAppRemark3;
                // Both LatLong and "LatLong - Chainage" receive xLatLong.
                xRow[19 + mInt + 1].Value = xT.xLatLong;
                xRow[19 + mInt + 2].Value = xT.xLatLong;
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Reloads SpShApp31 by calling the TextChanged handler directly, since the date text
        /// itself has not changed.
        /// </summary>
        private void btnApp3Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                txtApp3Date1_TextChanged(sender, e);
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Asks for a confirmation key, and any mismatch with GVar.PTM.Sel.Confirmation shows a
        /// message and stops before any database work. On a match it deletes the task whose ID is
        /// in column 0 of SpShApp32's active row. PopSpShApp32 then rebuilds SpShApp32 from
        /// SpShApp31's active row, so the deleted task drops out of the list.
        /// </summary>
        private void btnApp3Delete_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                string msg= "Delete Record ?";
                string xKey = "";
                // The key is returned through the constructor's out parameter, and it is this
                // value that is compared after the dialog closes.
                DaldaDex.frmPTMSel_Confirmation frm = new DaldaDex.frmPTMSel_Confirmation(msg, out xKey);
                frm.ShowDialog();
                frm.Dispose();
                if (xKey != CQBClasses.GVar.PTM.Sel.Confirmation) { MessageBox.Show("InValid Key."); return; }


                int rowcnt = this.SpShApp32.ActiveCell.RowIndex;
                string ID = this.SpShApp32.ActiveWorksheet.Rows[rowcnt][0].DisplayText;
                if (ID == "") { return; }
                DBConn.Open();
                DaldaDex.Tasks.DeleteByID(DBConn, ID);
                PopSpShApp32();
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void cmbApp3NewPhase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A cleared selection (index -1) returns without writing to the registry.
                if (this.cmbApp3NewPhase.SelectedIndex == -1) { return; }
                DBConn.Open();
                string PhaseID = ((KeyValuePair<string, string>)cmbApp3NewPhase.SelectedItem).Key;
                // The phase key is stored per user under DPRAPP3NewPhase.
                Application.UserAppDataRegistry.SetValue("DPRAPP3NewPhase", PhaseID);
            }
            catch 
            {
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shifts mDate2 by one day; the resulting text change then stores the new date in the
        /// registry.
        /// </summary>
        private void btnApp3Date2Next_Click(object sender, EventArgs e)
        {
            try
            {
                mDate2 = mDate2.AddDays(1);
                txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
            }
            catch 
            {
            }
        }

        private void btnApp3Date2Pre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate2 = mDate2.AddDays(-1);
                txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Saves mDate2 rather than the box's text, as yyyyMMdd under DPRAPP3Date2.
        /// </summary>
        private void txtApp3Date2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("DPRAPP3Date2", mDate2.ToString("yyyyMMdd").ToString());
            }
            catch 
            {
            }
        }
        /// <summary>
        /// gCur.WFID3 changes only when an item is selected, but the registry is written every
        /// time, so a cleared selection stores the previous value again.
        /// </summary>
        private void cmbAln_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbAln.SelectedItem != null)
                {
                    gCur.WFID3 = ((KeyValuePair<string, string>)cmbAln.SelectedItem).Key;
                }
                Application.UserAppDataRegistry.SetValue("WFID3", gCur.WFID3);
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Fills SpShDPR with the tasks of all alignments for phase gCur.PhID9 on mDate1. The "DPR"
        /// flag hides the Date column, because every row shares the same day.
        /// </summary>
        private void btnDEDayEntries_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();

                List<CQBClasses.Task> L = new List<CQBClasses.Task>();

                L = DL_A_Tasks.AI_AllAln_Day_CHAll(DBConn, gCur.PhID9, mDate1.ToString("yyyyMMdd"), "");

                xPopSPSH(this.SpShDPR.Document, L.ToList(), "DPR");
            }
            catch 
            {
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose rather than a
        /// finalizer, then lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
