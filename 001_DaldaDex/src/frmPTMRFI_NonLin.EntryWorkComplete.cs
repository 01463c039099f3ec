/*
 * Drives two spreadsheet grids on the form: a daily entry grid (SpShDPR) and a monthly
 * work-complete grid (SPSCWC). The three xPopCombo methods fill a single grid cell, either with a
 * value or with an in-cell combo box whose choices are listed on a helper sheet named "SSLst". The
 * DPR handlers turn grid rows into Task objects through xGetRow, then save, update, delete, read
 * or write them for the current phase gCur.PhID2 and the date mDate1, and reload the grid with
 * xPopSpShDay. The work-complete handlers take the month and work-front IDs from the Name of the
 * selected nodes in TVWCMonth and TVWCWF before calling WorkCompletes. Most handlers open their
 * own SqlConnection, close it in finally and swallow exceptions, so a failure leaves the screen as
 * it was.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public partial class frmPTMRFI_NonLin : Form
    {
        /// <summary>
        /// Looks up the ID for the name in xItem and gets its RFI items. With no items the cell
        /// gets the name found for that ID. With one item the cell gets that item. With more, the
        /// items are written to the helper sheet and attached to the cell as a combo box. Any
        /// exception is swallowed and the cell keeps its value.
        /// </summary>
        public void xPopComboForRFI(IWorkbook xWB, int xRowIndex,int xColIndex,string xItem)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                string ID9;
                // If the name does not resolve to an ID, the method returns and the cell is not
                // touched.
                if(!Resources.xGetIDFromName(xItem ,out ID9)) { return; }
                List<CQBClasses.RFIItem> RFIItemsList = DaldaDex.RFIItems.GetList12FromID9(ID9);
                if(RFIItemsList.Count == 0)
                {
                    xWS.Rows[xRowIndex][xColIndex].Value = DaldaDex.RFIItems.xGetNameFromID(ID9);
                    return;
                }
                if(RFIItemsList.Count == 1)
                {
                    xWS.Rows[xRowIndex][xColIndex].Value = RFIItemsList[0].xRFIItem;
                    return;

                }
                // "SSLst" is created the first time any of the three combo methods needs it. The
                // active sheet is then set back by its saved name, so xWS and the user's view stay
                // on the grid sheet.
                if(!xWB.Worksheets.Contains("SSLst"))
                {
                    string x = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[x];
                }
                Worksheet wsL = xWB.Worksheets["SSLst"];
                // Each call clears the helper sheet before writing its own list. All three combo
                // methods share this sheet, so a new list replaces whatever an earlier call wrote.
                wsL.GetUsedRange().Clear();
                CellRange cr = xWS.Rows[xRowIndex][xColIndex];
                // The range runs down column A from row index 0 to Count+2, which is Count+3
                // cells. For example, 4 items give a 7-cell range: the loop fills the first 4
                // cells and the last 3 stay empty.
                CellRange cr2 = wsL.Range.FromLTRB(0,0,0, RFIItemsList.Count + 2);
                for(var i = 0; i < RFIItemsList.Count; i++)
                {
                    cr2[i].Value = RFIItemsList[i].xRFIItem;
                }

                xWS.CustomCellInplaceEditors.Add(cr, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cr2), true);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Follows the same steps as xPopComboForRFI, but its list comes from ResCompositions for
        /// the resolved ID. An empty list returns without writing anything, where the RFI version
        /// writes the name.
        /// </summary>
        public void xPopComboForItemComp(IWorkbook xWB, int xRowIndex, int xColIndex,string xActivity)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                string ID9 = "";
                if (!Resources.xGetIDFromName(xActivity, out ID9)) { return; }
                List<string> xLstItem = DaldaDex.ResCompositions.xGetListCompByItemID9Or12(ID9);
                if (xLstItem.Count == 0) { return; }
                if (xLstItem.Count == 1)
                {
                    xWS.Rows[xRowIndex][xColIndex].Value = xLstItem[0];
                    return;

                }
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string x = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[x];
                }
                Worksheet wsL = xWB.Worksheets["SSLst"];
                wsL.GetUsedRange().Clear();
                CellRange cr = xWS.Rows[xRowIndex][xColIndex];
                CellRange cr2 = wsL.Range.FromLTRB(0, 0, 0, xLstItem.Count + 2);
                for (var i = 0; i < xLstItem.Count; i++)
                {
                    cr2[i].Value = xLstItem[i];
                }

                xWS.CustomCellInplaceEditors.Add(cr, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cr2), true);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Chooses a processor list by the phase-detail column name, which must be "V" followed by
        /// a number from 1 to 30. For example, "V7" parses to 7 and selects mLstV130[7]. "V31",
        /// "VX" or a name without a leading V returns with the cell unchanged.
        /// </summary>
        public void xPopComboForProc(IWorkbook xWB, int xRowIndex, int xColIndex, PhaseDetail PD)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if(!PD.xColName.StartsWith("V")) { return; }
                string id6 = PD.xColName.Substring(1); 
                short xInt = 0;
                if(!short.TryParse(id6,out xInt)) { return; }
                // This range check keeps the index into mLstV130 between 1 and 30 before the list
                // is read.
                if(xInt < 1 || xInt > 30) { return; }
                List<CQBClasses.Processor> xLst = mLstV130[xInt];
                if (xLst.Count == 0) { return; }
                if (xLst.Count == 1)
                {
                    xWS.Rows[xRowIndex][xColIndex].Value = xLst[0].xName;
                    return;

                }
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string x = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[x];
                }
                Worksheet wsL = xWB.Worksheets["SSLst"];
                wsL.GetUsedRange().Clear();
                CellRange cr = xWS.Rows[xRowIndex][xColIndex];
                CellRange cr2 = wsL.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (var i = 0; i < xLst.Count; i++)
                {
                    cr2[i].Value = xLst[i].xName;
                }

                xWS.CustomCellInplaceEditors.Add(cr, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cr2), true);

            }
            catch
            {

            }
        }



        /// <summary>
        /// Saves every new row on the entry grid as a task for mDate1 and the current phase. A row
        /// is new when column 0 is empty and column 2 is filled. Each row is checked by xGetRow.
        /// Rows that pass turn green and are uploaded together after the loop. Rows that fail keep
        /// the red cell marks that xGetRow sets. The grid is then reloaded from the database.
        /// </summary>
        private void btnDPRSave_Click(object sender, EventArgs e)
        {
            SqlConnection DBcon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Closes the cell editor first, so a value the user is still typing is committed
                // before the rows are read.
                SpShDPR.CloseCellEditor(CellEditorEnterValueMode.Default);
                int xLstRowIndex = SpShDPR.ActiveWorksheet.GetUsedRange().BottomRowIndex;
                List<Task> xLstTaskToAdd = new List<Task>();
                List<Task> xLstTaskInValid = new List<Task>();
                DBcon.Open();
                // The loop starts at index 1, so row 0, the header row, is never treated as data.
                for (int i = 1; i <= xLstRowIndex; i++)
                {
                    Row r = SpShDPR.ActiveWorksheet.Rows[i];
                    // Column 0 holds the stored task ID, as the update and delete handlers show. A
                    // row that already has an ID was saved earlier and belongs to Update. A row
                    // with an empty structure type in column 2 is treated as blank.
                    if (r[0].Value.ToString().Trim() != "" || r[2].Value.ToString().Trim() == "") { continue; } ;
                    Task T = new Task(gCur.PhID2, GVar.ConnString.UserID);
                    // Both dates of the task are the single day mDate1, formatted as eight digits
                    // in year, month, day order.
                    T.xDateFrom = this.mDate1.ToString("yyyyMMdd");
                    T.xDateTo = this.mDate1.ToString("yyyyMMdd");
                    if (xGetRow(DBcon, r, T))
                    {
                        xLstTaskToAdd.Add(T);
                        r.Font.Color = Color.Green;
                    }
                    else
                    {
                        xLstTaskInValid.Add(T);
                    }
                }
                // The upload runs even when no row passed, and then it receives an empty list.
                MultiTasks.UL_Day_Phase(DBcon, gCur.PhID2, mDate1.ToString("yyyyMMdd"), xLstTaskToAdd, false);
                xPopSpShDay(DBcon, SpShDPR.Document, "DPR");
               }
            catch { }
            finally { DBcon.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Validates one grid row and copies its values into xT. The column layout is: 2 structure
        /// type, 3 structure, 4 work front, 5 resource, 6 RFI remark, 7 quantity, 8 to 11 L/W/D/No,
        /// 12 remark, and phase details from 13 on, as xPopDPRCols writes the header.
        /// </summary>
        private bool xGetRow(SqlConnection DBConn,  Row xRow, Task xT)
        {
            try {
                // xReturn gathers failures instead of returning at the first one, so every bad
                // cell in the row turns red in a single pass. A failed phase-detail check is the
                // exception and returns false at once.
                bool xReturn = true;
                string ID2 = "";
                if (!STTypes.xGetIDFromName(xRow[2].Value.ToString(), out ID2))
                { xRow[2].Font.Color = Color.Red; xReturn = false; }
                WorkFront xWF9 = new WorkFront();
                if (!WorkFronts.xGetByName(xRow[4].Value.ToString(), out xWF9))
                { xRow[4].Font.Color = Color.Red; xReturn = false; }
                Structure xStr = new Structure();
                // The structure is searched within the first three characters of the work-front
                // ID. Its own xId9 must also begin with the structure-type ID from column 2. For
                // example, if ID2 is "012", a structure whose xId9 begins "013" marks column 3
                // red.
                if (!Structures.GetByName(xWF9.xID.Substring(0, 3), xRow[3].Value.ToString(), out xStr) ||
                    xStr.xId9.Substring(0, 3) != ID2)
                { xRow[3].Font.Color = Color.Red; xReturn = false; }
                // The structure's xKMtr, and the xRD looked up for it, are copied to both the from
                // and to fields, so the task covers one point.
                string xKMtr = xStr.xKMtr;
                double xRD = 0;
                if (!KMs.xGetRD(xWF9.xID.Substring(0,3), xKMtr, out xRD))
                { xRow[3].Font.Color = Color.Red; xReturn = false; }
                xT.xKMtrFrom = xKMtr; xT.xKMtrTo = xKMtr; xT.xRDFrom = xRD; xT.xRDTo = xRD;
                xT.xSTId = xStr.xId9;
                // Find returns null when no structure/work-front link has this work-front ID. That
                // case, or a failed xCheckForStrId9AndWFID9, marks column 4 red.
                STWF xSTWF=    STWFs.xGetListByStID9(xWF9.xID.Substring(0,3), xStr.xId9).Find(p => p.xWFID9 == xWF9.xID);
                if(xSTWF == null || !STWFs.xCheckForStrId9AndWFID9(xStr.xId9, xSTWF.xWFID9)) 
                { xRow[4].Font.Color = Color.Red; xReturn = false; }
                xT.xWFID9 = xWF9.xID;
                Resource xRes = new Resource();
                if (!Resources.xGetByName(xRow[5].Value.ToString(), out xRes))
                { xRow[5].Font.Color = Color.Red; xReturn = false; }
                // The resource must also be allowed for the matched work front. Otherwise column 5
                // is marked red even if the name itself resolved.
                if(!WFItems.xExists(xSTWF.xWFID9, xRes.xID))
                { xRow[5].Font.Color = Color.Red; xReturn = false; }

                xT.xItemID = xRes.xID;
                xT.xRFIRemark = xRow[6].Value.ToString();
                double xDbl = 0;
                // Quantity is required, and Math.Abs drops its sign, so "-12.5" is stored as 12.5.
                // L, W, D and No are optional: text that does not parse leaves those task fields
                // unchanged.
                if (!double.TryParse(xRow[7].Value.ToString(), out xDbl))
                { xRow[7].Font.Color = Color.Red; xReturn = false; }
                xT.xQuantity = Math.Abs(xDbl);
                if (double.TryParse(xRow[8].Value.ToString(), out xDbl))
                { xT.xL = Math.Abs(xDbl); }
                if (double.TryParse(xRow[9].Value.ToString(), out xDbl))
                { xT.xW = Math.Abs(xDbl); }
                if (double.TryParse(xRow[10].Value.ToString(), out xDbl))
                { xT.xD = Math.Abs(xDbl); }
                if (double.TryParse(xRow[11].Value.ToString(), out xDbl))
                { xT.xNo = Math.Abs(xDbl); }
                xT.xRemark = xRow[12].Value.ToString();
                // Phase-detail columns begin at index 13 and are read against mLstPhDtl by
                // DPRFunctions.
                if (!DPRFunctions.xGetRowPhDtls(DBConn, this.mLstPhDtl, 13, xRow, xT)) { return false; }
                return xReturn;

            }
            catch
            {
                // Any exception while reading the row counts as an invalid row.
                return false;
            }

        }

        /// <summary>
        /// Re-checks the row under the active cell and writes it over the stored task whose ID is
        /// in column 0. Rows without an ID are ignored. If the check fails, the method returns
        /// before any database change, leaving the red marks, and the grid is not reloaded.
        /// </summary>
        private void btnDPRUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection DBcon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                SpShDPR.CloseCellEditor(CellEditorEnterValueMode.Default);
                // Only the active cell's row is used, whatever else is selected.
                int xLstRowIndex = SpShDPR.ActiveCell.RowIndex;
                string xID = SpShDPR.ActiveWorksheet.Rows[xLstRowIndex][0].Value.ToString();
                if (xID == "") { return; }
                Row r = SpShDPR.ActiveWorksheet.Rows[xLstRowIndex];
                Task T = new Task(gCur.PhID2, GVar.ConnString.UserID);
                T.xDateFrom = this.mDate1.ToString("yyyyMMdd");
                T.xDateTo = this.mDate1.ToString("yyyyMMdd");
                DBcon.Open();
                if (!xGetRow(DBcon, r, T)) { return; }
                T.xID = xID;
                DPRFunctions.DPRUpdate(DBcon, T);
                MultiTasks.DL_Day_Phase(DBcon, gCur.PhID2, mDate1.ToString("yyyyMMdd"));
                xPopSpShDay(DBcon, SpShDPR.Document, "DPR");
            }
            catch { }
            finally { DBcon.Close(); Cursor = Cursors.Default; }

        }

        /// <summary>
        /// Backs up files under the prefix "291_" plus the phase name, then writes the whole phase
        /// to file through Tasks_RFI_ReadWrite.
        /// </summary>
        private void btnDPRWriteAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBcon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBcon.Open();
                CQBClasses.BCFunctions.BackUpFiles("291_" + Phases.xGetNameFromID(gCur.PhID2));
                DaldaDex.Tasks_RFI_ReadWrite.WriteRFINonLinFile(DBcon, gCur.PhID2, true);            
            }
            catch {  }
            finally { DBcon.Close(); ; Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Reads the phase's tasks from a chosen CSV file after a confirmation, because the message
        /// warns that the existing data will be deleted. The grid is then reloaded, and the tasks
        /// returned in xLst are shown through xPopSPSHInValid.
        /// </summary>
        private void btnDPRReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBcon = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = " CSV Files (*.CSV) |*.csv";
                // Cancelling the file dialog returns before the database is opened.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }
                string fileName = mOpenFile.FileName;
                string ext = System.IO.Path.GetExtension(fileName);
                if (!System.IO.File.Exists(fileName))
                {
                    MessageBox.Show(" File Not Found. .."+Environment.NewLine + fileName); return;
                }
                DBcon.Open();
                Cursor = Cursors.WaitCursor;
                string xMsg = "All DPR Data Will Be Deleted , Do You Wish To Read";
                string xConform = "DeleteDPRAll";
                frmPTMSel_Confirmation frm = new frmPTMSel_Confirmation(xMsg, out xConform);
                frm.ShowDialog();
                frm.Dispose();
                // The read goes ahead only when xConform equals GVar.PTM.Sel.Confirmation.
                if (xConform != GVar.PTM.Sel.Confirmation) { return; };
                List<Task> xLst = new List<Task>();
                Tasks_RFI_ReadWrite.xReadRFINonLinFile(DBcon, gCur.PhID2, fileName, true, out xLst);
                xPopSpShDay(DBcon, SpShDPR.Document, "DPR");
                xPopSPSHInValid(SpShDPR.Document, xLst, "DPR");

            }
            catch { }
            finally { DBcon.Close(); Cursor = Cursors.Default; }


        }

        /// <summary>
        /// Deletes the stored task whose ID is in column 0 of the active row after a Yes/No prompt,
        /// then reloads the grid. A row without an ID returns with no prompt.
        /// </summary>
        private void btnDPRDelete_Click(object sender, EventArgs e)
        {
            SqlConnection DBcon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                int xLstRowIndex = SpShDPR.ActiveCell.RowIndex;
                string xID = SpShDPR.ActiveWorksheet.Rows[xLstRowIndex][0].Value.ToString();
                if (xID == "") { return; }
                if (MessageBox.Show("Current Row Will Be Deleted. Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                { return; }
                DBcon.Open();
                MultiTasks.Del_Single(DBcon,gCur.PhID2, xID);
                xPopSpShDay(DBcon, SpShDPR.Document, "DPR");
            }
            catch { }
            finally { DBcon.Close(); Cursor = Cursors.Default; }


        }

        /// <summary>
        /// Collects IDs from column 0 of every row in every selected range and deletes them
        /// together after one confirmation. Only values that parse as integers count, and they are
        /// re-formatted, so " 42" becomes "42". Ranges that overlap add the same ID more than once.
        /// </summary>
        private void btnDPRDelSel_Click(object sender, EventArgs e)
        {
            SqlConnection DBcon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
            var aRanges = SpShDPR.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> xLstIDToDel = new List<string>();
                for (var j = 0; j < aRanges.Count; j++)
                {
                    var aRange = aRanges[j];
                    for (var i = aRange.TopRowIndex; i <= aRange.BottomRowIndex; i++)
                {
                    var row = SpShDPR.ActiveWorksheet.Rows[i];
                    var row0Cell = row[0];
                        int xInt = 0;
                        if (int.TryParse( row0Cell.Value.ToString(), out xInt))
                        { xLstIDToDel.Add(xInt.ToString()); }
                }
                }
                // With no IDs found, the method returns without asking for confirmation.
                if (xLstIDToDel.Count == 0) {return; };
                {

                    string xMsg = "Selected DPR Rows Will Be Deleted";
                string xConform ="DeleteDPRSelected";
                frmPTMSel_Confirmation frm = new frmPTMSel_Confirmation(xMsg,out xConform);
                frm.ShowDialog();
                frm.Dispose();
                if (xConform != GVar.PTM.Sel.Confirmation) { return; };

                }


                DBcon.Open();
                MultiTasks.Del_LstID(DBcon,gCur.PhID2,xLstIDToDel);
                xPopSpShDay(DBcon, SpShDPR.Document, "DPR");
            }
            catch { }
            finally { DBcon.Close(); Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Opens the calendar at mDate1 and sets mCalCaller to 1 before showing it.
        /// </summary>
        private void txtDPRDate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                mCalCaller = 1;
                xDPRCalender.SelectionStart = mDate1;
                xDPRCalender.Visible = true;
            }
            catch { }
        }

        private void SpShDPR_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                // Adds a "Save File" item to the grid's context menu, which runs
                // SpShDPR_ClickHandler.
                SpreadsheetMenuItem x = new SpreadsheetMenuItem("Save File", SpShDPR_ClickHandler);
                e.Menu.Items.Add(x);

            }
            catch { }
        }
        public void SpShDPR_ClickHandler(object sender, EventArgs e) 
        {
            try
            {
                // The file goes to the data-file folder and is named after the phase plus a
                // timestamp to the second, so repeated saves get different names. The shell then
                // opens it.
                string xFile = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID2) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShDPR.Document.SaveDocument(xFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch { }
        }

        /// <summary>
        /// Any change to the date text reloads the grid in "DataEntry" mode. The DPR buttons reload
        /// it in "DPR" mode.
        /// </summary>
        private void txtDPRDate_TextChanged(object sender, EventArgs e)
        {
            SqlConnection DBcon = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBcon.Open();
                xPopSpShDay(DBcon, SpShDPR.Document, "DataEntry");

            }
            catch { }
            finally
            {
                DBcon.Close(); Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Needs a selected month and a work-front node below the tree root, because Level 0 is
        /// rejected. Each node's Name is used as its ID. The grid is saved back for that pair and
        /// then rebuilt from the saved data.
        /// </summary>
        private void btnWCSet_Click(object sender, EventArgs e)
        {
            SqlConnection DBcon = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                string xMonth = "";
                string xWFID9 = "";
                if (TVWCMonth.SelectedNode == null)
                { MessageBox.Show("Select Month"); return; }
                else { xMonth = TVWCMonth.SelectedNode.Name; }
                if (TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level == 0)
                { MessageBox.Show("Select Workfront"); return; }
                else { xWFID9 = TVWCWF.SelectedNode.Name; }
                SPSCWC.CloseCellEditor(CellEditorEnterValueMode.Default);
                Cursor = Cursors.WaitCursor;
                DBcon.Open();
                WorkCompletes.xSaveSTR_HorFormat(DBcon, SPSCWC.Document, xWFID9, xMonth);
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, xWFID9, xMonth, false);
            }
            catch { }
            finally { DBcon.Close(); Cursor = Cursors.Default; }
        }

        private void btnWCSelComplete_Click(object sender, EventArgs e)
        {
            // Calls SetWC with "1" and then runs the same save-and-refresh path as the Set button.
            try { SetWC("1"); btnWCSet_Click(sender, e); } catch { }
        }

        private void btnWCSelInComplete_Click(object sender, EventArgs e)
        {
            // Same as the Complete button, but calls SetWC with "0".
            try { SetWC("0"); btnWCSet_Click(sender, e); } catch { }
        }
        /// <summary>
        /// Writes the selected month and work front to a new .xlsx file. Older files with the same
        /// "WC_month_workfront_" prefix are backed up first. The timestamp includes hundredths of a
        /// second ("ff"), so two writes within the same second still get different names.
        /// </summary>
        private void btnWCWriteFile_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                string xMonth = "";
                string xWFID9 = "";
                if (TVWCMonth.SelectedNode == null || TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level == 0)
                { MessageBox.Show("Select Month, Work Front."); return; }
                else { xMonth = TVWCMonth.SelectedNode.Name; xWFID9 = TVWCWF.SelectedNode.Name; }
                string xWFName = TVWCWF.SelectedNode.Text;
                string xPrefix = "WC_" + xMonth + "_" + xWFName + "_";
                string xFile = GVar.Path.DataFile + xPrefix + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xlsx";
                CQBClasses. BCFunctions.BackUpFiles(xPrefix);
                WorkCompletes.xWriteWCToFileGridFormat(xFile, xMonth, xWFID9,false,true);
            }
            catch { }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the chosen file into a SpreadsheetControl that is never shown, reads it into the
        /// database for the selected work front and month, and rebuilds the visible grid. This is
        /// the one handler here that shows the exception message.
        /// </summary>
        private void btnWCReadFile_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection DBcon = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                string xWFID9 = "";
                if (TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level == 0) { return; }
                string xMonth = "";
                if (TVWCMonth.SelectedNode == null)  { return; }
                xMonth = TVWCMonth.SelectedNode.Name;
                xWFID9 = TVWCWF.SelectedNode.Name;
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }
                string x = TVWCWF.SelectedNode.Text;
                string fileName = mOpenFile.FileName;
                if (!System.IO.File.Exists(fileName))
                { MessageBox.Show("InValid File Name."); return; }
                DBcon.Open();
                SpreadsheetControl xSpSh42 = new SpreadsheetControl();
                string ext = System.IO.Path.GetExtension(fileName);
                // PTMFunctions.OpenFile receives the file name, and the off-screen control is then
                // handed to xReadNonLinWFID9 for the selected work front and month.
                PTMFunctions.OpenFile(fileName, xSpSh42);
                WorkCompletes.xReadNonLinWFID9(DBcon, xWFID9, xMonth, xSpSh42);
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, xWFID9, xMonth, false);

                Cursor = Cursors.Default;
            }


            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { DBcon.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Checks only that a month is selected, then passes its Name with xWFID9 to
        /// xApplyWCNonLin.
        /// </summary>
        private void btnWCApply_Click(object sender, EventArgs e)
        {
            try
            {
                string xWFID9 = "";
                string xMonth = "";
                if (TVWCMonth.SelectedNode == null ) { return; }
                xMonth = TVWCMonth.SelectedNode.Name;
                WorkCompletes.xApplyWCNonLin(xWFID9, xMonth);
            }
            catch { }
        }

        /// <summary>
        /// After confirmation, deletes the selected month's work-complete data with the code "2".
        /// The grid and tree highlight are refreshed only if a work front below the root is
        /// selected; otherwise the method returns after the delete.
        /// </summary>
        private void btnWCDelSelMonth_Click(object sender, EventArgs e)
        {
            SqlConnection DBcon = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVWCMonth.SelectedNode == null)
                { return; }
                string xMsg = "All Work Complete of Selected Month Will Be Deleted , Do You Wish To Delete";
                string xConform = "DeleteMonthWC";
                frmPTMSel_Confirmation frm = new frmPTMSel_Confirmation(xMsg, out xConform);
                frm.ShowDialog();
                frm.Dispose();
                if (xConform != GVar.PTM.Sel.Confirmation) { return; };
                string xMonth = "";
                    xMonth = TVWCMonth.SelectedNode.Name;
                DBcon.Open();
                WorkCompletes.xDeleteByMonth(DBcon, xMonth,"2");
                if(TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level ==0)
                { return; }
                string xWFID9 = TVWCWF.SelectedNode.Name;
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, xWFID9, xMonth, false );
                WorkCompletes.xHighliteTV(TVWCMonth, "2");
            }
            catch { }
            finally { DBcon.Close(); }

        }

        /// <summary>
        /// Deletes the data for one month and one work front after a Yes/No prompt, then rebuilds
        /// the grid for that pair.
        /// </summary>
        private void btnWCDelSelMonthWF_Click(object sender, EventArgs e)
        {
            SqlConnection DBcon = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if(TVWCMonth.SelectedNode== null) 
                { return; }
                if (TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level ==0)
                { return; }
                if (MessageBox.Show("All Work Complete Data of Selected Month And Selected Work Front Will Be Deleted, Do You Want To Delete ?"
                    , "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                { return; }
                string xMonth = TVWCMonth.SelectedNode.Name;
                string xWFID9 = TVWCWF.SelectedNode.Name;
                DBcon.Open();
                WorkCompletes.xDeleteByMonthAndWFID(DBcon, xMonth, xWFID9);
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, xWFID9, xMonth, false );
            }
            catch { }
            finally { DBcon.Close(); }
        }

        /// <summary>
        /// Selecting a month, selecting a work front and toggling the minors checkbox all call
        /// PopWBWC to rebuild the grid.
        /// </summary>
        private void TVWCMonth_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                PopWBWC();
            }
            catch { }

        }

        private void TVWCWF_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                PopWBWC();
            }
            catch { }
        }




        private void ChkWCShowMinors_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                PopWBWC();
            }
            catch { }
        }

        /// <summary>
        /// Stores the double-clicked month in mMonth and fills the grid with the WorkCompletes
        /// overload that takes no work front.
        /// </summary>
        private void TVWCMonth_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if(TVWCMonth.SelectedNode == null) {return;}
                mMonth = TVWCMonth.SelectedNode.Name;
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, mMonth, false, false);
            }
            catch { }
            // The cursor is reset after the try block, not in finally; the empty catch means this
            // line still runs after an exception.
            Cursor = Cursors.Default;

        }

        private void SPSCWC_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                // Adds a "Save File" item to the work-complete grid's context menu, which runs
                // SpSCWC_Click.
                SpreadsheetMenuItem x = new SpreadsheetMenuItem("Save File", SpSCWC_Click);
                e.Menu.Items.Add(x);

            }
            catch { }
        }
        public void SpSCWC_Click(object sender, EventArgs e) 
        {
            try
            {
                // The month name is read before saving, so if no month is selected the exception
                // is swallowed and no file is written.
                string xMonth = TVWCMonth.SelectedNode.Name;
                string xFile = GVar.Path.DataFile + "WorkComplete--" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SPSCWC.Document.SaveDocument(xFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch { }
        }
    }
}
