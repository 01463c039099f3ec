/*
 * Handles three spreadsheet tabs of the main form: a manual-entry sheet whose rows are validated
 * and then saved or deleted, two approval sheets, and a DPR sheet builder. The approval tabs share
 * the form's mDate, mForm36 and mLstHeaderText state. Date buttons, the calendar and the style
 * combo each change mDate or the style and then rebuild the sheet through xPopWS or
 * xPopWSApproval2. Approve and cancel handlers read the numeric xID in column 0 of every selected
 * row, write to the database by id, and then reload the sheet. The DPR code clears its sheets,
 * writes a header row, and writes one row per task for the day, newest first.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using static System.Resources.ResXFileRef;
using Application = System.Windows.Forms.Application;
using Cursors = System.Windows.Forms.Cursors;
using Font = System.Drawing.Font;

namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        #region ManageEntry ----------------------------------------------
        /// <summary>
        /// Inserts only the sheet's new rows. After validation, rows that already carry an xID are
        /// dropped, the rest are stamped with the style and day, and on success the sheet is
        /// reloaded through xPopGenWS. Validation errors and failures are shown in a message box.
        /// </summary>
        private void btnMESave_Click(object sender, EventArgs e)
        {
            using var DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // Commits a cell that is still being edited so that its typed value is in the
                // sheet when GetValidData reads it.
                SpShME.CloseCellEditor(CellEditorEnterValueMode.Default);
                // Resets the text colour of the whole used range to black before this validation
                // pass.
                SpShME.ActiveWorksheet.GetUsedRange().Font.Color = Color.Black;
                // One timestamp, precise to the second, is shared by every row built in this save.
                string mTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                string mStyleID = mForm36.xId6;
                List<ResTransfer> mList = new List<ResTransfer>();
                StringBuilder mErrStr = new StringBuilder();
                // On failure, mErrStr holds the collected error text and nothing is written. mList
                // is only used when validation succeeds.
                if (RTSpSh.GetValidData(mDate.ToString("yyyyMMdd"), mForm36, GVar.ConnString.UserID, mTimeStamp, false, out mList, out mErrStr))
                {

                    // Keeps only rows with a blank xID, so rows already stored are not inserted
                    // again.
                    mList.RemoveAll(p => p.xID.Trim() != "");
                    foreach (var item in mList)
                    {
                        item.xStyleID = mStyleID;
                        item.xDate = mDate.ToString("yyyyMMdd");
                        // Lead distance and MH are computed only when mForm36.xProc3.xIsAlive is
                        // set; otherwise both keep whatever GetValidData produced. For example, a
                        // lead distance of 2.5 and a quantity of 4 give an MH of 10.
                        if (mForm36.xProc3.xIsAlive)
                        {
                            item.xxxLeadDist = RTCalc.GetLeadDist(item);
                            item.xxxMH = item.xxxLeadDist * item.xQuantity;
                        }
                    }
                    // The connection is opened only after validation passes, so an invalid sheet
                    // never reaches the database.
                    DBConn.Open();
                    if (ResTransfers.UL_LstNew(DBConn, mList))
                        xPopGenWS();
                    else
                        MessageBox.Show("Entries Not Saved");
                }
                else
                { MessageBox.Show(mErrStr.ToString()); }

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Deletes the stored records behind the selected rows. It asks for confirmation first and
        /// then reloads the manual-entry sheet through xPopMEWS.
        /// </summary>
        private void btnMEDelete_Click(object sender, EventArgs e)
        {
            using var DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Walks every selected range, so a multi-area selection is covered. Overlapping
                // ranges can add the same id twice.
                var rangesRow = SpShME.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> mLstRowNums = new List<string>();
                for (int jh = 0; jh < rangesRow.Count; jh++)
                {
                    var rr = rangesRow[jh];
                    for (int jR = rr.TopRowIndex; jR <= rr.BottomRowIndex; jR++)
                    {
                        var r = SpShME.ActiveWorksheet.Rows[jR];
                        // Rows whose column 0 is not an integer, such as header or blank rows, are
                        // skipped. The id is re-stringified, so "007" becomes "7".
                        if (int.TryParse(r[0].Value.ToString(), out int n))
                        { mLstRowNums.Add(n.ToString()); }
                    }
                }
                string mConfirmTitle = $"Selected Rows Will Be Deleted";
                string mSelResult;
                frmPTMSel_Confirmation xForm = new frmPTMSel_Confirmation(mConfirmTitle, out mSelResult);
                xForm.ShowDialog();
                xForm.Dispose();
                // Nothing is deleted unless the dialog's result equals GVar.PTM.Sel.Confirmation.
                if (mSelResult != GVar.PTM.Sel.Confirmation)
                { return; }
                DBConn.Open();
                ResTransfers.xDelByListID(DBConn, mLstRowNums);
                xPopMEWS();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region Approval 1 ---------------------------------------------------
        /// <summary>
        /// Moves the shared mDate back one day and reloads the approval-1 sheet. The other tabs
        /// read the same mDate.
        /// </summary>
        private void btnApproval1DatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtApproval1Date.Text = mDate.ToString("dd.MM.yyyy");
                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);
            }
            catch { }
        }
        /// <summary>
        /// Moves the shared mDate forward one day and reloads the approval-1 sheet.
        /// </summary>
        private void btnApproval1DateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(+1);
                txtApproval1Date.Text = mDate.ToString("dd.MM.yyyy");
                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);
            }
            catch { }
        }
        /// <summary>
        /// Opens the calendar preset to the date in the text box when it parses as dd.MM.yyyy.
        /// Otherwise the calendar keeps its current selection.
        /// </summary>
        private void txtApproval1Date_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (DateTime.TryParseExact(txtApproval1Date.Text,
                    "dd.MM.yyyy",
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None,
                    out var xTemp))
                {
                    xCalApproval1Date.SetDate(xTemp);
                }
                xCalApproval1Date.Visible = true;
            }
            catch { }
        }
        /// <summary>
        /// Hides the calendar, takes the first selected day as mDate, and reloads the sheet for
        /// that day.
        /// </summary>
        private void xCalApproval1Date_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalApproval1Date.Visible = false;
                mDate = xCalApproval1Date.SelectionStart;
                txtApproval1Date.Text = mDate.ToString("dd.MM.yyyy");
                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);
            }
            catch { }
        }
        /// <summary>
        /// Looks up the chosen style definition. If none is found, the sheet is not reloaded and
        /// nothing is stored.
        /// </summary>
        private void cmbApproval1GenStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbApproval1GenStyle.SelectedItem == null) { return; }
                string mStyleId = ((KeyValuePair<string, string>)cmbApproval1GenStyle.SelectedItem).Key;
                mStyleGen = RTFormDef912s.xGetByID(mStyleId);
                if (mStyleGen == null) { return; }
                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);
                // Stores the style name in the per-user application registry. Approval 2 writes
                // the same key, so both tabs share the last choice.
                Application.UserAppDataRegistry.SetValue("frmPTMRT_456_StyleGen", mStyleGen.xStyleName);
            }
            catch { }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the approval-1 sheet for the combo's style and mDate. It builds the columns,
        /// captures their header texts, downloads that day's records and writes them as rows. It
        /// returns early when no style is selected.
        /// </summary>
        private void xPopWS(ComboBox xcmb, IWorkbook xWB)
        {
            using var DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xcmb.SelectedItem == null) { return; }
                string mStyleId = ((KeyValuePair<string, string>)xcmb.SelectedItem).Key;
                DBConn.Open();
                // The boolean flags select the column layout. This variant passes false as the
                // last flag, and the approval-2 variant passes true.
                RTSpSh.xCreateCols_LatLong(mForm36, xWB, false, false, true, false, true, false);
                // Refreshed after the columns are built, because the CustomDrawColumnHeader
                // handlers read their labels from this list.
                mLstHeaderText = RTSpSh.GetHeaderList();
                var mList = ResTransfers.DL_Day_Gen(DBConn, mStyleId, mDate.ToString("yyyyMMdd"));
                RTSpSh.PopRows(mForm36, mList, false, true, false);
            }
            catch { }
            DBConn.Close();
        }
        /// <summary>
        /// Same flow as xPopWS, but it passes true as the last flag to both xCreateCols_LatLong and
        /// PopRows for the approval-2 layout.
        /// </summary>
        private void xPopWSApproval2(ComboBox xcmb, IWorkbook xWB)
        {
            using var DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xcmb.SelectedItem == null) { return; }
                string mStyleId = ((KeyValuePair<string, string>)xcmb.SelectedItem).Key;
                DBConn.Open();
                RTSpSh.xCreateCols_LatLong(mForm36, xWB, false, false, true, false, true, true);
                mLstHeaderText = RTSpSh.GetHeaderList();
                var mList = ResTransfers.DL_Day_Gen(DBConn, mStyleId, mDate.ToString("yyyyMMdd"));
                RTSpSh.PopRows(mForm36, mList, false, true, true);
            }
            catch { }
            DBConn.Close();
        }
        /// <summary>
        /// Sets the first approval on every selected row. Each id is rebuilt into a record from the
        /// sheet, given the combo's style, and written with the field name "xApproval1". The sheet
        /// is then reloaded.
        /// </summary>
        private void btnApproval1Approve_Click(object sender, EventArgs e)
        {
            using var DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string mTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // Casting a null SelectedItem throws. The catch block shows the message and then
                // reloads.
                string mStyleID = ((KeyValuePair<string, string>)cmbApproval1GenStyle.SelectedItem).Key;
                var mRow = new ResTransfer();
                int xRowCur = SpShApproval1.ActiveCell.RowIndex;
                // The active cell's row must carry an id in column 0, or nothing happens.
                if (SpShApproval1.ActiveWorksheet.Rows[xRowCur][0].Value == null ||
                    SpShApproval1.ActiveWorksheet.Rows[xRowCur][0].Value.ToString() == "") { return; }
                // Only the active row is validated here; the other selected rows are not checked
                // before the update.
                if (!RTSpSh.xValidateItemWFChCombinationRow(mForm36, xRowCur))
                { return; }
                var rangesRow = SpShApproval1.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> mLstRowNums = new List<string>();
                for (int jh = 0; jh < rangesRow.Count; jh++)
                {
                    var rr = rangesRow[jh];
                    for (int jR = rr.TopRowIndex; jR <= rr.BottomRowIndex; jR++)
                    {
                        var r = SpShApproval1.ActiveWorksheet.Rows[jR];
                        if (int.TryParse(r[0].Value.ToString(), out int n))
                        { mLstRowNums.Add(n.ToString()); }
                    }
                }
                DBConn.Open();
                for (int jR = 0; jR < mLstRowNums.Count; jR++)
                {
                    // If a row cannot be rebuilt, the handler returns without reloading, and rows
                    // updated earlier in the loop stay updated.
                    if (!RTSpSh.GetRowDataById(
                        mLstRowNums[jR],
                        mForm36,
                        GVar.ConnString.UserID,
                        mTimeStamp,
                        out mRow))
                    { return; }
                    mRow.xStyleID = mStyleID;
                    // A failed update stops the loop after a message. Earlier rows keep their
                    // approval.
                    if (!ResTransfers.UpdateDBEntry(DBConn, mRow, "xApproval1")) { MessageBox.Show("Update Failed"); break; }
                }
                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Draws the column headers of the approval-1 sheet. Columns past the end of mLstHeaderText
        /// keep the default drawing. The rest get their xName, bold and centred, with an ellipsis
        /// when the text is too long.
        /// </summary>
        private void SpShApproval1_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= mLstHeaderText.Count) { return; }
                e.Handled = true;
                Color textcolor = Color.Black;
                Rectangle bounds = e.Bounds;
                Font font = new Font(e.Font, FontStyle.Bold);
                StringFormat format = new StringFormat();
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                e.Graphics.DrawString(mLstHeaderText[e.ColumnIndex].xName, font, e.Cache.GetSolidBrush(textcolor), bounds, format);
            }
            catch { }
        }
        /// <summary>
        /// Maps the click point to a cell and hands it to the shared xWBMouseClick handler.
        /// </summary>
        private void SpShApproval1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell c = SpShApproval1.GetCellFromPoint(e.Location);
                xWBMouseClick(SpShApproval1.Document, c);
            }
            catch { }
        }
        /// <summary>
        /// Clears both approvals on the selected rows, setting xApproval1 and xApproval2 to '-'
        /// with one update per id. No confirmation is asked.
        /// </summary>
        private void btnApproval1Cancel_Click(object sender, EventArgs e)
        {
            using var DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                var rangesRow = SpShApproval1.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> mLstRowNums = new List<string>();
                for (int jh = 0; jh < rangesRow.Count; jh++)
                {
                    var rr = rangesRow[jh];
                    for (int jR = rr.TopRowIndex; jR <= rr.BottomRowIndex; jR++)
                    {
                        var r = SpShApproval1.ActiveWorksheet.Rows[jR];
                        if (int.TryParse(r[0].Value.ToString(), out int n))
                        { mLstRowNums.Add(n.ToString()); }
                    }
                }
                DBConn.Open();
                if (mLstRowNums.Count > 0)
                {
                    for (int jR = 0; jR < mLstRowNums.Count; jR++)
                    {
                        // The id comes from int.TryParse, so only digits are placed into the
                        // statement.
                        string mSql = $@"UPDATE dbo.PTM_ResTransfer1 
                            SET  xApproval1  = '-', xApproval2  = '-'  
                            WHERE xID = {mLstRowNums[jR]}";
                        CQSQL.ExeNonQuery(DBConn, mSql, false);
                    }
                }
                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        #endregion
        #region Approval 2 ---------------------------------------------------
        /// <summary>
        /// Same as the approval-1 style combo, but it reloads through xPopWSApproval2 and writes
        /// the same registry key.
        /// </summary>
        private void cmbApproval2GenStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbApproval2GenStyle.SelectedItem == null) { return; }
                string mStyleId = ((KeyValuePair<string, string>)cmbApproval2GenStyle.SelectedItem).Key;
                mStyleGen = RTFormDef912s.xGetByID(mStyleId);
                if (mStyleGen == null) { return; }
                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
                
                Application.UserAppDataRegistry.SetValue("frmPTMRT_456_StyleGen", mStyleGen.xStyleName);
            }
            catch { }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Moves mDate back one day and reloads the approval-2 sheet.
        /// </summary>
        private void btnApproval2DatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtApproval2Date.Text = mDate.ToString("dd.MM.yyyy");
                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
            }
            catch { }
        }
        /// <summary>
        /// Moves mDate forward one day and reloads the approval-2 sheet.
        /// </summary>
        private void btnApproval2DateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(+1);
                txtApproval2Date.Text = mDate.ToString("dd.MM.yyyy");
                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
            }
            catch { }
        }
        /// <summary>
        /// Presets the approval-2 calendar from the text box when the text parses as dd.MM.yyyy,
        /// then shows it.
        /// </summary>
        private void txtApproval2Date_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (DateTime.TryParseExact(txtApproval2Date.Text,
                    "dd.MM.yyyy",
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None,
                    out var xTemp))
                {
                    xCalApproval2.SetDate(xTemp);
                }
                xCalApproval2.Visible = true;
            }
            catch { }
        }
        /// <summary>
        /// Hides the calendar, takes the chosen day and reloads the approval-2 sheet.
        /// </summary>
        private void xCalApproval2_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalApproval2.Visible = false;
                mDate = xCalApproval2.SelectionStart;
                txtApproval2Date.Text = mDate.ToString("dd.MM.yyyy");
                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
            }
            catch { }
        }

        /// <summary>
        /// Passes the clicked cell of the approval-2 sheet to xWBMouseClick.
        /// </summary>
        private void SpShApproval2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell c = SpShApproval2.GetCellFromPoint(e.Location);
                xWBMouseClick(SpShApproval2.Document, c);
            }
            catch { }
        }

        /// <summary>
        /// Mirrors the approval-1 approve handler on the approval-2 sheet. It writes the field name
        /// "xApproval2", validates only the active row, returns without reloading if a row cannot
        /// be rebuilt, and stops at the first failed update.
        /// </summary>
        private void btnApproval2Approve_Click(object sender, EventArgs e)
        {
            using var DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string mTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                string mStyleID = ((KeyValuePair<string, string>)cmbApproval2GenStyle.SelectedItem).Key;
                var mRow = new ResTransfer();
                int xRowCur = SpShApproval2.ActiveCell.RowIndex;
                if (SpShApproval2.ActiveWorksheet.Rows[xRowCur][0].Value == null ||
                    SpShApproval2.ActiveWorksheet.Rows[xRowCur][0].Value.ToString() == "") { return; }
                if (!RTSpSh.xValidateItemWFChCombinationRow(mForm36, xRowCur))
                { return; }
                var rangesRow = SpShApproval2.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> mLstRowNums = new List<string>();
                for (int jh = 0; jh < rangesRow.Count; jh++)
                {
                    var rr = rangesRow[jh];
                    for (int jR = rr.TopRowIndex; jR <= rr.BottomRowIndex; jR++)
                    {
                        var r = SpShApproval2.ActiveWorksheet.Rows[jR];
                        if (int.TryParse(r[0].Value.ToString(), out int n))
                        { mLstRowNums.Add(n.ToString()); }
                    }
                }
                DBConn.Open();
                for (int jR = 0; jR < mLstRowNums.Count; jR++)
                {
                    if (!RTSpSh.GetRowDataById(
                        mLstRowNums[jR],
                        mForm36,
                        GVar.ConnString.UserID,
                        mTimeStamp,
                        out mRow))
                    { return; }
                    mRow.xStyleID = mStyleID;
                    if (!ResTransfers.UpdateDBEntry(DBConn, mRow, "xApproval2")) { MessageBox.Show("Update Failed"); break; }
                }
                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Resets only xApproval2 to '-' for the selected ids, so the first approval is kept.
        /// </summary>
        private void btnApproval2Cancel_Click(object sender, EventArgs e)
        {

            using var DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                var rangesRow = SpShApproval2.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> mLstRowNums = new List<string>();
                for (int jh = 0; jh < rangesRow.Count; jh++)
                {
                    var rr = rangesRow[jh];
                    for (int jR = rr.TopRowIndex; jR <= rr.BottomRowIndex; jR++)
                    {
                        var r = SpShApproval2.ActiveWorksheet.Rows[jR];
                        if (int.TryParse(r[0].Value.ToString(), out int n))
                        { mLstRowNums.Add(n.ToString()); }
                    }
                }
                DBConn.Open();
                if (mLstRowNums.Count > 0)
                {
                    for (int jR = 0; jR < mLstRowNums.Count; jR++)
                    {
                        string mSql = $@"UPDATE dbo.PTM_ResTransfer1 
                            SET xApproval2  = '-' 
                            WHERE xID = {mLstRowNums[jR]}";
                        CQSQL.ExeNonQuery(DBConn, mSql, false);
                    }
                }
                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same drawing as the approval-1 header handler. Both read the one shared mLstHeaderText,
        /// which holds the layout of whichever sheet was reloaded last.
        /// </summary>
        private void SpShApproval2_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= mLstHeaderText.Count) { return; }
                e.Handled = true;
                Color textcolor = Color.Black;
                Rectangle bounds = e.Bounds;
                Font font = new Font(e.Font, FontStyle.Bold);
                StringFormat format = new StringFormat();
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                e.Graphics.DrawString(mLstHeaderText[e.ColumnIndex].xName, font, e.Cache.GetSolidBrush(textcolor), bounds, format);
            }
            catch { }
        }
        #endregion

        #region New Generator DPR ---------------------------------------------------
        /// <summary>
        /// Fills the DPR sheet for the current phase and mDate. BeginUpdate and the EndUpdate in
        /// finally bracket the work, so the sheet redraws once even when loading fails.
        /// </summary>
        private void xPopDPR(SqlConnection DBConn)
        {
            try
            {
                SpShDPR.BeginUpdate();

                var xWS = SpShDPR.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                // The companion DPRRT sheet is cleared as well, so it does not show data from a
                // previous day.
                SpShDPRRT.ActiveWorksheet.GetUsedRange().Clear();
                // The loaded tasks are kept on the form in mLstDPRDay, ordered newest first by
                // xTimeStamp.
                mLstDPRDay = DL_A_Tasks.AI_AWF_Day_CHAll(
                    DBConn,
                    gCur.PhID,
                    mDate.ToString("yyyyMMdd"),
                    "").OrderByDescending(p => p.xTimeStamp).ToList();
                // jR is incremented before each write, so the first task lands in row 1 under the
                // header row. For example, three tasks fill rows 1 to 3.
                int jR = 0;
                xPopDPRCols(xWS);
                var r = xWS.Rows[0];
                for (int jt = 0; jt < mLstDPRDay.Count; jt++)
                {
                    jR++;
                    r = xWS.Rows[jR];
                    xPopDPRRow(r, mLstDPRDay[jt]);
                    r.Font.Color = Color.Green;
                }
            }
            catch
            { }
            finally { SpShDPR.EndUpdate(); }
        }
        /// <summary>
        /// Writes the DPR header row and sets column widths and visibility. Fixed labels go in
        /// columns 0 and 3 to 12. The phase detail columns follow from column 13, so three details
        /// would fill columns 13, 14 and 15.
        /// </summary>
        private void xPopDPRCols(Worksheet xWS)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                var row = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                row[0].Value = "xID"; row[3].Value = "WorkFront"; row[4].Value = "Item"; row[5].Value = "Activity";
                row[6].Value = "Item Composition";
                row[7].Value = "Quantity"; row[8].Value = "Length"; row[9].Value = "Width"; row[10].Value = "Depth";
                row[11].Value = "No";
                row[12].Value = "Remark";

                // The list is reassigned in sorted order by xColName, so later users of mLstPhDtl
                // also see it sorted.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int jc = mLstPhDtl.Count, jR = 0; jR < jc; jR++)
                {
                    row[13 + jR].Value = mLstPhDtl[jR].xName;
                }


                // Column 0 holds xID and is hidden; the rows still carry it.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[7].Width = 300;
                // Columns without an explicit width take this default. Columns 1, 2, 7 and 8 to 11
                // keep the widths set here.
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[8].Width = 200;
                xWS.Columns[9].Width = 200;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;
                // mDPRPhase.xType decides the CH columns. "1" shows both as CH From and CH To, "2"
                // shows only column 1 as CH, and "9" hides both. Any other value leaves both
                // columns as they were and without labels.
                if (mDPRPhase.xType == "1")
                {
                    xWS.Columns[1].Visible = true;
                    xWS.Columns[2].Visible = true;
                    row[1].Value = "CH From";
                    row[2].Value = "CH To";
                }
                if (mDPRPhase.xType == "2")
                {
                    row[1].Value = "CH";
                    xWS.Columns[1].Visible = true;
                    xWS.Columns[2].Visible = false;
                }
                if (mDPRPhase.xType == "9")
                {
                    xWS.Columns[1].Visible = false;
                    xWS.Columns[2].Visible = false;
                }
            }
            catch { }
        }
        #endregion
    }
}
