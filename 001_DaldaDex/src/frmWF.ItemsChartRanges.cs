/*
 * Event handlers for the frmWF form covering work front items, chainage ranges, strip charts and
 * the spreadsheet tabs. Most database handlers create a SqlConnection from GVar.ConnString.CQPrj,
 * show a wait cursor, open the connection only after the user confirms, call a static helper
 * (WFItems, WFCHs, WorkFronts and others) that reads the tree views and text boxes directly, then
 * close the connection and restore the cursor in finally. Spreadsheet controls get a "Save File"
 * popup item that backs up older files, saves a timestamped .xls under GVar.Path.DataFile and
 * opens it through the shell. Shared state lives in gCur (WFID3, ItemID9) and the form fields
 * mStipChart and mWFID9. Most handlers discard exceptions in an empty catch, so a failure leaves
 * the form as it was with no message.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CQBClasses;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;

namespace DaldaDex
{
    public partial class frmWF : Form
    {
        private void btnWFItemRemoveAll_Click(object sender, EventArgs e)
        {
            // The connection is built before the try so finally can always close it; early returns
            // before Open reach Close too, and closing a SqlConnection that was never opened does
            // nothing.
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Top-level nodes (Level 0) are skipped, so removal only runs for a child node of
                // the work front tree.
                if (TVWFItemWF.SelectedNode == null || (TVWFItemWF.SelectedNode.Level == 0)) return;
                if (MessageBox.Show("Are You Sure  ? Do You Want to Delete All Items For This WorkFront ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) return;
                DBConn.Open();
                WFItems.RemoveAll(DBConn, TVWFItemWF, TVWFItemsSelItems);
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWFItemRemove_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Nothing is removed unless an entry in the selected-items tree is chosen and the
                // user answers Yes.
                if (TVWFItemsSelItems.SelectedNode == null) return;
                if (MessageBox.Show("Are You Sure ? Do You Want To Remove ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                DBConn.Open();
                WFItems.xDeleteClick(DBConn, TVWFItemWF, TVWFItemsSelItems);
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWFItemUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                DBConn.Open();
                // A throwaway TextBox holding "1" fills the third argument, so xUpDate receives
                // that value without it coming from a field on the form.
                TextBox tmp = new TextBox(); tmp.Text = "1";
                WFItems.xUpDate(DBConn, TVWFItemWF, tmp, txtWFItemB, txtWFItemD, TVWFItemsSelItems, txtWFItemLayerLag, txtWFItemKXLevelName);
            }
            catch {}
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWFItemsWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // Existing files with this prefix are backed up before WriteToFileLin writes the
                // new file; a false return from the write is reported to the user.
                BCFunctions.BackUpFiles("235_WFItems_Lin_");
                if (!WFItems.WriteToFileLin(true)) MessageBox.Show("Work front items file could not be written or opened.");
            }
            catch { }
        }

        private void btnWFItemsRead_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                // Cancelling the file dialog returns before the wait cursor is set; finally still
                // resets the cursor and closes the unopened connection.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;

                string xFileName = mOpenFile.FileName;
                this.Cursor = Cursors.WaitCursor;
                if (System.IO.File.Exists(xFileName) == false) { MessageBox.Show("File Not Found : " + xFileName); return; }

                string strMsg = "All Workfront Resource Will Be Deleted , Do You Wish To Delete";
                string strRet;
                frmPTMSel_Confirmation tmp = new frmPTMSel_Confirmation(strMsg, out strRet);
                tmp.ShowDialog();
                tmp.Dispose();
                // The read goes ahead only when the confirmation form's out value equals
                // GVar.PTM.Sel.Confirmation; any other value stops before the database is touched.
                if (strRet != GVar.PTM.Sel.Confirmation) return;

                DBConn.Open();
                WFItems.xReadFileLin(DBConn, xFileName);

                // After the read, the work front tree's AfterSelect handler is called with a fresh
                // empty TreeNode so the dependent views reload from the new data.
                TreeViewEventArgs tmpTV = new TreeViewEventArgs(new TreeNode());
                TVWFItemWF_AfterSelect(sender, tmpTV);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The backup prefix includes the work front name looked up from gCur.WFID3, so
                // backups are kept per work front before WriteFileWFID3 writes that work front's
                // file.
                BCFunctions.BackUpFiles("234_WFCH_" + WorkFronts.xGetNameByID(gCur.WFID3));
                WFCHs.WriteFileWFID3(gCur.WFID3, true);
            }
            catch { }
        }

        private void btnWFItemDelByWF_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (TVWFItemWF.SelectedNode == null) return;
                if (TVWFItemWF.SelectedNode.Level == 0) return;
                if (MessageBox.Show("Do You Want To Delete All Items For Selected Workfront ? Are You Sure ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;

                // The selected child node's Name is taken as the WFID3 key for the delete.
                string xWFID3 = TVWFItemWF.SelectedNode.Name;
                DBConn.Open();
                WFItems.xDeleteAllForSelectedWF(DBConn, xWFID3);
                // The selected-items tree is cleared only after the delete returns; if it throws,
                // the tree keeps its old entries.
                TVWFItemsSelItems.Nodes.Clear();

            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }


        private void btnWFItemDelAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                string strMsg = "All Workfront Resource Will Be Deleted , Do You Wish To Delete";
                string strRet;
                frmPTMSel_Confirmation tmp = new frmPTMSel_Confirmation(strMsg, out strRet);
                tmp.ShowDialog();
                tmp.Dispose();
                if (strRet != GVar.PTM.Sel.Confirmation) return;


                DBConn.Open();
                // Deletes items of type "1" across all work fronts, which is why this path asks
                // through the confirmation form rather than a Yes/No box.
                WFItems.xDeleteByType(DBConn,"1");
                TVWFItemsSelItems.Nodes.Clear();
                
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void TVItemItems_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A double-click on an item node acts like pressing the add button, using whatever
            // selection that handler reads.
            try{ btnWFItemAdd_Click(sender, new EventArgs());}
            catch { }
        }

        private void SpShStripChart_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                // A new "Save File" item is added each time the popup opens, so it shows once per
                // menu.
                SpreadsheetMenuItem itemSave = new SpreadsheetMenuItem("Save File", SpShStripChart_ClickHandler);
                e.Menu.Items.Add(itemSave);
            }
            catch { }
        }

        public void SpShStripChart_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("StripChart " + mStipChart);
                // The name is DataFile + "StripChart " + the current chart kind + "-" + a 14-digit
                // timestamp, e.g. "StripChart Item-<yyyyMMddHHmmss>.xls", so each save to a
                // different second makes a new file.
                string strFileName = GVar.Path.DataFile + "StripChart " + mStipChart + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShStripChart.Document.SaveDocument(strFileName);
                // UseShellExecute lets the operating system open the saved file with whatever
                // application is registered for .xls.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(strFileName) { UseShellExecute = true });

            }
            catch { }
        }

        private void btnSCWF_Click(object sender, EventArgs e)
        {
            // BeginUpdate stops redraws while the sheet is rebuilt; EndUpdate is in finally so the
            // control repaints even when generation fails.
            SpShStripChart.BeginUpdate();

            try
            {
                // mStipChart records which chart is shown so the save handler names the file after
                // it.
                mStipChart = "WorkFront";
                DevExpress.XtraSpreadsheet.SpreadsheetControl tmpSSheet = SpShStripChart;
                DevExpress.Spreadsheet.Worksheet BaseWS = tmpSSheet.ActiveWorksheet;

                // Contents, formats and merged cells of the old chart are all removed, otherwise
                // leftover merges or styles would overlap the new chart.
                BaseWS.GetUsedRange().Clear();
                BaseWS.GetUsedRange().ClearFormats();
                BaseWS.GetUsedRange().UnMerge();

                List<DrareRel.WorkFront> All_WorkFronts = WorkFronts.xGetListAll();
                // Styles are loaded with empty phase and resource lists and every work front, so
                // only work front styles are available to the generator.
                DevExpress.Spreadsheet.StyleCollection BGStyles = DevExp.LoadStyles(SpShStripChart.Document, new List<Phase>(), new List<Resource>(), All_WorkFronts);

                GenStripChart.GenerateWFLin(gCur.WFID3, tmpSSheet.ActiveWorksheet, BGStyles);

                // Column widths are set after generation here, so they override any widths the
                // generator applied.
                BaseWS.DefaultColumnWidth = 70;
                BaseWS.Columns[1].Width = 400;
            }
            catch { }
            finally
            {
                SpShStripChart.EndUpdate();
            }
        }

        private void btnSCItem_Click(object sender, EventArgs e)
        {
            SpShStripChart.BeginUpdate();

            try
            {

                mStipChart = "Item";
                DevExpress.Spreadsheet.Worksheet BaseWS = SpShStripChart.ActiveWorksheet;

                BaseWS.GetUsedRange().Clear();
                BaseWS.GetUsedRange().ClearFormats();
                BaseWS.GetUsedRange().UnMerge();

                // Widths are set before generation in this handler, so the generator can still
                // change them.
                BaseWS.DefaultColumnWidth = 70;
                BaseWS.Columns[1].Width = 400;
                List<DrareRel.WorkFront> All_WorkFronts = WorkFronts.xGetListAll();
                DevExpress.Spreadsheet.StyleCollection BGStyles = DevExp.LoadStyles(SpShStripChart.Document, new List<Phase>(), new List<Resource>(), All_WorkFronts);
               
                // An empty gCur.ItemID9 stops before generation; the return still passes through
                // finally, leaving a cleared sheet.
                if (gCur.ItemID9 == "") { MessageBox.Show("InValid Item"); return; }
                GenStripChart.GenerateItem(gCur.WFID3, BaseWS, BGStyles, gCur.ItemID9);
            }
            catch { }
            finally
            {
                SpShStripChart.EndUpdate();
            }
        }

        private void lblItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab tmpForm = new frmListTVTab("Item", "0");
                tmpForm.ShowDialog();
                tmpForm.Dispose();
                // The label is updated from gCur.ItemID9 only if GVar.Misc.Cancel is not set after
                // the list dialog closes, so it relies on the dialog having stored the chosen item
                // there.
                if (GVar.Misc.Cancel) return;
                lblItem.Text = Resources.xGetNameFromID(gCur.ItemID9);
            }
            catch { }
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                // Node painting is delegated to the shared drawing routine; any exception is
                // dropped so a paint error does not break the tree.
                BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }

        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            // Both menu items are disabled first; only the chainage and LBD tabs turn one of them
            // back on.
            SetMnu(false, false);
            try
            {
                // Each tab clears its sheet and repopulates its tree when it is shown, so data
                // changed on another tab is reloaded.
                if (TC.SelectedTab == tabWFChainages)
                {
                    SPSCWFCH.ActiveWorksheet.GetUsedRange().Clear();
                    WorkFronts.xPopTV69(TVWFCH,"1");
                    SetTVWFID(TVWFCH);
                }
                else if (TC.SelectedTab == tabWFItems)
                {
                    WorkFronts.xPopTV69(TVWFItemWF,"1");
                    SetTVWFID(TVWFItemWF);
                    TVWFItemsSelItems.Nodes.Clear();
                }
                else if (TC.SelectedTab == tabQtyCH)
                {
                    SPSCIQCH.ActiveWorksheet.GetUsedRange().Clear(); 
                    ItemQuantitys.xHighliteTV(TVWFbyCH);
                    SetMnu(true,false);
                    // A six-character mWFID9 selects a child node keyed by the full value under
                    // the top node keyed by its first three characters; if either key is absent
                    // the indexer yields null and the exception is caught.
                    if (mWFID9.Length == 6)
                    {
                        TVWFbyCH.SelectedNode = TVWFbyCH.Nodes[mWFID9.Substring(0, 3)].Nodes[mWFID9];
                    }
                } 
                else if (TC.SelectedTab == tabQtyLBD)
                {
                    SpShLBD.ActiveWorksheet.GetUsedRange().Clear();
                    SetMnu(false, true);
                    QtByLBDs.xHighliteTV(TVLBDWF);
                    if (mWFID9.Length == 6)
                    {
                        TVLBDWF.SelectedNode = TVLBDWF.Nodes[mWFID9.Substring(0, 3)].Nodes[mWFID9];
                    }
                }
                else if (TC.SelectedTab == tabRangeWFSS)
                {
                    SPSCRangeWFSS.ActiveWorksheet.GetUsedRange().Clear();
                    SSs.xPopTV_SS_Members(TVRangeWFSS,"WF","0",false);
                }
                else if (TC.SelectedTab == tabRangeItems)
                {
                    SPSCItemRange.ActiveWorksheet.GetUsedRange().Clear();
                    Resources.IPopTV(TVRangeItems,"1",true);
                }
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Ch enables the by-chainage menu and LBD the by-LBD menu.
        /// </summary>
        private void SetMnu(bool Ch, bool LBD)
        {
            try
            {
                mnuByLBD.Enabled = LBD;
                mnuByChainage.Enabled = Ch;
            }
            catch { }
        }

        private void TVRangeItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The range sheet is filled for gCur.WFID3 from the current selection in the items
            // tree, not from the event's node.
            try { WFCHs.xPopWBItemRanges(gCur.WFID3, TVRangeItems, SPSCItemRange.Document);}
            catch {}
        }

        private void SPSCItemRange_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem itemSave = new SpreadsheetMenuItem("Save File", SPSCItemRange_ClickHandler);
                e.Menu.Items.Add(itemSave);
            }
            catch { }
        }

        public void SPSCItemRange_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // With no node selected this throws and the empty catch skips the save; the node
                // text goes into the file name with no separator before the timestamp.
                string strFileName = TVRangeItems.SelectedNode.Text;
                BCFunctions.BackUpFiles("ItemRange" + strFileName);

                string strFile = GVar.Path.DataFile + "ItemRange" + strFileName +DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SPSCItemRange.Document.SaveDocument(strFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(strFile) { UseShellExecute = true });

            }
            catch { }
        }

        private void ChkRangeWFSSShowQty_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if(TVRangeWFSS.SelectedNode == null) return;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                string WFID6 = "";

                // Only a top-level node is redrawn when the quantity checkbox changes; with a
                // child node selected the checkbox has no effect until the next selection.
                if (TVRangeWFSS.SelectedNode.Level == 0)
                {
                    WFID6 = TVRangeWFSS.SelectedNode.Name; 
                    WFCHs.xPopWBForWFSS6(SPSCRangeWFSS.Document, WFID6, ChkRangeWFSSShowQty.Checked);
                }
            }
            catch { }
            // The cursor is reset outside the try, after the catch; the early return above happens
            // before the wait cursor is set, so nothing is left showing it.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void TVRangeWFSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if(TVRangeWFSS.SelectedNode == null) return;

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string WFID6 = "";

                // Level 0 nodes fill the sheet for the whole WFSS6 entry with the quantity option,
                // Level 1 nodes fill it by that node's name, and deeper nodes leave the sheet
                // unchanged.
                if (TVRangeWFSS.SelectedNode.Level == 0)
                {
                    WFID6 = TVRangeWFSS.SelectedNode.Name; 
                    WFCHs.xPopWBForWFSS6(SPSCRangeWFSS.Document, WFID6, ChkRangeWFSSShowQty.Checked);
                }
                else if (TVRangeWFSS.SelectedNode.Level == 1)
                {  string strNodeName = TVRangeWFSS.SelectedNode.Name;
                   WFCHs.xPopWB_By(SPSCRangeWFSS.Document, strNodeName);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            this.Cursor = Cursors.Default;
        }

        private void btnRangeWFMerge_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (TVWFCH.SelectedNode == null || TVWFCH.SelectedNode.Level == 0) return;
                DBConn.Open();
                // The merge for the selected node runs first, then the sheet is refilled from the
                // same node name so it shows the merged ranges.
                WFCHs.xMerge(DBConn, TVWFCH.SelectedNode.Name);
                WFCHs.xPopWB_By(SPSCWFCH.Document, TVWFCH.SelectedNode.Name); 
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void SPSCRangeWFSS_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem itemSave = new SpreadsheetMenuItem("Save File", SPSCRangeWFSS_ClickHandler);
                e.Menu.Items.Add(itemSave);
            }
            catch { }
        }

        public void SPSCRangeWFSS_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("WF SS Range");
                // Each save gets a 14-digit timestamp in its name, so saves to different seconds
                // do not overwrite each other.
                string strFile = GVar.Path.DataFile + "WF SS Range" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SPSCRangeWFSS.Document.SaveDocument(strFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(strFile) { UseShellExecute = true });

            }
            catch { }
        }

        /// <summary>
        /// Returns true when the phase has no tasks in TasksP or when the user agrees and
        /// Tasks.Lin_DeleteAll runs; returns false when the user declines or anything throws, so
        /// callers can stop their own delete.
        /// </summary>
        private bool DeleteWFCHDependency(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (TasksP.GetList(xPhaseID).Count > 0)
                {
                    if (MessageBox.Show("All Road Tasks In Current Phase Will Be Deleted, Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) return false;
                    Tasks.Lin_DeleteAll(DBConn, xPhaseID);
                }

                return true;
            }
            catch { return false; }
        }

        private void cmbAln_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.UseWaitCursor = true;
            try
            {
                string KeyLocalID = "";
                // The combo items are KeyValuePair<string, string>; with nothing selected the key
                // stays empty, which still differs from a non-empty gCur.WFID3 and triggers a
                // reload.
                if (cmbAln.SelectedItem != null) KeyLocalID = ((KeyValuePair<string, string>)cmbAln.SelectedItem).Key;
                if(KeyLocalID != gCur.WFID3) 
                {
                    // gCur.WFID3 is set before the reloads because the calls below read it, and it
                    // is stored in the user registry under "WFID3".
                    gCur.WFID3 = KeyLocalID;
                    Application.UserAppDataRegistry.SetValue("WFID3", gCur.WFID3);
                    DBConn.Open();
                    WorkFronts.xPopTV69(TVWFCH,"1");
                    WFCHs.DownLoadByAln(DBConn, gCur.WFID3);
                    ItemQuantitys.DL_ByAln(DBConn);
                    WFItems.xPopTVWFItemBy3(TVWFbyCH, "1");
                    WFItems.xPopTVWFItemBy3(TVLBDWF, "1");
                }
                // The chainage sheet is cleared even when the selection did not change.
                SPSCWFCH.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.UseWaitCursor= false;
            }
        }

        private void btnIQChAddZero_Click(object sender, EventArgs e)
        {
        }

        private void SpShLBD_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem itemSave = new SpreadsheetMenuItem("Save File", SpShLBD_ClickHandler);
                e.Menu.Items.Add(itemSave);
            }
            catch { }
        }

        public void SpShLBD_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("ItemQty_LBD_");
                // This timestamp adds hundredths of a second ("ff"), giving 16 digits, so two
                // saves within the same second still get different names.
                string strFileName = GVar.Path.DataFile + "ItemQty_LBD_" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpShLBD.Document.SaveDocument(strFileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(strFileName) { UseShellExecute = true });
            }
            catch { }
        }

        private void btnWFItemAddGrp_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                DBConn.Open();
                // Fresh empty TextBoxes fill two of the arguments, so xAdd9By6 receives empty text
                // in those positions instead of form fields.
                WFItems.xAdd9By6(DBConn, TVWFItemWF, TVWFItemItems, new TextBox(), txtWFItemB, txtWFItemD, TVWFItemsSelItems, txtWFItemLayerLag, new TextBox());
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true, before the base Form releases
            // its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
