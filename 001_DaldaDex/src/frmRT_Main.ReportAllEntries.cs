/*
 * Fills the spreadsheet control on the form's all-forms report tab from resource transfers read
 * from the project database. The button handlers each open a connection, begin a batch update,
 * delete every sheet and load the day's or month's data. Daily data is filtered to transfers that
 * name the chosen processor, or any member of the chosen subsystem, in one of the first three
 * processor slots, and is then handed to a renderer. The header writer and the entry writer walk
 * the same form-definition fields in the same order, so their columns line up only while both
 * lists stay in step. The two combo handlers save the choice to the user's registry and clear the
 * shown sheet. The context menu adds a save action that writes the workbook to the data folder and
 * opens it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet;
using static DaldaDex.DevExp;
using Microsoft.Data.SqlClient;
using System.IO;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using CQBClasses;

namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        #region frmDailySheetAll
        /// <summary>
        /// Writes one transfer into xRow from column xStartColNo rightwards, one cell per column
        /// the form shows. Processor 1 and 2 come first if alive, then resource name, ResComp and
        /// quantity always, then each further field only if alive. Example: proc1 alive, proc2 not,
        /// start 2 gives proc1 at 2, resource at 3, ResComp at 4, quantity at 5, and the first
        /// alive optional field at 6. The order must match xShowDailyRepAll_AddColHeader, or values
        /// land under the wrong headings. Any exception is swallowed, so a row can be left partly
        /// filled.
        /// </summary>
        void xShowDailyRepAll_PopEntry(ResTransfer xT, RTFormDef36 xRTForm, DevExpress.Spreadsheet.Row xRow, int xStartColNo)
        {
            try
            {
                // xCol is the next free column; each written value post-increments it, so skipped
                // fields leave no gap.
                int xCol = xStartColNo;

                if (xRTForm.xProc1.xIsAlive)
                    xRow[xCol++].Value = Processors.xGetNameFromID(xT.xProc1);


                if (xRTForm.xProc2.xIsAlive)
                    xRow[xCol++].Value = Processors.xGetNameFromID(xT.xProc2);


                // These three are written without an alive check, matching the three unconditional
                // headers.
                xRow[xCol++].Value = Resources.xGetNameFromID(xT.xResID);
                xRow[xCol++].Value = xT.xResComp;
                xRow[xCol++].Value = xT.xQuantity;

                // From here each field has its own alive flag; ID fields are turned into display
                // names through the lookup classes, the rest are copied as stored.
                if (xRTForm.xWFID9.xIsAlive)
                    xRow[xCol++].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                if (xRTForm.xItemID.xIsAlive)
                    xRow[xCol++].Value = Resources.xGetNameFromID(xT.xItemID);
                if (xRTForm.xItemComp.xIsAlive)
                    xRow[xCol++].Value = xT.xItemComp;
                if (xRTForm.xKmStr.xIsAlive)
                    xRow[xCol++].Value = xT.xKmStr;
                if (xRTForm.xSTID.xIsAlive)
                    xRow[xCol++].Value = Structures.GetNameByID(xT.xSTID);
                if (xRTForm.xProc3.xIsAlive)
                    xRow[xCol++].Value = Processors.xGetNameFromID(xT.xProc3);
                if (xRTForm.xTransQty.xIsAlive)
                    xRow[xCol++].Value = xT.xTransQty;
                if (xRTForm.xVehicleNo.xIsAlive)
                    xRow[xCol++].Value = xT.xVehicleNo;
                if (xRTForm.xProc11.xIsAlive)
                    xRow[xCol++].Value = Processors.xGetNameFromID(xT.xProc11);
                if (xRTForm.xProc12.xIsAlive)
                    xRow[xCol++].Value = Processors.xGetNameFromID(xT.xProc12);
                if (xRTForm.xProc13.xIsAlive)
                    xRow[xCol++].Value = Processors.xGetNameFromID(xT.xProc13);
                if (xRTForm.xRate.xIsAlive)
                    xRow[xCol++].Value = xT.xRate;
                if (xRTForm.xRoyaltyNo.xIsAlive)
                    xRow[xCol++].Value = xT.xRoyaltyNo;
                if (xRTForm.xInvoiceNo.xIsAlive)
                    xRow[xCol++].Value = xT.xInvoiceNo;
                if (xRTForm.xRemark1.xIsAlive)
                    xRow[xCol++].Value = xT.xRemark1;
                if (xRTForm.xRemark2.xIsAlive)
                    xRow[xCol++].Value = xT.xRemark2;
                if (xRTForm.xBatchNo.xIsAlive)
                    xRow[xCol++].Value = xT.xBatchNo;

                // xTime follows the batch number here and in the header writer; keep the two in
                // the same place.
                if (xRTForm.xTime.xIsAlive)
                    xRow[xCol++].Value = xT.xTime;

                if (xRTForm.xL.xIsAlive)
                    xRow[xCol++].Value = xT.xL;
                if (xRTForm.xB.xIsAlive)
                    xRow[xCol++].Value = xT.xB;
                if (xRTForm.xD.xIsAlive)
                    xRow[xCol++].Value = xT.xD;
                if (xRTForm.xNo.xIsAlive)
                    xRow[xCol++].Value = xT.xNo;
                if (xRTForm.xSrcQty.xIsAlive)
                    xRow[xCol++].Value = xT.xSrcQty;
                if (xRTForm.xSecQty.xIsAlive)
                    xRow[xCol++].Value = xT.xSecQty;
                if (xRTForm.xODFrom.xIsAlive)
                    xRow[xCol++].Value = xT.xODFrom;
                if (xRTForm.xODTo.xIsAlive)
                    xRow[xCol++].Value = xT.xODTo;
                if (xRTForm.xTimeFrom.xIsAlive)
                    xRow[xCol++].Value = xT.xTimeFrom;
                if (xRTForm.xTimeTo.xIsAlive)
                    xRow[xCol++].Value = xT.xTimeTo;
                if (xRTForm.xWBExtention.xIsAlive)
                    xRow[xCol++].Value = xT.xWBExtention;
                if (xRTForm.xTareWt.xIsAlive)
                    xRow[xCol++].Value = xT.xTareWt;
                if (xRTForm.xGrossWt.xIsAlive)
                    xRow[xCol++].Value = xT.xGrossWt;
                if (xRTForm.xChallanNo.xIsAlive)
                    xRow[xCol++].Value = xT.xChallanNo;
                if (xRTForm.xTicketNo.xIsAlive)
                    xRow[xCol++].Value = xT.xTicketNo;
                // V1 to V8 are the last columns in both writers; a new field added after them must
                // be added at the same point in both methods.
                if (xRTForm.V1.xIsAlive)
                    xRow[xCol++].Value = xT.V1;
                if (xRTForm.V2.xIsAlive)
                    xRow[xCol++].Value = xT.V2;
                if (xRTForm.V3.xIsAlive)
                    xRow[xCol++].Value = xT.V3;
                if (xRTForm.V4.xIsAlive)
                    xRow[xCol++].Value = xT.V4;
                if (xRTForm.V5.xIsAlive)
                    xRow[xCol++].Value = xT.V5;
                if (xRTForm.V6.xIsAlive)
                    xRow[xCol++].Value = xT.V6;
                if (xRTForm.V7.xIsAlive)
                    xRow[xCol++].Value = xT.V7;
                if (xRTForm.V8.xIsAlive)
                    xRow[xCol++].Value = xT.V8;
            }
            catch { }
        }
        /// <summary>
        /// Writes the caption (xName) of every shown field into xRow1, in the same order as
        /// xShowDailyRepAll_PopEntry, and counts them in xRetColCount. Returns true when all
        /// headers are written and false if anything throws. Example: only proc1 and WFID9 alive
        /// gives proc1, resource, ResComp, quantity and WFID9, so xRetColCount is 5.
        /// </summary>
        bool xShowDailyRepAll_AddColHeader(RTFormDef36 xRTForm, DevExpress.Spreadsheet.Row xRow1, int xStartColNo, out int xRetColCount)
        {
            // The out value is set before the try so the catch path also returns a defined count;
            // after a failure it holds the headers written before the throw.
            xRetColCount = 0;

            try
            {
                int xCol = xStartColNo;

                if (xRTForm.xProc1.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xProc1.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xProc2.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xProc2.xName;
                    xRetColCount++;
                    xCol++;
                }

                // Resource, ResComp and quantity headers are always present, so a successful call
                // returns a count of at least 3.
                xRow1[xCol].Value = xRTForm.xResID.xName;
                xRetColCount++;
                xCol++;

                xRow1[xCol].Value = xRTForm.xResComp.xName;
                xRetColCount++;
                xCol++;

                xRow1[xCol].Value = xRTForm.xQuantity.xName;
                xRetColCount++;
                xCol++;

                if (xRTForm.xWFID9.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xWFID9.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xItemID.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xItemID.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xItemComp.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xItemComp.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xKmStr.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xKmStr.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xSTID.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xSTID.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xProc3.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xProc3.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xTransQty.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xTransQty.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xVehicleNo.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xVehicleNo.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xProc11.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xProc11.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xProc12.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xProc12.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xProc13.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xProc13.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xRate.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xRate.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xRoyaltyNo.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xRoyaltyNo.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xInvoiceNo.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xInvoiceNo.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xRemark1.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xRemark1.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xRemark2.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xRemark2.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xBatchNo.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xBatchNo.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xTime.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xTime.xName;
                    xRetColCount++;
                    xCol++;
                }

                if (xRTForm.xL.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xL.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xB.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xB.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xD.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xD.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xNo.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xNo.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xSrcQty.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xSrcQty.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xSecQty.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xSecQty.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xODFrom.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xODFrom.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xODTo.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xODTo.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xTimeFrom.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xTimeFrom.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xTimeTo.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xTimeTo.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xWBExtention.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xWBExtention.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xTareWt.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xTareWt.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xGrossWt.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xGrossWt.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xChallanNo.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xChallanNo.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.xTicketNo.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.xTicketNo.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.V1.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.V1.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.V2.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.V2.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.V3.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.V3.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.V4.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.V4.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.V5.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.V5.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.V6.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.V6.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.V7.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.V7.xName;
                    xRetColCount++;
                    xCol++;
                }
                if (xRTForm.V8.xIsAlive)
                {
                    xRow1[xCol].Value = xRTForm.V8.xName;
                    xRetColCount++;
                    xCol++;
                }

                // On success xRetColCount equals the columns used, xCol minus xStartColNo.
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Adds a Save File entry to the spreadsheet's context menu as it is about to be shown; a
        /// failure just leaves the menu without it.
        /// </summary>
        private void SpShDailyRepAll_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xItem1 = new SpreadsheetMenuItem("Save File", SpShDailyRepAll_ClickHandler);
                e.Menu.Items.Add(xItem1);
            }
            catch { }
        }
        public void SpShDailyRepAll_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // File name is the data folder path, a fixed prefix and a 16-digit timestamp down
                // to hundredths of a second, so repeated saves do not overwrite one another.
                string xFileSave = GVar.Path.DataFile + "RTDailyReportAllForms-" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpShRepAll.Document.SaveDocument(xFileSave);
                // UseShellExecute must be true for Process.Start to open a document with its
                // associated application on .NET Core and later, where the default is false.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileSave) { UseShellExecute = true });
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// On a new subsystem choice, clears the processor combo text and the shown sheet, stores
        /// the subsystem key under ProcSS in the user's registry, and refills the processor combo
        /// with that subsystem's processor members. Errors are shown in a message box.
        /// </summary>
        private void cmbDailyRepAllProcSS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cmbRepAllProc.ResetText();

                SpShRepAll.ActiveWorksheet.GetUsedRange().Clear();

                // SelectedItem is cast to a key/value pair; with nothing selected the cast throws
                // and the catch reports it.
                string xValue = ((KeyValuePair<string, string>)cmbRepAllProcSS.SelectedItem).Key;

                Application.UserAppDataRegistry.SetValue("ProcSS", xValue);

                SSs.xPopCmbMembers(cmbRepAllProc, "Processor", xValue);
                
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Stores the chosen processor key under Proc in the registry and clears the sheet, so a
        /// report built for the previous processor is not left on screen. Errors are ignored.
        /// </summary>
        private void cmbDailyRepAllProc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string xValue = ((KeyValuePair<string, string>)cmbRepAllProc.SelectedItem).Key;

                Application.UserAppDataRegistry.SetValue("Proc", xValue);

                SpShRepAll.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch { }
        }


        /// <summary>
        /// Empty handler; selecting a month here has no effect.
        /// </summary>
        private void cmbUserDataDateMonthAll_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Builds the monthly single-sheet report for the selected processor. The connection is
        /// created before the try so finally can close it even when it was never opened.
        /// BeginUpdate here is matched by EndUpdate in finally on every path, including the early
        /// return.
        /// </summary>
        private void btnRepMonthlySingleSheet_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection conn = new
                                              Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;
            SpShRepAll.Document.BeginUpdate();
            try
            {
                DevExpress.Spreadsheet.IWorkbook wb = SpShRepAll.Document;


                // Sheets are removed before the processor lookup, so an unknown processor ends
                // with an empty workbook rather than the old report.
                DevExp.DeleteAllSheets(wb);
                string xProcID = ((KeyValuePair<string, string>)cmbRepAllProc.SelectedItem).Key;

                CQBClasses.Processor xProc = new CQBClasses.Processor();


                if (!Processors.xGetByID(xProcID, out xProc))
                    return;

                // The month comes from mDate, formatted as yyyyMM (year then two-digit month), so
                // any day in the month selects the whole month.
                DateTime xDate = mDate;

                string xYrMonth = xDate.ToString("yyyyMM");


                conn.Open();

                // The open connection is passed to the renderer, which does its own querying;
                // finally closes it after the renderer returns.
                xShowMonthlySingleSheetAllForms(conn, wb, xYrMonth, xProc);
            }
            catch { }
            finally
            {
                this.Cursor = Cursors.Default;

                conn.Close();
                SpShRepAll.Document.EndUpdate();
            }


        }
        /// <summary>
        /// Builds the daily report for one processor. It loads every transfer for the mDate day,
        /// keeps those that name the processor, and passes them to the single-processor renderer.
        /// Any exception is swallowed, leaving whatever was drawn before it.
        /// </summary>
        private void btnDailyRepAllShowByProc_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection conn
                = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            SpShRepAll.Document.BeginUpdate();
            try
            {
                // Read before the workbook is cleared, so a missing selection throws first and
                // leaves the current sheets in place.
                string xProcID = ((KeyValuePair<string, string>)cmbRepAllProc.SelectedItem).Key;

                DevExpress.Spreadsheet.IWorkbook wb = SpShRepAll.Document;


                DevExp.DeleteAllSheets(wb);

                string xStrDate = mDate.ToString("yyyyMMdd");

                conn.Open();
                List<ResTransfer> xD = ResTransfers.DL_ALL_Day(conn, xStrDate);

                // A transfer is kept if the processor is in any of Proc1, Proc2 or Proc3. Example:
                // with ID P7, a transfer with Proc2 = P7 is kept. Proc11 to Proc13 are not
                // checked, so a match only in those slots is dropped.
                xD = xD.FindAll(p => p.xProc1 == xProcID || p.xProc2 == xProcID || p.xProc3 == xProcID);

                xShowDailySingleProc(wb, xProcID, xD);
            }
            catch { }
            finally
            {
                this.Cursor = Cursors.Default;

                conn.Close();
                SpShRepAll.Document.EndUpdate();
            }
            
        }
        /// <summary>
        /// Builds the daily report for every processor in the selected subsystem. It collects the
        /// member IDs, loads the day's transfers, keeps those naming any member in the first three
        /// processor slots, and hands them to the separate-sheets renderer.
        /// </summary>
        private void btnDailyRepAllSepSheets_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection conn
                = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            SpShRepAll.Document.BeginUpdate();
            try
            {
                DevExpress.Spreadsheet.IWorkbook wb = SpShRepAll.Document;


                DevExp.DeleteAllSheets(wb);
                string xProcSS= ((KeyValuePair<string, string>)cmbRepAllProcSS.SelectedItem).Key;

                    // Each member ID loses its first six characters before matching, so the lookup
                    // compares only the remaining part with the transfer's processor IDs. Example:
                    // a member ID of ABCDEF12 matches a transfer processor of 12. An ID shorter
                    // than six characters makes Substring throw, and the catch ends the report
                    // silently.
                    List<string> xLstProcSS = SSs.GetLst6P(xProcSS).Select(p => p.xID.Substring(6)).ToList();

                string xStrDate = mDate.ToString("yyyyMMdd");

                conn.Open();
                List<ResTransfer> xD = ResTransfers.DL_ALL_Day(conn, xStrDate);

                // Same three-slot test as the single-processor report, but against the member
                // list. List.Contains is a linear scan, so each transfer costs up to three scans
                // of the list.
                xD = xD.FindAll(p => xLstProcSS.Contains(p.xProc1) 
                || xLstProcSS.Contains(p.xProc2) 
                || xLstProcSS.Contains( p.xProc3));
                xShowDailySepSheetsAllForms(wb, xD);
            }
            catch { }
            finally
            {
                // Cleanup runs on every path: the cursor is restored, the connection closed and
                // the batch update ended so the control repaints.
                this.Cursor = Cursors.Default;

                conn.Close();
                SpShRepAll.Document.EndUpdate();
            }
            
        }
    }
}
