/*
 * Drives several tabs of the non-linear progress form. The reconciliation tab processes one
 * work-front's items for a chosen month and fills a spreadsheet, with an optional strip chart
 * drawn afterwards. Other tabs list and delete invalid task rows, build a structure / work-front /
 * item tree, show work-complete sheets, and step through dates for user data.
 * TC_SelectedIndexChanged fills each tab's trees when the tab is opened, and the tree selections
 * then drive the later refreshes through the shared fields mMonth, mDate1 and mDate2 and the
 * current phase gCur.PhID2. Database handlers open one connection per click and close it in
 * finally, and each "Save File" menu writes its sheet under GVar.Path.DataFile and opens it
 * through the shell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.XtraTreeList;
using System.Xml.Serialization;

namespace DaldaDex
{
    public partial class frmPTMRFI_NonLin : Form
    {
        #region "ReConciliation"

        /// <summary>
        /// Reconciles the work-front picked in TVReConnItem for the month picked in TVReConnMonth,
        /// then fills SpShReConn. It returns true only after both library calls complete. The
        /// caller must pass an already opened connection. Any exception is shown in a message box
        /// and turns into false, which btnReConStripChartSISWF_Click uses to decide whether to go
        /// on.
        /// </summary>
        bool xCallReCon(SqlConnection DBConn)
        {
            try
            {
                Phase xPhase = new Phase();

                // If the current phase ID cannot be resolved, the method returns false without a
                // message, unlike the selection checks below.
                if (!Phases.xGetByID(gCur.PhID2, out xPhase))
                {
                    return false;
                }

                if (TVReConnMonth.SelectedNode == null)
                {
                    MessageBox.Show("InValid Month");
                    return false;
                }

                // The month node's Name is the month key. HighLiteReConTasks parses the same kind
                // of key as an integer and compares it with the first six characters of task start
                // dates.
                string xMonth = TVReConnMonth.SelectedNode.Name;

                string xWFID9 = "";

                // Level-0 nodes are only groupings. The work-front ID comes from a level-1 node
                // itself, or from the parent of a level-2 item node. A node deeper than level 2
                // leaves xWFID9 as an empty string.
                if (TVReConnItem.SelectedNode == null || TVReConnItem.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select WF-Item");
                    return false;
                }

                if (TVReConnItem.SelectedNode.Level == 1)
                {
                    xWFID9 = TVReConnItem.SelectedNode.Name;
                }
                else if (TVReConnItem.SelectedNode.Level == 2)
                {
                    xWFID9 = TVReConnItem.SelectedNode.Parent.Name;
                }

                // Collects the IDs of every item registered under the chosen work-front. These IDs
                // go to the processing call together with a one-element list holding the
                // work-front ID.
                List<string> mWFIDs = (from p in WFItems.GetListByWFID9(xWFID9) select p.ItemId).ToList<string>();

                // Processing runs first, and then the reconciliation sheet is filled for the same
                // phase ID and work-front ID.
                ReConciliation.xProcessDPR_MI_MWF_NonLin(DBConn, xPhase.xID, mWFIDs, new List<string> { xWFID9 }, xMonth);

                ReConciliation.xPopWS_DPR_SW_NonLin(SpShReConn.Document, xPhase.xID, xWFID9);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens a connection for one reconciliation run. The wait cursor is restored and the
        /// connection closed in finally, even when Open throws. The boolean result is not used here
        /// because xCallReCon shows its own messages.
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
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
                DBConn.Close();
            }
        }

        /// <summary>
        /// Stores the chosen month in mMonth, which the tab handler later uses to reselect it.
        /// Clears the previous result so output for another month is not left on screen, then
        /// recolours the item tree for the new month.
        /// </summary>
        private void TVReConnMonth_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVReConnMonth.SelectedNode == null)
                {
                    return;
                }

                mMonth = TVReConnMonth.SelectedNode.Name;

                SpShReConn.ActiveWorksheet.GetUsedRange().Clear();

                HighLiteReConTasks(TVReConnItem, mMonth);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recolours a three-level tree (top group, work-front, item, as the loop comments mark).
        /// For each work-front node it loads that work-front's tasks in the current phase and keeps
        /// those starting at or before xMonth. Matching item nodes and their work-front turn blue,
        /// and their top node is expanded. Non-matching items are set to black; work-front nodes
        /// are only ever set to blue here.
        /// </summary>
        void HighLiteReConTasks(System.Windows.Forms.TreeView TV, string xMonth)
        {
            try
            {
                // -/ WFItem setting
                int xxMonth = Convert.ToInt32(xMonth);

                // Collapsing first means that after the loops only the top nodes that hold at
                // least one matching item are expanded.
                TV.CollapseAll();

                for (int ti1 = 0; ti1 < TV.Nodes.Count; ti1++) // Se
                {
                    TreeNode e1 = TV.Nodes[ti1];

                    for (int tj1 = 0; tj1 < e1.Nodes.Count; tj1++) // Wf
                    {
                        TreeNode e2 = e1.Nodes[tj1];

                        // Start month is the first six characters of xDateFrom read as an integer.
                        // For example, with xxMonth = 202403, a date starting "20240215" gives
                        // 202402 ≤ 202403 and is kept, while "20240401" gives 202404 and is
                        // dropped. A shorter or non-numeric date throws, and the outer catch ends
                        // the colouring at that point.
                        List<string> lstColorTvWF = (from p in MultiTasks.DL_AllI_SWF(null, gCur.PhID2, e2.Name).FindAll(p => Convert.ToInt32(p.xDateFrom.Substring(0, 6)) <= xxMonth) select p.xItemID).ToList<string>();

                        for (int tk1 = 0; tk1 < e2.Nodes.Count; tk1++) // Item
                        {
                            TreeNode e3 = e2.Nodes[tk1];

                            if (lstColorTvWF.Contains(e3.Name))
                            {
                                e2.ForeColor = Color.Blue;
                                e3.ForeColor = Color.Blue;

                                // A top node is expanded only once, however many of its items
                                // match.
                                if (!e1.IsExpanded)
                                {
                                    e1.Expand();
                                }
                            }
                            else
                            {
                                e3.ForeColor = Color.Black;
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
        /// Adds a "Save File" entry to the reconciliation sheet's context menu, wired to
        /// SpShReConn_ClickHandler.
        /// </summary>
        private void SpShReConn_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(this.SpShReConn_ClickHandler));
                e.Menu.Items.Add(xItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the reconciliation sheet under the data path, named after the current phase with
        /// "-ReCon.xls", then opens it with the shell's associated program through UseShellExecute.
        /// </summary>
        public void SpShReConn_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID2) + "-ReCon.xls";

                SpShReConn.SaveDocument(xFileName);

                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks the same selections as xCallReCon, then opens the connection and runs the full
        /// reconciliation. Only when that returns true does it resolve the work-front and draw the
        /// strip chart into the same SpShReConn document. Every early return still passes through
        /// finally, which restores the cursor and closes the connection.
        /// </summary>
        private void btnReConStripChartSISWF_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                Phase xPhase = new Phase();

                if (!Phases.xGetByID(gCur.PhID2, out xPhase))
                {
                    return;
                }

                if (TVReConnMonth.SelectedNode == null)
                {
                    MessageBox.Show("InValid Month");
                    return;
                }

                string xMonth = TVReConnMonth.SelectedNode.Name;

                if (TVReConnItem.SelectedNode == null || TVReConnItem.SelectedNode.Level == 0)
                {
                    MessageBox.Show("InValid WF-Item");
                    return;
                }

                // The connection is opened only after the UI checks pass. Closing it in finally is
                // harmless when it was never opened.
                DBConn.Open();

                if (!xCallReCon(DBConn))
                {
                    return;
                }

                // Applies the same level rule as xCallReCon: a level-1 node's own name, or the
                // parent's name for a level-2 item node.
                string xWFID9 = TVReConnItem.SelectedNode.Name;

                if (TVReConnItem.SelectedNode.Level == 2)
                {
                    xWFID9 = TVReConnItem.SelectedNode.Parent.Name;
                }

                WorkFront mWF = new WorkFront();
                if (!WorkFronts.xGetByID(xWFID9, out mWF))
                {
                    return;
                }

                // Receives the full Phase and WorkFront objects, not their IDs.
                ReConciliation.xGen_StripChart_NonLin(SpShReConn.Document, xPhase, mWF);
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
                DBConn.Close();
            }
        }

        #endregion

        #region "InValidZeroDesQty"

        /// <summary>
        /// Shows the phase picker modally. If GVar.Misc.Cancel is not set afterwards, the label
        /// shows the name of gCur.PhID2 and GVar.Misc.IsDirty is set. Dispose is called explicitly
        /// because WinForms does not dispose a form shown with ShowDialog when it closes.
        /// </summary>
        private void lblInValidDesQtyAchPh_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab xList = new frmListTVTab("Phase", "0");
                xList.ShowDialog();
                xList.Dispose();

                if (GVar.Misc.Cancel)
                {
                    return;
                }

                lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID2);
                GVar.Misc.IsDirty = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as lblInValidDesQtyAchPh_Click: picker, cancel check, then set lblInValidDPR
        /// and mark the form dirty.
        /// </summary>
        private void lblInValidDesQtyPlanPh_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab xList = new frmListTVTab("Phase", "0");
                xList.ShowDialog();
                xList.Dispose();

                if (GVar.Misc.Cancel)
                {
                    return;
                }

                lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID2);
                GVar.Misc.IsDirty = true;
            }
            catch
            {
            }
        }

        private void btnShowInValidDesQty_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds a "Save File" entry to the invalid-data sheet's context menu, wired to
        /// SPSCInValidZeroDesQty_Click.
        /// </summary>
        private void SPSCInValidZeroDesQty_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(this.SPSCInValidZeroDesQty_Click));
                e.Menu.Items.Add(xItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes SPSCInValid to "&lt;phase name&gt;-InValidWFItem.xls" under the data path and
        /// opens the file through the shell.
        /// </summary>
        public void SPSCInValidZeroDesQty_Click(object sender, EventArgs e)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID2) + "-InValidWFItem.xls";

                SPSCInValid.SaveDocument(xFileName);

                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }
        #endregion

        #region "StrWFItem"

        /// <summary>
        /// The selected structure-type node's Name is passed as the prefix that xPopTL compares
        /// with the first three characters of structure IDs.
        /// </summary>
        private void TVStrWFItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVStrWFItem.SelectedNode == null)
                {
                    return;
                }

                string xSTType = TVStrWFItem.SelectedNode.Name;

                xPopTL(TLStrWFItem, xSTType);
            }
            catch
            {
            }
        }

        #endregion

        void xSetControls()
        {
        }
        void popLblWF()
        {
        }
        void popLblItem()
        {
        }

        /// <summary>
        /// Rebuilds TL as a one-column unbound tree. Its roots are the structures of gCur.WFID3
        /// whose ID starts with xSTType. Under each structure come the names of its linked
        /// work-fronts, and under each work-front the names of its items. Column changes are
        /// batched in BeginUpdate/EndUpdate and node creation in BeginUnboundLoad/EndUnboundLoad.
        /// </summary>
        void xPopTL(TreeList TL, String xSTType)
        {
            try
            {
                TL.BeginUpdate();

                TL.Columns.Clear();

                DevExpress.XtraTreeList.Columns.TreeListColumn column0 = TL.Columns.Add();
                column0.Name = "StrWFItem";
                column0.Caption = "Str-WF-Item";
                column0.VisibleIndex = 0;
                column0.Width = 400;

                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();

                // Substring(0, 3) needs structure IDs of at least three characters; a shorter one
                // throws into the silent catch.
                List<Structure> xLStru = Structures.GetList(gCur.WFID3).FindAll(delegate (Structure p) { return p.xId9.Substring(0, 3) == xSTType; });

                for (int i = 0; i < xLStru.Count; i++)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode xStrNode = TL.AppendNode(new object[] { xLStru[i].xName }, null);

                    List<STWF> xLStWF = STWFs.xGetListByStID9(gCur.WFID3, xLStru[i].xId9);

                    for (int i1 = 0; i1 < xLStWF.Count; i1++)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode xWFNode = TL.AppendNode(new object[] { WorkFronts.xGetNameFromID(xLStWF[i1].xWFID9) }, xStrNode);

                        List<WFItem> xLWFItem = WFItems.GetListByWFID9(xLStWF[i1].xWFID9);

                        for (int i2 = 0; i2 < xLWFItem.Count; i2++)
                        {
                            TL.AppendNode(new object[] { Resources.xGetNameFromID(xLWFItem[i2].ItemId) }, xWFNode);
                        }
                    }
                }

                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes owner-drawn tree nodes to the shared BCFunctions drawing routine; drawing errors
        /// are ignored.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }

        public void xGetReConSettings()
        {
        }

        /// <summary>
        /// Refreshes the work-complete sheet only when a non-root work-front node and a month node
        /// are both selected. It also updates mMonth from the month tree.
        /// </summary>
        void PopWBWC()
        {
            try
            {
                if (TVWCWF.SelectedNode == null || TVWCWF.SelectedNode.Level == 0)
                {
                    return;
                }

                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }

                mMonth = TVWCMonth.SelectedNode.Name;

                string XWFID9 = TVWCWF.SelectedNode.Name;

                WorkCompletes.xPopWS_NonLin(SPSCWC.Document, XWFID9, mMonth, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Greys cells in a sheet row when a task does not fit its structure. Tasks with structure
        /// ID "-9999", or with a work-front ID shorter than three characters, are skipped. A
        /// negative column number means that column is absent and gets no style. A task that passes
        /// both checks leaves the row unchanged.
        /// </summary>
        void Validate_Task(StyleCollection xStyles, CQBClasses.Task xReadTask, Row xRow, int WFColNo, int ItemColNo)
        {
            try
            {
                string xStruID = xReadTask.xSTId;

                if (xStruID == "-9999")
                {
                    return;
                }

                if (xReadTask.xWFID9 == null || xReadTask.xWFID9.Length < 3)
                {
                    return;
                }

                // Among the structure's work-front links, finds the first whose work-front ID
                // starts with the task's xWFID9. This makes the task's work-front act as a
                // three-character prefix.
                STWF xSTWF = STWFs.xGetListByStID9(gCur.WFID3, xStruID).Find(delegate (STWF p) { return p.xWFID9.Substring(0, 3) == xReadTask.xWFID9; });

                // No link means the task's work-front is not attached to its structure, so only
                // the work-front cell is greyed and the item check is skipped.
                if (xSTWF == null)
                {
                    if (WFColNo > -1)
                    {
                        xRow[WFColNo].Style = xStyles["BG_GRAY"];
                    }
                    return;
                }

                // The task's item must be one of the items registered under the matched
                // work-front; otherwise the item cell is greyed.
                List<string> xTaskItemID = (from p in WFItems.GetListByWFID9(xSTWF.xWFID9) select p.ItemId).ToList<string>();

                if (!xTaskItemID.Contains(xReadTask.xItemID))
                {
                    if (ItemColNo > -1)
                    {
                        xRow[ItemColNo].Style = xStyles["BG_GRAY"];
                    }
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Colours each cell by whether its text names a structure in gCur.WFID3: red if not, green
        /// if it does. Found cells are rewritten with the string form of their value, so
        /// number-like names end up stored as text.
        /// </summary>
        void ValidateCH(CellRange xRange, StyleCollection xStyles)
        {
            try
            {
                string xVal;

                foreach (Cell cl in xRange)
                {
                    xVal = cl.Value.ToString();

                    Structure xStru = new Structure();

                    if (!Structures.GetByName(gCur.WFID3, xVal, out xStru))
                    {
                        cl.Style = xStyles["RED"];
                        continue;
                    }

                    cl.Value = xVal;
                    cl.Style = xStyles["GREEN"];
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Colours each cell by resource lookup on its text: red for an unknown name, blue when the
        /// resource ID starts with "1", green otherwise. An empty ID makes Substring throw, and the
        /// silent catch stops the remaining cells.
        /// </summary>
        void ValidateItem(CellRange xRange, StyleCollection xStyles)
        {
            try
            {
                foreach (Cell cl in xRange)
                {
                    Resource xRes = new Resource();

                    if (!Resources.xGetByName(cl.Value.ToString(), out xRes))
                    {
                        cl.Style = xStyles["RED"];
                    }
                    else if (xRes.xID.Substring(0, 1) == "1")
                    {
                        cl.Style = xStyles["BLUE"];
                    }
                    else
                    {
                        cl.Style = xStyles["GREEN"];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Red marks cells whose text is not an existing work-front name, and green marks those
        /// that are.
        /// </summary>
        void ValidateWF(CellRange xRange, StyleCollection xStyles)
        {
            try
            {
                foreach (Cell cl in xRange)
                {
                    if (!WorkFronts.NameExists(cl.Value.ToString()))
                    {
                        cl.Style = xStyles["RED"];
                    }
                    else
                    {
                        cl.Style = xStyles["GREEN"];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the first row of xRangeItem across xColRange columns and returns one entry per
        /// column in column order. Only resources whose ID starts with "2" carry their ID and a
        /// true flag. For example, headers [a "2…" resource, an unknown name] give [(ID, 0, true),
        /// (1, false)]. An exception discards the partial list and returns an empty one.
        /// </summary>
        List<V1V2V3> LoadLstItem(int xColRange, CellRange xRangeItem)
        {
            List<V1V2V3> lstV1V2V3 = new List<V1V2V3>();
            try
            {
                for (Int32 i = 0; i < xColRange; i++)
                {
                    Resource xRes = new Resource();

                    if (Resources.xGetByName(xRangeItem[0, i].Value.ToString(), out xRes))
                    {
                        if (xRes.xID.Substring(0, 1) == "2")
                        {
                            lstV1V2V3.Add(new V1V2V3(xRes.xID, i, true));
                        }
                        else
                        {
                            lstV1V2V3.Add(new V1V2V3(i, false));
                        }
                    }
                    else
                    {
                        lstV1V2V3.Add(new V1V2V3(i, false));
                    }
                }

                return lstV1V2V3;
            }
            catch
            {
                return new List<V1V2V3>();
            }
        }
        /// <summary>
        /// Reads xRowRange rows, taking the structure name from column 0 and the work-front name
        /// from column 1. A row is valid only if the structure exists under gCur.WFID3 and the
        /// work-front ID starts with "2". A valid row stores the first three ID characters, the
        /// structure name and the row index. Every other row gets an index-only entry with a false
        /// flag. An exception returns an empty list.
        /// </summary>
        List<V1V2V3> LoadLstCHWF(int xRowRange, CellRange xRangeCHWF)
        {
            List<V1V2V3> lstV1V2V3 = new List<V1V2V3>();

            try
            {
                for (Int32 i = 0; i < xRowRange; i++)
                {
                    string xsCH = xRangeCHWF[i, 0].Value.ToString();

                    string xsWF = xRangeCHWF[i, 1].Value.ToString();

                    Structure xStru = new Structure();

                    WorkFront xWF = new WorkFront();

                    if (Structures.GetByName(gCur.WFID3, xsCH, out xStru))
                    {
                        if (WorkFronts.xGetByName(xsWF, out xWF))
                        {
                            if (xWF.xID.Substring(0, 1) == "2")
                            {
                                lstV1V2V3.Add(new V1V2V3(xWF.xID.Substring(0, 3), xsCH, i, true));
                            }
                            else
                            {
                                lstV1V2V3.Add(new V1V2V3(i, false));
                            }
                        }
                        else
                        {
                            lstV1V2V3.Add(new V1V2V3(i, false));
                        }
                    }
                    else
                    {
                        lstV1V2V3.Add(new V1V2V3(i, false));
                    }
                }

                return lstV1V2V3;
            }
            catch
            {
                return new List<V1V2V3>();
            }
        }

        /// <summary>
        /// Writes xValue into every selected cell of the work-complete sheet except the first two
        /// columns (indexes 0 and 1). EndUpdate sits after the try/catch, so it runs even when a
        /// write throws and the document is not left in update mode.
        /// </summary>
        void SetWC(string xValue)
        {
            try
            {
                SPSCWC.Document.BeginUpdate();

                List<CellRange> xLRange = (from p in SPSCWC.ActiveWorksheet.GetSelectedRanges() select p).ToList<CellRange>();

                foreach (CellRange rng in xLRange)
                {
                    foreach (Cell cl in rng)
                    {
                        if (cl.ColumnIndex <= 1)
                        {
                            continue;
                        }

                        cl.Value = xValue;
                    }
                }
            }
            catch
            {
            }

            SPSCWC.Document.EndUpdate();
        }

        /// <summary>
        /// Uses the phase saved in the registry value "ZeroDesQtyAchPh" for lblInValidDPR. It falls
        /// back to the current phase when that value is empty.
        /// </summary>
        public void xGetShowInValidZeroDesQtySettings()
        {
            try
            {
                string xPhase = Application.UserAppDataRegistry.GetValue("ZeroDesQtyAchPh", "").ToString();

                if (xPhase != "")
                {
                    lblInValidDPR.Text = Phases.xGetNameFromID(xPhase);
                }
                else
                {
                    lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID2);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the form title to the current phase name and reloads the current items. mShowDateTo
        /// stays true only when the phase's detail list has an entry for this phase with column
        /// name "DateTo".
        /// </summary>
        void xPopDefaultValForLoad()
        {
            try
            {
                this.Text = Phases.xGetNameFromID(gCur.PhID2);

                gCur.ReLoadItem();

                List<CQBClasses.PhaseDetail> mPhaseDetailList = PhaseDetails.xGetList(gCur.PhID2);

                mShowDateTo = true;

                if (mPhaseDetailList.Find(p => p.xID == gCur.PhID2 && p.xColName == "DateTo") == null)
                {
                    mShowDateTo = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills whichever tab was just selected. Only the DPR and App12 branches open the
        /// connection, and finally closes it in every case. The invalid-data branch returns before
        /// the tab index is saved to the registry; the other branches save it.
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

                    String xPhase = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("DPRAPP3NewPhase", "").ToString();

                    Phase xPh = new Phase();
                    if (Phases.xGetByID(xPhase, out xPh))
                    {
                        cmbApp3NewPhase.SelectedItem = new KeyValuePair<string, string>(xPh.xID, xPh.xName);
                    }

                    // Reads the saved second date as yyyyMMdd, defaulting to today. If parsing
                    // fails, TryParseExact sets mDate2 to DateTime.MinValue, and that value is
                    // then displayed.
                    DateTime.TryParseExact(System.Windows.Forms.Application.UserAppDataRegistry.GetValue("DPRAPP3Date2", DateTime.Now.ToString("yyyyMMdd")).ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out mDate2);
                    txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
                }
                else if (TC.SelectedTab == tabWorkComplete)
                {
                    CalenderDays.xPopMonthsTV(TVWCMonth);
                    WorkCompletes.xHighliteTV(TVWCMonth, "2");
                    // The string indexer on TreeNodeCollection returns null for a missing key, so
                    // the earlier month is reselected only if the rebuilt tree still contains it.
                    if (TVWCMonth.Nodes[mMonth] != null)
                    {
                        TVWCMonth.SelectedNode = TVWCMonth.Nodes[mMonth];
                    }

                    WorkFronts.xPopTV69(TVWCWF, "2");
                }
                else if (TC.SelectedTab == tabReCon)
                {
                    WFItems.xPopTVWFItemBy3(TVReConnItem, "2");
                    CalenderDays.xPopMonthsTV(TVReConnMonth);
                    WorkCompletes.xHighliteTV(TVReConnMonth, "2");
                    // Clears the old reconciliation output when the tab is entered. Reselecting
                    // the month below raises AfterSelect, which clears again and recolours the
                    // item tree.
                    SpShReConn.ActiveWorksheet.GetUsedRange().Clear();
                    if (TVReConnMonth.Nodes[mMonth] != null)
                    {
                        TVReConnMonth.SelectedNode = TVReConnMonth.Nodes[mMonth];
                    }
                }
                else if (TC.SelectedTab == tabInValData)
                {
                    lblInValidMonth.Text = "Month : " + mMonth;
                    xGetShowInValidZeroDesQtySettings();
                    lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID2);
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

                // Remembers the selected tab index under "TCNonLin".
                Application.UserAppDataRegistry.SetValue("TCNonLin", TC.SelectedIndex);
            }
            catch
            {
            }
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
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(this.SPSCShowBy_ClickHandler));
                e.Menu.Items.Add(xItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The timestamp includes hundredths of a second ("ff"), so each save creates a new report
        /// file instead of reusing one name.
        /// </summary>
        public void SPSCShowBy_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "Report DPR" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";

                SPSCRep.SaveDocument(xFileName);

                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects integer IDs from column 0 of every used row of the invalid-data sheet; rows
        /// whose first cell is not an integer, such as headers, are skipped. Deletion runs only
        /// when the confirmation note matches GVar.PTM.Sel.Confirmation, ignoring case. The sheet
        /// is cleared only after the delete call returns.
        /// </summary>
        private void btnInValDel_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();

                List<string> lstIDs = new List<string>();

                CellRange xUsedRange = SPSCInValid.ActiveWorksheet.GetUsedRange();

                for (int xi = xUsedRange.TopRowIndex; xi <= xUsedRange.BottomRowIndex; xi++)
                {
                    Row row = SPSCInValid.ActiveWorksheet.Rows[xi];

                    Int32 yID = 0;

                    if (Int32.TryParse(row[0].Value.ToString(), out yID))
                    {
                        lstIDs.Add(yID.ToString());
                    }
                }

                String xNote;

                string xStr = "Invalid Data Will Be Deleted , Do You Wish To Delete";

                frmPTMSel_Confirmation xConfirm = new frmPTMSel_Confirmation(xStr, out xNote);
                xConfirm.ShowDialog();
                xConfirm.Dispose();

                if (xNote.ToLower() != GVar.PTM.Sel.Confirmation.ToLower())
                {
                    return;
                }

                Tasks.DeleteByLstID(DBConn, gCur.PhID2, lstIDs);

                SPSCInValid.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the user-data date back one day and clears the sheet, so it never shows data from
        /// the earlier date.
        /// </summary>
        private void btnUserDataDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
                txtUserDataDate.Text = mDate1.ToString("dd.MM.yyyy");

                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the user-data date forward one day and clears the sheet in the same way.
        /// </summary>
        private void btnUserDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
                txtUserDataDate.Text = mDate1.ToString("dd.MM.yyyy");

                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }

        private void txtUserDataDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Sets mCalCaller to 1 before showing the calendar.
                mCalCaller = 1;

                // The calendar opens at the current date.
                xUserDataCalender.SelectionStart = mDate1;

                xUserDataCalender.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides the calendar, takes its start date as mDate1 and clears the user-data sheet.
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
            catch
            {
            }
        }

        /// <summary>
        /// Selecting a level-4 node moves the selection to its level-3 parent. That assignment
        /// raises AfterSelect again, which clears once more and stops because the parent is not
        /// level 4. A null selection throws into the silent catch.
        /// </summary>
        private void TVUserData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();

                if (TVUserData.SelectedNode.Level == 4)
                {
                    TVUserData.SelectedNode = TVUserData.SelectedNode.Parent;
                }
            }
            catch
            {
            }
        }

        private void SpShUserData_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(this.SpShUserData_ClickHandler));
                e.Menu.Items.Add(xItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Needs a non-root user node. It first calls BackUpFiles on the target file name, then
        /// saves the user-data sheet as "&lt;phase&gt;_&lt;node text&gt;_ShowBy.xls" under the data
        /// path and opens it through the shell.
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

                BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID2) + "_" + TVUserData.SelectedNode.Text + "_ShowBy.xls");

                string xFileName = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID2) + "_" + TVUserData.SelectedNode.Text + "_ShowBy.xls";

                SpShUserData.SaveDocument(xFileName);

                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switching to "All" only clears the user-data sheet; nothing is reloaded here.
        /// </summary>
        private void rbtnUserDataAll_Click(object sender, EventArgs e)
        {
            try
            {
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }
    }
}
