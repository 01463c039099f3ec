/*
 * Event handlers for three pairs of master and details worksheets on this form, driven by
 * LTMDDFinals, LTSandGradations and LTConcreteDeliverys. Each click creates its own SqlConnection
 * from GVar.ConnString.CQPrj. Date controls move or set the shared field mDateTesting. They write
 * it as yyyyMMdd into the tab's text box and pass that same string to DownLoadByDay before xPopWS
 * refills the master sheet. Record actions take their key from column 0 of the active or clicked
 * master row, and after each write a DownLoad call and an xPopWS or xPopWSDetails call redraw the
 * sheets. Some handlers show exception messages, while others swallow them in an empty catch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Globalization;

namespace DaldaDex
{
    public partial class frmLabTests : Form
    {
        /// <summary>
        /// Moves the shared mDateTesting forward one day and reloads the LTMDDFinals master sheet
        /// for that day. AddDays handles month and year rollover, so the last day of a month steps
        /// to the first day of the next. The details sheet is cleared first, so it no longer shows
        /// details of a row from the previous day.
        /// </summary>
        private void btnMDDFinalNext_Click(object sender, EventArgs e)
        {
            // A new connection is created on every click. Close on a connection that never opened
            // does not throw.
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SPSHMDDFinalDetails.ActiveWorksheet.Cells.Clear();
                oConn.Open();
                mDateTesting = mDateTesting.AddDays(1);
                // The text box and the DownLoadByDay argument use the same yyyyMMdd format that
                // the double-click handlers below parse back with TryParseExact.
                txtMDDFinalTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTMDDFinals.DownLoadByDay(oConn, mDateTesting.ToString("yyyyMMdd"));
                LTMDDFinals.xPopWS(SPSHMDDFinal.Document);
            }
            catch { }
            oConn.Close();
        }

        /// <summary>
        /// Sends the whole LTMDDFinals master sheet document to xSave. It then refills the sheet
        /// after DownLoadAll, not the per-day DownLoadByDay that the date handlers use. Errors are
        /// shown to the user as the exception message.
        /// </summary>
        private void btnMDDFinalSave_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                oConn.Open();
                LTMDDFinals.xSave(SPSHMDDFinal.Document, oConn);
                LTMDDFinals.DownLoadAll(oConn);
                LTMDDFinals.xPopWS(SPSHMDDFinal.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            oConn.Close();
        }


        /// <summary>
        /// Asks for confirmation, then updates the record keyed by column 0 of the active master
        /// row and redraws the master sheet. Declining returns before anything is cleared or
        /// opened.
        /// </summary>
        private void btnMDDFinalUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                // The details sheet is cleared before the key check, so it ends empty even when
                // the active row has no key.
                SPSHMDDFinalDetails.ActiveWorksheet.Cells.Clear();
                // ActiveCell.RowIndex is zero-based and indexes Rows directly, so the key is the
                // value in column 0 of the row holding the active cell.
                int i = SPSHMDDFinal.ActiveCell.RowIndex;
                // An empty key cell ends the handler here, before Open, so xUpDate is never
                // called.
                if (SPSHMDDFinal.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHMDDFinal.ActiveWorksheet.Rows[i][0].Value.ToString();
                oConn.Open();
                // The argument order is document, connection, key. xDelete and xPrint take the
                // connection first, and xSaveDetails takes the key before the connection.
                LTMDDFinals.xUpDate(SPSHMDDFinal.Document, oConn, sCode);
                LTMDDFinals.DownLoadAll(oConn);
                LTMDDFinals.xPopWS(SPSHMDDFinal.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            oConn.Close();
        }

        /// <summary>
        /// Confirms, opens the connection, then deletes the record keyed by column 0 of the active
        /// row and redraws both sheets. The finally block closes the connection on every path,
        /// including both early returns.
        /// </summary>
        private void btnMDDFinalDelete_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                oConn.Open();
                int i = SPSHMDDFinal.ActiveCell.RowIndex;
                if (SPSHMDDFinal.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHMDDFinal.ActiveWorksheet.Rows[i][0].Value.ToString();
                LTMDDFinals.xDelete(oConn, SPSHMDDFinal.Document, sCode);
                LTMDDFinals.DownLoadAll(oConn);
                LTMDDFinals.xPopWS(SPSHMDDFinal.Document);
                // xPopWSDetails is called with the deleted key, and the details sheet is then
                // cleared. The details sheet therefore ends empty whatever xPopWSDetails wrote.
                LTMDDFinals.xPopWSDetails(SPSHMDDFinalDetails.Document, sCode);
                SPSHMDDFinalDetails.ActiveWorksheet.Cells.Clear();
                // Close runs here and again in finally. A second Close on a closed SqlConnection
                // does nothing.
                oConn.Close();
            }
            catch { }
            finally
            {
                oConn.Close();
            }
        }

        /// <summary>
        /// Saves the details sheet under the key of the active master row, then reloads details and
        /// redraws the details sheet for that key. No confirmation is asked.
        /// </summary>
        private void btnMDDFinalSaveDetails_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                oConn.Open();
                int i = SPSHMDDFinal.ActiveCell.RowIndex;
                if (SPSHMDDFinal.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHMDDFinal.ActiveWorksheet.Rows[i][0].Value.ToString();
                // Shows the key in a modal message box. The save below does not run until the user
                // dismisses it.
                MessageBox.Show(sCode);
                LTMDDFinals.xSaveDetails(SPSHMDDFinalDetails.Document, sCode, oConn);
                // DownLoadDetails for the one key is followed by DownLoadDetailsAll, and
                // xPopWSDetails then gets the same key.
                LTMDDFinals.DownLoadDetails(oConn, sCode);
                LTMDDFinals.DownLoadDetailsAll(oConn);
                LTMDDFinals.xPopWSDetails(SPSHMDDFinalDetails.Document, sCode);
                oConn.Close();
            }
            catch { }
            finally
            {
                oConn.Close();
            }
        }

        /// <summary>
        /// Confirms, then calls DeleteDetails for the key of the active master row, reloads all
        /// details and redraws the details sheet for that key.
        /// </summary>
        private void btnMDDFinalDeleteDetails_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                oConn.Open();
                int i = SPSHMDDFinal.ActiveCell.RowIndex;
                if (SPSHMDDFinal.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHMDDFinal.ActiveWorksheet.Rows[i][0].Value.ToString();
                // DeleteDetails takes only the connection and the key, not a sheet document.
                LTMDDFinals.DeleteDetails(oConn, sCode);
                LTMDDFinals.DownLoadDetailsAll(oConn);
                LTMDDFinals.xPopWSDetails(SPSHMDDFinalDetails.Document, sCode);
                oConn.Close();
            }
            catch { }
            finally
            {
                oConn.Close();
            }
        }

        /// <summary>
        /// Reads the key of the active master row and opens the connection only once a key is
        /// found. It then passes connection, master document and key to xPrint. Failures are
        /// swallowed without a message.
        /// </summary>
        private void btnMDDFinalPrint_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                int i = SPSHMDDFinal.ActiveCell.RowIndex;
                if (SPSHMDDFinal.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHMDDFinal.ActiveWorksheet.Rows[i][0].Value.ToString();
                oConn.Open();
                LTMDDFinals.xPrint(oConn, SPSHMDDFinal.Document, sCode);
            }
            catch { }
            oConn.Close();
        }

        /// <summary>
        /// Closes the whole form, not just this tab. The empty catch hides any exception thrown out
        /// of Close.
        /// </summary>
        private void btnMDDFinalExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Opens the date picker for the sand gradation tab. If the text box holds an exact
        /// yyyyMMdd date under the invariant culture, the calendar is first moved to that date.
        /// Empty text, or eight digits with month 13, fails the parse, and the calendar keeps its
        /// previous selection. The calendar is shown either way.
        /// </summary>
        private void txtSandGradationTestingDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime dtValue;
                if (DateTime.TryParseExact(txtSandGradationTestingDate.Text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue))
                {
                    SandGradationCalender.SetDate(dtValue);
                }

                SandGradationCalender.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Runs when a date is picked. It hides the calendar, stores SelectionStart in mDateTesting
        /// and reloads the LTSandGradations master sheet for that day. Only the start of the
        /// selection is used, so a multi-day range loads just its first day.
        /// </summary>
        private void SandGradationCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                oConn.Open();
                SandGradationCalender.Visible = false;
                // mDateTesting is shared by all three tabs, so a date picked here also becomes the
                // base for the other tabs' previous and next buttons.
                mDateTesting = SandGradationCalender.SelectionStart;
                txtSandGradationTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                // This handler clears the master sheet, while the step buttons clear the details
                // sheet.
                SPSHSandGradation.ActiveWorksheet.Cells.Clear();
                LTSandGradations.DownLoadByDay(oConn, mDateTesting.ToString("yyyyMMdd"));
                LTSandGradations.xPopWS(SPSHSandGradation.Document);
            }
            catch { }
            oConn.Close();
        }

        /// <summary>
        /// Steps the shared date back one day and reloads the sand gradation master sheet. For
        /// example, the first day of a year steps to the last day of the previous year.
        /// </summary>
        private void btnSandGradationPre_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SPSHSandGradationDetails.ActiveWorksheet.Cells.Clear();
                oConn.Open();
                // AddDays(-1) on DateTime.MinValue would throw, and the empty catch would hide
                // that.
                mDateTesting = mDateTesting.AddDays(-1);
                txtSandGradationTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTSandGradations.DownLoadByDay(oConn, mDateTesting.ToString("yyyyMMdd"));
                LTSandGradations.xPopWS(SPSHSandGradation.Document);
            }
            catch { }
            oConn.Close();
        }

        /// <summary>
        /// Same flow as the previous-day handler, but with AddDays(1).
        /// </summary>
        private void btnSandGradationNext_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SPSHSandGradationDetails.ActiveWorksheet.Cells.Clear();
                oConn.Open();
                mDateTesting = mDateTesting.AddDays(1);
                txtSandGradationTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTSandGradations.DownLoadByDay(oConn, mDateTesting.ToString("yyyyMMdd"));
                LTSandGradations.xPopWS(SPSHSandGradation.Document);
            }
            catch { }
            oConn.Close();
        }

        /// <summary>
        /// Saves the whole sand gradation master document, then refills it after DownLoadAll.
        /// Errors are reported as the exception message.
        /// </summary>
        private void btnSandGradationSave_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                oConn.Open();
                LTSandGradations.xSave(SPSHSandGradation.Document, oConn);
                LTSandGradations.DownLoadAll(oConn);
                LTSandGradations.xPopWS(SPSHSandGradation.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            oConn.Close();
        }

        /// <summary>
        /// Loads details for the row under the mouse, not the active cell. GetCellFromPoint maps
        /// the click position in control coordinates to a cell. It returns null when no cell is
        /// there, and that ends the handler. The connection is opened before this hit test, and
        /// finally closes it on the early returns too.
        /// </summary>
        private void SPSHSandGradation_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                oConn.Open();
                var cell = SPSHSandGradation.GetCellFromPoint(new PointF(e.X, e.Y));
                if (cell == null) return;
                int currentRow = cell.RowIndex;
                if (SPSHSandGradation.ActiveWorksheet.Rows[currentRow][0].Value == null) return;
                string sCode = SPSHSandGradation.ActiveWorksheet.Rows[currentRow][0].Value.ToString();
                // The record is fetched by its key and all details are reloaded before the details
                // sheet is drawn for that key.
                LTSandGradations.DownLoadByID(oConn, sCode);
                LTSandGradations.DownLoadDetailsAll(oConn);
                LTSandGradations.xPopWSDetails(SPSHSandGradationDetails.Document, sCode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                oConn.Close();
            }
        }

        /// <summary>
        /// Delete flow for the sand gradation tab, matching the other tabs. It confirms, deletes by
        /// the active row's key, reloads and redraws the master sheet, then leaves the details
        /// sheet cleared.
        /// </summary>
        private void btnSandGradation1Delete_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                oConn.Open();
                int i = SPSHSandGradation.ActiveCell.RowIndex;
                if (SPSHSandGradation.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHSandGradation.ActiveWorksheet.Rows[i][0].Value.ToString();
                LTSandGradations.xDelete(oConn, SPSHSandGradation.Document, sCode);
                LTSandGradations.DownLoadAll(oConn);
                LTSandGradations.xPopWS(SPSHSandGradation.Document);
                LTSandGradations.xPopWSDetails(SPSHSandGradationDetails.Document, sCode);
                SPSHSandGradationDetails.ActiveWorksheet.Cells.Clear();
                oConn.Close();
            }
            catch { }
            finally
            {
                oConn.Close();
            }
        }
        /// <summary>
        /// Confirms, clears the details sheet, then updates the record keyed by the active row. The
        /// connection opens only after a key is found.
        /// </summary>
        private void btnSandGradationUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                SPSHSandGradationDetails.ActiveWorksheet.Cells.Clear();
                int i = SPSHSandGradation.ActiveCell.RowIndex;
                if (SPSHSandGradation.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHSandGradation.ActiveWorksheet.Rows[i][0].Value.ToString();
                oConn.Open();
                LTSandGradations.xUpDate(SPSHSandGradation.Document, oConn, sCode);
                LTSandGradations.DownLoadAll(oConn);
                LTSandGradations.xPopWS(SPSHSandGradation.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            oConn.Close();
        }

        /// <summary>
        /// Saves the details sheet under the active master row's key after showing that key in a
        /// modal box. It then reloads details for the key and for all records, and redraws.
        /// </summary>
        private void btnSandGradationSaveDetails_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                oConn.Open();
                int i = SPSHSandGradation.ActiveCell.RowIndex;
                if (SPSHSandGradation.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHSandGradation.ActiveWorksheet.Rows[i][0].Value.ToString();
                MessageBox.Show(sCode);
                LTSandGradations.xSaveDetails(SPSHSandGradationDetails.Document, sCode, oConn);
                LTSandGradations.DownLoadDetails(oConn, sCode);
                LTSandGradations.DownLoadDetailsAll(oConn);
                LTSandGradations.xPopWSDetails(SPSHSandGradationDetails.Document, sCode);
                oConn.Close();
            }
            catch { }
            finally
            {
                oConn.Close();
            }
        }

        /// <summary>
        /// Confirms, then calls DeleteDetails for the active row's key, reloads all details and
        /// redraws the details sheet.
        /// </summary>
        private void btnSandGradationDeleteDetails_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                oConn.Open();
                int i = SPSHSandGradation.ActiveCell.RowIndex;
                if (SPSHSandGradation.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHSandGradation.ActiveWorksheet.Rows[i][0].Value.ToString();
                LTSandGradations.DeleteDetails(oConn, sCode);
                LTSandGradations.DownLoadDetailsAll(oConn);
                LTSandGradations.xPopWSDetails(SPSHSandGradationDetails.Document, sCode);
                oConn.Close();
            }
            catch { }
            finally
            {
                oConn.Close();
            }
        }

        /// <summary>
        /// Prints the record keyed by the active master row. The connection opens only after the
        /// key check, and errors are swallowed.
        /// </summary>
        private void btnSandGradationPrint_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                int i = SPSHSandGradation.ActiveCell.RowIndex;
                if (SPSHSandGradation.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHSandGradation.ActiveWorksheet.Rows[i][0].Value.ToString();
                oConn.Open();
                LTSandGradations.xPrint(oConn, SPSHSandGradation.Document, sCode);
            }
            catch { }
            oConn.Close();
        }

        /// <summary>
        /// Closes the whole form, with any exception hidden.
        /// </summary>
        private void btnSandGradationExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }


        /// <summary>
        /// Mirrors the sand gradation click: a hit test, then a key from column 0, a fetch by that
        /// key, a reload of all details and a draw of the details sheet. Here the key is read
        /// through a local reference to the active worksheet.
        /// </summary>
        private void SPSHConPourCard_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                oConn.Open();
                var cell = SPSHConPourCard.GetCellFromPoint(new PointF(e.X, e.Y));
                if (cell == null) return;
                int currentRow = cell.RowIndex;
                var sheet = SPSHConPourCard.ActiveWorksheet;
                if (sheet.Rows[currentRow][0].Value == null) return;
                string sCode = sheet.Rows[currentRow][0].Value.ToString();
                LTConcreteDeliverys.DownLoadByID(oConn, sCode);
                LTConcreteDeliverys.DownLoadDetailsAll(oConn);
                LTConcreteDeliverys.xPopWSDetails(SPSHConPourCardDetails.Document, sCode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                oConn.Close();
            }
        }

        /// <summary>
        /// Shows the concrete pour calendar, first moving it to the text box date when that text
        /// parses exactly as yyyyMMdd.
        /// </summary>
        private void txtConPourCardTestingDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime dtValue;
                if (DateTime.TryParseExact(txtConPourCardTestingDate.Text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue))
                {
                    ConcretepourCalender.SetDate(dtValue);
                }

                ConcretepourCalender.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Hides the calendar, sets the shared mDateTesting from SelectionStart and reloads the
        /// concrete pour master sheet for that day.
        /// </summary>
        private void ConcretepourCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                oConn.Open();
                ConcretepourCalender.Visible = false;
                mDateTesting = ConcretepourCalender.SelectionStart;
                txtConPourCardTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                // Unlike the sand gradation picker, this clears the details sheet, not the master
                // sheet, before loading.
                SPSHConPourCardDetails.ActiveWorksheet.Cells.Clear();
                LTConcreteDeliverys.DownLoadByDay(oConn, mDateTesting.ToString("yyyyMMdd"));
                LTConcreteDeliverys.xPopWS(SPSHConPourCard.Document);
            }
            catch { }
            oConn.Close();
        }

        /// <summary>
        /// Steps the shared date back one day, clears the details sheet and reloads the concrete
        /// pour master sheet.
        /// </summary>
        private void btnConPourCardPre_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SPSHConPourCardDetails.ActiveWorksheet.Cells.Clear();
                oConn.Open();
                mDateTesting = mDateTesting.AddDays(-1);
                txtConPourCardTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTConcreteDeliverys.DownLoadByDay(oConn, mDateTesting.ToString("yyyyMMdd"));
                LTConcreteDeliverys.xPopWS(SPSHConPourCard.Document);
            }
            catch { }
            oConn.Close();
        }

        /// <summary>
        /// Steps the shared date forward one day, with the same clearing and reload as the
        /// previous-day handler.
        /// </summary>
        private void btnConPourCardNext_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SPSHConPourCardDetails.ActiveWorksheet.Cells.Clear();
                oConn.Open();
                mDateTesting = mDateTesting.AddDays(1);
                txtConPourCardTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTConcreteDeliverys.DownLoadByDay(oConn, mDateTesting.ToString("yyyyMMdd"));
                LTConcreteDeliverys.xPopWS(SPSHConPourCard.Document);
            }
            catch { }
            oConn.Close();
        }

        /// <summary>
        /// Saves the whole concrete pour master document, then refills it after DownLoadAll. Errors
        /// are shown as the exception message.
        /// </summary>
        private void btnConPourCardSave_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                oConn.Open();
                LTConcreteDeliverys.xSave(SPSHConPourCard.Document, oConn);
                LTConcreteDeliverys.DownLoadAll(oConn);
                LTConcreteDeliverys.xPopWS(SPSHConPourCard.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            oConn.Close();
        }

        /// <summary>
        /// Confirms, clears the details sheet, reads the active row's key, and only then opens the
        /// connection for xUpDate.
        /// </summary>
        private void btnConPourCardUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                SPSHConPourCardDetails.ActiveWorksheet.Cells.Clear();
                int i = SPSHConPourCard.ActiveCell.RowIndex;
                if (SPSHConPourCard.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHConPourCard.ActiveWorksheet.Rows[i][0].Value.ToString();
                oConn.Open();
                LTConcreteDeliverys.xUpDate(SPSHConPourCard.Document, oConn, sCode);
                LTConcreteDeliverys.DownLoadAll(oConn);
                LTConcreteDeliverys.xPopWS(SPSHConPourCard.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            oConn.Close();
        }

        /// <summary>
        /// Confirms, then deletes by the active row's key and reloads the master sheet. The details
        /// sheet is drawn for the deleted key and then cleared.
        /// </summary>
        private void btnConPourCardDelete_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                oConn.Open();
                int i = SPSHConPourCard.ActiveCell.RowIndex;
                if (SPSHConPourCard.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHConPourCard.ActiveWorksheet.Rows[i][0].Value.ToString();
                LTConcreteDeliverys.xDelete(oConn, SPSHConPourCard.Document, sCode);
                LTConcreteDeliverys.DownLoadAll(oConn);
                LTConcreteDeliverys.xPopWS(SPSHConPourCard.Document);
                LTConcreteDeliverys.xPopWSDetails(SPSHConPourCardDetails.Document, sCode);
                SPSHConPourCardDetails.ActiveWorksheet.Cells.Clear();
                oConn.Close();
            }
            catch { }
            finally
            {
                oConn.Close();
            }
        }

        /// <summary>
        /// Shows the key in a modal box, saves the details sheet under that key, then reloads
        /// details for that key and for all records.
        /// </summary>
        private void btnConPourCardSaveDetails_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                oConn.Open();
                int i = SPSHConPourCard.ActiveCell.RowIndex;
                if (SPSHConPourCard.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHConPourCard.ActiveWorksheet.Rows[i][0].Value.ToString();
                MessageBox.Show(sCode);
                LTConcreteDeliverys.xSaveDetails(SPSHConPourCardDetails.Document, sCode, oConn);
                LTConcreteDeliverys.DownLoadDetails(oConn, sCode);
                LTConcreteDeliverys.DownLoadDetailsAll(oConn);
                oConn.Close();
            }
            catch { }
            finally
            {
                oConn.Close();
            }
        }

        /// <summary>
        /// Confirms, then calls DeleteDetails for the active row's key, reloads all details and
        /// redraws the details sheet for that key.
        /// </summary>
        private void btnConPourCardDeleteDetails_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                oConn.Open();
                int i = SPSHConPourCard.ActiveCell.RowIndex;
                if (SPSHConPourCard.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHConPourCard.ActiveWorksheet.Rows[i][0].Value.ToString();
                LTConcreteDeliverys.DeleteDetails(oConn, sCode);
                LTConcreteDeliverys.DownLoadDetailsAll(oConn);
                LTConcreteDeliverys.xPopWSDetails(SPSHConPourCardDetails.Document, sCode);
                oConn.Close();
            }
            catch { }
            finally
            {
                oConn.Close();
            }
        }

        /// <summary>
        /// Prints the record keyed by the active concrete pour row. The connection opens after the
        /// key check, and failures are swallowed.
        /// </summary>
        private void btnConPourCardPrint_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                int i = SPSHConPourCard.ActiveCell.RowIndex;
                if (SPSHConPourCard.ActiveWorksheet.Rows[i][0].Value == null) return;
                string sCode = SPSHConPourCard.ActiveWorksheet.Rows[i][0].Value.ToString();
                oConn.Open();
                LTConcreteDeliverys.xPrint(oConn, SPSHConPourCard.Document, sCode);
            }
            catch { }
            oConn.Close();
        }

    }
}
