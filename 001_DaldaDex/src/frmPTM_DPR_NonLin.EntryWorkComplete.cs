/*
 * Handles the daily progress sheet (SpShDPR) and the work-complete sheet (SPSCWC) of the
 * non-linear phase form. The three xPopCombo helpers share a scratch worksheet named "SSLst". Each
 * writes its candidate names into column A of that sheet and attaches them as an in-place combo
 * editor to one cell. If there is only one candidate, the helper writes it straight into the cell
 * instead. Save and Update pass each sheet row through xGetRow, which checks columns 2 to 13
 * against lookup tables, colours failing cells red and fills a Task; the database is then written
 * and the sheet redrawn through xPopSpShDay. Every database handler opens its own SqlConnection,
 * shows the wait cursor, and closes the connection and restores the cursor in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet;
using CQBClasses;

namespace DaldaDex
{
    public partial class frmPTM_DPR_NonLin : Form
    {
        /// <summary>
        /// Resolves xItem to an ID and returns with the cell untouched if the name is unknown.
        /// Otherwise the cell first gets the canonical name for that ID, so an empty xGetList12
        /// result still leaves a normalised name. One result overwrites the cell with that entry's
        /// name, and two or more produce a combo.
        /// </summary>
        public void xPopComboForActivity(IWorkbook xWB, int xRowIndex, int xColIndex, string xItem)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                string xIt = "";
                if (!Resources.xGetIDFromName(xItem, out xIt)) return;
                List<Resource> xLstR = Resources.xGetList12(xIt);
                xWS.Rows[xRowIndex][xColIndex].Value = Resources.xGetNameFromID(xIt);
                if (xLstR.Count == 0) return;
                if (xLstR.Count == 1)
                {
                    xWS.Rows[xRowIndex][xColIndex].Value = xLstR[0].xName;
                    return;
                }
                // SSLst is created only once per workbook. The active sheet is then reselected by
                // its saved name, so later edits still target the sheet the user was on.
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xTemp = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xTemp];
                }

                Worksheet xSSLst = xWB.Worksheets["SSLst"];
                // All three combo helpers reuse the same SSLst column, so clearing it first keeps
                // a longer list from an earlier call from leaking into this one.
                xSSLst.GetUsedRange().Clear();
                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                CellRange xCellRange;
                // The range covers column A from row 0 to Count+2. For 3 names that is six cells,
                // A1:A6; the loop fills the first three and the rest stay blank.
                xCellRange = xSSLst.Range.FromLTRB(0, 0, 0, xLstR.Count + 2);
                for (int i = 0; i < xLstR.Count; i++)
                {
                    xCellRange[i].Value = xLstR[i].xName;
                }
                // The combo's item list is read from the SSLst range just filled, not from the
                // list in memory.
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox,
                    ValueObject.FromRange(xCellRange), true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works like xPopComboForActivity but takes composition names for the resolved ID. It
        /// writes nothing to the cell when the list is empty, and only writes the single entry when
        /// there is exactly one.
        /// </summary>
        public void xPopComboForItemComp(IWorkbook xWB, int xRowIndex, int xColIndex, string xActivity)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                string xIt = "";
                if (!Resources.xGetIDFromName(xActivity, out xIt)) return;
                List<string> xLstR = ResCompositions.xGetListCompByItemID9Or12(xIt);
                if (xLstR.Count == 0) return;
                if (xLstR.Count == 1)
                {
                    xWS.Rows[xRowIndex][xColIndex].Value = xLstR[0];
                    return;
                }
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xTemp = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xTemp];
                }

                Worksheet xSSLst = xWB.Worksheets["SSLst"];
                xSSLst.GetUsedRange().Clear();
                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                CellRange xCellRange;
                xCellRange = xSSLst.Range.FromLTRB(0, 0, 0, xLstR.Count + 2);
                for (int i = 0; i < xLstR.Count; i++)
                {
                    xCellRange[i].Value = xLstR[i];
                }
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox,
                    ValueObject.FromRange(xCellRange), true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies only to phase-detail columns named "V" followed by a number from 1 to 30. For
        /// example, "V12" parses to 12 and selects mLstV130[12], while "V0", "V31" or "VX" return
        /// without change. The parsed number indexes mLstV130 directly.
        /// </summary>
        public void xPopComboForProc(IWorkbook xWB, int xRowIndex, int xColIndex, PhaseDetail PD)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if (!PD.xColName.StartsWith("V")) return;
                string xCol = PD.xColName.Substring(1);
                short xV = 0;

                if (!Int16.TryParse(xCol, out xV)) return;
                if (xV < 1 || xV > 30) return;

                List<Processor> xLst = mLstV130[xV];
                if (xLst.Count == 0) return;
                if (xLst.Count == 1)
                {
                    xWS.Rows[xRowIndex][xColIndex].Value = xLst[0].xName;
                    return;
                }

                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xTemp = xWS.Name;

                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xTemp];
                }

                Worksheet xSSLst = xWB.Worksheets["SSLst"];
                xSSLst.GetUsedRange().Clear();
                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                CellRange xCellRange;
                xCellRange = xSSLst.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xCellRange[i].Value = xLst[i].xName;
                }
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox,
                    ValueObject.FromRange(xCellRange), true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Collects the new rows of the sheet and uploads them as tasks for the current phase on
        /// the date mDate1, then redraws the sheet from the database.
        /// </summary>
        private void btnDPRSave_Click(object sender, EventArgs e)
        {
            SqlConnection DBCon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Ends any open cell edit first, so the value still being typed is part of the row
                // read below.
                SpShDPR.CloseCellEditor(CellEditorEnterValueMode.Default);
                // BottomRowIndex is zero-based and the loop below is inclusive, so the last used
                // row is included; row 0 is never read.
                int xLastRow = SpShDPR.ActiveWorksheet.GetUsedRange().BottomRowIndex;

                List<Task> xLstNew = new List<Task>();
                List<Task> xLstNewError = new List<Task>();
                DBCon.Open();
                for (int i = 1; i <= xLastRow; i++)
                {
                    Row xR = SpShDPR.ActiveWorksheet.Rows[i];
                    // Rows that already hold a task ID in column 0 are stored rows and are left to
                    // the Update button. Rows with a blank column 2 count as empty.
                    if ((xR[0].Value.ToString().Trim() != "" || xR[2].Value.ToString().Trim() == ""))
                    { continue; }

                    // Both date fields get mDate1 as yyyyMMdd, so each saved task covers that
                    // single day.
                    Task xT = new Task(gCur.PhID2, GVar.ConnString.UserID);
                    xT.xDateFrom = mDate1.ToString("yyyyMMdd");
                    xT.xDateTo = mDate1.ToString("yyyyMMdd");
                    // Rows that pass turn green. Rows that fail keep the red marks set by xGetRow
                    // and are not uploaded.
                    if (xGetRow(DBCon, xR, xT))
                    {
                        xLstNew.Add(xT);
                        xR.Font.Color = Color.Green;
                    }
                    else
                    {
                        xLstNewError.Add(xT);
                    }
                }
                // The upload runs with the full list of valid rows, even when that list is empty.
                // A false result only produces a message, and the sheet is redrawn either way.
                if (!MultiTasks.UL_Day_Phase(DBCon, gCur.PhID2, mDate1.ToString("yyyyMMdd"), xLstNew, false))
                { MessageBox.Show("Error Saving"); }
                this.xPopSpShDay(DBCon, SpShDPR.Document, "DPR");
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); return; }
            finally
            {
                DBCon.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Checks one sheet row and copies its values into xT. It keeps checking after a failure,
        /// so every bad cell in the row turns red, and only xDQ records the overall result. Column
        /// map: 2 is looked up through STTypes, 3 is the structure, 4 is the work front, 5 is a
        /// resource that must be an item of the work front, 6 is the item, 7 is the composition, 8
        /// is the quantity, 9 to 12 are L, W, D and No, 13 is the remark, and from 14 on are the
        /// phase details.
        /// </summary>
        private bool xGetRow(SqlConnection DBConn, Row xRow, Task xT)
        {
            try
            {
                bool xDQ = true;
                string xStId = "";
                if (!STTypes.xGetIDFromName(xRow[2].Value.ToString(), out xStId))
                {
                    xRow[2].Font.Color = Color.Red;
                    xDQ = false;
                }
                WorkFront xWF9 = new WorkFront();
                if (!WorkFronts.xGetByName(xRow[4].Value.ToString(), out xWF9))
                {
                    xRow[4].Font.Color = Color.Red;
                    xDQ = false;
                }
                Structure xStr9 = new Structure();
                // The structure is searched within the first three characters of the work front
                // ID. The first three characters of its xId9 must equal the ID from column 2; for
                // example, a column 2 ID of "S01" only accepts a structure whose xId9 starts with
                // "S01".
                if (!Structures.GetByName(xWF9.xID.Substring(0, 3), xRow[3].Value.ToString(), out xStr9)
                    || xStr9.xId9.Substring(0, 3) != xStId)
                {
                    xRow[3].Font.Color = Color.Red;
                    xDQ = false;
                }

                // The chainage comes from the structure and the RD is looked up from that
                // chainage. The From and To values are set equal, so the task is recorded at a
                // single point.
                string xKm = xStr9.xKMtr;
                double xRD = 0;
                if (!KMs.xGetRD(xWF9.xID.Substring(0, 3), xKm, out xRD))
                {
                    xRow[3].Font.Color = Color.Red;
                    xDQ = false;
                }
                xT.xKMtrFrom = xKm;
                xT.xKMtrTo = xKm;
                xT.xRDFrom = xRD;
                xT.xRDTo = xRD;
                xT.xSTId = xStr9.xId9;

                // From the links listed for the structure, picks the one whose work front matches
                // column 4, then checks that pair again through xCheckForStrId9AndWFID9.
                STWF xStWF = STWFs.xGetListByStID9(xWF9.xID.Substring(0, 3), xStr9.xId9).Find(p => p.xWFID9 == xWF9.xID);
                if (xStWF == null || !STWFs.xCheckForStrId9AndWFID9(xStr9.xId9, xStWF.xWFID9))
                {
                    xRow[4].Font.Color = Color.Red;
                    xDQ = false;
                }
                xT.xWFID9 = xWF9.xID;

                Resource xR9 = new Resource();
                if (!Resources.xGetByName(xRow[5].Value.ToString(), out xR9))
                {
                    xRow[5].Font.Color = Color.Red;
                    xDQ = false;
                }
                // The column 5 resource must be registered as an item of the matched work front.
                if (!WFItems.xExists(xStWF.xWFID9, xR9.xID))
                {
                    xRow[5].Font.Color = Color.Red;
                    xDQ = false;
                }

                // xR9 is overwritten here, so xItemID always comes from column 6, not column 5.
                if (!Resources.xGetByName(xRow[6].Value.ToString(), out xR9))
                {
                    xRow[6].Font.Color = Color.Red;
                    xDQ = false;
                }
                xT.xItemID = xR9.xID;

                // Uses the displayed text, which is what a combo selection shows. A composition
                // that is not found for the item becomes "Direct" without marking the row invalid.
                string xCM = xRow[7].DisplayText;
                if (xCM == "Direct" || ResCompositions.xCompExists(xT.xItemID, xCM, true))
                { xT.xCompositionName = xCM; }
                else
                {
                    xT.xCompositionName = "Direct";
                }
                double xQty;
                // A quantity that does not parse turns the cell red and leaves xQty at 0. Math.Abs
                // stores the magnitude, so -5 is saved as 5.
                if (!Double.TryParse(xRow[8].Value.ToString(), out xQty))
                {
                    xRow[8].Font.Color = Color.Red;
                    xDQ = false;
                }
                xT.xQuantity = Math.Abs(xQty);
                double xL, xW, xD, xNo;

                // The four dimensions are optional. Text that does not parse leaves the Task's own
                // value in place and does not fail the row.
                if (Double.TryParse(xRow[9].Value.ToString(), out xL))
                    xT.xL = Math.Abs(xL);
                if (Double.TryParse(xRow[10].Value.ToString(), out xW))
                    xT.xW = Math.Abs(xW);
                if (Double.TryParse(xRow[11].Value.ToString(), out xD))
                    xT.xD = Math.Abs(xD);
                if (Double.TryParse(xRow[12].Value.ToString(), out xNo))
                    xT.xNo = Math.Abs(xNo);

                xT.xRemark = xRow[13].Value.ToString();

                // The phase-detail columns from index 14 onward are filled by DPRFunctions using
                // mLstPhDtl. If that step fails, the method returns false whatever xDQ holds.
                if (!DPRFunctions.xGetRowPhDtls(DBConn, mLstPhDtl, 14, xRow, xT)) return false;
                return xDQ;
            }
            catch (Exception)
            {
                // Any exception while reading the row counts as an invalid row.
                return false;
            }
        }

        /// <summary>
        /// Rewrites the stored task in the row of the active cell, which must carry a task ID in
        /// column 0. The task is rebuilt through xGetRow exactly as Save does, and the existing ID
        /// is assigned only after validation. If validation fails, the method returns with the red
        /// marks left on screen and nothing written.
        /// </summary>
        private void btnDPRUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection DBCon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                SpShDPR.CloseCellEditor(CellEditorEnterValueMode.Default);
                int xRow = SpShDPR.ActiveCell.RowIndex;
                string xTId = SpShDPR.ActiveWorksheet.Rows[xRow][0].Value.ToString();

                if (xTId == "") return;
                Row xR = SpShDPR.ActiveWorksheet.Rows[xRow];

                Task xT = new Task(gCur.PhID2, GVar.ConnString.UserID);
                xT.xDateFrom = mDate1.ToString("yyyyMMdd");
                xT.xDateTo = mDate1.ToString("yyyyMMdd");
                DBCon.Open();
                if (!xGetRow(DBCon, xR, xT)) return;
                xT.xID = xTId;
                DPRFunctions.DPRUpdate(DBCon, xT);
                // After the single-task update, DL_Day_Phase runs for the same phase and date, and
                // only then is the sheet redrawn.
                MultiTasks.DL_Day_Phase(DBCon, gCur.PhID2, mDate1.ToString("yyyyMMdd"));
                xPopSpShDay(DBCon, SpShDPR.Document, "DPR");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                DBCon.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnDPRWriteAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBCon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBCon.Open();
                // Backs up the files named with the prefix "291_" plus the phase name before the
                // write overwrites them.
                BCFunctions.BackUpFiles("291_" + Phases.xGetNameFromID(gCur.PhID2));
                Tasks_DPR_ReadWrite.WriteDPRNonLinFile(DBCon, gCur.PhID2, true);
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                DBCon.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces the phase's DPR data with the contents of a chosen CSV file. The user must
        /// first pass the confirmation form, and the read only proceeds when xConfirm equals
        /// GVar.PTM.Sel.Confirmation.
        /// </summary>
        private void btnDPRReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBCon = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = " CSV Files (*.CSV) |*.csv";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                { return; }
                string xFileName = mOpenFile.FileName;
                var xExtension = System.IO.Path.GetExtension(xFileName);
                if (!System.IO.File.Exists(xFileName))
                {
                    MessageBox.Show(" File Not Found. .." + Environment.NewLine + xFileName);
                    return;
                }
                DBCon.Open();
                Cursor = Cursors.WaitCursor;

                string xConfirm = "DeleteDPRAll";
                frmPTMSel_Confirmation xfrmC = new frmPTMSel_Confirmation("All DPR Data Will Be Deleted , Do You Wish To Read",
                        out xConfirm);
                xfrmC.ShowDialog();
                xfrmC.Dispose();
                if (xConfirm != GVar.PTM.Sel.Confirmation)
                { return; }
                List<Task> xLstTError = new List<Task>();

                // Rows the reader rejects come back in xLstTError. After the sheet is redrawn from
                // the database, they are shown by xPopSPSHInValid.
                Tasks_DPR_ReadWrite.xReadDPRNonLinFile(DBCon, gCur.PhID2, xFileName, true, out xLstTError);

                xPopSpShDay(DBCon, SpShDPR.Document, "DPR");
                xPopSPSHInValid(SpShDPR.Document, xLstTError, "DPR");
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                DBCon.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the single stored task whose ID is in column 0 of the active row, after a Yes/No
        /// prompt. Rows without an ID return without asking.
        /// </summary>
        private void btnDPRDelete_Click(object sender, EventArgs e)
        {
            SqlConnection DBCon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                int xRow = SpShDPR.ActiveCell.RowIndex;
                string xTID = SpShDPR.ActiveWorksheet.Rows[xRow][0].Value.ToString();
                if (xTID == "") return;
                if (MessageBox.Show("Current Row Will Be Deleted. Are You Sure ? ", "",
                    MessageBoxButtons.YesNo) == DialogResult.No) return;
                DBCon.Open();
                MultiTasks.Del_Single(DBCon, gCur.PhID2, xTID);
                this.xPopSpShDay(DBCon, SpShDPR.Document, "DPR");
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                DBCon.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Gathers task IDs from column 0 of every row in every selected range, including ranges
        /// that are not contiguous. Only values that parse as Int32 are kept, and they are stored
        /// in re-formatted form, so "007" becomes "7". Rows covered by two overlapping ranges are
        /// added twice.
        /// </summary>
        private void btnDPRDelSel_Click(object sender, EventArgs e)
        {
            SqlConnection DBCon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                List<CellRange> lstxCRs = SpShDPR.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> lstT9 = new List<string>();
                for (int i = 0; i < lstxCRs.Count; i++)
                {
                    CellRange xCell = lstxCRs[i];
                    for (int j = xCell.TopRowIndex; j <= xCell.BottomRowIndex; j++)
                    {
                        Row xRow = SpShDPR.ActiveWorksheet.Rows[j];
                        int xV = 0;
                        if (Int32.TryParse(xRow[0].Value.ToString(), out xV))
                        {
                            lstT9.Add(xV.ToString());
                        }
                    }
                }
                // Nothing is confirmed or deleted unless at least one ID was found.
                if (lstT9.Count != 0)
                {
                    string xConfirm = "DeleteDPRSelected";
                    frmPTMSel_Confirmation xfrmC = new frmPTMSel_Confirmation("Selected DPR Rows Will Be Deleted",
                        out xConfirm);
                    xfrmC.ShowDialog();
                    xfrmC.Dispose();
                    if (xConfirm != GVar.PTM.Sel.Confirmation)
                    { return; }

                    DBCon.Open();
                    MultiTasks.Del_LstID(DBCon, gCur.PhID2, lstT9);
                    this.xPopSpShDay(DBCon, SpShDPR.Document, "DPR");
                }

            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                DBCon.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets mCalCaller to 1 and copies the calendar's current selection into mDate1 before
        /// showing the calendar control.
        /// </summary>
        private void txtDPRDate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                mCalCaller = 1;
                mDate1 = xDPRCalender.SelectionStart;
                xDPRCalender.Visible = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a "Save File" item to the DPR sheet's context menu, handled by
        /// SpShDPR_ClickHandler.
        /// </summary>
        private void SpShDPR_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xItem = new SpreadsheetMenuItem("Save File", SpShDPR_ClickHandler);
                e.Menu.Items.Add(xItem);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves the DPR workbook into the data folder under the phase name plus a
        /// second-resolution timestamp, then opens the saved file through the shell's file
        /// association.
        /// </summary>
        public void SpShDPR_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFileN = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID2)
                         + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShDPR.Document.SaveDocument(xFileN);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileN) { UseShellExecute = true });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any change to the date text redraws the sheet in "DataEntry" mode, where the buttons
        /// above redraw in "DPR" mode.
        /// </summary>
        private void txtDPRDate_TextChanged(object sender, EventArgs e)
        {
            SqlConnection DBCon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBCon.Open();
                xPopSpShDay(DBCon, SpShDPR.Document, "DataEntry");
            }
            catch (Exception)
            { return; }
            finally { DBCon.Close(); Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Needs a month node and a work front node below the root level. It saves the edited
        /// work-complete sheet for that pair, then redraws the sheet from storage, so the user sees
        /// what was actually stored.
        /// </summary>
        private void btnWCSet_Click(object sender, EventArgs e)
        {
            SqlConnection DBCon = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVWCMonth.SelectedNode == null)
                {
                    MessageBox.Show("Select Month");
                    return;
                }
                if (TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select Workfront");
                    return;
                }
                SPSCWC.CloseCellEditor(CellEditorEnterValueMode.Default);
                Cursor = Cursors.WaitCursor;
                string xMnth = TVWCMonth.SelectedNode.Name;
                string xWFID = TVWCWF.SelectedNode.Name;
                DBCon.Open();
                WorkCompletes.xSaveSTR_HorFormat(DBCon, SPSCWC.Document, xWFID, xMnth);
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, xWFID, xMnth, false);
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                DBCon.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Calls SetWC with "1" and then saves through btnWCSet_Click, so the same month and work
        /// front checks apply.
        /// </summary>
        private void btnWCSelComplete_Click(object sender, EventArgs e)
        {
            try
            {
                SetWC("1");
                btnWCSet_Click(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the complete button, but calls SetWC with "0" before saving.
        /// </summary>
        private void btnWCSelInComplete_Click(object sender, EventArgs e)
        {
            try
            {
                SetWC("0");
                btnWCSet_Click(sender, e);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Exports the work-complete grid for the selected month and work front. The file is named
        /// WC_&lt;month&gt;_&lt;work front text&gt;_ plus a timestamp down to hundredths of a
        /// second and ".xlsx". Existing files with that prefix are backed up first.
        /// </summary>
        private void btnWCWriteFile_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWCMonth.SelectedNode == null
                    || TVWCWF.SelectedNode == null
                    || TVWCWF.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select Month, Work Front.");
                    return;
                }
                string xMnth = TVWCMonth.SelectedNode.Name;
                string xWFId = TVWCWF.SelectedNode.Name;
                string xWFName = TVWCWF.SelectedNode.Text;
                string xArchiveFileName = "WC_" + xMnth + "_" + xWFName + "_";
                string xFileN = GVar.Path.DataFile + xArchiveFileName
                      + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xlsx";
                BCFunctions.BackUpFiles(xArchiveFileName);
                WorkCompletes.xWriteWCToFileGridFormat(xFileN, xMnth, xWFId, false, true);
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the chosen file into a SpreadsheetControl that is never shown. xReadNonLinWFID9
        /// reads it for the selected work front and month, and the visible sheet is then redrawn.
        /// If either tree selection is missing, it returns before the file dialog opens.
        /// </summary>
        private void btnWCReadFile_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection DBCon = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level == 0)
                { return; }
                if (TVWCMonth.SelectedNode == null) { return; }
                string xM = TVWCMonth.SelectedNode.Name;
                string xW = TVWCWF.SelectedNode.Name;

                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                { return; }
                string xWfName = TVWCWF.SelectedNode.Text;
                string xFileName = mOpenFile.FileName;
                if (!System.IO.File.Exists(xFileName))
                {
                    MessageBox.Show("InValid File Name.");
                    return;
                }
                DBCon.Open();
                SpreadsheetControl SpSh = new SpreadsheetControl();
                var xEx = System.IO.Path.GetExtension(xFileName);
                PTMFunctions.OpenFile(xFileName, SpSh);
                WorkCompletes.xReadNonLinWFID9(DBCon, xW, xM, SpSh);
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, xW, xM, false);
                Cursor = Cursors.Default;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            finally
            {
                DBCon.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Needs only a month selection. The work front argument is passed as an empty string.
        /// </summary>
        private void btnWCApply_Click(object sender, EventArgs e)
        {
            try
            {
                string xWFID = "";
                if (TVWCMonth.SelectedNode == null)
                { return; }
                string xMonth = TVWCMonth.SelectedNode.Name;
                WorkCompletes.xApplyWCNonLin(xWFID, xMonth);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Deletes the work-complete data of the whole selected month through xDeleteByMonth with
        /// the argument "2", after the confirmation form. The sheet and the month tree highlighting
        /// are refreshed only when a work front below the root level is also selected; otherwise
        /// the delete still happens but the view is not redrawn.
        /// </summary>
        private void btnWCDelSelMonth_Click(object sender, EventArgs e)
        {
            SqlConnection DBCon = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVWCMonth.SelectedNode == null) { return; }
                string xConfirm = "DeleteMonthWC";
                frmPTMSel_Confirmation xfrmC = new frmPTMSel_Confirmation("All Work Complete of Selected Month Will Be Deleted , Do You Wish To Delete", out xConfirm);
                xfrmC.ShowDialog();
                xfrmC.Dispose();
                if (xConfirm != GVar.PTM.Sel.Confirmation) { return; }

                string xM = TVWCMonth.SelectedNode.Name;
                DBCon.Open();
                WorkCompletes.xDeleteByMonth(DBCon, xM, "2");

                if (TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level == 0) { return; }

                string xW = TVWCWF.SelectedNode.Name;
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, xW, xM, false);
                WorkCompletes.xHighliteTV(TVWCMonth, "2");
            }
            catch (Exception)
            {
            }
            finally
            {
                DBCon.Close();
            }
        }

        /// <summary>
        /// Deletes only the rows for the selected month and work front pair, after a Yes/No prompt,
        /// and then redraws the sheet for that pair.
        /// </summary>
        private void btnWCDelSelMonthWF_Click(object sender, EventArgs e)
        {
            SqlConnection DBCon = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVWCMonth.SelectedNode == null) { return; }
                if (TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level == 0) { return; }
                if (MessageBox.Show("All Work Complete Data of Selected Month And Selected Work Front Will Be Deleted, Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                string xM = TVWCMonth.SelectedNode.Name;
                string xW = TVWCWF.SelectedNode.Name;
                DBCon.Open();
                WorkCompletes.xDeleteByMonthAndWFID(DBCon, xM, xW);
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, xW, xM, false);
            }
            catch (Exception)
            {
            }
            finally
            {
                DBCon.Close();
            }

        }

        /// <summary>
        /// Month selection, work front selection and the minors checkbox all redraw the
        /// work-complete workbook through PopWBWC.
        /// </summary>
        private void TVWCMonth_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                PopWBWC();
            }
            catch (Exception)
            {
            }
        }

        private void TVWCWF_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                PopWBWC();
            }
            catch (Exception)
            {
            }
        }

        private void ChkWCShowMinors_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                PopWBWC();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the double-clicked month in mMonth and redraws the sheet with the overload that
        /// takes a month without a work front.
        /// </summary>
        private void TVWCMonth_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWCMonth.SelectedNode == null) return;
                mMonth = TVWCMonth.SelectedNode.Name;
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, mMonth, false, false);
            }
            catch (Exception) { }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds a "Save File" item to the work-complete sheet's context menu, handled by
        /// SpSCWC_Click.
        /// </summary>
        private void SPSCWC_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xItem = new SpreadsheetMenuItem("Save File", SpSCWC_Click);
                e.Menu.Items.Add(xItem);
            }
            catch (Exception)
            {
            }
        }
    }
}
