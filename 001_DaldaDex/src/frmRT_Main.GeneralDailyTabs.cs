/*
 * Loads and edits one day of resource-transfer entries for the form definition held in mForm36,
 * showing them in DevExpress spreadsheets on several tab pages. The load handler opens a CQ
 * connection, downloads definitions and the day's entries, and fills the date boxes. It then picks
 * the tab layout from the third character of mForm36.xId6. On the general tab, the style combo
 * sets mStyleGen and xPopGenWS rebuilds the sheet; the save, update and delete buttons write
 * through ResTransfers and then rebuild it. On the daily-entry tab, the style combo sets mStyleDE
 * and PopShDE rebuilds through xPopDEWS. Both tabs share mDate, mForm36, mFlag and mLstHeaderText;
 * cell clicks fill cell combos according to which mForm36 column was clicked.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        /// <summary>
        /// Runs once when the form loads. Any exception shows its message and skips the remaining
        /// steps, including maximizing. The finally block still closes conCQ and resets the cursor.
        /// conMB is opened only inside the user-list branch below.
        /// </summary>
        private void frmRT_Main_Load(object sender, EventArgs e)
        {
            SqlConnection conMB = new SqlConnection(GVar.ConnString.MB);
            SqlConnection conCQ = new SqlConnection(GVar.ConnString.CQPrj);
  
            
            Cursor = Cursors.WaitCursor;
            try
            {
                TC.Refresh();
            
                conCQ.Open();
            
                // Runs first on the open CQ connection; the day download further down reuses the
                // same connection before the finally block closes it.
                RTFormDef912s.DownLoad(conCQ);
            
                mFlag = mForm36.xFlag123456;
            
                // The first three characters of xId6 key the parent form definition, so an ID of
                // "123456" looks up "123". An ID shorter than three characters makes Substring
                // throw, which lands in the catch.
                string xFormName = RTFormDef36s.xGetByID(mForm36.xId6.Substring(0, 3)).xName;
            
                // The caption joins the form definition name, the form ID and the form name with "
                // : " separators.
                this.Text = xFormName + " : " + mForm36.xId6 + " : " + mForm36.xName;
                // The day is passed as an eight-digit year-month-day string, the same yyyyMMdd
                // format that every save and reload in this class uses for mDate.
                ResTransfers.DL_Day(conCQ, mForm36.xId6, mDate.ToString("yyyyMMdd"));
     
                
                // All three boxes show the same mDate in dd.MM.yyyy, the exact format the
                // double-click handlers parse back with TryParseExact.
                txtReviewDate.Text = mDate.ToString("dd.MM.yyyy");
                txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");

                // The third character of xId6 selects the discipline code passed with "102" to
                // fill the DPR phase combo: '7' gives "1", '8' gives "2", '9' gives "9", and
                // anything else keeps "0". For example, "AB8XYZ" yields "2".
                string xDiscipline = "0";
                if(mForm36.xId6.Substring(2, 1) == "7") { xDiscipline = "1"; }
                else if(mForm36.xId6.Substring(2, 1) == "8") { xDiscipline = "2"; }
                else if(mForm36.xId6.Substring(2, 1) == "9") { xDiscipline = "9"; }
                Phases.PopCmb(cmbDPRPhases, "102", xDiscipline);
                // Calls the tab-change handler directly, because no selection change has fired yet
                // at this point in loading.
                TC_SelectedIndexChanged(sender, e);
                // SetTabPages uses the same third-character test as the discipline choice above,
                // so DPR-style forms get both the DPR phase codes and the DPR tab layout.
                SetTabPages();
                LoadBarManagers();
                lblGenAutoCon.Visible = mForm36.xAutoCon.xIsAlive;
                lblDEAutoCon.Visible = mForm36.xAutoCon.xIsAlive;

                RTFormDef36s.xPopTV(TVSelectForms, true);

                // MyBook users are downloaded only when the in-memory list is empty; once it is
                // filled, the MB connection is never opened again.
                if(MyBookUsers.xGetList().Count == 0)
                {
                    conMB.Open();
                    MyBookUsers.DL_MB(conMB);
                    conMB.Close();
                }
            
                // Restores the checkbox from the per-user registry value "RTImageSave", defaulting
                // to "false". Text other than true or false makes Convert.ToBoolean throw, which
                // ends the load in the catch.
                chkImagesSaveToLocal.Checked =
                    Convert.ToBoolean(Application.UserAppDataRegistry.GetValue("RTImageSave", "false"));

                // Kept last so the window is maximized only when every step above succeeded.
                this.WindowState = FormWindowState.Maximized;
            
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conCQ.Close();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Attaches a status bar manager showing all items to each of the three spreadsheets, each
        /// hosted on its own tab page. Any failure is ignored, and the sheets simply have no status
        /// bar.
        /// </summary>
        private void LoadBarManagers()
        {
            try
            {
            
                SpShDE.CreateStatusBarManager(
                    SpreadsheetStatusBarItems.All).Form = tabDaily;

                SpShRead.CreateStatusBarManager(
                    SpreadsheetStatusBarItems.All).Form = tabReadFile;

                SpShFilter.CreateStatusBarManager(
                    SpreadsheetStatusBarItems.All).Form = tabFilterData;

            }
            catch
            {
          
            }
        }

        /// <summary>
        /// Switches between two tab layouts. The DPR layout shows only tabByDPR at position 0. The
        /// other layout shows tabGeneral, tabDaily and tabMiscEntry at positions 0, 1 and 2. Each
        /// Contains check makes the method repeatable: calling it twice neither duplicates nor
        /// loses pages.
        /// </summary>
        private void SetTabPages()
        {
            try
            {

                // Third characters '7', '8' and '9' mean the DPR layout, the same set that the
                // load handler maps to non-zero discipline codes.
                List<string> xLst = new List<string>() { "7", "8", "9" };

                if (xLst.Contains(mForm36.xId6.Substring(2, 1)))
                {
                    if (TC.TabPages.Contains(tabGeneral)) { TC.TabPages.Remove(tabGeneral); }
                    if (TC.TabPages.Contains(tabDaily)) { TC.TabPages.Remove(tabDaily); }
                    if (TC.TabPages.Contains(tabMiscEntry)) { TC.TabPages.Remove(tabMiscEntry); }

                    if (!TC.TabPages.Contains(tabByDPR)) { TC.TabPages.Insert(0, tabByDPR); }
                }
                else
                {
                    if (TC.TabPages.Contains(tabByDPR)) { TC.TabPages.Remove(tabByDPR); }

                    if (!TC.TabPages.Contains(tabGeneral)) { TC.TabPages.Insert(0, tabGeneral); }
                    if (!TC.TabPages.Contains(tabDaily)) { TC.TabPages.Insert(1, tabDaily); }
                    if (!TC.TabPages.Contains(tabMiscEntry)) { TC.TabPages.Insert(2, tabMiscEntry); }
                }


            }
            catch
            {

            }
        }

        // *********************************************************************
        //                      Gen Tab
        // *********************************************************************

        private void CmbGenStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the general style reloads the general sheet for that style and remembers
            // the style's name for the current user.
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbGenStyle.SelectedItem == null) { return; }
            
                // Combo items are KeyValuePair<string, string>, and the key is the style ID used
                // for lookups and for stamping saved rows.
                string xPhaseID = ((KeyValuePair<string, string>)cmbGenStyle.SelectedItem).Key;
                mStyleGen = RTFormDef912s.xGetByID(xPhaseID);
            
                // An ID with no definition stops here, so the sheet is not rebuilt and the
                // registry keeps the previous style name.
                if(mStyleGen == null) { return; }

                xPopGenWS();

                // Stored under the per-user application registry key, keyed by style name rather
                // than ID.
                Application.UserAppDataRegistry.SetValue("frmPTMRT_456_StyleGen", mStyleGen.xStyleName);

            }
            catch
            {
            
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the shared mDate forward one day and reloads the general sheet. mDate is the same
        /// field the daily-entry tab uses, so that tab's next reload also uses the new day.
        /// </summary>
        private void btnGenDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
                xPopGenWS();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Mirror of the next-day button: moves the shared mDate back one day and reloads the
        /// general sheet.
        /// </summary>
        private void btnGenDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
                xPopGenWS();
            }
            catch
            {

            }

        }

        /// <summary>
        /// Preloads the calendar with the typed date when it parses exactly as dd.MM.yyyy;
        /// otherwise the calendar keeps its previous date. Either way the calendar is shown, and
        /// picking a date hides it again.
        /// </summary>
        private void txtGenDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime xDate;
                if (DateTime.TryParseExact(txtGenDate.Text, "dd.MM.yyyy",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out xDate))
                {
                    CalGen.SetDate(xDate);
                }
                CalGen.Visible = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// SelectionStart is the first day of the picked range, so a multi-day selection still
        /// moves mDate to a single day.
        /// </summary>
        private void CalGen_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
            
                CalGen.Visible = false;
                mDate = CalGen.SelectionStart;
                txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
                xPopGenWS();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves only newly typed rows of the general sheet. It commits any open cell edit, asks
        /// RTSpSh for validated rows, and keeps those whose xID is blank. It stamps each kept row
        /// with the selected style and mDate, uploads them with UL_LstNew, and reloads the sheet on
        /// success.
        /// </summary>
        private void btnGenSave_Click(object sender, EventArgs e)
        {
            
            SqlConnection conCQ = new SqlConnection(GVar.ConnString.CQPrj);
            

            try
            {
                // Commits a value still being typed, so it is part of the data read below.
                SpShGen.CloseCellEditor(CellEditorEnterValueMode.Default);

                string xUserTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                // With no style selected, unboxing the null SelectedItem throws; the catch then
                // shows the error and nothing is saved.
                string xRTStyleID = ((KeyValuePair<string, string>)cmbGenStyle.SelectedItem).Key;

            
                List<ResTransfer> xNewList = new List<ResTransfer>();
                StringBuilder xMsg = new StringBuilder();
                if (RTSpSh.GetValidData(mDate.ToString("yyyyMMdd"), mForm36, GVar.ConnString.UserID, xUserTime, false, out xNewList, out xMsg))
                {
                    // Rows that already carry an ID are dropped, so only rows without an ID reach
                    // UL_LstNew.
                    xNewList.RemoveAll(p => p.xID.Trim() != "");
                    foreach (var b in xNewList)
                    {
                        b.xStyleID = xRTStyleID;

                        b.xDate = mDate.ToString("yyyyMMdd");

                        // Lead distance and MH are computed only when the form has a live
                        // transfer-resource column.
                        if (mForm36.xTranResID.xIsAlive)
                        {
                            // For example, a lead distance of 2 from GetLeadDist and xNo of 3 give
                            // xxxLeadDist 6; with xQuantity 10, xxxMH becomes 60.
                            b.xxxLeadDist = RTCalc.GetLeadDist(b) * b.xNo;
                            b.xxxMH = b.xxxLeadDist * b.xQuantity;
                        }
                    }

                    // The connection is opened only after validation passes, so rejected input
                    // never touches the database.
                    conCQ.Open();
                    
                    if (ResTransfers.UL_LstNew(conCQ, xNewList))
                    {
                        xPopGenWS();
                    }
                    else { MessageBox.Show("Entries Not Saved"); }
                }
                else 
                {
                    
                    // The validation messages collected by GetValidData are shown, and nothing is
                    // uploaded.
                    MessageBox.Show(xMsg.ToString());
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conCQ.Close();
            }
        }

        /// <summary>
        /// Deletes the database entries whose IDs sit in column A of every row covered by the
        /// selected ranges. A confirmation dialog must return GVar.PTM.Sel.Confirmation first, and
        /// the sheet is then reloaded. All errors are swallowed, and the cursor is always restored.
        /// </summary>
        private void btnGenDelete_Click(object sender, EventArgs e)
        {
            
            SqlConnection conCQ = new SqlConnection(GVar.ConnString.CQPrj);
            
            Cursor = Cursors.WaitCursor;
            try
            {

                // A multi-area selection yields several ranges, and every row of every range is
                // read.
                List<DevExpress.Spreadsheet.CellRange> xSelectedCellRanges = SpShGen.ActiveWorksheet.GetSelectedRanges().ToList();

                List<string> xLstSelID = new List<string>();

                for (int r = 0; r < xSelectedCellRanges.Count; r++)
                {
                    DevExpress.Spreadsheet.CellRange cellRange = xSelectedCellRanges[r];

                    for (int row = cellRange.TopRowIndex; row <= cellRange.BottomRowIndex; row++)
                    {
                        DevExpress.Spreadsheet.Row xRow = SpShGen.ActiveWorksheet.Rows[row];

                       string txt = xRow[0].Value.ToString();
                        int x;
                        // Only integer text is kept, so header text and blank cells are skipped.
                        // int.TryParse accepts surrounding spaces and leading zeros, so " 007" is
                        // sent as "7". For example, rows holding "12", "" and "14" give the list
                        // {"12", "14"}.
                        if (int.TryParse(txt, out x))
                        {
                            xLstSelID.Add(x.ToString());
                        }

                    }

                }

                string xMesg = "Selected Rows Will Be Deleted";
                string xResult;
                frmPTMSel_Confirmation f = new frmPTMSel_Confirmation(xMesg, out xResult);
                f.ShowDialog();
                f.Dispose();

                // Any answer other than the confirmation value leaves the database untouched.
                if(xResult != GVar.PTM.Sel.Confirmation) { return; }

                
                conCQ.Open();
            
                ResTransfers.xDelByListID(conCQ, xLstSelID);

                xPopGenWS();
            }
            catch
            {
           
            }
            finally
            {
                conCQ.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Updates the database entry for the row of the active cell. It returns quietly when
        /// column A holds no ID, when the item/work-front/channel combination check fails, or when
        /// the row data cannot be built. On a true result from UpdateDBEntry, the sheet is
        /// reloaded.
        /// </summary>
        private void btnGenUpDate_Click(object sender, EventArgs e)
        {
            
            SqlConnection conCQ = new SqlConnection(GVar.ConnString.CQPrj);
            
            Cursor = Cursors.WaitCursor;
            try
            {

                // Commits a value still being typed, so the row data read below includes it.
                SpShGen.CloseCellEditor(CellEditorEnterValueMode.Default);

                string xOldUserTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                string xUserTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                string xRTStyleID = ((KeyValuePair<string, string>)cmbGenStyle.SelectedItem).Key;
                ResTransfer xRTBarLedger = new ResTransfer();

                int i = SpShGen.ActiveCell.RowIndex;

                // Column A holds the entry ID; a row without one has never been saved and cannot
                // be updated.
                if(SpShGen.ActiveWorksheet.Rows[i][0].Value == null  || SpShGen.ActiveWorksheet.Rows[i][0].Value.ToString() == "") { return; }

                if (!RTSpSh.xValidateItemWFChCombinationRow(mForm36, i)) { return; }
            
                if (!RTSpSh.GetRowDataById(SpShGen.ActiveWorksheet.Rows[i][0].Value.ToString(),mForm36, GVar.ConnString.UserID, xUserTime, out xRTBarLedger)) { return; }

      
                // The row is stamped with the style selected now, so updating a row can also move
                // it to the current style.
                xRTBarLedger.xStyleID = xRTStyleID;
              
                conCQ.Open();
                
                if (ResTransfers.UpdateDBEntry(conCQ, xRTBarLedger, "-") == true)
                {
                    xPopGenWS();
                }

            }
            catch
            {
            }
            finally
            {
                conCQ.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Maps the click position to a cell and hands the general workbook to the shared click
        /// dispatcher; a click outside any cell gives a null cell, which the dispatcher ignores.
        /// </summary>
        private void SpShGen_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
            
                DevExpress.Spreadsheet.Cell xCell = SpShGen.GetCellFromPoint(e.Location);

                xWBMouseClick(SpShGen.Document, xCell);
            }
            catch
            {
        
            }
        }

        /// <summary>
        /// Fills a cell combo according to which mForm36 column was clicked in a general-style
        /// sheet. Item, resource and item composition are read from the clicked row through the
        /// column sequence numbers of mForm36. BeginUpdate is paired with EndUpdate in the finally
        /// block, so the workbook resumes updating after early returns too. A style named "-"
        /// disables all combos.
        /// </summary>
        private void xWBMouseClick(DevExpress.Spreadsheet.IWorkbook xWB,DevExpress.Spreadsheet.Cell cell)
        {
            xWB.BeginUpdate();
            try
            {
                
                if (cell == null) { return; }

                if(mStyleGen.xStyleName == "-") { return; }

                int xColIndex = cell.ColumnIndex;
                int xRowIndex = cell.RowIndex;
                
                DevExpress.Spreadsheet.Row xRow = xWB.Worksheets.ActiveWorksheet.Rows[xRowIndex];

                // Resources are matched by the displayed cell text; text with no match gives null,
                // and the combos that depend on that resource are then skipped.
                Resource mHeaderItem = Resources.xGetByName(xRow[mForm36.xItemID.xSeqNo].DisplayText);
                Resource mHeaderRes = Resources.xGetByName(xRow[mForm36.xResID.xSeqNo].DisplayText);
                string mHeaderResComp = xRow[mForm36.xItemComp.xSeqNo].DisplayText;
                

                // Process columns use the process name configured on mStyleGen for the matching
                // slot as the combo source.
                if (mForm36.xProc1.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc1.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
                if (mForm36.xProc2.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc2.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
                else if (mForm36.xProc3.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc3.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
                else if (mForm36.xTranResID.xSeqNo == xColIndex)
                {
                    if (mHeaderRes != null)
                    {
                        xPopComboForTanrRes(xWB, cell.RowIndex, xColIndex, mHeaderRes.xID);
                    }
                }
                else if (mForm36.xItemID.xSeqNo == xColIndex)
                {
                    string xStyleID = mStyleGen.xItemID.xName;
                    xPopComboForItem(xWB, cell.RowIndex, xColIndex, xStyleID);
                }
                else if (mForm36.xItemComp.xSeqNo == xColIndex)
                {
                    if (mHeaderItem != null)
                    {
                        xPopComboForItemComp(xWB, cell.RowIndex, xColIndex,mHeaderItem.xID);
                    }
                }
                else if (mForm36.xResID.xSeqNo == xColIndex)
                {
                    // The third character of xId6 chooses the resource list. Below 4 (for example
                    // "AB2...") it is the style's list through xPopComboForRes123. Otherwise (for
                    // example "AB5...") the list is filtered by the row's item and item
                    // composition text. A non-digit makes Convert.ToInt32 throw, which the catch
                    // swallows.
                    if (Convert.ToInt32(mForm36.xId6.Substring(2, 1)) < 4)
                    {
                        string xStyleID = mStyleGen.xResID.xName;
                        xPopComboForRes123(xWB, cell.RowIndex, xColIndex, xStyleID);
                    }
                    else
                    {
                        if (mHeaderItem != null)
                        {
                            xPopComboForRes456(xWB, cell.RowIndex, xColIndex, mHeaderItem.xID, mHeaderResComp);
                        }
                    }

                }
                else if (mForm36.xResComp.xSeqNo == xColIndex)
                {
                    if (mHeaderRes != null)
                    {
                        xPopComboForResComp(xWB, cell.RowIndex, xColIndex, mHeaderRes.xID);
                    }
                }
                else if (mForm36.xProc11.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc11.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
                else if (mForm36.xProc12.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc12.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
                else if (mForm36.xProc13.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc13.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
                else
                {
                    // Flags "4", "5" and "6" enable the work-front combo, filtered by the row's
                    // item; only flag "5" adds the ST combo below.
                    if (mFlag == "4" || mFlag == "5" || mFlag == "6")
                    {
                        if (mForm36.xWFID9.xSeqNo == xColIndex)
                        {
                            if (mHeaderItem != null)
                            {
                                xPopComboForWF(xWB, cell.RowIndex, xColIndex, mHeaderItem.xID);
                            }
                        }
                    }

                    if (mFlag == "5")
                    {
                        if (mForm36.xSTID.xSeqNo == xColIndex)
                        {
                        
                            string xWFID = "";
                            
                            // The ST list depends on the row's work front, so its displayed name
                            // is turned back into an ID first; an unknown name ends the method
                            // without a combo.
                            if (!WorkFronts.xGetIDFromName(xWB.Worksheets.ActiveWorksheet.Rows[cell.RowIndex][mForm36.xWFID9.xSeqNo].Value.ToString(), out xWFID)) { return; }

                            xPopComboST(xWB, cell.RowIndex, xColIndex, xWFID);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {

                xWB.EndUpdate();
            }

        }
        /// <summary>
        /// Same dispatch as xWBMouseClick, but for the DPR sheet. The resource combo is filtered by
        /// the given task's item ID and composition name instead of by row cells. This version has
        /// no item, item composition, work-front or ST branches.
        /// </summary>
        private void xWBMouseClickForDPR(DevExpress.Spreadsheet.IWorkbook xWB, DevExpress.Spreadsheet.Cell cell,CQBClasses.Task xDPR)
        {
            xWB.BeginUpdate();
            try
            {

                if (cell == null) { return; }

                if (mStyleGen.xStyleName == "-") { return; }

                int xColIndex = cell.ColumnIndex;
                int xRowIndex = cell.RowIndex;

                DevExpress.Spreadsheet.Row xRow = xWB.Worksheets.ActiveWorksheet.Rows[xRowIndex];

                Resource mHeaderItem = Resources.xGetByName(xRow[mForm36.xItemID.xSeqNo].DisplayText);
                Resource mHeaderRes = Resources.xGetByName(xRow[mForm36.xResID.xSeqNo].DisplayText);
                string mHeaderResComp = xRow[mForm36.xItemComp.xSeqNo].DisplayText;




                if (mForm36.xProc1.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc1.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
                if (mForm36.xProc2.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc2.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
                else if (mForm36.xProc3.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc3.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
                else if (mForm36.xResID.xSeqNo == xColIndex)
                {
                    xPopComboForRes456(xWB, cell.RowIndex, xColIndex, xDPR.xItemID, xDPR.xCompositionName);

                }
                else if (mForm36.xResComp.xSeqNo == xColIndex)
                {
                    if (mHeaderRes != null)
                    {
                        xPopComboForResComp(xWB, cell.RowIndex, xColIndex, mHeaderRes.xID);
                    }
                }
                else if (mForm36.xTranResID.xSeqNo == xColIndex)
                {
                    if (mHeaderRes != null)
                    {
                        xPopComboForTanrRes(xWB, cell.RowIndex, xColIndex, mHeaderRes.xID);
                    }
                }
                else if (mForm36.xProc11.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc11.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
                else if (mForm36.xProc12.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc12.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
                else if (mForm36.xProc13.xSeqNo == xColIndex)
                {
                    string xName = mStyleGen.xProc13.xName;
                    xPopComboForProc(xWB, cell.RowIndex, xColIndex, xName);
                }
            }
            catch
            {
            }
            finally
            {

                xWB.EndUpdate();
            }

        }

        /// <summary>
        /// Rebuilds the general sheet for the selected style and mDate. Columns are created from
        /// mForm36, the header list is captured, the day's rows for the style are downloaded with
        /// DL_Day_Gen, and PopRows writes them. With no style selected, it returns before touching
        /// the sheet or opening the connection.
        /// </summary>
        private void xPopGenWS()
        {
            SqlConnection conCQ = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (cmbGenStyle.SelectedItem == null) { return; }

                string xRTStyleID = ((KeyValuePair<string, string>)cmbGenStyle.SelectedItem).Key;

                conCQ.Open();

                // Columns are rebuilt on every reload, and mLstHeaderText is refreshed right after
                // from the RTSpSh header list.
                RTSpSh.xCreateCols(mForm36, SpShGen.Document, false, false, true);

                mLstHeaderText = RTSpSh.GetHeaderList();

                
                List<ResTransfer> xList = ResTransfers.DL_Day_Gen(conCQ, xRTStyleID, mDate.ToString("yyyyMMdd"));

                RTSpSh.PopRows(mForm36, xList, false, false, false);

            }
            catch
            {
            
            }
            // Sits after the catch, so it runs whether the rebuild succeeded or failed.
            conCQ.Close();
        }

        // *********************************************************************
        //                      DayWise Tab
        // *********************************************************************
        private void txtDEDate_DoubleClick(object sender, EventArgs e)
        {
            // Same as the general tab: shows CalDE, preset to the typed date only when it parses
            // exactly as dd.MM.yyyy.
            try
            {
                DateTime xDate;
                if (DateTime.TryParseExact(txtDEDate.Text, "dd.MM.yyyy",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out xDate))
                {
                    CalDE.SetDate(xDate);
                }
                CalDE.Visible = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves the shared mDate back one day and reloads the daily-entry sheet through PopShDE.
        /// </summary>
        private void btnDEDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtDEDate.Text = mDate.ToString("dd.MM.yyyy");
                PopShDE();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves the shared mDate forward one day and reloads the daily-entry sheet through
        /// PopShDE.
        /// </summary>
        private void btnDEDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtDEDate.Text = mDate.ToString("dd.MM.yyyy");
                PopShDE();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Hides the calendar and takes the first day of the picked range as the new mDate before
        /// reloading.
        /// </summary>
        private void xCalDE_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {

                CalDE.Visible = false;
                mDate = CalDE.SelectionStart;
                txtDEDate.Text = mDate.ToString("dd.MM.yyyy");
                PopShDE();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the whole daily-entry sheet for the selected style and mDate. GetData_DE stamps
        /// each row with the user and a yyyyMMddHHmmss time. An empty result returns without saving
        /// or reloading. UL_Date_DEStyleID9 receives the style and date together with the rows.
        /// </summary>
        private void btnDESave_Click(object sender, EventArgs e)
        {
            
            SqlConnection conCQ = new SqlConnection(GVar.ConnString.CQPrj);
            

            try
            {
                SpShDE.CloseCellEditor(CellEditorEnterValueMode.Default);
                if (cmbDEStyle.SelectedItem == null) { return; }

                string xRTStyleID = ((KeyValuePair<string, string>)cmbDEStyle.SelectedItem).Key;

                string xTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                string xDate = mDate.ToString("yyyyMMdd");

                List<ResTransfer> xList = RTSpSh.GetData_DE(xDate, mForm36, xRTStyleID, GVar.ConnString.UserID, xTime);
                if (xList.Count == 0) { return; }
                conCQ.Open();

                if (!ResTransfers.UL_Date_DEStyleID9(conCQ, xRTStyleID, xDate, xList)) { MessageBox.Show("Save Failed"); }

                // Reloads even after a failed save, so the sheet then shows what the database
                // holds and any unsaved edits are replaced.
                PopShDE();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            conCQ.Close();
        }

        private void btnDEMail_Click(object sender, EventArgs e)
        {
            try
            {
                // A fixed file name built from GVar.Path.Report is reused, and any earlier file is
                // deleted first so the export starts fresh.
                string xFileName = GVar.Path.Report + ".csv";
            
                MyPage a = new MyPage();
            
                if (File.Exists(xFileName)) { File.Delete(xFileName); }

                // Writes the daily-entry workbook as CSV, then opens the email form modally with
                // that file and the "CSV" type; the form is disposed once it closes.
                a.xWriteToCSV(SpShDE.Document, xFileName, false);
                frmEmails f = new frmEmails(xFileName, "CSV");
                f.ShowDialog();
                f.Dispose();
            }
            catch
            {

            }
        }

        private void btnDEReport_Click(object sender, EventArgs e)
        {
            try
            {
            
                // Opens the report form modally and disposes it after it closes.
                frmRTReports f = new frmRTReports();
                f.ShowDialog();
                f.Dispose();
            }
            catch
            {

            }
        }


        /// <summary>
        /// Builds the daily-entry layout in the given workbook and optionally fills it with data.
        /// It makes sure the workbook has the "BOLD" style, adds a sheet named after mStyleDE's
        /// style name when none exists, builds columns from xRTForm, and refreshes mLstHeaderText.
        /// It then pre-fills the fixed columns from the child definitions of mStyleDE. mStyleDE
        /// must already be set; otherwise the exception is shown in a message box.
        /// </summary>
        private void xPopDEWS(DevExpress.Spreadsheet.IWorkbook xWB,bool xPopData, RTFormDef36 xRTForm, string xDate)
        {

            SqlConnection conCQ = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            
            try
            {
                DevExp.CheckWBStyle(xWB,"BOLD");


                string xStyleName = mStyleDE.xStyleName;

                if (xWB.Worksheets.ToList().Exists(p => p.Name == xStyleName) == false)
                {
                    xWB.Worksheets.Add(xStyleName);
                }
                
                RTSpSh.xCreateCols(xRTForm, xWB, false, false, true);

                mLstHeaderText = RTSpSh.GetHeaderList();

                // Child definitions are looked up by mStyleDE.xID, not by xRTForm, so the rows
                // follow the selected daily-entry style.
                List<RTFormDef912> xList =
                    RTFormDef912s.xGetLst12ByID9(mStyleDE.xID).ToList();

                RTSpSh.PopRow_DE_FixCol(xRTForm,xList);

                // With xPopData false, only the layout is built and no connection is opened;
                // closing the unopened connection in the finally block does nothing.
                if (xPopData)
                {
                    conCQ.Open();
                    RTSpSh.PopRow_DE(ResTransfers.DL_Day_DE(conCQ, mStyleDE.xID, xDate), xRTForm, xDate);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            finally
            {
                conCQ.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the used range of the active daily-entry sheet before the style check, so with no
        /// style selected the previous day's data still disappears. It then rebuilds the sheet
        /// through xPopDEWS for mForm36 and mDate, batching updates between BeginUpdate and
        /// EndUpdate.
        /// </summary>
        private void PopShDE()
        {
            try
            {
                SpShDE.ActiveWorksheet.GetUsedRange().Clear();
            
                if (cmbDEStyle.SelectedItem == null) { return; }
                
                SpShDE.BeginUpdate();

                xPopDEWS(SpShDE.Document, true, mForm36, mDate.ToString("yyyyMMdd"));

            
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
            
                SpShDE.EndUpdate();
            }
        }

        /// <summary>
        /// Adds a "Save File" entry to the daily-entry sheet's context menu each time the menu is
        /// about to show, wired to SpShDE_ClickHandler.
        /// </summary>
        private void SpShDE_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {

                SpreadsheetMenuItem menuItem = new SpreadsheetMenuItem("Save File", new EventHandler(SpShDE_ClickHandler));

                e.Menu.Items.Add(menuItem);
            }
            catch
            {
           
            }
        }
        // Menu item click handler.
        public void SpShDE_ClickHandler(Object sender, EventArgs e)
        {
            // Saves the daily-entry document under GVar.Path.DataFile with a name such as
            // RT_Daily_<form name>_<14-digit timestamp>.csv. UseShellExecute true makes
            // Process.Start open the file with its default application instead of trying to run it
            // as a program. Errors are ignored.
            try
            {
                string fileName = GVar.Path.DataFile + "RT_Daily_" + mForm36.xName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                SpShDE.Document.SaveDocument(fileName);

                Process.Start(new ProcessStartInfo { FileName = fileName, UseShellExecute = true });

            }
            catch
            {
                
            }
            
        }
        /// <summary>
        /// Fills cell combos on the daily-entry sheet. Unlike the general tab, process combos take
        /// their names from the style of each row, found through RTSpSh.GetIDByRowNo, because rows
        /// can belong to different styles. Resource-dependent combos use the resource named in the
        /// row's ResID column.
        /// </summary>
        private void SpShDE_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                DevExpress.Spreadsheet.Cell xCell = SpShDE.GetCellFromPoint(e.Location);
                if (xCell == null) { return; }

                int xColIndex = xCell.ColumnIndex;
                string xWhere = "";

                int xRowIndex = xCell.RowIndex;
            
                // The row's resource comes from the ResID column; the composition and
                // transfer-resource combos below are skipped when its text matches no resource.
                Resource xItemResource = 
                    Resources.xGetByName(SpShDE.ActiveWorksheet.Rows[xRowIndex][mForm36.xResID.xSeqNo].DisplayText);

                if (mForm36.xResComp.xSeqNo == xColIndex)
                {
                    if (xItemResource != null)
                    {
                        xPopComboForResComp(SpShDE.Document, xCell.RowIndex, xColIndex, xItemResource.xID);
                    }
                }
                else if (mForm36.xTranResID.xSeqNo == xColIndex)
                {
                    if (xItemResource != null)
                    {
                        xPopComboForTanrRes(SpShDE.Document, xCell.RowIndex, xColIndex, xItemResource.xID);
                    }
                }
                else if (mForm36.xProc11.xSeqNo == xColIndex)
                {
                    // Each process column takes its combo source from the style of the clicked
                    // row; a row with no matching style shows no combo.
                    RTFormDef912 xStyle = RTFormDef912s.xGetByID(RTSpSh.GetIDByRowNo(xCell.RowIndex));
                    if (xStyle == null) { return; }
                
                    xWhere = xStyle.xProc11.xName;
                    xPopComboForProc(SpShDE.Document, xCell.RowIndex, xColIndex, xWhere);
                }
                else if (mForm36.xProc12.xSeqNo == xColIndex)
                {
                    RTFormDef912 xStyle = RTFormDef912s.xGetByID(RTSpSh.GetIDByRowNo(xCell.RowIndex));
                    if (xStyle == null) { return; }
                
                    xWhere = xStyle.xProc12.xName;
                    xPopComboForProc(SpShDE.Document, xCell.RowIndex, xColIndex, xWhere);
                }
                else if (mForm36.xProc13.xSeqNo == xColIndex)
                {
                    RTFormDef912 xStyle = RTFormDef912s.xGetByID(RTSpSh.GetIDByRowNo(xCell.RowIndex));
                    if (xStyle == null) { return; }
                
                    xWhere = xStyle.xProc13.xName;
                    xPopComboForProc(SpShDE.Document, xCell.RowIndex, xColIndex, xWhere);
                }
                else
                {
                    if (mFlag == "4" || mFlag == "5" || mFlag == "6")
                    {
                        if (mForm36.xWFID9.xSeqNo == xColIndex)
                        {
                            string xResID = "";
                            // The work-front list is filtered by the ID of the resource named in
                            // the item column; an unknown name returns without a combo.
                            if (!Resources.xGetIDFromName(SpShDE.ActiveWorksheet.Rows[xCell.RowIndex][mForm36.xItemID.xSeqNo].Value.ToString(), out xResID)) { return; }

                            xPopComboForWF(SpShDE.Document, xCell.RowIndex, xColIndex, xResID);
                        }
                    }

                    if (mFlag == "5")
                    {
                        if (mForm36.xSTID.xSeqNo == xColIndex)
                        {


                            string xWFID = "";
                            // As on the general tab, the ST list needs the row's work-front ID,
                            // resolved from its displayed name.
                            if (!WorkFronts.xGetIDFromName(SpShDE.ActiveWorksheet.Rows[xCell.RowIndex][mForm36.xWFID9.xSeqNo].Value.ToString(), out xWFID)) { return; }

                            xPopComboST(SpShDE.Document, xCell.RowIndex, xColIndex, xWFID);
                        }
                    }

                }

            }
            catch
            {

            }


        }
        /// <summary>
        /// Sets mStyleDE from the selected key, reloads the sheet, then stores the style name under
        /// the per-user key "frmPTMRT_456_StyleDE". The registry write happens only after the
        /// reload returns.
        /// </summary>
        private void cmbDEStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string xRTStyleID = ((KeyValuePair<string, string>)cmbDEStyle.SelectedItem).Key;
                mStyleDE = RTFormDef912s.xGetByID(xRTStyleID);
                PopShDE();

                Application.UserAppDataRegistry.SetValue("frmPTMRT_456_StyleDE", mStyleDE.xStyleName);
            }
            catch
            {

            }
        }

    }
}
