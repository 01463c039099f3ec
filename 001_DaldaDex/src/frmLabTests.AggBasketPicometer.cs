/*
 * Handles the buttons, grid clicks and calendar picks for the basket-method, picometer, FSI final
 * and GSA final sections of the frmLabTests form. Each section has a main DevExpress spreadsheet
 * and a details spreadsheet. Every handler builds its own SqlConnection from
 * CQBClasses.GVar.ConnString.CQPrj and calls static methods on LTAggBasketMethods,
 * LTAggPyconometers, LTFSIFinals or LTGSAFinals to read or write rows, then redraws a sheet
 * through xPopWS or xPopWSDetails. Row actions identify their record by the text in column 0 of
 * the active or clicked row. All sections step and set the one shared mDateTesting field, so
 * moving the day in one section also moves the starting day for the others.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;


namespace DaldaDex
{
    public partial class frmLabTests : Form
    {
        //--------------------------------------------------
        //BasketMethod
        //--------------------------------------------------
        private void btnAggBasketMethoadPre_Click(System.Object sender, System.EventArgs e)
        {
            // A new connection object is built per click and opened only inside the try, so a
            // failing Open lands in the catch like any other error.
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // The details sheet is cleared before moving the day, because the record it showed
                // belongs to the day being left.
                this.SPSHAggBasketMethodDetails.ActiveWorksheet.Cells.Clear();

                Conn.Open();


                // Steps the shared date back one day before anything is fetched. Example: from the
                // first of a month, AddDays(-1) gives the last day of the previous month, so the
                // month, and in January the year, of the yyyyMMdd key change as well.
                mDateTesting = mDateTesting.AddDays(-1);
                // The text box and the query key are both formatted from mDateTesting with the
                // same "yyyyMMdd" pattern, so the box always names the day that was requested.
                this.txtAggBasketMethoadTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                // DownLoadByDay is given the eight-digit day key and loads that day's records on
                // the open connection; xPopWS then paints them into the main sheet.
                LTAggBasketMethods.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTAggBasketMethods.xPopWS(SPSHAggBasketMethod.Document);
            }
            catch 
            {
            }
            // Close runs after the catch, on success and on failure alike. If the download fails,
            // the date and text box have already moved, because the step happens before the query.
            Conn.Close();
        }
        private void btnAggBasketMethoadNext_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                this.SPSHAggBasketMethodDetails.ActiveWorksheet.Cells.Clear();

                Conn.Open();
                // Mirror of the Pre handler with +1 day; the same month and year rollover applies
                // going forward.
                mDateTesting = mDateTesting.AddDays(1);
                this.txtAggBasketMethoadTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTAggBasketMethods.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTAggBasketMethods.xPopWS(this.SPSHAggBasketMethod.Document);
            }
            catch 
            {
            }
            Conn.Close();
        }
        /// <summary>
        /// Saves what is typed in the main sheet, then redraws it from the database.
        /// </summary>
        private void btnAggBasketMethoadSave_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {

                Conn.Open();
                // xSave reads the main sheet's document and writes it over the open connection.
                LTAggBasketMethods.xSave(SPSHAggBasketMethod.Document, Conn);
                // DownLoadAll reloads every record rather than the current day only, so after a
                // save the main sheet shows the full set, not the day that was on screen.
                LTAggBasketMethods.DownLoadAll(Conn);
                LTAggBasketMethods.xPopWS(SPSHAggBasketMethod.Document);
            }
            catch (Exception SqlEx)
            {
                // Save, update and click errors surface as a message box with the exception text;
                // the navigation handlers show nothing on failure.
                MessageBox.Show(SqlEx.Message);
            }
            Conn.Close();
        }

        private void btnAggBasketMethoadUpdate_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // Asks before changing the record; answering No returns before any sheet is
                // cleared or connection is opened.
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo)==System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                this.SPSHAggBasketMethodDetails.ActiveWorksheet.Cells.Clear();
                // The row of the active cell picks the record; its first column must hold the
                // record ID.
                int Index = this.SPSHAggBasketMethod.ActiveCell.RowIndex;
                // An empty first cell means the row has no record, so the handler stops before the
                // connection is opened.
                if (this.SPSHAggBasketMethod.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHAggBasketMethod.ActiveWorksheet.Rows[Index][0].Value.ToString();

                // Opening after the row checks means the early returns above never leave an open
                // connection behind.
                Conn.Open();
                // xUpDate receives the main sheet's document together with the ID, then the full
                // list is reloaded and repainted as after a save.
                LTAggBasketMethods.xUpDate(SPSHAggBasketMethod.Document, Conn, mID);
                LTAggBasketMethods.DownLoadAll(Conn);
                LTAggBasketMethods.xPopWS(SPSHAggBasketMethod.Document);
            }
            catch (Exception SqlEx)
            {
                MessageBox.Show(SqlEx.Message);
            }
            Conn.Close();
        }
        private void btnAggBasketMethoadDelete_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            try
            {
                // Confirmation comes first; No returns before the connection is opened.
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                // Here the connection is opened before the row check, so the early return below
                // depends on the finally block to close it.
                Conn.Open();
                int Index = this.SPSHAggBasketMethod.ActiveCell.RowIndex;
                if (this.SPSHAggBasketMethod.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHAggBasketMethod.ActiveWorksheet.Rows[Index][0].Value.ToString();
                // xDelete takes the connection first and the ID last, an argument order unlike
                // xUpDate.
                LTAggBasketMethods.xDelete(Conn, SPSHAggBasketMethod.Document, mID);
                LTAggBasketMethods.DownLoadAll(Conn);
                LTAggBasketMethods.xPopWS(SPSHAggBasketMethod.Document);
                LTAggBasketMethods.xPopWSDetails(SPSHAggBasketMethodDetails.Document, mID);
                // Clearing the details sheet is the last step, so it ends empty whatever
                // xPopWSDetails drew from the deleted ID.
                this.SPSHAggBasketMethodDetails.ActiveWorksheet.Cells.Clear();
                // The connection is closed here and again in finally; SqlConnection.Close on an
                // already closed connection does not throw.
                Conn.Close();
            }
            catch 
            {
            }
            finally
            {
                // Runs on every exit path, including the early returns and any exception caught
                // above.
                Conn.Close();
            }
        }
        /// <summary>
        /// Writes the details sheet under the record selected in the main sheet.
        /// </summary>
        private void btnAggBasketMethoadSaveDetails_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {

                Conn.Open();
                // The details being saved are tied to the active row of the main sheet, not to
                // anything in the details sheet itself.
                int Index = this.SPSHAggBasketMethod.ActiveCell.RowIndex;
                if (this.SPSHAggBasketMethod.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHAggBasketMethod.ActiveWorksheet.Rows[Index][0].Value.ToString();
               // The record ID is shown in a modal message box, and the save waits until it is
               // dismissed.
               MessageBox.Show(mID);
                // xSaveDetails reads the details sheet's document and stores it under mID.
                LTAggBasketMethods.xSaveDetails(this.SPSHAggBasketMethodDetails.Document, mID, Conn);
                // DownLoadDetails reloads this record's details, DownLoadDetailsAll then reloads
                // the full details set, and xPopWSDetails draws the details sheet given the same
                // mID.
                LTAggBasketMethods.DownLoadDetails(Conn, mID);
                LTAggBasketMethods.DownLoadDetailsAll(Conn);
                LTAggBasketMethods.xPopWSDetails(this.SPSHAggBasketMethodDetails.Document, mID);
                Conn.Close();
            }
            catch
            {
            }
            finally
            {
                Conn.Close();
            }
        }
        private void btnAggBasketMethoadDeleteDetails_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            try
            {
                // Only the details are removed; the main record and main sheet are left as they
                // are.
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                Conn.Open();
                int Index = this.SPSHAggBasketMethod.ActiveCell.RowIndex;
                if (this.SPSHAggBasketMethod.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHAggBasketMethod.ActiveWorksheet.Rows[Index][0].Value.ToString();
                // DeleteDetails gets only the connection and ID, and only the details sheet is
                // redrawn afterwards.
                LTAggBasketMethods.DeleteDetails(Conn, mID);
                LTAggBasketMethods.DownLoadDetailsAll(Conn);
                LTAggBasketMethods.xPopWSDetails(SPSHAggBasketMethodDetails.Document, mID);
                Conn.Close();
            }
            catch 
            {
            }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// Printing asks for no confirmation and redraws nothing.
        /// </summary>
        private void btnAggBasketMethoadPrint_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // The row check runs before Open, so an empty first cell returns with no
                // connection opened.
                int Index = this.SPSHAggBasketMethod.ActiveCell.RowIndex;
                if (this.SPSHAggBasketMethod.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHAggBasketMethod.ActiveWorksheet.Rows[Index][0].Value.ToString();

                Conn.Open();
                // xPrint gets the connection, the main sheet's document and the selected ID.
                LTAggBasketMethods.xPrint(Conn, SPSHAggBasketMethod.Document, mID);
            }
            catch 
            {
            }
            Conn.Close();
        }

        /// <summary>
        /// Fired when a day is picked on the basket calendar; it hides the calendar and loads that
        /// day.
        /// </summary>
        private void AggBasketCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                this.AggBasketCalender.Visible = false;
                // SelectionStart is used, so if a range is selected only its first day counts.
                this.mDateTesting = this.AggBasketCalender.SelectionStart;
                this.txtAggBasketMethoadTestingDate.Text = this.mDateTesting.ToString("yyyyMMdd");
                // This handler clears the main sheet, while the picometer calendar handler clears
                // the details sheet instead.
                this.SPSHAggBasketMethod.ActiveWorksheet.Cells.Clear();

                LTAggBasketMethods.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTAggBasketMethods.xPopWS(SPSHAggBasketMethod.Document);
            }
            catch 
            {
            }
            Conn.Close();

        }
        private void btnAggBasketMethoadExit_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Closing the form ends every section on it, not only this one.
                this.Close();

            }
            catch (Exception ex)
            {
            }
        }

        //-------------------------------
        //Aggr.By.Picometer
        //-------------------------------
        private void SPSHAggByPicometer_MouseClick(System.Object sender, MouseEventArgs e)
        {
            // The connection is opened before the hit test, so the early returns rely on the
            // finally block to close it.
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();

                // GetCellFromPoint maps the mouse coordinates to a cell; a click outside any cell
                // yields null and the handler stops.
                Cell oCell = SPSHAggByPicometer.GetCellFromPoint(new PointF(e.X, e.Y));
                if (oCell == null)
                {
                    return;
                }

                int Index = oCell.RowIndex;
                // The row is read from the active worksheet, so it assumes the clicked cell
                // belongs to that sheet.
                Worksheet osheeet = SPSHAggByPicometer.ActiveWorksheet;
                if (osheeet.Rows[Index][0].Value == null)
                {
                    return;
                }

                string mID = osheeet.Rows[Index][0].Value.ToString();

                // DownLoadByID loads the clicked record, DownLoadDetailsAll loads the details set,
                // and xPopWSDetails draws the details sheet for mID; the main sheet is not
                // repainted.
                LTAggPyconometers.DownLoadByID(Conn, mID);
                LTAggPyconometers.DownLoadDetailsAll(Conn);
                LTAggPyconometers.xPopWSDetails(SPSHAggByPicometerDetails.Document, mID);
            }
            catch (Exception SqlEx)
            {
                MessageBox.Show(SqlEx.Message);
            }
            finally
            {
                // Closes on all paths, including a null cell or an empty ID cell.
                Conn.Close();
            }
        }

        /// <summary>
        /// Double-clicking the date box opens the picometer calendar at the typed day when it
        /// parses.
        /// </summary>
        private void txtAggByPicoTestingDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {

                // Parsing needs exactly the "yyyyMMdd" form under the invariant culture; any other
                // text leaves the calendar on its previous date.
                if (DateTime.TryParseExact(this.txtAggByPicoTestingDate.Text, "yyyyMMdd",
                System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime date))
                {
                    this.AggbyPicoCalender.SetDate(date);
                }
                 // The calendar is shown whether or not parsing succeeded; picking a day then goes
                 // through AggbyPicoCalender_DateSelected.
                 AggbyPicoCalender.Visible = true;
            }
            catch 
            {
            }
        }
        /// <summary>
        /// Same day-stepping sequence as the basket Pre handler, against LTAggPyconometers and the
        /// picometer sheets.
        /// </summary>
        private void btnAggByPicometerPre_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                this.SPSHAggByPicometerDetails.ActiveWorksheet.Cells.Clear();
;
                Conn.Open();


                // Steps the shared mDateTesting, so the basket and FSI sections see the moved day
                // on their next step.
                mDateTesting = mDateTesting.AddDays(-1);
                this.txtAggByPicoTestingDate.Text = mDateTesting.ToString("yyyyMMdd");

                LTAggPyconometers.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTAggPyconometers.xPopWS(SPSHAggByPicometer.Document);
            }
            catch 
            {
            }
            Conn.Close();
        }
        private void btnAggByPicometerNext_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                this.SPSHAggByPicometerDetails.ActiveWorksheet.Cells.Clear();
                ;
                Conn.Open();

                // Adds one day to the shared date; the text box and query key are formatted from
                // the result.
                this.mDateTesting = mDateTesting.AddDays(1);
                this.txtAggByPicoTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTAggPyconometers.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTAggPyconometers.xPopWS(SPSHAggByPicometer.Document);
            }
            catch 
            {
            }
            Conn.Close();
        }
        private void btnAggByPicometerSave_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {

                Conn.Open();
                // Save, reload all records and repaint, in that order, matching the basket save.
                LTAggPyconometers.xSave(SPSHAggByPicometer.Document, Conn);
                LTAggPyconometers.DownLoadAll(Conn);
                LTAggPyconometers.xPopWS(SPSHAggByPicometer.Document);
            }
            catch (Exception SqlEx)
            {
                MessageBox.Show(SqlEx.Message);
            }
            Conn.Close();
        }

        /// <summary>
        /// Unlike the basket update, the close here sits in a finally block.
        /// </summary>
        private void btnAggByPicometerUpdate_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                // Details are cleared after confirmation but before the row check, so an empty
                // first cell still leaves the details sheet blank.
                this.SPSHAggByPicometerDetails.ActiveWorksheet.Cells.Clear();
                int Index = this.SPSHAggByPicometer.ActiveCell.RowIndex;
                if (this.SPSHAggByPicometer.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHAggByPicometer.ActiveWorksheet.Rows[Index][0].Value.ToString();

                Conn.Open();
                // xUpDate writes the main sheet's document for mID before the full list is
                // reloaded.
                LTAggPyconometers.xUpDate(SPSHAggByPicometer.Document, Conn, mID);
                LTAggPyconometers.DownLoadAll(Conn);
                LTAggPyconometers.xPopWS(SPSHAggByPicometer.Document);
            }
            catch (Exception SqlEx)
            {
                MessageBox.Show(SqlEx.Message);
            }
            finally
            {
                Conn.Close();
            }
        }
        private void btnAggByPicometerDelete_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                // Opened before the row check; the finally block closes it on the early return.
                Conn.Open();
                int Index = this.SPSHAggByPicometer.ActiveCell.RowIndex;
                if (this.SPSHAggByPicometer.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHAggByPicometer.ActiveWorksheet.Rows[Index][0].Value.ToString();
                // Deletes the selected record, reloads the full list and repaints the main sheet.
                LTAggPyconometers.xDelete(Conn, SPSHAggByPicometer.Document, mID);
                LTAggPyconometers.DownLoadAll(Conn);
                LTAggPyconometers.xPopWS(SPSHAggByPicometer.Document);
                LTAggPyconometers.xPopWSDetails(SPSHAggByPicometerDetails.Document, mID);
                // The details sheet ends empty after a delete, since it is cleared after
                // xPopWSDetails.
                this.SPSHAggByPicometerDetails.ActiveWorksheet.Cells.Clear();
                Conn.Close();
            }
            catch
            {
            }
            finally
            {
                Conn.Close();
            }
        }
        private void btnAggByPicometerSaveDetails_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {

                Conn.Open();
                int Index = this.SPSHAggByPicometer.ActiveCell.RowIndex;
                if (this.SPSHAggByPicometer.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHAggByPicometer.ActiveWorksheet.Rows[Index][0].Value.ToString();
                // The ID is shown modally before the details are written.
                MessageBox.Show(mID);
                // xSaveDetails stores the details sheet under mID, then both detail downloads run
                // before the details sheet is redrawn.
                LTAggPyconometers.xSaveDetails(this.SPSHAggByPicometerDetails.Document, mID, Conn);
                LTAggPyconometers.DownLoadDetails(Conn, mID);
                LTAggPyconometers.DownLoadDetailsAll(Conn);
                LTAggPyconometers.xPopWSDetails(this.SPSHAggByPicometerDetails.Document, mID);
                Conn.Close();
            }
            catch
            {
            }
            finally
            {
                Conn.Close();
            }
        }
        private void btnAggByPicometerDeleteDetails_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                Conn.Open();
                int Index = this.SPSHAggByPicometer.ActiveCell.RowIndex;
                if (this.SPSHAggByPicometer.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHAggByPicometer.ActiveWorksheet.Rows[Index][0].Value.ToString();
                // Removes only the details for mID; the main sheet is not reread.
                LTAggPyconometers.DeleteDetails(Conn, mID);
                LTAggPyconometers.DownLoadDetailsAll(Conn);
                LTAggPyconometers.xPopWSDetails(SPSHAggByPicometerDetails.Document, mID);
                Conn.Close();
            }
            catch 
            {
            }
            finally
            {
                Conn.Close();
            }
        }
        private void btnAggByPicometerPrint_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // Checked before Open, so an empty first cell returns with no connection opened.
                int Index = this.SPSHAggByPicometer.ActiveCell.RowIndex;
                if (this.SPSHAggByPicometer.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHAggByPicometer.ActiveWorksheet.Rows[Index][0].Value.ToString();

                Conn.Open();
                // Prints the selected record from the main sheet's document; nothing is redrawn
                // afterwards.
                LTAggPyconometers.xPrint(Conn, SPSHAggByPicometer.Document, mID);
            }
            catch 
            {
            }
            Conn.Close();
        }
        private void btnAggByPicometerExit_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Closes the whole form, not only the picometer section.
                this.Close();

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fired when a day is picked on the picometer calendar.
        /// </summary>
        private void AggbyPicoCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                this.AggbyPicoCalender.Visible = false;
                // SelectionStart gives the first day of the selection, which becomes the shared
                // mDateTesting.
                this.mDateTesting = this.AggbyPicoCalender.SelectionStart;
                this.txtAggByPicoTestingDate.Text = this.mDateTesting.ToString("yyyyMMdd");
                // This clears the details sheet, leaving the main sheet to be overwritten by
                // xPopWS below.
                this.SPSHAggByPicometerDetails.ActiveWorksheet.Cells.Clear();

                LTAggPyconometers.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTAggPyconometers.xPopWS(SPSHAggByPicometer.Document);
            }
            catch 
            {
            }
            Conn.Close();

        }


        //-------------------------------------------
        // FSIFinalTest
        //-------------------------------------------
        private void SPSHFSIFinalTest_MouseClick(System.Object sender, MouseEventArgs e)
        {
            // Clicking a row in the FSI final sheet loads and shows that record's details.
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            try
            {
                Conn.Open();

                // A click outside any cell gives null and ends the handler; finally still closes
                // the connection.
                Cell oCell = SPSHFSIFinalTest.GetCellFromPoint(new PointF(e.X, e.Y));
                if (oCell == null)
                {
                    return;
                }

                int Index = oCell.RowIndex;
                Worksheet osheeet = SPSHFSIFinalTest.ActiveWorksheet;
                if (osheeet.Rows[Index][0].Value == null)
                {
                    return;
                }

                string mID = osheeet.Rows[Index][0].Value.ToString();

                // Loads the clicked record and all details, then draws the FSI details sheet for
                // mID.
                LTFSIFinals.DownLoadByID(Conn, mID);
                LTFSIFinals.DownLoadDetailsAll(Conn);
                LTFSIFinals.xPopWSDetails(SPSHFSIFinalTestDetails.Document, mID);
            }
            catch (Exception SqlEx)
            {
                MessageBox.Show(SqlEx.Message);
            }
            finally
            {
                Conn.Close();
            }



        }
        /// <summary>
        /// Clicking a row in the GSA final sheet loads and shows that record's details, following
        /// the same steps as the FSI click.
        /// </summary>
        private void SPSHGASFinal_MouseClick(System.Object sender, MouseEventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            try
            {
                Conn.Open();

                // The hit test and row read use SPSHGSAFinal, and the data calls use LTGSAFinals.
                Cell oCell = SPSHGSAFinal.GetCellFromPoint(new PointF(e.X, e.Y));
                if (oCell == null)
                {
                    return;
                }

                int Index = oCell.RowIndex;
                Worksheet osheeet = SPSHGSAFinal.ActiveWorksheet;
                if (osheeet.Rows[Index][0].Value == null)
                {
                    return;
                }

                string mID = osheeet.Rows[Index][0].Value.ToString();

                // DownLoadByID, then DownLoadDetailsAll, then xPopWSDetails into
                // SPSHGSAFinalDetails for mID.
                LTGSAFinals.DownLoadByID(Conn, mID);
                LTGSAFinals.DownLoadDetailsAll(Conn);
                LTGSAFinals.xPopWSDetails(SPSHGSAFinalDetails.Document, mID);
            }
            catch (Exception SqlEx)
            {
                MessageBox.Show(SqlEx.Message);
            }
            finally
            {
                Conn.Close();
            }





        }



        /// <summary>
        /// Opens the FSI calendar, preset to the typed day only when the box holds a valid yyyyMMdd
        /// value.
        /// </summary>
        private void txtFSITestingDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {

                if (DateTime.TryParseExact(this.txtFSITestingDate.Text, "yyyyMMdd",
                System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime date))
                {
                    // SetDate runs only on a successful parse; otherwise the calendar keeps its
                    // current date.
                    this.FSICalender.SetDate(date);
                }
                FSICalender.Visible = true;
            }
            catch 
            {
            }
        }
        /// <summary>
        /// Steps the shared date back a day and loads the FSI records for it.
        /// </summary>
        private void btnFSIFinalTestPre_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // Clears the FSI details first, since the record they belonged to may not be on
                // the new day.
                this.SPSHFSIFinalTestDetails.ActiveWorksheet.Cells.Clear();
                ;
                Conn.Open();


                mDateTesting = mDateTesting.AddDays(-1);
                this.txtFSITestingDate.Text = mDateTesting.ToString("yyyyMMdd");

                // The same yyyyMMdd key goes to the text box and to DownLoadByDay.
                LTFSIFinals.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTFSIFinals.xPopWS(SPSHFSIFinalTest.Document);
            }
            catch 
            {
            }
            Conn.Close();
        }
        private void btnFSIFinalTestNext_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                this.SPSHFSIFinalTestDetails.ActiveWorksheet.Cells.Clear();
                ;


                Conn.Open();

                // One day forward on the shared date, then download and repaint of the main FSI
                // sheet.
                mDateTesting = mDateTesting.AddDays(1);
                this.txtFSITestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTFSIFinals.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTFSIFinals.xPopWS(SPSHFSIFinalTest.Document);
            }
            catch 
            {
            }
            Conn.Close();
        }
        private void btnFSIFinalTestSave_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {

                Conn.Open();
                // xSave writes the main FSI sheet; DownLoadAll then reloads every record before
                // repainting.
                LTFSIFinals.xSave(SPSHFSIFinalTest.Document, Conn);
                LTFSIFinals.DownLoadAll(Conn);
                LTFSIFinals.xPopWS(SPSHFSIFinalTest.Document);
            }
            catch (Exception SqlEx)
            {
                MessageBox.Show(SqlEx.Message);
            }
            Conn.Close();
        }
        private void btnFSIFinalTestUpdate_Click(System.Object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // Answering No returns before anything is cleared or opened.
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                this.SPSHFSIFinalTestDetails.ActiveWorksheet.Cells.Clear();
                int Index = this.SPSHFSIFinalTest.ActiveCell.RowIndex;
                // An empty first cell in the active row stops the update before the connection is
                // opened.
                if (this.SPSHFSIFinalTest.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHFSIFinalTest.ActiveWorksheet.Rows[Index][0].Value.ToString();

                Conn.Open();
                // Writes the edited row for mID, then reloads and repaints the full list.
                LTFSIFinals.xUpDate(SPSHFSIFinalTest.Document, Conn, mID);
                LTFSIFinals.DownLoadAll(Conn);
                LTFSIFinals.xPopWS(SPSHFSIFinalTest.Document);
            }
            catch (Exception SqlEx)
            {
                MessageBox.Show(SqlEx.Message);
            }
            // Runs after the catch, on success and on a shown error alike.
            Conn.Close();
        }
        private void btnFSIFinalTestDelete_Click(System.Object sender, System.EventArgs e)
        {

            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                // Opened before the row check; the finally block closes it on an early return.
                Conn.Open();
                int Index = this.SPSHFSIFinalTest.ActiveCell.RowIndex;
                if (this.SPSHFSIFinalTest.ActiveWorksheet.Rows[Index][0].Value == null)
                {
                    return;
                }
                string mID = this.SPSHFSIFinalTest.ActiveWorksheet.Rows[Index][0].Value.ToString();
                // Deletes the selected FSI record, then reloads and repaints the main sheet.
                LTFSIFinals.xDelete(Conn, SPSHFSIFinalTest.Document, mID);
                LTFSIFinals.DownLoadAll(Conn);
                LTFSIFinals.xPopWS(SPSHFSIFinalTest.Document);
                LTFSIFinals.xPopWSDetails(SPSHFSIFinalTestDetails.Document, mID);
                // The FSI details sheet ends empty after a delete, as it is cleared after being
                // redrawn.
                this.SPSHFSIFinalTestDetails.ActiveWorksheet.Cells.Clear();
                Conn.Close();
            }
            catch 
            {
            }
            finally
            {
                Conn.Close();
            }
        }

    }
}
