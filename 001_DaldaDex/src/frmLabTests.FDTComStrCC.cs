/*
 * Handles the buttons, calendars, date boxes and mouse clicks for four spreadsheet record sets on
 * the form: SPSHFlexBeam, SPSHFDT with SPSHFDTDetails, SPSHComStrCC with SPSHComStrCCDetails, and
 * SPSHSieveAnalysis with SPSHSieveAnalysisDetails. Each handler creates its own SqlConnection from
 * GVar.ConnString.CQPrj and takes the record ID from column 0 of the row under the active or
 * clicked cell. It then calls LTFlexuralBeams, LTFDTs, LTComConcretestrengths or LTSieveAnlysiss
 * to write, load or print, and closes the connection. Writes are followed by a DownLoad call and
 * an xPopWS or xPopWSDetails call, so the sheet is redrawn from freshly loaded data rather than
 * left as edited. The form field mDateTesting is shared by FDT and ComStrCC day navigation, so
 * stepping on one tab moves the starting date of the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DaldaDex;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;

namespace DaldaDex
{
    public partial class frmLabTests : Form
    {
        /// <summary>
        /// Prints the FlexBeam record whose ID is in column 0 of the active cell's row. An empty ID
        /// cell returns before Conn.Open, so the Close after the try, which a return skips, is not
        /// needed on that path. Exceptions from reading the sheet or printing are discarded without
        /// a message.
        /// </summary>
        private void btnFlexBeamPrint_Click(object sender, EventArgs e)
        {
            string ID;
            int i;
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            ID = "";
            try
            {
                // RowIndex is zero-based and indexes ActiveWorksheet.Rows directly. For example,
                // an active cell on the sixth visible row gives i = 5, and the ID is read from
                // Rows[5][0].
                i = SPSHFlexBeam.ActiveCell.RowIndex;
                if (SPSHFlexBeam.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHFlexBeam.ActiveWorksheet.Rows[i][0].Value.ToString();
                Conn.Open();
                LTFlexuralBeams.xPrint(Conn, SPSHFlexBeam.Document, ID);
            }
            catch { }
            Conn.Close();
        }

        /// <summary>
        /// Opens FDT1Calender from the date box. The text must match yyyyMMdd exactly under the
        /// invariant culture, meaning eight digits with no separators, before it moves the
        /// calendar. Text that does not parse leaves the calendar on its previous date, but the
        /// calendar is still shown.
        /// </summary>
        private void txtFDTTestingDate_DoubleClick(object sender, EventArgs e)
        {
            DateTime DT;

            try
            {
                if (DateTime.TryParseExact(txtFDTTestingDate.Text, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DT))
                {
                    FDT1Calender.SetDate(DT);
                }
                FDT1Calender.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Hides FDT1Calender, stores SelectionStart in mDateTesting and writes it back to
        /// txtFDTTestingDate in the same yyyyMMdd form the double-click handler parses, then
        /// reloads that day's FDT rows. The details sheet is cleared so it does not keep details of
        /// a record from the day shown before.
        /// </summary>
        private void FDTCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                FDT1Calender.Visible = false;
                mDateTesting = FDT1Calender.SelectionStart;
                txtFDTTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                // DownLoadByDay takes the day as a yyyyMMdd string. It must run before xPopWS,
                // which writes the loaded set into SPSHFDT.Document.
                LTFDTs.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                SPSHFDTDetails.ActiveWorksheet.Cells.Clear();
                LTFDTs.xPopWS(SPSHFDT.Document);
            }
            catch { }
            Conn.Close();
        }

        /// <summary>
        /// Steps one day back from mDateTesting, not from the text box, so text typed into
        /// txtFDTTestingDate is ignored. AddDays(-1) crosses month and year boundaries: the first
        /// day of a month becomes the last day of the month before.
        /// </summary>
        private void btnFDTPre_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                SPSHFDTDetails.ActiveWorksheet.Cells.Clear();
                // mDateTesting is updated before the load, so if DownLoadByDay throws, the field
                // and text box already show the new day while the sheet still holds the old one.
                mDateTesting = mDateTesting.AddDays(-1);
                txtFDTTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTFDTs.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTFDTs.xPopWS(SPSHFDT.Document);
            }
            catch { }
            Conn.Close();
        }
        /// <summary>
        /// Mirror of btnFDTPre_Click, moving one day forward with AddDays(1). Since the field is
        /// shared, this continues from the last date set on either the FDT or the ComStrCC tab.
        /// </summary>
        private void btnFDTNext_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                SPSHFDTDetails.ActiveWorksheet.Cells.Clear();
                mDateTesting = mDateTesting.AddDays(1);
                txtFDTTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTFDTs.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTFDTs.xPopWS(SPSHFDT.Document);
            }
            catch { }
            Conn.Close();
        }
        /// <summary>
        /// Passes the whole SPSHFDT document to xSave, then reloads every FDT record with
        /// DownLoadAll rather than one day. After a save, the sheet therefore shows the full set,
        /// not the day that was being browsed. Errors are shown in a message box.
        /// </summary>
        private void btnFDTSave_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                LTFDTs.xSave(SPSHFDT.Document, Conn);
                LTFDTs.DownLoadAll(Conn);
                LTFDTs.xPopWS(SPSHFDT.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Conn.Close();
        }

        /// <summary>
        /// Asks for confirmation first; answering No returns before any database work. Update
        /// targets only the record whose ID is in column 0 of the active row.
        /// </summary>
        private void btnFDTUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;
            int i;
            string ID;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                // Both early returns come before Conn.Open, so skipping the Close after the try on
                // those paths leaves no open connection.
                i = SPSHFDT.ActiveCell.RowIndex;
                if (SPSHFDT.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHFDT.ActiveWorksheet.Rows[i][0].Value.ToString();
                Conn.Open();
                // xUpDate receives the full document plus the ID, so the row to write is chosen by
                // the ID, not by the cursor position. DownLoadAll and xPopWS then redraw the sheet
                // with the stored values.
                LTFDTs.xUpDate(SPSHFDT.Document, Conn, ID);
                LTFDTs.DownLoadAll(Conn);
                LTFDTs.xPopWS(SPSHFDT.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Conn.Close();
        }
        /// <summary>
        /// Deletes the active row's FDT record after confirmation. The connection opens before the
        /// ID check, so the finally block is what closes it when the empty-cell return is taken.
        /// </summary>
        private void btnFDTDelete_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;
            int i;
            string ID;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                Conn.Open();

                i = SPSHFDT.ActiveCell.RowIndex;
                if (SPSHFDT.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHFDT.ActiveWorksheet.Rows[i][0].Value.ToString();
                LTFDTs.xDelete(Conn, SPSHFDT.Document, ID);

                // The details sheet is cleared because it would otherwise still show details of
                // the record just deleted.
                SPSHFDTDetails.ActiveWorksheet.Cells.Clear();
                LTFDTs.DownLoadAll(Conn);
                LTFDTs.xPopWS(SPSHFDT.Document);
                Conn.Close();
            }
            catch { }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// Saves the contents of SPSHFDTDetails under the ID taken from the master sheet SPSHFDT,
        /// so a master row must be active for the details to be filed under it. The finally block
        /// closes the connection on every path, including the empty-cell return.
        /// </summary>
        private void btnFDTSaveDetails_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;
            int i;
            string ID;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                i = SPSHFDT.ActiveCell.RowIndex;
                if (SPSHFDT.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHFDT.ActiveWorksheet.Rows[i][0].Value.ToString();
                // This modal box shows the ID; the save waits until the user dismisses it.
                MessageBox.Show(ID);
                LTFDTs.xSaveDetails(SPSHFDTDetails.Document, ID, Conn);
                // DownLoadDetails reloads only this ID's details, and DownLoadDetailsAll reloads
                // every FDT detail set. The details sheet is not redrawn here.
                LTFDTs.DownLoadDetails(Conn, ID);
                LTFDTs.DownLoadDetailsAll(Conn);
                Conn.Close();
            }
            catch { }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// Removes all stored details for the active master row's ID after confirmation. It then
        /// reloads every detail set and redraws SPSHFDTDetails for that ID, so the sheet shows what
        /// remains stored for it.
        /// </summary>
        private void btnFDTDeleteDetails_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;
            int i;
            string ID;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                Conn.Open();
                i = SPSHFDT.ActiveCell.RowIndex;
                if (SPSHFDT.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHFDT.ActiveWorksheet.Rows[i][0].Value.ToString();
                LTFDTs.DeleteDetails(Conn, ID);
                LTFDTs.DownLoadDetailsAll(Conn);
                LTFDTs.xPopWSDetails(SPSHFDTDetails.Document, ID);
                Conn.Close();
            }
            catch { }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// Prints the FDT record of the active row, in the same way as the FlexBeam print: the ID
        /// is read first, and the connection opens only when one is found.
        /// </summary>
        private void btnFDTPrint_Click(object sender, EventArgs e)
        {
            string ID;
            int i;
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            ID = "";
            try
            {
                i = SPSHFDT.ActiveCell.RowIndex;
                if (SPSHFDT.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHFDT.ActiveWorksheet.Rows[i][0].Value.ToString();
                Conn.Open();
                LTFDTs.xPrint(Conn, SPSHFDT.Document, ID);
            }
            catch { }
            Conn.Close();
        }
        /// <summary>
        /// Closes the whole form, not only the FDT tab. Any exception from Close is discarded.
        /// </summary>
        private void btnFDTExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { };
        }

        /// <summary>
        /// Saves SPSHComStrCC through LTComConcretestrengths.xSave, then reloads every ComStrCC
        /// record and redraws the sheet. The sheet afterwards shows all records, not only the
        /// browsed day. Errors are shown in a message box.
        /// </summary>
        private void btnComStrCCSave_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                LTComConcretestrengths.xSave(SPSHComStrCC.Document, Conn);
                LTComConcretestrengths.DownLoadAll(Conn);
                LTComConcretestrengths.xPopWS(SPSHComStrCC.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Conn.Close();
        }

        /// <summary>
        /// Moves mDateTesting one day back and reloads that day's ComStrCC rows. It starts from the
        /// shared field, so a date last set on the FDT tab is the starting point here too.
        /// </summary>
        private void btnComStrCCPre_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();

                mDateTesting = mDateTesting.AddDays(-1);

                // Clearing the details sheet after changing the date has the same effect as in
                // btnComStrCCNext_Click, where it is done first: the sheet is empty before the new
                // day loads.
                SPSHComStrCCDetails.ActiveWorksheet.Cells.Clear();
                txtComStrCCTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTComConcretestrengths.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTComConcretestrengths.xPopWS(SPSHComStrCC.Document);
            }
            catch { }
            Conn.Close();
        }
        /// <summary>
        /// Moves mDateTesting one day forward and reloads that day's ComStrCC rows; otherwise
        /// identical to btnComStrCCPre_Click.
        /// </summary>
        private void btnComStrCCNext_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                SPSHComStrCCDetails.ActiveWorksheet.Cells.Clear();
                mDateTesting = mDateTesting.AddDays(1);
                txtComStrCCTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTComConcretestrengths.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTComConcretestrengths.xPopWS(SPSHComStrCC.Document);
            }
            catch { }
            Conn.Close();
        }
        /// <summary>
        /// Hides ComStrCCCalender, stores its SelectionStart in the shared mDateTesting and loads
        /// that day. The date is written to txtComStrCCTestingDate in the same yyyyMMdd form its
        /// double-click handler parses.
        /// </summary>
        private void ComStrCCCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                SPSHComStrCCDetails.ActiveWorksheet.Cells.Clear();
                ComStrCCCalender.Visible = false;
                mDateTesting = ComStrCCCalender.SelectionStart;
                txtComStrCCTestingDate.Text = mDateTesting.ToString("yyyyMMdd");
                LTComConcretestrengths.DownLoadByDay(Conn, mDateTesting.ToString("yyyyMMdd"));
                LTComConcretestrengths.xPopWS(SPSHComStrCC.Document);
            }
            catch { }
            Conn.Close();
        }
        /// <summary>
        /// Updates the ComStrCC record of the active row after confirmation. Errors from the update
        /// or reload are shown to the user.
        /// </summary>
        private void btnComStrCCUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;
            int i;
            string ID;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Update ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // The details sheet is cleared before the ID check, so it is emptied even when the
                // active row has no ID and nothing is updated.
                SPSHComStrCCDetails.ActiveWorksheet.Cells.Clear();
                i = SPSHComStrCC.ActiveCell.RowIndex;
                if (SPSHComStrCC.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHComStrCC.ActiveWorksheet.Rows[i][0].Value.ToString();
                Conn.Open();
                LTComConcretestrengths.xUpDate(SPSHComStrCC.Document, Conn, ID);
                LTComConcretestrengths.DownLoadAll(Conn);
                LTComConcretestrengths.xPopWS(SPSHComStrCC.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Conn.Close();
            
        }
        /// <summary>
        /// Deletes the active row's ComStrCC record, reloads all records, then clears and refills
        /// the details sheet for the deleted ID. That refill draws on detail data already held by
        /// LTComConcretestrengths, because no detail reload runs here.
        /// </summary>
        private void btnComStrCCDelete_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;
            int i;
            string ID;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                Conn.Open();

                i = SPSHComStrCC.ActiveCell.RowIndex;
                if (SPSHComStrCC.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHComStrCC.ActiveWorksheet.Rows[i][0].Value.ToString();
                LTComConcretestrengths.xDelete(Conn, SPSHComStrCC.Document, ID);
                LTComConcretestrengths.DownLoadAll(Conn);
                SPSHComStrCCDetails.ActiveWorksheet.Cells.Clear();
                LTComConcretestrengths.xPopWS(SPSHComStrCC.Document);
                LTComConcretestrengths.xPopWSDetails(SPSHComStrCCDetails.Document, ID);
                Conn.Close();
            }
            catch { }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// Saves SPSHComStrCCDetails under the ID from the active row of SPSHComStrCC. It shows the
        /// ID in a modal box first, then reloads this ID's details and every detail set. The
        /// connection is closed in finally on every path.
        /// </summary>
        private void btnComStrCCSaveDetail_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;
            int i;
            string ID;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                i = SPSHComStrCC.ActiveCell.RowIndex;
                if (SPSHComStrCC.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHComStrCC.ActiveWorksheet.Rows[i][0].Value.ToString();
                MessageBox.Show(ID);
                LTComConcretestrengths.xSaveDetails(SPSHComStrCCDetails.Document, ID, Conn);
                LTComConcretestrengths.DownLoadDetails(Conn, ID);
                LTComConcretestrengths.DownLoadDetailsAll(Conn);
                Conn.Close();
            }
            catch { }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// Deletes all stored details for the active master row's ID after confirmation. It then
        /// reloads every detail set and redraws SPSHComStrCCDetails for that ID.
        /// </summary>
        private void btnComStrCCDeleteDetails_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;
            int i;
            string ID;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                Conn.Open();
                i = SPSHComStrCC.ActiveCell.RowIndex;
                if (SPSHComStrCC.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHComStrCC.ActiveWorksheet.Rows[i][0].Value.ToString();
                LTComConcretestrengths.DeleteDetails(Conn, ID);
                LTComConcretestrengths.DownLoadDetailsAll(Conn);
                LTComConcretestrengths.xPopWSDetails(SPSHComStrCCDetails.Document, ID);
                Conn.Close();
            }
            catch { }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// Prints the ComStrCC record of the active row. The connection opens only after a non-null
        /// ID is found, and any failure is discarded silently.
        /// </summary>
        private void btnComStrCCPrint_Click(object sender, EventArgs e)
        {
            string ID;
            int i;
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            ID = "";
            try
            {
                i = SPSHComStrCC.ActiveCell.RowIndex;
                if (SPSHComStrCC.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHComStrCC.ActiveWorksheet.Rows[i][0].Value.ToString();
                Conn.Open();
                LTComConcretestrengths.xPrint(Conn, SPSHComStrCC.Document, ID);
            }
            catch { }
            Conn.Close();
        }
        /// <summary>
        /// Closes the whole form from the ComStrCC tab, the same as btnFDTExit_Click.
        /// </summary>
        private void btnComStrCCExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { };
        }

        /// <summary>
        /// Shows the details of the FDT row under the mouse, not of the active cell.
        /// GetCellFromPoint maps the click's control coordinates to a cell and returns null when no
        /// cell lies there, which ends the handler. DownLoadByID and DownLoadDetailsAll run before
        /// xPopWSDetails so it draws from current data; finally closes the connection.
        /// </summary>
        private void SPSHFDT_MouseClick(object sender, MouseEventArgs e)
        {
            string ID;
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();

                Cell cell = SPSHFDT.GetCellFromPoint(new PointF(e.X, e.Y));
                if (cell == null)
                {
                    return;
                }
                int rowIndex = cell.RowIndex;
                Worksheet worksheet = SPSHFDT.ActiveWorksheet;
                if (worksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }

                ID = worksheet.Rows[rowIndex][0].Value.ToString();
                LTFDTs.DownLoadByID(Conn, ID);
                LTFDTs.DownLoadDetailsAll(Conn);
                LTFDTs.xPopWSDetails(SPSHFDTDetails.Document, ID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// Opens ComStrCCCalender, moved to the box's date only if the text parses as exact
        /// yyyyMMdd. The calendar is shown even when parsing fails.
        /// </summary>
        private void txtComStrCCTestingDate_DoubleClick(object sender, EventArgs e)
        {
            DateTime DT;

            try
            {
                if (DateTime.TryParseExact(txtComStrCCTestingDate.Text, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DT))
                {
                    ComStrCCCalender.SetDate(DT);
                }
                ComStrCCCalender.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Shows the details of the ComStrCC row under the mouse: it loads the record by ID and
        /// every detail set, then fills SPSHComStrCCDetails for that ID. Clicks on no cell or on an
        /// empty ID cell return, and finally closes the connection.
        /// </summary>
        private void SPSHComStrCC_MouseClick(object sender, MouseEventArgs e)
        {
            string ID;
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();

                Cell cell = SPSHComStrCC.GetCellFromPoint(new PointF(e.X, e.Y));
                if (cell == null)
                {
                    return;
                }
                int rowIndex = cell.RowIndex;
                Worksheet worksheet = SPSHComStrCC.ActiveWorksheet;
                if (worksheet.Rows[rowIndex][0].Value == null)
                {
                    return;
                }

                ID = worksheet.Rows[rowIndex][0].Value.ToString();
                LTComConcretestrengths.DownLoadByID(Conn, ID);
                LTComConcretestrengths.DownLoadDetailsAll(Conn);
                LTComConcretestrengths.xPopWSDetails(SPSHComStrCCDetails.Document, ID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// Loads the sieve record under the mouse and shows its details in the grade it was stored
        /// with. The details sheet is cleared first, on every click, including clicks that hit no
        /// cell.
        /// </summary>
        private void SPSHSieveAnalysis_MouseClick(object sender, MouseEventArgs e)
        {
            string ID;
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                SPSHSieveAnalysisDetails.ActiveWorksheet.Cells.Clear();
                Cell cell = SPSHSieveAnalysis.GetCellFromPoint(new PointF(e.X, e.Y));
                if (cell == null)
                {
                    return;
                }

                int rowIndex = cell.RowIndex;
                Worksheet worksheet = SPSHSieveAnalysis.ActiveWorksheet;
                ID = worksheet.Rows[rowIndex][0].Value.ToString();
                if (worksheet.Rows[rowIndex][0].Value != null)
                {
                    LTSieveAnlysiss.DownLoadByID(Conn, ID);
                }
                LTSieveAnlysiss.DownLoadDetailsAll(Conn);
                // The first details fill uses the xAggType of a newly constructed LTSieveAnlysis.
                // If GetbyId then finds no record for the ID, that first fill is what stays on
                // screen.
                LTSieveAnlysis mLTSieveAnlysis = new LTSieveAnlysis();
                LTSieveAnlysiss.xPopWSDetails(SPSHSieveAnalysisDetails.Document, ID, mLTSieveAnlysis.xAggType);
                if (!LTSieveAnlysiss.GetbyId(ID, out mLTSieveAnlysis))
                {
                    return;
                }
                // Only the exact string "10" selects rdbAgg10mm; any other value, including null
                // or "20", selects rdbAgg20mm. Selecting the radio button here also sets the grade
                // the save, update and delete handlers read next.
                if (mLTSieveAnlysis.xAggType == "10")
                {
                    rdbAgg10mm.Checked = true;
                }
                else
                {
                    rdbAgg20mm.Checked = true;
                }
                // Redraws the details with the stored record's own grade. This replaces the first
                // fill.
                LTSieveAnlysiss.xPopWSDetails(SPSHSieveAnalysisDetails.Document, ID, mLTSieveAnlysis.xAggType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// Saves SPSHSieveAnalysis with a grade of "10" unless rdbAgg20mm is checked, in which case
        /// the grade is "20". Because a row click sets the radio buttons from that row's record,
        /// saving right after a click reuses that record's grade unless the user changes it.
        /// </summary>
        private void btnSieveAnalysisSave_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                string mAggregateGradeType = "10";
                if (rdbAgg20mm.Checked)
                {
                    mAggregateGradeType = "20";
                }
                LTSieveAnlysiss.xSave(SPSHSieveAnalysis.Document, Conn, mAggregateGradeType);
                LTSieveAnlysiss.DownLoadAll(Conn);
                LTSieveAnlysiss.xPopWS(SPSHSieveAnalysis.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Conn.Close();
        }

        /// <summary>
        /// Updates the active row's sieve record after confirmation, passing the grade chosen by
        /// the radio buttons. Both early returns come before Conn.Open, and the details sheet is
        /// cleared even if the ID cell turns out empty.
        /// </summary>
        private void btnSieveAnalysisUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;
            int i;
            string ID;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                SPSHSieveAnalysisDetails.ActiveWorksheet.Cells.Clear();
                i = SPSHSieveAnalysis.ActiveCell.RowIndex;
                if (SPSHSieveAnalysis.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHSieveAnalysis.ActiveWorksheet.Rows[i][0].Value.ToString();
                Conn.Open();
                string mAggregateGradeType = "10";
                if (rdbAgg20mm.Checked)
                {
                    mAggregateGradeType = "20";
                }
                LTSieveAnlysiss.xUpDate(SPSHSieveAnalysis.Document, Conn, ID, mAggregateGradeType);
                LTSieveAnlysiss.DownLoadAll(Conn);
                LTSieveAnlysiss.xPopWS(SPSHSieveAnalysis.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Conn.Close();
        }

        /// <summary>
        /// Deletes the active row's sieve record, reloads and redraws the master sheet, and reloads
        /// all details. It then redraws SPSHSieveAnalysisDetails for the deleted ID in the grade
        /// currently picked by the radio buttons.
        /// </summary>
        private void btnSieveAnalysisDelete_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;
            int i;
            string ID;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                Conn.Open();

                i = SPSHSieveAnalysis.ActiveCell.RowIndex;
                if (SPSHSieveAnalysis.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHSieveAnalysis.ActiveWorksheet.Rows[i][0].Value.ToString();
                LTSieveAnlysiss.xDelete(Conn, SPSHSieveAnalysis.Document, ID);
                LTSieveAnlysiss.DownLoadAll(Conn);
                LTSieveAnlysiss.xPopWS(SPSHSieveAnalysis.Document);
                LTSieveAnlysiss.DownLoadDetailsAll(Conn);
                string mAggregateGradeType = "10";
                if (rdbAgg20mm.Checked)
                {
                    mAggregateGradeType = "20";
                }
                LTSieveAnlysiss.xPopWSDetails(SPSHSieveAnalysisDetails.Document, ID, mAggregateGradeType);

                Conn.Close();
            }
            catch { }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// Saves SPSHSieveAnalysisDetails under the ID of the active SPSHSieveAnalysis row after
        /// showing the ID in a modal box. It then reloads this ID's details and every detail set,
        /// without redrawing the sheet; finally closes the connection.
        /// </summary>
        private void btnSieveAnalysisSaveDetails_Click(object sender, EventArgs e)
        {
            SqlConnection Conn;
            int i;
            string ID;

            Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                i = SPSHSieveAnalysis.ActiveCell.RowIndex;
                if (SPSHSieveAnalysis.ActiveWorksheet.Rows[i][0].Value == null)
                {
                    return;
                }

                ID = SPSHSieveAnalysis.ActiveWorksheet.Rows[i][0].Value.ToString();
                MessageBox.Show(ID);
                LTSieveAnlysiss.xSaveDetails(SPSHSieveAnalysisDetails.Document, ID, Conn);
                LTSieveAnlysiss.DownLoadDetails(Conn, ID);
                LTSieveAnlysiss.DownLoadDetailsAll(Conn);
                LTSieveAnlysis mLTSieveAnlysis = new LTSieveAnlysis();
                Conn.Close();
            }
            catch { }
            finally
            {
                Conn.Close();
            }
        }
    }
}
