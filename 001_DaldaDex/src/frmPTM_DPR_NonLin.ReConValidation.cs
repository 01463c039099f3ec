/*
 * Drives several tabs of a non-linear progress-report form: a work-complete sheet, reconciliation
 * of one work front for a chosen month, a structure/work-front/item tree, cleanup of invalid task
 * rows, and day stepping for user data. TC_SelectedIndexChanged fills each tab's trees, labels and
 * dates when the tab is shown. Tree selections then clear and refill sheets, and buttons act on
 * the current selection. The handlers share the form fields mMonth, mDate1 and mDate2 and the
 * current phase and work-front IDs in gCur. Database work opens one SqlConnection per click,
 * passes it down to helpers and closes it in a finally block, while most handlers catch and ignore
 * exceptions so a failure simply leaves the screen as it was.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmPTM_DPR_NonLin : Form
    {
        #region **** Work Complete ****

        /// <summary>
        /// Writes the work-complete sheet to the data folder and opens it in the program associated
        /// with .xls.
        /// </summary>
        public void SpSCWC_Click(Object sender, EventArgs e)
        {
            try
            {
                // If no month node is selected this throws and the catch skips the save entirely.
                string xMonth = TVWCMonth.SelectedNode.Name;
                // The stamp runs from year to second (14 digits), so saves made in different
                // seconds get separate files, while two saves in the same second share one name.
                string xFileName = GVar.Path.DataFile + "WorkComplete--" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SPSCWC.Document.SaveDocument(xFileName);
                // UseShellExecute must be true for Process.Start to open a document through its
                // file association rather than try to run it as an executable.
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch { }
        }

        #endregion

        #region **** ReConnection ****

        /// <summary>
        /// Runs reconciliation for the work front picked in TVReConnItem over the month picked in
        /// TVReConnMonth, then fills SpShReConn with the result. It expects an already opened
        /// DBConn from the caller and returns false on any failed check or exception, so callers
        /// can stop before later steps.
        /// </summary>
        private Boolean xCallReCon(SqlConnection DBConn)
        {

            try
            {
                Phase xPh = new Phase();
                // An unknown current phase returns false without a message.
                if (!Phases.xGetByID(gCur.PhID2, out xPh)) { return false; }
                if (TVReConnMonth.SelectedNode == null) { MessageBox.Show("InValid Month"); return false; }
                string xMonth = TVReConnMonth.SelectedNode.Name;
                string xWFID9 = "";
                // Level 0 nodes are group headers, so only a work-front node (level 1) or an item
                // node under it (level 2) is accepted.
                if (TVReConnItem.SelectedNode == null || TVReConnItem.SelectedNode.Level == 0) { MessageBox.Show("Select WF-Item"); return false; }
                // For an item node the parent's Name is the work-front ID; a node at any deeper
                // level leaves xWFID9 empty and processing continues with it.
                if (TVReConnItem.SelectedNode.Level == 1) { xWFID9 = TVReConnItem.SelectedNode.Name; }
                else if (TVReConnItem.SelectedNode.Level == 2) { xWFID9 = TVReConnItem.SelectedNode.Parent.Name; }

                // All items of the work front are passed, so picking a single item node still
                // reconciles the whole work front.
                List<string> xLstItem = WFItems.GetListByWFID9(xWFID9).Select(p => p.ItemId).ToList();

                // Processing must run before the sheet is populated, because xPopWS_DPR_SW_NonLin
                // reads the result for this phase and work front.
                ReConciliation.xProcessDPR_MI_MWF_NonLin(DBConn, xPh.xID, xLstItem, new List<string> { xWFID9 }, xMonth);

                ReConciliation.xPopWS_DPR_SW_NonLin(SpShReConn.Document, xPh.xID, xWFID9);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Opens a fresh connection for one reconciliation run; the finally block restores the
        /// cursor and closes the connection even when Open itself throws. Messages come from
        /// xCallReCon, so its return value is not needed here.
        /// </summary>
        private void btnReConnSI_Click(object sender, EventArgs e)
        {

            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xCallReCon(DBConn);
            }
            catch { }
            finally
            {
                Cursor = Cursors.Default;
                DBConn.Close();
            }
        }

        /// <summary>
        /// Changing the month stores it in mMonth, which the tab-switch code later uses to reselect
        /// the same month.
        /// </summary>
        private void TVReConnMonth_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVReConnMonth.SelectedNode == null) { return; }
                mMonth = TVReConnMonth.SelectedNode.Name;
                // Clears old results so a sheet computed for the previous month is not shown under
                // the new one.
                SpShReConn.ActiveWorksheet.GetUsedRange().Clear();
                HighLiteReConTasks(TVReConnItem, mMonth);
            }
            catch { }
        }

        /// <summary>
        /// Colours the three-level item tree for one month: level 0 groups, level 1 work fronts
        /// whose Name is passed as the work-front key, level 2 items matched by Name against task
        /// item IDs. xMonth must parse as an integer and is compared with the first six characters
        /// of each task's xDateFrom, so it is expected in the same yyyyMM form.
        /// </summary>
        private void HighLiteReConTasks(TreeView TV, string xMonth)
        {

            try
            {
                int xxMonth = Convert.ToInt32(xMonth);
                // Collapsing first means that afterwards only groups containing a matching item
                // are left expanded.
                TV.CollapseAll();
                for (int i = 0; i < TV.Nodes.Count; i++)
                {
                    TreeNode xNode1 = TV.Nodes[i];
                    for (int j = 0; j < xNode1.Nodes.Count; j++)
                    {
                        TreeNode xNode2 = xNode1.Nodes[j];
                        // Tasks are read once per work-front node, keeping those whose xDateFrom
                        // month is the same as or before the selected month. A date shorter than
                        // six characters or not numeric throws here and the catch ends the whole
                        // pass.
                        List<string> xLstTasks = MultiTasks.DL_AllI_SWF(null, gCur.PhID2, xNode2.Name).
                                                 FindAll(p => Convert.ToInt32(p.xDateFrom.Substring(0, 6)) <= xxMonth).
                                                 Select(p => p.xItemID).ToList();
                        for (int k = 0; k < xNode2.Nodes.Count; k++)
                        {
                            TreeNode xNode3 = xNode2.Nodes[k];
                            // A matching item turns itself and its work-front node blue and opens
                            // its group; a non-matching item is set back to black.
                            if (xLstTasks.Contains(xNode3.Name))
                            {
                                xNode2.ForeColor = Color.Blue;
                                xNode3.ForeColor = Color.Blue;
                                if (xNode1.IsExpanded == false) { xNode1.Expand(); }
                            }
                            else
                            {
                                xNode3.ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds a Save File entry to the reconciliation sheet's context menu each time the menu
        /// opens.
        /// </summary>
        private void SpShReConn_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xSaveMenuItem = new SpreadsheetMenuItem("Save File", SpShReConn_ClickHandler);
                e.Menu.Items.Add(xSaveMenuItem);
            }
            catch { }
        }

        /// <summary>
        /// The file name depends only on the phase name, so repeated saves for one phase reuse the
        /// same path.
        /// </summary>
        public void SpShReConn_ClickHandler(Object sender, EventArgs e)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID2) + "-ReCon.xls";
                SpShReConn.Document.SaveDocument(xFileName);
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch { }
        }

        /// <summary>
        /// Builds a strip chart on top of a reconciliation run. The selection is checked before the
        /// connection opens, so a bad selection never touches the database.
        /// </summary>
        private void btnReConStripChartSISWF_Click(object sender, EventArgs e)
        {

            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                Phase xPh = new Phase();
                if (!Phases.xGetByID(gCur.PhID2, out xPh)) { return; }
                if (TVReConnMonth.SelectedNode == null) { MessageBox.Show("InValid Month"); return; }
                string xMonth = TVReConnMonth.SelectedNode.Name;

                if (TVReConnItem.SelectedNode == null || TVReConnItem.SelectedNode.Level == 0) { MessageBox.Show("InValid WF-Item"); return; }

                DBConn.Open();
                // xCallReCon repeats the checks, reruns processing and repopulates the sheet; the
                // chart is drawn only if that succeeds.
                if (!xCallReCon(DBConn)) { return; }

                // A level 1 node's own Name is the work-front ID; for a level 2 item node the
                // parent holds it, as in xCallReCon.
                string xWFID9 = TVReConnItem.SelectedNode.Name;
                if (TVReConnItem.SelectedNode.Level == 2) { xWFID9 = TVReConnItem.SelectedNode.Parent.Name; }
                WorkFront xWF = new WorkFront();
                if (!WorkFronts.xGetByID(xWFID9, out xWF)) { return; }
                // The chart is generated into the same document that xCallReCon has just filled.
                ReConciliation.xGen_StripChart_NonLin(SpShReConn.Document, xPh, xWF);
            }
            catch { }
            finally
            {
                Cursor = Cursors.Default;
                DBConn.Close();
            }
        }

        #endregion

        #region  **** Invalid WFItem ****

        /// <summary>
        /// Opens the phase picker; unless GVar.Misc.Cancel is set after it closes, lblInValidDPR
        /// shows the name of the phase now in gCur.PhID2 and the form is marked dirty.
        /// </summary>
        private void lblInValidDesQtyAchPh_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab xfrm = new frmListTVTab("Phase", "0");
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (GVar.Misc.Cancel) { return; }
                lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID2);
                GVar.Misc.IsDirty = true;
            }
            catch { }
        }

        /// <summary>
        /// Same steps as lblInValidDesQtyAchPh_Click, and it also writes lblInValidDPR.
        /// </summary>
        private void lblInValidDesQtyPlanPh_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab xfrm = new frmListTVTab("Phase", "0");
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (GVar.Misc.Cancel) { return; }
                lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID2);
                GVar.Misc.IsDirty = true;
            }
            catch { }
        }

        private void btnShowInValidDesQty_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds a Save File entry to the invalid-data sheet's context menu.
        /// </summary>
        private void SPSCInValidZeroDesQty_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xSaveMenuItem = new SpreadsheetMenuItem("Save File", SPSCInValidZeroDesQty_Click);
                e.Menu.Items.Add(xSaveMenuItem);
            }
            catch { }
        }

        /// <summary>
        /// Saves SPSCInValid under the current phase name with an "-InValidWFItem.xls" suffix and
        /// opens it.
        /// </summary>
        public void SPSCInValidZeroDesQty_Click(Object sender, EventArgs e)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID2) + "-InValidWFItem.xls";
                SPSCInValid.Document.SaveDocument(xFileName);
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch { }
        }

        #endregion

        #region  **** Str-WF-Item ****

        /// <summary>
        /// The selected node's Name is used as a structure-type code to filter the tree list.
        /// </summary>
        private void TVStrWFItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVStrWFItem.SelectedNode == null) { return; }
                string xSTType = TVStrWFItem.SelectedNode.Name;
                xPopTL(TLStrWFItem, xSTType);
            }
            catch { }
        }

        private void xSetControls()
        {
        }

        private void popLblWF()
        {
        }

        private void popLblItem()
        {
        }

        /// <summary>
        /// Rebuilds TL as a single-column tree of structure, linked work fronts and their item
        /// names for the current gCur.WFID3. The column is set up inside BeginUpdate/EndUpdate and
        /// nodes are added inside BeginUnboundLoad/EndUnboundLoad so the control redraws once per
        /// batch.
        /// </summary>
        private void xPopTL(TreeList TL, string xSTType)
        {
            try
            {
                TL.BeginUpdate();
                TL.Columns.Clear();
                TreeListColumn col1 = TL.Columns.Add();
                col1.Name = "StrWFItem";
                col1.Caption = "Str-WF-Item";
                col1.VisibleIndex = 0;
                col1.Width = 400;
                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();

                // A structure belongs to the type when the first three characters of its xId9
                // equal xSTType; an xId9 shorter than three characters throws and ends the load.
                List<Structure> lstST = Structures.GetList(gCur.WFID3).FindAll(p => p.xId9.Substring(0, 3) == xSTType);
                for (int i = 0; i < lstST.Count; i++)
                {
                    TreeListNode xNode_ST = TL.AppendNode(new object[] { lstST[i].xName }, null);

                    // Links are looked up per structure, then items per linked work front, so the
                    // lookups grow with the size of the tree.
                    List<STWF> lstWF = STWFs.xGetListByStID9(gCur.WFID3, lstST[i].xId9);
                    for (int j = 0; j < lstWF.Count; j++)
                    {
                        TreeListNode xNode_WF = TL.AppendNode(new object[] { WorkFronts.xGetNameFromID(lstWF[j].xWFID9) }, xNode_ST);
                        List<WFItem> lstItem = WFItems.GetListByWFID9(lstWF[j].xWFID9);
                        for (int k = 0; k < lstItem.Count; k++) { TL.AppendNode(new object[] { Resources.xGetNameFromID(lstItem[k].ItemId) }, xNode_WF); }

                    }
                }


                TL.EndUnboundLoad();
            }
            catch { }
        }

        /// <summary>
        /// Hands owner-drawing of tree nodes to a shared helper; errors while drawing are ignored.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {

            try { BCFunctions.TVDrawNode(sender, e); }
            catch { }
        }

        #endregion

        #region  **** Get Settings ****

        public void xGetReConSettings()
        {

        }

        #endregion

        #region *** BCMethods ****

        /// <summary>
        /// Fills the work-complete sheet for the selected work front and month; the work-front node
        /// must be below the root and a month must be chosen. It also stores that month in mMonth.
        /// </summary>
        private void PopWBWC()
        {

            try
            {
                if (TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level == 0) { return; }
                if (TVWCMonth.SelectedNode == null) { return; }
                mMonth = TVWCMonth.SelectedNode.Name;
                string xWFID9 = TVWCWF.SelectedNode.Name;
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, xWFID9, mMonth, false);
            }
            catch { }
        }

        /// <summary>
        /// Greys cells of a sheet row whose task does not fit the structure setup. If no
        /// structure/work-front link matches the task's work front, the work-front cell is greyed.
        /// Otherwise the item cell is greyed when the item is not among that linked work front's
        /// items. A column number of -1 skips the mark.
        /// </summary>
        private void Validate_Task(StyleCollection xStyles, Task xReadTask, Row xRow, int WFColNo, int ItemColNo)
        {
            try
            {
                string xSTID = xReadTask.xSTId;
                // Tasks with structure ID "-9999" are left unmarked.
                if (xSTID == "-9999") { return; }
                // The length check guards the three-character Substring below.
                if (xReadTask.xWFID9 == null || xReadTask.xWFID9.Length < 3) { return; }
                // Links match on the first three characters of the work-front ID only, and Find
                // takes the first match.
                STWF xSTWF = STWFs.xGetListByStID9(gCur.WFID3, xSTID).Find(p => p.xWFID9.Substring(0, 3) == xReadTask.xWFID9.Substring(0, 3));
                if (xSTWF == null) { if (WFColNo > -1) { xRow[WFColNo].Style = xStyles["BG_GRAY"]; } }
                else
                {
                    List<WFItem> lstWFItem = WFItems.GetListByWFID9(xSTWF.xWFID9);
                    List<string> lstItems = lstWFItem.Select(p => p.ItemId).ToList();
                    if (!lstItems.Contains(xReadTask.xItemID) && ItemColNo > -1) { xRow[ItemColNo].Style = xStyles["BG_GRAY"]; }
                }
            }
            catch { }

        }

        #endregion

        #region **** BCMethods Validate_XLDPR ****

        /// <summary>
        /// Checks each cell as a structure name under gCur.WFID3, colouring it RED if unknown and
        /// GREEN if found.
        /// </summary>
        private void ValidateCH(CellRange xRange, StyleCollection xStyles)
        {
            try
            {
                foreach (Cell cell in xRange)
                {
                    Structure xST = new Structure();
                    string xName = cell.Value.ToString();
                    if (!Structures.GetByName(gCur.WFID3, xName, out xST)) { cell.Style = xStyles["RED"]; continue; }
                    // Writes back the string form of the cell's value.
                    cell.Value = xName;
                    cell.Style = xStyles["GREEN"];
                }
            }
            catch { }
        }

        /// <summary>
        /// Colours each cell by resource lookup: RED when the name is unknown, BLUE when the
        /// resource ID starts with "1", GREEN otherwise.
        /// </summary>
        private void ValidateItem(CellRange xRange, StyleCollection xStyles)
        {
            try
            {
                foreach (Cell cell in xRange)
                {
                    Resource xItem = new Resource();
                    if (!Resources.xGetByName(cell.Value.ToString(), out xItem)) { cell.Style = xStyles["RED"]; continue; }
                    if (xItem.xID.Substring(0, 1) == "1") { cell.Style = xStyles["BLUE"]; continue; }
                    cell.Style = xStyles["GREEN"];
                }
            }
            catch { }
        }

        /// <summary>
        /// Colours each cell GREEN or RED depending only on whether a work front with that name
        /// exists.
        /// </summary>
        private void ValidateWF(CellRange xRange, StyleCollection xStyles)
        {
            try
            {
                foreach (Cell cell in xRange)
                {
                    if (!WorkFronts.NameExists(cell.Value.ToString())) { cell.Style = xStyles["RED"]; continue; }
                    cell.Style = xStyles["GREEN"];
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds one entry per column, in column order, from the first row of xRangeItem, so list
        /// index equals column number. An entry is valid and carries the resource ID only when the
        /// name resolves to an ID starting with "2". Any exception discards the partial list and
        /// returns an empty one.
        /// </summary>
        private List<V1V2V3> LoadLstItem(int xColRange, CellRange xRangeItem)
        {
            List<V1V2V3> lstItem = new List<V1V2V3>();

            try
            {
                for (int col = 0; col < xColRange; col++)
                {
                    Resource L1L2 = new Resource();
                    if (Resources.xGetByName(xRangeItem[0, col].Value.ToString(), out L1L2))
                    {
                        if (L1L2.xID.Substring(0, 1) == "2") { lstItem.Add(new V1V2V3(L1L2.xID, col, true)); }
                        else { lstItem.Add(new V1V2V3(col, false)); }
                    }
                    else { lstItem.Add(new V1V2V3(col, false)); }
                }
                return lstItem;
            }
            catch { return new List<V1V2V3>(); }
        }

        /// <summary>
        /// Builds one entry per row from column 0 (structure name) and column 1 (work-front name).
        /// An entry is valid only when the structure exists under gCur.WFID3 and the work front
        /// exists with an ID starting with "2". It then carries the first three ID characters and
        /// the structure name. An exception returns an empty list.
        /// </summary>
        private List<V1V2V3> LoadLstCHWF(int xRowRange, CellRange xRangeCHWF)
        {
            List<V1V2V3> lstCHWF = new List<V1V2V3>();

            try
            {
                for (int row = 0; row < xRowRange; row++)
                {
                    string StructName = xRangeCHWF[row, 0].Value.ToString();
                    string WFName = xRangeCHWF[row, 1].Value.ToString();
                    Structure S1L2 = new Structure();
                    WorkFront W1L2 = new WorkFront();
                    if (Structures.GetByName(gCur.WFID3, StructName, out S1L2))
                    {
                        if (WorkFronts.xGetByName(WFName, out W1L2))
                        {
                            if (W1L2.xID.Substring(0, 1) == "2") { lstCHWF.Add(new V1V2V3(W1L2.xID.Substring(0, 3), StructName, row, true)); }
                            else { lstCHWF.Add(new V1V2V3(row, false)); }
                        }
                        else { lstCHWF.Add(new V1V2V3(row, false)); }
                    }
                    else { lstCHWF.Add(new V1V2V3(row, false)); }
                }
                return lstCHWF;
            }
            catch { return new List<V1V2V3>(); }
        }

        /// <summary>
        /// Writes xValue into every selected cell of the work-complete sheet whose column index is
        /// above 1, so the first two columns are never changed.
        /// </summary>
        private void SetWC(string xValue)
        {

            try
            {
                SPSCWC.Document.BeginUpdate();
                List<CellRange> xActiveRange = SPSCWC.ActiveWorksheet.GetSelectedRanges().ToList();
                foreach (CellRange xElement in xActiveRange)
                {
                    foreach (Cell cell in xElement)
                    {
                        if (cell.ColumnIndex > 1) { cell.Value = xValue; }
                    }
                }
            }
            catch { }

            // EndUpdate sits outside the try so it still pairs with BeginUpdate when a cell write
            // throws.
            SPSCWC.Document.EndUpdate();
        }

        #endregion

        #region **** Get Settings ****

        /// <summary>
        /// Shows the phase name stored under the registry key "ZeroDesQtyAchPh", or the current
        /// phase's name when that value is empty.
        /// </summary>
        public void xGetShowInValidZeroDesQtySettings()
        {
            try
            {
                string xAchPh = Application.UserAppDataRegistry.GetValue("ZeroDesQtyAchPh", "").ToString();
                if (xAchPh != "") { lblInValidDPR.Text = Phases.xGetNameFromID(xAchPh); }
                else { lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID2); }
            }
            catch { }
        }

        #endregion

        #region **** Set Order : changes ****

        /// <summary>
        /// Sets the window title to the current phase, reloads item data and decides mShowDateTo.
        /// The flag stays true only when the phase details hold a "DateTo" column entry whose xID
        /// equals gCur.PhID2.
        /// </summary>
        private void xPopDefaultValForLoad()
        {
            try
            {
                this.Text = Phases.xGetNameFromID(gCur.PhID2);

                gCur.ReLoadItem();

                List<PhaseDetail> lst = PhaseDetails.xGetList(gCur.PhID2); mShowDateTo = true;

                if (lst.Find(p => p.xID == gCur.PhID2 && p.xColName == "DateTo") == null) { mShowDateTo = false; }

            }
            catch { }
        }

        #endregion

        #region **** Tab Control ****

        /// <summary>
        /// Prepares whichever tab became active. Only the DPR and APP12 tabs open the connection;
        /// closing a SqlConnection that was never opened does nothing, so the shared finally block
        /// serves every tab.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TC.SelectedTab == tabDPR)
                {
                    txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
                    DBConn.Open();
                    xPopSpShDay(DBConn, SpShDPR.Document, "DPR");
                }

                else if (TC.SelectedTab == tabApp12)
                {
                    txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
                    DBConn.Open();
                    xPopSpShDay(DBConn, SpShApp12.Document, "APP12");
                }

                else if (TC.SelectedTab == tabApp3)
                {
                    txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
                    Phases.PopCmb(cmbApp3NewPhase, "102", "2");
                    string xVal = Application.UserAppDataRegistry.GetValue("DPRAPP3NewPhase", "").ToString();
                    Phase xPH = new Phase();
                    if (Phases.xGetByID(xVal, out xPH)) { cmbApp3NewPhase.SelectedItem = new KeyValuePair<string, string>(xPH.xID, xPH.xName); }
                    // Reads the stored second date as yyyyMMdd, defaulting to today; if parsing
                    // fails TryParseExact sets mDate2 to DateTime.MinValue.
                    DateTime.TryParseExact(Application.UserAppDataRegistry.GetValue("DPRAPP3Date2", DateTime.Now.ToString("yyyyMMdd")).ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out mDate2);
                    txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
                }

                else if (TC.SelectedTab == tabWorkComplete)
                {
                    CalenderDays.xPopMonthsTV(TVWCMonth);
                    WorkCompletes.xHighliteTV(TVWCMonth, "2");
                    // Reselects the month last used, if the rebuilt month tree still has a node
                    // keyed by mMonth.
                    if (TVWCMonth.Nodes[mMonth] != null) { TVWCMonth.SelectedNode = TVWCMonth.Nodes[mMonth]; }
                    WorkFronts.xPopTV69(TVWCWF, "2");
                }

                else if (TC.SelectedTab == tabReCon)
                {
                    // The item tree is filled before the month tree, so the AfterSelect raised by
                    // reselecting the month below has item nodes to highlight.
                    WFItems.xPopTVWFItemBy3(TVReConnItem, "2");
                    CalenderDays.xPopMonthsTV(TVReConnMonth);
                    WorkCompletes.xHighliteTV(TVReConnMonth, "2");
                    SpShReConn.ActiveWorksheet.GetUsedRange().Clear();
                    // Setting SelectedNode raises TVReConnMonth_AfterSelect, which clears the
                    // sheet again and highlights items for that month.
                    if (TVReConnMonth.Nodes[mMonth] != null) { TVReConnMonth.SelectedNode = TVReConnMonth.Nodes[mMonth]; }
                }


                else if (TC.SelectedTab == tabInValData)
                {
                    lblInValidMonth.Text = "Month : " + mMonth;
                    xGetShowInValidZeroDesQtySettings();
                    // This overrides whatever xGetShowInValidZeroDesQtySettings just put in the
                    // label.
                    lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID2);
                    // Returning here skips the registry write below, so this tab's index is not
                    // stored; the finally block still runs.
                    return;
                }

                else if (TC.SelectedTab == tabStrWFItems)
                {
                    STTypes.xPopTV(TVStrWFItem);
                }
                else if (TC.SelectedTab == tabUserData)
                {
                    txtUserDataDate.Text = mDate1.ToString("dd.MM.yyyy");
                    PopUser1(TVUserData);
                }

                else if (TC.SelectedTab == tabImages)
                {
                    txtImagesDate.Text = mDate1.ToString("dd.MM.yyyy");
                    popTVImages();
                }

                // Stores the tab index under "TCNonLin" in the per-user application registry.
                Application.UserAppDataRegistry.SetValue("TCNonLin", TC.SelectedIndex);
            }
            catch { }

            finally
            {
                Cursor = Cursors.Default;
                DBConn.Close();
            }

        }

        #endregion

        #region **** User Data ****

        /// <summary>
        /// Adds a Save File entry to this sheet's context menu that saves SPSCRep.
        /// </summary>
        private void SPSCShowBy_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xSaveMenuItem = new SpreadsheetMenuItem("Save File", SPSCShowBy_ClickHandler);
                e.Menu.Items.Add(xSaveMenuItem);
            }
            catch { }
        }

        public void SPSCShowBy_ClickHandler(Object sender, EventArgs e)
        {
            try
            {
                // The stamp adds hundredths of a second ("ff"), so quick repeated saves rarely
                // share a name.
                string xFileName = GVar.Path.DataFile + "Report DPR" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SPSCRep.Document.SaveDocument(xFileName);
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch { }
        }

        /// <summary>
        /// Deletes the current phase's tasks whose IDs fill column A of the invalid-data sheet,
        /// after a typed confirmation. The connection is opened before the dialog and closed in
        /// finally whichever way the method exits.
        /// </summary>
        private void btnInValDel_Click(object sender, EventArgs e)
        {


            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                DBConn.Open();

                List<string> lstID = new List<string>();
                CellRange xRange = SPSCInValid.ActiveWorksheet.GetUsedRange();
                for (int row = xRange.TopRowIndex; row <= xRange.BottomRowIndex; row++)
                {
                    DevExpress.Spreadsheet.Row xRow = SPSCInValid.ActiveWorksheet.Rows[row];
                    int xID = 0;
                    // Only cells that parse as integers are collected, so header or blank rows are
                    // skipped.
                    if (int.TryParse(xRow[0].Value.ToString(), out xID)) { lstID.Add(xID.ToString()); }
                }

                string xCon = "Invalid Data Will Be Deleted , Do You Wish To Delete"; string xConf = "DeleteInValidDPR";
                frmPTMSel_Confirmation xfrmC = new frmPTMSel_Confirmation(xCon, out xConf);
                xfrmC.ShowDialog();
                xfrmC.Dispose();
                // The delete runs only when xConf equals GVar.PTM.Sel.Confirmation, ignoring case.
                if (xConf.ToLower() != GVar.PTM.Sel.Confirmation.ToLower()) { return; }

                Tasks.DeleteByLstID(DBConn, gCur.PhID2, lstID);

                // The sheet is cleared only after the delete call returns, so a failed delete
                // leaves the list visible.
                SPSCInValid.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch { }
            finally
            {
                {
                    DBConn.Close();
                    Cursor = Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Steps mDate1 back one day and clears the user-data sheet so it no longer shows the
        /// previous day.
        /// </summary>
        private void btnUserDataDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
                txtUserDataDate.Text = mDate1.ToString("dd.MM.yyyy");
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch { }
        }

        /// <summary>
        /// Steps mDate1 forward one day and clears the user-data sheet.
        /// </summary>
        private void btnUserDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
                txtUserDataDate.Text = mDate1.ToString("dd.MM.yyyy");
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch { }
        }

        private void txtUserDataDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // mCalCaller = 1 records that the calendar was opened from the user-data tab.
                mCalCaller = 1;
                mDate1 = xUserDataCalender.SelectionStart;
                xUserDataCalender.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Hides the calendar, takes its first selected day as mDate1 and clears the sheet for the
        /// new day.
        /// </summary>
        private void xUserDataCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xUserDataCalender.Visible = false;
                mDate1 = xUserDataCalender.SelectionStart;
                txtUserDataDate.Text = mDate1.ToString("dd.MM.yyyy");
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch { }
        }

        /// <summary>
        /// Any selection clears the sheet. A level 4 node is replaced by its parent, which raises
        /// AfterSelect again at level 3, so level 4 nodes cannot stay selected.
        /// </summary>
        private void TVUserData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
                if (TVUserData.SelectedNode.Level == 4) { TVUserData.SelectedNode = TVUserData.SelectedNode.Parent; }
            }
            catch { }
        }

        /// <summary>
        /// Adds a Save File entry wired to SpShUserData_ClickHandler to the user-data sheet's
        /// context menu.
        /// </summary>
        private void SpShUserData_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xSaveMenuItem = new SpreadsheetMenuItem("Save File", SpShUserData_ClickHandler);
                e.Menu.Items.Add(xSaveMenuItem);
            }
            catch { }
        }
        #endregion
    }
}
