/*
 * Handles the approval tabs of the form: saving new rows from the ME sheet, deleting selected
 * rows, approving or cancelling selected rows at two stages, and filling the DPR sheet. The
 * database handlers each open their own SqlConnection from CQBClasses.GVar.ConnString.CQPrj. They
 * read integer IDs from column 0 of the selected spreadsheet ranges, write through ResTransfers or
 * CQSQL, and then reload the sheet they changed. Both approval tabs and the save button read and
 * move the same form field mDate, so a date change on one tab also changes the day the other tab
 * loads next. xPopWS and xPopWSApproval2 replace mLstHeaderText, which both header painters read,
 * so header captions follow the most recent load.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CQBaseU;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Export;
using System.Linq;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        /// <summary>
        /// Reads the ME sheet through RTSpSh.GetValidData for mDate and keeps only rows not yet in
        /// the database. It stamps each remaining row with a style and date and inserts them as one
        /// batch through ResTransfers.UL_LstNew. On success it reloads through xPopGenWS. When
        /// validation fails, the text that GetValidData built in lstr_Message is shown instead.
        /// </summary>
        private void btnMESave_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // Commits any cell still being edited so GetValidData sees the typed value, then
                // sets the font of every used cell back to black before the read.
                SpShME.CloseCellEditor(CellEditorEnterValueMode.Default);
                SpShME.ActiveWorksheet.GetUsedRange().Font.Color = System.Drawing.Color.Black;

                // Fourteen digits of local time, year through second, passed to GetValidData for
                // this save.
                string lstr_timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                string xStyleID = mForm36.xId6;

                List<CQBClasses.ResTransfer> mLst = new List<CQBClasses.ResTransfer> { };
                System.Text.StringBuilder lstr_Message = new System.Text.StringBuilder();

                if (RTSpSh.GetValidData(mDate.ToString("yyyyMMdd"),
                                        mForm36,
                                        CQBClasses.GVar.ConnString.UserID,
                                        lstr_timestamp,
                                        false,
                                        out mLst,
                                        out lstr_Message))
                {
                    // A non-blank xID means the row was already stored, so only rows with an empty
                    // or whitespace xID are inserted. Pressing Save again therefore does not
                    // insert the same rows twice. A null xID would throw here and end in the
                    // catch's message box.
                    mLst.RemoveAll(p => p.xID.Trim() != ""); //do not add those already added
                    foreach (var item in mLst)
                    {
                        item.xStyleID = xStyleID;
                        item.xDate = mDate.ToString("yyyyMMdd");
                        // Lead distance and MH are set only when mForm36.xProc3.xIsAlive is true;
                        // otherwise the items keep whatever GetValidData put there. Example: a
                        // lead distance of 2.5 and a quantity of 4 give xxxMH = 10.
                        if (mForm36.xProc3.xIsAlive)
                        {
                            item.xxxLeadDist = RTCalc.GetLeadDist(item);
                            item.xxxMH = item.xxxLeadDist * item.xQuantity;
                        }
                    }
                    // The connection is opened only after validation and preparation succeed; the
                    // Close in finally does nothing harmful when Open was never reached.
                    DBConn.Open();
                    // mLst may be empty here when every row already had an xID; what UL_LstNew
                    // returns for that case decides which branch runs.
                    if (ResTransfers.UL_LstNew(DBConn, mLst))
                        xPopGenWS();
                    else
                        MessageBox.Show("Entries Not Saved");
                }
                else
                {
                    MessageBox.Show(lstr_Message.ToString());
                };
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
            }
        }
        /// <summary>
        /// Collects the integer IDs of the selected ME rows and asks for confirmation. It then
        /// deletes those IDs through ResTransfers.xDelByListID and reloads the ME sheet with
        /// xPopMEWS. Any exception is discarded, and the finally block always restores the cursor.
        /// </summary>
        private void btnMEDelete_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                List<CellRange> lstCellRange = SpShME.ActiveWorksheet.GetSelectedRanges().ToList();

                List<string> lstIDs = new List<string> { };
                for (int j = 0; j < lstCellRange.Count; j++)
                {
                    CellRange cl = lstCellRange[j];

                    // Every row from the top to the bottom of each selected range is visited,
                    // bounds inclusive. Overlapping ranges give repeated IDs: ranges over rows 2–4
                    // and 3–5 read rows 2, 3, 4, 3, 4, 5.
                    for (int ii = cl.TopRowIndex; ii <= cl.BottomRowIndex; ii++)
                    {
                        Row currRow = SpShME.ActiveWorksheet.Rows[ii];
                        int outInt = 0;
                        // Only column-0 values that parse as integers are kept, so the header row
                        // and blank cells drop out. Reformatting normalises the text; for example
                        // "007" is stored as "7".
                        if (int.TryParse(currRow[0].Value.ToString(), out outInt)) lstIDs.Add(outInt.ToString());
                    }
                }

                string struDefaultAns;
                frmPTMSel_Confirmation mDeleteSelected_Window = new frmPTMSel_Confirmation("Selected Rows Will Be Deleted", out struDefaultAns);
                mDeleteSelected_Window.ShowDialog();
                mDeleteSelected_Window.Dispose();
                // The deletion goes ahead only when struDefaultAns equals
                // CQBClasses.GVar.PTM.Sel.Confirmation. Any other value returns before the
                // connection is opened.
                if (struDefaultAns != CQBClasses.GVar.PTM.Sel.Confirmation) return;


                DBConn.Open();

                // lstIDs can be empty when no selected row held an integer ID; it is still passed
                // on.
                ResTransfers.xDelByListID(DBConn, lstIDs);

                xPopMEWS();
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
        /// Moves the shared mDate back one day, shows it as dd.MM.yyyy and reloads the Approval1
        /// sheet for the style selected in cmbApproval1GenStyle. txtApproval2Date is not updated,
        /// even though the Approval2 tab will load the new day.
        /// </summary>
        private void btnApproval1DatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtApproval1Date.Text = mDate.ToString("dd.MM.yyyy");
                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the previous-day button but moves mDate forward one day.
        /// </summary>
        private void btnApproval1DateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtApproval1Date.Text = mDate.ToString("dd.MM.yyyy");
                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the calendar. When the box holds text in exactly the form two-digit day, two-digit
        /// month and four-digit year separated by dots, the calendar starts on that day. Otherwise
        /// the calendar keeps its current selection but is still shown.
        /// </summary>
        private void txtApproval1Date_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime outDt;
                if (DateTime.TryParseExact(txtApproval1Date.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out outDt))
                {
                    xCalApproval1Date.SetDate(outDt);
                }
                xCalApproval1Date.Visible = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Hides the calendar and takes SelectionStart, the first day of any picked range, as the
        /// new shared mDate. It then refreshes the box and the Approval1 sheet.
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
            catch
            {
            }
        }
        /// <summary>
        /// Looks up the chosen style by its key through RTFormDef912s.xGetByID and stores it in
        /// mStyleGen. It reloads the sheet and saves the style name in the per-user registry. A
        /// null selection or a failed lookup returns before both the reload and the registry write.
        /// The cursor is reset in finally either way.
        /// </summary>
        private void cmbApproval1GenStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbApproval1GenStyle.SelectedItem == null) return;
                // Items are KeyValuePair<string, string> with the style ID as Key; an item of
                // another type makes this cast throw, and the catch discards it.
                string currentId = ((KeyValuePair<string, string>)cmbApproval1GenStyle.SelectedItem).Key;
                mStyleGen = RTFormDef912s.xGetByID(currentId);
                if (mStyleGen == null) return;

                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);

                // The Approval2 combo writes the same registry value, so whichever tab changed
                // style last decides what is stored.
                Application.UserAppDataRegistry.SetValue("frmPTMRT_456_StyleGen", mStyleGen.xStyleName);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Rebuilds the columns of the given workbook and records their header list. It then loads
        /// the rows for the selected style and mDate through ResTransfers.DL_Day_Gen and writes
        /// them with RTSpSh.PopRows. It differs from xPopWSApproval2 only in the last flag passed
        /// to xCreateCols_LatLong and PopRows.
        /// </summary>
        private void xPopWS(ComboBox xcmb, IWorkbook xWB)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (xcmb.SelectedItem == null) return;
                string selId = ((KeyValuePair<string, string>)xcmb.SelectedItem).Key;

                DBConn.Open();
                RTSpSh.xCreateCols_LatLong(mForm36, xWB, false, false, true, false, true, false);
                // Replaced on every load; the header painters index this list by column number.
                mLstHeaderText = RTSpSh.GetHeaderList();
                List<CQBClasses.ResTransfer> mLst = ResTransfers.DL_Day_Gen(DBConn, selId, mDate.ToString("yyyyMMdd"));
                RTSpSh.PopRows(mForm36, mLst, false, true, false);
            }
            catch
            {
            }
            // Runs after the try block completes or an exception is caught. The early return for a
            // null selection happens before Open, so nothing is left open on that path.
            DBConn.Close();
        }
        /// <summary>
        /// Same load as xPopWS, but with the last flag of both xCreateCols_LatLong and PopRows set
        /// to true.
        /// </summary>
        private void xPopWSApproval2(ComboBox xcmb, IWorkbook xWB)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (xcmb.SelectedItem == null) return;
                string selId = ((KeyValuePair<string, string>)xcmb.SelectedItem).Key;

                DBConn.Open();
                RTSpSh.xCreateCols_LatLong(mForm36, xWB, false, false, true, false, true, true);
                mLstHeaderText = RTSpSh.GetHeaderList();
                List<CQBClasses.ResTransfer> mLst = ResTransfers.DL_Day_Gen(DBConn, selId, mDate.ToString("yyyyMMdd"));
                RTSpSh.PopRows(mForm36, mLst, false, true, true);
            }
            catch
            {
            }
            DBConn.Close();
        }
        /// <summary>
        /// Approves the selected Approval1 rows. First the active cell's row must have a non-empty
        /// column 0 and pass RTSpSh.xValidateItemWFChCombinationRow. Then, for each selected ID,
        /// RTSpSh.GetRowDataById builds a ResTransfer. The combo's style is set on it, and
        /// ResTransfers.UpdateDBEntry writes it with "xApproval1". The sheet is reloaded
        /// afterwards.
        /// </summary>
        private void btnApproval1Approve_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // One timestamp is taken per click, so all rows approved together carry the same
                // value.
                string xapproval_timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // With no style selected, unboxing the null SelectedItem throws, and the catch
                // shows that exception's message.
                string xStyleID = ((KeyValuePair<string, string>)cmbApproval1GenStyle.SelectedItem).Key;
                CQBClasses.ResTransfer structobj0 = new CQBClasses.ResTransfer();

                // These checks use the active cell's row only, before the selection is read.
                int rowIndex = SpShApproval1.ActiveCell.RowIndex;
                if (SpShApproval1.ActiveWorksheet.Rows[rowIndex][0].Value == null || SpShApproval1.ActiveWorksheet.Rows[rowIndex][0].Value.ToString() == "") return;
                if (!RTSpSh.xValidateItemWFChCombinationRow(mForm36, rowIndex)) return;

                List<CellRange> lstCellRange = SpShApproval1.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> lstIDs = new List<string> { };
                for (int j = 0; j < lstCellRange.Count; j++)
                {
                    CellRange cl = lstCellRange[j];

                    for (int ii = cl.TopRowIndex; ii <= cl.BottomRowIndex; ii++)
                    {
                        Row currRow = SpShApproval1.ActiveWorksheet.Rows[ii];
                        int outInt = 0;
                        if (int.TryParse(currRow[0].Value.ToString(), out outInt)) lstIDs.Add(outInt.ToString());
                    }
                }

                DBConn.Open();
                for (int ii = 0; ii < lstIDs.Count; ii++)
                {
                    // When GetRowDataById fails for an ID, the method returns at once. Rows
                    // already updated stay updated, later IDs are skipped and the sheet is not
                    // reloaded.
                    if (!RTSpSh.GetRowDataById(lstIDs[ii], mForm36, CQBClasses.GVar.ConnString.UserID, xapproval_timestamp, out structobj0)) return;
                    structobj0.xStyleID = xStyleID;
                    // A failed update shows a message and stops the loop. Unlike the return above,
                    // the reload still runs after it.
                    if (!ResTransfers.UpdateDBEntry(DBConn, structobj0, "xApproval1")) { MessageBox.Show("Update Failed"); break; }
                }
                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Paints header captions from mLstHeaderText in bold, centred both ways and trimmed with
        /// an ellipsis. Setting Handled stops the control's default header. Columns past the end of
        /// the list return before Handled is set, so they keep the default header. With 10 entries,
        /// for example, columns 10 and up are drawn normally.
        /// </summary>
        private void SpShApproval1_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= mLstHeaderText.Count) return;
                e.Handled = true;

                Color foreColor = Color.Black;
                Rectangle r = e.Bounds;

                Font fontTag = new Font(e.Font, FontStyle.Bold);

                StringFormat stringFormatTitles = new StringFormat();
                stringFormatTitles.LineAlignment = StringAlignment.Center;
                stringFormatTitles.Alignment = StringAlignment.Center;
                stringFormatTitles.Trimming = StringTrimming.EllipsisCharacter;

                e.Graphics.DrawString(mLstHeaderText[e.ColumnIndex].xName, fontTag, e.Cache.GetSolidBrush(foreColor), r, stringFormatTitles);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Finds the cell under the mouse and hands it, with this sheet's workbook, to the shared
        /// xWBMouseClick.
        /// </summary>
        private void SpShApproval1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell cClicked = SpShApproval1.GetCellFromPoint(e.Location);
                xWBMouseClick(SpShApproval1.Document, cClicked);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Cancels the selected Approval1 rows by setting both xApproval1 and xApproval2 to '-'
        /// with one UPDATE per ID, then reloads. Cancelling at this stage also clears the second
        /// approval.
        /// </summary>
        private void btnApproval1Cancel_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                List<CellRange> lstCellRange = SpShApproval1.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> lstIDs = new List<string> { };
                for (int j = 0; j < lstCellRange.Count; j++)
                {
                    CellRange cl = lstCellRange[j];

                    for (int ii = cl.TopRowIndex; ii <= cl.BottomRowIndex; ii++)
                    {
                        Row currRow = SpShApproval1.ActiveWorksheet.Rows[ii];
                        int outInt = 0;
                        if (int.TryParse(currRow[0].Value.ToString(), out outInt)) lstIDs.Add(outInt.ToString());
                    }
                }
                DBConn.Open();
                if (lstIDs.Count != 0)
                {
                    for (int ii = 0; ii < lstIDs.Count; ii++)
                    {
                        // Each ID put into the WHERE clause is a reformatted int; for example, "
                        // 42" becomes 42.
                        string sqlCmd = "UPDATE dbo.PTM_ResTransfer1 " +
                                        " SET  xApproval1  = '-', xApproval2  = '-' " +
                                        "  WHERE xID = " + lstIDs[ii];
                        CQSQL.ExeNonQuery(DBConn, sqlCmd, false);
                    }
                }
                xPopWS(cmbApproval1GenStyle, SpShApproval1.Document);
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
        /// Mirrors the Approval1 style handler for the Approval2 combo and sheet, and saves to the
        /// same registry name.
        /// </summary>
        private void cmbApproval2GenStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbApproval2GenStyle.SelectedItem == null) return;
                string currentId = ((KeyValuePair<string, string>)cmbApproval2GenStyle.SelectedItem).Key;
                mStyleGen = RTFormDef912s.xGetByID(currentId);
                if (mStyleGen == null) return;

                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
                Application.UserAppDataRegistry.SetValue("frmPTMRT_456_StyleGen", mStyleGen.xStyleName);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Moves the shared mDate back one day and reloads the Approval2 sheet; txtApproval1Date is
        /// left as it was.
        /// </summary>
        private void btnApproval2DatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtApproval2Date.Text = mDate.ToString("dd.MM.yyyy");
                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Moves the shared mDate forward one day and reloads the Approval2 sheet.
        /// </summary>
        private void btnApproval2DateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtApproval2Date.Text = mDate.ToString("dd.MM.yyyy");
                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the Approval1 double-click: the calendar is preset only when the text parses
        /// exactly as dd.MM.yyyy.
        /// </summary>
        private void txtApproval2Date_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime outDt;
                if (DateTime.TryParseExact(txtApproval2Date.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out outDt))
                {
                    xCalApproval2.SetDate(outDt);
                }
                xCalApproval2.Visible = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Hides the calendar, sets mDate to the first selected day and reloads the Approval2
        /// sheet.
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
            catch
            {
            }
        }
        /// <summary>
        /// Passes the clicked Approval2 cell and its workbook to xWBMouseClick.
        /// </summary>
        private void SpShApproval2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell cClicked = SpShApproval2.GetCellFromPoint(e.Location);
                xWBMouseClick(SpShApproval2.Document, cClicked);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same flow as the Approval1 approve button, but it reads SpShApproval2 and
        /// cmbApproval2GenStyle, writes with "xApproval2" and reloads through xPopWSApproval2. A
        /// GetRowDataById failure returns without a reload, while a failed update stops the loop
        /// and still reloads.
        /// </summary>
        private void btnApproval2Approve_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string xapproval_timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                string xStyleID = ((KeyValuePair<string, string>)cmbApproval2GenStyle.SelectedItem).Key;
                CQBClasses.ResTransfer structobj0 = new CQBClasses.ResTransfer();

                int rowIndex = SpShApproval2.ActiveCell.RowIndex;
                if (SpShApproval2.ActiveWorksheet.Rows[rowIndex][0].Value == null || SpShApproval2.ActiveWorksheet.Rows[rowIndex][0].Value.ToString() == "") return;
                if (!RTSpSh.xValidateItemWFChCombinationRow(mForm36, rowIndex)) return;

                List<CellRange> lstCellRange = SpShApproval2.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> lstIDs = new List<string> { };
                for (int j = 0; j < lstCellRange.Count; j++)
                {
                    CellRange cl = lstCellRange[j];

                    for (int ii = cl.TopRowIndex; ii <= cl.BottomRowIndex; ii++)
                    {
                        Row currRow = SpShApproval2.ActiveWorksheet.Rows[ii];
                        int outInt = 0;
                        if (int.TryParse(currRow[0].Value.ToString(), out outInt)) lstIDs.Add(outInt.ToString());
                    }
                }

                DBConn.Open();
                for (int ii = 0; ii < lstIDs.Count; ii++)
                {
                    if (!RTSpSh.GetRowDataById(lstIDs[ii], mForm36, CQBClasses.GVar.ConnString.UserID, xapproval_timestamp, out structobj0)) return;
                    structobj0.xStyleID = xStyleID;
                    if (!ResTransfers.UpdateDBEntry(DBConn, structobj0, "xApproval2")) { MessageBox.Show("Update Failed"); break; }
                }
                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Cancels the selected Approval2 rows by setting only xApproval2 to '-' for each ID;
        /// xApproval1 keeps its value. The sheet is then reloaded.
        /// </summary>
        private void btnApproval2Cancel_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                List<CellRange> lstCellRange = SpShApproval2.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> lstIDs = new List<string> { };
                for (int j = 0; j < lstCellRange.Count; j++)
                {
                    CellRange cl = lstCellRange[j];

                    for (int ii = cl.TopRowIndex; ii <= cl.BottomRowIndex; ii++)
                    {
                        Row currRow = SpShApproval2.ActiveWorksheet.Rows[ii];
                        int outInt = 0;
                        if (int.TryParse(currRow[0].Value.ToString(), out outInt)) lstIDs.Add(outInt.ToString());
                    }
                }
                DBConn.Open();
                if (lstIDs.Count != 0)
                {
                    for (int ii = 0; ii < lstIDs.Count; ii++)
                    {
                        string sqlCmd = "UPDATE dbo.PTM_ResTransfer1 " +
                                        " SET xApproval2  = '-'" +
                                        " WHERE xID = " + lstIDs[ii];
                        CQSQL.ExeNonQuery(DBConn, sqlCmd, false);
                    }
                }
                xPopWSApproval2(cmbApproval2GenStyle, SpShApproval2.Document);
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
        /// Same header painting as Approval1, reading the same mLstHeaderText, which the most
        /// recent load of either tab has replaced.
        /// </summary>
        private void SpShApproval2_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= mLstHeaderText.Count) return;
                e.Handled = true;

                Color foreColor = Color.Black;
                Rectangle r = e.Bounds;

                Font fontTag = new Font(e.Font, FontStyle.Bold);

                StringFormat stringFormatTitles = new StringFormat();
                stringFormatTitles.LineAlignment = StringAlignment.Center;
                stringFormatTitles.Alignment = StringAlignment.Center;
                stringFormatTitles.Trimming = StringTrimming.EllipsisCharacter;

                e.Graphics.DrawString(mLstHeaderText[e.ColumnIndex].xName, fontTag, e.Cache.GetSolidBrush(foreColor), r, stringFormatTitles);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clears the DPR and DPRRT sheets and loads the tasks of gCur.PhID for mDate, newest
        /// xTimeStamp first. It writes the header row and then one green row per task. BeginUpdate
        /// holds redrawing until the EndUpdate in finally, which runs even when the load throws.
        /// </summary>
        private void xPopDPR(System.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                SpShDPR.BeginUpdate();
                Worksheet bcDayPh = SpShDPR.ActiveWorksheet;
                bcDayPh.GetUsedRange().Clear();

                SpShDPRRT.ActiveWorksheet.GetUsedRange().Clear();
                mLstDPRDay = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID, mDate.ToString("yyyyMMdd"), "").OrderByDescending(p => p.xTimeStamp).ToList();

                int rootRow = 0;
                xPopDPRCols(bcDayPh);
                Row currRow = bcDayPh.Rows[0];
                // Rows start at index 1 because row 0 holds the headers. Three tasks, for example,
                // fill rows 1, 2 and 3, with the newest in row 1.
                for (int ii = 0; ii < mLstDPRDay.Count; ii++)
                {
                    rootRow++;
                    currRow = bcDayPh.Rows[rootRow];
                    xPopDPRRow(currRow, mLstDPRDay[ii]);
                    currRow.Font.Color = System.Drawing.Color.Green;
                }
            }
            catch
            {
            }
            finally
            {
                SpShDPR.EndUpdate();
            }
        }
        /// <summary>
        /// Writes the DPR header row: fixed captions in column 0 and columns 3 to 12, then one
        /// column per mLstPhDtl entry from column 13. It sets column widths and labels or hides
        /// columns 1 and 2 according to mDPRPhase.xType.
        /// </summary>
        private void xPopDPRCols(Worksheet xWS)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                Row currRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                // Freezes the header row so it stays in view while the rows below scroll.
                xWS.FreezeRows(0);
                currRow[0].Value = "xID";
                currRow[3].Value = "WorkFront";
                currRow[4].Value = "Item";
                currRow[5].Value = "Activity";
                currRow[6].Value = "Item Composition";
                currRow[7].Value = "Quantity";
                currRow[8].Value = "Length";
                currRow[9].Value = "Width";
                currRow[10].Value = "Depth";
                currRow[11].Value = "No";
                currRow[12].Value = "Remark";

                // The sorted list is stored back in mLstPhDtl, so after this call its order
                // matches the header columns. For example, two entries fill columns 13 and 14 in
                // xColName order.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                int dtLen = mLstPhDtl.Count;
                for (int ii = 0; ii < dtLen; ii++)
                {
                    currRow[13 + ii].Value = mLstPhDtl[ii].xName;
                }

                // Column 0 holds xID but is hidden. The explicit widths are kept when
                // DefaultColumnWidth is changed afterwards.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[7].Width = 300;
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[8].Width = 200;
                xWS.Columns[9].Width = 200;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;

                // Type "1" shows "CH From" and "CH To". Type "2" shows a single "CH" and hides
                // column 2. Type "9" hides both columns. Any other value sets no label or
                // visibility for columns 1 and 2 here.
                if (mDPRPhase.xType == "1")
                {
                    xWS.Columns[1].Visible = true;
                    xWS.Columns[2].Visible = true;
                    currRow[1].Value = "CH From";
                    currRow[2].Value = "CH To";
                }
                if (mDPRPhase.xType == "2")
                {
                    currRow[1].Value = "CH";
                    xWS.Columns[1].Visible = true;
                    xWS.Columns[2].Visible = false;
                }
                if (mDPRPhase.xType == "9")
                {
                    xWS.Columns[1].Visible = false;
                    xWS.Columns[2].Visible = false;
                }
            }
            catch
            {
            }
        }
    }
}
