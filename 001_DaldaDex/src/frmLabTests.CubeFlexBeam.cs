/*
 * Handles the lab-test form's tab switching and the cube and flexural beam tabs. Choosing a tab
 * loads that test's records from the project database into a summary spreadsheet. Clicking a
 * summary row loads that record's details into a second sheet, and buttons save, update, delete,
 * print or step the shown day back and forward. Most handlers open their own connection from
 * GVar.ConnString.CQPrj and close it at the end. The first cell of a summary row holds the record
 * ID that every row-based action passes to the LT* classes. Both tabs' calendars and Pre/Next
 * buttons read and write the mDateTesting field.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;

using CQBClasses;
using DevExpress.XtraGantt;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using System.Data.Common;

namespace DaldaDex
{
    public partial class frmLabTests : Form
    {

        /// <summary>
        /// Runs on every tab change. The else-if chain compares TC.SelectedTab with each tab page,
        /// so at most one branch runs, and a tab that matches no branch only opens and closes the
        /// connection.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The connection is created outside the try so that the Close after the catch can
            // always reach it.
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // One open connection is shared by every download call in the chosen branch.
                mcon.Open();

                // Only the date text box is set to today here; mDateTesting is not touched, so
                // later Pre/Next clicks step from whatever value it already holds.
                if (TC.SelectedTab == TabLTClientDetails)
                {
                    // The format yyyyMMdd gives eight digits, year then month then day, which is
                    // the same form DownLoadByDay receives elsewhere in this file.
                    txtLLCFinalTestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");

                    // Fills the client name, authority engineer and EPC contractor text boxes
                    // through the open connection.
                    LTClientDetails.xPop(mcon, txtLabClientName, txtLabAuthorityEngg, txtEPCContractor);
                }
                else if (TC.SelectedTab == tabLTCube)
                {
                    // Like the other tabs, this shows today's date in the text box without
                    // changing mDateTesting.
                    txtCubeTestDate.Text = System.DateTime.Now.ToString("yyyyMMdd");

                    // Both summary and detail records are downloaded on entry. The summary
                    // download must come before xPopWS, which writes the summary sheet from the
                    // loaded data.
                    LTCubes.DownLoadAll(mcon); LTCubes.DownLoadDetailsAll(mcon);
                    // Column headers are switched off on both sheets each time the tab is entered,
                    // not only once.
                    SPSHCubeTest.Options.View.ShowColumnHeaders = false;
                    SPSHCubeTestDetails.Options.View.ShowColumnHeaders = false;
                    // Only the summary sheet is populated here. The details sheet fills when a
                    // summary row is clicked.
                    LTCubes.xPopWS(SPSHCubeTest.Document);
                }
                else if (TC.SelectedTab == tabLTFlexBeam)
                {
                    // Same pattern as the cube branch: today's date in the text box, load summary
                    // and details, hide headers, then populate the summary sheet.
                    txtFlexBeamDate.Text = System.DateTime.Now.ToString("yyyyMMdd");

                    // Downloading the summary before the details mirrors the cube branch. xPopWS
                    // must follow both downloads.
                    LTFlexuralBeams.DownLoadAll(mcon); LTFlexuralBeams.DownLoadDetailsAll(mcon);
                    SPSHFlexBeam.Options.View.ShowColumnHeaders = false;
                    SPSHFlexBeamDetails.Options.View.ShowColumnHeaders = false;
                    LTFlexuralBeams.xPopWS(SPSHFlexBeam.Document);
                }
                else if (TC.SelectedTab == tabLTFDT)
                {
                    // Field-density branch, following the same download-then-populate order as the
                    // branches above.
                    txtFDTTestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");
                    LTFDTs.DownLoadAll(mcon); LTFDTs.DownLoadDetailsAll(mcon);
                    SPSHFDT.Options.View.ShowColumnHeaders = false;
                    SPSHFDTDetails.Options.View.ShowColumnHeaders = false;
                    LTFDTs.xPopWS(SPSHFDT.Document);
                }
                else if (TC.SelectedTab == tabLTComStrCC)
                {
                    // Branch for the concrete-strength tab. Only the summary sheet is written, and
                    // its detail sheet waits for a row selection.
                    txtComStrCCTestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");

                    LTComConcretestrengths.DownLoadAll(mcon); LTComConcretestrengths.DownLoadDetailsAll(mcon);
                    SPSHComStrCC.Options.View.ShowColumnHeaders = false;
                    SPSHComStrCCDetails.Options.View.ShowColumnHeaders = false;
                    LTComConcretestrengths.xPopWS(SPSHComStrCC.Document);
                }
                else if (TC.SelectedTab == tabLTSieveAnalysis)
                {
                    // Sieve analysis branch, following the same steps.
                    txtSieveAnalysisDateofTesting.Text = System.DateTime.Now.ToString("yyyyMMdd");

                    LTSieveAnlysiss.DownLoadAll(mcon); LTSieveAnlysiss.DownLoadDetailsAll(mcon);
                    SPSHSieveAnalysis.Options.View.ShowColumnHeaders = false;
                    SPSHSieveAnalysisDetails.Options.View.ShowColumnHeaders = false;
                    LTSieveAnlysiss.xPopWS(SPSHSieveAnalysis.Document);
                }
                else if( TC.SelectedTab == tabLTFIEI)
                {
                    // Combined FIEI branch, following the same steps.
                    txtCombinedFIEITestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");
                    
                    LTFIEIFinals.DownLoadAll(mcon); LTFIEIFinals.DownLoadDetailsAll(mcon);
                    SPSHCombinedFIEI.Options.View.ShowColumnHeaders = false;
                    SPSHCombinedFIEIDetails.Options.View.ShowColumnHeaders = false;
                    LTFIEIFinals.xPopWS(SPSHCombinedFIEI.Document);
                }
                else if( TC.SelectedTab == tabLTAIV)
                {
                    // The AIV tab fills the text box and sheets named AVI. The class it loads is
                    // LTAIVFinals.
                    txtAVITestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");
                    
                    LTAIVFinals.DownLoadAll(mcon); LTAIVFinals.DownLoadDetailsAll(mcon);
                    SPSHAVI.Options.View.ShowColumnHeaders = false;
                    SPSHAVIDetails.Options.View.ShowColumnHeaders = false;
                    LTAIVFinals.xPopWS(SPSHAVI.Document);
                }
                else if( TC.SelectedTab == tabLTAggBasketMethod)
                {
                    // Aggregate basket method branch, following the same steps.
                    txtAggBasketMethoadTestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");
                    
                    LTAggBasketMethods.DownLoadAll(mcon); LTAggBasketMethods.DownLoadDetailsAll(mcon);
                    SPSHAggBasketMethod.Options.View.ShowColumnHeaders = false;
                    SPSHAggBasketMethodDetails.Options.View.ShowColumnHeaders = false;
                    LTAggBasketMethods.xPopWS(SPSHAggBasketMethod.Document);
                }
                else if( TC.SelectedTab == tabLTAggByPyconometer)
                {
                    // Pycnometer branch; its sheets are the SPSHAggByPicometer pair.
                    txtAggByPicoTestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");
                    
                    LTAggPyconometers.DownLoadAll(mcon); LTAggPyconometers.DownLoadDetailsAll(mcon);
                    SPSHAggByPicometer.Options.View.ShowColumnHeaders = false;
                    SPSHAggByPicometerDetails.Options.View.ShowColumnHeaders = false;
                    LTAggPyconometers.xPopWS(SPSHAggByPicometer.Document);
                }
                else if( TC.SelectedTab == tabLTFSI)
                {
                    // FSI branch, following the same steps.
                    txtFSITestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");
                    
                    LTFSIFinals.DownLoadAll(mcon); LTFSIFinals.DownLoadDetailsAll(mcon);
                    SPSHFSIFinalTest.Options.View.ShowColumnHeaders = false;
                    SPSHFSIFinalTestDetails.Options.View.ShowColumnHeaders = false;
                    LTFSIFinals.xPopWS(SPSHFSIFinalTest.Document);
                }
                else if( TC.SelectedTab == tabLTGSAFinal)
                {
                    // GSA final branch, following the same steps.
                    txtGSAFinalTestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");
                    
                    LTGSAFinals.DownLoadAll(mcon); LTGSAFinals.DownLoadDetailsAll(mcon);
                    SPSHGSAFinal.Options.View.ShowColumnHeaders = false;
                    SPSHGSAFinalDetails.Options.View.ShowColumnHeaders = false;
                    LTGSAFinals.xPopWS(SPSHGSAFinal.Document);
                }
                else if( TC.SelectedTab == tabLTLLCFinal)
                {                    
                    // This branch sets no date. The LLC final testing date box is filled instead
                    // when the client details tab is selected.
                    LTLLCFinals.DownLoadAll(mcon); LTLLCFinals.DownLoadDetailsAll(mcon);
                    SPSHLLCFinal.Options.View.ShowColumnHeaders = false;
                    SPSHLLCFinalDetails.Options.View.ShowColumnHeaders = false;
                    LTLLCFinals.xPopWS(SPSHLLCFinal.Document);
                }
                else if( TC.SelectedTab == tabLTMDDFinal)
                {
                    // MDD final branch, following the same steps.
                    txtMDDFinalTestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");
                    
                    LTMDDFinals.DownLoadAll(mcon); LTMDDFinals.DownLoadDetailsAll(mcon);
                    SPSHMDDFinal.Options.View.ShowColumnHeaders = false;
                    SPSHMDDFinalDetails.Options.View.ShowColumnHeaders = false;
                    LTMDDFinals.xPopWS(SPSHMDDFinal.Document);
                }
                else if( TC.SelectedTab == tabLTSandGradation)
                {
                    // Sand gradation branch, following the same steps.
                    txtSandGradationTestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");
                    
                    LTSandGradations.DownLoadAll(mcon); LTSandGradations.DownLoadDetailsAll(mcon);
                    SPSHSandGradation.Options.View.ShowColumnHeaders = false;
                    SPSHSandGradationDetails.Options.View.ShowColumnHeaders = false;
                    LTSandGradations.xPopWS(SPSHSandGradation.Document);
                }
                else if( TC.SelectedTab == tabLTConDelivery)
                {
                    // The concrete delivery tab writes its date into the pour-card text box and
                    // fills the SPSHConPourCard sheets.
                    txtConPourCardTestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");
                    
                    LTConcreteDeliverys.DownLoadAll(mcon); LTConcreteDeliverys.DownLoadDetailsAll(mcon);
                    SPSHConPourCard.Options.View.ShowColumnHeaders = false;
                    SPSHConPourCardDetails.Options.View.ShowColumnHeaders = false;
                    LTConcreteDeliverys.xPopWS(SPSHConPourCard.Document);
                }
                else if( TC.SelectedTab == tabLTSoundnessofcement)
                {
                    // Soundness of cement branch, the last tab handled.
                    txtsoundnessTestingDate.Text = System.DateTime.Now.ToString("yyyyMMdd");
                    
                    LTSoundnessofCements.DownLoadAll(mcon); LTSoundnessofCements.DownLoadDetailsAll(mcon);
                    SPSHSoundnessofCement.Options.View.ShowColumnHeaders = false;
                    SPSHSoundnessofCementDetails.Options.View.ShowColumnHeaders = false;
                    LTSoundnessofCements.xPopWS(SPSHSoundnessofCement.Document);
                }
                
            }
            catch { }

            // Reached both after success and after any exception the empty catch swallowed. When
            // Open or a download throws, the sheets keep their earlier contents and no message is
            // shown.
            mcon.Close();
        }


        /// <summary>
        /// Loads and shows the detail rows of the cube summary row under the mouse pointer.
        /// </summary>
        private void SPSHCubTest_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mcon.Open();

                //Cell
                Cell cell = SPSHCubeTest.GetCellFromPoint(new PointF(e.X, e.Y));

                // GetCellFromPoint gives null when the click is not over a cell, and in that case
                // nothing is loaded.
                if (cell == null) { return; }

                // Only the row of the clicked cell matters; the column clicked does not change the
                // result.
                int mRowIndex = cell.RowIndex;

                Worksheet mws = SPSHCubeTest.ActiveWorksheet;

                // An empty first cell means the row holds no record, so the click is ignored. This
                // check also guards the ToString below.
                if (mws.Rows[mRowIndex][0].Value == null) { return; }


                // The record ID is taken as text from the row's first cell and used as the key for
                // all detail calls.
                string mmID = mws.Rows[mRowIndex][0].Value.ToString();

                // Loads the selected record by ID and reloads all details before the details sheet
                // is populated from them.
                LTCubes.DownLoadByID(mcon, mmID); LTCubes.DownLoadDetailsAll(mcon);

                // Writes the details for mmID into the details spreadsheet's document.
                LTCubes.xPopWSDetails(SPSHCubeTestDetails.Document, mmID);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            finally
            {
                // The finally block closes the connection on the early returns and on errors
                // alike. Errors are shown in a message box.
                mcon.Close();
            }
        }

        /// <summary>
        /// Moves the cube view back one day and reloads that day's summary rows.
        /// </summary>
        private void btnCubeTestPre_Click(object sender, EventArgs e)
        {
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                // Detail rows belong to a row of the previously shown day, so they are cleared
                // first, before the connection is even opened.
                SPSHCubeTestDetails.ActiveWorksheet.Cells.Clear();

                mcon.Open();
                // The shared date moves back by one calendar day. AddDays handles month and year
                // boundaries.
                mDateTesting = mDateTesting.AddDays(-1);
                txtCubeTestDate.Text = mDateTesting.ToString("yyyyMMdd");

                // The day is passed as a yyyyMMdd string, the same form shown in the text box.
                LTCubes.DownLoadByDay(mcon, mDateTesting.ToString("yyyyMMdd"));

                // The summary sheet is rebuilt from the rows loaded for that day.
                LTCubes.xPopWS(SPSHCubeTest.Document);
            }
            catch { }

            mcon.Close();
        }

        /// <summary>
        /// Mirror of the Pre handler: it clears details, moves forward one day and reloads that
        /// day's cube rows.
        /// </summary>
        private void btnCubeTestNext_Click(object sender, EventArgs e)
        {
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                SPSHCubeTestDetails.ActiveWorksheet.Cells.Clear();

                mcon.Open();
                // Forward one day from the current shared date, which may have been set by the
                // calendar or by the flexural beam tab.
                mDateTesting = mDateTesting.AddDays(1);
                txtCubeTestDate.Text = mDateTesting.ToString("yyyyMMdd");

                LTCubes.DownLoadByDay(mcon, mDateTesting.ToString("yyyyMMdd"));

                LTCubes.xPopWS(SPSHCubeTest.Document);
            }
            catch { }

            mcon.Close();
        }

        /// <summary>
        /// Applies a calendar pick to the cube tab. The sheet is not reloaded here; the chosen date
        /// becomes the base for the next Pre/Next step.
        /// </summary>
        private void CubeTestCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mcon.Open();

                // The calendar is a pop-up shown by double-clicking the date box, so it is hidden
                // as soon as a date is picked.
                CubeTestCalender.Visible = false;

                // SelectionStart is the first day of the selected range, so a multi-day selection
                // uses its earliest day.
                mDateTesting = CubeTestCalender.SelectionStart;

                txtCubeTestDate.Text = mDateTesting.ToString("yyyyMMdd");
            }
            catch { }


            mcon.Close();
        }

        /// <summary>
        /// Shows the cube calendar, preset to the date typed in the text box when that text is a
        /// valid yyyyMMdd value.
        /// </summary>
        private void txtCubeTestDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime aDate;

                // The exact invariant-culture parse accepts only eight-digit year-month-day text.
                // If it fails, the calendar keeps its previous date and is still shown.
                if (DateTime.TryParseExact(txtCubeTestDate.Text, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out aDate))
                {
                    CubeTestCalender.SetDate(aDate);
                }

                CubeTestCalender.Visible = true;
            }
            catch { }
        }


        //Click
        private void btnCubtestSave_Click(object sender, EventArgs e)
        {
            // Saves the cube summary sheet, then reloads every record so the sheet shows what the
            // database now holds.
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mcon.Open();

                // xSave reads the summary sheet's whole document, not just the active row.
                LTCubes.xSave(SPSHCubeTest.Document, mcon);

                // After saving, all cube records are reloaded rather than only the current day's,
                // so the sheet may show more than one day.
                LTCubes.DownLoadAll(mcon); 
                LTCubes.xPopWS(SPSHCubeTest.Document);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            mcon.Close();
        }

        //Click
        private void btnCubtestSaveDetails_Click(object sender, EventArgs e)
        {
            // Saves the details sheet under the record ID found in the active row of the summary
            // sheet.
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mcon.Open();

                //RowIndexCells
                int mRowIndex = SPSHCubeTest.ActiveCell.RowIndex;

                //Check RowCheck
                if (SPSHCubeTest.ActiveWorksheet.Rows[mRowIndex][0].Value == null) { return; }

                // The ID comes from the summary sheet's active cell, so the intended summary row
                // must be selected before clicking.
                string mm = SPSHCubeTest.ActiveWorksheet.Rows[mRowIndex][0].Value.ToString();

                // The ID is shown to the user before the save runs. The save waits until the box
                // is dismissed.
                MessageBox.Show(mm);

                // Writes the detail sheet's contents keyed by ID mm.
                LTCubes.xSaveDetails(SPSHCubeTestDetails.Document, mm, mcon);

                //Load Details
                LTCubes.DownLoadDetails(mcon, mm);

                // The connection is closed here and again in finally. Closing an already closed
                // SqlConnection does nothing.
                mcon.Close();
            }
            catch { }
            finally
            {
                mcon.Close();
            }
        }

        //Click
        private void btnCubtestDelete_Click(object sender, EventArgs e)
        {

            // Deletes the cube record in the active summary row after a Yes/No confirmation.
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                // Confirmation comes before Open, so answering No never touches the database.
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                mcon.Open();

                //RowIndexCells
                int mRowIndex = SPSHCubeTest.ActiveCell.RowIndex;

                //Check RowCheck
                if (SPSHCubeTest.ActiveWorksheet.Rows[mRowIndex][0].Value == null) { return; }

                string mm = SPSHCubeTest.ActiveWorksheet.Rows[mRowIndex][0].Value.ToString();

                //Delete
                bool mresp = LTCubes.xDelete(mcon, SPSHCubeTest.Document, mm);
                if (!mresp) { return; }

                // After deleting, all records are reloaded and the summary sheet is rebuilt
                // without the removed row.
                LTCubes.DownLoadAll(mcon);
                LTCubes.xPopWS(SPSHCubeTest.Document);

                // The details sheet is populated for the deleted ID, then cleared on the next
                // line, so it always ends empty.
                LTCubes.xPopWSDetails(SPSHCubeTestDetails.Document, mm);

                SPSHCubeTestDetails.ActiveWorksheet.Cells.Clear();

                mcon.Close();
            }
            catch { }
            finally
            {
                mcon.Close();
            }

        }
        //Click
        private void btnCubtestDeleteDetail_Click(object sender, EventArgs e)
        {
            // Removes all detail rows of the record in the active summary row, then redraws its
            // details sheet.
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                mcon.Open();

                //RowIndexCells
                int mRowIndex = SPSHCubeTest.ActiveCell.RowIndex;

                //Check RowCheck
                if (SPSHCubeTest.ActiveWorksheet.Rows[mRowIndex][0].Value == null) { return; }

                string mm = SPSHCubeTest.ActiveWorksheet.Rows[mRowIndex][0].Value.ToString();

                //Delete
                LTCubes.DeleteDetails(mcon, mm);

                //Load Details
                LTCubes.DownLoadDetailsAll(mcon);

                LTCubes.xPopWSDetails(SPSHCubeTestDetails.Document, mm);

                mcon.Close();
            }
            catch { }
            finally
            {
                mcon.Close();
            }

        }

        //Click
        private void btnCubtestUpDate_Click(object sender, EventArgs e)
        {
            // Writes the active summary row's record back to the database after a Yes/No
            // confirmation.
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Update ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                // Details are cleared before the ID check, so a click on an empty row still
                // empties the details sheet.
                SPSHCubeTestDetails.ActiveWorksheet.Cells.Clear();

                //RowIndexCells
                int mRowIndex = SPSHCubeTest.ActiveCell.RowIndex;

                //Check RowCheck
                if (SPSHCubeTest.ActiveWorksheet.Rows[mRowIndex][0].Value == null) { return; }

                string mm = SPSHCubeTest.ActiveWorksheet.Rows[mRowIndex][0].Value.ToString();


                // The connection opens only after the confirmation and a non-empty ID have both
                // been established.
                mcon.Open();

                // xUpDate receives the whole summary document together with the ID of the row to
                // update.
                LTCubes.xUpDate(SPSHCubeTest.Document, mcon, mm);


                // All records are reloaded and the summary sheet rebuilt. Errors are shown in a
                // message box.
                LTCubes.DownLoadAll(mcon);
                LTCubes.xPopWS(SPSHCubeTest.Document);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            mcon.Close();
        }

        /// <summary>
        /// Prints the cube record of the active summary row. Any error is swallowed and nothing is
        /// shown.
        /// </summary>
        private void btnCubtestPrint_Click(object sender, EventArgs e)
        {
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                //RowIndexCells
                int mRowIndex = SPSHCubeTest.ActiveCell.RowIndex;

                //Check RowCheck
                if (SPSHCubeTest.ActiveWorksheet.Rows[mRowIndex][0].Value == null) { return; }

                string mm = SPSHCubeTest.ActiveWorksheet.Rows[mRowIndex][0].Value.ToString();


                mcon.Open();

                // xPrint receives the connection, the summary document and the record ID.
                LTCubes.xPrint(mcon, SPSHCubeTest.Document, mm);


            }
            catch { }

            mcon.Close();
        }


        //exit
        private void btnCubtestExit_Click(object sender, EventArgs e)
        {
            // Closes the whole form, not just this tab.
            try
            {
                this.Close();
            }
            catch { }
        }


        //Calendar
        private void FlexBeamCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Applies a calendar pick to the flexural beam tab. Unlike the cube calendar, it
            // reloads and redraws the summary sheet for the chosen day at once.
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mcon.Open();

                FlexBeamCalender.Visible = false;

                // The first day of the selection becomes the shared date, which the cube tab's
                // Pre/Next buttons also read.
                mDateTesting = FlexBeamCalender.SelectionStart;

                txtFlexBeamDate.Text = mDateTesting.ToString("yyyyMMdd");

                // Loads only the records for the picked day, in yyyyMMdd form.
                LTFlexuralBeams.DownLoadByDay(mcon, mDateTesting.ToString("yyyyMMdd"));
                LTFlexuralBeams.xPopWS(SPSHFlexBeam.Document);
            }
            catch { }

            mcon.Close();
        }

        /// <summary>
        /// Shows the flexural beam calendar, preset from the date box when its text parses as
        /// yyyyMMdd.
        /// </summary>
        private void txtFlexBeamDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime aDate;

                if (DateTime.TryParseExact(txtFlexBeamDate.Text, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out aDate))
                {
                    FlexBeamCalender.SetDate(aDate);
                }

                // The calendar is shown even when parsing failed, keeping its last date.
                FlexBeamCalender.Visible = true;
            }
            catch { }
        }


        //Click
        private void btnFlexBeamSave_Click(object sender, EventArgs e)
        {
            // Saves the flexural beam summary sheet, then reloads all records and rebuilds the
            // sheet. Errors are shown to the user.
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mcon.Open();

                LTFlexuralBeams.xSave(SPSHFlexBeam.Document, mcon);

                LTFlexuralBeams.DownLoadAll(mcon);
                LTFlexuralBeams.xPopWS(SPSHFlexBeam.Document);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            mcon.Close();
        }

        //Click
        private void btnFlexBeamSaveDetails_Click(object sender, EventArgs e)
        {
            // Saves the flexural beam details sheet under the ID from the active summary row.
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mcon.Open();

                //RowIndexCells
                int mRowIndex = SPSHFlexBeam.ActiveCell.RowIndex;

                //Check RowCheck
                if (SPSHFlexBeam.ActiveWorksheet.Rows[mRowIndex][0].Value == null) { return; }

                string mm = SPSHFlexBeam.ActiveWorksheet.Rows[mRowIndex][0].Value.ToString();

                // The record ID is shown before the save and blocks until dismissed.
                MessageBox.Show(mm);

                LTFlexuralBeams.xSaveDetails(SPSHFlexBeamDetails.Document, mm, mcon);

                //Load Details
                LTFlexuralBeams.DownLoadDetails(mcon, mm);
                LTFlexuralBeams.DownLoadDetailsAll(mcon);

                mcon.Close();
            }
            catch { }
            finally
            {
                mcon.Close();
            }

        }

        //Click
        private void btnFlexBeamDelete_Click(object sender, EventArgs e)
        {

            // Deletes the flexural beam record in the active summary row after confirmation.
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                mcon.Open();

                //RowIndexCells
                int mRowIndex = SPSHFlexBeam.ActiveCell.RowIndex;

                //Check RowCheck
                if (SPSHFlexBeam.ActiveWorksheet.Rows[mRowIndex][0].Value == null) { return; }

                string mm = SPSHFlexBeam.ActiveWorksheet.Rows[mRowIndex][0].Value.ToString();

                //Delete
                LTFlexuralBeams.xDelete(mcon, SPSHFlexBeam.Document, mm);

                // The details sheet is cleared before the summary is reloaded, so no stale detail
                // rows remain for a removed record.
                SPSHFlexBeamDetails.ActiveWorksheet.Cells.Clear();

                LTFlexuralBeams.DownLoadAll(mcon);
                LTFlexuralBeams.xPopWS(SPSHFlexBeam.Document);

                mcon.Close();
            }
            catch { }
            finally
            {
                mcon.Close();
            }

        }
        //Click
        private void btnFlexBeamDeleteDetails_Click(object sender, EventArgs e)
        {
            // Removes every detail row of the active summary row's record, then redraws the
            // details sheet from freshly loaded data.
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (MessageBox.Show("Are You Sure, You Want To Delete Details ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                mcon.Open();

                //RowIndexCells
                int mRowIndex = SPSHFlexBeam.ActiveCell.RowIndex;

                //Check RowCheck
                if (SPSHFlexBeam.ActiveWorksheet.Rows[mRowIndex][0].Value == null) { return; }

                string mm = SPSHFlexBeam.ActiveWorksheet.Rows[mRowIndex][0].Value.ToString();

                //Delete
                LTFlexuralBeams.DeleteDetails(mcon, mm);

                //Load Details
                LTFlexuralBeams.DownLoadDetailsAll(mcon);

                // The details sheet is rebuilt for the same ID after the reload.
                LTFlexuralBeams.xPopWSDetails(SPSHFlexBeamDetails.Document, mm);

                mcon.Close();
            }
            catch { }
            finally
            {
                mcon.Close();
            }

        }

        /// <summary>
        /// Loads and shows the detail rows of the flexural beam summary row under the mouse.
        /// </summary>
        private void SPSHFlexBeam_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mcon.Open();

                //Cell
                Cell cell = SPSHFlexBeam.GetCellFromPoint(new PointF(e.X, e.Y));

                // A click outside any cell gives null, and nothing is loaded.
                if (cell == null) { return; }

                int mRowIndex = cell.RowIndex;

                Worksheet mws = SPSHFlexBeam.ActiveWorksheet;

                // A row with an empty first cell has no record ID and is ignored.
                if (mws.Rows[mRowIndex][0].Value == null) { return; }


                string mmID = mws.Rows[mRowIndex][0].Value.ToString();

                // Loads the clicked record by ID and all details, in that order, before filling
                // the details sheet.
                LTFlexuralBeams.DownLoadByID(mcon, mmID); LTFlexuralBeams.DownLoadDetailsAll(mcon);

                LTFlexuralBeams.xPopWSDetails(SPSHFlexBeamDetails.Document, mmID);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            finally
            {
                // The finally block closes the connection after early returns and errors alike.
                mcon.Close();
            }
        }

        /// <summary>
        /// Steps the flexural beam view back one day.
        /// </summary>
        private void btnFlexBeamPre_Click(object sender, EventArgs e)
        {
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                // Here the connection opens before the details are cleared. If Open throws, the
                // details sheet keeps its rows.
                mcon.Open();

                SPSHFlexBeamDetails.ActiveWorksheet.Cells.Clear();

                // The shared date moves back one day, and AddDays carries across month and year
                // ends.
                mDateTesting = mDateTesting.AddDays(-1);
                txtFlexBeamDate.Text = mDateTesting.ToString("yyyyMMdd");

                // Only that day's records are loaded, then written to the summary sheet.
                LTFlexuralBeams.DownLoadByDay(mcon, mDateTesting.ToString("yyyyMMdd"));

                LTFlexuralBeams.xPopWS(SPSHFlexBeam.Document);
            }
            catch { }

            mcon.Close();
        }

        /// <summary>
        /// Steps the flexural beam view forward one day, the mirror of the Pre handler.
        /// </summary>
        private void btnFlexBeamNext_Click(object sender, EventArgs e)
        {
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mcon.Open();

                SPSHFlexBeamDetails.ActiveWorksheet.Cells.Clear();

                // The step starts from the shared date, which the cube tab may have changed.
                mDateTesting = mDateTesting.AddDays(1);
                txtFlexBeamDate.Text = mDateTesting.ToString("yyyyMMdd");

                LTFlexuralBeams.DownLoadByDay(mcon, mDateTesting.ToString("yyyyMMdd"));

                LTFlexuralBeams.xPopWS(SPSHFlexBeam.Document);
            }
            catch { }

            mcon.Close();
        }

        //exit
        private void btnFlexBeamExit_Click(object sender, EventArgs e)
        {
            // Closes the form from the flexural beam tab.
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Updates the record in the active flexural beam summary row after confirmation, then
        /// reloads everything.
        /// </summary>
        private void btnFlexBeamUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection mcon = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (MessageBox.Show("Are You Sure, You Want To UpDate ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                //RowIndexCells
                int mRowIndex = SPSHFlexBeam.ActiveCell.RowIndex;

                //Check RowCheck
                if (SPSHFlexBeam.ActiveWorksheet.Rows[mRowIndex][0].Value == null) { return; }

                // The ID is read before the connection opens, so a click on an empty row returns
                // without any database call.
                string mm = SPSHFlexBeam.ActiveWorksheet.Rows[mRowIndex][0].Value.ToString();


                mcon.Open();

                // xUpDate gets the whole summary document plus the row's ID.
                LTFlexuralBeams.xUpDate(SPSHFlexBeam.Document, mcon, mm);


                LTFlexuralBeams.DownLoadAll(mcon);

                // The details are cleared after the reload so they do not show rows from before
                // the update.
                SPSHFlexBeamDetails.ActiveWorksheet.Cells.Clear();

                LTFlexuralBeams.xPopWS(SPSHFlexBeam.Document);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            // Closes the connection after success or a reported error.
            mcon.Close();
        }


    }
}
