/*
 * A Windows Forms designer for dashboard definitions held in DashBoardDefs, edited through tree
 * views, text boxes and DevExpress spreadsheet controls. On load the definitions are downloaded
 * from the project database, or read from their file copy when that fails, and the trees, function
 * combo boxes and date boxes are filled. The fields mID6, mGenID36 and mFuncCode carry one tab's
 * choice to the handlers of the others, so a sheet must be picked on the WB-Sheet tab before the
 * Functions, Charts and Data Viewer tabs act. Most edits go through RunWithConn, which opens a
 * fresh connection for one action and shows any exception in a message box. Many edits then write
 * the file copy with xXMLSerialize after the table is updated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Dashboard designer. "WB-Sheet": workbooks (3-digit definitions) and their sheets (6-digit),
    /// whose cells (12-digit) are laid out on a spreadsheet. "Functions": the calculated items
    /// (15-digit) of a cell. "Charts": charts (9-digit) of a sheet. "Generate": fills a workbook or a
    /// sheet from the project's data for a date range. "Data Viewer": the definitions of a sheet.
    /// The definitions live in DashBoardDefs (table PTM_PrjDashBoardDef plus its file copy).
    /// </summary>
    public partial class frmPTM_Rep_DashBoard : System.Windows.Forms.Form
    {
        /// <summary>
        /// The sheet (6-digit ID) chosen on the WB-Sheet tab; the other tabs work on it.
        /// </summary>
        string mID6 = "";
        /// <summary>
        /// The workbook or sheet (3- or 6-digit ID) chosen on the Generate tab.
        /// </summary>
        string mGenID36 = "";
        /// <summary>
        /// Function code (DashBoard_Functions) of the type chosen on the Functions tab.
        /// </summary>
        string mFuncCode = "";

        public frmPTM_Rep_DashBoard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A failure to open the connection or to download lands in the inner catch and switches to
        /// the file copy, so the form still opens without a database; any other failure stops the
        /// rest of the setup and is shown.
        /// </summary>
        private void frmPTM_Rep_DashBoard_Load(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The text boxes in the order DashBoardDefs reads them: 0 WF, 1 Item, 2 Res 1,
                // 3 Res 2, 4 Proc 1, 5 Proc 2, 6 Phase, 7 M.F.
                mLstFuncLbl.Clear();
                // Both lists are cleared before they are filled, so running the load again does
                // not add a second set of controls.
                mLstFuncLbl.AddRange(new Label[] { lblWFSS, lblItemSS, lblRes1SS, lblRes2SS, lblProc1SS, lblProc2SS, lblPhase, label6 });
                mLstFuncTxtBox.Clear();
                mLstFuncTxtBox.AddRange(new TextBox[] { txtFuncWFSS, txtFuncItemSS, txtFuncRes1SS, txtFuncRes2SS, txtFuncProc1SS, txtFuncProc2SS, txtFuncPhase, txtFuncMF });

                try
                {
                    Conn.Open();
                    DashBoardDefs.DownLoad(Conn);
                }
                catch
                {
                    // No database: the file copy of the definitions is used.
                    DashBoardDefs.xXMLDeserialize();
                }
                // This runs before xPopCom3, which fills cmbFunction3 from DashBoard_Functions.
                DashBoard_Functions.LoadDefaults();
                DashBoard_Functions.xPopCom3(cmbFunction3);
                // No function type is chosen yet, so "-" is passed;
                // cmbFunction6_SelectedIndexChanged later makes the same call with the chosen
                // mFuncCode.
                DashBoardDefs.PopLabels("-", mLstFuncLbl, mLstFuncTxtBox, cmbFuncTimeRange, cmbFunctionRate);
                // Add15 receives rbtFuncAdd.Checked as its sign, so new functions are added rather
                // than subtracted unless the user changes this.
                rbtFuncAdd.Checked = true;

                TVChartTypes.Nodes.Clear();
                // Key and text are both the enum name, and btnChartSave_Click passes
                // SelectedNode.Name on, so the key must stay the exact ChartType name.
                foreach (string xType in Enum.GetNames(typeof(DevExpress.Spreadsheet.Charts.ChartType)))
                {
                    TVChartTypes.Nodes.Add(xType, xType);
                }

                // The defaults span from seven days before today to today. The "dd-MM-yyyy" format
                // must match the one ShowCal and GenDate parse with.
                string xDateTo = DateTime.Now.ToString("dd-MM-yyyy");
                string xDateFrom = DateTime.Now.AddDays(-7).ToString("dd-MM-yyyy");
                // The registry values are used when present; the computed defaults apply only when
                // a key is missing.
                txtFuncDateFrom.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("DashBoardDateFrom", xDateFrom));
                txtFuncDateTo.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("DashBoardDateTo", xDateTo));
                // The Generate tab starts with the same range as the Functions tab; after this the
                // two pairs of boxes are edited separately.
                txtGenDateFrom.Text = txtFuncDateFrom.Text;
                txtGenDateTo.Text = txtFuncDateTo.Text;
                // The calendars stay hidden until a date box is double-clicked.
                CalFun.Visible = false;
                CalGen.Visible = false;

                // Both trees get the same workbooks and sheets; TVGenerate is filled again each
                // time its tab is selected.
                DashBoardDefs.PopTV36(TVWBSheets);
                DashBoardDefs.PopTV36(TVGenerate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not the connection was opened, and the wait cursor is always
                // reset.
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs xAction on an open project connection; a failure is shown to the user.
        /// </summary>
        private void RunWithConn(Action<SqlConnection> xAction)
        {
            // Each call gets its own connection, closed in finally even when xAction throws.
            // Because the exception is caught here, the caller returns normally either way, so
            // code after a RunWithConn call runs whether the action succeeded or not.
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Conn.Open();
                xAction(Conn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the layout of sheet mID6 (labels and formulas, no figures) into WB.
        /// </summary>
        private void ShowSheetLayout(IWorkbook WB)
        {
            // Only a sheet has a layout; with a workbook or nothing selected, the spreadsheet
            // keeps what it showed before.
            if (mID6.Length != 6)
                return;
            // Empty dates and false ask for the layout only, unlike btnGenerate_Click, which
            // passes a yyyyMMdd range and true.
            RunWithConn(Conn => PTM_DashBoard_Gen.Generate(Conn, mID6, WB, "", "", false));
        }

        /// <summary>
        /// A failure while drawing a node is ignored, so one bad node cannot stop the tree from
        /// painting.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Each tab refreshes from mID6 when it is entered, so edits made on the WB-Sheet tab show
        /// up on switching. Any error while refreshing is ignored.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabFunctions)
                {
                    ShowSheetLayout(SpShFunc.Document);
                    // The item tree belongs to a single cell, and no cell has been clicked yet on
                    // the newly shown layout.
                    TVFunc15.Nodes.Clear();
                }
                else if (TC.SelectedTab == tabCharts)
                {
                    ShowSheetLayout(SpShCharts.Document);
                    DashBoardDefs.PopChart(mID6, TVCharts);
                }
                else if (TC.SelectedTab == tabGenerate)
                {
                    DashBoardDefs.PopTV36(TVGenerate);
                }
                else if (TC.SelectedTab == tabDataViewer)
                {
                    // The Data Viewer shows the definitions of sheet mID6; with no sheet chosen,
                    // the empty ID is passed on as it is.
                    DashBoardDefs.PopDataViewer(SpShDataViewer.Document, mID6);
                }
            }
            catch { }
        }

        #region WB-Sheet
        /// <summary>
        /// Level 0 nodes are workbooks and deeper nodes are sheets, whose Name is the 6-digit ID.
        /// </summary>
        private void TVWBSheets_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVWBSheets.SelectedNode == null)
                    return;
                // The name is copied into the box, so it can be changed and saved with
                // btnWBUpDate3, or used as the name of a new workbook or sheet.
                txtWBName.Text = TVWBSheets.SelectedNode.Text;
                if (TVWBSheets.SelectedNode.Level == 0)
                {
                    // A workbook has no layout of its own, so clearing mID6 makes every
                    // sheet-based handler return early.
                    mID6 = "";
                    return;
                }
                mID6 = TVWBSheets.SelectedNode.Name;
                ShowSheetLayout(SpShWB.Document);
            }
            catch { }
        }

        private void txtWBName_TextChanged(object sender, EventArgs e)
        {
            // The buttons need a non-blank name; the click handlers test it again because Enabled
            // alone does not stop a call made from code.
            bool xHasName = txtWBName.Text.Trim() != "";
            btnWBAddWB.Enabled = xHasName;
            btnWBAddSheet.Enabled = xHasName;
            btnWBUpDate3.Enabled = xHasName;
        }

        private void btnWBAddWB_Click(object sender, EventArgs e)
        {
            if (txtWBName.Text.Trim() == "")
                return;
            RunWithConn(Conn => DashBoardDefs.Add3(Conn, txtWBName.Text, TVWBSheets));
        }

        private void btnWBAddSheet_Click(object sender, EventArgs e)
        {
            if (txtWBName.Text.Trim() == "" || TVWBSheets.SelectedNode == null)
                return;
            // A new sheet needs a selected node in the tree, which is passed along with the name.
            RunWithConn(Conn => DashBoardDefs.Add6(Conn, txtWBName.Text, TVWBSheets));
        }

        private void btnWBUpDate3_Click(object sender, EventArgs e)
        {
            if (txtWBName.Text.Trim() == "" || TVWBSheets.SelectedNode == null)
                return;
            // The level of the selected node decides whether a workbook or a sheet is renamed.
            if (TVWBSheets.SelectedNode.Level == 0)
                RunWithConn(Conn => DashBoardDefs.Update3(Conn, txtWBName.Text, TVWBSheets));
            else
                RunWithConn(Conn => DashBoardDefs.Update6(Conn, txtWBName.Text, TVWBSheets));
        }

        private void btnWBDelete3_Click(object sender, EventArgs e)
        {
            if (TVWBSheets.SelectedNode == null)
                return;
            // Anything other than Yes leaves the definitions untouched.
            if (MessageBox.Show("Delete " + TVWBSheets.SelectedNode.Text + " and all its definitions ?", "DashBoard", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (TVWBSheets.SelectedNode.Level == 0)
                RunWithConn(Conn => DashBoardDefs.Delete3(Conn, TVWBSheets));
            else
                RunWithConn(Conn => DashBoardDefs.Delete6(Conn, TVWBSheets));
            // Both the sheet choice and the sheet on screen are reset after the delete, whether or
            // not RunWithConn reported an error.
            mID6 = "";
            SpShWB.ActiveWorksheet.GetUsedRange().Clear();
        }

        private void btnWBMoveUp6_Click(object sender, EventArgs e)
        {
            // true moves the selected sheet up and false moves it down; the same call serves both
            // buttons.
            RunWithConn(Conn => DashBoardDefs.xMoveUpOrDown6(Conn, TVWBSheets, true));
        }

        private void btnWBMoveDown6_Click(object sender, EventArgs e)
        {
            RunWithConn(Conn => DashBoardDefs.xMoveUpOrDown6(Conn, TVWBSheets, false));
        }

        /// <summary>
        /// Opens a layout into the sheet (xls/xlsx), or reads a definitions file written by
        /// xWriteTableToFile-style exports (csv).
        /// </summary>
        private void btnWBOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (mOpenFile.ShowDialog() != DialogResult.OK)
                    return;
                string xFile = mOpenFile.FileName;
                // The name is lowered first, so ".CSV" also counts as a definitions file.
                if (xFile.ToLower().EndsWith(".csv"))
                {
                    RunWithConn(Conn => DashBoardDefs.xReadFile(Conn, xFile));
                    // The tree is filled again after the read, also when the read failed.
                    DashBoardDefs.PopTV36(TVWBSheets);
                }
                else
                {
                    // A layout file only replaces what is on screen; nothing is stored until Save
                    // Sheet or one of the cell buttons is used.
                    SpShWB.LoadDocument(xFile);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads every cell of the sheet on screen into the definitions of sheet mID6 (items of
        /// cells that stay are kept), with row heights and column widths, and stores them.
        /// </summary>
        private void btnWBSaveSheet_Click(object sender, EventArgs e)
        {
            if (mID6.Length != 6)
                return;
            RunWithConn(Conn =>
            {
                // The sheet's cells are read into memory first, then its row heights and column
                // widths, then the sheet is uploaded, and the file copy is written last.
                Worksheet WS = SpShWB.ActiveWorksheet;
                DashBoardDefs.SaveSheet(mID6, WS);
                DashBoardDef xT6;
                // If the sheet definition is not found, heights and widths are skipped but the
                // cells are still uploaded.
                if (DashBoardDefs.GetByID(mID6, out xT6))
                    DashBoardDefs.SaveSheetHeightWidths(xT6, WS);
                DashBoardDefs.UpLoadBy6(Conn, mID6);
                DashBoardDefs.xXMLSerialize();
            });
        }

        /// <summary>
        /// Re-reads the cells of the sheet on screen and stores only the selected range.
        /// </summary>
        private void btnWBUpDateCells_Click(object sender, EventArgs e)
        {
            if (mID6.Length != 6)
                return;
            RunWithConn(Conn =>
            {
                // The selection gives zero-based indices: choosing B2:C4 passes columns 1 to 2 and
                // rows 1 to 3.
                CellRange xRange = SpShWB.Selection;
                // The whole sheet is read into memory again, while only cells inside the range are
                // sent to the table.
                DashBoardDefs.SaveSheet(mID6, SpShWB.ActiveWorksheet);
                DashBoardDefs.UpLoad1215ByRange(Conn, mID6, xRange.LeftColumnIndex, xRange.RightColumnIndex, xRange.TopRowIndex, xRange.BottomRowIndex);
                DashBoardDefs.xXMLSerialize();
            });
        }

        /// <summary>
        /// Makes the selected range (merged or single) one cell definition.
        /// </summary>
        private void btnWBSaveCell_Click(object sender, EventArgs e)
        {
            if (mID6.Length != 6)
                return;
            RunWithConn(Conn =>
            {
                DashBoardDef xT12;
                // When SaveCell12 returns false, nothing is uploaded or written to the file copy.
                if (!DashBoardDefs.SaveCell12(mID6, SpShWB.Selection, out xT12))
                    return;
                DashBoardDefs.UpLoadSingle12(Conn, xT12);
                DashBoardDefs.xXMLSerialize();
                // Shows the name of the cell definition just made.
                lbl.Text = xT12.Name;
            });
        }

        private void btnWBDelCell_Click(object sender, EventArgs e)
        {
            if (mID6.Length != 6)
                return;
            RunWithConn(Conn =>
            {
                // The label is reset only when Delete12 reports that a definition was removed.
                if (DashBoardDefs.Delete12(Conn, mID6, SpShWB.Selection))
                    lbl.Text = "-";
            });
        }

        /// <summary>
        /// Rewrites the table from the definitions in memory, which drops rows left over from
        /// earlier edits.
        /// </summary>
        private void btnGarBage_Click(object sender, EventArgs e)
        {
            // Every definition in memory is sent to the table in one call.
            RunWithConn(Conn => DashBoardDefs.UpLoadAll(Conn));
        }

        private void SpShWB_MouseClick(object sender, MouseEventArgs e)
        {
            // Shows which cell definition, if any, lies under the clicked cell.
            lbl.Text = CellInfo(SpShWB.ActiveCell);
        }
        #endregion

        /// <summary>
        /// "Row : Col : name" of the cell definition at xCell on sheet mID6, or "-".
        /// </summary>
        private string CellInfo(Cell xCell)
        {
            try
            {
                // Without a cell or a sheet there is nothing to look up; any lookup error also
                // yields "-".
                if (xCell == null || mID6.Length != 6)
                    return "-";
                DashBoardDef xT12 = DashBoardDefs.GetByRowColNo(mID6, xCell.RowIndex, xCell.ColumnIndex);
                if (xT12 == null)
                    return "-";
                // For RowNo 3, ColNo 1 and name Sales, the result is "3 : 1 : Sales".
                return xT12.RowNo.ToString() + " : " + xT12.ColNo.ToString() + " : " + xT12.Name;
            }
            catch { return "-"; }
        }

        #region Functions
        private void SpShFunc_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The cell's displayed text goes to txtFuncText, which both PopTV15 and Add15
                // receive.
                Cell xCell = SpShFunc.ActiveCell;
                if (xCell == null || mID6.Length != 6)
                    return;
                txtFuncText.Text = xCell.DisplayText;
                lbl1.Text = CellInfo(xCell);
                // Fills TVFunc15 with the items of the definition at this row and column.
                DashBoardDefs.PopTV15(txtFuncText, TVFunc15, mID6, xCell.RowIndex, xCell.ColumnIndex);
            }
            catch { }
        }

        private void cmbFunction3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbFunction3.SelectedItem == null)
                    return;
                // The items are KeyValuePair<string, string> with the ID as Key; any other item
                // type throws, and the error is ignored.
                string xID3 = ((KeyValuePair<string, string>)cmbFunction3.SelectedItem).Key;
                // Picking a group only refills cmbFunction6; mFuncCode keeps its old value until
                // an entry there is chosen.
                DashBoard_Functions.xPopCom6(cmbFunction6, xID3);
            }
            catch { }
        }

        private void cmbFunction6_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbFunction6.SelectedItem == null)
                    return;
                string xID6 = ((KeyValuePair<string, string>)cmbFunction6.SelectedItem).Key;
                // mFuncCode is set only here, and btnFunAdd_Click refuses to add anything while it
                // is empty.
                mFuncCode = DashBoard_Functions.GetCodeByID(xID6);
                // The labels and boxes are set up for the new code first, then the time range list
                // is filled for it and enabled.
                DashBoardDefs.PopLabels(mFuncCode, mLstFuncLbl, mLstFuncTxtBox, cmbFuncTimeRange, cmbFunctionRate);
                DashBoardDefs.PopCmbTimeRange(cmbFuncTimeRange, mFuncCode);
                cmbFuncTimeRange.Enabled = true;
            }
            catch { }
        }

        private void TVFun15_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVFunc15.SelectedNode == null)
                    return;
                // The node's Name is the item's ID; it is passed together with every editing
                // control, so the controls can show that item again.
                DashBoardDefs.PopInRev15(TVFunc15.SelectedNode.Name, cmbFunction3, cmbFunction6, mLstFuncTxtBox, rbtFuncAdd, rbtFuncSub, cmbFuncTimeRange, cmbFunctionRate);
            }
            catch { }
        }

        /// <summary>
        /// Adds the function chosen in the type boxes, with the values in the text boxes, to the
        /// active cell of the sheet.
        /// </summary>
        private void btnFunAdd_Click(object sender, EventArgs e)
        {
            // A sheet, a chosen function type and an active cell are all needed before anything is
            // sent.
            if (mID6.Length != 6 || mFuncCode == "" || SpShFunc.ActiveCell == null)
                return;
            RunWithConn(Conn =>
            {
                Cell xCell = SpShFunc.ActiveCell;
                // Convert.ToString turns a missing time range selection into an empty string. The
                // sign is add when rbtFuncAdd is checked and subtract otherwise.
                if (!DashBoardDefs.Add15(Conn, mID6, xCell, txtFuncText.Text, mFuncCode, mLstFuncTxtBox, Convert.ToString(cmbFuncTimeRange.SelectedItem), rbtFuncAdd.Checked))
                {
                    // When Add15 fails, the tree is left as it was.
                    MessageBox.Show("Check the names in the text boxes...");
                    return;
                }
                DashBoardDefs.PopTV15(txtFuncText, TVFunc15, mID6, xCell.RowIndex, xCell.ColumnIndex);
            });
        }

        private void btnFunDelete_Click(object sender, EventArgs e)
        {
            if (TVFunc15.SelectedNode == null || SpShFunc.ActiveCell == null)
                return;
            RunWithConn(Conn =>
            {
                Cell xCell = SpShFunc.ActiveCell;
                // The item is removed by the selected node's Name; the file copy is then written,
                // and the tree is filled again for the active cell.
                DashBoardDefs.Delete15(Conn, TVFunc15.SelectedNode.Name);
                DashBoardDefs.xXMLSerialize();
                DashBoardDefs.PopTV15(txtFuncText, TVFunc15, mID6, xCell.RowIndex, xCell.ColumnIndex);
            });
        }

        /// <summary>
        /// Computes the active cell for the dates in the two date boxes.
        /// </summary>
        private void btnFuncCell_Click(object sender, EventArgs e)
        {
            if (mID6.Length != 6 || SpShFunc.ActiveCell == null)
                return;
            // CalcCell gets the date boxes themselves rather than their text.
            RunWithConn(Conn => PTM_DashBoard_Gen.CalcCell(Conn, SpShFunc.ActiveCell, mID6, txtFuncDateFrom, txtFuncDateTo));
        }

        /// <summary>
        /// Lets the user pick a list entry (single) or a subset; the box gets the entry's name, or
        /// "SS:" and the subset's name.
        /// </summary>
        private void SelectInto(TextBox TB, string xListOf)
        {
            try
            {
                // The subset ID is read before and after the dialog. A change to a non-empty ID
                // means a subset was picked: with ItemSSID "" before and "12" after, the box gets
                // "SS:" and the name of subset 12.
                string xSS0 = GetSSID(xListOf);
                frmListTVTab frm = new frmListTVTab(xListOf, "0");
                frm.ShowDialog();
                frm.Dispose();
                // When the dialog is cancelled, the box keeps its old text.
                if (GVar.Misc.Cancel)
                    return;
                string xSS = GetSSID(xListOf);
                if (xSS != xSS0 && xSS != "")
                {
                    TB.Text = "SS:" + SSs.GetNameFromID(xSS);
                    return;
                }
                // Otherwise the current single entry of that list is read from gCur and its name
                // is written to the box.
                if (xListOf == "WF")
                    TB.Text = WorkFronts.xGetNameFromID(gCur.WFID9);
                else if (xListOf == "Item")
                    TB.Text = Resources.xGetNameFromID(gCur.ItemID9);
                else if (xListOf == "Resource")
                    TB.Text = Resources.xGetNameFromID(gCur.ResID);
                else if (xListOf == "Processor")
                    TB.Text = Processors.xGetNameFromID(gCur.RProID);
                else if (xListOf == "Phase")
                    TB.Text = Phases.xGetNameFromID(gCur.PhSelID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Any other list name returns "", so SelectInto never takes the subset path for it.
        /// </summary>
        private static string GetSSID(string xListOf)
        {
            if (xListOf == "WF") return gCur.WFSSID9;
            if (xListOf == "Item") return gCur.ItemSSID;
            if (xListOf == "Resource") return gCur.ResSSID;
            if (xListOf == "Processor") return gCur.RProSSID;
            if (xListOf == "Phase") return gCur.PhaseSSID;
            return "";
        }

        private void txtFuncWFSS_MouseDoubleClick(object sender, MouseEventArgs e) { SelectInto(txtFuncWFSS, "WF"); }
        private void txtFuncItemSS_MouseDoubleClick(object sender, MouseEventArgs e) { SelectInto(txtFuncItemSS, "Item"); }
        /// <summary>
        /// Both resource boxes use the "Resource" list, and both processor boxes further down use
        /// "Processor".
        /// </summary>
        private void txtFuncRes1SS_MouseDoubleClick(object sender, MouseEventArgs e) { SelectInto(txtFuncRes1SS, "Resource"); }
        private void txtFuncRes2SS_MouseDoubleClick(object sender, MouseEventArgs e) { SelectInto(txtFuncRes2SS, "Resource"); }
        private void txtFunProc1SS_MouseDoubleClick(object sender, MouseEventArgs e) { SelectInto(txtFuncProc1SS, "Processor"); }
        private void txtFunProc2SS_MouseDoubleClick(object sender, MouseEventArgs e) { SelectInto(txtFuncProc2SS, "Processor"); }
        private void txtFunPhase_MouseDoubleClick(object sender, MouseEventArgs e) { SelectInto(txtFuncPhase, "Phase"); }
        #endregion

        #region Dates
        // mDateCaller: 1 Functions date from, 2 Functions date to, 3 Generate date from, 4 Generate date to.
        private void txtFuncDateFrom_DoubleClick(object sender, EventArgs e) { ShowCal(CalFun, 1, txtFuncDateFrom); }
        /// <summary>
        /// The Functions dates share CalFun and the Generate dates share CalGen; mDateCaller tells
        /// the calendar's handler which box to fill.
        /// </summary>
        private void txtFuncDateTo_DoubleClick(object sender, EventArgs e) { ShowCal(CalFun, 2, txtFuncDateTo); }
        private void txtGenDateFrom_DoubleClick(object sender, EventArgs e) { ShowCal(CalGen, 3, txtGenDateFrom); }
        private void txtGenDateTo_DoubleClick(object sender, EventArgs e) { ShowCal(CalGen, 4, txtGenDateTo); }

        /// <summary>
        /// The target is recorded before the calendar opens; text that cannot be parsed leaves the
        /// calendar on its previous date.
        /// </summary>
        private void ShowCal(MonthCalendar Cal, int xCaller, TextBox TB)
        {
            mDateCaller = xCaller;
            DateTime xDate;
            if (DateTime.TryParseExact(TB.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out xDate))
                Cal.SetDate(xDate);
            Cal.Visible = true;
            Cal.BringToFront();
        }

        private void CalFunc_DateSelected(object sender, DateRangeEventArgs e) { DateSelected(CalFun, e); }
        private void CalGen_DateSelected(object sender, DateRangeEventArgs e) { DateSelected(CalGen, e); }

        /// <summary>
        /// A picked range gives its first day; mDateCaller, set by the last ShowCal, decides which
        /// box receives it.
        /// </summary>
        private void DateSelected(MonthCalendar Cal, DateRangeEventArgs e)
        {
            string xDate = e.Start.ToString("dd-MM-yyyy");
            if (mDateCaller == 1) txtFuncDateFrom.Text = xDate;
            else if (mDateCaller == 2) txtFuncDateTo.Text = xDate;
            else if (mDateCaller == 3) txtGenDateFrom.Text = xDate;
            else if (mDateCaller == 4) txtGenDateTo.Text = xDate;
            // The calendar hides again once a date is picked.
            Cal.Visible = false;
        }
        #endregion

        #region Charts
        private void TVCharts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Loads the selected chart back into the type tree, the name box, the corner boxes and
            // the chart spreadsheet.
            DashBoardDefs.PopInRevChart(TVCharts, TVChartTypes, txtChartName, SpShCharts.Document, txtChartTopLeft, txtChartBotRight);
        }

        /// <summary>
        /// Saves a chart of the type chosen in the types tree over the selected range of the sheet.
        /// </summary>
        private void btnChartSave_Click(object sender, EventArgs e)
        {
            // A sheet and a chart type are both needed; the message covers either one missing.
            if (mID6.Length != 6 || TVChartTypes.SelectedNode == null)
            {
                MessageBox.Show("Select a sheet and a chart type...");
                return;
            }
            RunWithConn(Conn =>
            {
                // The type's node Name is the ChartType enum name. The selected range and the two
                // corner boxes are passed, and the chart tree is filled again afterwards.
                DashBoardDefs.SaveChart(Conn, mID6, txtChartName.Text, TVChartTypes.SelectedNode.Name, SpShCharts.Selection, txtChartTopLeft.Text, txtChartBotRight.Text);
                DashBoardDefs.PopChart(mID6, TVCharts);
            });
        }

        private void btnChartDelete_Click(object sender, EventArgs e)
        {
            if (TVCharts.SelectedNode == null)
                return;
            // The chart chosen in TVCharts is removed.
            RunWithConn(Conn => DashBoardDefs.Delete9(Conn, TVCharts));
        }

        private void btnChartExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Generate
        private void TVGenerate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (TVGenerate.SelectedNode == null)
                return;
            // Name holds a 3-digit workbook ID or a 6-digit sheet ID; btnGenerate_Click checks the
            // length.
            mGenID36 = TVGenerate.SelectedNode.Name;
        }

        /// <summary>
        /// "dd-MM-yyyy" in TB as "yyyyMMdd"; an unreadable date becomes xDefault.
        /// </summary>
        private static string GenDate(TextBox TB, DateTime xDefault)
        {
            DateTime xDate;
            // Only exact "dd-MM-yyyy" text is read; anything else, including an empty box, gets
            // xDefault.
            if (!DateTime.TryParseExact(TB.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out xDate))
            {
                xDate = xDefault;
                // The box is rewritten, so the user sees the date that was actually used.
                TB.Text = xDate.ToString("dd-MM-yyyy");
            }
            // Year, month and day in this order make the strings sort the same as the dates they
            // stand for.
            return xDate.ToString("yyyyMMdd");
        }

        /// <summary>
        /// Fills the workbook (every sheet) or the single sheet chosen in the tree from the
        /// project's data for the date range, with its charts.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            if (mGenID36.Length != 3 && mGenID36.Length != 6)
            {
                MessageBox.Show("Select a WorkBook or a Sheet...");
                return;
            }
            // An unreadable "to" date becomes today, and an unreadable "from" date becomes seven
            // days before today.
            string xDateTo = GenDate(txtGenDateTo, DateTime.Now);
            string xDateFrom = GenDate(txtGenDateFrom, DateTime.Now.AddDays(-7));
            // Ordinal comparison of yyyyMMdd strings matches date order. A reversed range is
            // swapped both in the strings and in the boxes, so the screen matches what is
            // generated.
            if (string.CompareOrdinal(xDateFrom, xDateTo) > 0)
            {
                string x = xDateFrom; xDateFrom = xDateTo; xDateTo = x;
                x = txtGenDateFrom.Text; txtGenDateFrom.Text = txtGenDateTo.Text; txtGenDateTo.Text = x;
            }
            // The date range with true asks for figures, not just the layout that ShowSheetLayout
            // asks for.
            RunWithConn(Conn => PTM_DashBoard_Gen.Generate(Conn, mGenID36, SpShGenerate.Document, xDateFrom, xDateTo, true));
        }

        /// <summary>
        /// The sheet definition (6-digit) behind the generated sheet now shown.
        /// </summary>
        private string GenSheetID6()
        {
            // A sheet ID is returned as it is; for a workbook, its sheet definition whose Name
            // equals the tab name of the active worksheet is looked up, and "" comes back when
            // none matches.
            string xName = SpShGenerate.ActiveWorksheet.Name;
            if (mGenID36.Length == 6)
                return mGenID36;
            DashBoardDef xT6 = DashBoardDefs.GetList6(mGenID36).Find(p => p.Name == xName);
            return xT6 == null ? "" : xT6.xID;
        }

        /// <summary>
        /// Opens the details of the functions behind the active cell of the generated sheet.
        /// </summary>
        private void btnGenDetails_Click(object sender, EventArgs e)
        {
            try
            {
                Cell xCell = SpShGenerate.ActiveCell;
                string xID6 = GenSheetID6();
                // Without a cell or a sheet definition there is nothing to show.
                if (xCell == null || xID6 == "")
                    return;
                DashBoardDef xT12 = DashBoardDefs.GetByRowColNo(xID6, xCell.RowIndex, xCell.ColumnIndex);
                if (xT12 == null)
                {
                    MessageBox.Show("No Function is Attached");
                    return;
                }
                // Each function carries the dates the sheet is generated for (Generate tab) to the details.
                List<DashBoardDef> xLst15 = DashBoardDefs.GetList15(xT12.xID);
                foreach (DashBoardDef xT15 in xLst15)
                {
                    // The boxes are read again through GenDate, so bad text is replaced the same
                    // way btnGenerate_Click replaces it.
                    xT15.xxDateTo = GenDate(txtGenDateTo, DateTime.Now);
                    xT15.xxDateFrom = GenDate(txtGenDateFrom, DateTime.Now.AddDays(-7));
                }
                // The details form uses this connection while it is open, and the connection is
                // closed once the dialog returns or throws.
                SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
                try
                {
                    Conn.Open();
                    frmPTM_Rep_DashBoard_Details frm = new frmPTM_Rep_DashBoard_Details(xLst15, Conn);
                    frm.ShowDialog();
                    frm.Dispose();
                }
                finally
                {
                    Conn.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void SpShGenerate_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell xCell = SpShGenerate.ActiveCell;
                string xID6 = GenSheetID6();
                // The Details button is enabled only when the clicked cell has a cell definition.
                btnGenDetails.Enabled = xCell != null && xID6 != "" && DashBoardDefs.GetByRowColNo(xID6, xCell.RowIndex, xCell.ColumnIndex) != null;
            }
            catch { }
        }

        private void btnGenExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Save File menus
        private void SpShWB_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { AddSaveFile(e, SpShWB); }
        private void SpShFunc_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { AddSaveFile(e, SpShFunc); }
        private void SpShGenerate_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { AddSaveFile(e, SpShGenerate); }

        /// <summary>
        /// Adds "Save File" to the sheet's right-click menu: the workbook is saved as an .xls in
        /// the project's data folder and opened.
        /// </summary>
        private void AddSaveFile(PopupMenuShowingEventArgs e, SpreadsheetControl SpSh)
        {
            try
            {
                // A new item is added every time the menu opens. Its handler keeps SpSh, so each
                // control's item saves that control's document. The name carries the time to the
                // second, and a failing save or open is ignored.
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", (s, a) =>
                {
                    try
                    {
                        string xFile = GVar.Path.DataFile + "DashBoard-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                        SpSh.Document.SaveDocument(xFile);
                        // UseShellExecute true opens the saved file with the program the system
                        // associates with it.
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
                    }
                    catch { }
                });
                // The item is added after the built-in entries of the menu.
                e.Menu.Items.Add(xItem);
            }
            catch { }
        }
        #endregion
    }
}
