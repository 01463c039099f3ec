/*
 * Event handlers for the FSI, GSA, LLC and MDD panels of frmLabTests. Each panel pairs a main
 * spreadsheet with a details spreadsheet, and the handlers pass the database work to LTFSIFinals,
 * LTGSAFinals, LTLLCFinals and LTMDDFinals. Every handler that touches the database creates its
 * own SqlConnection from GVar.ConnString.CQPrj, opens it, makes its calls on that one connection,
 * and closes it. Row actions take their key from column 0 of the selected row. Date navigation
 * writes the shared mDateTesting field, formats it as yyyyMMdd, and passes that string to
 * DownLoadByDay before xPopWS fills the main sheet.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class frmLabTests : Form
    {
        /// <summary>
        /// Saves the FSI details sheet against the key of the main row under the active cell, then
        /// calls DownLoadDetails for that key and DownLoadDetailsAll, in that order, all on one
        /// open connection.
        /// </summary>
        private void btnFSIFinalTestSaveDetails_Click(object sender, EventArgs e)
        {
            // A new connection is made on each click and opened inside the try, so an Open failure
            // lands in the catch; finally closes it on every exit, including the early return.
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                sqlConnection.Open();
                // The key comes from column 0 of the row holding the active cell, whichever column
                // the user is in; a blank key cell ends the handler before any database call, and
                // finally still closes the connection.
                int rowIndex = SPSHFSIFinalTest.ActiveCell.RowIndex;
                if (SPSHFSIFinalTest.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string text = SPSHFSIFinalTest.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                // The message box is modal and shows the key, so the save below starts only after
                // the user dismisses it.
                MessageBox.Show(text);
                // xSaveDetails and the two download calls after it share the same open connection,
                // so it must stay open until all three return.
                LTFSIFinals.xSaveDetails(SPSHFSIFinalTestDetails.Document, text, sqlConnection);
                LTFSIFinals.DownLoadDetails(sqlConnection, text);
                LTFSIFinals.DownLoadDetailsAll(sqlConnection);
                // Closing here and again in finally does not conflict, because Close on an already
                // closed SqlConnection does nothing.
                sqlConnection.Close();
                return;
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// After a Yes/No confirmation, deletes the details for the active FSI row's key, then
        /// calls DownLoadDetailsAll and xPopWSDetails for the same key, in that order.
        /// </summary>
        private void btnFSIFinalTestDeleteDetails_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // Answering No returns before the connection is opened; finally still calls Close,
                // which does nothing on a connection that was never opened.
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                sqlConnection.Open();
                int rowIndex = SPSHFSIFinalTest.ActiveCell.RowIndex;
                if (SPSHFSIFinalTest.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string text = SPSHFSIFinalTest.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                LTFSIFinals.DeleteDetails(sqlConnection, text);
                LTFSIFinals.DownLoadDetailsAll(sqlConnection);
                LTFSIFinals.xPopWSDetails(SPSHFSIFinalTestDetails.Document, text);
                sqlConnection.Close();
                return;
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Prints the FSI record whose key is in column 0 of the active row, passing the main
        /// sheet's document and the key to xPrint.
        /// </summary>
        private void btnFSIFinalTestPrint_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                int rowIndex = SPSHFSIFinalTest.ActiveCell.RowIndex;
                if (SPSHFSIFinalTest.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string strID = SPSHFSIFinalTest.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                // The connection is opened only after the key check, so the early return above,
                // which skips the Close after the catch, leaves nothing open.
                sqlConnection.Open();
                LTFSIFinals.xPrint(sqlConnection, SPSHFSIFinalTest.Document, strID);
            }
            catch
            {
            }
            // There is no finally here: this Close runs on normal completion and after any caught
            // exception, since the catch does not rethrow.
            sqlConnection.Close();
        }

        /// <summary>
        /// Closes the whole form; any exception from Close is ignored.
        /// </summary>
        private void btnFSIFinalTestExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when a date is picked on FSICalender. It hides the calendar, stores the date, shows
        /// it in the date box, clears the FSI details sheet, then calls DownLoadByDay with the date
        /// string and xPopWS on the main FSI sheet.
        /// </summary>
        private void FSICalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                sqlConnection.Open();
                FSICalender.Visible = false;
                // mDateTesting is one field shared by the FSI, GSA, LLC and MDD date handlers, so
                // any panel's Pre or Next button steps from whichever date any panel set last.
                this.mDateTesting = FSICalender.SelectionStart;
                // Uppercase MM is the month (lowercase mm would be minutes), giving a four-digit
                // year, two-digit month and two-digit day with no separators; this is the same
                // pattern the date boxes are parsed with.
                this.txtFSITestingDate.Text = this.mDateTesting.ToString("yyyyMMdd");
                SPSHFSIFinalTestDetails.ActiveWorksheet.Cells.Clear();
                // The date is formatted again from the field rather than read back from the text
                // box, so the string given to DownLoadByDay does not depend on the box's contents.
                LTFSIFinals.DownLoadByDay(sqlConnection, this.mDateTesting.ToString("yyyyMMdd"));
                LTFSIFinals.xPopWS(SPSHFSIFinalTest.Document);
            }
            catch
            {
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// Clicking the GSA date box opens GSACalender, preselecting the box's date when it parses.
        /// </summary>
        private void txtGASFinalTestingDate_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // ParseExact with the invariant culture accepts only the exact eight-digit
                // pattern; text with separators, surrounding spaces or a month above 12 fails, and
                // the calendar then opens on the date it already held.
                if (DateTime.TryParseExact(this.txtGSAFinalTestingDate.Text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var result))
                {
                    GSACalender.SetDate(result);
                }
                GSACalender.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps the GSA panel back one day: it clears the details sheet, subtracts a day from
        /// mDateTesting, shows the new date, then calls DownLoadByDay and xPopWS for the main GSA
        /// sheet.
        /// </summary>
        private void btnGASFinalPre_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SPSHGSAFinalDetails.ActiveWorksheet.Cells.Clear();
                sqlConnection.Open();
                // AddDays crosses month and year boundaries, so from the first of a month it lands
                // on the last day of the previous month; the field and the box change before
                // DownLoadByDay runs, so a failing download still leaves the new date shown.
                this.mDateTesting = this.mDateTesting.AddDays(-1.0);
                this.txtGSAFinalTestingDate.Text = this.mDateTesting.ToString("yyyyMMdd");
                LTGSAFinals.DownLoadByDay(sqlConnection, this.mDateTesting.ToString("yyyyMMdd"));
                LTGSAFinals.xPopWS(SPSHGSAFinal.Document);
            }
            catch
            {
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// Same as btnGASFinalPre_Click but one day forward; both read and write the shared
        /// mDateTesting.
        /// </summary>
        private void btnGASFinalNext_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SPSHGSAFinalDetails.ActiveWorksheet.Cells.Clear();
                sqlConnection.Open();
                this.mDateTesting = this.mDateTesting.AddDays(1.0);
                this.txtGSAFinalTestingDate.Text = this.mDateTesting.ToString("yyyyMMdd");
                LTGSAFinals.DownLoadByDay(sqlConnection, this.mDateTesting.ToString("yyyyMMdd"));
                LTGSAFinals.xPopWS(SPSHGSAFinal.Document);
            }
            catch
            {
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// Saves the main GSA sheet through xSave, then calls DownLoadAll and xPopWS on the same
        /// connection to refill that sheet.
        /// </summary>
        private void btnGASFinalSave_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                sqlConnection.Open();
                LTGSAFinals.xSave(SPSHGSAFinal.Document, sqlConnection);
                LTGSAFinals.DownLoadAll(sqlConnection);
                LTGSAFinals.xPopWS(SPSHGSAFinal.Document);
            }
            catch (Exception ex)
            {
                // Save failures show the exception text; the catch does not rethrow, so the Close
                // after it still runs.
                MessageBox.Show(ex.Message);
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// After confirmation, updates the GSA record keyed by column 0 of the active row. The
        /// details sheet is cleared before the key check, so it is emptied even when the key cell
        /// turns out to be blank.
        /// </summary>
        private void btnGASFinalUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                SPSHGSAFinalDetails.ActiveWorksheet.Cells.Clear();
                int rowIndex = SPSHGSAFinal.ActiveCell.RowIndex;
                if (SPSHGSAFinal.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string strID = SPSHGSAFinal.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                // Opened only once the key is known, so the early returns above, which skip the
                // trailing Close, leave no connection open.
                sqlConnection.Open();
                // xUpDate receives the whole main document plus the key; DownLoadAll and xPopWS
                // then run on the same connection to refill the main sheet.
                LTGSAFinals.xUpDate(SPSHGSAFinal.Document, sqlConnection, strID);
                LTGSAFinals.DownLoadAll(sqlConnection);
                LTGSAFinals.xPopWS(SPSHGSAFinal.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// After confirmation, deletes the GSA record for the active row, refills the main sheet,
        /// and calls xPopWSDetails for the deleted key before clearing the details sheet.
        /// </summary>
        private void btnGASFinalDelete_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                sqlConnection.Open();
                int rowIndex = SPSHGSAFinal.ActiveCell.RowIndex;
                if (SPSHGSAFinal.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string strID = SPSHGSAFinal.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                LTGSAFinals.xDelete(sqlConnection, SPSHGSAFinal.Document, strID);
                LTGSAFinals.DownLoadAll(sqlConnection);
                LTGSAFinals.xPopWS(SPSHGSAFinal.Document);
                LTGSAFinals.xPopWSDetails(SPSHGSAFinalDetails.Document, strID);
                // This runs after xPopWSDetails, so whatever that call wrote is removed and the
                // details sheet ends blank.
                SPSHGSAFinalDetails.ActiveWorksheet.Cells.Clear();
                sqlConnection.Close();
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// GSA counterpart of the FSI save-details handler: it shows the key in a modal box, saves
        /// the details sheet, calls DownLoadDetails and DownLoadDetailsAll, and ends with
        /// xPopWSDetails for the same key.
        /// </summary>
        private void btnGASFinalSaveDetails_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                sqlConnection.Open();
                int rowIndex = SPSHGSAFinal.ActiveCell.RowIndex;
                if (SPSHGSAFinal.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string text = SPSHGSAFinal.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                MessageBox.Show(text);
                LTGSAFinals.xSaveDetails(SPSHGSAFinalDetails.Document, text, sqlConnection);
                LTGSAFinals.DownLoadDetails(sqlConnection, text);
                LTGSAFinals.DownLoadDetailsAll(sqlConnection);
                LTGSAFinals.xPopWSDetails(SPSHGSAFinalDetails.Document, text);
                sqlConnection.Close();
                return;
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// After confirmation, deletes the details of the active GSA row, then calls
        /// DownLoadDetailsAll and xPopWSDetails for that key on the same connection.
        /// </summary>
        private void btnGASFinalDeleteDetails_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                sqlConnection.Open();
                int rowIndex = SPSHGSAFinal.ActiveCell.RowIndex;
                if (SPSHGSAFinal.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string strID = SPSHGSAFinal.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                LTGSAFinals.DeleteDetails(sqlConnection, strID);
                LTGSAFinals.DownLoadDetailsAll(sqlConnection);
                LTGSAFinals.xPopWSDetails(SPSHGSAFinalDetails.Document, strID);
                sqlConnection.Close();
                return;
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Prints the GSA record for the active row; as in the FSI print handler, the connection
        /// opens only after the key check, so an early return leaves nothing to close.
        /// </summary>
        private void btnGASFinalPrint_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                int rowIndex = SPSHGSAFinal.ActiveCell.RowIndex;
                if (SPSHGSAFinal.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string strID = SPSHGSAFinal.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                sqlConnection.Open();
                LTGSAFinals.xPrint(sqlConnection, SPSHGSAFinal.Document, strID);
            }
            catch
            {
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// Closes the whole form from the GSA panel; errors from Close are ignored.
        /// </summary>
        private void btnGASFinalExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// GSA counterpart of FSICalender_DateSelected: it hides the calendar, sets the shared
        /// mDateTesting, clears the GSA details sheet, and calls DownLoadByDay and xPopWS for the
        /// main GSA sheet.
        /// </summary>
        private void GSACalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                sqlConnection.Open();
                GSACalender.Visible = false;
                // Only SelectionStart is read, so if a range is selected just its first day is
                // used.
                this.mDateTesting = GSACalender.SelectionStart;
                this.txtGSAFinalTestingDate.Text = this.mDateTesting.ToString("yyyyMMdd");
                SPSHGSAFinalDetails.ActiveWorksheet.Cells.Clear();
                LTGSAFinals.DownLoadByDay(sqlConnection, this.mDateTesting.ToString("yyyyMMdd"));
                LTGSAFinals.xPopWS(SPSHGSAFinal.Document);
            }
            catch
            {
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// Loads details for the LLC row the user clicks, rather than the active cell's row that
        /// the buttons use. The click point is turned into a cell, and that row's column 0 gives
        /// the key.
        /// </summary>
        private void SPSHLLCFinal_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // The connection is opened before the hit test, so even a click on empty space
                // opens one; finally closes it.
                sqlConnection.Open();
                // GetCellFromPoint takes the control-relative pixel position from MouseEventArgs;
                // a point outside any cell gives null, and the handler returns.
                Cell cellFromPoint = SPSHLLCFinal.GetCellFromPoint(new PointF(e.X, e.Y));
                int rowIndex;
                if (cellFromPoint == null)
                {
                    return;
                }
                rowIndex = cellFromPoint.RowIndex;
                Worksheet workSheet = SPSHLLCFinal.ActiveWorksheet;
                if (workSheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string text = workSheet.Rows[rowIndex][0].Value.ToString();
                // DownLoadByID and DownLoadDetailsAll run in that order on the same open
                // connection, before xPopWSDetails fills the LLC details sheet for the key.
                LTLLCFinals.DownLoadByID(sqlConnection, text);
                LTLLCFinals.DownLoadDetailsAll(sqlConnection);
                LTLLCFinals.xPopWSDetails(SPSHLLCFinalDetails.Document, text);
            }
            catch (Exception ex)
            {
                // Errors here are shown to the user rather than
                // ignored.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Double-clicking the LLC date box opens LLCCalender, preselected when the box holds a
        /// valid yyyyMMdd date.
        /// </summary>
        private void txtLLCFinalTestingDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (DateTime.TryParseExact(this.txtLLCFinalTestingDate.Text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var result))
                {
                    LLCCalender.SetDate(result);
                }
                LLCCalender.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Picks a date for the LLC panel: it hides the calendar, updates mDateTesting and the date
        /// box, clears the main LLC sheet, then calls DownLoadByDay and xPopWS for that sheet.
        /// </summary>
        private void LLCCalender_DateSelected(object sender, DateRangeEventArgs e)
        {

            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                sqlConnection.Open();
                LLCCalender.Visible = false;
                this.mDateTesting = LLCCalender.SelectionStart;
                this.txtLLCFinalTestingDate.Text = this.mDateTesting.ToString("yyyyMMdd");
                // The sheet cleared here is the main LLC sheet, the same one xPopWS fills below.
                SPSHLLCFinal.ActiveWorksheet.Cells.Clear();
                LTLLCFinals.DownLoadByDay(sqlConnection, this.mDateTesting.ToString("yyyyMMdd"));
                LTLLCFinals.xPopWS(SPSHLLCFinal.Document);
            }
            catch
            {
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// Steps the LLC panel back one day from the shared mDateTesting, clearing the LLC details
        /// sheet before calling DownLoadByDay and xPopWS for the main sheet.
        /// </summary>
        private void btnLLCFinalPre_Click(object sender, EventArgs e)
        {

            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SPSHLLCFinalDetails.ActiveWorksheet.Cells.Clear();
                sqlConnection.Open();
                this.mDateTesting = this.mDateTesting.AddDays(-1.0);
                this.txtLLCFinalTestingDate.Text = this.mDateTesting.ToString("yyyyMMdd");
                LTLLCFinals.DownLoadByDay(sqlConnection, this.mDateTesting.ToString("yyyyMMdd"));
                LTLLCFinals.xPopWS(SPSHLLCFinal.Document);
            }
            catch
            {
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// One day forward; otherwise the same as btnLLCFinalPre_Click.
        /// </summary>
        private void btnLLCFinalNext_Click(object sender, EventArgs e)
        {

            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SPSHLLCFinalDetails.ActiveWorksheet.Cells.Clear();
                sqlConnection.Open();
                this.mDateTesting = this.mDateTesting.AddDays(1.0);
                this.txtLLCFinalTestingDate.Text = this.mDateTesting.ToString("yyyyMMdd");
                LTLLCFinals.DownLoadByDay(sqlConnection, this.mDateTesting.ToString("yyyyMMdd"));
                LTLLCFinals.xPopWS(SPSHLLCFinal.Document);
            }
            catch
            {
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// Saves the main LLC sheet, then DownLoadAll and xPopWS refill it; any exception's message
        /// is shown, and the Close after the catch still runs.
        /// </summary>
        private void btnLLCFinalSave_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                sqlConnection.Open();
                LTLLCFinals.xSave(SPSHLLCFinal.Document, sqlConnection);
                LTLLCFinals.DownLoadAll(sqlConnection);
                LTLLCFinals.xPopWS(SPSHLLCFinal.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// After confirmation, updates the LLC record for the active row, in the same order as the
        /// GSA update: the details sheet is cleared before the key check, and the connection opens
        /// after it.
        /// </summary>
        private void btnLLCFinalUpdate_Click(object sender, EventArgs e)
        {

            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                SPSHLLCFinalDetails.ActiveWorksheet.Cells.Clear();
                int rowIndex = SPSHLLCFinal.ActiveCell.RowIndex;
                if (SPSHLLCFinal.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string strID = SPSHLLCFinal.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                sqlConnection.Open();
                LTLLCFinals.xUpDate(SPSHLLCFinal.Document, sqlConnection, strID);
                LTLLCFinals.DownLoadAll(sqlConnection);
                LTLLCFinals.xPopWS(SPSHLLCFinal.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// Deletes the LLC record for the active row after confirmation, refills the main sheet,
        /// runs xPopWSDetails for the deleted key, and then clears the details sheet, which ends
        /// blank.
        /// </summary>
        private void btnLLCFinalDelete_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                sqlConnection.Open();
                int rowIndex = SPSHLLCFinal.ActiveCell.RowIndex;
                if (SPSHLLCFinal.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string strID = SPSHLLCFinal.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                LTLLCFinals.xDelete(sqlConnection, SPSHLLCFinal.Document, strID);
                LTLLCFinals.DownLoadAll(sqlConnection);
                LTLLCFinals.xPopWS(SPSHLLCFinal.Document);
                LTLLCFinals.xPopWSDetails(SPSHLLCFinalDetails.Document, strID);
                SPSHLLCFinalDetails.ActiveWorksheet.Cells.Clear();
                sqlConnection.Close();
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Shows the active row's key in a modal box, saves the LLC details sheet against it, then
        /// calls DownLoadDetails, DownLoadDetailsAll and xPopWSDetails for that key on one
        /// connection.
        /// </summary>
        private void btnLLCFinalSaveDetails_Click(object sender, EventArgs e)
        {

            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                sqlConnection.Open();
                int rowIndex = SPSHLLCFinal.ActiveCell.RowIndex;
                if (SPSHLLCFinal.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string text = SPSHLLCFinal.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                MessageBox.Show(text);
                LTLLCFinals.xSaveDetails(SPSHLLCFinalDetails.Document, text, sqlConnection);
                LTLLCFinals.DownLoadDetails(sqlConnection, text);
                LTLLCFinals.DownLoadDetailsAll(sqlConnection);
                LTLLCFinals.xPopWSDetails(SPSHLLCFinalDetails.Document, text);
                sqlConnection.Close();
                return;
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Prints the LLC record for the active row; the connection is opened only once a key has
        /// been found.
        /// </summary>
        private void btnLLCFinalPrint_Click(object sender, EventArgs e)
        {

            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                int rowIndex = SPSHLLCFinal.ActiveCell.RowIndex;
                if (SPSHLLCFinal.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string strID = SPSHLLCFinal.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                sqlConnection.Open();
                LTLLCFinals.xPrint(sqlConnection, SPSHLLCFinal.Document, strID);
            }
            catch
            {
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// After confirmation, deletes the details of the active LLC row, then calls
        /// DownLoadDetailsAll and xPopWSDetails for that key.
        /// </summary>
        private void btnLLCFinalDeleteDetails_Click(object sender, EventArgs e)
        {

            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                sqlConnection.Open();
                int rowIndex = SPSHLLCFinal.ActiveCell.RowIndex;
                if (SPSHLLCFinal.ActiveWorksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string strID = SPSHLLCFinal.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
                LTLLCFinals.DeleteDetails(sqlConnection, strID);
                LTLLCFinals.DownLoadDetailsAll(sqlConnection);
                LTLLCFinals.xPopWSDetails(SPSHLLCFinalDetails.Document, strID);
                sqlConnection.Close();
                return;
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Closes the whole form from the LLC panel; errors from Close are ignored.
        /// </summary>
        private void btnLLCFinalExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// MDD counterpart of SPSHLLCFinal_MouseClick: each click on a row with a key in column 0
        /// calls DownLoadByID, DownLoadDetailsAll and xPopWSDetails for the MDD details sheet, and
        /// shows any exception's message.
        /// </summary>
        private void SPSHMDDFinal_MouseClick(object sender, MouseEventArgs e)
        {

            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                sqlConnection.Open();
                // A click outside any cell gives null, and the return below still passes through
                // finally, which closes the connection opened above.
                Cell cellFromPoint = SPSHMDDFinal.GetCellFromPoint(new PointF(e.X, e.Y));
                int rowIndex;
                if (cellFromPoint == null)
                {
                    return;
                }
                rowIndex = cellFromPoint.RowIndex;
                Worksheet workSheet = SPSHMDDFinal.ActiveWorksheet;
                if (workSheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }
                string text = workSheet.Rows[rowIndex][0].Value.ToString();
                LTMDDFinals.DownLoadByID(sqlConnection, text);
                LTMDDFinals.DownLoadDetailsAll(sqlConnection);
                LTMDDFinals.xPopWSDetails(SPSHMDDFinalDetails.Document, text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Double-clicking the MDD date box opens MDDCalender, set to the box's date when it parses
        /// as yyyyMMdd.
        /// </summary>
        private void txtMDDFinalTestingDate_DoubleClick(object sender, EventArgs e)
        {

            try
            {
                if (DateTime.TryParseExact(this.txtMDDFinalTestingDate.Text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var result))
                {
                    MDDCalender.SetDate(result);
                }
                MDDCalender.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets mDateTesting from MDDCalender, writes it to the MDD date box, clears the main MDD
        /// sheet, then calls DownLoadByDay and xPopWS to fill it.
        /// </summary>
        private void MDDCalender_DateSelected(object sender, DateRangeEventArgs e)
        {

            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                sqlConnection.Open();
                MDDCalender.Visible = false;
                this.mDateTesting = MDDCalender.SelectionStart;
                this.txtMDDFinalTestingDate.Text = this.mDateTesting.ToString("yyyyMMdd");
                SPSHMDDFinal.ActiveWorksheet.Cells.Clear();
                LTMDDFinals.DownLoadByDay(sqlConnection, this.mDateTesting.ToString("yyyyMMdd"));
                LTMDDFinals.xPopWS(SPSHMDDFinal.Document);
            }
            catch
            {
            }
            sqlConnection.Close();
        }

        /// <summary>
        /// Steps the MDD panel back one day from the shared mDateTesting, clearing the MDD details
        /// sheet before DownLoadByDay and xPopWS reload the main sheet; exceptions are caught with
        /// no message.
        /// </summary>
        private void btnMDDFinalPre_Click(object sender, EventArgs e)
        {

            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SPSHMDDFinalDetails.ActiveWorksheet.Cells.Clear();
                sqlConnection.Open();
                // If another panel set mDateTesting last, this steps back from that date, not from
                // the one shown in the MDD box.
                this.mDateTesting = this.mDateTesting.AddDays(-1.0);
                this.txtMDDFinalTestingDate.Text = this.mDateTesting.ToString("yyyyMMdd");
                LTMDDFinals.DownLoadByDay(sqlConnection, this.mDateTesting.ToString("yyyyMMdd"));
                LTMDDFinals.xPopWS(SPSHMDDFinal.Document);
            }
            catch
            {
            }
            sqlConnection.Close();
        }
    }
}
