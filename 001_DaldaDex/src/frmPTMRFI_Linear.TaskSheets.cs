/*
 * Fills DevExpress spreadsheets with task records for one phase and date, and handles the dialogs,
 * menu items and events around those sheets. A date chosen in a dialog is stored in mDate1.
 * xPopSPSHDay uses that date to load the day's tasks, then writes them through xPopSPSH. xPopSPSH
 * and xPopSPSHInValid both call xPopCols to lay out the header before xPopRow fills each task row,
 * and these methods share the sorted mLstPhDtl list so that phase columns line up. The "Save File"
 * menu items write the sheet to disk and open the saved file with the shell.
 */
using CQBClasses;
using DevExpress.XtraSpreadsheet.Menu;
using System.Data;

namespace DaldaDex
{
    using Microsoft.Data.SqlClient;
    using DevExpress.Spreadsheet;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmPTMRFI_Linear : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the date picker for the current phase and reads the chosen item back from
        /// GVar.PTM.Sel.Item as a yyyyMMdd string into mDate1. If parsing fails, TryParseExact sets
        /// mDate1 to DateTime.MinValue.
        /// </summary>
        private void AvlDates()
        {
            try
            {
             
                frmSelDate f = new frmSelDate("DPR", gCur.PhID1, "1");
                f.ShowDialog();
                f.Dispose();
                // The wait cursor is set only after the modal dialog closes, and the finally block
                // resets it even on cancel or error.
                this.Cursor = Cursors.WaitCursor;
                if (GVar.Misc.Cancel) { return; }
                System.DateTime.TryParseExact(CQBClasses.GVar.PTM.Sel.Item, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out mDate1);
            }
            catch
            {
            }
            finally { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Opens the tab list dialog for the given key and tab, and marks global state dirty unless
        /// the user cancelled.
        /// </summary>
        private void SelWFItem(string xStr, string SelTab)
        {
            try
            {
                frmListTVTab f = new frmListTVTab(xStr, "1", SelTab);
                f.ShowDialog();
                f.Dispose();
                if (GVar.Misc.Cancel) { return; }
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads all tasks for the current phase on the day in mDate1 and writes them to the
        /// workbook's active worksheet. Call AvlDates first so that mDate1 holds the wanted day.
        /// </summary>
        private void xPopSPSHDay(Microsoft.Data.SqlClient.SqlConnection DBConn, IWorkbook xWB, string HideColFlag)
        {
            try
            {
                mLst = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID1, mDate1.ToString("yyyyMMdd"), "");
                xPopSPSH(xWB, mLst.ToList(), HideColFlag);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Writes tasks to a worksheet named "ErrorList", adding that sheet if the workbook lacks
        /// it, with every data row in red. The active sheet is left as it is.
        /// </summary>
        private void xPopSPSHInValid(IWorkbook xWB, List<CQBClasses.Task> xLst, string HideColFlag)
        {
            try
            {

                // BeginUpdate is paired with EndUpdate in the finally block, so the workbook
                // redraws again even if filling a row throws.
                xWB.BeginUpdate();
                string xName = "ErrorList";
                if (!xWB.Worksheets.Contains(xName))
                {
                    xWB.Worksheets.Add(xName);
                }
                Worksheet tmpWS = xWB.Worksheets[xName];

                tmpWS.GetUsedRange().Clear();

                int irow = 0;
                tmpWS.GetUsedRange().Clear();
                xPopCols(tmpWS, HideColFlag);
                // Row 0 holds the header, so task i goes to row i+1. For example, three tasks fill
                // rows 1 to 3.
                Row xRow = tmpWS.Rows[0];

                for (int i = 0; i < xLst.Count; i++)
                {
                    irow++;
                    xRow = tmpWS.Rows[irow];
                    xPopRow(xRow, xLst[i]);
                    xRow.Font.Color = System.Drawing.Color.Red;
                }
            }
            catch
            {
            }
            finally { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Same layout as xPopSPSHInValid, but it writes into whichever worksheet is active and
        /// colours rows green.
        /// </summary>
        private void xPopSPSH(IWorkbook xWB, List<CQBClasses.Task> xLst, string HideColFlag)
        {
            try
            {

                xWB.BeginUpdate();
                Worksheet tmpWS = xWB.Worksheets.ActiveWorksheet;
                int irow = 0;
                tmpWS.GetUsedRange().Clear();
                xPopCols(tmpWS, HideColFlag);
                Row xRow = tmpWS.Rows[0];

                for (int i = 0; i < xLst.Count; i++)
                {
                    irow++;
                    xRow = tmpWS.Rows[irow];
                    xPopRow(xRow, xLst[i]);
                    xRow.Font.Color = System.Drawing.Color.Green;
                }
            }
            catch
            {
            }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Writes the header row and sets column widths and visibility for the given view. The
        /// first 13 columns are fixed (0 to 12). Phase detail names start at column 13, ordered by
        /// xColName. The approval and audit columns follow, offset by the number of phase details.
        /// For example, with 3 phase details the names fill columns 13 to 15, Approval-1 lands at
        /// 17 and LatLong at 25.
        /// </summary>
        private void xPopCols(Worksheet xWS, string HideColFlag)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                Row xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                xRow[0].Value = "xID";
                xRow[1].Value = "Date";
                xRow[2].Value = "WorkFront";
                xRow[3].Value = "CH From";
                xRow[4].Value = "CH To";
                xRow[5].Value = "Item";
                xRow[6].Value = "RFI Remark";
                xRow[7].Value = "Quantity";
                xRow[8].Value = "Length";
                xRow[9].Value = "Width";
                xRow[10].Value = "Depth";
                xRow[11].Value = "No";
                xRow[12].Value = "Remark";
                Phases.xGetNameFromID(gCur.PhID1);
                // xPopRow relies on this sorted order to place phase values under the matching
                // headers, so xPopCols must run before any xPopRow call.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    xRow[13 + i].Value = mLstPhDtl[i].xName;
                }

                int iheader = mLstPhDtl.Count;
                xRow[14 + iheader].Value = "Approval-1";
                xRow[15 + iheader].Value = "Approval-2";
                xRow[16 + iheader].Value = "Status";
                xRow[17 + iheader].Value = "AppRemark-1";
                xRow[18 + iheader].Value = "AppRemark-2";
                xRow[19 + iheader].Value = "AppRemark-3";
                xRow[20 + iheader].Value = "TimeStamp";
                xRow[21 + iheader].Value = "UserId";
                xRow[22 + iheader].Value = "LatLong";


                // Column 0 holds the task ID and is hidden. It stays in the sheet so each row can
                // still be tied back to its record.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 200;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                xWS.Columns[8].Width = 300;
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[9].Width = 200;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;
                xWS.Columns[12].Width = 200;

                // "DataEntry" hides the date and all nine columns from Approval-1 to LatLong.
                // "DPR" hides only the date. "App12" shows Approval-1 through AppRemark-2. "App3"
                // shows those same five and hides AppRemark-3. Any other flag leaves visibility as
                // set above.
                if (HideColFlag == "DataEntry")
                {
                    xWS.Columns[1].Visible = false;
                    for (int i = 0; i < 9; i++)
                    {
                        xWS.Columns[14 + iheader + i].Visible = false;
                    }
                }
                else if (HideColFlag == "DPR")
                {
                    xWS.Columns[1].Visible = false;
                }
                else if (HideColFlag == "App12")
                {
                    for (int i = 0; i < 5; i++)
                    {
                        xWS.Columns[14 + iheader + i].Visible = true;
                    }
                }
                else if (HideColFlag == "App3")
                {
                    for (int i = 0; i < 5; i++)
                    {
                        xWS.Columns[14 + iheader + i].Visible = true;
                    }
                    for (int i = 5; i < 6; i++)
                    {
                        xWS.Columns[14 + iheader + i].Visible = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes one task into a row using the column layout from xPopCols. Phase detail values go
        /// from column 13 in mLstPhDtl order, and the later columns are offset by its count.
        /// </summary>
        private void xPopRow(Row xRow, CQBClasses.Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                xRow[1].Value = CalenderDays.DBToDashDate(xT.xDateFrom);
                xRow[2].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                xRow[3].Value = xT.xKMtrFrom;
                xRow[4].Value = xT.xKMtrTo;
                xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);
                xRow[6].Value = xT.xRFIRemark;
                xRow[7].Value = xT.xQuantity;
                xRow[8].Value = xT.xL;
                xRow[9].Value = xT.xW;
                xRow[10].Value = xT.xD;
                xRow[11].Value = xT.xNo;
                xRow[12].Value = xT.xRemark;

                DPRFunctions.xPopPhDtlsValues(xRow, xT, mLstPhDtl, 13);
                int iCount = mLstPhDtl.Count;

                // The ID length decides which table resolves the name: 9 characters are looked up
                // in Processors, 6 in MyBookUsers. With any other length the cell is left
                // unwritten. The same rule is used for Approval-2 and UserId.
                if (xT.xApproval1.Length == 9)
                {
                    xRow[14 + iCount].Value = Processors.xGetNameFromID(xT.xApproval1);
                }
                else if (xT.xApproval1.Length == 6)
                {
                    xRow[14 + iCount].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
                }

                if (xT.xApproval2.Length == 9)
                {
                    xRow[15 + iCount].Value = Processors.xGetNameFromID(xT.xApproval2);
                }
                else if (xT.xApproval2.Length == 6)
                {
                    xRow[15 + iCount].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);
                }

                xRow[16 + iCount].Value = PTMFunctions.GetApprovalNameFromId(xT.xApproval);
                xRow[17 + iCount].Value = xT.xAppRemark1;
                xRow[18 + iCount].Value = xT.xAppRemark2;
                xRow[19 + iCount].Value = xT.xAppRemark3;
                xRow[20 + iCount].Value = xT.xTimeStamp;

                if (xT.xUserId.Length == 9)
                {
                    xRow[21 + iCount].Value = Processors.xGetNameFromID(xT.xUserId);
                }
                else if (xT.xUserId.Length == 6)
                {
                    xRow[21 + iCount].Value = MyBookUsers.xGetNameFromID(xT.xUserId);
                }
                xRow[22 + iCount].Value = xT.xLatLong;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Any edit to the user data date clears the user data sheet, so no rows from a previous
        /// date stay on screen.
        /// </summary>
        private void txtUserDataDate_TextChanged(object sender, EventArgs e)
        {
            SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
        }

        private void xUserDataCalender_DateChanged(object sender, DateRangeEventArgs e)
        {

        }

        private void lblInValidDPR_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Stores the key of the selected alignment in gCur.WFID3. It then writes gCur.WFID3 to the
        /// per-user application registry, even when nothing is selected.
        /// </summary>
        private void cmbAln_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbAln.SelectedItem != null)
                {
                    gCur.WFID3 = ((KeyValuePair<string, string>)cmbAln.SelectedItem).Key;
                }
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("WFID3", gCur.WFID3);
            }
            catch { }
        }

        /// <summary>
        /// Adds a "Save File" item to the DPR sheet's context menu each time the menu opens.
        /// </summary>
        private void SpShDPR_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                var spreadsheetMenuItem = new SpreadsheetMenuItem("Save File", SpShDPR_ClickHandler);
                e.Menu.Items.Add(spreadsheetMenuItem);
            }
            catch { }
        }

        /// <summary>
        /// Builds the file name from the phase name and mDate1, for example phase "P1" on 5 March
        /// 2024 gives "P1_20240305.xls". It calls BackUpFiles with that name, saves the sheet under
        /// GVar.Path.DataFile and opens the saved file with the shell's default program.
        /// </summary>
        public void SpShDPR_ClickHandler(object sender, System.EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID1) + "_" + mDate1.ToString("yyyyMMdd") + ".xls");
                string tStr = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID1) + "_" + mDate1.ToString("yyyyMMdd") + ".xls";
                SpShDPR.Document.SaveDocument(tStr);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(tStr) { UseShellExecute = true });
            }
            catch { }
        }

        private void SpShApp12_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                var spreadsheetMenuItem = new SpreadsheetMenuItem("Save File", SpShApp12_ClickHandler);
                e.Menu.Items.Add(spreadsheetMenuItem);
            }
            catch { }
        }

        /// <summary>
        /// Names the file from the phase and the current time to the minute, so saves made in
        /// different minutes create separate files. The path has no folder, so the file is written
        /// to the process's current directory before being opened.
        /// </summary>
        public void SpShApp12_ClickHandler(object sender, System.EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID1) + "_App12");
                string tStr = Phases.xGetNameFromID(gCur.PhID1) + "_App12_" + DateTime.Now.ToString("yyyyMMddHHmm") + ".xls";
                SpShApp12.Document.SaveDocument(tStr);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(tStr) { UseShellExecute = true });
            }
            catch { }
        }

        private void splitContainer15_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void xDPRCalenderWF_DateChanged(object sender, DateRangeEventArgs e)
        {

        }

        /// <summary>
        /// On double-click, reads the item name in column 5 of the clicked row and resolves it to
        /// an item ID. It then shows the RFI remark list for that item and writes the chosen
        /// remark's name into the clicked cell, whichever column that cell is in.
        /// </summary>
        private void SpShDPR_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell xCell = SpShDPR.ActiveCell;
                if (xCell == null) { return; }
                var xCol = xCell.ColumnIndex;
                var xRow = xCell.RowIndex;
                Row tRow = SpShDPR.ActiveWorksheet.Rows[xRow];
                string xItemID = "";
                // If the name does not resolve, a message is shown but the dialog still opens with
                // whatever ID the lookup returned.
                if (Resources.xGetIDFromName(tRow[5].DisplayText, out xItemID) == false)
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Item");
                }
                frmListTV f = new frmListTV("RFIRemark", xItemID);
                f.ShowDialog();
                f.Dispose();
                if (GVar.Misc.Cancel) { return; }
                xCell.Value = RFIItems.xGetNameFromID(GVar.PTM.Sel.Item);
            }
            catch (Exception)
            {
            }

        }

        private void splitContainer19_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer's components container when disposing explicitly, then lets the
        /// base Form release its own resources.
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
