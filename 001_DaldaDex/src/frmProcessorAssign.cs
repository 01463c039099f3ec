/*
 * Runs a four-tab WinForms screen for assigning processors to resources per plan month, and for
 * viewing the results as processor calendars, budgets and performance sheets. Each tab pairs a
 * months tree with a second tree. Selecting in the second tree fills a DevExpress spreadsheet, or
 * a TreeList on the performance tab. Loading, saving and file work are passed to static helpers
 * such as ResProcessors and ResQtyMos. The field mMonthPlan is the state the tabs share: each
 * months tree's AfterSelect writes it, and switching tabs reselects the node of that name, so the
 * chosen month follows the user. Most database handlers open their own SqlConnection from
 * GVar.ConnString.CQPrj and close it in finally; most handlers also swallow exceptions, and a few
 * show ex.Message instead.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Form whose fields are the designer-built controls plus a little state shared by the
    /// handlers; InitializeComponent wires every handler below by name, so a renamed handler must
    /// also be renamed in that wiring.
    /// </summary>
    public class frmProcessorAssign : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by SpScProc_KeyDown when the last key pressed on the assign sheet was F2, and read
        /// by SpScProc_CellBeginEdit to cancel the edit that F2 would start.
        /// </summary>
        bool mKeyBoard;
        /// <summary>
        /// Tab index selected on load and read only in frmPlanningPercent_Load; no code in this
        /// class assigns it, so it keeps its default of zero.
        /// </summary>
        int mTabIndex;
        private IContainer components;
        private OpenFileDialog mOpenFile;
        private TabControl TC;
        private TabPage tabProcAssign;
        private SplitContainer splitContainer19;
        private SplitContainer splitContainer20;
        private TreeView TVProcAssignMonths;
        private Label label18;
        private SplitContainer splitContainer21;
        private TreeView TVProcAssignRes;
        private Label label14;
        private SpreadsheetControl SpScProcAssign;
        private CheckBox chkProcAssignClubQty;
        private Button btnProcAssign;
        private Button btnProcClearGarbage;
        private TabPage tabProcCalender;
        private SplitContainer splitContainer22;
        private SplitContainer splitContainer23;
        private TreeView TVProcCalMonths;
        private Label label15;
        private SplitContainer splitContainer24;
        private TreeView TVProcCalProcessor;
        private Label label17;
        private SpreadsheetControl SpScProcCal;
        private RadioButton rbtProcAssignAll;
        private RadioButton rbtProcAssignProject;
        private RadioButton rbtProcAssignDirect;
        private Button btnProcAssignCreateSheets;
        private TabPage tabProcBudget;
        private SplitContainer splitContainer31;
        private SplitContainer splitContainer32;
        private TreeView TVProcBudMonths;
        private Label label19;
        private SplitContainer splitContainer33;
        private TreeView TVProcBudProcessors;
        private Label label20;
        private SpreadsheetControl SPSCProcBud;
        private TabPage tabProcPer;
        private SplitContainer splitContainer34;
        private SplitContainer splitContainer35;
        private TreeView TVProcPerMonths;
        private Label label21;
        private SplitContainer splitContainer36;
        private SpreadsheetControl SpScProcPer;
        private TreeView TVProPerProcessors;
        private Label label22;
        private TreeList TLProcPerformance;
        private RadioButton rbtProPerTL;
        private RadioButton rbtProPerSpSh;
        private Button btnProAssignWrite;
        private Button btnProAssignRead;
        private Button btnProcAssignDelAll;
        private CheckBox ChkProcAssignShowMinor;
        public string mItemID3 = "999";
        /// <summary>
        /// Plan month key, a months-tree node Name, shared by all four tabs; it feeds the
        /// ResProcessors and ResQtyMos calls and the saved file names, and TC_SelectedIndexChanged
        /// uses it to reselect the same month when the tab changes.
        /// </summary>
        private string mMonthPlan = "";

        public frmProcessorAssign()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the four months trees, downloads ResQtyMos data on one connection, then selects
        /// the starting tab and attaches status bars; any failure is swallowed, so the form can
        /// open with empty trees.
        /// </summary>
        private void frmPlanningPercent_Load(object? sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                TC.Dock = DockStyle.Fill;

                // Trees are filled before any tab logic runs because TC_SelectedIndexChanged looks
                // up month nodes by name.
                xPopTVMonths();
                DBConn.Open();
                // Downloaded before the tab refresh below, so the first ResQtyMos.xPopResTV call
                // on this form comes after it.
                ResQtyMos.DownLoad(DBConn);
                TC.SelectedIndex = mTabIndex;

                // Assigning SelectedIndex the value it already has raises no SelectedIndexChanged,
                // so for tab 0, which TC already shows, the refresh is called by hand.
                if (mTabIndex == 0)
                {
                    TC_SelectedIndexChanged(sender, e);
                }
                LoadBarManager();
            }
            catch
            {

            }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Gives the assign, calendar and budget spreadsheets each a status bar hosted on its own
        /// tab page; the performance sheet gets none.
        /// </summary>
        private void LoadBarManager()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SpScProcAssign.CreateStatusBarManager().Form = tabProcAssign;
                SpScProcCal.CreateStatusBarManager().Form = tabProcCalender;
                SPSCProcBud.CreateStatusBarManager().Form = tabProcBudget;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills each tab's months tree through Phases.xPopTVMonths; an exception from one tree
        /// skips the trees after it.
        /// </summary>
        private void xPopTVMonths()
        {
            try
            {
                Phases.xPopTVMonths(TVProcAssignMonths);
                Phases.xPopTVMonths(TVProcCalMonths);
                Phases.xPopTVMonths(TVProcBudMonths);
                Phases.xPopTVMonths(TVProcPerMonths);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Resets the newly shown tab: it clears that tab's sheet, reapplies month highlighting on
        /// the assign and calendar tabs, and reselects the mMonthPlan node so the tab's AfterSelect
        /// handler reloads data for the shared month.
        /// </summary>
        private void TC_SelectedIndexChanged(object? sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabProcAssign)
                {
                    SpScProcAssign.ActiveWorksheet.GetUsedRange().Clear();
                    MoPlanWSs.xHightlightWorkDistribution(TVProcAssignMonths);
                    // Clearing the selection first makes the next assignment raise AfterSelect
                    // even when that node was already selected; the string indexer of
                    // TreeNodeCollection returns null when no node has that name, which leaves the
                    // tree unselected.
                    TVProcAssignMonths.SelectedNode = null;
                    TVProcAssignMonths.SelectedNode = TVProcAssignMonths.Nodes[mMonthPlan];
                    // Radio buttons map to the xPopResTV mode: Direct gives 2, All gives 0,
                    // otherwise Project gives 1, the same codes the radio handlers pass.
                    ResQtyMos.xPopResTV(TVProcAssignRes, rbtProcAssignDirect.Checked ? 2 : (rbtProcAssignAll.Checked ? 0 : 1));
                }
                else if (TC.SelectedTab == tabProcCalender)
                {
                    SpScProcCal.ActiveWorksheet.GetUsedRange().Clear();
                    MoPlanWSs.xHightlightWorkDistribution(TVProcCalMonths);
                    TVProcCalMonths.SelectedNode = null;
                    TVProcCalMonths.SelectedNode = TVProcCalMonths.Nodes[mMonthPlan];
                }
                else if (TC.SelectedTab == tabProcBudget)
                {
                    SPSCProcBud.ActiveWorksheet.GetUsedRange().Clear();
                    // The budget processors tree is emptied here and refilled only when the
                    // reselected month raises TVProcBudMonths_AfterSelect.
                    TVProcBudProcessors.Nodes.Clear();
                    TVProcBudMonths.SelectedNode = null;
                    TVProcBudMonths.SelectedNode = TVProcBudMonths.Nodes[mMonthPlan];
                }
                else if (TC.SelectedTab == tabProcPer)
                {
                    // The performance tab only clears its sheet; its months tree keeps its
                    // selection and the child nodes already added to it.
                    SpScProcPer.ActiveWorksheet.GetUsedRange().Clear();
                }
                // Saved after each refresh that did not throw, under the MonthlyP value of the
                // user's application-data registry key.
                Application.UserAppDataRegistry.SetValue("MonthlyP", TC.SelectedIndex.ToString());
            }
            catch
            {

            }
        }

        /// <summary>
        /// Owner drawing for every tree (all use DrawMode OwnerDrawText) is delegated to
        /// BCFunctions.TVDrawNode.
        /// </summary>
        private void TV_DrawNode(object? sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the assignments from the active assign sheet for the selected month and resource.
        /// It refuses to run unless quantities are clubbed, which matches
        /// chkProcAssignClubQty_CheckedChanged disabling the button in the other state.
        /// </summary>
        private void btnProcAssign_Click(object? sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (chkProcAssignClubQty.Checked == false)
                {
                    MessageBox.Show("Please Check Club Quantity Before Assigning Processor.");
                    return;
                }
                DBConn.Open();
                ResProcessors.xSave(DBConn, TVProcAssignMonths, TVProcAssignRes, SpScProcAssign.ActiveWorksheet);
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
        /// Picks a processor in frmPTMSel_Processor and writes its name into column 0 of the
        /// double-clicked row, the Processor column of the layout btnProcAssignCreateSheets builds.
        /// The row is read from the click point before the dialog opens; the choice comes back
        /// through GVar.Misc.Cancel and GVar.PTM.Sel.Processor, and a failed Processors.xGetByID
        /// lookup leaves the cell unchanged.
        /// </summary>
        private void SpScProc_MouseDoubleClick(object? sender, MouseEventArgs e)
        {
            try
            {
                int mRow;
                mRow = SpScProcAssign.GetCellFromPoint(e.Location).RowIndex;
                DaldaDex.frmPTMSel_Processor frmSProc = new DaldaDex.frmPTMSel_Processor();
                frmSProc.ShowDialog();
                frmSProc.Dispose();
                if (GVar.Misc.Cancel == true)
                {
                    return;
                }
                Processor Proc = new Processor();
                if (Processors.xGetByID(GVar.PTM.Sel.Processor, out Proc) == false)
                {
                    return;
                }
                SpScProcAssign.Document.Worksheets.ActiveWorksheet.Rows[mRow][0].Value = Proc.xName;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Cancels in-cell editing only when the flag shows F2 was the last key; any other key
        /// press clears the flag, so edits begun otherwise go ahead.
        /// </summary>
        private void SpScProc_CellBeginEdit(object? sender, SpreadsheetCellCancelEventArgs e)
        {
            try
            {
                if (mKeyBoard == true)
                {
                    e.Cancel = true;
                }
            }
            catch
            {

            }
        }

        private void SpScProc_KeyDown(object? sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F2)
                {
                    mKeyBoard = true;
                }
                else
                {
                    mKeyBoard = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Records the chosen month only; the assign sheet is rebuilt when a resource is selected
        /// in TVProcAssignRes, not here.
        /// </summary>
        private void TVProcAssignMonths_AfterSelect(object? sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVProcAssignMonths.SelectedNode == null)
                {
                    return;
                }
                mMonthPlan = TVProcAssignMonths.SelectedNode.Name;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the assign sheet for the selected resource on a fresh connection and shows any
        /// error message.
        /// </summary>
        private void TVProcAssignRes_AfterSelect(object? sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {

                DBConn.Open();
                PopProcAssignSpSh(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpScProcAssign.EndUpdate();
                DBConn.Close();
            }
        }

        /// <summary>
        /// Chooses the sheet layout from the Club Quantities box: the clubbed layout uses the open
        /// connection, while the detail layout is built from mMonthPlan and the resource tree
        /// alone. The caller owns the connection and closes it.
        /// </summary>
        private void PopProcAssignSpSh(SqlConnection DBConn)
        {
            try
            {
                if (chkProcAssignClubQty.Checked == true)
                {
                    ResProcessors.PopSpShProcClubbed(DBConn, SpScProcAssign.Document, TVProcAssignRes, mMonthPlan);
                }
                else
                {
                    ResProcessors.PopSpShProcDetails(mMonthPlan, SpScProcAssign.Document, TVProcAssignRes);
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpScProcAssign.EndUpdate();
            }
        }

        /// <summary>
        /// Keeps btnProcAssign enabled only while quantities are clubbed, then redraws the assign
        /// sheet in the new layout.
        /// </summary>
        private void chkProcAssignClubQty_CheckedChanged(object? sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (chkProcAssignClubQty.Checked == true)
                {
                    btnProcAssign.Enabled = true;
                }
                else
                {
                    btnProcAssign.Enabled = false;
                }
                DBConn.Open();
                PopProcAssignSpSh(DBConn);
            }
            catch
            {

            }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Stores the calendar month and fills TVProcCalProcessor with the processors for that plan
        /// month.
        /// </summary>
        private void TVProcCalMonths_AfterSelect(object? sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVProcCalMonths.SelectedNode == null)
                {
                    return;
                }
                mMonthPlan = TVProcCalMonths.SelectedNode.Name;
                DBConn.Open();
                ResProcessors.xPopProcessorByMonthPlan(DBConn, mMonthPlan, TVProcCalProcessor);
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
        /// Only a level-2 node, the third level of the processor tree, is loaded, with its Name as
        /// the process ID; the sheet is cleared first, so selecting a higher node leaves it blank.
        /// </summary>
        private void TVProcCalProcessor_AfterSelect(object? sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                SpScProcCal.ActiveWorksheet.GetUsedRange().Clear();
                if (TVProcCalProcessor.SelectedNode == null || TVProcCalProcessor.SelectedNode.Level != 2)
                {
                    return;
                }
                string mProcessID = TVProcCalProcessor.SelectedNode.Name;
                DBConn.Open();
                ResProcessors.xPopResProcV(DBConn, mMonthPlan, mProcessID, SpScProcCal.Document);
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
        /// Each resource-mode radio handler acts only for the button becoming checked, because
        /// unchecking the previous button raises CheckedChanged too. It reloads the resource tree
        /// in its mode and clears the sheet, which is redrawn on the next resource selection.
        /// </summary>
        private void rbtProcAssignProject_CheckedChanged(object? sender, EventArgs e)
        {
            try
            {
                if (rbtProcAssignProject.Checked == true)
                {
                    ResQtyMos.xPopResTV(TVProcAssignRes, 1);
                    SpScProcAssign.ActiveWorksheet.GetUsedRange().Clear();
                }
            }
            catch
            {

            }
        }

        private void rbtProcAssignDirect_CheckedChanged(object? sender, EventArgs e)
        {
            try
            {
                if (rbtProcAssignDirect.Checked == true)
                {
                    ResQtyMos.xPopResTV(TVProcAssignRes, 2);
                    SpScProcAssign.ActiveWorksheet.GetUsedRange().Clear();
                }
            }
            catch
            {

            }
        }

        private void rbtProcAssignAll_CheckedChanged(object? sender, EventArgs e)
        {
            try
            {
                if (rbtProcAssignAll.Checked == true)
                {
                    ResQtyMos.xPopResTV(TVProcAssignRes, 0);
                    SpScProcAssign.ActiveWorksheet.GetUsedRange().Clear();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds one worksheet per resource from Resources.xGetList3, named after that resource.
        /// Each sheet lists, for mMonthPlan, every component and execution month with its summed
        /// quantity and a blank Processor cell to fill in. Resources are walked three levels deep
        /// (xGetList3, then xGetList6, then xGetList9), and only the last level is looked up in
        /// ResQtyMos. Sheets with the same name are reused and cleared.
        /// </summary>
        private void btnProcAssignCreateSheets_Click(object? sender, EventArgs e)
        {
            IWorkbook wbook = SpScProcAssign.Document;
            try
            {
                // BeginUpdate batches the sheet changes; EndUpdate in finally keeps the pair
                // balanced when an exception stops the loops.
                wbook.BeginUpdate();
                List<Resource> objResL = Resources.xGetList3();
                for (int i = 0; i < objResL.Count; i++)
                {
                    string mSheetName = objResL[i].xName;
                    bool mAnyData = false;
                    if (!wbook.Worksheets.ToList().Exists(delegate (Worksheet p) { return p.Name == mSheetName; }))
                    {
                        wbook.Worksheets.Add(mSheetName);
                    }
                    Worksheet mWS = wbook.Worksheets[mSheetName];
                    mWS.GetUsedRange().Clear();
                    // Starts at -2 so the first header lands on row 0, and each later header
                    // leaves one blank row after the previous block. Example: header on row 0,
                    // month rows 1 and 2, next header on row 4 with row 3 empty.
                    int mCurRow = -2;
                    List<Resource> mObjL = Resources.xGetList6(objResL[i].xID);
                    for (int j = 0; j < mObjL.Count; j++)
                    {
                        List<Resource> mColL = Resources.xGetList9(mObjL[j].xID);
                        for (int k = 0; k < mColL.Count; k++)
                        {
                            List<string> mLstComp = ResQtyMos.GetDistCompForResId(mMonthPlan, mColL[k].xID);
                            if (mLstComp.Count > 0)
                            {
                                mAnyData = true;
                                string mUnit = Units.xGetNameFromID(mColL[k].xUnitID);
                                mCurRow += 2;
                                Row R = mWS.Rows[mCurRow];
                                R[0].Value = "Processor";
                                R[1].Value = "Res";
                                R[2].Value = "Comp";
                                R[3].Value = "Unit";
                                R[4].Value = "Qty";
                                R[5].Value = "Month";
                                // Column widths and the BOLD style are reapplied for every header
                                // row; DevExp.CheckWBStyle is called before the style is read from
                                // wbook.Styles.
                                mWS.Columns[0].Width = 1000;
                                mWS.Columns[1].Width = 600;
                                mWS.DefaultColumnWidth = 400;
                                DevExp.CheckWBStyle(wbook, "BOLD");
                                R.Style = wbook.Styles["BOLD"];
                                for (int l = 0; l < mLstComp.Count; l++)
                                {
                                    List<ResQtyMo> mResLst = ResQtyMos.GetListByResIdComp(mMonthPlan, mColL[k].xID, mLstComp[l]);
                                    // Execution months are made distinct and sorted as strings;
                                    // they are yyyyMM codes, as the Substring split below shows,
                                    // so string order is also date order.
                                    List<string> mLstMonths = mResLst.Select(p => p.MonthExec).Distinct().ToList();
                                    mLstMonths.Sort();
                                    for (int m = 0; m < mLstMonths.Count; m++)
                                    {
                                        mCurRow++;
                                        // Rows for one execution month and component, which are
                                        // summed into a single sheet row.
                                        List<ResQtyMo> mResLstM = mResLst.FindAll(delegate (ResQtyMo p) { return p.MonthExec == mLstMonths[m]; })
                                            .FindAll(delegate (ResQtyMo p) { return p.CComp == mLstComp[l]; });

                                        Row RR = mWS.Rows[mCurRow];
                                        // The label is the xGetMonthFromID result for the
                                        // two-digit month, a dash, then the year; for example
                                        // 202403 gives the result for 03, then -2024.
                                        string mMonthDash = CalenderDays.xGetMonthFromID(mLstMonths[m].Substring(4, 2)) + "-" + mLstMonths[m].Substring(0, 4);
                                        RR[0].Value = "";
                                        RR[1].Value = mColL[k].xName;
                                        RR[2].Value = mLstComp[l];
                                        RR[3].Value = Units.xGetByID(mColL[k].xUnitID).xName;
                                        // The sum is rounded to one decimal, for example 2.25 +
                                        // 1.13 = 3.38 shows as 3.4.
                                        RR[4].Value = Math.Round(mResLstM.Sum(p => p.CQty), 1);
                                        RR[5].Value = mMonthDash;
                                    }
                                }
                            }
                        }
                    }
                    // A sheet is dropped when no leaf resource under it had components for the
                    // month.
                    if (mAnyData == false)
                    {
                        wbook.Worksheets.Remove(wbook.Worksheets[mSheetName]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                wbook.EndUpdate();
            }
        }

        #region Spread Sheet Save Option
        /// <summary>
        /// Adds a Save File entry to the context menu each time it opens; the calendar, budget and
        /// performance sheets do the same with their own handlers.
        /// </summary>
        private void SpScProcAssign_PopupMenuShowing(object? sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem mMenu = new SpreadsheetMenuItem("Save File", SpScProcAssign_ClickHandler);
                e.Menu.Items.Add(mMenu);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the assign sheet into GVar.Path.DataFile as Assign-Processor-month-timestamp.xls
        /// and opens it with the shell's associated program. The path is built by plain
        /// concatenation, so DataFile must end with a separator; the ff in the timestamp adds
        /// hundredths of a second. Errors are ignored.
        /// </summary>
        public void SpScProcAssign_ClickHandler(object? sender, EventArgs e)
        {
            try
            {
                string mFileX = GVar.Path.DataFile + "Assign-Processor-" + mMonthPlan + "-" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpScProcAssign.Document.SaveDocument(mFileX);
                Process.Start(new ProcessStartInfo(mFileX) { UseShellExecute = true });
            }
            catch { }
            finally
            {

            }
        }

        #endregion

        #region Read Files
        /// <summary>
        /// Backs up files under the prefix 302_month_ProcAssign-, then writes the month's
        /// assignments through ResProcessors.WriteFile. It needs a selected month node but uses
        /// mMonthPlan as last set by a months tree, not that node's Name.
        /// </summary>
        private void btnProAssignWrite_Click(object? sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVProcAssignMonths.SelectedNode == null)
                {
                    return;
                }
                DBConn.Open();
                BCFunctions.BackUpFiles("302" + "_" + mMonthPlan + "_ProcAssign-");
                ResProcessors.WriteFile(DBConn, mMonthPlan, true);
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
        /// Imports assignments from a chosen file for the selected month. The file is loaded into
        /// an off-screen SpreadsheetControl, the user confirms that all data will be deleted, and
        /// only then does ResProcessors.xReadFile read the workbook. Cancelling the dialog or the
        /// question ends with nothing read.
        /// </summary>
        private void btnProAssignRead_Click(object? sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVProcAssignMonths.SelectedNode == null)
                {
                    return;
                }
                mMonthPlan = TVProcAssignMonths.SelectedNode.Name;
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string mFile = mOpenFile.FileName;
                Cursor = Cursors.WaitCursor;
                if (!File.Exists(mFile))
                {
                    MessageBox.Show("File Not Found : " + mFile);
                    return;
                }
                DBConn.Open();
                SpreadsheetControl _SpSheet = new SpreadsheetControl();
                PTMFunctions.OpenFile(mFile, _SpSheet);
                if (MessageBox.Show("All Data will be deleted. Are you sure ?", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                ResProcessors.xReadFile(DBConn, _SpSheet.Document, mMonthPlan);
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
        /// Deletes all assignments for the selected month after confirmation, then redraws the
        /// assign sheet from the database; errors are swallowed.
        /// </summary>
        private void btnProcAssignDelAll_Click(object? sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVProcAssignMonths.SelectedNode == null)
                {
                    return;
                }
                mMonthPlan = TVProcAssignMonths.SelectedNode.Name;
                if (MessageBox.Show("All Data will be deleted. Are you sure ?", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                DBConn.Open();
                ResProcessors.DeleteAll(DBConn, mMonthPlan);
                PopProcAssignSpSh(DBConn);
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

        #endregion

        #region Pre Prod
        private void SpScProcCal_PopupMenuShowing(object? sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem mMenu = new SpreadsheetMenuItem("Save File", SpScProcCal_ClickHandler);
                e.Menu.Items.Add(mMenu);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same save-and-open as the assign sheet, named Processor-Calender-month-timestamp.xls.
        /// </summary>
        public void SpScProcCal_ClickHandler(object? sender, EventArgs e)
        {
            try
            {
                string mFileX = GVar.Path.DataFile + "Processor-Calender-" + mMonthPlan + "-" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpScProcCal.Document.SaveDocument(mFileX);
                Process.Start(new ProcessStartInfo(mFileX) { UseShellExecute = true });
            }
            catch { }
            finally
            {

            }
        }

        #endregion

        #region Budget
        /// <summary>
        /// Budget version of the calendar handler: only level-2 nodes are loaded, here through
        /// ResProcessors.xPopResProcH.
        /// </summary>
        private void TVProcBudProcessors_AfterSelect(object? sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                SPSCProcBud.ActiveWorksheet.GetUsedRange().Clear();
                if (TVProcBudProcessors.SelectedNode == null || TVProcBudProcessors.SelectedNode.Level != 2)
                {
                    return;
                }
                string mProcessID = TVProcBudProcessors.SelectedNode.Name;
                DBConn.Open();
                ResProcessors.xPopResProcH(DBConn, mMonthPlan, mProcessID, SPSCProcBud.Document);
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
        /// Stores the budget month and refills TVProcBudProcessors, which TC_SelectedIndexChanged
        /// empties on every visit to this tab.
        /// </summary>
        private void TVProcBudMonths_AfterSelect(object? sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVProcBudMonths.SelectedNode == null)
                {
                    return;
                }
                mMonthPlan = TVProcBudMonths.SelectedNode.Name;
                DBConn.Open();
                ResProcessors.xPopProcessorByMonthPlan(DBConn, mMonthPlan, TVProcBudProcessors);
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

        private void SPSCProcBud_PopupMenuShowing(object? sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem mMenu = new SpreadsheetMenuItem("Save File", SPSCProcBud_ClickHandler);
                e.Menu.Items.Add(mMenu);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the budget sheet like the other handlers; its name joins Processor-Budget directly
        /// to the month and uses its own timestamp pattern.
        /// </summary>
        public void SPSCProcBud_ClickHandler(object? sender, EventArgs e)
        {
            try
            {
                string mFileX = GVar.Path.DataFile + "Processor-Budget" + mMonthPlan + "-" + DateTime.Now.ToString("yyyMMddHHmmffss") + ".xls";
                SPSCProcBud.Document.SaveDocument(mFileX);
                Process.Start(new ProcessStartInfo(mFileX) { UseShellExecute = true });
            }
            catch { }
            finally
            {

            }
        }

        #endregion

        #region Performance
        /// <summary>
        /// The performance months tree has two levels: a root per plan month and, created here on
        /// first selection, a child per execution month. Selecting a root with no children adds
        /// them and expands only that root. Selecting a root that has children, or a child, loads
        /// TVProPerProcessors for the plan and execution month; the execution month stays empty for
        /// a root.
        /// </summary>
        private void TVProcPerMonths_AfterSelect(object? sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                SpScProcPer.ActiveWorksheet.GetUsedRange().Clear();
                if (TVProcPerMonths.SelectedNode == null)
                {
                    return;
                }
                mMonthPlan = TVProcPerMonths.SelectedNode.Name;
                string mExecMonth = "";
                if (TVProcPerMonths.SelectedNode.Level == 1) /// Node 1 - Contains Month Codes for All Future Months for the Selecte Plan Month
                {
                    // For a child node the plan month is its parent's Name and the execution month
                    // is its own Name.
                    mMonthPlan = TVProcPerMonths.SelectedNode.Parent.Name;
                    mExecMonth = TVProcPerMonths.SelectedNode.Name;
                }
                TVProcPerMonths.BeginUpdate();
                // Current month as yyyyMM, the limit for the child months added below.
                string mCurMo = DateTime.Now.ToString("yyyyMM");
                List<string> mMonthsX = CalenderDays.xGetFutureMonths(mMonthPlan); // Getting the list of all future months for the selected plan month
                string mMoDash = "";
                if (TVProcPerMonths.SelectedNode.Level == 0 && TVProcPerMonths.SelectedNode.Nodes.Count == 0)
                {
                    for (int i = 0; i < mMonthsX.Count; i++) /// Adding Monthly Nodes for performance calculation
                    {
                        // Both codes are parsed as numbers, so with a current month of 202405,
                        // 202402 is added while 202405 and later are skipped.
                        if (Convert.ToDouble(mMonthsX[i]) < Convert.ToDouble(mCurMo)) // adding only lower than current months
                        {
                            if (CalenderDays.DBToDashMonth(mMonthsX[i], out mMoDash)) /// Conversiona data from DB format yyyyMM to MMM-yyyy format
                            {
                                TVProcPerMonths.SelectedNode.Nodes.Add(mMonthsX[i], mMoDash); // Adding the month to specified level
                            }
                        }
                    }
                    // Only the selected root stays expanded; every other root collapses.
                    foreach (TreeNode N in TVProcPerMonths.Nodes)
                    {
                        if (N == TVProcPerMonths.SelectedNode)
                        {
                            N.Expand();
                        }
                        else
                        {
                            N.Collapse();
                        }
                    }
                }
                else
                {
                    DBConn.Open();
                    ResProcessors.xPopProcessorByMonthPlanMonthExec(DBConn, mMonthPlan, mExecMonth, TVProPerProcessors);
                }
                SpScProcPer.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {

            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
                TVProcPerMonths.EndUpdate();
            }
        }

        /// <summary>
        /// Shows performance for one or more processors in the execution month chosen in
        /// TVProcPerMonths, which must be a child node.
        /// </summary>
        private void TVProPerProcessors_AfterSelect(object? sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                SpScProcPer.ActiveWorksheet.GetUsedRange().Clear();
                if (TVProcPerMonths.SelectedNode.Level != 1) /// Not a Month Execution - Level One Node
                {
                    MessageBox.Show("Select Current Month, i.e. Level 2 of LHS List.");
                    return;
                }
                DBConn.Open();
                // This local hides the field, so the field mMonthPlan is left unchanged here.
                string mMonthPlan = TVProcPerMonths.SelectedNode.Parent.Name;
                string mExecMonth = TVProcPerMonths.SelectedNode.Name;
                List<string> mProcessors = new List<string>();
                // Processor IDs come from the third tree level: a level-0 node adds all its
                // grandchildren, a level-1 node its children, and a level-2 node itself.
                TreeNode mNon = TVProPerProcessors.SelectedNode;
                if (mNon.Level == 0) // Category Selected . Level  - 1
                {
                    foreach (TreeNode N1 in mNon.Nodes)
                    {
                        foreach (TreeNode N2 in N1.Nodes)
                        {
                            mProcessors.Add(N2.Name); // Processor Names
                        }
                    }
                }
                else if (mNon.Level == 1) // Processor Selected . Level  - 2
                {
                    foreach (TreeNode N1 in mNon.Nodes)
                    {
                        mProcessors.Add(N1.Name); // Processor Names
                    }
                }
                else if (mNon.Level == 2)
                {
                    mProcessors.Add(mNon.Name);
                }

                // Both outputs are docked to fill the same panel, so the one not chosen is hidden;
                // xPopProForPerformance is called with either the workbook or the TreeList.
                if (rbtProPerSpSh.Checked == true)
                {
                    SpScProcPer.Visible = true;
                    TLProcPerformance.Visible = false;

                    ResProcessors.xPopProForPerformance(DBConn, mMonthPlan, mExecMonth, SpScProcPer.Document, mProcessors);
                }
                else
                {
                    SpScProcPer.Visible = false;
                    TLProcPerformance.Visible = true;
                    ResProcessors.xPopProForPerformance(DBConn, mMonthPlan, mExecMonth, TLProcPerformance, mProcessors);
                }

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
        /// Switching output reruns the processor handler with the current selection so the data is
        /// redrawn in the chosen view.
        /// </summary>
        private void rbtProPerSpSh_CheckedChanged(object? sender, EventArgs e)
        {
            try
            {
                if (rbtProPerSpSh.Checked == true)
                {
                    TVProPerProcessors_AfterSelect(sender, new TreeViewEventArgs(TVProPerProcessors.SelectedNode));
                }
            }
            catch
            {

            }
        }

        private void rbtProPerTL_CheckedChanged(object? sender, EventArgs e)
        {
            try
            {
                if (rbtProPerTL.Checked == true)
                {
                    TVProPerProcessors_AfterSelect(sender, new TreeViewEventArgs(TVProPerProcessors.SelectedNode));
                }
            }
            catch
            {

            }
        }

        private void SpScProcPer_PopupMenuShowing(object? sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem mMenu = new SpreadsheetMenuItem("Save File", SpScProcPer_ClickHandler);
                e.Menu.Items.Add(mMenu);
            }
            catch
            {

            }
        }

        public void SpScProcPer_ClickHandler(object? sender, EventArgs e)
        {
            try
            {
                string mFileX = GVar.Path.DataFile + "Processor-Performance" + mMonthPlan + "-" + DateTime.Now.ToString("yyyMMddHHmmffss") + ".xls";
                SpScProcPer.Document.SaveDocument(mFileX);
                Process.Start(new ProcessStartInfo(mFileX) { UseShellExecute = true });
            }
            catch { }
            finally
            {

            }
        }

        #endregion


        #region Windows Form Designer Generated Code
        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: each tab is built from nested SplitContainers (a top row, a months
        /// tree, a second tree, then the sheet), and every event handler used above is attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProcessorAssign));
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabProcAssign = new System.Windows.Forms.TabPage();
            this.splitContainer19 = new System.Windows.Forms.SplitContainer();
            this.ChkProcAssignShowMinor = new System.Windows.Forms.CheckBox();
            this.btnProcAssignDelAll = new System.Windows.Forms.Button();
            this.btnProAssignRead = new System.Windows.Forms.Button();
            this.btnProAssignWrite = new System.Windows.Forms.Button();
            this.btnProcAssignCreateSheets = new System.Windows.Forms.Button();
            this.rbtProcAssignAll = new System.Windows.Forms.RadioButton();
            this.rbtProcAssignProject = new System.Windows.Forms.RadioButton();
            this.rbtProcAssignDirect = new System.Windows.Forms.RadioButton();
            this.btnProcClearGarbage = new System.Windows.Forms.Button();
            this.btnProcAssign = new System.Windows.Forms.Button();
            this.chkProcAssignClubQty = new System.Windows.Forms.CheckBox();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.TVProcAssignMonths = new System.Windows.Forms.TreeView();
            this.label18 = new System.Windows.Forms.Label();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.TVProcAssignRes = new System.Windows.Forms.TreeView();
            this.label14 = new System.Windows.Forms.Label();
            this.SpScProcAssign = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabProcCalender = new System.Windows.Forms.TabPage();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.TVProcCalMonths = new System.Windows.Forms.TreeView();
            this.label15 = new System.Windows.Forms.Label();
            this.splitContainer24 = new System.Windows.Forms.SplitContainer();
            this.TVProcCalProcessor = new System.Windows.Forms.TreeView();
            this.label17 = new System.Windows.Forms.Label();
            this.SpScProcCal = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabProcBudget = new System.Windows.Forms.TabPage();
            this.splitContainer31 = new System.Windows.Forms.SplitContainer();
            this.splitContainer32 = new System.Windows.Forms.SplitContainer();
            this.TVProcBudMonths = new System.Windows.Forms.TreeView();
            this.label19 = new System.Windows.Forms.Label();
            this.splitContainer33 = new System.Windows.Forms.SplitContainer();
            this.TVProcBudProcessors = new System.Windows.Forms.TreeView();
            this.label20 = new System.Windows.Forms.Label();
            this.SPSCProcBud = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabProcPer = new System.Windows.Forms.TabPage();
            this.splitContainer34 = new System.Windows.Forms.SplitContainer();
            this.rbtProPerTL = new System.Windows.Forms.RadioButton();
            this.rbtProPerSpSh = new System.Windows.Forms.RadioButton();
            this.splitContainer35 = new System.Windows.Forms.SplitContainer();
            this.TVProcPerMonths = new System.Windows.Forms.TreeView();
            this.label21 = new System.Windows.Forms.Label();
            this.splitContainer36 = new System.Windows.Forms.SplitContainer();
            this.TVProPerProcessors = new System.Windows.Forms.TreeView();
            this.label22 = new System.Windows.Forms.Label();
            this.TLProcPerformance = new DevExpress.XtraTreeList.TreeList();
            this.SpScProcPer = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.TC.SuspendLayout();
            this.tabProcAssign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer19).BeginInit();
            this.splitContainer19.Panel1.SuspendLayout();
            this.splitContainer19.Panel2.SuspendLayout();
            this.splitContainer19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer20).BeginInit();
            this.splitContainer20.Panel1.SuspendLayout();
            this.splitContainer20.Panel2.SuspendLayout();
            this.splitContainer20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer21).BeginInit();
            this.splitContainer21.Panel1.SuspendLayout();
            this.splitContainer21.Panel2.SuspendLayout();
            this.splitContainer21.SuspendLayout();
            this.tabProcCalender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer22).BeginInit();
            this.splitContainer22.Panel2.SuspendLayout();
            this.splitContainer22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer23).BeginInit();
            this.splitContainer23.Panel1.SuspendLayout();
            this.splitContainer23.Panel2.SuspendLayout();
            this.splitContainer23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer24).BeginInit();
            this.splitContainer24.Panel1.SuspendLayout();
            this.splitContainer24.Panel2.SuspendLayout();
            this.splitContainer24.SuspendLayout();
            this.tabProcBudget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer31).BeginInit();
            this.splitContainer31.Panel2.SuspendLayout();
            this.splitContainer31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer32).BeginInit();
            this.splitContainer32.Panel1.SuspendLayout();
            this.splitContainer32.Panel2.SuspendLayout();
            this.splitContainer32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer33).BeginInit();
            this.splitContainer33.Panel1.SuspendLayout();
            this.splitContainer33.Panel2.SuspendLayout();
            this.splitContainer33.SuspendLayout();
            this.tabProcPer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer34).BeginInit();
            this.splitContainer34.Panel1.SuspendLayout();
            this.splitContainer34.Panel2.SuspendLayout();
            this.splitContainer34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer35).BeginInit();
            this.splitContainer35.Panel1.SuspendLayout();
            this.splitContainer35.Panel2.SuspendLayout();
            this.splitContainer35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer36).BeginInit();
            this.splitContainer36.Panel1.SuspendLayout();
            this.splitContainer36.Panel2.SuspendLayout();
            this.splitContainer36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TLProcPerformance)).BeginInit();
            this.SuspendLayout();
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabProcAssign);
            this.TC.Controls.Add(this.tabProcCalender);
            this.TC.Controls.Add(this.tabProcBudget);
            this.TC.Controls.Add(this.tabProcPer);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(2);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1284, 661);
            this.TC.TabIndex = 2;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabProcAssign
            // 
            this.tabProcAssign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabProcAssign.Controls.Add(this.splitContainer19);
            this.tabProcAssign.Location = new System.Drawing.Point(4, 22);
            this.tabProcAssign.Name = "tabProcAssign";
            this.tabProcAssign.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcAssign.Size = new System.Drawing.Size(1276, 635);
            this.tabProcAssign.TabIndex = 18;
            this.tabProcAssign.Text = "Processor Assign";
            this.tabProcAssign.UseVisualStyleBackColor = true;
            // 
            // splitContainer19
            // 
            this.splitContainer19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer19.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer19.IsSplitterFixed = true;
            this.splitContainer19.Location = new System.Drawing.Point(3, 3);
            this.splitContainer19.Name = "splitContainer19";
            this.splitContainer19.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer19.Panel1
            // 
            this.splitContainer19.Panel1.Controls.Add(this.ChkProcAssignShowMinor);
            this.splitContainer19.Panel1.Controls.Add(this.btnProcAssignDelAll);
            this.splitContainer19.Panel1.Controls.Add(this.btnProAssignRead);
            this.splitContainer19.Panel1.Controls.Add(this.btnProAssignWrite);
            this.splitContainer19.Panel1.Controls.Add(this.btnProcAssignCreateSheets);
            this.splitContainer19.Panel1.Controls.Add(this.rbtProcAssignAll);
            this.splitContainer19.Panel1.Controls.Add(this.rbtProcAssignProject);
            this.splitContainer19.Panel1.Controls.Add(this.rbtProcAssignDirect);
            this.splitContainer19.Panel1.Controls.Add(this.btnProcClearGarbage);
            this.splitContainer19.Panel1.Controls.Add(this.btnProcAssign);
            this.splitContainer19.Panel1.Controls.Add(this.chkProcAssignClubQty);
            // 
            // splitContainer19.Panel2
            // 
            this.splitContainer19.Panel2.Controls.Add(this.splitContainer20);
            this.splitContainer19.Size = new System.Drawing.Size(1268, 627);
            this.splitContainer19.SplitterDistance = 60;
            this.splitContainer19.TabIndex = 14;
            // 
            // ChkProcAssignShowMinor
            // 
            this.ChkProcAssignShowMinor.AutoSize = true;
            this.ChkProcAssignShowMinor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ChkProcAssignShowMinor.Location = new System.Drawing.Point(511, 22);
            this.ChkProcAssignShowMinor.Name = "ChkProcAssignShowMinor";
            this.ChkProcAssignShowMinor.Size = new System.Drawing.Size(92, 19);
            this.ChkProcAssignShowMinor.TabIndex = 240;
            this.ChkProcAssignShowMinor.Text = "Show Minor";
            this.ChkProcAssignShowMinor.UseVisualStyleBackColor = true;
            // 
            // btnProcAssignDelAll
            // 
            this.btnProcAssignDelAll.Location = new System.Drawing.Point(1000, 19);
            this.btnProcAssignDelAll.Name = "btnProcAssignDelAll";
            this.btnProcAssignDelAll.Size = new System.Drawing.Size(125, 23);
            this.btnProcAssignDelAll.TabIndex = 239;
            this.btnProcAssignDelAll.Text = "DeleteAll";
            this.btnProcAssignDelAll.UseVisualStyleBackColor = true;
            this.btnProcAssignDelAll.Click += new System.EventHandler(this.btnProcAssignDelAll_Click);
            // 
            // btnProAssignRead
            // 
            this.btnProAssignRead.Location = new System.Drawing.Point(869, 19);
            this.btnProAssignRead.Name = "btnProAssignRead";
            this.btnProAssignRead.Size = new System.Drawing.Size(125, 23);
            this.btnProAssignRead.TabIndex = 238;
            this.btnProAssignRead.Text = "Read";
            this.btnProAssignRead.UseVisualStyleBackColor = true;
            this.btnProAssignRead.Click += new System.EventHandler(this.btnProAssignRead_Click);
            // 
            // btnProAssignWrite
            // 
            this.btnProAssignWrite.Location = new System.Drawing.Point(738, 19);
            this.btnProAssignWrite.Name = "btnProAssignWrite";
            this.btnProAssignWrite.Size = new System.Drawing.Size(125, 23);
            this.btnProAssignWrite.TabIndex = 237;
            this.btnProAssignWrite.Text = "Write";
            this.btnProAssignWrite.UseVisualStyleBackColor = true;
            this.btnProAssignWrite.Click += new System.EventHandler(this.btnProAssignWrite_Click);
            // 
            // btnProcAssignCreateSheets
            // 
            this.btnProcAssignCreateSheets.Location = new System.Drawing.Point(277, 19);
            this.btnProcAssignCreateSheets.Name = "btnProcAssignCreateSheets";
            this.btnProcAssignCreateSheets.Size = new System.Drawing.Size(125, 23);
            this.btnProcAssignCreateSheets.TabIndex = 236;
            this.btnProcAssignCreateSheets.Text = "Create Sheets";
            this.btnProcAssignCreateSheets.UseVisualStyleBackColor = true;
            this.btnProcAssignCreateSheets.Click += new System.EventHandler(this.btnProcAssignCreateSheets_Click);
            // 
            // rbtProcAssignAll
            // 
            this.rbtProcAssignAll.AutoSize = true;
            this.rbtProcAssignAll.Location = new System.Drawing.Point(193, 22);
            this.rbtProcAssignAll.Name = "rbtProcAssignAll";
            this.rbtProcAssignAll.Size = new System.Drawing.Size(36, 17);
            this.rbtProcAssignAll.TabIndex = 235;
            this.rbtProcAssignAll.Text = "All";
            this.rbtProcAssignAll.UseVisualStyleBackColor = true;
            this.rbtProcAssignAll.CheckedChanged += new System.EventHandler(this.rbtProcAssignAll_CheckedChanged);
            // 
            // rbtProcAssignProject
            // 
            this.rbtProcAssignProject.AutoSize = true;
            this.rbtProcAssignProject.Checked = true;
            this.rbtProcAssignProject.Location = new System.Drawing.Point(53, 22);
            this.rbtProcAssignProject.Name = "rbtProcAssignProject";
            this.rbtProcAssignProject.Size = new System.Drawing.Size(58, 17);
            this.rbtProcAssignProject.TabIndex = 233;
            this.rbtProcAssignProject.TabStop = true;
            this.rbtProcAssignProject.Text = "Project";
            this.rbtProcAssignProject.UseVisualStyleBackColor = true;
            this.rbtProcAssignProject.CheckedChanged += new System.EventHandler(this.rbtProcAssignProject_CheckedChanged);
            // 
            // rbtProcAssignDirect
            // 
            this.rbtProcAssignDirect.AutoSize = true;
            this.rbtProcAssignDirect.Location = new System.Drawing.Point(127, 22);
            this.rbtProcAssignDirect.Name = "rbtProcAssignDirect";
            this.rbtProcAssignDirect.Size = new System.Drawing.Size(53, 17);
            this.rbtProcAssignDirect.TabIndex = 234;
            this.rbtProcAssignDirect.Text = "Direct";
            this.rbtProcAssignDirect.UseVisualStyleBackColor = true;
            this.rbtProcAssignDirect.CheckedChanged += new System.EventHandler(this.rbtProcAssignDirect_CheckedChanged);
            // 
            // btnProcClearGarbage
            // 
            this.btnProcClearGarbage.Location = new System.Drawing.Point(1131, 19);
            this.btnProcClearGarbage.Name = "btnProcClearGarbage";
            this.btnProcClearGarbage.Size = new System.Drawing.Size(125, 23);
            this.btnProcClearGarbage.TabIndex = 229;
            this.btnProcClearGarbage.Text = "Clear Garbage";
            this.btnProcClearGarbage.UseVisualStyleBackColor = true;
            // 
            // btnProcAssign
            // 
            this.btnProcAssign.Location = new System.Drawing.Point(607, 19);
            this.btnProcAssign.Name = "btnProcAssign";
            this.btnProcAssign.Size = new System.Drawing.Size(125, 23);
            this.btnProcAssign.TabIndex = 228;
            this.btnProcAssign.Text = "Assign Processors";
            this.btnProcAssign.UseVisualStyleBackColor = true;
            this.btnProcAssign.Click += new System.EventHandler(this.btnProcAssign_Click);
            // 
            // chkProcAssignClubQty
            // 
            this.chkProcAssignClubQty.AutoSize = true;
            this.chkProcAssignClubQty.Checked = true;
            this.chkProcAssignClubQty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProcAssignClubQty.Location = new System.Drawing.Point(408, 23);
            this.chkProcAssignClubQty.Name = "chkProcAssignClubQty";
            this.chkProcAssignClubQty.Size = new System.Drawing.Size(97, 17);
            this.chkProcAssignClubQty.TabIndex = 227;
            this.chkProcAssignClubQty.Text = "Club Quantities";
            this.chkProcAssignClubQty.UseVisualStyleBackColor = true;
            this.chkProcAssignClubQty.CheckedChanged += new System.EventHandler(this.chkProcAssignClubQty_CheckedChanged);
            // 
            // splitContainer20
            // 
            this.splitContainer20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer20.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer20.IsSplitterFixed = true;
            this.splitContainer20.Location = new System.Drawing.Point(0, 0);
            this.splitContainer20.Name = "splitContainer20";
            // 
            // splitContainer20.Panel1
            // 
            this.splitContainer20.Panel1.Controls.Add(this.TVProcAssignMonths);
            this.splitContainer20.Panel1.Controls.Add(this.label18);
            // 
            // splitContainer20.Panel2
            // 
            this.splitContainer20.Panel2.Controls.Add(this.splitContainer21);
            this.splitContainer20.Size = new System.Drawing.Size(1268, 563);
            this.splitContainer20.SplitterDistance = 99;
            this.splitContainer20.TabIndex = 12;
            // 
            // TVProcAssignMonths
            // 
            this.TVProcAssignMonths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProcAssignMonths.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProcAssignMonths.HideSelection = false;
            this.TVProcAssignMonths.Location = new System.Drawing.Point(0, 28);
            this.TVProcAssignMonths.Name = "TVProcAssignMonths";
            this.TVProcAssignMonths.Size = new System.Drawing.Size(97, 533);
            this.TVProcAssignMonths.TabIndex = 2;
            this.TVProcAssignMonths.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProcAssignMonths.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProcAssignMonths_AfterSelect);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Padding = new System.Windows.Forms.Padding(5);
            this.label18.Size = new System.Drawing.Size(97, 28);
            this.label18.TabIndex = 12;
            this.label18.Text = "Months";
            // 
            // splitContainer21
            // 
            this.splitContainer21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer21.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer21.IsSplitterFixed = true;
            this.splitContainer21.Location = new System.Drawing.Point(0, 0);
            this.splitContainer21.Name = "splitContainer21";
            // 
            // splitContainer21.Panel1
            // 
            this.splitContainer21.Panel1.Controls.Add(this.TVProcAssignRes);
            this.splitContainer21.Panel1.Controls.Add(this.label14);
            // 
            // splitContainer21.Panel2
            // 
            this.splitContainer21.Panel2.Controls.Add(this.SpScProcAssign);
            this.splitContainer21.Size = new System.Drawing.Size(1165, 563);
            this.splitContainer21.SplitterDistance = 387;
            this.splitContainer21.TabIndex = 0;
            // 
            // TVProcAssignRes
            // 
            this.TVProcAssignRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProcAssignRes.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProcAssignRes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVProcAssignRes.FullRowSelect = true;
            this.TVProcAssignRes.HideSelection = false;
            this.TVProcAssignRes.Location = new System.Drawing.Point(0, 28);
            this.TVProcAssignRes.Name = "TVProcAssignRes";
            this.TVProcAssignRes.Size = new System.Drawing.Size(385, 533);
            this.TVProcAssignRes.TabIndex = 38;
            this.TVProcAssignRes.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProcAssignRes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProcAssignRes_AfterSelect);
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Padding = new System.Windows.Forms.Padding(5);
            this.label14.Size = new System.Drawing.Size(385, 28);
            this.label14.TabIndex = 37;
            this.label14.Text = "Resources";
            // 
            // SpScProcAssign
            // 
            this.SpScProcAssign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpScProcAssign.Location = new System.Drawing.Point(0, 0);
            this.SpScProcAssign.Name = "SpScProcAssign";
            this.SpScProcAssign.Size = new System.Drawing.Size(772, 561);
            this.SpScProcAssign.TabIndex = 11;
            this.SpScProcAssign.Text = "spreadsheetControl1";
            this.SpScProcAssign.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpScProcAssign_PopupMenuShowing);
            this.SpScProcAssign.CellBeginEdit += new DevExpress.XtraSpreadsheet.CellBeginEditEventHandler(this.SpScProc_CellBeginEdit);
            this.SpScProcAssign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpScProc_KeyDown);
            this.SpScProcAssign.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SpScProc_MouseDoubleClick);
            // 
            // tabProcCalender
            // 
            this.tabProcCalender.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabProcCalender.Controls.Add(this.splitContainer22);
            this.tabProcCalender.Location = new System.Drawing.Point(4, 22);
            this.tabProcCalender.Name = "tabProcCalender";
            this.tabProcCalender.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcCalender.Size = new System.Drawing.Size(1276, 635);
            this.tabProcCalender.TabIndex = 19;
            this.tabProcCalender.Text = "Proc-Calender";
            this.tabProcCalender.UseVisualStyleBackColor = true;
            // 
            // splitContainer22
            // 
            this.splitContainer22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer22.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer22.IsSplitterFixed = true;
            this.splitContainer22.Location = new System.Drawing.Point(3, 3);
            this.splitContainer22.Name = "splitContainer22";
            this.splitContainer22.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer22.Panel2
            // 
            this.splitContainer22.Panel2.Controls.Add(this.splitContainer23);
            this.splitContainer22.Size = new System.Drawing.Size(1268, 627);
            this.splitContainer22.SplitterDistance = 60;
            this.splitContainer22.TabIndex = 15;
            // 
            // splitContainer23
            // 
            this.splitContainer23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer23.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer23.IsSplitterFixed = true;
            this.splitContainer23.Location = new System.Drawing.Point(0, 0);
            this.splitContainer23.Name = "splitContainer23";
            // 
            // splitContainer23.Panel1
            // 
            this.splitContainer23.Panel1.Controls.Add(this.TVProcCalMonths);
            this.splitContainer23.Panel1.Controls.Add(this.label15);
            // 
            // splitContainer23.Panel2
            // 
            this.splitContainer23.Panel2.Controls.Add(this.splitContainer24);
            this.splitContainer23.Size = new System.Drawing.Size(1268, 563);
            this.splitContainer23.SplitterDistance = 99;
            this.splitContainer23.TabIndex = 12;
            // 
            // TVProcCalMonths
            // 
            this.TVProcCalMonths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProcCalMonths.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProcCalMonths.HideSelection = false;
            this.TVProcCalMonths.Location = new System.Drawing.Point(0, 28);
            this.TVProcCalMonths.Name = "TVProcCalMonths";
            this.TVProcCalMonths.Size = new System.Drawing.Size(97, 533);
            this.TVProcCalMonths.TabIndex = 2;
            this.TVProcCalMonths.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProcCalMonths.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProcCalMonths_AfterSelect);
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Dock = System.Windows.Forms.DockStyle.Top;
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Padding = new System.Windows.Forms.Padding(5);
            this.label15.Size = new System.Drawing.Size(97, 28);
            this.label15.TabIndex = 12;
            this.label15.Text = "Months";
            // 
            // splitContainer24
            // 
            this.splitContainer24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer24.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer24.IsSplitterFixed = true;
            this.splitContainer24.Location = new System.Drawing.Point(0, 0);
            this.splitContainer24.Name = "splitContainer24";
            // 
            // splitContainer24.Panel1
            // 
            this.splitContainer24.Panel1.Controls.Add(this.TVProcCalProcessor);
            this.splitContainer24.Panel1.Controls.Add(this.label17);
            // 
            // splitContainer24.Panel2
            // 
            this.splitContainer24.Panel2.Controls.Add(this.SpScProcCal);
            this.splitContainer24.Size = new System.Drawing.Size(1165, 563);
            this.splitContainer24.SplitterDistance = 387;
            this.splitContainer24.TabIndex = 0;
            // 
            // TVProcCalProcessor
            // 
            this.TVProcCalProcessor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProcCalProcessor.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProcCalProcessor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVProcCalProcessor.FullRowSelect = true;
            this.TVProcCalProcessor.HideSelection = false;
            this.TVProcCalProcessor.Location = new System.Drawing.Point(0, 28);
            this.TVProcCalProcessor.Name = "TVProcCalProcessor";
            this.TVProcCalProcessor.Size = new System.Drawing.Size(385, 533);
            this.TVProcCalProcessor.TabIndex = 38;
            this.TVProcCalProcessor.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProcCalProcessor.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProcCalProcessor_AfterSelect);
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Padding = new System.Windows.Forms.Padding(5);
            this.label17.Size = new System.Drawing.Size(385, 28);
            this.label17.TabIndex = 37;
            this.label17.Text = "Processors";
            // 
            // SpScProcCal
            // 
            this.SpScProcCal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpScProcCal.Location = new System.Drawing.Point(0, 0);
            this.SpScProcCal.Name = "SpScProcCal";
            this.SpScProcCal.Size = new System.Drawing.Size(772, 561);
            this.SpScProcCal.TabIndex = 11;
            this.SpScProcCal.Text = "spreadsheetControl1";
            this.SpScProcCal.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpScProcCal_PopupMenuShowing);
            // 
            // tabProcBudget
            // 
            this.tabProcBudget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabProcBudget.Controls.Add(this.splitContainer31);
            this.tabProcBudget.Location = new System.Drawing.Point(4, 22);
            this.tabProcBudget.Name = "tabProcBudget";
            this.tabProcBudget.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcBudget.Size = new System.Drawing.Size(1276, 635);
            this.tabProcBudget.TabIndex = 20;
            this.tabProcBudget.Text = "Processor Budget";
            this.tabProcBudget.UseVisualStyleBackColor = true;
            // 
            // splitContainer31
            // 
            this.splitContainer31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer31.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer31.IsSplitterFixed = true;
            this.splitContainer31.Location = new System.Drawing.Point(3, 3);
            this.splitContainer31.Name = "splitContainer31";
            this.splitContainer31.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer31.Panel2
            // 
            this.splitContainer31.Panel2.Controls.Add(this.splitContainer32);
            this.splitContainer31.Size = new System.Drawing.Size(1268, 627);
            this.splitContainer31.SplitterDistance = 60;
            this.splitContainer31.TabIndex = 16;
            // 
            // splitContainer32
            // 
            this.splitContainer32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer32.IsSplitterFixed = true;
            this.splitContainer32.Location = new System.Drawing.Point(0, 0);
            this.splitContainer32.Name = "splitContainer32";
            // 
            // splitContainer32.Panel1
            // 
            this.splitContainer32.Panel1.Controls.Add(this.TVProcBudMonths);
            this.splitContainer32.Panel1.Controls.Add(this.label19);
            // 
            // splitContainer32.Panel2
            // 
            this.splitContainer32.Panel2.Controls.Add(this.splitContainer33);
            this.splitContainer32.Size = new System.Drawing.Size(1268, 563);
            this.splitContainer32.SplitterDistance = 98;
            this.splitContainer32.TabIndex = 12;
            // 
            // TVProcBudMonths
            // 
            this.TVProcBudMonths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProcBudMonths.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProcBudMonths.HideSelection = false;
            this.TVProcBudMonths.Location = new System.Drawing.Point(0, 28);
            this.TVProcBudMonths.Name = "TVProcBudMonths";
            this.TVProcBudMonths.Size = new System.Drawing.Size(96, 533);
            this.TVProcBudMonths.TabIndex = 2;
            this.TVProcBudMonths.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProcBudMonths.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProcBudMonths_AfterSelect);
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Padding = new System.Windows.Forms.Padding(5);
            this.label19.Size = new System.Drawing.Size(96, 28);
            this.label19.TabIndex = 12;
            this.label19.Text = "Months";
            // 
            // splitContainer33
            // 
            this.splitContainer33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer33.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer33.IsSplitterFixed = true;
            this.splitContainer33.Location = new System.Drawing.Point(0, 0);
            this.splitContainer33.Name = "splitContainer33";
            // 
            // splitContainer33.Panel1
            // 
            this.splitContainer33.Panel1.Controls.Add(this.TVProcBudProcessors);
            this.splitContainer33.Panel1.Controls.Add(this.label20);
            // 
            // splitContainer33.Panel2
            // 
            this.splitContainer33.Panel2.Controls.Add(this.SPSCProcBud);
            this.splitContainer33.Size = new System.Drawing.Size(1166, 563);
            this.splitContainer33.SplitterDistance = 386;
            this.splitContainer33.TabIndex = 0;
            // 
            // TVProcBudProcessors
            // 
            this.TVProcBudProcessors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProcBudProcessors.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProcBudProcessors.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVProcBudProcessors.FullRowSelect = true;
            this.TVProcBudProcessors.HideSelection = false;
            this.TVProcBudProcessors.Location = new System.Drawing.Point(0, 28);
            this.TVProcBudProcessors.Name = "TVProcBudProcessors";
            this.TVProcBudProcessors.Size = new System.Drawing.Size(384, 533);
            this.TVProcBudProcessors.TabIndex = 38;
            this.TVProcBudProcessors.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProcBudProcessors.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProcBudProcessors_AfterSelect);
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Dock = System.Windows.Forms.DockStyle.Top;
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label20.Location = new System.Drawing.Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Padding = new System.Windows.Forms.Padding(5);
            this.label20.Size = new System.Drawing.Size(384, 28);
            this.label20.TabIndex = 37;
            this.label20.Text = "Processors";
            // 
            // SPSCProcBud
            // 
            this.SPSCProcBud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCProcBud.Location = new System.Drawing.Point(0, 0);
            this.SPSCProcBud.Name = "SPSCProcBud";
            this.SPSCProcBud.Size = new System.Drawing.Size(774, 561);
            this.SPSCProcBud.TabIndex = 11;
            this.SPSCProcBud.Text = "spreadsheetControl1";
            this.SPSCProcBud.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCProcBud_PopupMenuShowing);
            // 
            // tabProcPer
            // 
            this.tabProcPer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabProcPer.Controls.Add(this.splitContainer34);
            this.tabProcPer.Location = new System.Drawing.Point(4, 22);
            this.tabProcPer.Name = "tabProcPer";
            this.tabProcPer.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcPer.Size = new System.Drawing.Size(1276, 635);
            this.tabProcPer.TabIndex = 21;
            this.tabProcPer.Text = "Processor Performance";
            this.tabProcPer.UseVisualStyleBackColor = true;
            // 
            // splitContainer34
            // 
            this.splitContainer34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer34.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer34.IsSplitterFixed = true;
            this.splitContainer34.Location = new System.Drawing.Point(3, 3);
            this.splitContainer34.Name = "splitContainer34";
            this.splitContainer34.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer34.Panel1
            // 
            this.splitContainer34.Panel1.Controls.Add(this.rbtProPerTL);
            this.splitContainer34.Panel1.Controls.Add(this.rbtProPerSpSh);
            // 
            // splitContainer34.Panel2
            // 
            this.splitContainer34.Panel2.Controls.Add(this.splitContainer35);
            this.splitContainer34.Size = new System.Drawing.Size(1268, 627);
            this.splitContainer34.SplitterDistance = 60;
            this.splitContainer34.TabIndex = 17;
            // 
            // rbtProPerTL
            // 
            this.rbtProPerTL.AutoSize = true;
            this.rbtProPerTL.Checked = true;
            this.rbtProPerTL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rbtProPerTL.Location = new System.Drawing.Point(639, 20);
            this.rbtProPerTL.Name = "rbtProPerTL";
            this.rbtProPerTL.Size = new System.Drawing.Size(69, 19);
            this.rbtProPerTL.TabIndex = 99;
            this.rbtProPerTL.TabStop = true;
            this.rbtProPerTL.Text = "TreeList";
            this.rbtProPerTL.UseVisualStyleBackColor = true;
            this.rbtProPerTL.CheckedChanged += new System.EventHandler(this.rbtProPerTL_CheckedChanged);
            // 
            // rbtProPerSpSh
            // 
            this.rbtProPerSpSh.AutoSize = true;
            this.rbtProPerSpSh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rbtProPerSpSh.Location = new System.Drawing.Point(530, 20);
            this.rbtProPerSpSh.Name = "rbtProPerSpSh";
            this.rbtProPerSpSh.Size = new System.Drawing.Size(100, 19);
            this.rbtProPerSpSh.TabIndex = 98;
            this.rbtProPerSpSh.Text = "Spread Sheet";
            this.rbtProPerSpSh.UseVisualStyleBackColor = true;
            this.rbtProPerSpSh.CheckedChanged += new System.EventHandler(this.rbtProPerSpSh_CheckedChanged);
            // 
            // splitContainer35
            // 
            this.splitContainer35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer35.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer35.IsSplitterFixed = true;
            this.splitContainer35.Location = new System.Drawing.Point(0, 0);
            this.splitContainer35.Name = "splitContainer35";
            // 
            // splitContainer35.Panel1
            // 
            this.splitContainer35.Panel1.Controls.Add(this.TVProcPerMonths);
            this.splitContainer35.Panel1.Controls.Add(this.label21);
            // 
            // splitContainer35.Panel2
            // 
            this.splitContainer35.Panel2.Controls.Add(this.splitContainer36);
            this.splitContainer35.Size = new System.Drawing.Size(1268, 563);
            this.splitContainer35.SplitterDistance = 98;
            this.splitContainer35.TabIndex = 12;
            // 
            // TVProcPerMonths
            // 
            this.TVProcPerMonths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProcPerMonths.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProcPerMonths.HideSelection = false;
            this.TVProcPerMonths.Location = new System.Drawing.Point(0, 28);
            this.TVProcPerMonths.Name = "TVProcPerMonths";
            this.TVProcPerMonths.Size = new System.Drawing.Size(96, 533);
            this.TVProcPerMonths.TabIndex = 2;
            this.TVProcPerMonths.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProcPerMonths.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProcPerMonths_AfterSelect);
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Dock = System.Windows.Forms.DockStyle.Top;
            this.label21.Location = new System.Drawing.Point(0, 0);
            this.label21.Name = "label21";
            this.label21.Padding = new System.Windows.Forms.Padding(5);
            this.label21.Size = new System.Drawing.Size(96, 28);
            this.label21.TabIndex = 12;
            this.label21.Text = "Months";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer36
            // 
            this.splitContainer36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer36.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer36.IsSplitterFixed = true;
            this.splitContainer36.Location = new System.Drawing.Point(0, 0);
            this.splitContainer36.Name = "splitContainer36";
            // 
            // splitContainer36.Panel1
            // 
            this.splitContainer36.Panel1.Controls.Add(this.TVProPerProcessors);
            this.splitContainer36.Panel1.Controls.Add(this.label22);
            // 
            // splitContainer36.Panel2
            // 
            this.splitContainer36.Panel2.Controls.Add(this.TLProcPerformance);
            this.splitContainer36.Panel2.Controls.Add(this.SpScProcPer);
            this.splitContainer36.Size = new System.Drawing.Size(1166, 563);
            this.splitContainer36.SplitterDistance = 385;
            this.splitContainer36.TabIndex = 0;
            // 
            // TVProPerProcessors
            // 
            this.TVProPerProcessors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProPerProcessors.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProPerProcessors.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVProPerProcessors.FullRowSelect = true;
            this.TVProPerProcessors.HideSelection = false;
            this.TVProPerProcessors.Location = new System.Drawing.Point(0, 28);
            this.TVProPerProcessors.Name = "TVProPerProcessors";
            this.TVProPerProcessors.Size = new System.Drawing.Size(383, 533);
            this.TVProPerProcessors.TabIndex = 40;
            this.TVProPerProcessors.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProPerProcessors.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProPerProcessors_AfterSelect);
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Dock = System.Windows.Forms.DockStyle.Top;
            this.label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Name = "label22";
            this.label22.Padding = new System.Windows.Forms.Padding(5);
            this.label22.Size = new System.Drawing.Size(383, 28);
            this.label22.TabIndex = 39;
            this.label22.Text = "Processors";
            // 
            // TLProcPerformance
            // 
            this.TLProcPerformance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLProcPerformance.Location = new System.Drawing.Point(0, 0);
            this.TLProcPerformance.Name = "TLProcPerformance";
            this.TLProcPerformance.Size = new System.Drawing.Size(775, 561);
            this.TLProcPerformance.TabIndex = 0;
            // 
            // SpScProcPer
            // 
            this.SpScProcPer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpScProcPer.Location = new System.Drawing.Point(0, 0);
            this.SpScProcPer.Name = "SpScProcPer";
            this.SpScProcPer.Size = new System.Drawing.Size(775, 561);
            this.SpScProcPer.TabIndex = 11;
            this.SpScProcPer.Text = "spreadsheetControl1";
            this.SpScProcPer.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpScProcPer_PopupMenuShowing);
            // 
            // frmProcessorAssign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1284, 661);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProcessorAssign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Monthly Planning";
            this.Load += new System.EventHandler(this.frmPlanningPercent_Load);
            this.TC.ResumeLayout(false);
            this.tabProcAssign.ResumeLayout(false);
            this.splitContainer19.Panel1.ResumeLayout(false);
            this.splitContainer19.Panel1.PerformLayout();
            this.splitContainer19.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer19).EndInit();
            this.splitContainer19.ResumeLayout(false);
            this.splitContainer20.Panel1.ResumeLayout(false);
            this.splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer20).EndInit();
            this.splitContainer20.ResumeLayout(false);
            this.splitContainer21.Panel1.ResumeLayout(false);
            this.splitContainer21.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer21).EndInit();
            this.splitContainer21.ResumeLayout(false);
            this.tabProcCalender.ResumeLayout(false);
            this.splitContainer22.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer22).EndInit();
            this.splitContainer22.ResumeLayout(false);
            this.splitContainer23.Panel1.ResumeLayout(false);
            this.splitContainer23.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer23).EndInit();
            this.splitContainer23.ResumeLayout(false);
            this.splitContainer24.Panel1.ResumeLayout(false);
            this.splitContainer24.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer24).EndInit();
            this.splitContainer24.ResumeLayout(false);
            this.tabProcBudget.ResumeLayout(false);
            this.splitContainer31.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer31).EndInit();
            this.splitContainer31.ResumeLayout(false);
            this.splitContainer32.Panel1.ResumeLayout(false);
            this.splitContainer32.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer32).EndInit();
            this.splitContainer32.ResumeLayout(false);
            this.splitContainer33.Panel1.ResumeLayout(false);
            this.splitContainer33.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer33).EndInit();
            this.splitContainer33.ResumeLayout(false);
            this.tabProcPer.ResumeLayout(false);
            this.splitContainer34.Panel1.ResumeLayout(false);
            this.splitContainer34.Panel1.PerformLayout();
            this.splitContainer34.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer34).EndInit();
            this.splitContainer34.ResumeLayout(false);
            this.splitContainer35.Panel1.ResumeLayout(false);
            this.splitContainer35.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer35).EndInit();
            this.splitContainer35.ResumeLayout(false);
            this.splitContainer36.Panel1.ResumeLayout(false);
            this.splitContainer36.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer36).EndInit();
            this.splitContainer36.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TLProcPerformance)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
