/*
 * Backs the sieve analysis, combined FIEI, AVI and aggregate basket tabs of the lab tests form,
 * each made of a master spreadsheet of records and a details spreadsheet for the selected record.
 * Every handler opens its own SqlConnection from CQBClasses.GVar.ConnString.CQPrj, asks the tab's
 * LT* object to write, download or repaint, and closes the connection before returning. A record
 * is identified by the text in the first column of the row under the active cell or the clicked
 * cell. The date handlers all move the one mDateTesting field, kept as yyyyMMdd text in the tab's
 * date box, and reload that day.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Drawing;
using System.Globalization;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Linq;
using static System.Net.Mime.MediaTypeNames;
using static System.Resources.ResXFileRef;

namespace DaldaDex
{
    public partial class frmLabTests : Form
    {

        /*********************LAB*******************/


        private void btnSieveAnalysisDeleteDetails_Click(object sender, EventArgs e)
        {
            // Deletes the detail rows of the record whose key is in the first column of the active
            // row, then reloads and repaints the details sheet so it shows what remains.
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                tmpConn.Open();

                // The record key always comes from the active cell's row, not from the mouse, so
                // the user must first select a row in the master sheet.
                int tmpCurrentRow = SPSHSieveAnalysis.ActiveCell.RowIndex;
                if (SPSHSieveAnalysis.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHSieveAnalysis.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();

                // The delete runs first and the reload and repaint follow on the same open
                // connection, so the details sheet is rebuilt after the delete instead of still
                // showing the deleted rows.
                LTSieveAnlysiss.DeleteDetails(tmpConn, tmpCurrentCellReferenceStyle);
                LTSieveAnlysiss.DownLoadDetailsAll(tmpConn);
                // The size text defaults to "10" and becomes "20" only when rdbAgg20mm is checked;
                // for example, with the 20mm option selected, xPopWSDetails receives "20".
                string tmpNums = "10";
                if (rdbAgg20mm.Checked)
                {
                    tmpNums = "20";
                }
                LTSieveAnlysiss.xPopWSDetails(SPSHSieveAnalysisDetails.Document, tmpCurrentCellReferenceStyle, tmpNums);
                // The finally block closes the connection again; a second Close on a SqlConnection
                // has no effect, so early returns and exceptions still leave it closed.
                tmpConn.Close();
            }
            catch
            { }
            finally
            {
                tmpConn.Close();
            }
        }

        /// <summary>
        /// Prints the selected sieve analysis record; any exception ends the handler without a
        /// message.
        /// </summary>
        private void btnSieveAnalysisPrint_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // The key is read before Open, so a row with a null first cell returns without
                // opening a connection and the trailing Close is not needed on that path.
                int tmpCurrentRow = SPSHSieveAnalysis.ActiveCell.RowIndex;
                if (SPSHSieveAnalysis.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHSieveAnalysis.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();


                tmpConn.Open();
                string tmpNums = "10";
                if (rdbAgg20mm.Checked)
                {
                    tmpNums = "20";
                }
                // The record's details are downloaded first and printing follows, with the same
                // key and size text that the delete handler uses.
                LTSieveAnlysiss.DownLoadDetails(tmpConn, tmpCurrentCellReferenceStyle);
                LTSieveAnlysiss.xPrint(tmpConn, SPSHSieveAnalysis.Document, tmpCurrentCellReferenceStyle, tmpNums);
            }
            catch { }
            tmpConn.Close();
        }

        /// <summary>
        /// Closes the whole form, not only the current tab.
        /// </summary>
        private void btnSieveAnalysisExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Opens the sieve calendar, preselected to the date in the text box when that text is a
        /// valid yyyyMMdd value.
        /// </summary>
        private void txtSieveAnalysisDateofTesting_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // ParseExact with the invariant culture accepts only eight digits in
                // year-month-day order; text with separators, an empty box or an impossible day
                // fails, and the calendar keeps its previous selection.
                if (DateTime.TryParseExact(txtSieveAnalysisDateofTesting.Text,
                                        "yyyyMMdd",
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        System.Globalization.DateTimeStyles.None,
                                        out DateTime parsedDate))

                {
                    CalSieveAnalysis.SetDate(parsedDate);
                }

                // The calendar is shown even when parsing fails; this handler never changes
                // mDateTesting, only a date choice in the calendar does.
                CalSieveAnalysis.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps the sieve analysis view back one day and reloads the master sheet for that day.
        /// </summary>
        private void btnSieveAnalysisPre_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // The details sheet is cleared first so rows of the previously selected record do
                // not stay visible beside a different day's list.
                SPSHSieveAnalysisDetails.ActiveWorksheet.Cells.Clear();
                tmpConn.Open();
                // mDateTesting is the same field the FIEI and AVI handlers step, so this starts
                // from whatever date was last set on any of those tabs; AddDays carries across
                // month and year ends.
                mDateTesting = mDateTesting.AddDays(-1);
                txtSieveAnalysisDateofTesting.Text = mDateTesting.ToString("yyyyMMdd");
                // The text box and the download use the same yyyyMMdd string, so the box always
                // names the day that was loaded.
                LTSieveAnlysiss.DownLoadByDay(tmpConn, mDateTesting.ToString("yyyyMMdd"));
                LTSieveAnlysiss.xPopWS(SPSHSieveAnalysis.Document);
            }
            catch { }
            tmpConn.Close();
        }

        /// <summary>
        /// Mirror of the previous-day handler, one day forward.
        /// </summary>
        private void btnSieveAnalysisNext_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SPSHSieveAnalysisDetails.ActiveWorksheet.Cells.Clear();
                tmpConn.Open();
                mDateTesting = mDateTesting.AddDays(1);
                txtSieveAnalysisDateofTesting.Text = mDateTesting.ToString("yyyyMMdd");
                LTSieveAnlysiss.DownLoadByDay(tmpConn, mDateTesting.ToString("yyyyMMdd"));
                LTSieveAnlysiss.xPopWS(SPSHSieveAnalysis.Document);
            }
            catch { }
            tmpConn.Close();
        }

        /// <summary>
        /// Applies a date picked in the sieve calendar: hides the calendar, stores the date in the
        /// shared field, clears details and loads that day.
        /// </summary>
        private void SieveAnalysisCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                tmpConn.Open();
                CalSieveAnalysis.Visible = false;
                // SelectionStart is used, so if a range is selected only its first day is loaded.
                mDateTesting = CalSieveAnalysis.SelectionStart;
                txtSieveAnalysisDateofTesting.Text = mDateTesting.ToString("yyyyMMdd");
                SPSHSieveAnalysisDetails.ActiveWorksheet.Cells.Clear();

                LTSieveAnlysiss.DownLoadByDay(tmpConn, mDateTesting.ToString("yyyyMMdd"));
                LTSieveAnlysiss.xPopWS(SPSHSieveAnalysis.Document);
            }
            catch { }

            tmpConn.Close();
        }




        /*********************LAB*******************/


        private void SPSHCombinedFIEI_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking in the combined FIEI master sheet loads and shows the details of the record
            // in the clicked row.
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                tmpConn.Open();
                // The mouse position is converted to a cell; clicks outside any cell give null and
                // end the handler, with the finally block closing the connection already opened.
                Cell clickedCell = SPSHCombinedFIEI.GetCellFromPoint(new PointF(e.X, e.Y));
                if (clickedCell == null) { return; }

                // This uses the clicked cell's row rather than ActiveCell, so the details follow
                // the mouse even before the selection moves.
                int tmpCurrentRow = clickedCell.RowIndex;

                Worksheet workSheet = SPSHCombinedFIEI.ActiveWorksheet;
                if (workSheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = workSheet.Rows[tmpCurrentRow][0].Value.ToString();
                // The record is downloaded by key, then all details, and only then is the details
                // sheet painted for that key; painting first would show data from an earlier
                // download.
                LTFIEIFinals.DownLoadByID(tmpConn, tmpCurrentCellReferenceStyle);

                LTFIEIFinals.DownLoadDetailsAll(tmpConn);
                LTFIEIFinals.xPopWSDetails(SPSHCombinedFIEIDetails.Document, tmpCurrentCellReferenceStyle);
            }
            catch (Exception ex)
            {
                // Unlike the empty catches elsewhere, errors here are shown to the user as the
                // exception text.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                tmpConn.Close();
            }
        }

        /// <summary>
        /// Writes the whole combined FIEI master sheet through xSave, then reloads and repaints it.
        /// </summary>
        private void btnCombinedFIEISave_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                tmpConn.Open();

                LTFIEIFinals.xSave(SPSHCombinedFIEI.Document, tmpConn);
                // The reload uses DownLoadAll rather than DownLoadByDay, unlike the date
                // navigation handlers.
                LTFIEIFinals.DownLoadAll(tmpConn);
                LTFIEIFinals.xPopWS(SPSHCombinedFIEI.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            tmpConn.Close();
        }

        /// <summary>
        /// Saves the details sheet under the key of the active master row, then reloads and
        /// repaints the details.
        /// </summary>
        private void btnCombinedFIEISaveDetails_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                tmpConn.Open();
                int tmpCurrentRow = SPSHCombinedFIEI.ActiveCell.RowIndex;
                if (SPSHCombinedFIEI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHCombinedFIEI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();
                // The key is shown in a modal box, so the save waits until the user dismisses it.
                MessageBox.Show(tmpCurrentCellReferenceStyle);
                LTFIEIFinals.xSaveDetails(SPSHCombinedFIEIDetails.Document, tmpCurrentCellReferenceStyle, tmpConn);

                // Details for this key are downloaded, then all details, before xPopWSDetails
                // repaints; the same key ties the save, the downloads and the repaint together.
                LTFIEIFinals.DownLoadDetails(tmpConn, tmpCurrentCellReferenceStyle);
                LTFIEIFinals.DownLoadDetailsAll(tmpConn);
                LTFIEIFinals.xPopWSDetails(SPSHCombinedFIEIDetails.Document, tmpCurrentCellReferenceStyle);
                tmpConn.Close();
            }
            catch { }
            finally
            {
                tmpConn.Close();
            }
        }

        /// <summary>
        /// After confirmation, updates the active master row through xUpDate and repaints the
        /// master sheet.
        /// </summary>
        private void btnCombinedFIEIUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                // The key is read before Open, so answering No or selecting a row with a null
                // first cell returns without opening a connection.
                int tmpCurrentRow = SPSHCombinedFIEI.ActiveCell.RowIndex;
                if (SPSHCombinedFIEI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHCombinedFIEI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();

                tmpConn.Open();

                // The whole master document is passed along with the key, so xUpDate receives both
                // the sheet and the record to change.
                LTFIEIFinals.xUpDate(SPSHCombinedFIEI.Document, tmpConn, tmpCurrentCellReferenceStyle);

                LTFIEIFinals.DownLoadAll(tmpConn);
                LTFIEIFinals.xPopWS(SPSHCombinedFIEI.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            tmpConn.Close();
        }

        /// <summary>
        /// Deletes the active master record after confirmation and refreshes both sheets.
        /// </summary>
        private void btnCombinedFIEIDelete_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                tmpConn.Open();

                int tmpCurrentRow = SPSHCombinedFIEI.ActiveCell.RowIndex;
                if (SPSHCombinedFIEI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHCombinedFIEI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();

                // The delete is followed by a full master reload and repaint, then a details
                // repaint for the deleted key.
                LTFIEIFinals.xDelete(tmpConn, SPSHCombinedFIEI.Document, tmpCurrentCellReferenceStyle);
                LTFIEIFinals.DownLoadAll(tmpConn);
                LTFIEIFinals.xPopWS(SPSHCombinedFIEI.Document);
                LTFIEIFinals.xPopWSDetails(SPSHCombinedFIEIDetails.Document, tmpCurrentCellReferenceStyle);
                // Clearing runs last, so the details sheet always ends empty whatever the repaint
                // above wrote into it.
                SPSHCombinedFIEIDetails.ActiveWorksheet.Cells.Clear();
                tmpConn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                tmpConn.Close();
            }
        }

        /// <summary>
        /// Deletes only the detail rows of the active master record after confirmation; the master
        /// record stays.
        /// </summary>
        private void btnCombinedFIEIDeleteDetails_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                tmpConn.Open();

                int tmpCurrentRow = SPSHCombinedFIEI.ActiveCell.RowIndex;
                if (SPSHCombinedFIEI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHCombinedFIEI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();
                LTFIEIFinals.DeleteDetails(tmpConn, tmpCurrentCellReferenceStyle);
                // Reload comes before repaint so the details sheet is rebuilt after the delete.
                LTFIEIFinals.DownLoadDetailsAll(tmpConn);
                LTFIEIFinals.xPopWSDetails(SPSHCombinedFIEIDetails.Document, tmpCurrentCellReferenceStyle);
                tmpConn.Close();
            }
            catch { }
            finally
            {
                tmpConn.Close();
            }
        }

        /// <summary>
        /// Prints the active combined FIEI record; unlike the sieve print, no detail download and
        /// no size text are passed.
        /// </summary>
        private void btnCombinedFIEIPrint_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                int tmpCurrentRow = SPSHCombinedFIEI.ActiveCell.RowIndex;
                if (SPSHCombinedFIEI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHCombinedFIEI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();
                tmpConn.Open();
                // Errors from printing are swallowed by the empty catch, and the trailing Close
                // still runs.
                LTFIEIFinals.xPrint(tmpConn, SPSHCombinedFIEI.Document, tmpCurrentCellReferenceStyle);
            }
            catch { }
            tmpConn.Close();
        }

        /// <summary>
        /// Closes the whole form.
        /// </summary>
        private void btnCombinedFIEIExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Steps the combined FIEI view back one day through the shared mDateTesting field and
        /// reloads that day's master sheet.
        /// </summary>
        private void btnCombinedFIEIPre_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SPSHCombinedFIEIDetails.ActiveWorksheet.Cells.Clear();
                tmpConn.Open();
                // Shared with the sieve and AVI tabs, so the step starts from the last date set on
                // any of them.
                mDateTesting = mDateTesting.AddDays(-1);
                txtCombinedFIEITestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTFIEIFinals.DownLoadByDay(tmpConn, mDateTesting.ToString("yyyyMMdd"));
                LTFIEIFinals.xPopWS(SPSHCombinedFIEI.Document);
            }
            catch { }
            tmpConn.Close();
        }

        /// <summary>
        /// Opens the FIEI calendar, preselected to the text box date when it parses as yyyyMMdd.
        /// </summary>
        private void txtCombinedFIEITestingDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (DateTime.TryParseExact(txtCombinedFIEITestingDate.Text,
                                        "yyyyMMdd",
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        System.Globalization.DateTimeStyles.None,
                                        out DateTime parsedDate))

                {
                    // Only a successful parse moves the calendar; otherwise it keeps its previous
                    // selection.
                    ComEIFICalender.SetDate(parsedDate);
                }

                ComEIFICalender.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps the combined FIEI view forward one day, clearing details first.
        /// </summary>
        private void btnCombinedFIEINext_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SPSHCombinedFIEIDetails.ActiveWorksheet.Cells.Clear();
                tmpConn.Open();
                mDateTesting = mDateTesting.AddDays(1);
                txtCombinedFIEITestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTFIEIFinals.DownLoadByDay(tmpConn, mDateTesting.ToString("yyyyMMdd"));
                LTFIEIFinals.xPopWS(SPSHCombinedFIEI.Document);
            }
            catch { }
            tmpConn.Close();
        }

        /// <summary>
        /// Applies a date picked in the FIEI calendar: hides it, stores the range start in
        /// mDateTesting, clears details and loads that day.
        /// </summary>
        private void ComEIFICalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                tmpConn.Open();
                ComEIFICalender.Visible = false;
                // Only the start of a selected range is used.
                mDateTesting = ComEIFICalender.SelectionStart;
                txtCombinedFIEITestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                SPSHCombinedFIEIDetails.ActiveWorksheet.Cells.Clear();

                LTFIEIFinals.DownLoadByDay(tmpConn, mDateTesting.ToString("yyyyMMdd"));
                LTFIEIFinals.xPopWS(SPSHCombinedFIEI.Document);
            }
            catch { }

            tmpConn.Close();
        }


        /// <summary>
        /// Clicking in the AVI master sheet loads and shows the clicked record's details, in the
        /// same order as the FIEI click handler.
        /// </summary>
        private void SPSHAVI_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                tmpConn.Open();
                Cell clickedCell = SPSHAVI.GetCellFromPoint(new PointF(e.X, e.Y));
                // A click outside any cell returns here; the finally block closes the connection
                // opened above.
                if (clickedCell == null) { return; }

                int tmpCurrentRow = clickedCell.RowIndex;

                Worksheet workSheet = SPSHAVI.ActiveWorksheet;
                if (workSheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = workSheet.Rows[tmpCurrentRow][0].Value.ToString();
                // Download by key, then all details, then repaint; the repaint must come last.
                LTAIVFinals.DownLoadByID(tmpConn, tmpCurrentCellReferenceStyle);

                LTAIVFinals.DownLoadDetailsAll(tmpConn);
                LTAIVFinals.xPopWSDetails(SPSHAVIDetails.Document, tmpCurrentCellReferenceStyle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                tmpConn.Close();
            }
        }

        /// <summary>
        /// Writes the whole AVI master sheet, then reloads with DownLoadAll and repaints.
        /// </summary>
        private void btnAVISave_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                tmpConn.Open();

                LTAIVFinals.xSave(SPSHAVI.Document, tmpConn);
                LTAIVFinals.DownLoadAll(tmpConn);
                LTAIVFinals.xPopWS(SPSHAVI.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            tmpConn.Close();
        }

        /// <summary>
        /// Saves the AVI details sheet under the key of the active master row and refreshes it.
        /// </summary>
        private void btnAVISaveDetails_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                tmpConn.Open();
                int tmpCurrentRow = SPSHAVI.ActiveCell.RowIndex;
                if (SPSHAVI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHAVI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();
                // The modal message with the key must be dismissed before the save proceeds.
                MessageBox.Show(tmpCurrentCellReferenceStyle);
                LTAIVFinals.xSaveDetails(SPSHAVIDetails.Document, tmpCurrentCellReferenceStyle, tmpConn);

                // The downloads after the write come before the repaint, so the details sheet is
                // rebuilt after the save.
                LTAIVFinals.DownLoadDetails(tmpConn, tmpCurrentCellReferenceStyle);
                LTAIVFinals.DownLoadDetailsAll(tmpConn);
                LTAIVFinals.xPopWSDetails(SPSHAVIDetails.Document, tmpCurrentCellReferenceStyle);
                tmpConn.Close();
            }
            catch { }
            finally
            {
                tmpConn.Close();
            }
        }

        /// <summary>
        /// Applies a date picked in the AVI calendar and loads that day into the AVI master sheet.
        /// </summary>
        private void AVICalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                tmpConn.Open();
                AVICalender.Visible = false;
                // The shared mDateTesting field changes here too, so the sieve and FIEI step
                // buttons continue from this date.
                mDateTesting = AVICalender.SelectionStart;
                txtAVITestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                SPSHAVIDetails.ActiveWorksheet.Cells.Clear();

                LTAIVFinals.DownLoadByDay(tmpConn, mDateTesting.ToString("yyyyMMdd"));
                LTAIVFinals.xPopWS(SPSHAVI.Document);
            }
            catch { }

            tmpConn.Close();
        }

        /// <summary>
        /// Steps the AVI view back one day and reloads that day.
        /// </summary>
        private void btnAVIPre_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SPSHAVIDetails.ActiveWorksheet.Cells.Clear();
                tmpConn.Open();
                mDateTesting = mDateTesting.AddDays(-1);
                txtAVITestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTAIVFinals.DownLoadByDay(tmpConn, mDateTesting.ToString("yyyyMMdd"));
                LTAIVFinals.xPopWS(SPSHAVI.Document);
            }
            catch { }
            tmpConn.Close();
        }

        /// <summary>
        /// Steps the AVI view forward one day and reloads that day.
        /// </summary>
        private void btnAVINext_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SPSHAVIDetails.ActiveWorksheet.Cells.Clear();
                tmpConn.Open();
                mDateTesting = mDateTesting.AddDays(1);
                txtAVITestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTAIVFinals.DownLoadByDay(tmpConn, mDateTesting.ToString("yyyyMMdd"));
                LTAIVFinals.xPopWS(SPSHAVI.Document);
            }
            catch { }
            tmpConn.Close();
        }

        /// <summary>
        /// After confirmation, updates the active AVI row and repaints the master sheet.
        /// </summary>
        private void btnAVIUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                // The details sheet is cleared before the key check, so it is emptied even when
                // the handler then returns on a null key.
                SPSHAVIDetails.ActiveWorksheet.Cells.Clear();

                int tmpCurrentRow = SPSHAVI.ActiveCell.RowIndex;
                if (SPSHAVI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHAVI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();

                // Open comes after the key check, so the early returns never leave a connection
                // open.
                tmpConn.Open();

                LTAIVFinals.xUpDate(SPSHAVI.Document, tmpConn, tmpCurrentCellReferenceStyle);

                LTAIVFinals.DownLoadAll(tmpConn);
                LTAIVFinals.xPopWS(SPSHAVI.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            tmpConn.Close();
        }

        /// <summary>
        /// Deletes the active AVI record after confirmation and refreshes both sheets; errors are
        /// swallowed.
        /// </summary>
        private void btnAVIDelete_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                tmpConn.Open();

                int tmpCurrentRow = SPSHAVI.ActiveCell.RowIndex;
                if (SPSHAVI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHAVI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();

                // Master delete, full master reload and repaint, then a details repaint for the
                // deleted key.
                LTAIVFinals.xDelete(tmpConn, SPSHAVI.Document, tmpCurrentCellReferenceStyle);
                LTAIVFinals.DownLoadAll(tmpConn);
                LTAIVFinals.xPopWS(SPSHAVI.Document);
                LTAIVFinals.xPopWSDetails(SPSHAVIDetails.Document, tmpCurrentCellReferenceStyle);
                // Clearing last leaves the details sheet always empty after a delete.
                SPSHAVIDetails.ActiveWorksheet.Cells.Clear();
                tmpConn.Close();
            }
            catch { }
            finally
            {
                tmpConn.Close();
            }
        }

        /// <summary>
        /// Deletes only the detail rows of the active AVI record, then reloads and repaints the
        /// details.
        /// </summary>
        private void btnAVIDeleteDetails_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                tmpConn.Open();

                int tmpCurrentRow = SPSHAVI.ActiveCell.RowIndex;
                if (SPSHAVI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHAVI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();
                LTAIVFinals.DeleteDetails(tmpConn, tmpCurrentCellReferenceStyle);
                LTAIVFinals.DownLoadDetailsAll(tmpConn);
                LTAIVFinals.xPopWSDetails(SPSHAVIDetails.Document, tmpCurrentCellReferenceStyle);
                tmpConn.Close();
            }
            catch { }
            finally
            {
                tmpConn.Close();
            }
        }

        /// <summary>
        /// Prints the active AVI record; the key is read before the connection is opened.
        /// </summary>
        private void btnAVIPrint_Click(object sender, EventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                int tmpCurrentRow = SPSHAVI.ActiveCell.RowIndex;
                if (SPSHAVI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = SPSHAVI.ActiveWorksheet.Rows[tmpCurrentRow][0].Value.ToString();
                tmpConn.Open();
                LTAIVFinals.xPrint(tmpConn, SPSHAVI.Document, tmpCurrentCellReferenceStyle);
            }
            catch { }
            tmpConn.Close();
        }

        /// <summary>
        /// Closes the whole form.
        /// </summary>
        private void btnAVIExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }



        /// <summary>
        /// Clicking in the aggregate basket master sheet loads and shows the details of the clicked
        /// row's record.
        /// </summary>
        private void SPSHAggBasketMethod_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection tmpConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                tmpConn.Open();
                Cell clickedCell = SPSHAggBasketMethod.GetCellFromPoint(new PointF(e.X, e.Y));
                // A click outside the cells ends here, with the finally block closing the
                // connection.
                if (clickedCell == null) { return; }

                int tmpCurrentRow = clickedCell.RowIndex;

                Worksheet workSheet = SPSHAggBasketMethod.ActiveWorksheet;
                if (workSheet.Rows[tmpCurrentRow][0].Value == null)
                {
                    return;
                }
                string tmpCurrentCellReferenceStyle = workSheet.Rows[tmpCurrentRow][0].Value.ToString();
                // Download by key, then all details, then repaint the details sheet for that key.
                LTAggBasketMethods.DownLoadByID(tmpConn, tmpCurrentCellReferenceStyle);

                LTAggBasketMethods.DownLoadDetailsAll(tmpConn);
                LTAggBasketMethods.xPopWSDetails(SPSHAggBasketMethodDetails.Document, tmpCurrentCellReferenceStyle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                tmpConn.Close();
            }
        }

        /// <summary>
        /// Opens the aggregate basket calendar, preselected to the text box date when it parses as
        /// yyyyMMdd.
        /// </summary>
        private void txtAggBasketMethoadTestingDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (DateTime.TryParseExact(txtAggBasketMethoadTestingDate.Text,
                                        "yyyyMMdd",
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        System.Globalization.DateTimeStyles.None,
                                        out DateTime parsedDate))

                {
                    AggBasketCalender.SetDate(parsedDate);
                }

                // The calendar is shown even if parsing fails; mDateTesting is not changed here.
                AggBasketCalender.Visible = true;
            }
            catch
            {
            }
        }
    }
}
