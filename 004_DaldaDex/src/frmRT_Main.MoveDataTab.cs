/*
 * Builds report workbooks and drives an entry sheet for resource transfer records, all through
 * shared form state: mDate (the working date), mForm36 (the current form definition),
 * mLstHeaderText (column header texts) and mFlag. The monthly report lays out one worksheet per
 * processor: each used form definition gets its own block of columns, and each date gets its own
 * band of rows. Other handlers write a tree node's style ID onto records listed in the
 * spreadsheet, redisplay them in a chosen order, or dump them to a text file. The date controls
 * and the entry sheet reload one day's records and let a click on a cell pick a value by dialog or
 * combo. Each handler opens its own SqlConnection, passes it to the helpers it calls, and closes
 * it when it finishes.
 */
using CQBClasses;
using CQSQLWin;
using DevExpress.Spreadsheet;
using DevExpress.XtraGantt.Internal;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Layout;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

#pragma warning disable CA1416
#nullable disable
namespace DaldaDex
{
    
    public partial class frmRT_Main : Form
    {
        /// <summary>
        /// Builds the monthly report for every processor in the list belonging to the selected
        /// combo item, using the month of mDate. One connection is opened and shared across all
        /// sheets, and the finally block restores the cursor, closes the connection and ends the
        /// batched update, even when a sheet throws.
        /// </summary>
        private void btnRepMonthlyMulSheet_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            // BeginUpdate is paired with EndUpdate in the finally block, so the workbook's batched
            // edits are always closed.
            SpShRepAll.Document.BeginUpdate();
            try
            {
                IWorkbook wb = SpShRepAll.Document;
                // All sheets are removed before any processor sheet is created, so every run
                // rebuilds the workbook from nothing.
                DevExp.DeleteAllSheets(wb);

                // The first six characters of each xID are dropped and the rest is used as a
                // processor ID. An xID shorter than six characters makes Substring throw, which
                // lands in the catch below and ends the whole run.
                List<string> xLstProcs = SSs.GetLst6P(((KeyValuePair<string, string>)cmbRepAllProcSS.SelectedItem).Key).Select(p => p.xID.Substring(6)).ToList();
                // The month key has four digits of year followed by two of month, and is matched
                // against records by DL_ALL_Month_Proc.
                string xMonth = mDate.ToString("yyyyMM");

                DBConn.Open();

                for (int i = 0; i < xLstProcs.Count; i++)
                {
                    Processor xProc = new Processor();
                    // IDs that do not resolve to a Processor are skipped, so one unknown ID does
                    // not stop the other sheets.
                    if (!Processors.xGetByID(xLstProcs[i], out xProc))
                    {
                        continue;
                    }
                    // The helper catches its own exceptions, so one failing processor still lets
                    // the loop go on to the next.
                    xShowMonthlySingleSheetAllForms(DBConn, wb, xMonth, xProc);
                }
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
                DBConn.Close();
                SpShRepAll.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills one processor's sheet for a month. Row 0 holds merged form titles, row 1 holds
        /// column headers and data starts at row 2. Columns 0 and 1 hold the date and processor
        /// name, and form blocks start at column 2. The first pass places a column block for every
        /// definition that has records and stores its start column in xxNo. The second pass writes
        /// each date's records block by block, side by side.
        /// </summary>
        private void xShowMonthlySingleSheetAllForms(SqlConnection DBConn, IWorkbook xWB, string xMonth, Processor xProc)
        {
            try
            {
                List<ResTransfer> xLstDB = ResTransfers.DL_ALL_Month_Proc(DBConn, xMonth, xProc.xID);
                // A processor with no records this month returns before CheckWSExists, so no sheet
                // is made for it.
                if (xLstDB.Count == 0)
                {
                    return;
                }

                // Dates are distinct and sorted as strings; each becomes its own band of rows in
                // the second pass.
                List<string> xLstDatesDB = xLstDB.Select(p => p.xDate).Distinct().OrderBy(p => p).ToList();

                DevExp.CheckWSExists(xWB, xProc.xName);
                Worksheet ws = xWB.Worksheets[xProc.xName];

                // Clearing the used range removes any content left on a sheet that already
                // existed.
                ws.GetUsedRange().Clear();

                // luCol is the next free column for a form block and luRow the next free data row.
                // Starting both at 2 leaves columns 0–1 for date and name, and rows 0–1 for titles
                // and headers.
                int luCol = 2;
                int luRow = 2;

                List<RTFormDef36> xLstRtFormsUsed6 = new List<RTFormDef36>();

                int xRowDateTitle = 1;
                // For each entry from xGetList3, the definitions returned by xGetList6 for its
                // xId6 are walked in order, which fixes the left-to-right order of the blocks.
                List<RTFormDef36> xLstRtFormForms = RTFormDef36s.xGetList3();
                int xSeqNo = 0; int xLastStyleNo3 = 0;
                for (int ii = 0; ii < xLstRtFormForms.Count; ii++)
                {
                    List<RTFormDef36> xLstRtFormsAll6 = RTFormDef36s.xGetList6(xLstRtFormForms[ii].xId6); ;
                    for (int j = 0; j < xLstRtFormsAll6.Count; j++)
                    {
                        // A definition gets a block only if some record's xStyleID begins with its
                        // xId6, compared on the first six characters. A style ID shorter than six
                        // characters makes Substring throw, and the catch then shows the message.
                        if (xLstDB.FindAll(p => p.xStyleID.Substring(0, 6) == xLstRtFormsAll6[j].xId6).Count == 0)
                        {
                            continue;
                        }
                        // Only placed blocks are counted, so the shading below alternates across
                        // visible blocks rather than across all definitions.
                        xLastStyleNo3++;

                        RTFormDef36 xForm36 = new RTFormDef36(xLstRtFormsAll6[j]);
                        // xSeqNo numbers placed blocks 1, 2, 3… in placement order; the second
                        // pass sorts by it to keep that order.
                        xForm36.xSeqNo = ++xSeqNo;

                        int xNuCols;
                        // The header helper writes row 1 starting at luCol and reports the block's
                        // width in xNuCols.
                        xShowDailyRepAll_AddColHeader(xLstRtFormsAll6[j], ws.Rows[xRowDateTitle], luCol, out xNuCols);

                        // The title spans row 0 across the block's width. For example, luCol 2
                        // with 5 columns merges columns 2 through 6.
                        CellRange rng = ws.Range.FromLTRB(luCol, 0, luCol + xNuCols - 1, 0);
                        rng.Merge();
                        rng.Value = xLstRtFormsAll6[j].xName;
                        rng.Font.Bold = true;
                        rng.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                        // xxNo keeps the block's start column, and xShowDailyRepAll_PopEntry uses
                        // it as the column origin for each record.
                        xForm36.xxNo = luCol;

                        int xCalc = 0;
                        // A remainder of 1 marks odd blocks (1st, 3rd, 5th…). These get a light
                        // grey fill and thin borders, and even blocks stay plain.
                        Math.DivRem(xLastStyleNo3, 2, out xCalc);
                        if (xCalc == 1)
                        {
                            string xStCn = "";
                            DevExp.xGetColNameFromNo(luCol, out xStCn);// GetColNameFromNo

                            string xEnCn = "";
                            DevExp.xGetColNameFromNo(luCol + xNuCols - 1, out xEnCn);

                            // The two column names joined by a colon form the range text given to
                            // ws.Range, covering the block's columns.
                            string xSSS = xStCn + ":" + xEnCn;

                            CellRange rng4 = ws.Range[xSSS];
                            rng4.FillColor = Color.FromArgb(240, 240, 240);
                            rng4.Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                        }

                        // The next block starts directly after this one.
                        luCol = luCol + xNuCols;

                        xLstRtFormsUsed6.Add(xForm36);
                    }
                }

                for (int i = 0; i < xLstDatesDB.Count; i++)
                {
                    List<ResTransfer> xLstTrsnaforsBetween = xLstDB.FindAll(p => p.xDate == xLstDatesDB[i]);
                    if (xLstTrsnaforsBetween.Count == 0)
                    {
                        continue;
                    }

                    // A date band is as tall as the largest record count of any form on that date.
                    // For example, if form A has 3 records and form B has 1, the band is 3 rows
                    // and B's block has 2 empty rows.
                    int xNuRowsUsed6 = 0;
                    // Sorting by xSeqNo keeps the writing order the same as the order in which the
                    // blocks were placed.
                    xLstRtFormsUsed6 = xLstRtFormsUsed6.OrderBy(p => p.xSeqNo).ToList();
                    for (int ii = 0; ii < xLstRtFormsUsed6.Count; ii++)
                    {
                        List<ResTransfer> xLstTrans6 = xLstTrsnaforsBetween.FindAll(p => p.xStyleID.Substring(0, 6) == xLstRtFormsUsed6[ii].xId6);
                        if (xNuRowsUsed6 < xLstTrans6.Count)
                        {
                            xNuRowsUsed6 = xLstTrans6.Count;
                        }

                        // The j-th record of a form goes to row luRow + j, so every form fills
                        // downward from the same top row of the band.
                        for (int j = 0; j < xLstTrans6.Count; j++)
                        {
                            ResTransfer xTran36 = xLstTrans6[j];
                            Row xRow36 = ws.Rows[luRow + j];
                            xShowDailyRepAll_PopEntry(xTran36, xLstRtFormsUsed6[ii], xRow36, xLstRtFormsUsed6[ii].xxNo);
                        }
                    }

                    // The date and processor name are written on every row of the band, not only
                    // the first.
                    for (int j = 0; j < xNuRowsUsed6; j++)
                    {
                        Row xRow36 = ws.Rows[luRow + j];
                        xRow36[0].Value = xLstDatesDB[i];
                        xRow36[1].Value = xProc.xName;
                    }

                    // The next date's band starts below the tallest block of this one.
                    luRow = luRow + xNuRowsUsed6;
                }

                ws.FreezePanes(1, 1);
                // Column 1 holds the same processor name on every row of this sheet and is hidden;
                // the sheet name already carries it.
                ws.Columns[1].Visible = false;
            }
            catch (Exception ex)
            {
                // The exception stays inside this sheet's call, so the caller's loop continues
                // with the next processor.
                MessageBox.Show(ex.Message);
            }
        }

        //
        // Monthly
        // 
        private void btnMDSave9_Click(object sender, EventArgs e)
        {
            // Writes the selected tree node's name as xStyleID onto each record whose xID appears
            // in column 0 of the active sheet, then redisplays all records through PopWS_All6 in
            // the chosen order.
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // With no node selected the handler returns early; the finally block still runs.
                if (TVMD.SelectedNode == null)
                {
                    return;
                }

                DBConn.Open();

                string xID = TVMD.SelectedNode.Name;

                CellRange xUsed = SpShMD.ActiveWorksheet.Selection;
                // Rows are scanned from row 0, not from the selection's top; the selection only
                // sets the last row. Selecting rows 4–6 updates rows 0–6 unless an empty cell in
                // column 0 stops the loop earlier.
                for (int i = 0; i <= xUsed.BottomRowIndex; i++)
                {
                    Row xRow = SpShMD.ActiveWorksheet.Rows[i];
                    if (xRow[0].Value == null || xRow[0].Value.ToString() == "")
                    {
                        break;
                    }

                    // Each row runs its own parameterised UPDATE with no surrounding transaction,
                    // so rows updated before a failure stay updated.
                    using (SqlCommand xCmd = new SqlCommand("UpDate PTM_ResTransfer1 SET xStyleID = @xStyleID WHERE xID = @xID", DBConn))
                    {
                        xCmd.Parameters.AddWithValue("@xStyleID", xID);
                        xCmd.Parameters.AddWithValue("@xID", xRow[0].Value.ToString());
                        xCmd.ExecuteNonQuery();
                    }
                }

                // The four checks are independent ifs, so the last checked button wins, and the
                // flag stays empty when none is checked. The same block appears in the other
                // handlers.
                string xFlag = "";
                if (rbtMDOrderByItem.Checked)
                {
                    xFlag = "Item";
                }
                if (rbtMDOrderByProc1.Checked)
                {
                    xFlag = "Proc1";
                }
                if (rbtMDOrderByProc2.Checked)
                {
                    xFlag = "Proc2";
                }
                if (rbtMDOrderByRes.Checked)
                {
                    xFlag = "Res";
                }

                PopWS_All6(DBConn, xFlag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Redisplays the records for the selected node through PopWS_9 in the chosen order. Any
        /// exception is swallowed, and the finally block restores the cursor and closes the
        /// connection.
        /// </summary>
        private void btnMDShow9_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVMD.SelectedNode == null)
                {
                    MessageBox.Show("Select Style");
                }
                DBConn.Open();

                string xFlag = "";
                if (rbtMDOrderByItem.Checked)
                {
                    xFlag = "Item";
                }
                if (rbtMDOrderByProc1.Checked)
                {
                    xFlag = "Proc1";
                }
                if (rbtMDOrderByProc2.Checked)
                {
                    xFlag = "Proc2";
                }
                if (rbtMDOrderByRes.Checked)
                {
                    xFlag = "Res";
                }

                PopWS_9(DBConn, TVMD.SelectedNode.Name, xFlag);
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works like btnMDSave9_Click but writes a different value, then redisplays only the
        /// selected node's records through PopWS_9.
        /// </summary>
        private void btnMDSave6_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVMD.SelectedNode == null)
                {
                    MessageBox.Show("Select Style");
                }

                DBConn.Open();

                string xID = TVMD.SelectedNode.Name;

                CellRange xUsed = SpShMD.ActiveWorksheet.Selection;
                for (int i = 0; i <= xUsed.BottomRowIndex; i++)
                {
                    Row xRow = SpShMD.ActiveWorksheet.Rows[i];
                    if (xRow[0].Value == null || xRow[0].Value.ToString() == "")
                    {
                        break;
                    }

                    using (SqlCommand xCmd = new SqlCommand("UpDate PTM_ResTransfer1 SET xStyleID = @xStyleID WHERE xID = @xID", DBConn))
                    {
                        // The value written is the current definition's xId6, not the node name
                        // used by btnMDSave9_Click.
                        xCmd.Parameters.AddWithValue("@xStyleID", mForm36.xId6);
                        xCmd.Parameters.AddWithValue("@xID", xRow[0].Value.ToString());
                        xCmd.ExecuteNonQuery();
                    }
                }

                string xFlag = "";
                if (rbtMDOrderByItem.Checked)
                {
                    xFlag = "Item";
                }
                if (rbtMDOrderByProc1.Checked)
                {
                    xFlag = "Proc1";
                }
                if (rbtMDOrderByProc2.Checked)
                {
                    xFlag = "Proc2";
                }
                if (rbtMDOrderByRes.Checked)
                {
                    xFlag = "Res";
                }

                PopWS_9(DBConn, TVMD.SelectedNode.Name, xFlag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reloads the entry view each time the tree selection changes, using the current ordering
        /// choice.
        /// </summary>
        private void TVMD_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();

                string xID = TVMD.SelectedNode.Name;
                string xFlag = "";
                if (rbtMDOrderByItem.Checked)
                {
                    xFlag = "Item";
                }
                if (rbtMDOrderByProc1.Checked)
                {
                    xFlag = "Proc1";
                }
                if (rbtMDOrderByProc2.Checked)
                {
                    xFlag = "Proc2";
                }
                if (rbtMDOrderByRes.Checked)
                {
                    xFlag = "Res";
                }

                PopWS_9(DBConn, xID, xFlag);
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }        

        /// <summary>
        /// Shows every record of the current definition through PopWS_All6; the order flag is read
        /// before the connection opens.
        /// </summary>
        private void btnMDShowAll6_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                string xFlag = "";
                if (rbtMDOrderByItem.Checked)
                {
                    xFlag = "Item";
                }
                if (rbtMDOrderByProc1.Checked)
                {
                    xFlag = "Proc1";
                }
                if (rbtMDOrderByProc2.Checked)
                {
                    xFlag = "Proc2";
                }
                if (rbtMDOrderByRes.Checked)
                {
                    xFlag = "Res";
                }

                DBConn.Open();
                PopWS_All6(DBConn, xFlag);
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnMDWrite_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();

                string xID = TVMD.SelectedNode.Name;

                // The file goes in the data folder and is named from the form name and the node's
                // display text. For example, form F and node N give Temp_RT_F_N.txt.
                string xFileName = GVar.Path.DataFile + "Temp_RT_" + mForm36.xName + "_" + TVMD.SelectedNode.Text + ".txt";

                WriteFileMD(DBConn, TVMD.SelectedNode.Name, xFileName);
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes one text line per record, then opens the file. Each line has the shape
        /// xLst.Add(new ResTransfer(...)). String fields are wrapped in single quotes and numeric
        /// fields are written bare, in a fixed field order.
        /// </summary>
        private void WriteFileMD(SqlConnection DBConn, string xStyleID, string xFileName)
        {
            try
            {
                StringBuilder xSB = new StringBuilder();

                string xStyleID6 = mForm36.xId6;
                // Records are loaded for mForm36's xId6, then kept only if their xStyleID equals
                // the given one exactly, and ordered by xProc2.
                List<ResTransfer> xLstOld = ResTransfers.DL_By_StyleID6(DBConn, xStyleID6).FindAll(p => p.xStyleID == xStyleID).OrderBy(p => p.xProc2).ToList();

                for (int i = 0; i < xLstOld.Count; i++)
                {
                    string xLn = "";

                    // The field order of the line is fixed by these concatenations, so changing it
                    // changes the layout of every line in the file.
                    xLn = "xLst.Add(new ResTransfer('" + xLstOld[i].xID + "','" + xLstOld[i].xDate + "','" + xLstOld[i].xProc1 + "','" + xLstOld[i].xProc2 + "','" + xLstOld[i].xProc3 + "',";
                    xLn += "'" + xLstOld[i].xProc11 + "','" + xLstOld[i].xProc12 + "','" + xLstOld[i].xProc13 + "',";
                    xLn += "'" + xLstOld[i].xResID + "','" + xLstOld[i].xResComp + "'," + xLstOld[i].xQuantity.ToString() + ",'" + xLstOld[i].xItemOA.ToString() + "','" + xLstOld[i].xItemID + "','" + xLstOld[i].xItemComp + "',";
                    xLn += "'" + xLstOld[i].xWFID9 + "','" + xLstOld[i].xKmStr + "'," + xLstOld[i].xRD + ",'" + xLstOld[i].xSTID + "','" + xLstOld[i].xItemID0 + "','" + xLstOld[i].xWFID0 + "',";
                    xLn += "'" + xLstOld[i].xKmStr0 + "'," + xLstOld[i].xRD0 + "," + xLstOld[i].xRate + ",";
                    xLn += "'" + xLstOld[i].xRoyaltyNo + "','" + xLstOld[i].xInvoiceNo + "','" + xLstOld[i].xRemark1 + "','" + xLstOld[i].xRemark2 + "',";
                    xLn += "'" + xLstOld[i].xAutoCon + "','" + xLstOld[i].xBatchNo + "','" + xLstOld[i].xTime + "','" + xLstOld[i].xVehicleNo + "',";
                    xLn += xLstOld[i].xL.ToString() + "," + xLstOld[i].xB.ToString() + "," + xLstOld[i].xD.ToString() + "," + xLstOld[i].xNo.ToString() + "," + xLstOld[i].xSrcQty.ToString() + "," + xLstOld[i].xSecQty.ToString() + "," + xLstOld[i].xTransQty.ToString() + ",";
                    xLn += xLstOld[i].xODFrom.ToString() + "," + xLstOld[i].xODTo.ToString() + ",'" + xLstOld[i].xTimeFrom.ToString() + "','" + xLstOld[i].xTimeTo.ToString() + "',";
                    xLn += xLstOld[i].xWBExtention.ToString() + "," + xLstOld[i].xTareWt.ToString() + "," + xLstOld[i].xGrossWt.ToString() + ",'" + xLstOld[i].xChallanNo + "','" + xLstOld[i].xTicketNo + "','" + xLstOld[i].xMRNNo + "',";
                    xLn += xLstOld[i].xV1.ToString() + ",'" + xLstOld[i].V2 + "','" + xLstOld[i].V3 + "','" + xLstOld[i].V4 + "','" + xLstOld[i].V5 + "',";
                    xLn += "'" + xLstOld[i].xStyleID + "','" + xLstOld[i].xTimeStamp + "','" + xLstOld[i].xUserId + "',";
                    xLn += "'" + xLstOld[i].V1 + "','" + xLstOld[i].V2 + "','" + xLstOld[i].V3 + "','" + xLstOld[i].V4 + "','" + xLstOld[i].V5 + "','" + xLstOld[i].V6 + "',";
                    xLn += "'" + xLstOld[i].V7 + "','" + xLstOld[i].V8 + "','" + xLstOld[i].xIFileName + "','" + xLstOld[i].xLatLong + "')";

                    xSB.AppendLine(xLn);
                }

                // A StreamWriter created with just a path overwrites any existing file. It is
                // closed before the file is opened, so the opened file holds the full text.
                System.IO.StreamWriter xSW = new System.IO.StreamWriter(xFileName);
                xSW.Write(xSB);
                xSW.Close();
                // UseShellExecute set to true opens the text file with the application the system
                // associates with it.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = xFileName,
                    UseShellExecute = true
                });
            }
            catch
            {
            }
            finally
            {
                // The cursor is reset here as well as in the caller's finally block.
                Cursor = Cursors.Default;
            }
        }

