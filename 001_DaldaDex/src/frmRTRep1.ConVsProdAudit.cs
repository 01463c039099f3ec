/*
 * Event handlers for a report form that turn a row, and sometimes a column, picked in a summary
 * spreadsheet into a detail report on its own worksheet. Most report handlers follow the same
 * steps: check that a combo box has a selection, read a processor ID from column 0 and a resource
 * ID from column 2 of the selected row, look both up, and build a short prefixed sheet name. They
 * then open a SQL connection and call an RTRep61s, RTRep91s or RTRep92s generator between
 * BeginUpdate and EndUpdate. The handlers share form state: mDef6 names the summary sheet and
 * supplies the resource sets, mQtyFlag is passed to several generators, and the date-range check
 * boxes choose whether a date filter applies. The popup-menu handlers add a "Save File" item that
 * saves a spreadsheet to a time-stamped .xls file and opens it through the shell.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmRTRep1 : Form
    {
        #region Stock Receive/Return//Supply Vendor-Resource
        /// <summary>
        /// Builds an issue-detail sheet for the processor/resource pair in the selected row of the
        /// stock summary sheet. The summary sheet is found by mDef6.xName, so it must already have
        /// been generated.
        /// </summary>
        private void btnStockResDetailsIssued_Click(object sender, EventArgs e)
        {
            // The connection is created here but opened only after every check passes. An early
            // return therefore reaches the finally block with a closed connection.
            SqlConnection conn = new(GVar.ConnString.CQPrj);
            try
            {
                Cursor = Cursors.WaitCursor;
                // A return inside the try still runs the finally block, so the wait cursor set
                // above is always reset.
                if (cmbStockR.SelectedItem == null) return;
                Cursor = Cursors.WaitCursor;
                string xDefName = mDef6.xName;
                if (!SpShStockRes.Document.Worksheets.Contains(xDefName)) return;
                Worksheet xWs = SpShStockRes.Document.Worksheets[xDefName];
                CellRange xRange = xWs.SelectedCell;
                // With no selected cell there is no row to read, so the handler stops without a
                // message.
                if (xRange.Count() == 0) return;
                int rtIndex = xRange[0].RowIndex;
                // Column 0 holds the processor ID and column 2 the resource ID. Blank cells, such
                // as header or spacer rows, are rejected before ToString is called on them.
                if ((xWs.Rows[rtIndex][0].Value == null) || (xWs.Rows[rtIndex][2].Value == null))
                {
                    MessageBox.Show("Please Select a Valid Row");
                    return;
                }
                string xProcessorID = xWs.Rows[rtIndex][0].Value.ToString();
                string xResourceID = xWs.Rows[rtIndex][2].Value.ToString();
                Resource xResource = new();
                Processor xProcessor = new();
                // Both IDs must resolve to known records. The || short-circuits, so the processor
                // lookup is skipped when the resource lookup fails.
                if ((!(Resources.xGetByID(xResourceID, out xResource))) || (!(Processors.xGetByID(xProcessorID, out xProcessor)))) { MessageBox.Show("Please Select a Valid Row"); return; }
                // The "I_" prefix keeps this sheet apart from the "R_" and "D_" sheets built for
                // the same pair by the sibling handlers.
                string xWSName = "I_" + xProcessor.xName + "_" + xResource.xName;
                // Example: "I_" + "Mixer" + "_" + "Palm Oil Refined Grade A" is 32 characters and
                // is cut to its first 30, dropping " A". Two pairs whose names share the first 30
                // characters end up on the same sheet.
                if (xWSName.Length > 30) xWSName = xWSName[..30];
                // The indexer lookups that follow use xWSName directly, so they rely on this call
                // leaving a sheet with that name in the workbook.
                DevExp.CheckWSExists(SpShStockRes.Document, xWSName);
                SpShStockRes.Document.Worksheets.ActiveWorksheet = SpShStockRes.Document.Worksheets[xWSName];
                conn.Open();
                // BeginUpdate batches the generator's many cell and style writes so the control
                // does not redraw after each one.
                SpShStockRes.Document.BeginUpdate();
                Worksheet rtWs = SpShStockRes.Document.Worksheets[xWSName];
                StyleCollection xStyles = SpShStockRes.Document.Styles;
                // The check box value tells the generator whether to limit the rows to the
                // selected date range.
                RTRep61s.xGenRep_Details_Issue(conn, rtWs, xStyles, xProcessor, xResource, chkStockStoreDateRange.Checked);
                SpShStockRes.Document.EndUpdate();
            }
            catch
            {
                // Any exception ends the click without a message. The finally block still closes
                // the connection and restores the cursor.
                Cursor = Cursors.Default;
                return;
            }
            finally
            {
                SpShStockRes.Document.EndUpdate();
                conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Same flow as the issue handler, but it builds receive details on an "R_"-prefixed sheet
        /// through RTRep61s.xGenRep_Details_Rec.
        /// </summary>
        private void btnStockResDetailsReceived_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new(GVar.ConnString.CQPrj);
            try
            {
                Cursor = Cursors.WaitCursor;
                if (cmbStockR.SelectedItem == null) return;
                Cursor = Cursors.WaitCursor;
                string xDefName = mDef6.xName;
                if (!SpShStockRes.Document.Worksheets.Contains(xDefName)) return;
                Worksheet xWs = SpShStockRes.Document.Worksheets[xDefName];
                CellRange xRange = xWs.SelectedCell;
                if (xRange.Count() == 0) return;
                int rtIndex = xRange[0].RowIndex;
                if ((xWs.Rows[rtIndex][0].Value == null) || (xWs.Rows[rtIndex][2].Value == null))
                {
                    MessageBox.Show("Please Select a Valid Row");
                    return;
                }
                string xProcessorID = xWs.Rows[rtIndex][0].Value.ToString();
                string xResourceID = xWs.Rows[rtIndex][2].Value.ToString();
                Resource xResource = new();
                Processor xProcessor = new();
                if ((!(Resources.xGetByID(xResourceID, out xResource))) || (!(Processors.xGetByID(xProcessorID, out xProcessor)))) { MessageBox.Show("Please Select a Valid Row"); return; }
                // The "R_" prefix separates receive details from the issue and by-day sheets for
                // the same pair, and the same 30-character cut applies.
                string xWSName = "R_" + xProcessor.xName + "_" + xResource.xName;
                if (xWSName.Length > 30) xWSName = xWSName[..30];
                DevExp.CheckWSExists(SpShStockRes.Document, xWSName);
                SpShStockRes.Document.Worksheets.ActiveWorksheet = SpShStockRes.Document.Worksheets[xWSName];
                conn.Open();
                SpShStockRes.Document.BeginUpdate();
                Worksheet rtWs = SpShStockRes.Document.Worksheets[xWSName];
                StyleCollection xStyles = SpShStockRes.Document.Styles;
                RTRep61s.xGenRep_Details_Rec(conn, rtWs, xStyles, xProcessor, xResource, chkStockStoreDateRange.Checked);
                SpShStockRes.Document.EndUpdate();
            }
            catch
            {
                Cursor = Cursors.Default;
                return;
            }
            finally
            {
                SpShStockRes.Document.EndUpdate();
                conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Same selection and lookup steps again. It writes a day-by-day breakdown for the pair to
        /// a "D_"-prefixed sheet through RTRep61s.xGenRep_ByDay.
        /// </summary>
        private void btnStockResDetailsDay_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new(GVar.ConnString.CQPrj);
            try
            {
                Cursor = Cursors.WaitCursor;
                if (cmbStockR.SelectedItem == null) return;
                Cursor = Cursors.WaitCursor;
                string xDefName = mDef6.xName;
                if (!SpShStockRes.Document.Worksheets.Contains(xDefName)) return;
                Worksheet xWs = SpShStockRes.Document.Worksheets[xDefName];
                CellRange xRange = xWs.SelectedCell;
                if (xRange.Count() == 0) return;
                int rtIndex = xRange[0].RowIndex;
                if ((xWs.Rows[rtIndex][0].Value == null) || (xWs.Rows[rtIndex][2].Value == null))
                {
                    MessageBox.Show("Please Select a Valid Row");
                    return;
                }
                string xProcessorID = xWs.Rows[rtIndex][0].Value.ToString();
                string xResourceID = xWs.Rows[rtIndex][2].Value.ToString();
                Resource xResource = new();
                Processor xProcessor = new();
                if ((!(Resources.xGetByID(xResourceID, out xResource))) || (!(Processors.xGetByID(xProcessorID, out xProcessor)))) { MessageBox.Show("Please Select a Valid Row"); return; }

                string xWSName = "D_" + xProcessor.xName + "_" + xResource.xName;
                if (xWSName.Length > 30) xWSName = xWSName[..30];
                DevExp.CheckWSExists(SpShStockRes.Document, xWSName);
                SpShStockRes.Document.Worksheets.ActiveWorksheet = SpShStockRes.Document.Worksheets[xWSName];
                conn.Open();
                SpShStockRes.Document.BeginUpdate();
                Worksheet rtWs = SpShStockRes.Document.Worksheets[xWSName];
                StyleCollection xStyles = SpShStockRes.Document.Styles;
                RTRep61s.xGenRep_ByDay(conn, rtWs, xStyles, xProcessor, xResource, chkStockStoreDateRange.Checked);
                SpShStockRes.Document.EndUpdate();
            }
            catch
            {
                Cursor = Cursors.Default;
                return;
            }
            finally
            {
                SpShStockRes.Document.EndUpdate();
                conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// The date label only calls SelectDateRange, which is shared with the other report
        /// sections.
        /// </summary>
        private void lblStockResDate_Click(object sender, EventArgs e) => SelectDateRange();
        #endregion
        #region Consumption
        /// <summary>
        /// Builds the consumption-versus-production summary on a sheet named after mDef6. This is
        /// the sheet that the Consumption Details handlers below read from.
        /// </summary>
        private void btnConVsProdGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new(GVar.ConnString.CQPrj);
            try
            {
                // Nothing is built until a definition is chosen in cmbConProd.
                if (cmbConProd.SelectedItem == null) return;
                string rtWSName = mDef6.xName;
                conn.Open();
                Cursor = Cursors.WaitCursor;
                if (rtWSName.Length > 31) rtWSName = rtWSName[..30];
                // As in the stock handlers, the indexer at the next steps relies on a sheet with
                // rtWSName existing after this call.
                DevExp.CheckWSExists(SpShConVsProd.Document, rtWSName);
                SpShConVsProd.Document.BeginUpdate();
                Worksheet rtWS = SpShConVsProd.Document.Worksheets[rtWSName];
                StyleCollection rtStyles = SpShConVsProd.Document.Styles;
                // The "BOLD" style is checked on the workbook before the generator runs, which
                // writes using the workbook's style collection.
                DevExp.CheckWBStyle(SpShConVsProd.Document, "BOLD");
                // SetQtyFlag is called with the production quantity-type combo just before
                // RTRep91s.xGenRep, which receives mQtyFlag.
                SetQtyFlag(cmbConVsProdProdQtyType);
                // Example: with no consumption quantity type selected, the key stays "101".
                // Selecting an entry replaces it with that entry's KeyValuePair key.
                string xConQtyType = "101";
                if (cmbConVsProdConQtyType.SelectedItem != null) xConQtyType = ((KeyValuePair<string, string>)cmbConVsProdConQtyType.SelectedItem).Key;
                RTRep91s.xGenRep(mDef6, conn, rtWS, rtStyles, chkConVsProdDateRange.Checked, chkConVsProdCalcConEstQty.Checked, xConQtyType, mQtyFlag);
                // The summary sheet becomes active only after generation succeeds. On an exception
                // the previously active sheet stays in front.
                SpShConVsProd.Document.Worksheets.ActiveWorksheet = rtWS;
                return;
            }
            catch
            {
                Cursor = Cursors.Default;
                return;
            }
            finally
            {
                SpShConVsProd.Document.EndUpdate();
                conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// The check box state is handed to SelectDateChk, which the ProcAudit section also uses.
        /// </summary>
        private void chkConVsProdDateRange_CheckedChanged(object sender, EventArgs e) => SelectDateChk(chkConVsProdDateRange.Checked);
        private void lblConVsProdDate_Click(object sender, EventArgs e) => SelectDateRange();
        #endregion
        #region Consumption Details
        /// <summary>
        /// Opens consumption details for the processor in the selected row and a resource from the
        /// set mDef6.xRes1SS.
        /// </summary>
        private void btnConVsProdDetailsCon_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new(GVar.ConnString.CQPrj);
            try
            {
                Cursor = Cursors.WaitCursor;
                if (cmbConProd.SelectedItem == null) return;
                string xDefName = mDef6.xName;
                if (xDefName.Length > 31) xDefName = xDefName[..30];
                if (!SpShConVsProd.Document.Worksheets.Contains(xDefName)) return;
                Worksheet xWs = SpShConVsProd.Document.Worksheets[xDefName];
                CellRange xRange = xWs.SelectedCell;
                if (xRange.Count() == 0) return;
                int rtIndex = xRange[0].RowIndex;
                Processor xProcessor = new();
                // A row qualifies only if columns 0 and 2 are filled and column 0 resolves to a
                // processor. The lookup runs last, so ToString is never called on a null cell.
                if ((xWs.Rows[rtIndex][0].Value == null) || (xWs.Rows[rtIndex][2].Value == null) || (!(Processors.xGetByID(xWs.Rows[rtIndex][0].Value.ToString(), out xProcessor))))
                {
                    MessageBox.Show("Please Select a Valid Row");
                    return;
                }
                // The members of the consumption resource set decide whether the column matters.
                List<string> xResList = SSs.xGetLstSSMemberID_BySSID(mDef6.xRes1SS);
                string xResID = "";

                // When the set has exactly one member, that resource is used wherever the user
                // clicked in the row.
                if (xResList.Count == 1) xResID = xResList[0];
                else
                {
                    int rtColumn = xRange[0].ColumnIndex;
                    string xLoc = "";
                    // Otherwise the header in row 0 of the selected column is read as a resource
                    // name and mapped to an ID. That ID must belong to the set. Example: the set
                    // is {R1, R2} and the header maps to R2, so R2 is used. An empty set also
                    // takes this path and always fails the Contains check.
                    if ((xWs.Columns[rtColumn][0].Value == null) || !(Resources.xGetIDFromName(xWs.Columns[rtColumn][0].Value.ToString(), out xLoc)) || !(xResList.Contains(xLoc))) { MessageBox.Show("Please Select a Valid Coloumn"); return; }
                    xResID = xLoc;
                }
                Resource xRes = new();
                // The ID is looked up again to get the full Resource, whose name forms part of the
                // sheet name.
                if (!(Resources.xGetByID(xResID, out xRes))) { MessageBox.Show("Invalid Resource."); return; }
                string xWSName = "Con_" + xProcessor.xName + "_" + xRes.xName;
                if (xWSName.Length > 30) xWSName = xWSName[..30];
                DevExp.CheckWSExists(SpShConVsProd.Document, xWSName);
                SpShConVsProd.Document.Worksheets.ActiveWorksheet = SpShConVsProd.Document.Worksheets[xWSName];
                conn.Open();
                SpShConVsProd.Document.BeginUpdate();
                Worksheet rtWs = SpShConVsProd.Document.Worksheets[xWSName];
                StyleCollection xStyles = SpShConVsProd.Document.Styles;
                RTRep91s.xGenRep_Details_Con(conn, rtWs, xStyles, xProcessor, xRes, chkConVsProdDateRange.Checked);
                // The new sheet is activated a second time after the generator has filled it.
                SpShConVsProd.Document.Worksheets.ActiveWorksheet = rtWs;
            }
            catch
            {
                // This catch shows no message and does not reset the cursor itself. The finally
                // block below resets it.
                return;
            }
            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
                SpShConVsProd.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Mirrors the consumption-details handler, but takes the resource from mDef6.xRes2SS and
        /// writes production details to a "Prod_"-prefixed sheet.
        /// </summary>
        private void btnConVsProdDetailsProd_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new(GVar.ConnString.CQPrj);
            try
            {
                Cursor = Cursors.WaitCursor;
                if (cmbConProd.SelectedItem == null) return;
                string xDefName = mDef6.xName;
                if (xDefName.Length > 31) xDefName = xDefName[..30];
                if (!SpShConVsProd.Document.Worksheets.Contains(xDefName)) return;
                Worksheet xWs = SpShConVsProd.Document.Worksheets[xDefName];
                CellRange xRange = xWs.SelectedCell;
                if (xRange.Count() == 0) return;
                int rtIndex = xRange[0].RowIndex;
                Processor xProcessor = new();
                if ((xWs.Rows[rtIndex][0].Value == null) || (xWs.Rows[rtIndex][2].Value == null) || (!(Processors.xGetByID(xWs.Rows[rtIndex][0].Value.ToString(), out xProcessor))))
                {
                    MessageBox.Show("Please Select a Valid Row");
                    return;
                }
                // Production details draw on the second resource set. The single-member and
                // header-column rules are the same as for consumption.
                List<string> xResList = SSs.xGetLstSSMemberID_BySSID(mDef6.xRes2SS);
                string xResID = "";

                if (xResList.Count == 1) xResID = xResList[0];
                else
                {
                    int rtColumn = xRange[0].ColumnIndex;
                    string xLoc = "";
                    if ((xWs.Columns[rtColumn][0].Value == null) || !(Resources.xGetIDFromName(xWs.Columns[rtColumn][0].Value.ToString(), out xLoc)) || !(xResList.Contains(xLoc))) { MessageBox.Show("Please Select a Valid Coloumn"); return; }
                    xResID = xLoc;
                }
                Resource xRes = new();
                if (!(Resources.xGetByID(xResID, out xRes))) { MessageBox.Show("Invalid Resource."); return; }
                string xWSName = "Prod_" + xProcessor.xName + "_" + xRes.xName;
                if (xWSName.Length > 30) xWSName = xWSName[..30];
                DevExp.CheckWSExists(SpShConVsProd.Document, xWSName);
                SpShConVsProd.Document.Worksheets.ActiveWorksheet = SpShConVsProd.Document.Worksheets[xWSName];
                conn.Open();
                SpShConVsProd.Document.BeginUpdate();
                Worksheet rtWs = SpShConVsProd.Document.Worksheets[xWSName];
                StyleCollection xStyles = SpShConVsProd.Document.Styles;
                RTRep91s.xGenRep_Details_Prod(conn, rtWs, xStyles, xProcessor, xRes, chkConVsProdDateRange.Checked);
                SpShConVsProd.Document.Worksheets.ActiveWorksheet = rtWs;
            }
            catch
            {
                return;
            }
            finally
            {
                SpShConVsProd.Document.EndUpdate();
                conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Writes estimated-consumption details for the selected row's processor to one fixed sheet
        /// named "Calc". That sheet is reused for every processor.
        /// </summary>
        private void btnConVsProdCalcConEstQty_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new(GVar.ConnString.CQPrj);
            try
            {
                Cursor = Cursors.WaitCursor;
                if (cmbConProd.SelectedItem == null) return;
                string rtWSName = mDef6.xName;
                if (rtWSName.Length > 31) rtWSName = rtWSName[..30];
                Cursor = Cursors.WaitCursor;
                if (!SpShConVsProd.Document.Worksheets.Contains(rtWSName)) return;
                Worksheet rtWS = SpShConVsProd.Document.Worksheets[rtWSName];
                CellRange rtRange = rtWS.SelectedCell;
                if (Enumerable.Count(rtRange) == 0) return;
                int rtIndex = rtRange[0].RowIndex;
                // Column 2 must be filled even though only the column-0 processor ID is used, so
                // the same rows qualify here as in the other details handlers.
                if ((rtWS.Rows[rtIndex][0].Value == null) || (rtWS.Rows[rtIndex][2].Value == null))
                {
                    MessageBox.Show("Please Select a Valid Row");
                    return;
                }
                string xProcID = rtWS.Rows[rtIndex][0].Value.ToString();
                Processor xProcessor = new();
                if (!(Processors.xGetByID(xProcID, out xProcessor))) { MessageBox.Show("Please Select a Valid Row"); return; }
                string xWSName = "Calc";
                DevExp.CheckWSExists(SpShConVsProd.Document, xWSName);
                SpShConVsProd.Document.Worksheets.ActiveWorksheet = SpShConVsProd.Document.Worksheets[xWSName];
                conn.Open();
                SpShConVsProd.Document.BeginUpdate();
                Worksheet xWs = SpShConVsProd.Document.Worksheets[xWSName];
                StyleCollection xStyles = SpShConVsProd.Document.Styles;
                // mDef6 and mQtyFlag are passed through, the same form state the summary handler
                // gave to RTRep91s.xGenRep.
                RTRep91s.xGenRep_Details_EstCon(conn, xWs, xStyles, mDef6, xProcessor, chkConVsProdDateRange.Checked, mQtyFlag);
                SpShConVsProd.Document.Worksheets.ActiveWorksheet = xWs;
            }
            catch
            {
                Cursor = Cursors.Default;
                return;
            }
            finally
            {
                SpShConVsProd.Document.EndUpdate();
                conn.Close();
                Cursor = Cursors.Default;
            }
        }
        #endregion
        #region ProcAudit
        /// <summary>
        /// The ProcAudit check box and date label reuse the shared date helpers.
        /// </summary>
        private void ChkProcAuditDateRange_CheckedChanged(object sender, EventArgs e) => SelectDateChk(ChkProcAuditDateRange.Checked);
        private void lblProcAuditDate_Click(object sender, EventArgs e) => SelectDateRange();
        /// <summary>
        /// Builds the processor audit report. Unlike the other generators, it receives the whole
        /// workbook, not a single sheet.
        /// </summary>
        private void bnProcAuditGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new(GVar.ConnString.CQPrj);
            try
            {
                if (cmbProcAudit.SelectedItem == null) return;
                conn.Open();
                Cursor = Cursors.WaitCursor;
                SpShProcAudit.Document.BeginUpdate();
                StyleCollection xStyles = SpShProcAudit.Document.Styles;
                DevExp.CheckWBStyle(SpShProcAudit.Document, "BOLD");
                RTRep92s.xGenRep(mDef6, conn, SpShProcAudit.Document, xStyles, ChkProcAuditDateRange.Checked, mQtyFlag);
                return;
            }
            catch
            {
                Cursor = Cursors.Default;
                return;
            }
            finally
            {
                SpShProcAudit.Document.EndUpdate();
                conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Drills into one cell of a processor audit sheet. The active sheet's name is taken as the
        /// processor name, column 0 of the selected row holds the resource ID, and the selected
        /// column chooses which detail is written to the shared "Temp" sheet.
        /// </summary>
        private void btnProcAuditDetails_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new(GVar.ConnString.CQPrj);
            try
            {
                Cursor = Cursors.WaitCursor;
                if (cmbProcAudit.SelectedItem == null) return;
                Worksheet xWs = SpShProcAudit.ActiveWorksheet;
                CellRange xRange = xWs.SelectedCell;
                if (xRange.Count() == 0) return;
                int rtIndex = xRange[0].RowIndex;
                Resource xResource = new();
                // No null check is made here. An empty first cell makes ToString throw, and the
                // catch below shows the exception message.
                if (!(Resources.xGetByID(xWs.Rows[rtIndex][0].Value.ToString(), out xResource))) { MessageBox.Show("Invalid Resource"); return; }
                string xProcessorName = xWs.Name;
                Processor xProcessor = new();
                // Only sheets named after a known processor can be drilled into. Any other active
                // sheet ends the click silently.
                if (!(Processors.xGetByName(xProcessorName, out xProcessor))) return;
                int xCol = xRange[0].ColumnIndex;
                // Columns 0 to 2 hold identifying data and have no detail view.
                if (xCol < 3) return;
                // Columns 7 and 9 are computed values, so they show their formula text and open no
                // detail sheet.
                if (xCol == 7)
                {
                    MessageBox.Show("Consumed  = Opening Stock - Closing Stock + Received - Returned");
                    return;
                }
                if (xCol == 9)
                {
                    MessageBox.Show("Variation = Consumed - Calculated Consumtion");
                    return;
                }
                // Every drill-down writes to the same "Temp" sheet. The Contains test guards the
                // indexer in case the sheet still does not exist.
                DevExp.CheckWSExists(SpShProcAudit.Document, "Temp");
                if (!SpShProcAudit.Document.Worksheets.Contains("Temp")) return;
                Worksheet nWs = SpShProcAudit.Document.Worksheets["Temp"];
                conn.Open();
                Cursor = Cursors.WaitCursor;
                SpShProcAudit.Document.BeginUpdate();
                StyleCollection rtStyles = SpShProcAudit.Document.Styles;
                DevExp.CheckWBStyle(SpShProcAudit.Document, "BOLD");
                bool foundRecord = false;
                int rowCounter = 0;
                // Column mapping: 3 gives receive then supply, 4 gives returns, 5 or 6 gives
                // stock, and above 9 gives production analysis. Example: column 8 matches no
                // branch, so foundRecord stays false and the audit sheet remains active.
                if (xCol == 3)
                {
                    foundRecord = RTRep92s.xGenDetails_Rec(conn, nWs, ChkProcAuditDateRange.Checked, xProcessor.xID, xResource.xID, ref rowCounter);
                    if (foundRecord)
                    {
                        // rowCounter is passed by ref, so the supply section starts from the value
                        // the receive call leaves, plus two rows. Supply details are written only
                        // when receive details were found.
                        rowCounter += 2;
                        foundRecord = RTRep92s.xGenDetails_Supply(conn, nWs, ChkProcAuditDateRange.Checked, xProcessor.xID, xResource.xID, ref rowCounter);
                    }
                }
                else if (xCol == 4)
                {
                    foundRecord = RTRep92s.xGenDetails_Ret(conn, nWs, ChkProcAuditDateRange.Checked, xProcessor.xID, xResource.xID);
                }
                else if ((xCol == 5) || (xCol == 6))
                {
                    foundRecord = RTRep92s.xGenDetails_Stock(conn, nWs, ChkProcAuditDateRange.Checked, xProcessor.xID, xResource.xID);
                }
                else if (xCol > 9)
                {
                    // For the analysis columns, row 0 holds a resource name and row 1 holds a flag
                    // string. The flag is passed to the generator unchanged.
                    string xSSName = xWs.Rows[0][xCol].Value.ToString();
                    string xIsBA = xWs.Rows[1][xCol].Value.ToString();
                    Resource byRes = new();
                    if (!(Resources.xGetByName(xSSName, out byRes))) return;
                    foundRecord = RTRep92s.xGenDetails_ProdAnalysis(conn, nWs, ChkProcAuditDateRange.Checked, xProcessor.xID, byRes.xID, xIsBA);
                }
                // Temp is shown only when a generator reports data; otherwise the audit sheet is
                // brought back.
                if (foundRecord) SpShProcAudit.Document.Worksheets.ActiveWorksheet = nWs;
                else SpShProcAudit.Document.Worksheets.ActiveWorksheet = xWs;
                return;
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one reports the exception text to the user.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
                SpShProcAudit.Document.EndUpdate();
            }
        }
        #endregion
        #region Vendor
        /// <summary>
        /// Adds a "Save File" entry to the vendor spreadsheet's context menu each time the menu
        /// opens. Any error while adding it is ignored.
        /// </summary>
        private void SpShSupVendor_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xOption = new("Save File", new EventHandler(SpShSupVendor_MyClickHandler));
                e.Menu.Items.Add(xOption);
            }
            catch { }
        }
        /// <summary>
        /// Saves the vendor supply spreadsheet as "Supply_Ven-" plus a 14-digit year-to-second
        /// timestamp and ".xls" in GVar.Path.DataFile, then opens the file. Two saves in the same
        /// second target the same file name.
        /// </summary>
        public void SpShSupVendor_MyClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFile = GVar.Path.DataFile + "Supply_Ven-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShSupV.Document.SaveDocument(xFile);
                // UseShellExecute lets the shell open the .xls file with whatever application is
                // registered for it. Any failure in saving or opening is ignored.
                Process.Start(new ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch { }
        }
        #endregion
        #region Resource        
        /// <summary>
        /// Same context-menu hook as the vendor sheet, wired to the resource supply spreadsheet.
        /// </summary>
        private void SpShSupplyRes_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xOption = new("Save File", new EventHandler(SpShSupplyRes_MyClickHandler));
                e.Menu.Items.Add(xOption);
            }
            catch { }
        }
        /// <summary>
        /// Saves SpShSupRes with the "Supply_Res-" prefix, using the same timestamp format and
        /// shell open as the vendor handler.
        /// </summary>
        public void SpShSupplyRes_MyClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFile = GVar.Path.DataFile + "Supply_Res-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShSupRes.Document.SaveDocument(xFile);
                Process.Start(new ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch { }
        }
        #endregion
        #region Store/Manhour
        /// <summary>
        /// Same context-menu hook for the store/manhour spreadsheet.
        /// </summary>
        private void SpShSupStore_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xOption = new("Save File", new EventHandler(SpShSupStore_MyClickHandler));
                e.Menu.Items.Add(xOption);
            }
            catch { }
        }
        /// <summary>
        /// Saves SpShSupStore with the "Supply_Store-" prefix, then opens the file through the
        /// shell.
        /// </summary>
        public void SpShSupStore_MyClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFile = GVar.Path.DataFile + "Supply_Store-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShSupStore.Document.SaveDocument(xFile);
                Process.Start(new ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch { }
        }
        #endregion
        #region Plant M/C
        /// <summary>
        /// Adds the "Save File" item to the plant machine spreadsheet's menu. Choosing it invokes
        /// SpShProdPlantMC_MyClickHandler.
        /// </summary>
        private void SpShProdPlantMC_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xOption = new("Save File", new EventHandler(SpShProdPlantMC_MyClickHandler));
                e.Menu.Items.Add(xOption);
            }
            catch { }
        }
        #endregion    
    }
}
