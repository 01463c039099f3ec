/*
 * Backs the Review, Read, Filter and tab-switching parts of the main form. Most database handlers
 * open a new SqlConnection on GVar.ConnString.CQPrj, load a list of ResTransfer through static
 * ResTransfers methods keyed by mForm36.xId6, and hand it to RTSpSh: xCreateCols lays out columns
 * on a spreadsheet document, GetHeaderList fills mLstHeaderText, then PopRows adds the records.
 * Saves run the other way: a confirmation dialog, then RTSpSh.GetValidData turns the sheet into
 * records, then a ResTransfers.UL_* upload, then PopShDE. The mDate field is the current day; it
 * is shown as dd.MM.yyyy and sent to the database as yyyyMMdd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.IO;
using DevExpress.Spreadsheet;
using System.Globalization;
using DevExpress.XtraSpreadsheet;
using DaldaDex;
using System.Security.Cryptography;


namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        #region Review

        /// <summary>
        /// Loads one day of records for the member and filter type picked in the two tree views and
        /// shows them in SpShFilter. The filter node's Name picks the loader. "121", "122", "123"
        /// and "151" each have their own DL_Day_S* method, and every other name goes to DL_Day_SP
        /// with a flag string. The null checks sit inside try, so an early return still reaches
        /// finally, which restores the cursor.
        /// </summary>
        private void PopWS_Review_ByDate(string xDate)
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVReviewMembers.SelectedNode == null) return;
                if (TVReviewFilter.SelectedNode == null) return;
                List<ResTransfer> xResTransfers = new List<ResTransfer>();
                string xType = TVReviewFilter.SelectedNode.Name;
                string xMember = TVReviewMembers.SelectedNode.Name;
                DBConn.Open();
                // The names compared here are the node keys that PopReviewFilter adds to
                // TVReviewFilter.
                if (xType == "121") xResTransfers = ResTransfers.DL_Day_SI(DBConn, mForm36.xId6, xMember, xDate);
                else if (xType == "122") xResTransfers = ResTransfers.DL_Day_SW(DBConn, mForm36.xId6, xMember, xDate);
                else if (xType == "123") xResTransfers = ResTransfers.DL_Day_ST(DBConn, mForm36.xId6, xMember, xDate);
                else if (xType == "151") xResTransfers = ResTransfers.DL_Day_SR(DBConn, mForm36.xId6, xMember, xDate);
                else
                {
                    // The flag stays empty for any name without a mapping. For example, the "201"
                    // User node from PopReviewFilter reaches DL_Day_SP with "" as the flag.
                    string mProcFlag = "";
                    if (xType == "101") mProcFlag = "xProc1";
                    else if (xType == "102") mProcFlag = "xProc2";
                    else if (xType == "103") mProcFlag = "xProc3";
                    else if (xType == "111") mProcFlag = "xProc11";
                    else if (xType == "112") mProcFlag = "xProc12";
                    else if (xType == "113") mProcFlag = "xProc13";
                    xResTransfers = ResTransfers.DL_Day_SP(DBConn, mForm36.xId6, mProcFlag, xMember, xDate);
                }
                // Order matters here. xCreateCols builds the columns on SpShFilter.Document first,
                // GetHeaderList then reads the headers it made, and PopRows adds the records last.
                // TC_SelectedIndexChanged clears mLstHeaderText on every tab switch, so it is
                // refilled here.
                RTSpSh.xCreateCols(mForm36, SpShFilter.Document, false, false);
                mLstHeaderText = RTSpSh.GetHeaderList();
                RTSpSh.PopRows(mForm36, xResTransfers);
            }
            catch
            {
            }
            finally
            {
                // Runs after an early return or a swallowed exception as well, so the connection
                // and cursor are reset on every path.
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow and type mapping as PopWS_Review_ByDate. The month key is passed unchanged to
        /// the DL_Month_* loaders.
        /// </summary>
        private void PopWS_Review_ByMonth(string xMonth)
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVReviewMembers.SelectedNode == null) return;
                if (TVReviewFilter.SelectedNode == null) return;
                List<ResTransfer> xResTransfers = new List<ResTransfer>();
                string xType = TVReviewFilter.SelectedNode.Name;
                string xMember = TVReviewMembers.SelectedNode.Name;
                DBConn.Open();
                // Each of the four named types has its own month loader. All others fall through
                // to DL_Month_SP.
                if (xType == "121") xResTransfers = ResTransfers.DL_Month_SI(DBConn, mForm36.xId6, xMember, xMonth);
                else if (xType == "122") xResTransfers = ResTransfers.DL_Month_SW(DBConn, mForm36.xId6, xMember, xMonth);
                else if (xType == "123") xResTransfers = ResTransfers.DL_Month_ST(DBConn, mForm36.xId6, xMember, xMonth);
                else if (xType == "151") xResTransfers = ResTransfers.DL_Month_SR(DBConn, mForm36.xId6, xMember, xMonth);
                else
                {
                    // Names with no mapping send an empty flag to DL_Month_SP.
                    string mProcFlag = "";
                    if (xType == "101") mProcFlag = "xProc1";
                    else if (xType == "102") mProcFlag = "xProc2";
                    else if (xType == "103") mProcFlag = "xProc3";
                    else if (xType == "111") mProcFlag = "xProc11";
                    else if (xType == "112") mProcFlag = "xProc12";
                    else if (xType == "113") mProcFlag = "xProc13";
                    xResTransfers = ResTransfers.DL_Month_SP(DBConn, mForm36.xId6, mProcFlag, xMember, xMonth);
                }
                // Columns and headers must exist before PopRows adds the month's records.
                RTSpSh.xCreateCols(mForm36, SpShFilter.Document, false, false);
                mLstHeaderText = RTSpSh.GetHeaderList();
                RTSpSh.PopRows(mForm36, xResTransfers);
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
        /// Range variant with no parameter. Its bounds are read from gCur.DateFrom and gCur.DateTo
        /// as they stand at the moment of the call.
        /// </summary>
        private void PopWS_Review_Range()
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVReviewMembers.SelectedNode == null) return;
                if (TVReviewFilter.SelectedNode == null) return;
                List<ResTransfer> xResTransfers = new List<ResTransfer>();
                string xType = TVReviewFilter.SelectedNode.Name;
                string xMember = TVReviewMembers.SelectedNode.Name;
                DBConn.Open();
                // Both bounds go to the range loader for the four named types. Other types use
                // DL_Range_SP below.
                if (xType == "121") xResTransfers = ResTransfers.DL_Range_SI(DBConn, mForm36.xId6, xMember, gCur.DateFrom, gCur.DateTo);
                else if (xType == "122") xResTransfers = ResTransfers.DL_Range_SW(DBConn, mForm36.xId6, xMember, gCur.DateFrom, gCur.DateTo);
                else if (xType == "123") xResTransfers = ResTransfers.DL_Range_ST(DBConn, mForm36.xId6, xMember, gCur.DateFrom, gCur.DateTo);
                else if (xType == "151") xResTransfers = ResTransfers.DL_Range_SR(DBConn, mForm36.xId6, xMember, gCur.DateFrom, gCur.DateTo);
                else
                {
                    // Unmapped type names send an empty flag to DL_Range_SP.
                    string mProcFlag = "";
                    if (xType == "101") mProcFlag = "xProc1";
                    else if (xType == "102") mProcFlag = "xProc2";
                    else if (xType == "103") mProcFlag = "xProc3";
                    else if (xType == "111") mProcFlag = "xProc11";
                    else if (xType == "112") mProcFlag = "xProc12";
                    else if (xType == "113") mProcFlag = "xProc13";
                    xResTransfers = ResTransfers.DL_Range_SP(DBConn, mForm36.xId6, mProcFlag, xMember, gCur.DateFrom, gCur.DateTo);
                }
                // Same order as the other review loaders: columns, then the header list, then
                // rows.
                RTSpSh.xCreateCols(mForm36, SpShFilter.Document, false, false);
                mLstHeaderText = RTSpSh.GetHeaderList();
                RTSpSh.PopRows(mForm36, xResTransfers);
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
        /// Unfiltered variant: it passes only the id, the member and, for process types, the flag,
        /// with no date.
        /// </summary>
        private void PopWS_Review_All()
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVReviewMembers.SelectedNode == null) return;
                if (TVReviewFilter.SelectedNode == null) return;
                List<ResTransfer> xResTransfers = new List<ResTransfer>();
                string xType = TVReviewFilter.SelectedNode.Name;
                string xMember = TVReviewMembers.SelectedNode.Name;
                DBConn.Open();
                // The named types call the DL_S* loaders. Everything else goes through DL_SP with
                // a flag.
                if (xType == "121") xResTransfers = ResTransfers.DL_SI(DBConn, mForm36.xId6, xMember);
                else if (xType == "122") xResTransfers = ResTransfers.DL_SW(DBConn, mForm36.xId6, xMember);
                else if (xType == "123") xResTransfers = ResTransfers.DL_ST(DBConn, mForm36.xId6, xMember);
                else if (xType == "151") xResTransfers = ResTransfers.DL_SR(DBConn, mForm36.xId6, xMember);
                else
                {
                    // Flag mapping is the same as in the dated variants. An unmapped name sends
                    // "".
                    string mProcFlag = "";
                    if (xType == "101") mProcFlag = "xProc1";
                    else if (xType == "102") mProcFlag = "xProc2";
                    else if (xType == "103") mProcFlag = "xProc3";
                    else if (xType == "111") mProcFlag = "xProc11";
                    else if (xType == "112") mProcFlag = "xProc12";
                    else if (xType == "113") mProcFlag = "xProc13";
                    xResTransfers = ResTransfers.DL_SP(DBConn, mForm36.xId6, mProcFlag, xMember);
                }
                RTSpSh.xCreateCols(mForm36, SpShFilter.Document, false, false);
                mLstHeaderText = RTSpSh.GetHeaderList();
                RTSpSh.PopRows(mForm36, xResTransfers);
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
        /// Rebuilds the filter tree whose node Names the review loaders read back as the type key.
        /// Nodes "101" to "123" are added only when the matching mForm36 member reports xIsAlive,
        /// labelled with that member's xName. "151" (Resource) and "201" (User) are always added.
        /// Clearing first keeps nodes from piling up when the tab is entered again.
        /// </summary>
        private void PopReviewFilter()
        {
            try
            {
                TVReviewFilter.Nodes.Clear();
                if (mForm36.xProc1.xIsAlive) TVReviewFilter.Nodes.Add("101", mForm36.xProc1.xName);
                if (mForm36.xProc2.xIsAlive) TVReviewFilter.Nodes.Add("102", mForm36.xProc2.xName);
                if (mForm36.xProc3.xIsAlive) TVReviewFilter.Nodes.Add("103", mForm36.xProc3.xName);
                if (mForm36.xProc11.xIsAlive) TVReviewFilter.Nodes.Add("111", mForm36.xProc11.xName);
                if (mForm36.xProc12.xIsAlive) TVReviewFilter.Nodes.Add("112", mForm36.xProc12.xName);
                if (mForm36.xProc13.xIsAlive) TVReviewFilter.Nodes.Add("113", mForm36.xProc13.xName);
                if (mForm36.xItemID.xIsAlive) TVReviewFilter.Nodes.Add("121", mForm36.xItemID.xName);
                if (mForm36.xWFID9.xIsAlive) TVReviewFilter.Nodes.Add("122", mForm36.xWFID9.xName);
                if (mForm36.xSTID.xIsAlive) TVReviewFilter.Nodes.Add("123", mForm36.xSTID.xName);
                // These two fixed nodes need no xIsAlive check, so the tree never ends up empty.
                TVReviewFilter.Nodes.Add("151", "Resource");
                TVReviewFilter.Nodes.Add("201", "User");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets the user pick a date from frmSelDate. The dialog's choice is read back from
        /// GVar.PTM.Sel.Item, which must be in yyyyMMdd form.
        /// </summary>
        private void btnReviewAvailableDates_Click(object sender, EventArgs e)
        {
            try
            {
                frmSelDate xFrm1 = new frmSelDate("RT", mForm36.xId6);
                xFrm1.ShowDialog();
                xFrm1.Dispose();
                DateTime xDate = DateTime.Now;
                // Exact parsing with the invariant culture accepts only an eight-digit yyyyMMdd
                // string. Anything else returns here, leaving mDate and the text box as they were.
                bool xResult = DateTime.TryParseExact(GVar.PTM.Sel.Item, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xDate);
                if (!xResult) return;
                mDate = xDate;
                // Assigning new text raises txtReviewDate_TextChanged, which reloads the sheet
                // through PopWS_Review. Text equal to what is already shown raises no event and
                // causes no reload.
                txtReviewDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
            // This sits outside try, so it is skipped by the early return above. It runs after a
            // successful parse or a caught exception.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fires on every change to the review date text, including the ones made in code by
        /// btnReviewAvailableDates_Click and TabSelectedFilterData. Unlike the radio handlers, it
        /// shows any exception message.
        /// </summary>
        private void txtReviewDate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every date-text change reloads the review sheet.
                PopWS_Review();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// CheckedChanged fires on the button being cleared as well as on the one being set. The
        /// Checked guard means one switch between radio buttons reloads only once, from the newly
        /// checked one.
        /// </summary>
        private void rbtReviewDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtReviewDate.Checked) PopWS_Review();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reloads only when this button becomes the checked one.
        /// </summary>
        private void rbtReviewMonth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtReviewMonth.Checked) PopWS_Review();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reloads only when this button becomes the checked one.
        /// </summary>
        private void rbtReviewAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtReviewAll.Checked) PopWS_Review();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads only when this button becomes the checked one.
        /// </summary>
        private void rbtReviewRange_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtReviewRange.Checked) PopWS_Review(); 
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens FrmDateRange and, unless the dialog set GVar.Misc.Cancel, refreshes the range
        /// label through PTMFunctions.xPopDateRange. The review sheet is not reloaded here.
        /// </summary>
        private void lblReviewDateRange_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDateRange xFrm = new FrmDateRange();
                xFrm.ShowDialog();
                // GVar.Misc.Cancel is read after the dialog closes. When it is set, the label
                // keeps its old text.
                if (GVar.Misc.Cancel) return;
                PTMFunctions.xPopDateRange(lblReviewDateRange);
            }
            catch
            {
            }
        }

        #endregion

        #region Read

        /// <summary>
        /// Loads a file the user picks into SpShRead, then prepares it as a read sheet. A cancelled
        /// dialog returns before any loading.
        /// </summary>
        private void btnReadOpen_Click(object sender, EventArgs e)
        {
             try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;
                string xPath = mOpenFile.FileName;
                // BeginUpdate holds back repainting while the file is opened and the columns are
                // built. The matching EndUpdate is in finally, so it runs even after an exception.
                SpShRead.BeginUpdate();
                PTMFunctions.OpenFile(xPath, SpShRead);
                // This is the five-argument overload, unlike the four-argument calls used
                // elsewhere in this file.
                RTSpSh.xCreateCols(mForm36, SpShRead.Document, false, true, false);
                mLstHeaderText = RTSpSh.GetHeaderList();
                // FreezeRows(0) keeps the first row of the first worksheet in view while
                // scrolling.
                SpShRead.Document.Worksheets[0].FreezeRows(0);
                // Stores the number of rows from the top down to the last used row. For example, a
                // used range ending at row index 9 gives mRowCount 10.
                RTSpSh.mRowCount = SpShRead.ActiveWorksheet.GetUsedRange().BottomRowIndex + 1;
            }
            catch (Exception)
            {
            }
            finally
            {
                SpShRead.EndUpdate();
            }
        }

        /// <summary>
        /// After confirmation, deletes every stored record for mDate and mForm36.xId6, then clears
        /// the used range of SpShRead. The connection is opened before the dialog and closed in
        /// finally, whichever way the user answers.
        /// </summary>
        private void btnReadDelDay_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                string xDate = mDate.ToString("yyyyMMdd");
                string xMsg = "All Data for Date " + xDate + " Will Be Deleted , Do You Wish To Delete";
                string xAction = "DeleteDay";
                // Because xAction is an out argument, the constructor must assign it, so the
                // literal set above is always replaced. Only a value equal to
                // GVar.PTM.Sel.Confirmation lets the delete go ahead.
                frmPTMSel_Confirmation xFrmConfirmation = new frmPTMSel_Confirmation(xMsg, out xAction);
                xFrmConfirmation.ShowDialog();
                xFrmConfirmation.Dispose();
                if (xAction != GVar.PTM.Sel.Confirmation) return;
                // The date goes to the database as yyyyMMdd, the same format shown in the prompt.
                ResTransfers.Del_Date_StyleID6(DBConn, xDate, mForm36.xId6);
                SpShRead.ActiveWorksheet.GetUsedRange().Clear();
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
        /// Opens the calendar. When the text box holds a valid dd.MM.yyyy date, the calendar first
        /// jumps to that date. Otherwise it opens on whatever date it already had.
        /// </summary>
        private void txtReadDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime xDate;
                if (DateTime.TryParseExact(txtReadDate.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out xDate))
                    CalRead.SetDate(xDate);
                CalRead.Visible = true;
            }
            catch
            {
            }
        }

         /// <summary>
         /// Closes the calendar, makes the picked day the current mDate, mirrors it in the text
         /// box, and loads that day into SpShRead.
         /// </summary>
         private void CalRead_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // SelectionStart is the first day picked, so a multi-day selection still sets a
                // single mDate.
                CalRead.Visible = false; mDate = CalRead.SelectionStart; txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                string xDate = mDate.ToString("yyyyMMdd");
                PopWS_Read(xDate);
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
        /// Stores the read sheet as the data for the single day mDate. The order is: confirm, then
        /// validate the sheet with RTSpSh.GetValidData, then upload with UL_Date_StyleID6, then
        /// refresh through PopShDE.
        /// </summary>
        private void btnReadSaveDay_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // One timestamp is taken before the dialog and passed to GetValidData together
                // with the user ID.
                string xTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                string xDate = mDate.ToString("yyyyMMdd");
                // The user must confirm this prompt before the day's records are uploaded.
                string xMsg = "All Data For Date " + xDate + " Will Be Deleted , Do You Wish To Delete";
                string xAction = "DeleteByDate";
                frmPTMSel_Confirmation xFrmConfirmation = new frmPTMSel_Confirmation(xMsg, out xAction);
                xFrmConfirmation.ShowDialog();
                xFrmConfirmation.Dispose();
                if (xAction != GVar.PTM.Sel.Confirmation) return;
                List<ResTransfer> xResTransfers = new List<ResTransfer>();
                StringBuilder xMsgBldr = new StringBuilder();
                // The false argument separates this from the save-all path, which passes true.
                // When validation fails, its messages are shown and nothing is written. The
                // connection has not been opened yet at that point.
                if (!RTSpSh.GetValidData(xDate, mForm36, GVar.ConnString.UserID, xTime, false, out xResTransfers, out xMsgBldr))
                {
                    MessageBox.Show(xMsgBldr.ToString());
                    return;
                }
                DBConn.Open();
                // A false result only shows "Save Failed". PopShDE still runs afterwards.
                if (!ResTransfers.UL_Date_StyleID6(DBConn, mForm36.xId6, xDate, xResTransfers)) { MessageBox.Show("Save Failed"); }
                PopShDE();
             }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reloads the day in mDate into SpShRead without changing the date.
        /// </summary>
        private void btnReadShowDay_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                string xDate = mDate.ToString("yyyyMMdd");
                PopWS_Read(xDate);
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a "Save File" item to the read sheet's context menu, wired to
        /// SpShRead_ClickHandler.
        /// </summary>
        private void SpShRead_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem button =
            new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem(
            "Save File", this.SpShRead_ClickHandler);
            e.Menu.Items.Add(button);
        }

        /// <summary>
        /// Saves SpShRead as a timestamped CSV in GVar.Path.DataFile and opens it. The name is
        /// "RT_" + mForm36.xName + a 14-digit yyyyMMddHHmmss stamp + ".csv".
        /// BCFunctions.BackUpFiles is called with the name prefix before the new file is written.
        /// </summary>
        public void SpShRead_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFile = GVar.Path.DataFile + "RT_" + mForm36.xName + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                BCFunctions.BackUpFiles("RT_" + mForm36.xName);
                SpShRead.Document.SaveDocument(xFile);
                // UseShellExecute true makes the operating system open the saved file with
                // whatever program is registered for .csv.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = xFile, UseShellExecute = true });
            }
            catch
            {
            }
        }
        #endregion

        #region 

        /// <summary>
        /// Loads the records of one day, given as yyyyMMdd, into SpShRead. The calendar, show,
        /// previous and next handlers all share it.
        /// </summary>
        private void PopWS_Read(string xDate)
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                List<ResTransfer> xResTransfers = ResTransfers.DL_Day(DBConn, mForm36.xId6, xDate);
                // Columns are built on SpShRead.Document before the header list is read and the
                // rows are added.
                RTSpSh.xCreateCols(mForm36, SpShRead.Document, false, false);
                mLstHeaderText = RTSpSh.GetHeaderList();
                RTSpSh.PopRows(mForm36, xResTransfers);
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
        #endregion

        #region Filter

        /// <summary>
        /// Loads every record for mForm36.xId6 into the given workbook. It then puts a header row
        /// on top and freezes it.
        /// </summary>
        private void PopWS_Filter_All(IWorkbook WB)
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // The worksheet that is active when the method starts is the one that gets the
                // header row below.
                Worksheet WS = WB.Worksheets.ActiveWorksheet;
                DBConn.Open();
                List<ResTransfer> xResTransfers = ResTransfers.DL_By_StyleID6(DBConn, mForm36.xId6);
                RTSpSh.xCreateCols(mForm36, WB, false, false);
                mLstHeaderText = RTSpSh.GetHeaderList();
                RTSpSh.PopRows(mForm36, xResTransfers);
                // Inserting at index 0 pushes every filled row down by one. The header is then
                // written into the freed first row.
                WS.Rows.Insert(0);
                RTSpSh.xWriteHeaderRow(WS.Rows[0]);
                // Unfreezing first clears any earlier frozen panes before the new header row is
                // frozen.
                WS.UnfreezePanes();
                WS.FreezeRows(0);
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

        #endregion

        #region Read File

        /// <summary>
        /// Moves mDate back one day, shows it, and loads it. AddDays handles month and year
        /// changes, so the 1st of a month becomes the last day of the month before.
        /// </summary>
        private void btnReadPre_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                mDate = mDate.AddDays(-1);
                txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                string xDate = mDate.ToString("yyyyMMdd");
                PopWS_Read(xDate);
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves mDate forward one day, with the same rollover handling, and loads that day into
        /// SpShRead.
        /// </summary>
        private void btnReadNext_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                mDate = mDate.AddDays(1);
                txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                string xDate = mDate.ToString("yyyyMMdd");
                PopWS_Read(xDate);
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Stores the whole read sheet for mForm36.xId6, not just one day. It follows the same
        /// confirm, validate, upload and refresh path as btnReadSaveDay_Click, but passes true to
        /// GetValidData and uploads with UL_StyleID6.
        /// </summary>
        private void btnReadSaveAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string xTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                // xDate is still built from mDate here, because GetValidData takes it as its first
                // argument.
                string xDate = mDate.ToString("yyyyMMdd");

                string xMsg = "All Data Will Be Deleted , Do You Wish To Delete";
                string xAction = "DeleteAll";
                frmPTMSel_Confirmation xFrmConfirmation = new frmPTMSel_Confirmation(xMsg, out xAction);
                xFrmConfirmation.ShowDialog();
                xFrmConfirmation.Dispose();
                if (xAction != GVar.PTM.Sel.Confirmation) return;

                List<ResTransfer> xResTransfers = new List<ResTransfer>();
                StringBuilder xMsgBldr = new StringBuilder();
                // When validation fails, the collected messages are shown and the method returns
                // before the connection is opened.
                if (!RTSpSh.GetValidData(xDate, mForm36, GVar.ConnString.UserID, xTime, true, out xResTransfers, out xMsgBldr))
                {
                    MessageBox.Show(xMsgBldr.ToString());
                    return;
                }
                DBConn.Open();
                // A false result only shows "Save Failed". PopShDE runs either way.
                if (!ResTransfers.UL_StyleID6(DBConn, mForm36.xId6, xResTransfers)) { MessageBox.Show("Save Failed"); }
                PopShDE();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the filter sheet with every record through PopWS_Filter_All.
        /// </summary>
        private void btnFilterShowAll_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                PopWS_Filter_All(SpShFilter.Document);
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Writes every record for mForm36.xId6 straight to a timestamped CSV without showing it.
        /// xCreateCols runs on SpShRead.Document before xWriteToFile, so the column layout exists
        /// before the file is written.
        /// </summary>
        private void btnReadWriteToFileAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string xPath = GVar.Path.DataFile + "RT_" + mForm36.xName + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                // The backup call gets the same "RT_" + xName prefix as the file name built above,
                // without the timestamp.
                BCFunctions.BackUpFiles("RT_" + mForm36.xName);
                DBConn.Open();
                List<ResTransfer> xResTransfers = ResTransfers.DL_ALL(DBConn, mForm36.xId6);
                RTSpSh.xCreateCols(mForm36, SpShRead.Document, false, false);
                RTSpSh.xWriteToFile(mForm36, xResTransfers, xPath);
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
        /// Exports the records of the day in mDate to a CSV. The file name carries that day, for
        /// example "RT_ByDate_" + yyyyMMdd + "_" + xName + the current timestamp.
        /// </summary>
        private void btnReadWriteDay_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string xDate = mDate.ToString("yyyyMMdd");
                string xPath = GVar.Path.DataFile + "RT_ByDate_" + xDate + "_" + mForm36.xName + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                BCFunctions.BackUpFiles("RT_ByDate_" + xDate + "_" + mForm36.xName);
                DBConn.Open();

                // The date is formatted again here, with the same yyyyMMdd pattern as xDate.
                List<ResTransfer> xResTransfers = ResTransfers.DL_Day(DBConn, mForm36.xId6, mDate.ToString("yyyyMMdd"));
                RTSpSh.xCreateCols(mForm36, SpShRead.Document, false, false);
                RTSpSh.xWriteToFile(mForm36, xResTransfers, xPath);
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
        /// After confirmation, deletes every stored record for mForm36.xId6 and clears SpShRead's
        /// used range.
        /// </summary>
        private void btnReadDeleteAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                string xDate = mDate.ToString("yyyyMMdd");
                string xMsg = "All Data Will Be Deleted , Do You Wish To Delete";
                string xAction = "DeleteAll";
                frmPTMSel_Confirmation xFrmConfirmation = new frmPTMSel_Confirmation(xMsg, out xAction);
                xFrmConfirmation.ShowDialog();
                xFrmConfirmation.Dispose();
                if (xAction != GVar.PTM.Sel.Confirmation) return;
                // The delete is keyed only by mForm36.xId6. The xDate built above is not passed to
                // it.
                ResTransfers.Del_StyleID6(DBConn, mForm36.xId6);
                SpShRead.ActiveWorksheet.GetUsedRange().Clear();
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



        #endregion

        /// <summary>
        /// Runs the setup for whichever tab is now selected. mLstHeaderText is cleared first, so a
        /// tab whose setup does not rebuild it leaves it empty. The connection is handed over
        /// unopened. A tab method may open it, and the finally below closes it in all cases.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn;
            DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            mLstHeaderText.Clear();
            try
            {
                if (TC.SelectedTab == tabGeneral) TabSelectedGeneral(DBConn);
                else if (TC.SelectedTab == tabDaily) TabSelectedDaily(DBConn);
                else if (TC.SelectedTab == tabByDPR) TabSelectedDPR(DBConn);
                else if (TC.SelectedTab == tabReadFile) TabSelectedReadFile(DBConn);
                else if (TC.SelectedTab == tabFilterData) TabSelectedFilterData(DBConn);
                else if (TC.SelectedTab == tabReportAll) TabSelectedReportAll(DBConn);
                else if (TC.SelectedTab == tabImages)
                {
                    // The Images tab shows the shared mDate and rebuilds its tree.
                    txtImagesDate.Text = mDate.ToString("dd.MM.yyyy");
                    popTVImages();
                }
                else if (TC.SelectedTab == tabMoveData) TabSelectedMoveData(DBConn);
                else if (TC.SelectedTab == tabMiscEntry)
                {
                    // The Misc Entry tab shows the shared mDate and refills its sheet.
                    txtMEDate.Text = mDate.ToString("dd.MM.yyyy");
                    xPopMEWS();
                }
                else if (TC.SelectedTab == tabApproval1) TabSelectedApproval1(DBConn);
                else if (TC.SelectedTab == tabApproval2) TabSelectedApproval2(DBConn);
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
        /// Prepares the General tab: shows mDate, fills the style list for "Gen", and clears the
        /// sheet. It then selects the style name last stored in the per-user registry value.
        /// </summary>
        private void TabSelectedGeneral(SqlConnection DBConn)
        {
            try
            {
                txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
                RTFormDef912s.xPopCmbList(cmbGenStyle, mForm36.xId6, "Gen");
                SpShGen.ActiveWorksheet.GetUsedRange().Clear();
                // A missing registry value defaults to "", which usually matches no item.
                string xStyle = Application.UserAppDataRegistry.GetValue("frmPTMRT_456_StyleGen", "").ToString();
                cmbGenStyle.SelectedIndex = cmbGenStyle.FindStringExact(xStyle);
                // FindStringExact returns -1 when nothing matches. In that case the first style is
                // chosen, as long as the list is not empty.
                if (cmbGenStyle.SelectedIndex == -1 && cmbGenStyle.Items.Count > 0) cmbGenStyle.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prepares the Daily tab the same way as the General tab, using the "DE" list and its own
        /// registry value.
        /// </summary>
        private void TabSelectedDaily(SqlConnection DBConn)
        {
            try
            {
                txtDEDate.Text = mDate.ToString("dd.MM.yyyy");
                RTFormDef912s.xPopCmbList(cmbDEStyle, mForm36.xId6, "DE");
                SpShDE.ActiveWorksheet.GetUsedRange().Clear();
                string xStyle = Application.UserAppDataRegistry.GetValue("frmPTMRT_456_StyleDE", "").ToString();
                // There is no fallback here, so a stored name that matches no item leaves the
                // selection at -1.
                cmbDEStyle.SelectedIndex = cmbDEStyle.FindStringExact(xStyle);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prepares the Filter tab: it sets the review date text, opens the connection passed in,
        /// rebuilds the filter tree, and empties the member tree and the filter sheet. The caller's
        /// finally closes the connection opened here.
        /// </summary>
        private void TabSelectedFilterData(SqlConnection DBConn)
        {
            try
            {
                // Changing this text raises txtReviewDate_TextChanged, which runs PopWS_Review
                // before the trees below are rebuilt.
                txtReviewDate.Text = mDate.ToString("dd.MM.yyyy");
                DBConn.Open();
                PopReviewFilter();
                TVReviewMembers.Nodes.Clear();
                SpShFilter.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }
    }
}
