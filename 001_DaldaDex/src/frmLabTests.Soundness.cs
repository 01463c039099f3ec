/*
 * Runs the cement soundness tab of the lab tests form. A master spreadsheet lists soundness tests,
 * and a details spreadsheet shows the rows for the test picked in the master. Each handler makes
 * its own SQL connection, calls LTSoundnessofCements to download or write data, and then fills the
 * worksheets from what was downloaded. The test ID comes from column 0 of the clicked or active
 * master row, and an empty cell there ends the action. The field mDateTesting holds the day in
 * view, and its yyyyMMdd text is both shown in txtsoundnessTestingDate and sent as the day key.
 */
using System;

using System.Drawing;

using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class frmLabTests : Form
    {
        #region CEMENT SOUNDNESSS

        /// <summary>
        /// Closes the form; any exception raised while closing is swallowed.
        /// </summary>
        private void btnConPourCardExit_Click(object sender, EventArgs e)
        {
            try { this.Close(); } catch { }
        }
        /// <summary>
        /// Clicking a master row loads that test: first its own record by ID, then every detail
        /// row, and only then are the details written to the details sheet for this TID.
        /// </summary>
        private void SPSHSoundnessofCement_MouseClick(object sender, MouseEventArgs e)
        {
            var con = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                con.Open();

                // Turns the mouse position into a worksheet cell; null means the point hit no
                // cell, and nothing is loaded.
                Cell c1 = SPSHSoundnessofCement.GetCellFromPoint(new PointF(e.X, e.Y));

                if (c1 == null) { return; }
                int rowIndex = c1.RowIndex; //get current Row Number
                var w = SPSHSoundnessofCement.ActiveWorksheet;

                // Column 0 of a master row holds the test ID, so an empty cell marks a blank row
                // and no download is made.
                if ((w.Rows[rowIndex][0].Value == null)) { return; }

                string TID = w.Rows[rowIndex][0].Value.ToString();

                LTSoundnessofCements.DownLoadByID(con, TID);
                LTSoundnessofCements.DownLoadDetailsAll(con);

               LTSoundnessofCements.xPopWSDetails(SPSHSoundnessofCementDetails.Document, TID);

            }
            catch (Exception myerror)
            {
                MessageBox.Show(myerror.Message);
            }
            finally
            {
                // Also runs on the early returns above, so the connection opened first is closed
                // even when the click misses a row.
                con.Close();
            }
        }
        /// <summary>
        /// Opens the calendar on the date in the text box when that text parses as yyyyMMdd; text
        /// in any other form leaves the calendar on its current date.
        /// </summary>
        private void txtsoundnessTestingDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (DateTime.TryParseExact(txtsoundnessTestingDate.Text, "yyyyMMdd",
                                                      System.Globalization.CultureInfo.InvariantCulture,
                                                      System.Globalization.DateTimeStyles.None, out DateTime dateTime))
                {
                    SoundnessCalender.SetDate(dateTime);
                }

                SoundnessCalender.Visible = true;
            }
            catch
            { }
        }
        /// <summary>
        /// Picking a day hides the calendar, stores the day in mDateTesting and reloads the master
        /// sheet with that day's tests; errors are swallowed.
        /// </summary>
        private void SoundnessCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            var con = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                con.Open();

                SoundnessCalender.Visible = false;
                mDateTesting = SoundnessCalender.SelectionStart;

                txtsoundnessTestingDate.Text = mDateTesting.ToString("yyyyMMdd");

                // The details sheet is emptied because the test it showed may not belong to the
                // new day.
                SPSHSoundnessofCementDetails.ActiveWorksheet.Cells.Clear();
                LTSoundnessofCements.DownLoadByDay(con, mDateTesting.ToString("yyyyMMdd"));
                LTSoundnessofCements.xPopWS(SPSHSoundnessofCement.Document);
            }
            catch  {   }
            // Sits outside the try, so it runs after a swallowed error too.
            con.Close();
        }
        /// <summary>
        /// Steps the view back one day; mDateTesting and the text box change before the query runs,
        /// so they show the new day even if the download fails.
        /// </summary>
        private void btnSoundnessPre_Click(object sender, EventArgs e)
        {
            var con = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SPSHSoundnessofCementDetails.ActiveWorksheet.Cells.Clear();
                con.Open();

                // AddDays handles month and year boundaries, so the first of a month steps back to
                // the last day of the month before.
                mDateTesting = mDateTesting.AddDays(-1);
                txtsoundnessTestingDate.Text = mDateTesting.ToString("yyyyMMdd");

                LTSoundnessofCements.DownLoadByDay(con, mDateTesting.ToString("yyyyMMdd"));
                LTSoundnessofCements.xPopWS(SPSHSoundnessofCement.Document);

            }
            catch { }

            con.Close();
        }
        /// <summary>
        /// Steps the view forward one day, in the same order as the previous-day button.
        /// </summary>
        private void btnSoundnessNext_Click(object sender, EventArgs e)
        {
            var con = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SPSHSoundnessofCementDetails.ActiveWorksheet.Cells.Clear();
                con.Open();

                mDateTesting = mDateTesting.AddDays(1);
                txtsoundnessTestingDate.Text = mDateTesting.ToString("yyyyMMdd");

                LTSoundnessofCements.DownLoadByDay(con, mDateTesting.ToString("yyyyMMdd"));
                LTSoundnessofCements.xPopWS(SPSHSoundnessofCement.Document);

            }
            catch { }

            con.Close();
        }
        /// <summary>
        /// Writes the master sheet to the database, then downloads every test, not only those of
        /// mDateTesting, and refills the master sheet with them.
        /// </summary>
        private void btnSoundnessSave_Click(object sender, EventArgs e)
        {
            var con = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                con.Open();

                LTSoundnessofCements.xSave(SPSHSoundnessofCement.Document, con);

                LTSoundnessofCements.DownLoadAll(con);
                LTSoundnessofCements.xPopWS(SPSHSoundnessofCement.Document);
            }
            catch (Exception myerror) { MessageBox.Show(myerror.Message); }
            con.Close();
        }
        /// <summary>
        /// Updates the test in the active master row after a Yes confirmation; a No returns before
        /// anything changes.
        /// </summary>
        private void btnSoundnessUpdate_Click(object sender, EventArgs e)
        {
            var con = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }

                // The details sheet is cleared before the row check, so it is left blank even when
                // the active row is empty.
                SPSHSoundnessofCementDetails.ActiveWorksheet.Cells.Clear();
                int rowIndex = SPSHSoundnessofCement.ActiveCell.RowIndex;
                var w = SPSHSoundnessofCement.ActiveWorksheet;

                if (((w.Rows[rowIndex][0].Value == null))) { return; }

                string TID = w.Rows[rowIndex][0].Value.ToString();

                // Opened only after the row check; an early return calls Close on a connection
                // that was never opened, which SqlConnection allows.
                con.Open();

                LTSoundnessofCements.xUpDate(SPSHSoundnessofCement.Document, con, TID);

                LTSoundnessofCements.DownLoadAll(con);
                LTSoundnessofCements.xPopWS(SPSHSoundnessofCement.Document);

            }
            catch (Exception myerror) { MessageBox.Show(myerror.Message); }
            con.Close();
        }
        /// <summary>
        /// Deletes the test in the active row after confirmation, then reloads every test into the
        /// master sheet.
        /// </summary>
        private void btnSoundnessDelete_Click(object sender, EventArgs e)
        {
            var con = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }

                con.Open();

                int rowIndex = SPSHSoundnessofCement.ActiveCell.RowIndex;
                var w = SPSHSoundnessofCement.ActiveWorksheet;

                if (((w.Rows[rowIndex][0].Value == null))) { return; }

                string TID = w.Rows[rowIndex][0].Value.ToString();

                LTSoundnessofCements.xDelete(con, SPSHSoundnessofCement.Document, TID);

                LTSoundnessofCements.DownLoadAll(con);
                LTSoundnessofCements.xPopWS(SPSHSoundnessofCement.Document);
                LTSoundnessofCements.xPopWSDetails(SPSHSoundnessofCementDetails.Document, TID);

                // Empties what xPopWSDetails just wrote, so the details sheet ends blank after a
                // delete.
                SPSHSoundnessofCementDetails.ActiveWorksheet.Cells.Clear();

                con.Close();
            }
            catch { }
            finally
            {
                // Closing a second time after the close in the try has no further effect on an
                // SqlConnection.
                con.Close();
            }
        }
        /// <summary>
        /// Saves the details sheet under the test ID of the active master row, shows that ID first,
        /// then downloads that test's details and all details without refilling either sheet.
        /// </summary>
        private void btnSoundnessSaveDetails_Click(object sender, EventArgs e)
        {
            var con = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                con.Open();

                int rowIndex = SPSHSoundnessofCement.ActiveCell.RowIndex;
                var w = SPSHSoundnessofCement.ActiveWorksheet;

                if (((w.Rows[rowIndex][0].Value == null))) { return; }

                string TID = w.Rows[rowIndex][0].Value.ToString();

                MessageBox.Show(TID);

                LTSoundnessofCements.xSaveDetails(SPSHSoundnessofCementDetails.Document, TID, con);
                LTSoundnessofCements.DownLoadDetails(con, TID);
                LTSoundnessofCements.DownLoadDetailsAll(con);

                con.Close();

            }
            catch (Exception myerror) { MessageBox.Show(myerror.Message); }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Removes the details of the active row's test after confirmation, then downloads all
        /// details and refills the details sheet for that ID.
        /// </summary>
        private void btnSoundnessDeleteDetails_Click(object sender, EventArgs e)
        {
            var con = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }

                con.Open();

                int rowIndex = SPSHSoundnessofCement.ActiveCell.RowIndex;
                var w = SPSHSoundnessofCement.ActiveWorksheet;


                if (((w.Rows[rowIndex][0].Value == null))) { return; }

                string TID = w.Rows[rowIndex][0].Value.ToString();

                LTSoundnessofCements.DeleteDetails(con, TID);

                LTSoundnessofCements.DownLoadDetailsAll(con);
                LTSoundnessofCements.xPopWSDetails(SPSHSoundnessofCementDetails.Document, TID);

                con.Close();

            }
            catch { }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Prints the test in the active master row; the connection opens only once a non-empty ID
        /// is found, and errors are swallowed.
        /// </summary>
        private void btnSoundnessPrint_Click(object sender, EventArgs e)
        {
            var con = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                int rowIndex = SPSHSoundnessofCement.ActiveCell.RowIndex;
                var w = SPSHSoundnessofCement.ActiveWorksheet;

                if (((w.Rows[rowIndex][0].Value == null))) { return; }

                string TID = w.Rows[rowIndex][0].Value.ToString();

                con.Open();

                LTSoundnessofCements.xPrint(con, SPSHSoundnessofCement.Document, TID);
                                  
            }
            catch { }
            con.Close();
        }
        private void btnSoundnessExit_Click(object sender, EventArgs e)
        {
            try { this.Close(); } catch { }
        }
        #endregion

        #region AVI TEST CERTIFICATE
        /// <summary>
        /// Opens the AVI calendar on the date in txtAVITestingDate when it parses as yyyyMMdd,
        /// otherwise on its current date.
        /// </summary>
        private void txtAVITestingDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (DateTime.TryParseExact(txtAVITestingDate.Text, "yyyyMMdd",
                                                       System.Globalization.CultureInfo.InvariantCulture,
                                                       System.Globalization.DateTimeStyles.None, out DateTime dateTime))
                {
                    AVICalender.SetDate(dateTime);
                }

                AVICalender.Visible = true;
            }
            catch
            { }
        }
        #endregion

        #region Client Details
        /// <summary>
        /// Writes the three client text boxes to the database, then fills them again from the
        /// database so they show what was stored.
        /// </summary>
        private void btnLabClientDetailSave_Click(object sender, EventArgs e)
        {
            var con = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                con.Open();
                LTClientDetails.xSave(con, txtLabClientName, txtLabAuthorityEngg, txtEPCContractor);
                LTClientDetails.xPop(con, txtLabClientName, txtLabAuthorityEngg, txtEPCContractor);
            }
            catch { }
            finally
            {
                con.Close();
            }
        }
        #endregion

        private void txtFlexBeamDate_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose, not from a
            // finalizer; the base form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
