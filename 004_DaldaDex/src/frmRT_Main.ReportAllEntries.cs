/*
 * Builds the "all entries" transfer report inside the SpShRepAll spreadsheet control. The two
 * combo handlers save the chosen processor group and processor to the per-user registry and clear
 * the sheet, and the group handler also refills the processor list. Each button handler wipes the
 * workbook, opens a SQL connection and loads transfers for the day or month in mDate. The daily
 * handlers filter the list by processor before handing it to a sheet builder; the monthly handler
 * passes the open connection on instead. The header and row helpers place columns by the same
 * field-alive tests, and a context-menu item saves the workbook to a timestamped .xls file and
 * opens it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;

namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        /// <summary>
        /// Writes one transfer into xRow from xStartColNo, moving the column index only for fields
        /// the form marks alive, so columns line up only if the header was built with the same
        /// xRTForm and start column. Example: start 2 with xProc1 alive and xProc2 not gives the
        /// processor name in 2, the resource name in 3, the component in 4 and the quantity in 5.
        /// Any exception is swallowed, which can leave the row partly filled.
        /// </summary>
        void xShowDailyRepAll_PopEntry(ResTransfer xT, RTFormDef36 xRTForm, Row xRow, int xStartColNo)
        {
            try
            {
                int a = xStartColNo;
                // ID fields such as the processors, work front, item and structure are written as
                // names looked up by ID; every other field is written as its raw value.
                if (xRTForm.xProc1.xIsAlive) xRow[a++].Value = Processors.xGetNameFromID(xT.xProc1);
                if (xRTForm.xProc2.xIsAlive) xRow[a++].Value = Processors.xGetNameFromID(xT.xProc2);
                // Resource, component and quantity are written whatever their alive flags say,
                // matching the three header cells that are also always written.
                xRow[a++].Value = Resources.xGetNameFromID(xT.xResID);
                xRow[a++].Value = xT.xResComp;
                xRow[a++].Value = xT.xQuantity;
                if (xRTForm.xWFID9.xIsAlive) xRow[a++].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                if (xRTForm.xItemID.xIsAlive) xRow[a++].Value = Resources.xGetNameFromID(xT.xItemID);
                if (xRTForm.xItemComp.xIsAlive) xRow[a++].Value = xT.xItemComp;
                if (xRTForm.xKmStr.xIsAlive) xRow[a++].Value = xT.xKmStr;
                if (xRTForm.xSTID.xIsAlive) xRow[a++].Value = Structures.GetNameByID(xT.xSTID);
                if (xRTForm.xProc3.xIsAlive) xRow[a++].Value = Processors.xGetNameFromID(xT.xProc3);
                if (xRTForm.xTransQty.xIsAlive) xRow[a++].Value = xT.xTransQty;
                if (xRTForm.xVehicleNo.xIsAlive) xRow[a++].Value = xT.xVehicleNo;
                if (xRTForm.xProc11.xIsAlive) xRow[a++].Value = Processors.xGetNameFromID(xT.xProc11);
                if (xRTForm.xProc12.xIsAlive) xRow[a++].Value = Processors.xGetNameFromID(xT.xProc12);
                if (xRTForm.xProc13.xIsAlive) xRow[a++].Value = Processors.xGetNameFromID(xT.xProc13);
                if (xRTForm.xRate.xIsAlive) xRow[a++].Value = xT.xRate;
                if (xRTForm.xRoyaltyNo.xIsAlive) xRow[a++].Value = xT.xRoyaltyNo;
                if (xRTForm.xInvoiceNo.xIsAlive) xRow[a++].Value = xT.xInvoiceNo;
                if (xRTForm.xRemark1.xIsAlive) xRow[a++].Value = xT.xRemark1;
                if (xRTForm.xRemark2.xIsAlive) xRow[a++].Value = xT.xRemark2;
                if (xRTForm.xBatchNo.xIsAlive) xRow[a++].Value = xT.xBatchNo;
                if (xRTForm.xTime.xIsAlive) xRow[a++].Value = xT.xTime;
                if (xRTForm.xL.xIsAlive) xRow[a++].Value = xT.xL;
                if (xRTForm.xB.xIsAlive) xRow[a++].Value = xT.xB;
                if (xRTForm.xD.xIsAlive) xRow[a++].Value = xT.xD;
                if (xRTForm.xNo.xIsAlive) xRow[a++].Value = xT.xNo;
                if (xRTForm.xSrcQty.xIsAlive) xRow[a++].Value = xT.xSrcQty;
                if (xRTForm.xSecQty.xIsAlive) xRow[a++].Value = xT.xSecQty;
                if (xRTForm.xODFrom.xIsAlive) xRow[a++].Value = xT.xODFrom;
                if (xRTForm.xODTo.xIsAlive) xRow[a++].Value = xT.xODTo;
                if (xRTForm.xTimeFrom.xIsAlive) xRow[a++].Value = xT.xTimeFrom;
                if (xRTForm.xTimeTo.xIsAlive) xRow[a++].Value = xT.xTimeTo;
                if (xRTForm.xWBExtention.xIsAlive) xRow[a++].Value = xT.xWBExtention;
                if (xRTForm.xTareWt.xIsAlive) xRow[a++].Value = xT.xTareWt;
                if (xRTForm.xGrossWt.xIsAlive) xRow[a++].Value = xT.xGrossWt;
                if (xRTForm.xChallanNo.xIsAlive) xRow[a++].Value = xT.xChallanNo;
                if (xRTForm.xTicketNo.xIsAlive) xRow[a++].Value = xT.xTicketNo;
                if (xRTForm.V1.xIsAlive) xRow[a++].Value = xT.V1;
                if (xRTForm.V2.xIsAlive) xRow[a++].Value = xT.V2;
                if (xRTForm.V3.xIsAlive) xRow[a++].Value = xT.V3;
                if (xRTForm.V4.xIsAlive) xRow[a++].Value = xT.V4;
                if (xRTForm.V5.xIsAlive) xRow[a++].Value = xT.V5;
                if (xRTForm.V6.xIsAlive) xRow[a++].Value = xT.V6;
                if (xRTForm.V7.xIsAlive) xRow[a++].Value = xT.V7;
                if (xRTForm.V8.xIsAlive) xRow[a++].Value = xT.V8;
            }
            catch { }
        }
        /// <summary>
        /// Writes each alive field's display name into xRow1 and reports how many columns it used
        /// through xRetColCount, which is at least 3 on success. On an exception it returns false,
        /// and xRetColCount holds the columns written up to that point.
        /// </summary>
        bool xShowDailyRepAll_AddColHeader(RTFormDef36 xRTForm, Row xRow1, int xStartColNo, out int xRetColCount)
        {
            xRetColCount = 0;
            try
            {
                int xtfID6 = xRTForm.xId6;
                int a = xStartColNo;
                // Each alive field writes its header cell, adds one to the count and moves to the
                // next column, in the same order the row helper uses.
                if (xRTForm.xProc1.xIsAlive) { xRow1[a].Value = xRTForm.xProc1.xName; xRetColCount++; a++; }
                if (xRTForm.xProc2.xIsAlive) { xRow1[a].Value = xRTForm.xProc2.xName; xRetColCount++; a++; }
                xRow1[a].Value = xRTForm.xResID.xName; xRetColCount++; a++;
                xRow1[a].Value = xRTForm.xResComp.xName; xRetColCount++; a++;
                xRow1[a].Value = xRTForm.xQuantity.xName; xRetColCount++; a++;
                if (xRTForm.xWFID9.xIsAlive) { xRow1[a].Value = xRTForm.xWFID9.xName; xRetColCount++; a++; }
                if (xRTForm.xItemID.xIsAlive) { xRow1[a].Value = xRTForm.xItemID.xName; xRetColCount++; a++; }
                if (xRTForm.xItemComp.xIsAlive) { xRow1[a].Value = xRTForm.xItemComp.xName; xRetColCount++; a++; }
                if (xRTForm.xKmStr.xIsAlive) { xRow1[a].Value = xRTForm.xKmStr.xName; xRetColCount++; a++; }
                if (xRTForm.xSTID.xIsAlive) { xRow1[a].Value = xRTForm.xSTID.xName; xRetColCount++; a++; }
                if (xRTForm.xProc3.xIsAlive) { xRow1[a].Value = xRTForm.xProc3.xName; xRetColCount++; a++; }
                if (xRTForm.xTransQty.xIsAlive) { xRow1[a].Value = xRTForm.xTransQty.xName; xRetColCount++; a++; }
                if (xRTForm.xVehicleNo.xIsAlive) { xRow1[a].Value = xRTForm.xVehicleNo.xName; xRetColCount++; a++; }
                if (xRTForm.xProc11.xIsAlive) { xRow1[a].Value = xRTForm.xProc11.xName; xRetColCount++; a++; }
                if (xRTForm.xProc12.xIsAlive) { xRow1[a].Value = xRTForm.xProc12.xName; xRetColCount++; a++; }
                if (xRTForm.xProc13.xIsAlive) { xRow1[a].Value = xRTForm.xProc13.xName; xRetColCount++; a++; }
                if (xRTForm.xRate.xIsAlive) { xRow1[a].Value = xRTForm.xRate.xName; xRetColCount++; a++; }
                if (xRTForm.xRoyaltyNo.xIsAlive) { xRow1[a].Value = xRTForm.xRoyaltyNo.xName; xRetColCount++; a++; }
                if (xRTForm.xInvoiceNo.xIsAlive) { xRow1[a].Value = xRTForm.xInvoiceNo.xName; xRetColCount++; a++; }
                if (xRTForm.xRemark1.xIsAlive) { xRow1[a].Value = xRTForm.xRemark1.xName; xRetColCount++; a++; }
                if (xRTForm.xRemark2.xIsAlive) { xRow1[a].Value = xRTForm.xRemark2.xName; xRetColCount++; a++; }
                if (xRTForm.xBatchNo.xIsAlive) { xRow1[a].Value = xRTForm.xBatchNo.xName; xRetColCount++; a++; }
                if (xRTForm.xTime.xIsAlive) { xRow1[a].Value = xRTForm.xTime.xName; xRetColCount++; a++; }
                if (xRTForm.xL.xIsAlive) { xRow1[a].Value = xRTForm.xL.xName; xRetColCount++; a++; }
                if (xRTForm.xB.xIsAlive) { xRow1[a].Value = xRTForm.xB.xName; xRetColCount++; a++; }
                if (xRTForm.xD.xIsAlive) { xRow1[a].Value = xRTForm.xD.xName; xRetColCount++; a++; }
                if (xRTForm.xNo.xIsAlive) { xRow1[a].Value = xRTForm.xNo.xName; xRetColCount++; a++; }
                if (xRTForm.xSrcQty.xIsAlive) { xRow1[a].Value = xRTForm.xSrcQty.xName; xRetColCount++; a++; }
                if (xRTForm.xSecQty.xIsAlive) { xRow1[a].Value = xRTForm.xSecQty.xName; xRetColCount++; a++; }
                if (xRTForm.xODFrom.xIsAlive) { xRow1[a].Value = xRTForm.xODFrom.xName; xRetColCount++; a++; }
                if (xRTForm.xODTo.xIsAlive) { xRow1[a].Value = xRTForm.xODTo.xName; xRetColCount++; a++; }
                if (xRTForm.xTimeFrom.xIsAlive) { xRow1[a].Value = xRTForm.xTimeFrom.xName; xRetColCount++; a++; }
                if (xRTForm.xTimeTo.xIsAlive) { xRow1[a].Value = xRTForm.xTimeTo.xName; xRetColCount++; a++; }
                if (xRTForm.xWBExtention.xIsAlive) { xRow1[a].Value = xRTForm.xWBExtention.xName; xRetColCount++; a++; }
                if (xRTForm.xTareWt.xIsAlive) { xRow1[a].Value = xRTForm.xTareWt.xName; xRetColCount++; a++; }
                if (xRTForm.xGrossWt.xIsAlive) { xRow1[a].Value = xRTForm.xGrossWt.xName; xRetColCount++; a++; }
                if (xRTForm.xChallanNo.xIsAlive) { xRow1[a].Value = xRTForm.xChallanNo.xName; xRetColCount++; a++; }
                if (xRTForm.xTicketNo.xIsAlive) { xRow1[a].Value = xRTForm.xTicketNo.xName; xRetColCount++; a++; }
                if (xRTForm.V1.xIsAlive) { xRow1[a].Value = xRTForm.V1.xName; xRetColCount++; a++; }
                if (xRTForm.V2.xIsAlive) { xRow1[a].Value = xRTForm.V2.xName; xRetColCount++; a++; }
                if (xRTForm.V3.xIsAlive) { xRow1[a].Value = xRTForm.V3.xName; xRetColCount++; a++; }
                if (xRTForm.V4.xIsAlive) { xRow1[a].Value = xRTForm.V4.xName; xRetColCount++; a++; }
                if (xRTForm.V5.xIsAlive) { xRow1[a].Value = xRTForm.V5.xName; xRetColCount++; a++; }
                if (xRTForm.V6.xIsAlive) { xRow1[a].Value = xRTForm.V6.xName; xRetColCount++; a++; }
                if (xRTForm.V7.xIsAlive) { xRow1[a].Value = xRTForm.V7.xName; xRetColCount++; a++; }
                if (xRTForm.V8.xIsAlive) { xRow1[a].Value = xRTForm.V8.xName; xRetColCount++; a++; }

                // Example: start 1 with only xProc1 and xRate alive writes headers in columns 1 to
                // 5 and returns xRetColCount = 5.
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Runs each time the spreadsheet's context menu opens and adds a "Save File" item that
        /// calls SpShDailyRepAll_ClickHandler.
        /// </summary>
        void SpShDailyRepAll_PopupMenuShowing(Object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xMItemMonth = new SpreadsheetMenuItem("Save File", SpShDailyRepAll_ClickHandler);
                e.Menu.Items.Add(xMItemMonth);
            }
            catch { }
        }
        public void SpShDailyRepAll_ClickHandler(Object sender, EventArgs e)
        {
            try
            {
                // The timestamp runs down to hundredths of a second, so repeated saves get
                // distinct names. The folder path is joined by plain concatenation, so
                // GVar.Path.DataFile must already end with a separator.
                string path = GVar.Path.DataFile + "RTDailyReportAllForms-" + DateTime.Now.ToString("yyyyMMddHHmmssff") +".xls";
                SpShRepAll.Document.SaveDocument(path);
                // Shell execute opens the saved file in whatever program the system links to .xls.
                // Any failure in saving or opening is swallowed without a message.
                Process.Start(new ProcessStartInfo
                {
                    FileName = path,
                    UseShellExecute = true
                });
            }
            catch { }
        }

        /// <summary>
        /// When the processor group changes, the processor combo text and the sheet are cleared
        /// first, so no report stays tied to the old group. The group key is stored under "ProcSS"
        /// and the combo is refilled with that group's "Processor" members. The cast throws if
        /// nothing is selected, and the error is shown in a message box.
        /// </summary>
        private void cmbDailyRepAllProcSS_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                cmbRepAllProc.ResetText();
                SpShRepAll.ActiveWorksheet.GetUsedRange().Clear();
                string xProcSSID = ((KeyValuePair<string, string>)cmbRepAllProcSS.SelectedItem).Key;
                Application.UserAppDataRegistry.SetValue("ProcSS", xProcSSID);
                SSs.xPopCmbMembers(cmbRepAllProc, "Processor", xProcSSID);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Remembers the processor key under "Proc" and clears the sheet, so a report built for the
        /// previous processor is not left showing.
        /// </summary>
        private void cmbDailyRepAllProc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                string xProcID = ((KeyValuePair<string, string>)cmbRepAllProc.SelectedItem).Key;
                Application.UserAppDataRegistry.SetValue("Proc", xProcID);
                SpShRepAll.ActiveWorksheet.GetUsedRange().Clear();
                
            }
            catch { }
        }

        /// <summary>
        /// The connection is created outside the try so the finally block can close it. BeginUpdate
        /// is paired with EndUpdate in that same finally, so the cursor, connection and sheet
        /// updates are restored even when the catch returns early.
        /// </summary>
        private void btnDailyRepAllShowByProc_Click(object sender, System.EventArgs e)
        {
            SqlConnection xSqlConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            SpShRepAll.Document.BeginUpdate();
            try
            {
                string xProcID = ((KeyValuePair<string, string>)cmbRepAllProc.SelectedItem).Key;
                IWorkbook xSsDoc = SpShRepAll.Document;
                // Removes every sheet before the new report is built, so results never pile up
                // from earlier runs.
                DevExp.DeleteAllSheets(xSsDoc);

                // mDate is formatted as year, month and day to pick the single day that DL_ALL_Day
                // loads.
                string xDate = mDate.ToString("yyyyMMdd");
                xSqlConn.Open();
                List<ResTransfer> xRT = ResTransfers.DL_ALL_Day(xSqlConn, xDate);
                // Keeps a transfer if the processor appears as xProc1, xProc2 or xProc3; the
                // xProc11 to xProc13 fields are not tested.
                xRT = xRT.FindAll(p => p.xProc1 == xProcID || p.xProc2 == xProcID || p.xProc3 == xProcID);
                xShowDailySingleProc(xSsDoc, xProcID, xRT);
            }
            catch { return; }
            finally { this.Cursor = Cursors.Default; xSqlConn.Close(); SpShRepAll.Document.EndUpdate(); }
        }

        /// <summary>
        /// Same flow as the single-processor button, but it keeps transfers for any processor in
        /// the selected group and hands them to the builder that makes separate sheets.
        /// </summary>
        private void btnDailyRepAllSepSheets_Click(object sender, System.EventArgs e)
        {
            SqlConnection xSqlConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            SpShRepAll.Document.BeginUpdate();
            try
            {
                IWorkbook xSsDoc = SpShRepAll.Document;
                DevExp.DeleteAllSheets(xSsDoc);
                string xProcSSID = ((KeyValuePair<string, string>)cmbRepAllProcSS.SelectedItem).Key;
                // Drops the first six characters of each group member's xID so the keys can be
                // compared with the transfer processor fields. An ID shorter than six characters
                // throws, and the catch ends the run silently.
                List<string> xLstProcSS = SSs.GetLst6P(xProcSSID).Select(p => p.xID.Substring(6)).ToList();

                string xDate = mDate.ToString("yyyyMMdd");
                xSqlConn.Open();
                List<ResTransfer> xRT = ResTransfers.DL_ALL_Day(xSqlConn, xDate);
                // A transfer matches if any of its three processor fields is in the group list.
                // Each check is a linear List.Contains scan.
                xRT = xRT.FindAll(p => xLstProcSS.Contains(p.xProc1) || xLstProcSS.Contains(p.xProc2) || xLstProcSS.Contains(p.xProc3));
                xShowDailySepSheetsAllForms(xSsDoc, xRT);
            }
            catch { return; }
            finally { this.Cursor = Cursors.Default; xSqlConn.Close(); SpShRepAll.Document.EndUpdate(); }
        }

        private void cmbUserDataDateMonthAll_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Builds a monthly report for one processor. If the processor ID is not found, the handler
        /// returns before the connection is opened, and finally still resets the cursor and ends
        /// the update.
        /// </summary>
        private void btnRepMonthlySingleSheet_Click(object sender, System.EventArgs e)
        {
            SqlConnection xSqlConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            SpShRepAll.Document.BeginUpdate();
            try
            {
                IWorkbook xSsDoc = SpShRepAll.Document;
                DevExp.DeleteAllSheets(xSsDoc);
                string xProcID = ((KeyValuePair<string, string>)cmbRepAllProc.SelectedItem).Key;
                Processor xProc = new Processor();
                if (!Processors.xGetByID(xProcID, out xProc)) return;

                // Only year and month are passed on, and the open connection goes to the builder
                // rather than a preloaded list.
                string xDate = mDate.ToString("yyyyMM");
                xSqlConn.Open();
                xShowMonthlySingleSheetAllForms(xSqlConn, xSsDoc, xDate, xProc);
            }
            catch { return; }
            finally { this.Cursor = Cursors.Default; xSqlConn.Close(); SpShRepAll.Document.EndUpdate(); }
        }



    }
}
