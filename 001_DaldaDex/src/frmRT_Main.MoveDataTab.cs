/*
 * Builds and edits spreadsheet views of transfer records on the main form. The monthly report
 * fills one worksheet per department. A detail sheet lets selected rows be reassigned to a style
 * ID in one SQL transaction, or written out as text. A daily sheet is edited by picking values
 * from dialogs or combos. Each handler opens its own SqlConnection from GVar.ConnString.CQPrj,
 * passes it to helpers and closes it in finally, with the wait cursor shown meanwhile. Form-level
 * state ties the handlers together: mDate, mForm36, mFlag, and mLstHeaderText, which xPopMEWS
 * fills and the column-header painter reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using CQBClasses;

namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        /// <summary>
        /// Rebuilds the report workbook with one sheet per department listed under the selected
        /// processor set. BeginUpdate/EndUpdate wrap the whole rebuild so the control redraws once
        /// at the end.
        /// </summary>
        private void btnRepMonthlyMulSheet_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            SpShRepAll.Document.BeginUpdate();
            try
            {
                IWorkbook xWB = SpShRepAll.Document;
                // Every existing sheet is removed first, so sheets for departments with no data
                // this month don't remain from an earlier run.
                DevExp.DeleteAllSheets(xWB);
                // The month key holds only year and month digits, so any day within the same month
                // gives the same key.
                string xMonth = mDate.ToString("yyyyMM");
                // The combo item is cast to KeyValuePair<string, string> and its Key chooses the
                // list. Each entry's xID loses its first six characters to leave the department
                // ID, so "ABCDEF123" yields "123". An xID shorter than six characters throws, and
                // the bare catch then ends the whole report.
                List<string> xLstDepts = SSs.GetLst6P(((KeyValuePair<string, string>)cmbRepAllProcSS.SelectedItem).Key).Select(p => p.xID.Substring(6)).ToList();            
            
                // One connection is opened for the whole loop and shared by every per-department
                // call.
                DBConn.Open(); 
            
                for (int i = 0; i < xLstDepts.Count; i++)
                {
                    Processor xDept = new();
                    // A department ID that isn't found is skipped, and the loop moves on to the
                    // next one.
                    if(!Processors.xGetByID(xLstDepts[i], out xDept)) { continue; }
                    xShowMonthlySingleSheetAllForms(DBConn, xWB, xMonth, xDept );
                }
                return;
            }
            catch { return; }
            finally
            {
                // The finally block restores the cursor, closes the connection and ends the batch
                // update even when an exception was caught, so the spreadsheet doesn't stay in
                // update mode.
                this.Cursor = Cursors.Default;
                DBConn.Close();
                SpShRepAll.Document.EndUpdate();
            }
        }
        
        /// <summary>
        /// Writes one department's month to a sheet named after it. Row 0 holds merged form titles,
        /// row 1 column headers, and data starts at row 2. Column 0 holds the date and column 1 the
        /// processor name. Errors are shown in a message box instead of being thrown, so the
        /// caller's loop goes on to the next department.
        /// </summary>
        private void xShowMonthlySingleSheetAllForms(SqlConnection DBConn, IWorkbook xWB, string xMonth, Processor xProc)
        {
            try
            {
                // Loads every transfer record for the month and this processor; an empty list
                // returns before any sheet is created or cleared.
                List<ResTransfer> xLstRTMrMr = ResTransfers.DL_ALL_Month_Proc(DBConn, xMonth, xProc.xID);     
                if (xLstRTMrMr.Count == 0 ) { return; }

                // Distinct dates are sorted by their string value, and this order sets the
                // top-to-bottom order of the date blocks.
                List<string> xLstDates = xLstRTMrMr.Select(p => p.xDate).Distinct().OrderBy(p => p).ToList();
                
                // CheckWSExists is called before the sheet is looked up by name on the next line;
                // clearing the used range makes a rerun start from an empty sheet.
                DevExp.CheckWSExists(xWB, xProc.xName);
                Worksheet xWS = xWB.Worksheets[xProc.xName];
                xWS.GetUsedRange().Clear();

                //Write headers and forms used.................................................
                int Col9 = 2;
                // Form headers start at column 2 (Col9), after the date and processor columns.
                // This list gathers a copy of each form that has data, carrying its sequence
                // number and first column for the data pass.
                List<RTFormDef36> xLstRtFormsUsed6 = new();

                //Write column headers.........................................................
                int mRow = 2, Headers = 0, ii = 0;
                // Forms are walked in two levels. Each list-3 entry's xId6 fetches its list-6
                // entries, and the order of these lists sets the left-to-right column order.
                List<RTFormDef36> xLstRTForm3 = RTFormDef36s.xGetList3();
                for (int i = 0; i < xLstRTForm3.Count; i++)
                {
                    List<RTFormDef36> xLst6 = RTFormDef36s.xGetList6(xLstRTForm3[i].xId6);

                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        // A form gets columns only if some record's first six style characters
                        // equal its xId6. Style IDs shorter than six characters throw here, and
                        // the catch then stops this sheet.
                        if (xLstRTMrMr.FindAll(p => p.xStyleID.Substring(0, 6) == xLst6[j].xId6).Count == 0) { continue; }
                        Headers++;

                        RTFormDef36 mForm = new(xLst6[j]);
                        // ii numbers the used forms 1, 2, 3 and so on in the order they are
                        // placed; the data pass sorts by this number.
                        mForm.xSeqNo = ++ii;
                        int nCols9 = 0;
                        // The helper writes this form's column headers into row 1 starting at Col9
                        // and reports how many columns it used.
                        xShowDailyRepAll_AddColHeader(xLst6[j], xWS.Rows[1], Col9, out nCols9);
                        // FromLTRB takes left, top, right, bottom, so with Col9 = 2 and nCols9 = 5
                        // the merged title cell in row 0 spans columns 2 to 6.
                        CellRange mG = xWS.Range.FromLTRB(Col9, 0, Col9 + nCols9 - 1, 0);
                        mG.Merge();
                        mG.Value = xLst6[j].xName;
                        mG.Font.Bold = true;
                        mG.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                        // xxNo keeps the form's first column so PopEntry writes its values under
                        // the matching headers.
                        mForm.xxNo = Col9;

                        //Add columns grouping colors
                        Math.DivRem(Headers, 2, out int Rmm);
                        // Forms placed 1st, 3rd, 5th and so on get a light grey fill and thin
                        // borders over their full columns. This gives alternating bands, so forms
                        // next to each other are easy to tell apart.
                        if (Rmm == 1) 
                        { 
                            string Col1 = "";
                            // Column numbers are turned into letters to build an A1-style
                            // whole-column range such as "Col1:Col2".
                            DevExp.xGetColNameFromNo(Col9, out Col1);
                            string Col2 = "";
                            DevExp.xGetColNameFromNo(Col9 + nCols9 - 1, out Col2);
                            string mRange = Col1 + ":" + Col2;

                            var mC = xWS.Range[mRange];
                            mC.FillColor = Color.FromArgb(240, 240, 240);
                            mC.Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                        }

                        // Col9 moves past this form's columns so the next form starts right after
                        // it.
                        Col9 += nCols9;
                        xLstRtFormsUsed6.Add(mForm);
                    }
                }
                
                //Write data.......................................................................................
                for (int i = 0; i < xLstDates.Count; i++)
                {
                    // Each date forms a block of rows, and its records are then split by form.
                    List<ResTransfer> xLstRTM = xLstRTMrMr.FindAll(p => p.xDate == xLstDates[i]);
                    if (xLstRTM.Count == 0) { continue; }

                    // MxR ends up as the largest record count among the forms for this date, and
                    // the block is that many rows tall. If form A has 3 records and form B has 1,
                    // the block is 3 rows and B fills only its first row.
                    int MxR = 0;
                    // Sorting by xSeqNo keeps the forms in the same order as their header columns.
                    xLstRtFormsUsed6 = xLstRtFormsUsed6.OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLstRtFormsUsed6.Count; j++)
                    {
                        List<ResTransfer> xLstRTM6 = xLstRTM.FindAll(p => p.xStyleID.Substring(0, 6) == xLstRtFormsUsed6[j].xId6);
                        if (MxR < xLstRTM6.Count) { MxR = xLstRTM6.Count; }

                        for (int k = 0; k < xLstRTM6.Count; k++)
                        {
                            ResTransfer mRTM = xLstRTM6[k];
                            // The k-th record of every form goes on row mRow + k, so records of
                            // different forms sit side by side instead of stacking.
                            Row mR = xWS.Rows[mRow + k];
                            xShowDailyRepAll_PopEntry(mRTM, xLstRtFormsUsed6[j], mR, xLstRtFormsUsed6[j].xxNo);
                        }
                    }

                    // The date and processor name are written on every row of the block, including
                    // rows where some forms have no entry.
                    for (int k = 0; k < MxR; k++)
                    {
                        Row mR = xWS.Rows[mRow + k];
                        mR[0].Value = xLstDates[i];
                        mR[1].Value = xProc.xName;
                    }

                    // The next date's block starts directly below this one; a date with no records
                    // adds no rows.
                    mRow += MxR;
                }

                // Panes are frozen at offset 1 on both axes. Column 1, which repeats the processor
                // name on every row, is hidden because the sheet name already shows it.
                xWS.FreezePanes(1, 1);
                xWS.Columns[1].Visible = false;
            }
            catch(Exception e) { MessageBox.Show(e.Message); }
        }

        /// <summary>
        /// Sets xStyleID to the selected tree node's name for every record whose ID is in column 0
        /// of the active sheet, going down to the selection's bottom row. All updates run in one
        /// transaction, so a failure on any row rolls back every row. The full list is then
        /// reloaded in the chosen order.
        /// </summary>
        private void btnMDSave9_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            SqlTransaction xTran = null;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // With no selected node there is no style to assign, so the handler returns before
                // opening the connection.
                if (TVMD.SelectedNode == null) { return; }

                DBConn.Open(); 
                string xStyleID = TVMD.SelectedNode.Name;
                xTran = DBConn.BeginTransaction();

                CellRange mR = SpShMD.ActiveWorksheet.Selection;
                // The loop starts at row 0 whatever the selection's top row is; only
                // BottomRowIndex limits it. Selecting rows 5 to 9 therefore processes rows 0
                // through 9.
                for (int i = 0; i <= mR.BottomRowIndex; i++)
                {
                    Row xRow = SpShMD.ActiveWorksheet.Rows[i];
                    // A null or empty first cell ends the loop, so rows below a gap are not
                    // updated even if they are selected.
                    if (xRow[0].Value == null || xRow[0].Value.ToString() == "") { break; }

                    // The style and record ID are passed as parameters, not joined into the SQL
                    // text.
                    using (SqlCommand cmd = new SqlCommand("UpDate PTM_ResTransfer1 SET xStyleID = @StyleID WHERE xID = @ID", DBConn))
                    {
                        // Each command has to be enlisted in the open transaction; SqlClient
                        // refuses to run a command on a connection with a pending transaction
                        // otherwise.
                        cmd.Transaction = xTran;
                        cmd.Parameters.AddWithValue("@StyleID", xStyleID);
                        cmd.Parameters.AddWithValue("@ID", xRow[0].Value?.ToString());
                        cmd.ExecuteNonQuery();
                    }
                }

                xTran.Commit();
                // Setting xTran to null after the commit stops the catch from rolling back an
                // already committed transaction if the reload below throws.
                xTran = null;

                // The radio buttons pick the sort key. If several are checked, the last one in
                // this sequence wins, and if none is checked the key stays empty. The same block
                // is repeated in the handlers below.
                string mOrder = "";
                if (rbtMDOrderByItem.Checked) { mOrder = "Item"; }
                if (rbtMDOrderByProc1.Checked) { mOrder = "Proc1"; }
                if (rbtMDOrderByProc2.Checked) { mOrder = "Proc2"; }
                if (rbtMDOrderByRes.Checked) { mOrder = "Res"; }
                PopWS_All6(DBConn, mOrder);
                return;
            }
            catch (Exception ex)
            {
                // Rollback has its own try because it can itself throw, for example on a broken
                // connection; the first error's message is still shown.
                try { xTran?.Rollback(); } catch { }
                MessageBox.Show(ex.Message);
                return;
            }

            finally
            {
                // Runs on every exit, including the early return, so the connection is closed and
                // the cursor restored.
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the records of the selected style on the detail sheet through PopWS_9, using the
        /// chosen sort key.
        /// </summary>
        private void btnMDShow9_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVMD.SelectedNode == null) { MessageBox.Show("Select Style"); }

                DBConn.Open();
                string mOrder = "";
                if (rbtMDOrderByItem.Checked) { mOrder = "Item"; }
                if (rbtMDOrderByProc1.Checked) { mOrder = "Proc1"; }
                if (rbtMDOrderByProc2.Checked) { mOrder = "Proc2"; }
                if (rbtMDOrderByRes.Checked) { mOrder = "Res"; }

                // The node's Name, not its displayed Text, is passed as the style key.
                PopWS_9(DBConn, TVMD.SelectedNode.Name, mOrder);
                return;
            }
            catch { return; }

            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works like btnMDSave9_Click with two differences. Each listed record gets the form-level
        /// ID mForm36.xId6 as its style, and the view reloaded afterwards is the selected style's
        /// view, not the full list.
        /// </summary>
        private void btnMDSave6_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            SqlTransaction xTran = null;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVMD.SelectedNode == null) { MessageBox.Show("Select Style"); }

                DBConn.Open();
                string mName = TVMD.SelectedNode.Name;
                xTran = DBConn.BeginTransaction();

                CellRange mR = SpShMD.ActiveWorksheet.Selection;
                for (int i = 0; i <= mR.BottomRowIndex; i++)
                {
                    Row xRow = SpShMD.ActiveWorksheet.Rows[i];
                    if (xRow[0].Value == null || xRow[0].Value.ToString() == "") { break; }

                    using (SqlCommand cmd = new SqlCommand("UpDate PTM_ResTransfer1 SET xStyleID = @StyleID WHERE xID = @ID", DBConn))
                    {
                        cmd.Transaction = xTran;
                        // Every row is given mForm36.xId6, whichever tree node is selected.
                        cmd.Parameters.AddWithValue("@StyleID", mForm36.xId6);
                        cmd.Parameters.AddWithValue("@ID", xRow[0].Value?.ToString());
                        cmd.ExecuteNonQuery();
                    }
                }

                xTran.Commit();
                xTran = null;

                string mOrder = "";
                if (rbtMDOrderByItem.Checked) { mOrder = "Item"; }
                if (rbtMDOrderByProc1.Checked) { mOrder = "Proc1"; }
                if (rbtMDOrderByProc2.Checked) { mOrder = "Proc2"; }
                if (rbtMDOrderByRes.Checked) { mOrder = "Res"; }

                PopWS_9(DBConn, TVMD.SelectedNode.Name, mOrder);
                return;
            }
            catch (Exception ex)
            {
                try { xTran?.Rollback(); } catch { }
                MessageBox.Show(ex.Message);
                return;
            }

            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Refreshes the detail sheet for the newly selected style each time the tree selection
        /// changes; errors end the handler without a message.
        /// </summary>
        private void TVMD_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                string mName = TVMD.SelectedNode.Name;

                string mOrder = "";
                if (rbtMDOrderByItem.Checked) { mOrder = "Item"; }
                if (rbtMDOrderByProc1.Checked) { mOrder = "Proc1"; }
                if (rbtMDOrderByProc2.Checked) { mOrder = "Proc2"; }
                if (rbtMDOrderByRes.Checked) { mOrder = "Res"; }

                PopWS_9(DBConn, TVMD.SelectedNode.Name, mOrder);
                
                return;
            }
            catch { return; }

            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reloads every record of the current form onto the detail sheet through PopWS_All6; no
        /// tree selection is needed.
        /// </summary>
        private void btnMDShowAll6_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string mOrder = "";
                if (rbtMDOrderByItem.Checked) { mOrder = "Item"; }
                if (rbtMDOrderByProc1.Checked) { mOrder = "Proc1"; }
                if (rbtMDOrderByProc2.Checked) { mOrder = "Proc2"; }
                if (rbtMDOrderByRes.Checked) { mOrder = "Res"; }

                DBConn.Open(); 
                PopWS_All6(DBConn, mOrder);

                return;
            }
            catch { return; }

            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the selected style's records to a text file in the data folder and opens it; any
        /// error ends the handler without a message.
        /// </summary>
        private void btnMDWrite_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                string mName = TVMD.SelectedNode.Name;

                // The path is joined without a separator, so GVar.Path.DataFile has to end with
                // one. A form named "F" and a node text "S1" give DataFile + "Temp_RT_F_S1.txt".
                string mFileName = GVar.Path.DataFile + "Temp_RT_" + mForm36.xName + "_" + TVMD.SelectedNode.Text + ".txt";
                WriteFileMD(DBConn, TVMD.SelectedNode.Name, mFileName);
                return;
            }
            catch { return; }

            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes one text line per record, shaped as an xLst.Add(new ResTransfer(...)) call with
        /// string fields in single quotes and numeric fields bare. The file is then opened with the
        /// program the shell links to its type.
        /// </summary>
        private void WriteFileMD(SqlConnection DBConn, string xStyleID, string xFileName)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Loads every record of the form's xId6, keeps only records whose style exactly
                // equals xStyleID, and sorts them by xProc2.
                List<ResTransfer> xLst = ResTransfers.DL_By_StyleID6(DBConn, mForm36.xId6).FindAll(p => p.xStyleID == xStyleID).OrderBy(p => p.xProc2).ToList();

                for(int i = 0; i < xLst.Count; i++)
                {
                    string mT = "";
                    // Field order in each line follows the order written here. Numeric fields such
                    // as xQuantity, xRD and xRate go through ToString(), which uses the current
                    // culture's number format.
                    mT = "xLst.Add(new ResTransfer('" + xLst[i].xID + "'," + "'" + xLst[i].xDate + "'," + "'" + xLst[i].xProc1 + "'," + 
                           "'" + xLst[i].xProc2 + "'," + "'" + xLst[i].xProc3 + "'," + "'" + xLst[i].xProc11 + "'," + "'" + 
                           xLst[i].xProc12 + "'," + "'" + xLst[i].xProc13 + "'," + "'" + xLst[i].xResID + "'," + "'" + xLst[i].xResComp + "'," +
                           xLst[i].xQuantity.ToString() + ",'" + xLst[i].xItemOA.ToString() + "','" + xLst[i].xItemID + "','" + xLst[i].xItemComp + "'," +

                           "'" + xLst[i].xWFID9 + "','" + xLst[i].xKmStr + "'," + xLst[i].xRD.ToString() + ",'" + xLst[i].xSTID + "','" + xLst[i].xItemID0 + "','" + 
                           xLst[i].xWFID0 + "'," + "'" +  xLst[i].xKmStr0 + "'," +  xLst[i].xRD0.ToString() + "," +
                           
                          xLst[i].xRate.ToString()+ "," +
                           
                          "'" + xLst[i].xRoyaltyNo + "','" + xLst[i].xInvoiceNo + "','" + xLst[i].xRemark1 + "','" + xLst[i].xRemark2 + "'," +

                          "'" + xLst[i].xAutoCon + "','" + xLst[i].xBatchNo + "','" + xLst[i].xTime + "','" + xLst[i].xVehicleNo  + "'," +
                          
                          xLst[i].xL.ToString() + "," + xLst[i].xB.ToString() + "," + xLst[i].xD.ToString() + "," + xLst[i].xNo.ToString() +  "," +
                          xLst[i].xSrcQty.ToString() + "," + xLst[i].xSecQty.ToString() + "," + xLst[i].xTransQty.ToString() + "," +

                          xLst[i].xODFrom.ToString() + "," + xLst[i].xODTo.ToString() + ",'" + xLst[i].xTimeFrom.ToString() + "','" + xLst[i].xTimeTo.ToString() + "'," +

                          xLst[i].xWBExtention.ToString() + "," + xLst[i].xTareWt.ToString() + "," + xLst[i].xGrossWt.ToString() + ",'" + xLst[i].xChallanNo + "','" + 
                          xLst[i].xTicketNo + "','" + xLst[i].xMRNNo + "'," +

                          xLst[i].xV1.ToString() + ",'" + xLst[i].V2 + "','" + xLst[i].V3 + "','" + xLst[i].V4 + "','" + xLst[i].V5  + "'," +

                          "'" + xLst[i].xStyleID + "','" + xLst[i].xTimeStamp + "','" + xLst[i].xUserId + "'," +
                         
                          "'" + xLst[i].V1 + "','" + xLst[i].V2  + "','" + xLst[i].V3  + "','" + xLst[i].V4  + "','" + xLst[i].V5  + "','" + xLst[i].V6  + "'," + 
                          "'" + xLst[i].V7  + "','" + xLst[i].V8  + "','" + xLst[i].xIFileName + "','" + xLst[i].xLatLong + "')";
                    
                    // AppendLine ends every record with the platform newline, one record per line.
                    sb.AppendLine(mT);
                }

                // StreamWriter replaces any existing file at this path. Close flushes the text to
                // disk before the shell opens the file on the next line.
                StreamWriter writer = new StreamWriter(xFileName);
                writer.Write(sb);
                writer.Close();
                // UseShellExecute = true lets a plain file path be opened by the program the shell
                // links to it.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                return;
            }
            catch { return; }

            finally
            {
                // Restores the cursor on every exit, and the calling handler's finally does the
                // same.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the daily date back one day, shows it as dd.MM.yyyy and rebuilds the daily sheet.
        /// </summary>
        private void btnMEDatePrev_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtMEDate.Text = mDate.ToString("dd.MM.yyyy");
                xPopMEWS();
            }
            catch { }
        }

        /// <summary>
        /// Moves the daily date forward one day; AddDays handles month and year rollover.
        /// </summary>
        private void btnMEDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtMEDate.Text = mDate.ToString("dd.MM.yyyy");
                xPopMEWS();
            }
            catch { }
        }

        /// <summary>
        /// Shows the calendar. If the text parses exactly as dd.MM.yyyy under the invariant
        /// culture, the calendar opens on that date; otherwise it keeps its current date.
        /// </summary>
        private void txtMEDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime mDT;
                if (DateTime.TryParseExact(txtMEDate.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out mDT))
                {
                    CalME.SetDate(mDT);
                }
                CalME.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Hides the calendar and takes SelectionStart, the first day of the picked range, as the
        /// new daily date, then rebuilds the sheet.
        /// </summary>
        private void CalME_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                CalME.Visible = false;
                mDate = CalME.SelectionStart;
                txtMEDate.Text = mDate.ToString("dd.MM.yyyy");
                xPopMEWS();
            }
            catch { }
        }

        /// <summary>
        /// Draws the daily sheet's column headers as bold, centred names from mLstHeaderText, cut
        /// with an ellipsis when too wide.
        /// </summary>
        private void SpShME_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                // Columns beyond the header list leave Handled false, so the control draws its own
                // default header for them.
                if (e.ColumnIndex >= mLstHeaderText.Count) { return; }
                // Handled is set before drawing so the built-in header text isn't drawn under the
                // custom name.
                e.Handled = true;

                Color mColor = Color.Black;
                Rectangle mR = e.Bounds;

                Font mFont = new Font(e.Font, FontStyle.Bold);
                StringFormat mSF = new StringFormat();
                mSF.LineAlignment = StringAlignment.Center;
                mSF.Alignment = StringAlignment.Center;
                mSF.Trimming = StringTrimming.EllipsisCharacter;

                // The brush comes from e.Cache, so no brush object is created here for each paint.
                e.Graphics.DrawString(mLstHeaderText[e.ColumnIndex].xName, mFont, e.Cache.GetSolidBrush(mColor), mR, mSF);
                return;
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the daily sheet for mForm36 and mDate. Columns come first, then the header list
        /// used by the painter, then the rows. Errors are swallowed, and the connection is closed
        /// after the try.
        /// </summary>
        private void xPopMEWS()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();

                // Columns must be built before GetHeaderList so the header names match this form's
                // columns.
                RTSpSh.xCreateCols(mForm36, SpShME.Document, false, false, true);
                mLstHeaderText = RTSpSh.GetHeaderList();

                // The day is passed as yyyyMMdd.
                List<ResTransfer> xLstDay = ResTransfers.DL_Day(DBConn, mForm36.xId6, mDate.ToString("yyyyMMdd"));
                // Only records whose xStyleID is exactly six characters long are shown.
                xLstDay = xLstDay.FindAll(p => p.xStyleID.Length == 6);
                RTSpSh.PopRows(mForm36, xLstDay, false, false, false);
            }
            catch { }
            DBConn.Close();
        }

        private void SpShME_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Handles clicks on the daily sheet by finding the clicked cell's column among mForm36's
        /// column numbers. Processor, item and some resource columns open a picker dialog and write
        /// the chosen name into the active cell. The other matched columns get a drop-down built
        /// from the row's item or resource. BeginUpdate here and EndUpdate in finally group the
        /// edits into one redraw.
        /// </summary>
        private void SpShME_MouseClick(object sender, MouseEventArgs e)
        {
            SpShME.BeginUpdate();
            try
            {
                Cell xCell = SpShME.GetCellFromPoint(e.Location);
                // A click outside any cell gives null, and the handler returns.
                if (xCell == null) { return; }

                int mCol = xCell.ColumnIndex;
                int mRow = xCell.RowIndex;

                Row xRow = SpShME.ActiveWorksheet.Rows[mRow];
                // The row's item and resource are looked up by the names shown in their columns.
                // Either can be null, and the combo branches check for that before using them.
                Resource xItem = Resources.xGetByName(xRow[mForm36.xItemID.xSeqNo].DisplayText);
                Resource xRes = Resources.xGetByName(xRow[mForm36.xResID.xSeqNo].DisplayText);
                string xItemComp = xRow[mForm36.xItemComp.xSeqNo].DisplayText;

                // Picker dialogs report back through globals: GVar.Misc.Cancel is set when
                // dismissed, and gCur.RProID holds the chosen processor ID. The name is written to
                // SpShME.ActiveCell.
                if (mForm36.xProc1.xSeqNo == mCol)
                {
                    frmListTVTab frmLVTab = new frmListTVTab("Processor", "0");
                    frmLVTab.ShowDialog(); frmLVTab.Dispose();
                    if (GVar.Misc.Cancel) { return; }
                    Processor xProc = new Processor(); if (!Processors.xGetByID(gCur.RProID, out xProc)) { return; }
                    SpShME.ActiveCell.Value = xProc.xName; 
                }
                if (mForm36.xProc2.xSeqNo == mCol)
                {
                    frmListTVTab frmLVTab = new frmListTVTab("Processor", "0");
                    frmLVTab.ShowDialog(); frmLVTab.Dispose();
                    if (GVar.Misc.Cancel) { return; }
                    Processor xDept = new Processor(); if (!Processors.xGetByID(gCur.RProID, out xDept)) { return; }
                    SpShME.ActiveCell.Value = xDept.xName; 
                }
                else if (mForm36.xProc3.xSeqNo == mCol)
                {
                    frmListTVTab frmLVTab = new frmListTVTab("Processor", "0");
                    frmLVTab.ShowDialog(); frmLVTab.Dispose();
                    if (GVar.Misc.Cancel) { return; }
                    Processor xProc = new Processor(); if (!Processors.xGetByID(gCur.RProID, out xProc)) { return; }
                    SpShME.ActiveCell.Value = xProc.xName; 
                }
                else if (mForm36.xTranResID.xSeqNo == mCol)
                {
                    // The transfer-resource column gets a combo built from the row's resource ID.
                    if (xRes != null) { xPopComboForTanrRes(SpShME.Document, xCell.RowIndex, mCol, xRes.xID); }
                }
                else if (mForm36.xItemID.xSeqNo == mCol)
                {
                    frmListTVTab frmLVTab = new frmListTVTab("Item", "0");
                    frmLVTab.ShowDialog(); frmLVTab.Dispose();
                    if (GVar.Misc.Cancel) { return; }
                    // The item picker leaves its choice in gCur.ItemID9.
                    Resource xRes0 = new Resource(); if (!Resources.xGetByID(gCur.ItemID9, out xRes0)) { return; }
                    SpShME.ActiveCell.Value = xRes0.xName; 
                }
                else if (mForm36.xItemComp.xSeqNo == mCol)
                {
                    if (xItem != null) { xPopComboForItemComp(SpShME.Document, xCell.RowIndex, mCol, xItem.xID); }
                }
                else if (mForm36.xResID.xSeqNo == mCol)
                {
                    // The third character of xId6 is read as a digit. Below 4 opens the resource
                    // picker, and 4 or above builds a combo from the row's item and item comp. For
                    // "AB3XYZ" the value is 3, so the picker opens; a non-digit throws, and the
                    // catch ends the click.
                    if (Convert.ToInt32(mForm36.xId6.Substring(2, 1)) < 4)
                    {
                        frmListTVTab frmLVTab = new frmListTVTab("Resource", "0");
                        frmLVTab.ShowDialog(); frmLVTab.Dispose();
                        if (GVar.Misc.Cancel) { return; }
                        Resource xRes0 = new Resource(); if (!Resources.xGetByID(gCur.ResID, out xRes0)) { return; }
                        SpShME.ActiveCell.Value = xRes0.xName; 
                    }
                    else
                    {
                        if (xItem != null) { xPopComboForRes456(SpShME.Document, xCell.RowIndex, mCol, xItem.xID, xItemComp); } 
                    }
                }
                else if (mForm36.xResComp.xSeqNo == mCol)
                {
                    if (xRes != null) { xPopComboForResComp(SpShME.Document, xCell.RowIndex, mCol, xRes.xID); }
                }
                else if (mForm36.xProc11.xSeqNo == mCol)
                {
                    frmListTVTab frmLVTab = new frmListTVTab("Processor", "0");
                    frmLVTab.ShowDialog(); frmLVTab.Dispose();
                    if (GVar.Misc.Cancel) { return; }
                    Processor xProc = new Processor(); if (!Processors.xGetByID(gCur.RProID, out xProc)) { return; }
                    SpShME.ActiveCell.Value = xProc.xName; 
                }
                else if (mForm36.xProc12.xSeqNo == mCol)
                {
                    frmListTVTab frmLVTab = new frmListTVTab("Processor", "0");
                    frmLVTab.ShowDialog(); frmLVTab.Dispose();
                    if (GVar.Misc.Cancel) { return; }
                    Processor xProc = new Processor(); if (!Processors.xGetByID(gCur.RProID, out xProc)) { return; }
                    SpShME.ActiveCell.Value = xProc.xName; 
                }
                else if (mForm36.xProc13.xSeqNo == mCol)
                {
                    frmListTVTab frmLVTab = new frmListTVTab("Processor", "0");
                    frmLVTab.ShowDialog(); frmLVTab.Dispose();
                    if (GVar.Misc.Cancel) { return; }
                    Processor xProc = new Processor(); if (!Processors.xGetByID(gCur.RProID, out xProc)) { return; }
                    SpShME.ActiveCell.Value = xProc.xName; 
                }
                else
                {
                    // When mFlag is "4", "5" or "6", the xWFID9 column gets a work-front combo
                    // based on the row's item.
                    if (mFlag == "4" || mFlag == "5" || mFlag == "6")
                    {
                        if (mForm36.xWFID9.xSeqNo == mCol)
                        {
                            if (xItem != null) { xPopComboForWF(SpShME.Document, xCell.RowIndex, mCol, xItem.xID); }
                        }
                    }

                    if (mFlag == "5")
                    {
                        // When mFlag is "5", the xSTID column needs the row's work front. The name
                        // in the xWFID9 column is turned into an ID, and if the name isn't found
                        // no combo is built. An empty work-front cell makes Value.ToString()
                        // throw, and the catch ends the click.
                        if (mForm36.xSTID.xSeqNo == mCol)
                        {
                            string mWFID = ""; if (!WorkFronts.xGetIDFromName(SpShME.ActiveWorksheet.Rows[xCell.RowIndex][mForm36.xWFID9.xSeqNo].Value.ToString(), out mWFID)) { return; }
                            xPopComboST(SpShME.Document, xCell.RowIndex, mCol, mWFID);
                        }
                    }
                }
                return;
            }
            catch { return; }
            finally { SpShME.EndUpdate(); }
        }

    }
}
