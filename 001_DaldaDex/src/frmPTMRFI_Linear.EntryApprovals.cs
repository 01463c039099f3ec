/*
 * Handlers for a form whose spreadsheet controls show daily progress rows and approval lists, with
 * each handler opening its own SQL connection and closing it in finally. Progress rows can be read
 * from a CSV file, written back out, deleted by selection, or edited in place. A cell click
 * validates the row's work front and chainages, then attaches a combo or date editor whose choices
 * are staged on a sheet named "SSLst". Approval handlers collect row IDs from column 0 and update
 * PTM_PrjTask1, split one task at a chainage, or copy a task into another phase. After each change
 * the affected sheet is refilled through xPopSPSHDay or xPopDPRApp32.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CQBClasses;

namespace DaldaDex
{
    public partial class frmPTMRFI_Linear : System.Windows.Forms.Form
    {


        /// <summary>
        /// One dialog reused for every CSV import; its filter and starting folder are set again on
        /// each use.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog mOpenFile;

        /// <summary>
        /// Progress sheet: column 0 holds the row ID, column 2 the work front name, columns 3 and 4
        /// the chainage from and to, column 5 the item, column 6 the RFI item, and columns past 12
        /// phase-detail fields named by the header row.
        /// </summary>
        private SpreadsheetControl SpShDPR;

       
        /// <summary>
        /// Date text for the first two approval levels; the date buttons write it from mDate1.
        /// </summary>
        private System.Windows.Forms.TextBox txtApp12Date;
        /// <summary>
        /// Calendar shown on double-click of the approval date; picking a date hides it again.
        /// </summary>
        private System.Windows.Forms.MonthCalendar xCalApp12Date;
        /// <summary>
        /// Sheet for the first two approval levels; SetApproval12 and the split both read task IDs
        /// from its column 0.
        /// </summary>
        private SpreadsheetControl SpShApp12;

        /// <summary>
        /// Chainage text at which btnAppSplit_Click cuts the selected task in two.
        /// </summary>
        private System.Windows.Forms.TextBox txtAppSplit;
        /// <summary>
        /// Remark for SetApproval12; it is passed through PTMFunctions.xRemoveUnwantedChar before
        /// being stored.
        /// </summary>
        private System.Windows.Forms.TextBox txtAppRemark;
        private System.Windows.Forms.TextBox txtApp3Remark;
        private System.Windows.Forms.TextBox txtApp3Date1;
        /// <summary>
        /// Source list for the third approval step; the active row's column 0 gives the task ID to
        /// copy.
        /// </summary>
        private SpreadsheetControl SpShApp31;
        /// <summary>
        /// Shows the tasks whose reference ID points to the task just approved, filled by
        /// xPopDPRApp32.
        /// </summary>
        private SpreadsheetControl SpShApp32;
        /// <summary>
        /// Items are KeyValuePair&lt;string, string&gt; with the phase ID as key, as the cast in
        /// btnAppApproval3_Click requires.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbApp3NewPhase;
        private System.Windows.Forms.TextBox txtApp3No;
        /// <summary>
        /// Dimension and quantity boxes from here to txtApp3Qty are read with Double.TryParse, so
        /// text that does not parse stores 0.
        /// </summary>
        private System.Windows.Forms.TextBox txtApp3D;
        private System.Windows.Forms.TextBox txtApp3B;
        private System.Windows.Forms.TextBox txtApp3L;

        private System.Windows.Forms.TextBox txtApp3Qty;
    
        /// <summary>
        /// Chainage range for the copied task; both ends pass xCheckKM and From must be strictly
        /// below To.
        /// </summary>
        private System.Windows.Forms.TextBox txtApp3ChTo;
        private System.Windows.Forms.TextBox txtApp3ChFrom;

        




        /// <summary>
        /// Gathers the IDs of all selected progress rows, asks for confirmation, deletes them for
        /// the current phase and reloads the sheet.
        /// </summary>
        private void btnDPRDelSel_Click(object sender, System.EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                List<CellRange> xLstR =
                        SpShDPR.ActiveWorksheet.GetSelectedRanges().ToList();

                List<string> xLstID = new List<string>();

                for (int i = 0; i < xLstR.Count; i++)
                {
                    CellRange xR = xLstR[i];

                    // Every row of every selected range is visited; overlapping ranges can add the
                    // same ID twice.
                    for (int j = xR.TopRowIndex; j <= xR.BottomRowIndex; j++)
                    {
                        Row xRw = SpShDPR.ActiveWorksheet.Rows[j];

                        int xRfd = 0;

                        // Only integer text in column 0 counts, so a header row or a blank row in
                        // the selection is skipped rather than failing.
                        if(int.TryParse(xRw[0].Value.ToString() , out xRfd))
                        {
                            xLstID.Add(xRfd.ToString());
                        }


                    }
                }

                string xMsgText = "Selected DPR Data Will Be Deleted , Do You Wish To Delete";
                string mConfPurpose = "DeleteSelectedDPR";

                // The constructor hands back a value through its out parameter, and only a value
                // equal to GVar.PTM.Sel.Confirmation lets the deletion go ahead.
                frmPTMSel_Confirmation xfrmCon = new frmPTMSel_Confirmation(xMsgText, out mConfPurpose);
                xfrmCon.ShowDialog();
                xfrmCon.Dispose();

                    if (mConfPurpose != GVar.PTM.Sel.Confirmation) return;

                    #region "Updation"
                    // The connection is opened only after confirmation; closing it in finally does
                    // nothing harmful when it was never opened.
                    DBConn.Open();

                    MultiTasks.Del_LstID(DBConn, gCur.PhID1, xLstID);

                    // The reload removes the deleted rows from the view.
                    xPopSPSHDay(DBConn, SpShDPR.Document, "DPR");
                #endregion

            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Imports progress rows from a chosen CSV file for the current phase, after confirmation
        /// that all existing progress data will be deleted.
        /// </summary>
        private void btnDPRReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = " CSV Files (*.CSV) |*.csv";

                // Cancelling the dialog still passes through finally, which closes the connection
                // and restores the cursor.
                if (mOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;

                string xFileName = mOpenFile.FileName;

                var varExt = System.IO.Path.GetExtension(xFileName);

                if (!System.IO.File.Exists(xFileName))
                {
                    System.Windows.Forms.MessageBox.Show(" File Not Found. .." + Environment.NewLine + xFileName);
                    return;
                }
                
                DBConn.Open();

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                string xMsgText = "All DPR Data Will Be Deleted , Do You Wish To Delete";
                string mConfPurpose = "DeleteDPRAll";

                frmPTMSel_Confirmation xfrmConf;

                xfrmConf = new frmPTMSel_Confirmation(xMsgText, out mConfPurpose);
                xfrmConf.ShowDialog();
                xfrmConf.Dispose();

                // Declining leaves the data untouched, because the read below is the only step
                // that changes it.
                if (mConfPurpose != GVar.PTM.Sel.Confirmation) return;

                List<CQBClasses.Task> mLstInValid = new  List<CQBClasses.Task>();

                // A failed read is reported, but the sheet is still reloaded below so it matches
                // whatever the database now holds.
                if (!Tasks_RFI_ReadWrite.xReadRFILinByWF(DBConn, gCur.PhID1, xFileName, true, out mLstInValid)) { System.Windows.Forms.MessageBox.Show("Read Failed"); }

                xPopSPSHDay(DBConn, SpShDPR.Document, "DPR");

                // Tasks the read rejected are handed on for display after the normal reload.
                xPopSPSHInValid(SpShDPR.Document, mLstInValid, "DPR");
            }
            catch (Exception ex)
            {
                DBConn.Close();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the current phase's progress data out through Tasks_RFI_ReadWrite after a backup
        /// under a name built from the phase name.
        /// </summary>
        private void btnDPRWriteAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                DBConn.Open();

                // The backup comes first in the same try block, so if it throws the write is
                // skipped.
                BCFunctions.BackUpFiles("291_" + Phases.xGetNameFromID(gCur.PhID1));

                Tasks_RFI_ReadWrite.WriteRFILinFileByWF(DBConn, gCur.PhID1, true);
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Clicks outside any cell give no cell and are ignored; other clicks go to
        /// SpShBy_MouseClick.
        /// </summary>
        private void SpShDPR_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                #region "SpreadSheet Row Selection"

                Cell xCell = SpShDPR.GetCellFromPoint(e.Location);
                if (xCell is null) return;

                SpShBy_MouseClick(SpShDPR.Document, xCell);
                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// Validates the clicked row step by step and, if it passes, attaches an editor to the
        /// clicked cell that depends on its column.
        /// </summary>
        private void SpShBy_MouseClick(IWorkbook xWB, Cell cell)
        {
            // BeginUpdate is paired with EndUpdate in finally, so every early return below still
            // ends the batched update.
            xWB.BeginUpdate();
            try
            {

                var xWS = xWB.Worksheets.ActiveWorksheet;

                if (cell is null) return;

                var xCol = cell.ColumnIndex;
                int xRow = cell.RowIndex;

                Row xR = xWS.Rows[xRow];

                // The row is reset to black first, so only the check that fails on this click
                // turns a cell red.
                xR.Font.Color = System.Drawing.Color.Black;

                var xColName = xWS.Rows[0][xCol].DisplayText;

                // Column 2 is handled before any validation, so a work front can be picked even on
                // a row whose other cells are still invalid.
                if (xCol == 2)
                {
                    xPopComboForWF9(xWB, xRow, xCol);
                    return;
                }

                WorkFront xWF9 = new WorkFront();

                // A name that matches no work front stops here with no editor attached.
                if (!WorkFronts.xGetByName(xR[2].DisplayText, out xWF9)) { return; }

                string xKmFrom = xR[3].DisplayText;
                string xKmTo = xR[4].DisplayText;

                double x1 = 0;
                double x2 = 0;

                // The first three characters of the work front ID select the chainage scheme;
                // xCheckKM normalizes the text through ref and returns its numeric value in x1.
                if (!KMs.xCheckKM(xWF9.xID.Substring(0, 3), ref xKmFrom, out x1))
                {
                    xR[3].Font.Color = System.Drawing.Color.Red;
                    return;
                }

                // The normalized text is written back only when it differs, so an already tidy
                // cell is left unchanged.
                if (xR[3].DisplayText != xKmFrom)
                {
                    xR[3].Value = xKmFrom;
                }


                if (!KMs.xCheckKM(xWF9.xID.Substring(0, 3), ref xKmTo, out x2))
                {
                    xR[4].Font.Color = System.Drawing.Color.Red;
                    return;
                }

                if (xR[4].DisplayText != xKmTo)
                {
                    xR[4].Value = xKmTo;
                }

                // The range x1 to x2 must match at least one entry under the current group
                // gCur.WFID3 that belongs to this row's own work front; otherwise both chainage
                // cells turn red.
                var varLstFnd = WFCHs.GetLstWFID9ForRD_NoOverLap(gCur.WFID3, x1, x2);

                var varLstFndB = varLstFnd.FindAll(p => p.xWFId9 == xWF9.xID);

                if (varLstFndB.Count == 0)
                {
                    xR[3].Font.Color = System.Drawing.Color.Red;
                    xR[4].Font.Color = System.Drawing.Color.Red;
                    return;
                }


                // The item name is read before branching because the RFI column's choices depend
                // on it.
                string xItem = xR[5].DisplayText;
                if (xCol == 5)
                {
                    xPopComboForItems(xWB, xRow, xCol, xWF9, x1, x2);

                }
                else if (xCol == 6)
                {
                    xPopComboForRFI(xWB, xRow, xCol, xItem);

                }
                else if (xCol > 12)
                {
                    // Columns past 12 are matched to a phase detail by their header text; a header
                    // with no match gets no editor.
                    var xPhD = mLstPhDtl.Find(p => p.xName == xColName);

                    if (xPhD is null) return;

                    if (xPhD.xType == "RPro SS")
                    {
                        xPopComboForProc(xWB, xRow, xCol, xPhD);
                    }
                    else if (xPhD.xType == "Date")
                    {
                        // Date columns get a day-month-year display format and a date picker
                        // instead of a list.
                        cell.NumberFormat = "dd-MMM-yyyy";

                        CellRange xCellRg = cell;
                        xWS.CustomCellInplaceEditors.Add(xCellRg, CustomCellInplaceEditorType.DateEdit);
                    }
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
        /// Fills a combo editor on one cell with the names of the current group's work fronts of
        /// type 1, ordered by xSeqNo.
        /// </summary>
        public void xPopComboForWF9(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                var xWS = xWB.Worksheets.ActiveWorksheet;

                // The list sheet is created on first use. The previously active sheet is then
                // restored by name, so ActiveWorksheet still refers to the data sheet afterwards.
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    var xWSName = xWS.Name;

                    xWB.Worksheets.Add("SSLst");

                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                }

                var xWSLst = xWB.Worksheets["SSLst"];

                // Choices left from an earlier click are cleared before new ones are written.
                xWSLst.GetUsedRange().Clear();

                var xCell = xWS.Rows[xRowIndex][xColIndex];

                var xLst = WorkFronts.xGetList9By3(gCur.WFID3).FindAll(p => p.xType == 1).OrderBy(p => p.xSeqNo).ToList();

                // Column A from row 0 to Count+2 holds Count+3 cells, of which only the first
                // Count are filled. For example, 4 work fronts give A1:A7 with A5:A7 left blank in
                // the list.
                var xRange = xWSLst.Range.FromLTRB(0, 0, 0, xLst.Count + 2);

                for (int i = 0; i<xLst.Count; i++)
                {
                    xRange[i].Value = xLst[i].xName;
                }
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xRange), true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills a combo editor with the names of the distinct items linked to a nine-character
        /// work front ID; the chainage arguments are not used in the body.
        /// </summary>
        public void xPopComboForItems(IWorkbook xWB, int xRowIndex, int xColIndex, WorkFront  xWF, double xRDFrom, double xRDTo)
        {
            try
            {

                var xWS = xWB.Worksheets.ActiveWorksheet;

                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    var xWSName = xWS.Name;

                    xWB.Worksheets.Add("SSLst");

                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                }

                var xWSLst = xWB.Worksheets["SSLst"];

                xWSLst.GetUsedRange().Clear();

                var xCell = xWS.Rows[xRowIndex][xColIndex];

                List<string> xLst = new List<string>();

                // Any ID of another length leaves the list empty, so the combo offers only the
                // three blank cells of the range.
                if (xWF.xID.Length == 9)
                {
                 xLst = WFItems.GetListByWFID9(xWF.xID).Select(p => p.ItemId).Distinct().ToList();

                }

                var xRange = xWSLst.Range.FromLTRB(0, 0, 0, xLst.Count + 2);

               

                for (int i = 0; i < xLst.Count; i++)
                {
                    // Items are stored by ID but shown by name, looked up through
                    // Resources.xGetNameFromID.
                    xRange[i].Value = Resources.xGetNameFromID(xLst[i]);
                }
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xRange), true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets or offers the RFI item for a row's item. An item name that cannot be resolved to an
        /// ID ends the call without changing the cell.
        /// </summary>
        public void xPopComboForRFI(IWorkbook xWB, int xRowIndex, int xColIndex, string xItem)
        {
            try
            {
                var xWS = xWB.Worksheets.ActiveWorksheet;

                if (!Resources.xGetIDFromName(xItem, out string xItemID)) return;

                var xLst = RFIItems.GetList12FromID9(xItemID);

                // With no linked RFI items the cell gets the RFI name for the item ID itself. With
                // exactly one it is filled directly, and only two or more produce a combo.
                if (xLst.Count == 0)
                {
                    xWS.Rows[xRowIndex][xColIndex].Value = RFIItems.xGetNameFromID(xItemID);
                    return;
                }
                else if (xLst.Count == 1)
                {
                    xWS.Rows[xRowIndex][xColIndex].Value = xLst[0].xRFIItem;
                    return;
                }

                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    var xWSName = xWS.Name;

                    xWB.Worksheets.Add("SSLst");

                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                }

                var xWSLst = xWB.Worksheets["SSLst"];

                xWSLst.GetUsedRange().Clear();

                var xCell = xWS.Rows[xRowIndex][xColIndex];

                var xRg = xWSLst.Range.FromLTRB(0, 0, 0, xLst.Count + 2);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRg[i].Value = xLst[i].xRFIItem;
                }
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xRg), true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads the progress sheet in "DataEntry" mode whenever the date text changes.
        /// </summary>
        private void txtDPRDate_TextChanged(object sender, EventArgs e)
        {
          SqlConnection DBConn=new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                DBConn.Open();

                xPopSPSHDay(DBConn, SpShDPR.Document, "DataEntry");
                       
            }
            catch
            {

            }
              finally
            {
                DBConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the copy dialog modally; nothing on this form is reloaded afterwards.
        /// </summary>
        private void btnDPRCopy_Click(object sender, EventArgs e)
        {
              try
            {
                   new frmPTM_DPR_Copy().ShowDialog();
            }
            catch
            {
            }
        }


        private void txtApprovalDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The value 1 is stored as the calendar's caller, and the calendar opens at the
                // shared mDate1.
                mCalCaller = 1;
                xCalApp12Date.SelectionStart = mDate1;
                xCalApp12Date.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the picked date into mDate1 and shows it as two-digit day, two-digit month and
        /// four-digit year separated by dots.
        /// </summary>
        private void xCalApprovalDate_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
        {
            try
            {
                xCalApp12Date.Visible =false;

                mDate1 = xCalApp12Date.SelectionStart;

                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy") ;
            }
            catch
            {
            }
        }

        private void btnApprovalDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                // AddDays carries across month and year ends, so stepping from the last day of a
                // month shows the first day of the next.
                mDate1= mDate1.AddDays(1);

                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy") ;
            }
            catch
            {
            }
        }

        private void btnApprovalDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1= mDate1.AddDays(-1);

                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy") ;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The six approval buttons call SetApproval12 with fixed pairs: (2,1), (-1,1), (1,1),
        /// (-2,2), (4,2) and (3,2). The second value picks the level whose remark and approver
        /// columns are also set.
        /// </summary>
        private void btnAppApproval1_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval12("2", "1");


            }
            catch
            { }
        }

        /// <summary>
        /// Reloads the approval sheet in "App12" mode when the approval date text changes.
        /// </summary>
        private void txtApprovalDate_TextChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                DBConn.Open();

                xPopSPSHDay(DBConn, SpShApp12.Document, "App12");

            }
            catch
            {

            }
            finally
            {
                DBConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }

        /// <summary>
        /// Sets xApproval to AppFlag on every selected task and, for level 1 or 2, stores that
        /// level's remark and the current user, then reloads the sheet.
        /// </summary>
        private void SetApproval12(string AppFlag, string Flag12)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                List<CellRange> xLstR =
                        SpShApp12.ActiveWorksheet.GetSelectedRanges().ToList();

                List<long> xLstID = new List<long>();

                for (int i = 0; i < xLstR.Count; i++)
                {
                    CellRange xR = xLstR[i];

                    for (int j = xR.TopRowIndex; j <= xR.BottomRowIndex; j++)
                    {
                        long xDPRID = 0;

                        // IDs are parsed as long values, so only digits reach the IN list built
                        // below; rows whose column 0 does not parse are skipped.
                        if(long.TryParse(SpShApp12.ActiveWorksheet.Rows[j][0].Value.ToString() , out xDPRID))
                        {
                            xLstID.Add(xDPRID);
                        }
                    }
                }

                // An empty selection returns before the connection is opened, so no UPDATE with an
                // empty IN list is ever built.
                if (xLstID.Count == 0) { return; }

                DBConn.Open();

                string xLstIDNo = string.Empty;

                // Each ID is prefixed with a comma and Substring(1) drops the first one. For
                // example, IDs 12 and 15 give ",12,15", which becomes "12,15".
                for (int i = 0; i < xLstID.Count; i++)
                {
                    xLstIDNo = xLstIDNo + "," + xLstID[i].ToString();
                }

                string xRemarkText = PTMFunctions.xRemoveUnwantedChar(txtAppRemark.Text);
                string xRemark = xRemarkText;
                if(Flag12=="1")
                {
                    xRemark=", xAppRemark1 = @Remark, xApproval1 = @UserID";
                }
                else if(Flag12=="2")
                {
                    xRemark=", xAppRemark2 = @Remark, xApproval2 = @UserID";
                }
                else
                {
                    xRemark = "";
                }
                

                string xSQL = "";
                  xSQL = "UPDATE dbo.PTM_PrjTask1 " +
                          " SET xApproval = @AppFlag" + xRemark +
                          " WHERE xID IN (" + xLstIDNo.Substring(1) + ")";

                using (SqlCommand xCmd = new SqlCommand(xSQL, DBConn))
                {
                    xCmd.Parameters.AddWithValue("@AppFlag", AppFlag ?? "");
                    xCmd.Parameters.AddWithValue("@Remark", xRemarkText ?? "");
                    xCmd.Parameters.AddWithValue("@UserID", GVar.ConnString.UserID ?? "");
                    xCmd.ExecuteNonQuery();
                }

                xPopSPSHDay(DBConn, SpShApp12.Document, "App12");
            }
            catch
            {

            }
            finally
            {
                DBConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }

        private void btnAppRejected1_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval12("-1", "1");
            }
            catch
            { }
        }


        private void btnAppOnHold1_Click(object sender, EventArgs e)
        {
            try
            { SetApproval12("1", "1"); }
            catch
            { }
        }

        private void btnAppRejected2_Click(object sender, EventArgs e)
        {
            try
            { SetApproval12("-2", "2"); }
            catch
            { }
        }

        private void btnAppApproval2_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval12("4", "2");
            }
            catch
            { }
        }

        private void btnAppOnHold2_Click(object sender, EventArgs e)
        {
            try
            { SetApproval12("3", "2"); }
            catch
            { }
        }

        /// <summary>
        /// Cuts the active row's task at the chainage in txtAppSplit, splitting quantity and length
        /// in proportion to the distance from the start.
        /// </summary>
        private void btnAppSplit_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                 string xKm = txtAppSplit.Text;
                double xRd = 0;

                int xRow = SpShApp12.ActiveCell.RowIndex;

                string xID = SpShApp12.ActiveWorksheet.Rows[xRow][0].Value.ToString();

                 
                // The task is looked up by the ID text in column 0 among the tasks loaded in mLst,
                // not read again from the database.
                var xTask = mLst.Find(p => p.xID == xID);


                if (xTask is null)
                {
                    System.Windows.Forms.MessageBox.Show("InValid Row Selected");
                    return;
                }

                if (!KMs.xCheckKM(xTask.xWFID9.Substring(0, 3), ref xKm, out xRd))
                {
                    System.Windows.Forms.MessageBox.Show("InValid Split Location");
                    return;
                }

              // The split point must lie strictly inside the task's range, so both halves have
              // non-zero length.
              if (xRd <= xTask.xRDFrom || xTask.xRDTo <= xRd)
                {
                    System.Windows.Forms.MessageBox.Show("Split Loction should Be Within Range ");
                    return;
                }

                double xQty1 = Convert.ToDouble(xTask.xQuantity);
                double xL1 = xTask.xL;
                
                // Example: a range from 100 to 300 split at 150 gives a ratio of 0.25. A quantity
                // of 80 becomes 20 and 60, and a length of 200 becomes 50 and 150.
                double xRatio= (xRd - Convert.ToDouble(xTask.xRDFrom) ) / ( Convert.ToDouble(xTask.xRDTo) - Convert.ToDouble(xTask.xRDFrom) );
                double xQty1New = Math.Round((xQty1 * xRatio), 4) ;
                // The second half takes the remainder rather than its own rounded share, so the
                // two parts always add up to the original values.
                double xQty2New = xQty1 - xQty1New;

                double xL1New = Math.Round(xL1 * xRatio, 4 ) ;
                double xL2New = xL1 - xL1New;



            // The original row is shortened to end at the split and its xApproval is reset to 0.
            string xSQL = "UPDATE PTM_PrjTask1 SET xKMtrTo = @KmTo ,xRDTo = @RDTo";
                xSQL = xSQL + ", xQuantity = @Qty ,xL = @L";
                xSQL = xSQL + ", xApproval = 0  WHERE xID = @ID";

                DBConn.Open();


                using (SqlCommand xCmd = new SqlCommand(xSQL, DBConn))
                {
                    xCmd.Parameters.AddWithValue("@KmTo", xKm ?? "");
                    xCmd.Parameters.AddWithValue("@RDTo", xRd);
                    xCmd.Parameters.AddWithValue("@Qty", xQty1New);
                    xCmd.Parameters.AddWithValue("@L", xL1New);
                    xCmd.Parameters.AddWithValue("@ID", xID ?? "");
                    xCmd.ExecuteNonQuery();
                }


                // The new task copies the original and then takes the span from the split to the
                // original end, with its ID cleared.
                CQBClasses.Task xTaskNew = new CQBClasses.Task(xTask);
                xTaskNew.xID = "";
                xTaskNew.xKMtrFrom = xKm;
                xTaskNew.xKMtrTo =xTask.xKMtrTo ;
                xTaskNew.xRDFrom =xRd;
                xTaskNew.xRDTo = xTask.xRDTo;
                xTaskNew.xQuantity =xQty2New;
                xTaskNew.xL = xL2New;

                if (!MultiTasks.UL_Single(DBConn,gCur.PhID1,xTaskNew))
                {
                    // The second half could not be saved, so the original row gets back its full range, quantity and length.
                    using (SqlCommand xCmd = new SqlCommand("UPDATE PTM_PrjTask1 SET xKMtrTo = @KmTo ,xRDTo = @RDTo, xQuantity = @Qty ,xL = @L WHERE xID = @ID", DBConn))
                    {
                        xCmd.Parameters.AddWithValue("@KmTo", xTask.xKMtrTo ?? "");
                        xCmd.Parameters.AddWithValue("@RDTo", Convert.ToDouble(xTask.xRDTo));
                        xCmd.Parameters.AddWithValue("@Qty", xQty1);
                        xCmd.Parameters.AddWithValue("@L", xL1);
                        xCmd.Parameters.AddWithValue("@ID", xID ?? "");
                        xCmd.ExecuteNonQuery();
                    }
                    System.Windows.Forms.MessageBox.Show("Split Failed");
                }

                xPopSPSHDay(DBConn,SpShApp12.Document,"App12");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {

                DBConn.Close();

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Closes the whole form.
        /// </summary>
        private void btnApp12Exit_Click(object sender, EventArgs e)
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
        /// Copies the selected task into the phase chosen in cmbApp3NewPhase, with new chainages,
        /// dimensions and quantity, and links the copy to the source through xRefDPRId.
        /// </summary>
        private void btnAppApproval3_Click(object sender, EventArgs e)
        {

            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;


            try
            {
                // Commits any edit still open in the sheet so the ID cell's DisplayText below is
                // current.
                SpShApp31.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);

                int xRow = SpShApp31.ActiveCell.RowIndex;

                string xDPRID = SpShApp31.ActiveWorksheet.Rows[xRow][0].DisplayText;

                if (xDPRID=="" )
                {
                    System.Windows.Forms.MessageBox.Show("Invalid DPR Selected for approval");
                    return;
                }

                DBConn.Open();

                var xTask = DL_A_Tasks.DL_By_ID(DBConn, xDPRID);

                if (xTask is null) return;

                // The ID is set to "-1" and both dates to mDate2 in yyyyMMdd form before the task
                // is saved as the copy.
                xTask.xID = "-1";
                xTask.xDateFrom = mDate2.ToString("yyyyMMdd");
                xTask.xDateTo = mDate2.ToString("yyyyMMdd");

                var xPhID = ((KeyValuePair<string, string>)cmbApp3NewPhase.SelectedItem).Key;

                // The target phase must differ from the task's current phase and must exist.
                if (xTask.xPhaseID == xPhID || !Phases.IDExists(xPhID))
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Phase Selection.");
                    return;
                }

                xTask.xPhaseID = xPhID;

                xTask.xRefDPRId = xDPRID;

                xTask.xAppRemark3 = txtApp3Remark.Text;
                
                var xKM1 = txtApp3ChFrom.Text; 
                double xRD1 = 0;
                if(!KMs.xCheckKM(xTask.xWFID9.Substring(0,3),ref xKM1,out xRD1))
                {
                    System.Windows.Forms.MessageBox.Show("Invalid KM From");
                    return;
                }
                xTask.xKMtrFrom = xKM1;
                xTask.xRDFrom  = xRD1;

                var xKM2 =txtApp3ChTo.Text; 
                double xRD2 = 0;
                if(!KMs.xCheckKM(xTask.xWFID9.Substring(0,3),ref xKM2,out xRD2))
                {
                    System.Windows.Forms.MessageBox.Show("Invalid KM To");
                    return;
                }
                if(xRD1>=xRD2)
                {
                    System.Windows.Forms.MessageBox.Show("Invalid KM From : KM To ");
                    return ;
                }

                xTask.xKMtrTo =xKM2 ;
                xTask.xRDTo  = xRD2;

                // Each TryParse writes straight into the task's field, so text that does not parse
                // stores 0 rather than keeping the loaded value.
                Double.TryParse(txtApp3L.Text, out xTask.xL);
                Double.TryParse(txtApp3B.Text, out xTask.xW);
                Double.TryParse(txtApp3D.Text, out xTask.xD);
                Double.TryParse(txtApp3No.Text, out xTask.xNo);

                Double.TryParse(txtApp3Qty.Text, out xTask.xQuantity);



                xTask.xUserId = GVar.ConnString.UserID;

                // The result of UL_Single is not checked; the source row is flagged '6' right
                // after it either way.
                MultiTasks.UL_Single(DBConn, gCur.PhID1, xTask);

                string xSQL = "UPDATE dbo.PTM_PrjTask1  SET xApproval = '6' WHERE xID = @ID";

                using (SqlCommand xCmd = new SqlCommand(xSQL, DBConn))
                {
                    xCmd.Parameters.AddWithValue("@ID", xDPRID ?? "");
                    xCmd.ExecuteNonQuery();
                }



                // The reference list is reloaded for the source ID, so the new copy shows in
                // SpShApp32.
                xPopDPRApp32(DBConn,  xDPRID);

            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
       

        /// <summary>
        /// Reloads the third-approval sheet in "App3" mode when its date text changes.
        /// </summary>
        private void txtApp3Date1_TextChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                DBConn.Open();

                xPopSPSHDay(DBConn, SpShApp31.Document, "App3");

            }
            catch
            {

            }
            finally
            {
                DBConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void btnApp3DateNext_Click(object sender, EventArgs e)
        {
            try
            {
                // This steps the same mDate1 used by the approval-date buttons, so the two date
                // fields move together.
                mDate1= mDate1.AddDays(1);

                txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy") ;
            }
            catch
            {
            }
        }

        private void btnApp3DatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1= mDate1.AddDays(-1);

                txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy") ;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds SpShApp32 with the header from xPopDPRColsApp32 in row 0 and one row per task
        /// referencing xRefDPRID, starting at row 1. For example, three tasks fill rows 1 to 3.
        /// </summary>
        private void xPopDPRApp32(SqlConnection DBConn, string xRefDPRID)
        {
            var xWB = SpShApp32.Document;

            try
            {
                xWB.BeginUpdate();

                var xLstTsk = DL_A_Tasks.ByLstRefID(DBConn, xRefDPRID);

                int xxRow = 0;


                var xWSh = xWB.Worksheets.ActiveWorksheet;

                // The used range is cleared first, so rows from a previous source task do not
                // remain below a shorter list.
                xWSh.GetUsedRange().Clear();

                xPopDPRColsApp32(xWSh);

                Row xRw = xWSh.Rows[0];

                for (int i = 0; i < xLstTsk.Count; i++)
                {
                    xxRow++;

                    xRw = xWSh.Rows[xxRow];

                    xPopDPRRowApp32(xRw, xLstTsk[i]);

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

    }


}