        private void btnMEDatePrev_Click(object sender, EventArgs e)
        {
            try
            {
                // mDate is shared with xPopMEWS and the monthly report, so stepping it also moves
                // the report's month when it crosses a month boundary.
                mDate = mDate.AddDays(-1);
                txtMEDate.Text = mDate.ToString("dd.MM.yyyy");
                xPopMEWS();
            }
            catch
            {
            }
        }

        private void btnMEDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves forward one day and repopulates, mirroring the previous-day button.
                mDate = mDate.AddDays(1);
                txtMEDate.Text = mDate.ToString("dd.MM.yyyy");
                xPopMEWS();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The calendar is set from the text box only if the text parses exactly as dd.MM.yyyy
        /// under the invariant culture. Otherwise it keeps its own date but is still shown.
        /// </summary>
        private void txtMEDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime xDate;
                if (DateTime.TryParseExact(txtMEDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xDate))
                {
                    CalME.SetDate(xDate);
                }
                CalME.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Picking a date hides the calendar, takes SelectionStart as mDate, and refreshes the text
        /// and the sheet.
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
            catch
            {
            }
        }

        /// <summary>
        /// Draws header text for column indexes that have an entry in mLstHeaderText; other columns
        /// return before Handled is set and keep the default header.
        /// </summary>
        private void SpShME_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= mLstHeaderText.Count)
                {
                    return;
                }
                // Setting Handled replaces the default header drawing, so the bold, centred text
                // drawn below is all that appears.
                e.Handled = true;
                Color TextColor = Color.Black;

                Rectangle r = e.Bounds;
                Font f = new Font(e.Font, FontStyle.Bold);
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;
                // Text too wide for the header is cut with an ellipsis instead of spilling over.
                sf.Trimming = StringTrimming.EllipsisCharacter;

                e.Graphics.DrawString(mLstHeaderText[e.ColumnIndex].xName, f, e.Cache.GetSolidBrush(TextColor), r, sf);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the entry sheet for mDate. The columns for mForm36 are created first, then the
        /// header list is read (the header drawing uses it), then the day's records are loaded and
        /// written as rows.
        /// </summary>
        private void xPopMEWS()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();

                RTSpSh.xCreateCols(mForm36, SpShME.Document, false, false, true);
                mLstHeaderText = RTSpSh.GetHeaderList();

                // Day records are requested by mForm36's xId6 and the date in yyyyMMdd form.
                List<ResTransfer> xLstRelDb = ResTransfers.DL_Day(DBConn, mForm36.xId6, mDate.ToString("yyyyMMdd"));
                // Only records whose xStyleID is exactly six characters long are kept; longer
                // style IDs are left out of this sheet.
                xLstRelDb = xLstRelDb.FindAll(p => p.xStyleID.Length == 6);
                RTSpSh.PopRows(mForm36, xLstRelDb, false, false, false);
            }
            catch
            {
            }
            // Close runs after the catch, so it still runs when an exception was caught.
            DBConn.Close();
        }

        private void SpShME_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Works out which field's column was clicked and fills the active cell to match. Some
        /// columns open a picker dialog and write the chosen name; others fill a combo limited by
        /// values already in the row. Column positions come from each field's xSeqNo on mForm36.
        /// </summary>
        private void SpShME_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // BeginUpdate is paired with EndUpdate in finally, which also runs on every early
                // return below.
                SpShME.BeginUpdate();

                Cell xCell = SpShME.GetCellFromPoint(e.Location);
                if (xCell == null)
                {
                    return;
                }

                int xCol = xCell.ColumnIndex;
                int xRow = xCell.RowIndex;

                Row xRow36 = SpShME.ActiveWorksheet.Rows[xRow];
                // Item and resource are looked up by the display text in their row cells; either
                // can be null, and the combo branches check this before use.
                Resource xResItem36 = Resources.xGetByName(xRow36[mForm36.xItemID.xSeqNo].DisplayText);
                Resource xResRes36 = Resources.xGetByName(xRow36[mForm36.xResID.xSeqNo].DisplayText);
                string xItemComp = xRow36[mForm36.xItemComp.xSeqNo].DisplayText;

                Processor xProcTemp;

                // This check stands on its own, and the else-if chain begins at the next if, so
                // the chain is still evaluated after this branch.
                if (mForm36.xProc1.xSeqNo == xCol)
                {
                    frmListTVTab xFrm = new frmListTVTab("Processor", "0");
                    xFrm.ShowDialog();
                    xFrm.Dispose();

                    // GVar.Misc.Cancel is read after the dialog closes; when it is set, the cell
                    // is left unchanged.
                    if (GVar.Misc.Cancel)
                    {
                        return;
                    }

                    // gCur.RProID is read as the chosen processor ID; if it resolves to no
                    // processor, the cell is left unchanged.
                    if (!Processors.xGetByID(gCur.RProID, out xProcTemp))
                    {
                        return;
                    }
                    SpShME.ActiveCell.Value = xProcTemp.xName;
                }

                if (mForm36.xProc2.xSeqNo == xCol)
                {
                    frmListTVTab xFrm = new frmListTVTab("Processor", "0");
                    xFrm.ShowDialog();
                    xFrm.Dispose();

                    if (GVar.Misc.Cancel)
                    {
                        return;
                    }

                    if (!Processors.xGetByID(gCur.RProID, out xProcTemp))
                    {
                        return;
                    }
                    SpShME.ActiveCell.Value = xProcTemp.xName;
                }
                else if (mForm36.xProc3.xSeqNo == xCol)
                {
                    frmListTVTab xFrm = new frmListTVTab("Processor", "0");
                    xFrm.ShowDialog();
                    xFrm.Dispose();

                    if (GVar.Misc.Cancel)
                    {
                        return;
                    }

                    if (!Processors.xGetByID(gCur.RProID, out xProcTemp))
                    {
                        return;
                    }
                    SpShME.ActiveCell.Value = xProcTemp.xName;
                }
                else if (mForm36.xTranResID.xSeqNo == xCol)
                {
                    if (xResRes36 != null)
                    {
                        // The transfer-resource combo is filled only when the row's resource name
                        // resolved to a Resource.
                        xPopComboForTanrRes(SpShME.Document, xCell.RowIndex, xCol, xResRes36.xID);
                    }
                }
                else if (mForm36.xItemID.xSeqNo == xCol)
                {
                    frmListTVTab xFrm = new frmListTVTab("Item", "0");
                    xFrm.ShowDialog();
                    xFrm.Dispose();

                    if (GVar.Misc.Cancel)
                    {
                        return;
                    }

                    Resource xItemTemp;
                    // For the item column the chosen ID is read from gCur.ItemID9 and must resolve
                    // to a Resource before its name is written.
                    if (!Resources.xGetByID(gCur.ItemID9, out xItemTemp))
                    {
                        return;
                    }
                    SpShME.ActiveCell.Value = xItemTemp.xName;
                }
                else if (mForm36.xItemComp.xSeqNo == xCol)
                {
                    if (xResItem36 != null)
                    {
                        xPopComboForItemComp(SpShME.Document, xCell.RowIndex, xCol, xResItem36.xID);
                    }
                }
                else if (mForm36.xResID.xSeqNo == xCol)
                {
                    // The third character of xId6 is read as a digit. Below 4 opens the free
                    // resource dialog; 4 or above fills a combo limited by the row's item and item
                    // comp. A non-digit makes Convert throw, and the catch ends the click.
                    if (Convert.ToInt32(mForm36.xId6.Substring(2, 1)) < 4)
                    {
                        frmListTVTab xFrm = new frmListTVTab("Resource", "0");
                        xFrm.ShowDialog();
                        xFrm.Dispose();
                        if (GVar.Misc.Cancel)
                        {
                            return;
                        }

                        Resource xResTemp;
                        if (!Resources.xGetByID(gCur.ResID, out xResTemp))
                        {
                            return;
                        }
                        SpShME.ActiveCell.Value = xResTemp.xName;
                    }
                    else
                    {
                        if (xResItem36 != null)
                        {
                            xPopComboForRes456(SpShME.Document, xCell.RowIndex, xCol, xResItem36.xID, xItemComp);
                        }
                    }
                }
                else if (mForm36.xResComp.xSeqNo == xCol)
                {
                    if (xResRes36 != null)
                    {
                        // The resource comp combo needs the row's resource to have resolved;
                        // otherwise nothing happens.
                        xPopComboForResComp(SpShME.Document, xCell.RowIndex, xCol, xResRes36.xID);
                    }
                }
                else if (mForm36.xProc11.xSeqNo == xCol)
                {
                    frmListTVTab xFrm = new frmListTVTab("Processor", "0");
                    xFrm.ShowDialog();
                    xFrm.Dispose();

                    if (GVar.Misc.Cancel)
                    {
                        return;
                    }

                    if (!Processors.xGetByID(gCur.RProID, out xProcTemp))
                    {
                        return;
                    }
                    SpShME.ActiveCell.Value = xProcTemp.xName;
                }
                else if (mForm36.xProc12.xSeqNo == xCol)
                {
                    frmListTVTab xFrm = new frmListTVTab("Processor", "0");
                    xFrm.ShowDialog();
                    xFrm.Dispose();

                    if (GVar.Misc.Cancel)
                    {
                        return;
                    }

                    if (!Processors.xGetByID(gCur.RProID, out xProcTemp))
                    {
                        return;
                    }
                    SpShME.ActiveCell.Value = xProcTemp.xName;
                }
                else if (mForm36.xProc13.xSeqNo == xCol)
                {
                    frmListTVTab xFrm = new frmListTVTab("Processor", "0");
                    xFrm.ShowDialog();
                    xFrm.Dispose();

                    if (GVar.Misc.Cancel)
                    {
                        return;
                    }

                    if (!Processors.xGetByID(gCur.RProID, out xProcTemp))
                    {
                        return;
                    }
                    SpShME.ActiveCell.Value = xProcTemp.xName;
                }
                else if (mFlag == "4" || mFlag == "5" || mFlag == "6")
                {
                    if (mForm36.xWFID9.xSeqNo == xCol)
                    {
                        if (xResItem36 != null)
                        {
                            xPopComboForWF(SpShME.Document, xCell.RowIndex, xCol, xResItem36.xID);
                        }
                    }

                    // The ST combo is filled only when mFlag is "5". It first turns the row's
                    // work-front name into an ID; if the name is not found, the click ends with no
                    // change.
                    if (mFlag == "5" && mForm36.xSTID.xSeqNo == xCol)
                    {
                        string xWFID = "";
                        if (!WorkFronts.xGetIDFromName(SpShME.ActiveWorksheet.Rows[xCell.RowIndex][mForm36.xWFID9.xSeqNo].Value.ToString(), out xWFID))
                        {
                            return;
                        }
                        xPopComboST(SpShME.Document, xCell.RowIndex, xCol, xWFID);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                SpShME.EndUpdate();
            }
        }
    }
}
