/*
 * Windows Forms screen that shows item quantities per work front in DevExpress spreadsheets and
 * moves them between a SQL database, CSV files and the sheets. Two tree views drive it. Selecting
 * a node stores the work-front ID in mWFID9 and, for a second-level node, the item ID in mItemID,
 * then fills a sheet. The button and menu handlers later read those fields, so they act on
 * whatever was last selected in either tree. Handlers that touch the database open a new
 * SqlConnection per action, pass it to ItemQuantitys methods and close it in finally.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using System.Diagnostics;

namespace DaldaDex
{
    public partial class frmWF : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tab index passed to the second constructor; the default constructor leaves it at 0.
        /// </summary>
        int mTabIndex;
        private System.ComponentModel.IContainer components;
        string mWFID36 = "";
        string mStipChart = "";
        /// <summary>
        /// IDs of the last selection, written by the selection and button handlers of both trees
        /// and read by later actions, so one handler can act on a selection made in the other tree.
        /// </summary>
        string mWFID9 = "", mItemID = ""; 
        public frmWF()
        {
            InitializeComponent();
        }
        public frmWF(int xTabIndex)
        {
            InitializeComponent();
            mTabIndex = xTabIndex;
        }
        /// <summary>
        /// Level 0 nodes are ignored. A level-1 node's Name is the work-front ID, so the sheet
        /// shows quantities used for it with an empty item ID. A level-2 node's Name is the item ID
        /// and its parent's Name is the work-front ID, so the sheet shows that single item. Any
        /// exception is dropped, and the cursor is reset after the try block.
        /// </summary>
        private void TVWFbyCH_AfterSelect(object sender, TreeViewEventArgs e)
        {

            try
            { 
                if (TVWFbyCH.SelectedNode == null || TVWFbyCH.SelectedNode.Level == 0)
                {
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                if (TVWFbyCH.SelectedNode.Level == 1)
                {
                    mWFID9 = TVWFbyCH.SelectedNode.Name;
                    xPopWSUsed("", mWFID9);
                }
                else if (TVWFbyCH.SelectedNode.Level == 2)
                {
                    mWFID9 = TVWFbyCH.SelectedNode.Parent.Name;
                    mItemID = TVWFbyCH.SelectedNode.Name;
                    xPopWSSI(mItemID, mWFID9);
                }
               
            }
            catch { }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Refills the active sheet: clears its used range, bolds row 0 as the header row, lets
        /// ItemQuantitys.xPopWSUsedQty write the rows, then sets the sheet active again.
        /// </summary>
        private void xPopWSUsed(string xNonLBDItemID, string xWFID9)
        {
            try
            {
                var wk = SPSCIQCH.ActiveWorksheet;
                SPSCIQCH.Document.BeginUpdate();
                // Called before the BOLD style is read from Styles a few lines below.
                DevExp.CheckWBStyle(SPSCIQCH.Document, "BOLD");
                wk.Clear(wk.GetUsedRange());

                wk.Rows[0].Style = SPSCIQCH.Document.Styles["BOLD"];

                ItemQuantitys.xPopWSUsedQty(wk, xNonLBDItemID, xWFID9);
               
                SPSCIQCH.Document.Worksheets.ActiveWorksheet = wk;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }

            // EndUpdate sits after the catch, so it runs whether the fill succeeded or showed an
            // error, matching the BeginUpdate above.
            SPSCIQCH.Document.EndUpdate();
        }
        /// <summary>
        /// Imports a CSV into the work front in mWFID9 after confirmation, then re-marks the tree
        /// and refreshes the sheet. mWFID9 is not read from the node here, so it holds the ID
        /// stored by the last selection.
        /// </summary>
        private void btnIQChReadSWF_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            try
{
                if(TVWFbyCH.SelectedNode==null || TVWFbyCH.SelectedNode.Level==0)
                {
                    MessageBox.Show("Please Select Work Front.");
                    return;
                }

                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if(mOpenFile.ShowDialog()==DialogResult.Cancel)
                {
                    return;
                }

                var xFName = mOpenFile.FileName;

                string xConfirm = "DeleteQtyForSelWF";
                // xConfirm receives its value through the constructor's out parameter, so it is
                // fixed when the form is built; ShowDialog only shows the prompt. Any value other
                // than GVar.PTM.Sel.Confirmation ends the handler before the connection opens.
                frmPTMSel_Confirmation mfrm = new frmPTMSel_Confirmation("Quantity For Selected WF Will Be Deleted , Do You Wish To Delete", out xConfirm);
                mfrm.ShowDialog();
                mfrm.Dispose();

                if (xConfirm != GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
              
                this.Cursor = Cursors.WaitCursor;

                cn.Open();

                // A false return only shows a message; the tree and sheet are still refreshed
                // below.
                if (!ItemQuantitys.xRead_SWF6_ColName(cn, mWFID9, xFName))
                    MessageBox.Show("Quantities could not be imported.");
                ItemQuantitys.xHighliteTV(TVWFbyCH);
                
                // Calling the AfterSelect handler directly redraws the sheet for the
                // still-selected node without changing the selection.
                TVWFbyCH_AfterSelect(sender, new TreeViewEventArgs(TVWFbyCH.SelectedNode));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close is also reached after an early return before Open; closing a SqlConnection
                // that never opened does not throw.
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Single-item import: needs a level-2 node, asks Yes/No, reads the CSV for mItemID within
        /// mWFID9, then redraws that item's sheet. Exceptions are swallowed, so if the read throws,
        /// the sheet is not redrawn.
        /// </summary>
        private void btnIQChReadSWFSI_Click(object sender, EventArgs e)
        {

            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            string xFName;


            try
            {
                if (TVWFbyCH.SelectedNode == null || TVWFbyCH.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Please Select Work Front.");
                    return;
                }
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

            
                xFName = mOpenFile.FileName;

                string xMsg = "Selected Resource Quantity will be deleted. Are you sure ?";

               

                if (MessageBox.Show(xMsg, GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                cn.Open();

                ItemQuantitys.xRead_SWF6_SI(cn, xFName, mItemID, mWFID9);

                xPopWSSI(mItemID, mWFID9);
                ItemQuantitys.xHighliteTV(TVWFbyCH);
               
            }
            catch { }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Exports all item quantities of the selected work front. The ID comes from a level-1 node
        /// or a level-2 node's parent; a level-0 node keeps the previous mWFID9. Files matching the
        /// 241_ pattern go to BCFunctions.BackUpFiles before xWrite_SWF9 writes. If xGetByID finds
        /// no work front, nothing is backed up or written.
        /// </summary>
        private void btnIQChWriteSWF_Click(object sender, EventArgs e)
        {
            string xFName;
            try
            {
                if (TVWFbyCH.SelectedNode == null)
                {
                    MessageBox.Show("Select WorkFront");
                    return;
                }

                if (TVWFbyCH.SelectedNode.Level == 1)
                {
                    mWFID9 = TVWFbyCH.SelectedNode.Name;
                }
                else if (TVWFbyCH.SelectedNode.Level == 2)
                {
                    mWFID9 = TVWFbyCH.SelectedNode.Parent.Name;
                }

                xFName = GVar.Path.DataFile + TVWFbyCH.SelectedNode.Text + "-Item-Quants-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                this.Cursor = Cursors.WaitCursor;

                WorkFronts.xGetList9By6("1");
                WorkFront wf = new WorkFront();

                if (WorkFronts.xGetByID(mWFID9, out wf))
                {
                    BCFunctions.BackUpFiles("241_" + wf.xName + "_ItemQty-");
                    ItemQuantitys.xWrite_SWF9(wf, true);
                }

            }
            catch { }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Writes one item's quantities for a level-2 node to a timestamped CSV. The node's Text
        /// and then its parent's Text form the 242_ pattern, which also selects the earlier files
        /// to back up before the write.
        /// </summary>
        private void btnIQChWriteSWFSI_Click(object sender, EventArgs e)
        { 
            string xFName;
            try
            {

                if (TVWFbyCH.SelectedNode == null || TVWFbyCH.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select WorkFront");
                    return;
                }

                var xWFName = TVWFbyCH.SelectedNode.Text;
                var xSIName = TVWFbyCH.SelectedNode.Parent.Text;

                var xFilePat = "242_" + xWFName + "-" + xSIName + "-Qty-";

                BCFunctions.BackUpFiles(xFilePat);

                // The stamp is 14 digits running from year to second, so file names sort in time
                // order.
                xFName = GVar.Path.DataFile + xFilePat + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                // mWFID9 and mItemID are the values stored by the last selection, not re-read from
                // this node.
                ItemQuantitys.xWrite_SWF6_SI(mWFID9, mItemID, xFName, true);
            }
            catch { }
        }
        /// <summary>
        /// Deletes quantities for mWFID9 after the confirmation form, then clears the active
        /// sheet's used range. Any node at level 1 or deeper passes the check, but the ID deleted
        /// is the one stored by the last selection.
        /// </summary>
        private void btnIQChDelSWF_Click(object sender, EventArgs e)
        {
            SqlConnection cn=new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if(TVWFbyCH.SelectedNode==null || TVWFbyCH.SelectedNode.Level<1)
                {
                    MessageBox.Show("Select a Work Front");
                    return;
                }
                string xConfirm = "DeleteQtyForSelWF";
                frmPTMSel_Confirmation mfrm = new frmPTMSel_Confirmation("Quantity For Selected WF Will Be Deleted , Do You Wish To Delete", out xConfirm);
                mfrm.ShowDialog();
                mfrm.Dispose();

                if (xConfirm != GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                cn.Open();

                ItemQuantitys.xDel_SWF6(cn, mWFID9);              
    
                SPSCIQCH.ActiveWorksheet.GetUsedRange().Clear();

            }
            catch { }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Needs a level-2 node and returns silently otherwise. After the Yes answer, mItemID is
        /// re-read from the node itself, so xDel_SI_AllPh deletes for the selected item; the active
        /// sheet is then cleared.
        /// </summary>
        private void btnIQChDelSWFSI_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWFbyCH.SelectedNode == null || TVWFbyCH.SelectedNode.Level != 2)
                {                 
                    return;
                }

                if (MessageBox.Show("Are You Sure ? Do You Want To Delete Quantity For Selected Resource ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                mItemID = TVWFbyCH.SelectedNode.Name;
                cn.Open();

                ItemQuantitys.xDel_SI_AllPh(cn, mItemID);
             
                SPSCIQCH.ActiveWorksheet.GetUsedRange().Clear();

            }
            catch { }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Builds a strip chart for the selected work front in the SpShStripChart workbook.
        /// BeginUpdate comes before the try and EndUpdate sits in finally, so every path, early
        /// returns included, ends the update. A level-1 node gives the work-front ID; any deeper
        /// node gives its parent's ID and its own item ID.
        /// </summary>
        private void btnIQCHStripChart_Click(object sender, EventArgs e)
        {
            IWorkbook wb = SpShStripChart.Document;
            wb.BeginUpdate();
            try
            {
                if (TVWFbyCH.SelectedNode == null || TVWFbyCH.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select WorkFront.");
                    return;
                }
                // The strip chart tab is added back to TC if it is not there, so the tab can be
                // selected at the end.
                if (!TC.TabPages.Contains(tabStripChart))
                {
                    TC.TabPages.Add(tabStripChart);
                }

                this.Cursor = Cursors.WaitCursor;

                if (TVWFbyCH.SelectedNode.Level == 1)
                {
                    mWFID9 = TVWFbyCH.SelectedNode.Name;
                }
                else
                {
                    mWFID9 = TVWFbyCH.SelectedNode.Parent.Name;
                    mItemID = TVWFbyCH.SelectedNode.Name;
                }

                var xWF = WorkFronts.xGetByID(mWFID9);

                StripChartDef mChart = new StripChartDef();
                mChart.xItem = "SI" + mItemID;
                mChart.xWF = "SI" + mWFID9;
                mChart.xID = "704";
                mChart.xPhase = "SI";
                mChart.xItem = "-";
                string mSCName = "SC_" + xWF.xName;
                // Caps the name at 30 characters. With a 40-character work-front name, "SC_" plus
                // the name is 43 characters long and only the first 30 are kept; shorter names
                // stay whole.
                if (mSCName.Length > 30) { mSCName = mSCName.Substring(0, 30); }

                // Only rows of this work front with a quantity above zero are used, sorted by
                // xxRD1 ascending. Each is wrapped as a Task for gCur.PhID before
                // GenerateDesItemQty draws them.
                List<ItemQuantity> xLst = ItemQuantitys.xGetList().FindAll(p => p.xWFID9 == mWFID9 && p.xQuantity > 0).OrderBy(p => p.xxRD1).ToList();

                LinTasks mTasks = new LinTasks(mWFID9, "");

                foreach (ItemQuantity xx in xLst)
                {
                    mTasks.xLst_DesQtyTask.Add(new Task(xx,gCur.PhID));
                }

                GenStripChart.GenerateDesItemQty(mSCName, wb,  mChart, mTasks);

                TC.SelectedTab = tabStripChart;
            }
            catch { }
            finally
            {
                this.Cursor = Cursors.Default;
                wb.EndUpdate();
            }
        }
        
        /// <summary>
        /// Each time the spreadsheet's context menu opens, a "Save File" item wired to
        /// SPSCIQCH_ClickHandler is added to that menu.
        /// </summary>
        private void SPSCIQCH_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xPMI = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCIQCH_ClickHandler));                

                e.Menu.Items.Add(xPMI);

            }
            catch { }

        }
        /// <summary>
        /// Backs up files matching ItemQtyCH.xls, saves the whole SPSCIQCH workbook under that name
        /// in the data folder, then opens it through the shell with the program associated with the
        /// file type.
        /// </summary>
        public void SPSCIQCH_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string mFileName="";
                BCFunctions.BackUpFiles("ItemQtyCH.xls");

                mFileName = GVar.Path.DataFile + "ItemQtyCH.xls";

                SPSCIQCH.Document.SaveDocument(mFileName);

                Process.Start(new ProcessStartInfo(mFileName) { UseShellExecute = true });
            }
            catch { }
        }
        /// <summary>
        /// Double-clicking a level-0 node fills a sheet with all items of that work front, using
        /// the node's Name as the ID; nodes at other levels do nothing.
        /// </summary>
        private void TVWFbyCH_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (TVWFbyCH.SelectedNode == null)
                {
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                if (TVWFbyCH.SelectedNode.Level == 0)
                {
                    mWFID9 = TVWFbyCH.SelectedNode.Name;
                    xPopWSSWF(mWFID9);
                }
            }
            catch { }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Uses a sheet named after the selected node's text, adding one if the workbook has none.
        /// It fills that sheet with every item of the given work front, activates it, and draws
        /// thin light-gray borders on the used range.
        /// </summary>
        private void xPopWSSWF(string xWFID3)
        {
            try
            {
                var xItemName = TVWFbyCH.SelectedNode.Text;
                bool xIsWSFound = false;

                // The flag stays true once any sheet name matches, so after the loop it tells
                // whether that name exists. First below then finds either the existing sheet or
                // the one just added.
                foreach (Worksheet xW in SPSCIQCH.Document.Worksheets)
                {
                    if (xW.Name == xItemName || xIsWSFound == true)
                    {
                        xIsWSFound = true;
                    }
                }
                if (!xIsWSFound)
                {
                    SPSCIQCH.Document.Worksheets.Add(xItemName);
                }

                var wk = SPSCIQCH.Document.Worksheets.First(p => p.Name == xItemName);

                SPSCIQCH.Document.BeginUpdate();

                DevExp.CheckWBStyle(SPSCIQCH.Document, "BOLD");

               
                StyleCollection st = SPSCIQCH.Document.Styles;


                ItemQuantitys.xPopWSSingleWFAllItems(wk, st, xWFID3);
             
                SPSCIQCH.Document.Worksheets.ActiveWorksheet = wk;

                wk.GetUsedRange().Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }

            SPSCIQCH.Document.EndUpdate();
        }
        /// <summary>
        /// Fills the active sheet, not a named one, with the quantities of one item in one work
        /// front. ItemQuantitys.xPopWS_SingleItem does the writing using the workbook's styles.
        /// </summary>
        private void xPopWSSI(string xNonLBDItemID, string xWFID9)
        {
            try
            {
                string xItemName = WorkFronts.xGetNameFromID(xWFID9) + "-" + Resources.xGetNameFromID(xNonLBDItemID);
 
                var wk = SPSCIQCH.Document.Worksheets.ActiveWorksheet;                
                SPSCIQCH.Document.BeginUpdate();
                DevExp.CheckWBStyle(SPSCIQCH.Document, "BOLD");


                StyleCollection st = SPSCIQCH.Document.Styles;

 
                ItemQuantitys.xPopWS_SingleItem(wk, st, xNonLBDItemID, xWFID9);

                SPSCIQCH.Document.Worksheets.ActiveWorksheet = wk;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }

            SPSCIQCH.Document.EndUpdate();
        }
        /// <summary>
        /// Saves edits typed into the item sheet to the database for mItemID in mWFID9. It then
        /// reloads the sheet from stored data, so the display shows what was saved.
        /// </summary>
        private void btnIQChSave_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Commits a cell still being edited, so its value is in the document before
                // xSave_WS reads it.
                SPSCIQCH.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);

                if (TVWFbyCH.SelectedNode == null || TVWFbyCH.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Please Select Work Front.");
                    return;
                }

                cn.Open();

                if (!ItemQuantitys.xSave_WS(cn, SPSCIQCH.Document ,mItemID, mWFID9))
                    MessageBox.Show("Quantities could not be saved.");
                xPopWSSI(mItemID, mWFID9);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void cmdExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch { }
        }     
        /// <summary>
        /// The LBD sheet is cleared first, so selecting a root node or nothing leaves it empty.
        /// Level 1 sets mWFID9, level 2 sets both IDs, and then QtByLBDs.xPopWB fills the workbook.
        /// </summary>
        private void TVLBDWF_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                 
                SpShLBD.ActiveWorksheet.GetUsedRange().Clear();

                if (TVLBDWF.SelectedNode == null || TVLBDWF.SelectedNode.Level == 0)
                {
                    return;
                }
 


                if (TVLBDWF.SelectedNode.Level == 1)
                {
                    mWFID9 = TVLBDWF.SelectedNode.Name;
                }
                else if (TVLBDWF.SelectedNode.Level == 2)
                {
                    mWFID9 = TVLBDWF.SelectedNode.Parent.Name;
                    mItemID = TVLBDWF.SelectedNode.Name;
                }
         
                QtByLBDs.xPopWB(SpShLBD.Document, mItemID, mWFID9);

            }
            catch { }

            
        }
        private void TVLBDWF_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (TVWFbyCH.SelectedNode == null)
                {
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                if (TVWFbyCH.SelectedNode.Level == 0)
                {
                    mWFID9 = TVWFbyCH.SelectedNode.Name;
                    xPopWSSWF(mWFID9);
                }
            }
            catch { }
            this.Cursor = Cursors.Default;
        }
        private void mnuDeleteAll_Click(object sender, EventArgs e)
        {
        }
        private void mnuByCHRemoveduplicate_Click(object sender, EventArgs e)
        {
        }
        private void mnuLBDShowStretces_Click(object sender, EventArgs e)
        {

        }
        private void mnuLBDDeleteAll_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads a CSV into the work front in mWFID9 without a confirmation prompt. Unlike
        /// btnIQChReadSWF, it does not re-mark the tree or refresh the sheet afterwards.
        /// </summary>
        private void mnuTReadFileAllItemColSeq_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (TVWFbyCH.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Work Front.");
                    return;
                }


                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                var xFName = mOpenFile.FileName;




                this.Cursor = Cursors.WaitCursor;

                cn.Open();

                ItemQuantitys.xRead_SWF6(cn, mWFID9, xFName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Writes a blank quantity CSV for mWFID9, named from the selected node's text plus a
        /// timestamp. It needs a node at level 2 or deeper.
        /// </summary>
        private void mnuByCHWriteBlank_Click_1(object sender, EventArgs e)
        {
            string xFName;
            try
            {
                if (TVWFbyCH.SelectedNode == null || TVWFbyCH.SelectedNode.Level < 2)
                {
                    MessageBox.Show("Select Item");
                    return;
                }

         
                xFName = GVar.Path.DataFile + TVWFbyCH.SelectedNode.Text + "-Item-Quants-Blank-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                ItemQuantitys.xWriteBlank_SWF9( mWFID9, xFName, true);
            }
            catch { }
        }
        /// <summary>
        /// After a Yes answer, clears the used range of the active item sheet.
        /// </summary>
        private void mnuDeleteAll_Click_1(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            { 
                if (MessageBox.Show("Are You Sure ? Do You Want To Delete All Data ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                cn.Open();

              

                SPSCIQCH.ActiveWorksheet.GetUsedRange().Clear();

            }
            catch { }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
