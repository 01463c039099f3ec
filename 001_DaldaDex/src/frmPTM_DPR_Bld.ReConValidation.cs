/*
 * Drives several tabs of a daily-progress form: monthly reconciliation of work-front items,
 * deletion of invalid task rows, a structure/work-front/item tree, work-complete sheets, per-user
 * data and tab switching. The handlers share form state: gCur (current phase PhID3 and building
 * BldID3), the month key mMonth and the day mDate1. Changing tabs in TC_SelectedIndexChanged fills
 * the trees for that tab, and selecting nodes in those trees sets mMonth and recolours items. The
 * buttons open a SqlConnection, pass it to xCallReCon, and the results are written into DevExpress
 * spreadsheet documents. Context-menu "Save File" entries save a sheet under GVar.Path.DataFile
 * and open it with the shell.
 */
#region "Imports"
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using DevExpress.Spreadsheet;

#endregion

namespace DaldaDex
{
    public partial class frmPTM_DPR_Bld : Form
    {
        #region "DataBase"
        /// <summary>
        /// Checks the selections, runs reconciliation for one work front and fills SpShReConn,
        /// returning false on any failed check or exception. The caller must open DBConn first. The
        /// local mMonth hides the form field of the same name, so the field keeps its value.
        /// </summary>
        private bool xCallReCon(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                CQBClasses.Phase poP = new();
                // An unknown phase id returns false without showing a message.
                if (!Phases.xGetByID(gCur.PhID3, out poP))
                    return false;
                if (TVReConnMonth.SelectedNode == null)
                {
                    MessageBox.Show("InValid Month");
                    return false;
                }
                string mMonth = TVReConnMonth.SelectedNode.Name;
                string mWF = "";
                // Root nodes (level 0) carry no work front, so they are rejected before a work
                // front id is read.
                if (TVReConnItem.SelectedNode == null || TVReConnItem.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select WF-Item");
                    return false;
                }
                // A level-1 node is the work front itself, and a level-2 node is an item whose
                // parent is the work front.
                if (TVReConnItem.SelectedNode.Level == 1)
                    mWF = TVReConnItem.SelectedNode.Name;
                else if (TVReConnItem.SelectedNode.Level == 2)
                    mWF = TVReConnItem.SelectedNode.Parent.Name;
                // Every item of the chosen work front is reconciled, not only a selected level-2
                // item.
                List<string> mLItem = WFItems.GetListByWFID9(mWF).Select(p => p.ItemId).ToList();
                // Processing uses the open connection and runs before the worksheet is filled for
                // the same phase and work front.
                ReConciliation.xProcessDPR_MI_MWF_NonLin(DBConn, poP.xID, mLItem, new List<string>() { mWF }, mMonth);
                ReConciliation.xPopWS_DPR_SW_NonLin(SpShReConn.Document, poP.xID, mWF);
                return true;
            }
            catch (Exception Ex)
            {
                // The message is shown and false is returned so that callers such as the
                // strip-chart button stop.
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// The connection is created before the try so that the finally block can close it and
        /// restore the cursor even when Open throws. The result of xCallReCon is not used here.
        /// </summary>
        private void btnReConnSI_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection DBConn = new(CQBClasses.GVar.ConnString.CQPrj);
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
        #endregion

        #region "ReConiliation"
        /// <summary>
        /// Choosing a month stores it in the form field mMonth and clears the reconciliation sheet,
        /// so that results for another month are not left showing. It then recolours the item tree
        /// for the new month.
        /// </summary>
        private void TVReConnMonth_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVReConnMonth.SelectedNode == null) return;
                mMonth = TVReConnMonth.SelectedNode.Name;
                SpShReConn.ActiveWorksheet.GetUsedRange().Clear();
                HighLiteReConTasks(TVReConnItem, mMonth);
            }
            catch { }
        }
        /// <summary>
        /// Walks a three-level tree (root, work front, item). For each work front it keeps the item
        /// ids of tasks whose first six characters of xDateFrom, read as an integer, are at most
        /// the month. Matching items and their work front turn blue and the root is expanded. Items
        /// that do not match turn black.
        /// </summary>
        private void HighLiteReConTasks(TreeView TV, string xMonth)
        {
            try
            {
                // A month name that is not numeric throws here, and the catch ends the pass before
                // any colouring.
                int xxMonth = Convert.ToInt32(xMonth);
                // The tree is collapsed first, so that afterwards only roots holding a matching
                // item are expanded.
                TV.CollapseAll();
                for (int xx = 0; xx < TV.Nodes.Count; xx++)
                {
                    TreeNode tv1 = TV.Nodes[xx];
                    for (int yy = 0; yy < tv1.Nodes.Count; yy++)
                    {
                        TreeNode tv2 = tv1.Nodes[yy];
                        // Tasks are fetched once for each work-front node and then checked against
                        // all of its item children.
                        List<string> lstItem = MultiTasks.DL_AllI_SWF(null, gCur.PhID3, tv2.Name)
                            .FindAll(p => Convert.ToInt32(p.xDateFrom[0..6]) <= xxMonth).Select(p => p.xItemID).ToList();
                        for (int zz = 0; zz < tv2.Nodes.Count; zz++)
                        {
                            TreeNode tv3 = tv2.Nodes[zz];
                            if (lstItem.Contains(tv3.Name))
                            {
                                tv2.ForeColor = System.Drawing.Color.Blue;
                                tv3.ForeColor = System.Drawing.Color.Blue;
                                if (!tv1.IsExpanded)
                                    tv1.Expand();
                            }
                            else
                                tv3.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// The entry is added each time the menu opens, and it saves the reconciliation sheet.
        /// </summary>
        private void SpShReConn_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem saveFileItem =
                    new ("Save File", SpShReConn_ClickHandler);
                e.Menu.Items.Add(saveFileItem);
            }
            catch { }
        }
        /// <summary>
        /// Saves to a fixed name built from the phase name, so each save replaces the last one, and
        /// then opens the file with its shell-associated application.
        /// </summary>
        public void SpShReConn_ClickHandler(object sender,EventArgs e)
        {
            try
            {
                string xFile = CQBClasses.GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID3) + "-ReCon.xls";
                SpShReConn.Document.SaveDocument(xFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch { }
        }
        /// <summary>
        /// Runs the same reconciliation as xCallReCon and then draws a strip chart for the work
        /// front into the same document. Every early return still passes through finally, which
        /// restores the cursor and closes the connection.
        /// </summary>
        private void btnReConStripChartSISWF_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection DBConn = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                CQBClasses.Phase poP = new();
                if (!Phases.xGetByID(gCur.PhID3, out poP))
                    return;
                if (TVReConnMonth.SelectedNode == null)
                {
                    MessageBox.Show("InValid Month");
                    return;
                }
                string mMonth = TVReConnMonth.SelectedNode.Name;
                // These checks repeat the ones in xCallReCon so that the connection is not opened
                // for a bad selection.
                if (TVReConnItem.SelectedNode == null ||TVReConnItem.SelectedNode.Level == 0)
                {
                    MessageBox.Show("InValid WF-Item");
                    return;
                }
                DBConn.Open();
                // If reconciliation fails, no chart is drawn over a sheet that was not filled.
                if (!xCallReCon(DBConn))
                    return;
                // Same rule as xCallReCon: a level-2 item node resolves to its parent work front.
                string mWF = TVReConnItem.SelectedNode.Name;
                if (TVReConnItem.SelectedNode.Level == 2)
                    mWF = TVReConnItem.SelectedNode.Parent.Name;
                DrareRel.WorkFront poWF = new();
                if (!WorkFronts.xGetByID(mWF, out poWF))
                    return;
                ReConciliation.xGen_StripChart_NonLin(SpShReConn.Document, poP, poWF);
            }
            catch { }
            finally
            {
                Cursor = Cursors.Default;
                DBConn.Close();
            }
        }
        #endregion

        #region "InValidWF"
        /// <summary>
        /// Opens the modal phase picker. When GVar.Misc.Cancel is not set afterwards, the label
        /// shows the name of gCur.PhID3 and the form is marked dirty. The global flag can still be
        /// read after the dialog is disposed.
        /// </summary>
        private void lblInValidDesQtyAchPh_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab frmListTVTab = new("Phase", "0");
                frmListTVTab.ShowDialog();
                frmListTVTab.Dispose();
                if (CQBClasses.GVar.Misc.Cancel) return;
                lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID3);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch { }
        }
        /// <summary>
        /// Same steps as the achieved-phase label: the picker, the cancel check, then the name of
        /// gCur.PhID3 into lblInValidDPR.
        /// </summary>
        private void lblInValidDesQtyPlanPh_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab frmListTVTab = new("Phase", "0");
                frmListTVTab.ShowDialog();
                frmListTVTab.Dispose();
                if (CQBClasses.GVar.Misc.Cancel) return;
                lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID3);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch { }
        }
        private void btnShowInValidDesQty_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Adds a "Save File" entry that saves the invalid-data sheet.
        /// </summary>
        private void SPSCInValidZeroDesQty_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem saveFileItem =
                    new ("Save File", SPSCInValidZeroDesQty_Click);
                e.Menu.Items.Add(saveFileItem);
            }
            catch { }
        }
        /// <summary>
        /// The phase name plus "-InValidWFItem.xls" gives one fixed file per phase, which each save
        /// overwrites.
        /// </summary>
        public void SPSCInValidZeroDesQty_Click(object sender, EventArgs e)
        {
            try
            {
                string xFile = CQBClasses.GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID3) + "-InValidWFItem.xls";
                SPSCInValid.Document.SaveDocument(xFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch { }
        }
        #endregion

        #region STR-WF-Item
        /// <summary>
        /// The selected node's Name is the structure-type code used to filter structures in xPopTL.
        /// </summary>
        private void TVStrWFItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVStrWFItem.SelectedNode == null)
                    return;
                var mStType = TVStrWFItem.SelectedNode.Name;
                xPopTL(TLStrWFItem, mStType);
            }
            catch { }
        }
        #endregion

        #region PopLableText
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
        /// Rebuilds a single-column TreeList as structure → work front → item for building
        /// gCur.BldID3. Only structures whose xId9 starts with the type code are included. Column
        /// changes are batched in BeginUpdate/EndUpdate, and node appends are batched in
        /// BeginUnboundLoad/EndUnboundLoad.
        /// </summary>
        private void xPopTL(DevExpress.XtraTreeList.TreeList TL,  string xSTType)
        {
            try
            {
                TL.BeginUpdate();
                TL.Columns.Clear();
                DevExpress.XtraTreeList.Columns.TreeListColumn column4 = TL.Columns.Add();
                column4.Name = "StrWFItem";
                column4.Caption = "Str-WF-Item";
                column4.VisibleIndex = 0;
                column4.Width = 400;
                TL.EndUpdate();
                TL.Nodes.Clear();
                TL.BeginUnboundLoad();

                // The type code is compared with the first three characters of each structure's
                // xId9.
                List<DrareRel.Structure> lstStr = Structures.GetList(gCur.BldID3)
                    .FindAll(p => p.xId9[0..3] == xSTType);
                for (int x = 0; x < lstStr.Count; x++)
                {
                    var Str = TL.AppendNode(new object[] { lstStr[x].xName }, null);
                    List<DrareRel.STWF> lstSTWF = STWFs.xGetListByStID9(gCur.BldID3, lstStr[x].xId9);
                    for (int y = 0; y < lstSTWF.Count; y++)
                    {
                        // Work fronts come from the structure's STWF links, and each node shows
                        // the work front's name rather than its id.
                        var WF = TL.AppendNode(new object[] { WorkFronts.xGetNameFromID(lstSTWF[y].xWFID9) }, Str);
                        List<DrareRel.WFItem> lstWFItem = WFItems.GetListByWFID9(lstSTWF[y].xWFID9);
                        for (int z = 0; z < lstWFItem.Count; z++)
                            TL.AppendNode(new object[] { Resources.xGetNameFromID(lstWFItem[z].ItemId) }, WF);
                    }
                }

                TL.EndUnboundLoad();
            }
            catch { }
        }

        #endregion

        #region "TV-Coloring"
        /// <summary>
        /// Owner-drawing is passed to the shared helper, and any drawing exception is swallowed.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }
        #endregion

        #region "ReConiliation-Settings"
        public void xGetReConSettings()
        {
        }

        #endregion

        #region WorkCompleteBlankBuildigsPerMonth
        /// <summary>
        /// Needs a non-root work-front node and a selected month. It stores the month in mMonth,
        /// then fills the work-complete sheet for that work front and month, passing false as the
        /// last flag.
        /// </summary>
        private void PopWBWC()
        {
            try
            {
                if (TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level == 0)
                    return;
                if (TVWCMonth.SelectedNode == null)
                    return;

                mMonth = TVWCMonth.SelectedNode.Name;
                string xWF9 = TVWCWF.SelectedNode.Name;
                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, xWF9, mMonth, false);
            }
            catch { }
        }
        #endregion

        #region "Validate Data"
        /// <summary>
        /// Greys cells of a row when a task's structure/work-front link is missing (WF column) or
        /// when its item is not listed under that work front (item column). A column index of -1
        /// means the row has no such column, so nothing is styled for it.
        /// </summary>
        private void Validate_Task(DevExpress.Spreadsheet.StyleCollection xStyles
            , CQBClasses.Task xReadTask,DevExpress.Spreadsheet.Row xRow,int WFColNo , int ItemColNo)
        {
            try
            {
                string xSTID = xReadTask.xSTId;
                // Tasks with structure id "-9999" are not checked.
                if (xSTID == "-9999")
                    return;
                if (xReadTask.xWFID9 == null || xReadTask.xWFID9.Length < 3)
                    return;
                // The link's work front id is cut to three characters and compared with the task's
                // whole xWFID9, so a match needs the task id to be exactly those three characters.
                DrareRel.STWF STWF = STWFs.xGetListByStID9(gCur.BldID3, xSTID).Find(p => p.xWFID9[0..3] == xReadTask.xWFID9);
                if (STWF == null)
                {
                    if (WFColNo > -1)
                        xRow[WFColNo].Style = xStyles["BG_GRAY"];
                    return;
                }
                List<string> lstItem = WFItems.GetListByWFID9(STWF.xWFID9).Select(p => p.ItemId).ToList();
                if (!lstItem.Contains(xReadTask.xItemID))
                    if (ItemColNo > -1)
                        xRow[ItemColNo].Style = xStyles["BG_GRAY"];
            }
            catch { }
        }
        /// <summary>
        /// Looks up each cell's text as a structure name in building gCur.BldID3: red if it is not
        /// found, green if it is. Writing the text back stores the cell value as a string.
        /// </summary>
        private void ValidateCH(DevExpress.Spreadsheet.CellRange xRange, DevExpress.Spreadsheet.StyleCollection xStyles)
        {
            try
            {
                foreach (DevExpress.Spreadsheet.Cell cell in xRange)
                {
                    string xName = cell.Value.ToString();
                    DrareRel.Structure xStr = new();
                    if (!Structures.GetByName(gCur.BldID3, xName, out xStr))
                        cell.Style = xStyles["RED"];
                    else
                    {
                        cell.Value = xName;
                        cell.Style = xStyles["GREEN"];
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// An unknown resource name turns red. A known one is blue when its id starts with "1" and
        /// green otherwise.
        /// </summary>
        private void ValidateItem(DevExpress.Spreadsheet.CellRange xRange, DevExpress.Spreadsheet.StyleCollection xStyles)
        {
            try
            {
                foreach (DevExpress.Spreadsheet.Cell cell in xRange)
                {
                    CQBClasses.Resource xRes = new();
                    if (!Resources.xGetByName(cell.Value.ToString(), out xRes))
                        cell.Style = xStyles["RED"];
                    else if (xRes.xID[0..1] =="1")
                        cell.Style = xStyles["BLUE"];
                    else
                        cell.Style = xStyles["GREEN"];
                }
            }
            catch { }
        }
        /// <summary>
        /// Checks only whether the work-front name exists: red when it does not, green when it
        /// does.
        /// </summary>
        private void ValidateWF(DevExpress.Spreadsheet.CellRange xRange, DevExpress.Spreadsheet.StyleCollection xStyles)
        {
            try
            {
                foreach (DevExpress.Spreadsheet.Cell cell in xRange)
                {
                    if (!WorkFronts.NameExists(cell.Value.ToString()))
                        cell.Style = xStyles["RED"];
                    else
                        cell.Style = xStyles["GREEN"];
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the first row of xRangeItem across xColRange columns and returns one entry per
        /// column in column order, so list index equals column index. An entry is flagged true,
        /// with the resource id, only when the name resolves and the id starts with "2". For
        /// example, three headers where only the second resolves to such an id give (0,false),
        /// (id,1,true), (2,false).
        /// </summary>
        private List<CQBClasses.V1V2V3> LoadLstItem(int xColRange, DevExpress.Spreadsheet.CellRange xRangeItem)
        {
            List<CQBClasses.V1V2V3> lstXRes = new();
            try
            {
                for (int C = 0; C < xColRange; C++)
                {
                    CQBClasses.Resource XITem = new();
                    if (Resources.xGetByName(xRangeItem[0, C].Value.ToString(), out XITem))
                    {
                        if (XITem.xID[0..1] == "2")
                            lstXRes.Add(new CQBClasses.V1V2V3(XITem.xID, C, true));
                        else
                            lstXRes.Add(new CQBClasses.V1V2V3(C, false));
                    }
                    else
                        lstXRes.Add(new CQBClasses.V1V2V3(C, false));
                }
                // Any exception during the loop discards the partial list, and an empty list is
                // returned.
                return lstXRes;
            }
            catch { return new List<CQBClasses.V1V2V3>(); }
        }
        /// <summary>
        /// Reads column 0 as a structure name and column 1 as a work-front name, giving one entry
        /// per row in row order. An entry is true only when both names resolve and the work front
        /// id starts with "2"; it then carries that id's first three characters, the structure name
        /// and the row.
        /// </summary>
        private List<CQBClasses.V1V2V3> LoadLstCHWF(int xRowRange, DevExpress.Spreadsheet.CellRange xRangeCHWF)
        {
            List<CQBClasses.V1V2V3> lstXRes = new();
            try
            {
                for (int R = 0; R < xRowRange; R++)
                {
                    string CH = xRangeCHWF[R, 0].Value.ToString();
                    string WF = xRangeCHWF[R, 1].Value.ToString();
                    DrareRel.Structure xStr = new();
                    DrareRel.WorkFront xWF = new();

                    if (!Structures.GetByName(gCur.BldID3, CH, out xStr))
                        lstXRes.Add(new CQBClasses.V1V2V3(R, false));
                    else
                    {
                        if (!WorkFronts.xGetByName(WF, out xWF))
                            lstXRes.Add(new CQBClasses.V1V2V3(R, false));
                        else
                        {
                            if (xWF.xID[0..1] == "2")
                                lstXRes.Add(new CQBClasses.V1V2V3(xWF.xID[0..3], CH, R, true));
                            else
                                lstXRes.Add(new CQBClasses.V1V2V3(R, false));
                        }
                    }
                }
                // As in LoadLstItem, an exception returns an empty list instead of the rows read
                // so far.
                return lstXRes;
            }
            catch { return new List<CQBClasses.V1V2V3>(); }
        }
        #endregion

        #region "BtnSet"
        /// <summary>
        /// Writes xValue into every selected cell past the first two columns, across all selected
        /// ranges. EndUpdate sits after the catch, so the document leaves update mode even when a
        /// write throws.
        /// </summary>
        private void SetWC(string xValue)
        {
            try
            {
                SPSCWC.Document.BeginUpdate();
                var lstRange = SPSCWC.ActiveWorksheet.GetSelectedRanges().ToList();
                foreach (DevExpress.Spreadsheet.CellRange xRange in lstRange)
                {
                    foreach (DevExpress.Spreadsheet.Cell xCell in xRange)
                    {
                        if (xCell.ColumnIndex > 1)
                            xCell.Value = xValue;
                    }
                }
            }
            catch { }
            SPSCWC.Document.EndUpdate();
        }
        #endregion

        #region "GetSettings"
        /// <summary>
        /// Reads the saved phase id "ZeroDesQtyAchPh" from the user's registry area. An empty value
        /// falls back to the current phase gCur.PhID3.
        /// </summary>
        public void xGetShowInValidZeroDesQtySettings()
        {
            try
            {
                string xData = Application.UserAppDataRegistry.GetValue("ZeroDesQtyAchPh", "").ToString();
                if (xData != "")
                    lblInValidDPR.Text = Phases.xGetNameFromID(xData);
                else
                    lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID3);
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Sets the form title to the phase name and reloads items. mShowDateTo stays true only
        /// when the phase details contain an entry for this phase with column name "DateTo".
        /// </summary>
        private void xPopDefaultValForLoad()
        {
            try
            {
                Text = Phases.xGetNameFromID(gCur.PhID3);
                gCur.ReLoadItem();
                List<CQBClasses.PhaseDetail> lstPD = PhaseDetails.xGetList(gCur.PhID3);
                mShowDateTo = true;
                if (lstPD.Find(p => p.xID == gCur.PhID3 && p.xColName == "DateTo") == null)
                    mShowDateTo = false;
            }
            catch { }
        }

        /// <summary>
        /// One connection is created per tab change but opened only for the DPR and App12 tabs, and
        /// finally closes it in every case. The selected tab index is stored under "TCNonLin" at
        /// the end, which the return for the invalid-data tab skips.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection DBConn = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TC.SelectedTab == tabDPR)
                {
                    txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
                    DBConn.Open();
                    xPopSpShDay(DBConn, SpShDPR.Document, "DPR");
                }
                else if (TC.SelectedTab == tabFilterRep)
                {
                }
                else if (TC.SelectedTab == tabWorkComplete)
                {
                    // The month tree is rebuilt and highlighted before the stored mMonth is
                    // reselected. A month with no node leaves nothing selected.
                    CalenderDays.xPopMonthsTV(TVWCMonth);
                    WorkCompletes.xHighliteTV(TVWCMonth, "2");
                    if (TVWCMonth.Nodes[mMonth] != null)
                        TVWCMonth.SelectedNode = TVWCMonth.Nodes[mMonth];
                    WorkFronts.xPopTV69(TVWCWF, "2");
                }
                else if (TC.SelectedTab == tabReCon)
                {
                    // The item tree is filled before a month is selected, so month-selection
                    // highlighting has item nodes to colour.
                    WFItems.xPopTVWFItemBy3(TVReConnItem, "2");
                    CalenderDays.xPopMonthsTV(TVReConnMonth);
                    WorkCompletes.xHighliteTV(TVReConnMonth, "2");
                    SpShReConn.ActiveWorksheet.GetUsedRange().Clear();
                    if (TVReConnMonth.Nodes[mMonth]!=null)
                        TVReConnMonth.SelectedNode = TVReConnMonth.Nodes[mMonth];
                }

                else if (TC.SelectedTab == tabInValData)
                {
                    // Only the invalid-data tab returns early, so its tab index is not written to
                    // the registry.
                    lblInValidMonth.Text = "Month : " + mMonth;
                    xGetShowInValidZeroDesQtySettings();
                    // This replaces the label text just set from the saved setting with the
                    // current phase name.
                    lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID3);
                    return;
                }
                else if (TC.SelectedTab == tabStrWFItems)
                    STTypes.xPopTV(TVStrWFItem);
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
                    // Restores the last chosen new phase from the registry, and an unknown id
                    // leaves the combo unchanged.
                    string xValue = Application.UserAppDataRegistry.GetValue("DPRAPP3NewPhase", "").ToString();
                    CQBClasses.Phase Ph = new();
                    if (Phases.xGetByID(xValue, out Ph))
                        cmbApp3NewPhase.SelectedItem = new KeyValuePair<string, string>(Ph.xID, Ph.xName);

                    // The default is today in yyyyMMdd. If parsing fails, mDate2 becomes
                    // DateTime.MinValue and is shown as such.
                    xValue = Application.UserAppDataRegistry.GetValue("DPRAPP3Date2", DateTime.Now.ToString("yyyyMMdd")).ToString();
                    DateTime.TryParseExact(xValue,"yyyyMMdd",System.Globalization.CultureInfo.InvariantCulture,System.Globalization.DateTimeStyles.None,out mDate2);
                    txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");

                }
                Application.UserAppDataRegistry.SetValue("TCNonLin", TC.SelectedIndex);
            }
            catch { }
            finally
            {
                Cursor = Cursors.Default;
                DBConn.Close();
            }

        }

        private void SPSCShowBy_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem saveFileItem =
                    new ("Save File", SPSCShowBy_ClickHandler);
                e.Menu.Items.Add(saveFileItem);
            }
            catch { }
        }
        /// <summary>
        /// The timestamp, down to hundredths of a second, gives each saved report its own file name
        /// instead of overwriting the last one.
        /// </summary>
        public void SPSCShowBy_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                 string xFile = CQBClasses.GVar.Path.DataFile + "Report DPR" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SPSCRep.Document.SaveDocument(xFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch { }
        }
        /// <summary>
        /// Collects ids from column A of every used row, skipping any row whose first cell is not
        /// an integer, such as a header. The tasks are deleted for phase gCur.PhID3 only when
        /// xConfirm matches GVar.PTM.Sel.Confirmation, ignoring case. The sheet is cleared after
        /// deletion.
        /// </summary>
        private void btnInValDel_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection DBConn = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                List<string> lstIDs = new();
                DevExpress.Spreadsheet.CellRange crMI = SPSCInValid.ActiveWorksheet.GetUsedRange();
                // Rows are read by absolute index from the used range's top row to its bottom row.
                for (int Row = crMI.TopRowIndex; Row <= crMI.BottomRowIndex; Row++)
                {
                    DevExpress.Spreadsheet.Row Rowi = SPSCInValid.ActiveWorksheet.Rows[Row];
                    int xid = 0;
                    if (int.TryParse(Rowi[0].Value.ToString(), out xid))
                        lstIDs.Add(xid.ToString());
                }
                string xMsg = "Invalid Data Will Be Deleted , Do You Wish To Delete";
                string xConfirm = "DeleteInValidDPR";
                frmPTMSel_Confirmation frmPTMSel_Confirmation = new(xMsg, out xConfirm);
                frmPTMSel_Confirmation.ShowDialog();
                frmPTMSel_Confirmation.Dispose();
                if (xConfirm.ToLower() != CQBClasses.GVar.PTM.Sel.Confirmation.ToLower())
                    return;
                Tasks.DeleteByLstID(DBConn,gCur.PhID3, lstIDs);
                SPSCInValid.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch { }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        #region "User-Data"
        /// <summary>
        /// Moves one day back and clears the sheet, so data for the previous date is not shown
        /// under the new one.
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
        /// Moves one day forward and clears the sheet, as the previous-day button does.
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
                // mCalCaller records that the user-data date box opened the calendar, which starts
                // at mDate1.
                mCalCaller = 1;
                xUserDataCalender.SetDate(mDate1);
                xUserDataCalender.Visible = true;
            }
            catch { }
        }
        /// <summary>
        /// The picked date becomes mDate1, the calendar hides, and the sheet is cleared for the new
        /// date.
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
        /// Selecting a level-4 node moves the selection to its parent, which raises this event
        /// again. That second pass sees level 3 and stops.
        /// </summary>
        private void TVUserData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
                if (TVUserData.SelectedNode.Level == 4)
                    TVUserData.SelectedNode = TVUserData.SelectedNode.Parent;
            }
            catch { }
        }
        private void SpShUserData_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem saveFileItem =
                    new ("Save File", SpShUserData_ClickHandler);
                e.Menu.Items.Add(saveFileItem);
            }
            catch { }
        }
        /// <summary>
        /// Needs a non-root user node. It backs up by file name, then saves to DataFile under the
        /// phase name and user node text and opens the file.
        /// </summary>
        public void SpShUserData_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                if (TVUserData.SelectedNode == null || TVUserData.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select User");
                    return;
                }
                string xBkFile = Phases.xGetNameFromID(gCur.PhID3) + "_" + TVUserData.SelectedNode.Text + "_ShowBy.xls";
                CQBClasses.BCFunctions.BackUpFiles(xBkFile);
                string xFile = CQBClasses.GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID3) + "_" + TVUserData.SelectedNode.Text + "_ShowBy.xls";
                SpShUserData.Document.SaveDocument(xFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch { }
        }
        /// <summary>
        /// Only clears the user-data sheet.
        /// </summary>
        private void rbtnUserDataAll_Click(object sender, EventArgs e)
        {
            try
            {
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch { }
        }
        #endregion
    }
}
