/*
 * Event handlers for a workfront form that links tree views of workfronts and items to DevExpress
 * spreadsheet controls and to the project database, through static helper classes such as WFCHs,
 * WFItems, ItemQuantitys and QtByLBDs. The load handler downloads the workfronts, chainages and
 * quantities and fills the trees, which the other handlers rely on. Selection handlers store the
 * current workfront and item in the form fields mWFID9, mItemID and mWFID36, which later button
 * and menu handlers read instead of the tree. Each database handler opens its own SqlConnection
 * and closes it in finally, and silently discards any exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using DevExpress.XtraSpreadsheet.Menu;

namespace DaldaDex
{
    public partial class frmWF : Form
    {
        /// <summary>
        /// Runs the duplicate-removal helper once for each entry in the filtered phase list. An
        /// empty list makes no call at all.
        /// </summary>
        private void mnuByCHRemoveduplicate_Click_1(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Conn.Open();

                // Keeps only phase IDs whose first three characters are "101". An ID shorter than
                // three characters throws in Substring and ends the handler through the empty
                // catch.
                List<string> mPhIDs = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) == "101").Select(p => p.xID).ToList();

                for (int i = 0; i < mPhIDs.Count; i++)
                {
                    ItemQuantitys.RemoveOutOfWFCHQtyPh(Conn);
                }
            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Compacts the chainage quantities of the selected item and uploads them. Node level 2 is
        /// an item under a workfront node, so Parent.Name is the workfront ID.
        /// </summary>
        private void mnuIQCHCompactCHQty_Click_1(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (TVWFbyCH.SelectedNode == null || TVWFbyCH.SelectedNode.Level < 2) { return; }

                this.Cursor = Cursors.WaitCursor;

                // These are form fields, not locals, so the values stay for later handlers such as
                // mnuIQMergeAll and the LBD buttons.
                mWFID9 = TVWFbyCH.SelectedNode.Parent.Name;
                mItemID = TVWFbyCH.SelectedNode.Name;


                // This call gets no connection; it runs before Conn.Open, and the upload below
                // receives the opened connection.
                ItemQuantitys.xCompactCH_Ph_SWF6_SI(mItemID, mWFID9);

                Conn.Open();

                ItemQuantitys.UL_SWF6_SI(Conn, mWFID9, mItemID);

                // Calling the AfterSelect handler with the current node redraws the quantity sheet
                // from the compacted data without changing the selection.
                TreeNode NNN = TVWFbyCH.SelectedNode;
                TVWFbyCH_AfterSelect(sender, new TreeViewEventArgs(NNN));

            }
            catch
            {
            }

            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works on whatever workfront mWFID9 last held; this handler does not read the tree
        /// selection.
        /// </summary>
        private void mnuIQMergeAll_Click_1(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                this.Cursor = Cursors.WaitCursor;

                Conn.Open();

                // When the merge reports false, the handler returns before the refresh, so the
                // sheet keeps its old content.
                if (!ItemQuantitys.xCompactAll(Conn, mWFID9))
                {
                    return;
                }

                TreeNode NNN = TVWFbyCH.SelectedNode;
                TVWFbyCH_AfterSelect(sender, new TreeViewEventArgs(NNN));
            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Merges the rows selected in the quantity sheet for the selected item and workfront.
        /// </summary>
        private void mnuIQCHMerge_Click_1(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (TVWFbyCH.SelectedNode == null || TVWFbyCH.SelectedNode.Level < 2) { return; }

                // These locals hide the form fields of the same name, so the merge does not change
                // mWFID9 or mItemID.
                string mWFID = TVWFbyCH.SelectedNode.Parent.Name;
                string mItemID = TVWFbyCH.SelectedNode.Name;

                this.Cursor = Cursors.WaitCursor;

                Conn.Open();

                // Only the first selected range is used; its top and bottom row indices bound the
                // merge, and any other ranges are ignored.
                CellRange mCR = SPSCIQCH.ActiveWorksheet.GetSelectedRanges().First();
                ItemQuantitys.xMergeSelected(Conn, mWFID, mItemID,  SPSCIQCH.ActiveWorksheet, mCR.TopRowIndex, mCR.BottomRowIndex);

                TreeNode NN = TVWFbyCH.SelectedNode;
                TVWFbyCH_AfterSelect(sender, new TreeViewEventArgs(NN));
            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Exports the LBD quantities to a CSV named with a timestamp down to the second. DataFile
        /// is joined by plain concatenation, so it must end with a path separator. Two exports in
        /// the same second get the same name.
        /// </summary>
        private void btnIQLBDWrite_Click(object sender, EventArgs e)
        {
            try
            {
                QtByLBDs.WritetoFile(GVar.Path.DataFile+ "ItemQtyByLBD-" 
                                    + DateTime.Now.ToString("yyyyMMddHHmmss")+".csv", true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Imports LBD quantities from a CSV after the user confirms that the existing ones will be
        /// deleted, then fills the LBD sheet again.
        /// </summary>
        private void btnIQLBDRead_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Level 2 means an item node under a workfront. The import itself still uses the
                // mItemID and mWFID9 fields rather than this node.
                if (TVLBDWF.SelectedNode == null || TVLBDWF.SelectedNode.Level<2)
                {
                    MessageBox.Show("Select Item.");
                    return;

                }
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }


                string mFileName = mOpenFile.FileName;


                string Message = "Quantity By LBD Will Be Deleted , Do You Wish To Delete";

                // The confirmation form returns its answer through the out string. Only a value
                // equal to GVar.PTM.Sel.Confirmation lets the import go on.
                frmPTMSel_Confirmation mFormSel_Confirmation = new frmPTMSel_Confirmation(Message, out string SelOut_Confi);
                mFormSel_Confirmation.ShowDialog();
                mFormSel_Confirmation.Dispose();

                if (SelOut_Confi != GVar.PTM.Sel.Confirmation)
                { return; }

                // The connection opens only after every dialog has passed, so a cancel never
                // touches the database. Closing an unopened connection in finally does nothing.
                Conn.Open();
                QtByLBDs.xReadAll(Conn, mFileName);
                QtByLBDs.xPopWB(SpShLBD.Document, mItemID, mWFID9);
            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes all LBD quantities of the workfront held in mWFID9 and clears the sheet. Any
        /// node at level 1 or deeper is accepted.
        /// </summary>
        private void btnIQLBDDelSWF_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (TVLBDWF.SelectedNode == null || TVLBDWF.SelectedNode.Level <1)
                { return; }

                if (MessageBox.Show("Are You Sure ? Do You Want To Delete Quantity For Selected WorkFront ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }


                Conn.Open();

                QtByLBDs.xDelAllForWFID(Conn, mWFID9);

                // Only the used range is cleared, and only after the database delete has returned;
                // if the delete throws, the sheet keeps its content.
                SpShLBD.ActiveWorksheet.GetUsedRange().Clear();

            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same as the workfront delete but limited to one item, so it needs a level 2 item node.
        /// </summary>
        private void btnIQLBDDelSI_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (TVLBDWF.SelectedNode == null || TVLBDWF.SelectedNode.Level < 2)
                { return; }

                if (MessageBox.Show("Are You Sure ? Do You Want To Delete Quantity For Selected Resource ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }


                Conn.Open();

                QtByLBDs.xDelAllForItemID(Conn, mWFID9,mItemID);

                SpShLBD.ActiveWorksheet.GetUsedRange().Clear();

            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the LBD sheet to the database for the current item and workfront, then reloads it
        /// so the sheet shows the stored values.
        /// </summary>
        private void btnIQLBDSave_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Commits any cell still being edited; without this, the value typed last would
                // not yet be in the document that the save reads.
                SpShLBD.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);


                Conn.Open();

                QtByLBDs.xSaveWBFroLBD(Conn, SpShLBD.Document, mItemID, mWFID9);

                QtByLBDs.xPopWB(SpShLBD.Document, mItemID, mWFID9);

            }
            catch
            {

            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the stretches of a workfront, taken from a level 1 node itself or from the parent
        /// of a level 2 node. Deeper nodes keep the previous mWFID9. No database connection is
        /// used.
        /// </summary>
        private void mnuLBDShowStretces_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (TVLBDWF.SelectedNode == null || TVLBDWF.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select Work Front."); return;
                }

                if (TVLBDWF.SelectedNode.Level == 1)
                {
                    mWFID9 = TVLBDWF.SelectedNode.Name;                

                }
                else if (TVLBDWF.SelectedNode.Level == 2)
                {
                    mWFID9 = TVLBDWF.SelectedNode.Parent.Name;
                 
                }

                QtByLBDs.xPopByStretches(SpShLBD.Document, mWFID9);


            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes every LBD quantity record after a Yes/No prompt, then clears the visible sheet.
        /// </summary>
        private void mnuLBDDeleteAll_Click_1(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            try
            {

                if (MessageBox.Show("Are You Sure ? Do You Want To Delete All Data ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }


                Conn.Open();

                QtByLBDs.xDelAll(Conn);

                SpShLBD.ActiveWorksheet.GetUsedRange().Clear();


            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Loads the alignment combo, downloads items, chainages and quantities, fills the trees,
        /// and sets up tabs and status bars.
        /// </summary>
        private void frmPTMPrj_WF_Items_Load(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                Conn.Open();

                WorkFronts.PopCmbAln(cmbAln);
                // KeyValuePair is a struct compared by value, so this selects the combo entry
                // whose key and name match the current alignment.
                cmbAln.SelectedItem=new KeyValuePair<string, string>(gCur.WFID3, WorkFronts.xGetNameFromID(gCur.WFID3));

                
                // The three downloads run before the tree fills below, which build their nodes
                // from the downloaded data.
                WFItems.DownLoad(Conn);

                WFCHs.DownLoadByAln(Conn, gCur.WFID3);

                ItemQuantitys.DL_ByAln(Conn);

                WFItems.xPopTVWFItemBy3(TVWFbyCH,"1");
                WFItems.xPopTVWFItemBy3(TVLBDWF,"1");

                // The connection is closed here because this handler has no finally block; the
                // calls after it need no database.
                Conn.Close();
                WorkFronts.xPopTV69(TVWFCH, "1");
                WorkFronts.xPopTV69(TVWFItemWF, "1");

                Resources.IPopTV(TVWFItemItems, "1",true);

                Resource mRes = new Resource();
                if (Resources.xGetByID(gCur.ItemID9,out mRes))
                {
                    lblItem.Text = mRes.xName;
                }

                // The tab is chosen from mTabIndex before tabRangeWFSS is removed from the tab
                // control.
                TC.SelectedIndex = mTabIndex;
                TC.TabPages.Remove(tabRangeWFSS);

                LoadBarManager();

                this.WindowState = FormWindowState.Maximized;


            }
            catch
            {
            }

        }
        /// <summary>
        /// Gives every spreadsheet control a status bar showing all items, hosted on that control's
        /// own tab page.
        /// </summary>
        private void LoadBarManager()
        {
            try
            {

                DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems m = SpreadsheetStatusBarItems.All;
                SPSCWFCH.CreateStatusBarManager(m).Form = tabWFChainages;
                SPSCRangeWFSS.CreateStatusBarManager(m).Form = tabRangeWFSS;
                SPSCItemRange.CreateStatusBarManager(m).Form = tabRangeItems;
                SpShStripChart.CreateStatusBarManager(m).Form = tabStripChart;
                SPSCIQCH.CreateStatusBarManager(m).Form = tabQtyCH;
                SpShLBD.CreateStatusBarManager(m).Form = tabQtyLBD;
            }
            catch
            {

            }

        }

        private void frmTCS_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Stores the name of a root or level 1 node in mWFID36. Deeper nodes leave the previous
        /// value in place.
        /// </summary>
        private void SetWFID(System.Windows.Forms.TreeView TV)
        {

            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level > 1)
                { return; }

                mWFID36 = TV.SelectedNode.Name;
            }
            catch
            {

            }

        }

        /// <summary>
        /// Selects the node for mWFID36 again. A three-character ID is a root key, and a longer one
        /// is found under the root named by its first three characters; for example "ABC123"
        /// resolves to Nodes["ABC"].Nodes["ABC123"].
        /// </summary>
        private void SetTVWFID(TreeView TV)
        {
            try
            {
                // A key not found returns null, so a missing root makes the else branch throw and
                // the catch ends the method. An ID shorter than three characters throws in
                // Substring.
                if (mWFID36.Length == 3)
                { TV.SelectedNode = TV.Nodes[mWFID36.Substring(0, 3)]; }
                else
                { TV.SelectedNode = TV.Nodes[mWFID36.Substring(0, 3)].Nodes[mWFID36]; }

            }
            catch
            {

            }

        }



        /// <summary>
        /// Saves the chainage sheet of the selected level 1 workfront. Before that, the dependency
        /// check must pass and the dirty flag is set.
        /// </summary>
        private void btnWFCHSave_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;


            try
            {
                // The connection is opened before the selection is checked, so a missing selection
                // still opens and closes it.
                Conn.Open();

                if (TVWFCH.SelectedNode == null || TVWFCH.SelectedNode.Level != 1)
                {
                    MessageBox.Show("Select Workfront");
                    return;
                }

                string mWFID9 = TVWFCH.SelectedNode.Name;

                // When DeleteWFCHDependency returns false, the handler returns before the flag and
                // the save, so nothing changes.
                if (!DeleteWFCHDependency(Conn, gCur.PhID1)) { return; }

                // The flag is set before the save, so it stays set even if xSave then fails.
                GVar.Misc.IsDirty = true;

                if (!WFCHs.xSave(Conn, mWFID9, SPSCWFCH.Document)) { return; }

                // The sheet is reloaded from the stored data only after a successful save.
                WFCHs.xPopWB_By(SPSCWFCH.Document, mWFID9);
            }
            catch
            {

            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes all chainages of the selected node after the dependency check and a prompt.
        /// Unlike btnWFCHDelSel, any node level is accepted.
        /// </summary>
        private void btnWFCHDelete_Click(object sender, EventArgs e)
        {

            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Conn.Open();

                // The dependency check and the dirty flag come before the selection check and the
                // prompt, so they take effect even when the user then declines.
                if (!DeleteWFCHDependency(Conn, gCur.PhID1)) { return; }

                GVar.Misc.IsDirty = true;

                if (TVWFCH.SelectedNode == null) { return; }

                if (MessageBox.Show("Are You Sure ? Do You Want To Delete ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }



                string mWFID9 = TVWFCH.SelectedNode.Name;

                WFCHs.xDeleteAllForSelectedWF(Conn, mWFID9);

                WFCHs.xPopWB_By(SPSCWFCH.Document, mWFID9);



            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same delete as btnWFCHDelete, but only when a level 1 workfront node is selected.
        /// </summary>
        private void btnWFCHDelSel_Click(object sender, EventArgs e)
        {

            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Conn.Open();

                if (!DeleteWFCHDependency(Conn, gCur.PhID1)) { return; }

                GVar.Misc.IsDirty = true;

                if (TVWFCH.SelectedNode == null || TVWFCH.SelectedNode.Level != 1) { return; }

                if (MessageBox.Show("Are You Sure ? Do You Want To Delete ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }
                string mWFID9 = TVWFCH.SelectedNode.Name;

                WFCHs.xDeleteAllForSelectedWF(Conn, mWFID9);

                WFCHs.xPopWB_By(SPSCWFCH.Document, mWFID9);

            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces the chainages of the whole current alignment with those from a chosen CSV,
        /// after the dependency check and a confirmation.
        /// </summary>
        private void btnWFCHReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                Conn.Open();

                if (!DeleteWFCHDependency(Conn, gCur.PhID1)) { return; }

                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }
                string mFileName = mOpenFile.FileName;


                // The wait cursor is set only after the file dialog, so the dialog shows the
                // normal cursor.
                this.Cursor = Cursors.WaitCursor;

                if (!File.Exists(mFileName)) { MessageBox.Show("File Not Found : " + mFileName); return; }

                string Message = "All Workfront-CH Will Be Deleted , Do You Wish To Delete";


                frmPTMSel_Confirmation mFormSel_Confirmation = new frmPTMSel_Confirmation(Message, out string SelOut_Confi);
                mFormSel_Confirmation.ShowDialog();
                mFormSel_Confirmation.Dispose();

                if (SelOut_Confi != GVar.PTM.Sel.Confirmation)
                { return; }


                // Reads the file for the alignment gCur.WFID3 and not for the selected node; the
                // AfterSelect call below then redraws the sheet for the selected node.
                WFCHs.ReadFileWFID3(Conn, mFileName, gCur.WFID3);

                if (TVWFCH.SelectedNode != null)
                {
                    TVWFCH_AfterSelect(sender, new TreeViewEventArgs(TVWFCH.SelectedNode));
                }

            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }


        }

        /// <summary>
        /// Keeps mWFID36 in step with the chainage tree and shows that workfront's chainages. Nodes
        /// below level 1 show the previously stored workfront.
        /// </summary>
        private void TVWFCH_AfterSelect(object sender, TreeViewEventArgs e)
        {

            try
            {
                if (TVWFCH.SelectedNode == null) { return; }
                SetWFID(TVWFCH);

                WFCHs.xPopWB_By(SPSCWFCH.Document, mWFID36);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Writes the chainages of the selected node's workfront to a file. The tree node name is
        /// passed directly as the workfront ID.
        /// </summary>
        private void btnWFCHWriteByWF_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVWFCH.SelectedNode == null) { return; }
                WFCHs.WriteFileWFID9(TVWFCH.SelectedNode.Name, true);


            }
            catch
            {
            }

        }

        /// <summary>
        /// Replaces the chainages of one selected workfront with those from a CSV, then shows that
        /// workfront again.
        /// </summary>
        private void btnWFCHReadByWF_Click(object sender, EventArgs e)
        {

            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;


            try
            {
                Conn.Open();

                if (TVWFCH.SelectedNode == null) { return; }
               

                if (!DeleteWFCHDependency(Conn, gCur.PhID1)) { return; }

                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }

                string mFileName = mOpenFile.FileName;

                if (!File.Exists(mFileName)) { MessageBox.Show("File Not Found : " + mFileName); return; }

                if (MessageBox.Show("Are You Sure ? Do You Want To Delete ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }



                // Both the read and the redraw use the node name directly, so mWFID36 is not
                // changed here.
                WFCHs.ReadFileWF9(Conn, mFileName, TVWFCH.SelectedNode.Name);

                WFCHs.xPopWB_By(SPSCWFCH.Document, TVWFCH.SelectedNode.Name);


            }
            catch
            {
            }
            finally
            {
                Conn.Close();

                this.Cursor = Cursors.Default;

            }
        }

        private void btnWFCHExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the chainages of every workfront in the current alignment, with no connection
        /// opened here.
        /// </summary>
        private void btnWFCHAll_Click(object sender, EventArgs e)
        {
            try
            {
                WFCHs.xPopWSAll(gCur.WFID3, SPSCWFCH.Document);
            }
            catch
            {
            }
        }



        /// <summary>
        /// Checks and normalises the start and finish chainages of the clicked row, and fills
        /// column 2 with the workfront name when that column is clicked. Clicks in columns 0 and 1
        /// do nothing.
        /// </summary>
        private void SpShWFCH_MouseClick(object sender, MouseEventArgs e)
        {

            try
            {
                if (TVWFCH.SelectedNode == null || TVWFCH.SelectedNode.Level != 1)
                { return; }


                Cell mC = SPSCWFCH.GetCellFromPoint(e.Location);
                if (mC == null) { return; }
                int mCellColumnIndex = mC.ColumnIndex;
                if (mCellColumnIndex < 2) { return; }
                int mCellRowIndex = mC.RowIndex;

                Row mRW = SPSCWFCH.ActiveWorksheet.Rows[mCellRowIndex];

               string mHeader = SPSCWFCH.ActiveWorksheet.Rows[0][mCellColumnIndex].DisplayText;


                string mChStart = mRW[0].DisplayText;
                string mChFinish = mRW[1].DisplayText;
                double mStartCH;
                double mFinishCH;
                // xCheckKM can rewrite the text through ref and returns the numeric chainage. On
                // failure the cell font turns red and the finish is not checked.
                if (!KMs.xCheckKM(gCur.WFID3, ref mChStart, out mStartCH))
                {
                    mRW[0].Font.Color = System.Drawing.Color.Red;
                    return;
                }

                // The cell is written only when the normalised text differs, so a valid value is
                // left as typed.
                if (mRW[0].DisplayText != mChStart)
                { mRW[0].Value = mChStart; }


                if (!KMs.xCheckKM(gCur.WFID3, ref mChFinish, out mFinishCH))
                {
                    mRW[1].Font.Color = System.Drawing.Color.Red;
                    return;
                }
                if (mRW[1].DisplayText != mChFinish)
                { mRW[1].Value = mChFinish; }

                // Only a click in column 2 writes the workfront name; clicks in later columns just
                // run the checks above.
                if (mCellColumnIndex == 2)
                {
                    mRW[2].Value = TVWFCH.SelectedNode.Text;
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Adds a "Save File" item to the context menu each time it is about to show.
        /// </summary>
        private void SPSCRangeWF_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {

            try
            {
                SpreadsheetMenuItem m1 = new SpreadsheetMenuItem("Save File", SPSCRangeWF_ClickHandler);
                e.Menu.Items.Add(m1);
            }
            catch
            {

            }

        }


        /// <summary>
        /// Saves the WF-CH sheet as a timestamped file and opens it.
        /// </summary>
        public void SPSCRangeWF_ClickHandler(object sender, EventArgs e)
        {
            //Save Spreadsheet Control as XLS
            //Create Filename by Combining Current date
            //Then  saveas that fileName  
            //Then call OS to Open that file


            try
            {
                // Existing WF-CH backups are handled before the new file is written.
                BCFunctions.BackUpFiles("WF-CH");

                // The format includes hundredths of a second, and the .xls extension sets the
                // format the document is saved in.
                string mFileName = GVar.Path.DataFile + "WF-CH" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SPSCWFCH.Document.SaveDocument(mFileName);
                // UseShellExecute true lets the OS open the file with its associated program
                // instead of treating it as an executable.
                Process.Start(new ProcessStartInfo(mFileName) { UseShellExecute = true });
            }
            catch
            {


            }

        }

        /// <summary>
        /// Adds the chosen item to the selected workfront using the values in the text boxes.
        /// </summary>
        private void btnWFItemAdd_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Conn.Open();


                // A throwaway TextBox holding "1" stands in for the number argument, which has no
                // visible box on the form.
                TextBox txtN = new TextBox() { Text = "1" };
                WFItems.xAddClick(Conn, TVWFItemWF, TVWFItemItems, txtN, txtWFItemB, txtWFItemD, TVWFItemsSelItems, txtWFItemLayerLag, txtWFItemKXLevelName);

            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lists the items of the selected workfront. The list is cleared first, so selecting a
        /// root node leaves it empty.
        /// </summary>
        private void TVWFItemWF_AfterSelect(object sender, TreeViewEventArgs e)
        {

            try
            {
                if (TVWFItemWF.SelectedNode == null) { return; }
                TVWFItemsSelItems.Nodes.Clear();


                if (TVWFItemWF.SelectedNode.Level == 0) { return; }

                SetWFID(TVWFItemWF);

                WFItems.xPopTVLong(TVWFItemsSelItems, TVWFItemWF.SelectedNode.Name);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the size and layer-lag boxes from the selected resource: xWidth goes into
        /// txtWFItemD and xDepth into txtWFItemB. An ID not found returns null, and nothing is
        /// filled.
        /// </summary>
        private void TVWFItemItems_AfterSelect(object sender, TreeViewEventArgs e)
        {

            try
            {
                if (TVWFItemItems.SelectedNode == null) { return; }


                if (TVWFItemItems.SelectedNode.Level == 0) { return; }

                Resource mRes = Resources.xGetByID(TVWFItemItems.SelectedNode.Name);
                if (mRes == null) { return; }
                txtWFItemD.Text = mRes.xWidth.ToString();
                txtWFItemB.Text = mRes.xDepth.ToString();
                txtWFItemLayerLag.Text = mRes.xLayerLag.ToString();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Copies the selected workfront item back into the editing controls, passing a throwaway
        /// TextBox for the number.
        /// </summary>
        private void TVWFItemsSelItems_AfterSelect(object sender, TreeViewEventArgs e)
        {

            try
            {
                TextBox txtNumber = new TextBox();
                WFItems.PopInRev(TVWFItemWF, TVWFItemsSelItems, TVWFItemItems, txtNumber, txtWFItemB, txtWFItemD, txtWFItemLayerLag, txtWFItemKXLevelName);


            }
            catch
            {
            }

        }

        /// <summary>
        /// Moves the selected workfront item up one place. The true argument sets the direction,
        /// and btnWFItemDown passes false.
        /// </summary>
        private void btnWFItemUp_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (TVWFItemWF.SelectedNode == null || TVWFItemsSelItems.SelectedNode == null)
                { return; }

                if (TVWFItemWF.SelectedNode.Level == 0) { return; }

                string mWFID9 = TVWFItemWF.SelectedNode.Name;

                Conn.Open();


                WFItems.UpOrDown(Conn, TVWFItemsSelItems, mWFID9, true);
            }
            catch
            {

            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Mirror of btnWFItemUp with false, which moves the item down. It needs the same workfront
        /// and item selection.
        /// </summary>
        private void btnWFItemDown_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {

                if (TVWFItemWF.SelectedNode == null || TVWFItemsSelItems.SelectedNode == null)
                { return; }

                if (TVWFItemWF.SelectedNode.Level == 0) { return; }

                string mWFID9 = TVWFItemWF.SelectedNode.Name;

                Conn.Open();

                WFItems.UpOrDown(Conn, TVWFItemsSelItems, mWFID9, false);
            }
            catch
            {

            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

  


    }
}
