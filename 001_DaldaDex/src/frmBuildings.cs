/*
 * Runs a five-tab editor for buildings, floor types, the floors of each building, the items
 * assigned to each floor type and the item quantities per floor. Every database action creates its
 * own SqlConnection from GVar.ConnString.CQPrj, opens it inside try, passes it together with the
 * tree views, text boxes or spreadsheet documents to static helpers (Buildings, Floors,
 * WorkFronts, WFItems, BldLBDs, StQuants), and closes it in finally. State shared between tabs
 * lives in mBuilding (the last building picked), gCur.WFID3 and gCur.WFID9 (the floor-type
 * selection) and the registry value Building (the last tab shown). Imports that wipe existing data
 * first go through frmPTMSel_Confirmation. Most handlers catch and discard every exception, so a
 * failure usually leaves the form unchanged and shows no message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet.Menu;


namespace DaldaDex
{
    public partial class frmBuildings : System.Windows.Forms.Form
    {
        private bool mKeyBoard;
        ////==Build the Form with a Tab Index=---
        public frmBuildings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Selects the requested tab before the form loads. frmBuildings_Load later sets
        /// TC.SelectedIndex again from the stored registry value, so when loading succeeds the
        /// stored tab replaces this argument.
        /// </summary>
        public frmBuildings(int TabIndex)
        {
            InitializeComponent();
            TC.SelectedIndex = TabIndex;
        }
        private void frmBuildings_Load(object sender, System.EventArgs e)
        {
            // A single connection serves all four downloads and is closed in finally. An exception
            // at any step ends the load silently, and every later step in the try block is
            // skipped.
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Cnn.Open();
                // The downloads run before the trees are filled because the population calls below
                // take no connection.
                Buildings.DownLoadAll(Cnn);
                Floors.DownLoadAll(Cnn);
                FloorWFs.DownLoadAll(Cnn);
                BldLBDs.DownLoadAll(Cnn);
                // Fixes the top-level floor-type ID for the whole form: Floors.WriteToFile,
                // Floors.xReadFile, Floors.GetByName and SetTVWFID all read gCur.WFID3.
                gCur.WFID3 = "101";

                xSetControls();
                Buildings.xPopTV(TVBType);
                Resources.IPopTV(TVWFItemItems, "3", true);
                Buildings.xPopTV(TVFloors);
                WorkFronts.xPopTV6(TVFLType, "3");

                short lTabIndex;
                // The last tab index is read from the per-user application registry under the name
                // Building, defaulting to "0". A non-numeric stored value makes Convert.ToInt16
                // throw, which skips the bar manager and the button hiding below.
                lTabIndex = Convert.ToInt16(Application.UserAppDataRegistry.GetValue("Building", "0").ToString());
                // When the stored index differs from the current one, this raises
                // TC_SelectedIndexChanged, which repopulates that tab and writes the index back to
                // the registry.
                TC.SelectedIndex = lTabIndex;
                this.LoadBarManager();
                // ?5.3.24 Hide For V4 Only (Rebuild All in LP)
                btnCalcSTQuant.Visible = false;
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
            }
        }

        private void LoadBarManager()
        {
            try
            {
                DevExpress.XtraSpreadsheet.SpreadsheetStatusBar statusBar;
                // Builds the status bar over the quantities spreadsheet and hosts it on the Item
                // Quantities tab page. The items argument is passed as a raw integer cast to the
                // flags type.
                statusBar = SPSHQty.CreateStatusBarManager((DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems)1023);
                statusBar.Form = tabItemQuan;
            }
            catch
            {

            }
        }


        //==Building  Add, Delete, Up, Down, Move
        private void btnBTypeAdd_Click(object sender, EventArgs e)
        {
            // The helper is given the tree and the three text boxes rather than their values, so
            // Buildings.xAddClick decides what is read and saved. The form itself keeps no copy of
            // the building record.
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                Cnn.Open();
                Buildings.xAddClick(Cnn, TVBType, txtBTypeCode, txtBTypeName, txtBTypeDesc);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnBTypeUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                Cnn.Open();
                Buildings.xUpdateClick(Cnn, TVBType, txtBTypeCode, txtBTypeName, txtBTypeDesc);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnBTypeMoveUp_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Tree repainting is suspended before the move and resumed in finally, so
                // EndUpdate runs even when opening the connection fails. The move-down handler
                // performs the same move without suspending repainting.
                TVBType.BeginUpdate();
                Cnn.Open();
                Buildings.xMoveUpOrDown3(Cnn, TVBType, true);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
                TVBType.EndUpdate();
            }
        }
        private void btnBTypeWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                // A backup with prefix 351_ is taken before writing. No connection is opened
                // because WritetoFile takes none.
                BCFunctions.BackUpFiles("351_"); Buildings.WritetoFile(true);
            }
            catch
            {

            }
        }
        private void btnBTypeReadFile_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // The file is chosen and its existence checked before the user is asked to
                // confirm, so cancelling the dialog or picking a missing file never raises the
                // confirmation.
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                // Show the dialog and get result.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return; // If canceled then exit.
                // Finally Process File
                String lFileName;
                lFileName = mOpenFile.FileName;
                // The wait cursor is set after the file dialog closes. Each early return below
                // still passes through finally, which restores the default cursor.
                Cursor = Cursors.WaitCursor;
                if (!(File.Exists(lFileName)))
                {
                    MessageBox.Show("File Not Found : " + lFileName);
                    return;
                }
                // 4.9.23 Confirm Delete All
                string lPartA;
                string lPartB = "DeleteAllBuilding";
                lPartA = "All Buildings Will Be Deleted , Do You Wish To Delete";
                frmPTMSel_Confirmation frmPTMSel_Confirmation;
                // lPartB is an out argument, so its initial string never reaches the dialog and
                // only the constructor can change it. ShowDialog runs after that call and cannot
                // alter it, so the check below compares the constructor's value with
                // GVar.PTM.Sel.Confirmation as it stands once the dialog has closed.
                frmPTMSel_Confirmation = new frmPTMSel_Confirmation(lPartA, out lPartB);
                frmPTMSel_Confirmation.ShowDialog(); frmPTMSel_Confirmation.Dispose();
                if (lPartB != GVar.PTM.Sel.Confirmation) return;

                Cnn.Open();
                // The tree is rebuilt after the import so that TVBType shows the imported
                // buildings.
                Buildings.xReadFile(Cnn, lFileName);
                Buildings.xPopTV(TVBType);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnBTypeDelete_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // The position is saved before the confirmation. With no node selected,
                // SelectedNode is null and this line throws; the catch absorbs it, so nothing is
                // deleted and no prompt appears.
                int lNodeIndex = TVBType.SelectedNode.Index; // Save Current Position

                if (MessageBox.Show("Do You Want To Delete Selected Building ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                Cnn.Open();
                Buildings.xDeleteClick(Cnn, TVBType);
                Buildings.xPopTV(TVBType);
                // Keeps the selection on the same position after the refill, or on the new last
                // node. Example: with three buildings, deleting index 2 leaves two nodes; 2 <= 2,
                // so index 1 is selected. Deleting index 0 of three leaves two nodes and reselects
                // index 0.
                if (TVBType.Nodes.Count <= lNodeIndex)
                {
                    lNodeIndex--;
                }
                // When the only building is deleted the index becomes -1, the indexer throws and
                // the catch absorbs it, so the tree is simply left without a selection.
                TVBType.SelectedNode = TVBType.Nodes[lNodeIndex];
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnBTypeExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Every exit button on this form also carries DialogResult.Cancel from the
                // designer.
                Close();
            }
            catch
            {
            }
        }
        private void btnBTypeMoveDown_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                Cnn.Open();
                Buildings.xMoveUpOrDown3(Cnn, TVBType, false);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnBTypeDeleteAll_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // 15.3.24 Confirmation For Delete All
                String lPartA = "All Buildings Will Be Deleted , Do You Wish To Delete";
                string lPartB = "DeleteAllBuilding";
                // Uses the same out-argument confirmation as the building import: deletion
                // continues only if the value the constructor assigned equals
                // GVar.PTM.Sel.Confirmation after the dialog closes.
                frmPTMSel_Confirmation frmPTMSel_Confirmation = new frmPTMSel_Confirmation(lPartA, out lPartB);
                frmPTMSel_Confirmation.ShowDialog(); frmPTMSel_Confirmation.Dispose();
                if (lPartB != GVar.PTM.Sel.Confirmation) return;

                Cnn.Open();
                // After deleting, the tree is rebuilt and no node is reselected.
                Buildings.xDeleteAllClick(Cnn);
                Buildings.xPopTV(TVBType);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void TVBType_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Double-click hands the tree and the code, name and description boxes to
                // Buildings.xPopInRev, so the edit boxes follow the clicked node before Update is
                // pressed.
                Buildings.xPopInRev(TVBType, txtBTypeCode, txtBTypeName, txtBTypeDesc);
                if (TVBType.SelectedNode != null)
                {
                    // Remembering the node name lets TC_SelectedIndexChanged reselect this
                    // building when the Buildings or Floors tab is shown again.
                    mBuilding = TVBType.SelectedNode.Name;
                }
            }
            catch
            {

            }
        }

        //==Floors by Type====-
        private void SPSHSFloors_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // if text then Do Nothing.
                Cell lCurCell;
                // A click that lands on no cell gives null and is ignored.
                lCurCell = SPSHSFloors.GetCellFromPoint(e.Location);
                if (lCurCell == null) return;
                int lColIndex = lCurCell.ColumnIndex;
                int lRowIndex = lCurCell.RowIndex;

                // Column indexes are zero-based, so a click in column D (index 3) or any column to
                // its right attaches the drop-down, while columns A to C keep plain editing.
                if (lColIndex >= 3) // Process For Only Location,  Floor and Type
                {
                    xPopComboForFLFT(SPSHSFloors.Document, lRowIndex, lColIndex);
                }
            }
            catch
            {

            }
        }

        //===Floor Type =====
        private void btnFLTypeAddSubGroup_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // Nothing is added without a selected node. Add Sub Group uses the 6 variant and
                // Add uses the 9 variant, matching the update, delete and move handlers, which
                // send level 1 nodes to the 6 helpers and level 2 nodes to the 9 helpers.
                if (TVFLType.SelectedNode == null) return;
                Cnn.Open();
                WorkFronts.xAdd6Click(Cnn, TVFLType, txtFLTypeName, txtFLTypeDesc, true);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnFLTypeAdd_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVFLType.SelectedNode == null) return;
                Cnn.Open();
                // After adding, HighLiteNodes is called with level 3, the same call the tab switch
                // makes when this tab is shown.
                WorkFronts.xAdd9Click(Cnn, TVFLType, txtFLTypeName, txtFLTypeDesc, true, 3);
                WorkFronts.HighLiteNodes(TVFLType, 3);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnFLTypeUpDate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // The root (level 0) cannot be updated. Level 1 goes to xUpDate6Click, and every
                // deeper level goes to xUpDate9Click.
                if (TVFLType.SelectedNode == null || TVFLType.SelectedNode.Level == 0) return;
                Cnn.Open();
                if (TVFLType.SelectedNode.Level == 1)
                {
                    WorkFronts.xUpDate6Click(Cnn, TVFLType, txtFLTypeName, txtFLTypeDesc);
                }
                else
                {
                    WorkFronts.xUpDate9Click(Cnn, TVFLType, txtFLTypeName, txtFLTypeDesc, false);
                }
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnFLTypeDelete_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVFLType.SelectedNode == null) return;
                Cnn.Open();
                // These are two independent ifs, so SelectedNode is read again after xDelete6
                // returns. Whatever node is selected at that point decides whether xDelete9 also
                // runs. Nodes at level 0 or 3 and deeper fall through both checks.
                if (TVFLType.SelectedNode.Level == 1)
                {
                    WorkFronts.xDelete6(Cnn, TVFLType);
                }
                if (TVFLType.SelectedNode.Level == 2)
                {
                    WorkFronts.xDelete9(Cnn, TVFLType);
                }
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnFLTypeUp_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVFLType.SelectedNode == null) return;
                Cnn.Open();
                // Only levels 1 and 2 can be moved; any other level opens and closes the
                // connection without doing anything.
                if (TVFLType.SelectedNode.Level == 1)
                {
                    WorkFronts.xMoveUpOrDown6(Cnn, TVFLType, true);
                }
                else if (TVFLType.SelectedNode.Level == 2)
                {
                    WorkFronts.xMoveUpOrDown9(Cnn, TVFLType, true);
                }
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnFLTypeDown_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVFLType.SelectedNode == null) return;
                Cnn.Open();
                if (TVFLType.SelectedNode.Level == 1)
                {
                    WorkFronts.xMoveUpOrDown6(Cnn, TVFLType, false);
                }
                else if (TVFLType.SelectedNode.Level == 2)
                {
                    WorkFronts.xMoveUpOrDown9(Cnn, TVFLType, false);
                }
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnFLTypeReadFile_Click(object sender, EventArgs e)
        {
            // Unlike the building import, the wait cursor is set before the file dialog, so it
            // stays visible while the user picks a file.
            Cursor = Cursors.WaitCursor;
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                // Show the dialog and get result.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return; // If canceled then exit.
                // Finally Process File
                String lFileName;
                lFileName = mOpenFile.FileName;
                Cursor = Cursors.WaitCursor;
                if (!(File.Exists(lFileName)))
                {
                    MessageBox.Show("File Not Found : " + lFileName);
                    return;
                }
                // 4.9.23 Confirm Delete All
                string lPartA;
                string lPartB = "DeleteAllWF";
                lPartA = "All Floor Types  Will Be Deleted , Do You Wish To Delete";
                frmPTMSel_Confirmation frmPTMSel_Confirmation;
                frmPTMSel_Confirmation = new frmPTMSel_Confirmation(lPartA, out lPartB);
                frmPTMSel_Confirmation.ShowDialog(); frmPTMSel_Confirmation.Dispose();
                if (lPartB != GVar.PTM.Sel.Confirmation) return;

                Cnn.Open();
                WorkFronts.xReadFile(Cnn, lFileName);
                // The tree is rebuilt with xPopTV369, the same call TC_SelectedIndexChanged uses
                // for this tab, rather than the xPopTV6 used at load.
                WorkFronts.xPopTV369(TVFLType, 0);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnFLTypeWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The backup uses prefix 233_WF_ and runs before WorkFronts.WritetoFile overwrites
                // anything.
                BCFunctions.BackUpFiles("233_WF_");
                WorkFronts.WritetoFile(true);
            }
            catch
            {

            }
        }
        private void btnFLTypeExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {

            }
        }
        private void TVFLType_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (TVFLType.SelectedNode == null) return;
                // xPopInRev takes five radio buttons. New unparented ones are passed, so whatever
                // it writes to them never appears on this form.
                WorkFronts.xPopInRev(TVFLType, txtFLTypeName, txtFLTypeDesc, new RadioButton(), new RadioButton(),
                                                                             new RadioButton(), new RadioButton(),
                                                                             new RadioButton());
            }
            catch
            {

            }
        }

        //===== Floors =====
        private void btnFloorsDeleteByType_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // The selected building node's Name is the building ID used for the deletion. With
                // no node selected, nothing is asked and nothing is deleted.
                if (TVFloors.SelectedNode == null) return;
                // 4.9.23 Confirm Delete All
                string lPartA;
                string lPartB = "";
                lPartA = "All Floors For Selected Building Will Be Deleted , Do You Wish To Delete";
                frmPTMSel_Confirmation frmPTMSel_Confirmation;
                frmPTMSel_Confirmation = new frmPTMSel_Confirmation(lPartA, out lPartB);
                frmPTMSel_Confirmation.ShowDialog(); frmPTMSel_Confirmation.Dispose();
                if (lPartB != GVar.PTM.Sel.Confirmation) return;
                String lBuildingID;
                lBuildingID = TVFloors.SelectedNode.Name;
                Cnn.Open();
                Floors.xDeleteForBuildingID3(Cnn, lBuildingID);
                // The floors sheet is rebuilt for the same building, so it shows what remains
                // after the deletion.
                Floors.xPopWS(SPSHSFloors.Document, TVFloors.SelectedNode.Name);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void SPSCFloors_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                // Every time the floors spreadsheet's context menu opens, a Save File entry
                // calling SpShFloors_Click is appended to it.
                SpreadsheetMenuItem lSaveFile = new SpreadsheetMenuItem("Save File", SpShFloors_Click);
                e.Menu.Items.Add(lSaveFile);
            }
            catch
            {

            }
        }
        public void SpShFloors_Click(object sender, EventArgs e)
        {
            try
            {
                string lTVTmp;
                // The file name comes from the selected building's display text. Example: text
                // "North" gives a backup under prefix WFSSStr_North and the file DataFile +
                // "WFSSStr_North.xls". With no building selected this line throws and nothing is
                // saved.
                lTVTmp = TVFloors.SelectedNode.Text;
                BCFunctions.BackUpFiles("WFSSStr_" + lTVTmp);
                string lNewFile;
                // DataFile is joined with no separator, so it must already end with one.
                lNewFile = GVar.Path.DataFile + "WFSSStr_" + lTVTmp + ".xls";
                // Save Spread Sheet to File location
                SPSHSFloors.Document.SaveDocument(lNewFile);
                // Open Ss and Display 
                Process.Start(new ProcessStartInfo(lNewFile) { UseShellExecute = true });

            }
            catch
            {

            }
        }
        private void btnFloorsSaveRow_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVFloors.SelectedNode == null) return;
                // Saves whichever sheet is active. xPopComboForFLFT restores the user's sheet as
                // active after adding its WF list sheet, so that helper sheet is not the one
                // saved.
                Worksheet lWorkSheet = SPSHSFloors.Document.Worksheets.ActiveWorksheet;

                Cnn.Open();
                // After saving, the sheet is reloaded from the database so the rows appear as they
                // were stored.
                Floors.SaveWS(Cnn, lWorkSheet, TVFloors);
                Floors.xPopWS(SPSHSFloors.Document, TVFloors.SelectedNode.Name);
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, a failure here is reported with the exception
                // message.
                MessageBox.Show("Floor Rows Not Saved : " + ex.Message);
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnFloorsDeleteRow_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVFloors.SelectedNode == null) return;
                if (MessageBox.Show("Are You Sure You Want To Delete The Floor of This Building ? ", "Delete", MessageBoxButtons.YesNo) == DialogResult.No) return;

                // The row comes from the active cell, and its column A value is taken as the ID of
                // the floor to delete.
                int lRowIndex = SPSHSFloors.ActiveCell.RowIndex;
                string lRowCode;
                CellRange lRowRange;
                lRowRange = SPSHSFloors.ActiveWorksheet.Rows[lRowIndex][0];
                lRowCode = lRowRange.Value.ToString();
                String lBuildingID;
                lBuildingID = TVFloors.SelectedNode.Name;

                Cnn.Open();
                // The database row is deleted by that column A value, and the sheet is then
                // rebuilt for the building, which drops the row from view.
                Floors.xDeleteById9(Cnn, lRowCode);
                Floors.xPopWS(SPSHSFloors.Document, lBuildingID);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnFloorsWriteAll_Click(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("352_");
                // Floors are written for gCur.WFID3, the value fixed in frmBuildings_Load, after a
                // backup with prefix 352_.
                Floors.WriteToFile(gCur.WFID3, true);
            }
            catch
            {

            }
        }
        private void btnFloorsReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // This import asks twice: a plain yes/no before the file is chosen, then the
                // confirmation dialog after the file is checked.
                if (MessageBox.Show("All Floors Will Be Delete For All Building, Are You Sure ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return;

                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                // Show the dialog and get result.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return; // If canceled then exit.

                // Finally Process File
                String lFileName;
                lFileName = mOpenFile.FileName;
                Cursor = Cursors.WaitCursor;
                if (!(File.Exists(lFileName)))
                {
                    MessageBox.Show("File Not Found : " + lFileName);
                    return;
                }

                // 4.9.23 Confirm Delete All
                string lPartA;
                string lPartB = "DeleteAllSTLocations";
                lPartA = "All Floors Will Be Deleted , Do You Wish To Delete";
                frmPTMSel_Confirmation frmPTMSel_Confirmation;
                frmPTMSel_Confirmation = new frmPTMSel_Confirmation(lPartA, out lPartB);
                frmPTMSel_Confirmation.ShowDialog(); frmPTMSel_Confirmation.Dispose();
                if (lPartB != GVar.PTM.Sel.Confirmation) return;

                Cnn.Open();
                // The import is tied to gCur.WFID3, as the export is.
                Floors.xReadFile(Cnn, gCur.WFID3,lFileName);
                // The selection handler is reused to refresh the sheet for the current building.
                // If no building is selected it returns early, leaving the sheet unchanged.
                TVFloors_AfterSelect(sender, new TreeViewEventArgs(TVFloors.SelectedNode));
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void TVFloors_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // BeginUpdate comes before the null check so that the EndUpdate in finally is
                // always paired, even when the handler returns early.
                SPSHSFloors.BeginUpdate();
                if (TVFloors.SelectedNode == null) return;
                Floors.xPopWS(SPSHSFloors.Document, TVFloors.SelectedNode.Name);
                // Shares the choice with the Buildings tab through mBuilding.
                mBuilding = TVFloors.SelectedNode.Name;
            }
            catch
            {

            }
            finally
            {
                SPSHSFloors.EndUpdate();
            }
        }
        private void btnFloorExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        //=== Floor Type Items =====
        private void btnWFItemAdd_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                Cnn.Open();
                // The helper receives all three trees and the L, B, D and layer lag boxes. The
                // extra new TextBox fills a parameter whose output is never shown.
                WFItems.xAddClick(Cnn, TVWFItem, TVWFItemItems, txtWFItemL, txtWFItemB, txtWFItemD, TVWFItemsSelItems, txtWFItemLayerLag, new TextBox());
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnWFItemRemove_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // A removal needs a node in the selected-items list and a yes answer.
                if (TVWFItemsSelItems.SelectedNode == null) return;
                if (MessageBox.Show("Are you sure ? You Want To Remove.", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                Cnn.Open();
                WFItems.xDeleteClick(Cnn, TVWFItem, TVWFItemsSelItems);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnWFItemUp_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWFItem.SelectedNode == null || TVWFItemsSelItems.SelectedNode == null) return;
                // The root of TVWFItem is excluded. The node's Name is the floor-type ID passed to
                // UpOrDown to reorder that type's items.
                if (TVWFItem.SelectedNode.Level == 0) return; // Level 1 is the Form.
                string lWFID = TVWFItem.SelectedNode.Name;
                Cnn.Open();
                WFItems.UpOrDown(Cnn, TVWFItemsSelItems, lWFID, true);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnWFItemDown_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWFItem.SelectedNode == null || TVWFItemsSelItems.SelectedNode == null) return;
                if (TVWFItem.SelectedNode.Level == 0) return; // Level 1 is the Form.
                string lWFID = TVWFItem.SelectedNode.Name;
                Cnn.Open();
                WFItems.UpOrDown(Cnn, TVWFItemsSelItems, lWFID, false);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnWFItemRemoveAll_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Only a floor-type node below the root can have its items removed.
                if (TVWFItem.SelectedNode == null || TVWFItem.SelectedNode.Level == 0) return;
                if (MessageBox.Show("Are You Sure You Want to Delete All Items For This WorkFront ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No) return;

                Cnn.Open();
                WFItems.RemoveAll(Cnn, TVWFItem, TVWFItemsSelItems);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnWFItemUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                Cnn.Open();
                WFItems.xUpDate(Cnn, TVWFItem, txtWFItemL, txtWFItemB, txtWFItemD, TVWFItemsSelItems, txtWFItemLayerLag, new TextBox());
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnWFItemsWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // The backup prefix 354_WFItems_Building_ is used before WriteToFileBuilding
                // writes.
                BCFunctions.BackUpFiles("354_WFItems_Building_");
                WFItems.WriteToFileBuilding(true);
            }
            catch
            {

            }
        }
        private void btnWFItemsRead_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // The selected-items list is cleared before the file dialog, so it is empty even
                // if the user cancels.
                TVWFItemsSelItems.Nodes.Clear();

                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                // Show the dialog and get result.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return; // If canceled then exit.

                // Finally Process File
                String lFileName;
                lFileName = mOpenFile.FileName;
                Cursor = Cursors.WaitCursor;
                if (!(File.Exists(lFileName)))
                {
                    MessageBox.Show("File Not Found : " + lFileName);
                    return;
                }
                // 4.9.23 Confirm Delete All
                string lPartA;
                string lPartB = "DeleteAllNonLinWFItem";
                lPartA = "All NonLinear WF-Items Will Be Deleted , Do You Wish To Delete";
                frmPTMSel_Confirmation frmPTMSel_Confirmation;
                frmPTMSel_Confirmation = new frmPTMSel_Confirmation(lPartA, out lPartB);
                frmPTMSel_Confirmation.ShowDialog(); frmPTMSel_Confirmation.Dispose();
                if (lPartB != GVar.PTM.Sel.Confirmation) return;

                Cnn.Open();
                WFItems.xReadFileBuilding(Cnn, lFileName);

                // A blank node is passed only to satisfy the signature; TVWFItem_AfterSelect reads
                // TVWFItem.SelectedNode, not e.Node, so the list is refilled for whatever floor
                // type is still selected.
                System.Windows.Forms.TreeViewEventArgs tEArgs = new System.Windows.Forms.TreeViewEventArgs(new System.Windows.Forms.TreeNode());
                TVWFItem_AfterSelect(sender, tEArgs);
                // The floor-type tree is rebuilt after that refill, so the refill uses the
                // selection that existed before the rebuild.
                WorkFronts.xPopTV69(TVWFItem, "3");

            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnWFItemDelByWF_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWFItem.SelectedNode == null) return;
                if (TVWFItem.SelectedNode.Level == 0) return;

                if (MessageBox.Show("Do You Want To Delete All Items Of Selected Workfront ?, Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                string lNodeName;
                lNodeName = TVWFItem.SelectedNode.Name;
                Cnn.Open();
                // Deletion is keyed by the selected node's Name. Only the selected-items list is
                // cleared afterwards; TVWFItem is not rebuilt.
                WFItems.xDeleteAllForSelectedWF(Cnn, lNodeName);
                TVWFItemsSelItems.Nodes.Clear();
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnWFItemDelAll_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // 4.9.23 Confirm Delete All
                string lPartA;
                string lPartB = "DeleteAllNonLinWFItem";
                lPartA = "All NonLinear WF-Items Will Be Deleted , Do You Wish To Delete";
                frmPTMSel_Confirmation frmPTMSel_Confirmation;
                frmPTMSel_Confirmation = new frmPTMSel_Confirmation(lPartA, out lPartB);
                frmPTMSel_Confirmation.ShowDialog(); frmPTMSel_Confirmation.Dispose();
                if (lPartB != GVar.PTM.Sel.Confirmation) return;

                Cnn.Open();
                // The type "2" matches the convention in LoadLstItem, where resource IDs starting
                // with "2" are treated as non-linear.
                WFItems.xDeleteByType(Cnn, "2");
                TVWFItemsSelItems.Nodes.Clear();
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void TVWFItemsSelItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Selecting an assigned item hands all three trees and the four boxes to
                // WFItems.PopInRev. The new TextBox is a throwaway for its last parameter.
                WFItems.PopInRev(TVWFItem, TVWFItemsSelItems, TVWFItemItems,
                                 txtWFItemL, txtWFItemB, txtWFItemD, txtWFItemLayerLag, new TextBox());
            }
            catch
            {

            }
        }
        private void TVWFItemItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVWFItemItems.SelectedNode == null) return;
                // Level 0 nodes are groups. Only leaf items carry a resource ID to look up.
                if (TVWFItemItems.SelectedNode.Level == 0) return;  // if this is a group level.
                Resource lCurRes = new Resource();
                lCurRes = Resources.xGetByID(TVWFItemItems.SelectedNode.Name);
                // The selected resource's width goes into D, its depth into B and its layer lag
                // into Layer Lag. The L box keeps whatever value it already had.
                txtWFItemD.Text = lCurRes.xWidth.ToString();
                txtWFItemB.Text = lCurRes.xDepth.ToString();
                txtWFItemLayerLag.Text = lCurRes.xLayerLag.ToString();
            }
            catch
            {

            }
        }
        private void TVWFItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVWFItem.SelectedNode == null) return;
                // Only level 1 nodes are floor types. Selecting the root leaves gCur.WFID9 and the
                // assigned-items list as they were.
                if (TVWFItem.SelectedNode.Level == 1)
                {
                    // Storing the ID lets TC_SelectedIndexChanged reselect this floor type the
                    // next time the tab is shown.
                    gCur.WFID9 = TVWFItem.SelectedNode.Name;
                    WFItems.xPopTVLong(TVWFItemsSelItems, TVWFItem.SelectedNode.Name);
                }
            }
            catch
            {

            }
        }
        private void TVWFItemItems_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Double-clicking an item has the same effect as pressing the add button.
                btnWFItemAdd_Click(sender, new EventArgs());
            }
            catch
            {

            }
        }
        private void btnWFItemAddGrp_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                Cnn.Open();
                // Adds through WFItems.xAdd9By6 with the same controls as the single add.
                WFItems.xAdd9By6(Cnn, TVWFItem, TVWFItemItems, txtWFItemL, txtWFItemB, txtWFItemD, TVWFItemsSelItems, txtWFItemLayerLag, new TextBox());
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }

        //===== Floor Type ---- Items = Setup-Items in Each Area of Building
        public void xPopComboForFLFT(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                Row lRow = xWB.Worksheets.ActiveWorksheet.Rows[xRowIndex];
                List<string> lLValidationlist = new List<string> { };

                // Create a WorkSheet , so ValidationRange is not empty
                Worksheet curWorkSheet, tmpWS;
                curWorkSheet = xWB.Worksheets.ActiveWorksheet;

                CellRange curCell;
                List<WorkFront> lList;
                CellRange lRange;
                // The list of names lives on a sheet called WF. Adding that sheet changes the
                // active sheet, so the user's sheet is reactivated by its saved name.
                if (xWB.Worksheets.Contains("WF"))
                { // Do Nothing
                }
                else
                {
                    string CurName;
                    CurName = curWorkSheet.Name;
                    xWB.Worksheets.Add("WF");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[CurName];
                }
                tmpWS = xWB.Worksheets["WF"];
                // Clearing the sheet first means a shorter list leaves no names from an earlier
                // click behind.
                tmpWS.GetUsedRange().Clear();
                curCell = curWorkSheet.Rows[xRowIndex][xColIndex];
                lList = WorkFronts.xGetList9ByType("3");
                // The range covers column A from row 0 through row Count + 2, three cells more
                // than the list. Example: 4 names give A1:A7, with A1 to A4 filled and A5 to A7
                // left blank.
                lRange = tmpWS.Range.FromLTRB(0, 0, 0, lList.Count + 2);
                for (int i = 0; i < lList.Count; i++)
                {
                    lRange[i].Value = lList[i].xName;
                }
                // The combo editor is attached to the clicked cell and draws its choices from the
                // WF range.
                curWorkSheet.CustomCellInplaceEditors.Add(curCell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(lRange), true);
            }
            catch
            {

            }
        }


        //===== Item Quantities for Floor/WorkFront ======
        private void btnQtySave_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Saving needs a level 2 node, whose parent floor node holds the building and
                // floor IDs.
                if (TVItemQty.SelectedNode == null || TVItemQty.SelectedNode.Level < 2) return;        // 5 Level 0=Building,1=Floor,2=WSS,3=ItemGrp,4=Item
                Cnn.Open();
                // The parent's Name packs both IDs: the first nine characters are the building ID
                // and the rest is the floor ID. Example: a 12-character name gives characters 0 to
                // 8 and 9 to 11. A name shorter than nine characters throws, and nothing is saved.
                string lBuildingID = TVItemQty.SelectedNode.Parent.Name.Substring(0, 9);
                string lFloorID = TVItemQty.SelectedNode.Parent.Name.Substring(9);
                string lWSSpecID = TVItemQty.SelectedNode.Name;
                // The node text names the sheet, the same name PopQty uses when it fills the sheet
                // at level 2, so the save reads the sheet that was filled.
                string lFloorCode = TVItemQty.SelectedNode.Text;

                IWorkbook lWb = SPSHQty.Document;
                lWb.BeginUpdate();
                // Firstly Either Update or Add All Rows
                DevExp.CheckWSExists(lWb, lFloorCode);

                Worksheet curWS = lWb.Worksheets[lFloorCode];
                BldLBDs.xSaveWS(Cnn, curWS, lBuildingID, lFloorID, lWSSpecID);
               }
            catch
            {

            }
            finally
            {
                SPSHQty.EndUpdate();
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void lblQtyPhase_Click(object sender, EventArgs e)
        {
            try
            {
                // last End of Phase
                frmListTVTab frmLTV = new frmListTVTab("Phase", "0");
                frmLTV.ShowDialog(); frmLTV.Dispose();
                if (GVar.Misc.Cancel == true) return;
                GVar.Misc.IsDirty = true;
                PopQty();
            }
            catch
            {

            }
        }
        private void TVQtyWF_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // All work is done in PopQty so that other handlers can repeat the same refresh.
                PopQty();
            }
            catch
            {

            }
        }

        private void PopQty()
        {
            try
            {
                if (TVItemQty.SelectedNode == null) return;
                // ----------------ONLY BUILDINGS---------------------------                
                if (TVItemQty.SelectedNode.Level == 0)
                {
                    // Child nodes are cleared under every building, so only the selected
                    // building's floors are loaded and shown expanded.
                    foreach (TreeNode tmp in TVItemQty.Nodes)
                    {
                        tmp.Nodes.Clear();
                    }
                    Floors.xPopNode(TVItemQty.SelectedNode);
                    TVItemQty.SelectedNode.Expand();
                }

                // ------------------> BUILDINGS-->FLOORS--------------------
                else if (TVItemQty.SelectedNode.Level == 1)
                {
                    foreach (TreeNode tmp in TVItemQty.Nodes)
                    {
                        // Other buildings are collapsed, and items are cleared under the sibling
                        // floors so that only the selected floor carries its items.
                        if (tmp != TVItemQty.SelectedNode.Parent) tmp.Collapse();
                    }
                    foreach (TreeNode tmp in TVItemQty.SelectedNode.Parent.Nodes)
                    {
                        tmp.Nodes.Clear();
                    }
                    WFItems.xPopNode(TVItemQty.SelectedNode);
                }

                // ----------------> BUILDINGS-->FLOORS->WSS--------------------
                else if (TVItemQty.SelectedNode.Level == 2)
                {
                    // Splits the parent floor node's Name into building and floor IDs in the same
                    // way as btnQtySave_Click.
                    string lBuildingID = TVItemQty.SelectedNode.Parent.Name.Substring(0, 9);
                    string lFloorID = TVItemQty.SelectedNode.Parent.Name.Substring(9);
                    string lWSSpecID = TVItemQty.SelectedNode.Name;
                    string lWSName = TVItemQty.SelectedNode.Text;

                    IWorkbook lWb = SPSHQty.Document;
                    lWb.BeginUpdate();
                    // Firstly Either Update or Add All Rows
                    DevExp.CheckWSExists(lWb, lWSName);
                    DevExp.CheckWBStyle(lWb, "BOLD");
                    Style lBoldStyle;
                    lBoldStyle = lWb.Styles["BOLD"];

                    Worksheet curWS = lWb.Worksheets[lWSName];
                    BldLBDs.xPopWS(curWS, lBuildingID, lFloorID, lWSSpecID, lBoldStyle);
                }
            }
            catch
            {

            }
            finally
            {
                // Runs on every path, including early returns and levels 0 and 1, where no
                // BeginUpdate was made.
                SPSHQty.EndUpdate();
            }
        }

        private void btnQtyExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {

            }
        }

        private void btnQtyReadH_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVItemQty.SelectedNode == null) return;
                // The selected node's Name is passed to the import and the refresh as the
                // workfront ID.
                String lWFID = TVItemQty.SelectedNode.Name;

                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                // Show the dialog and get result.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return; // If canceled then exit.

                // Finally Process File
                String lFileName;
                lFileName = mOpenFile.FileName;
                if (!(File.Exists(lFileName)))
                {
                    MessageBox.Show("InValid File Name."); return;
                }
                // 4.9.23 Confirm Delete All
                string lPartA;
                string lPartB = "";
                lPartA = "All  Quantities Will Be Deleted , Do You Wish To Delete";
                frmPTMSel_Confirmation frmPTMSel_Confirmation;
                frmPTMSel_Confirmation = new frmPTMSel_Confirmation(lPartA, out lPartB);
                frmPTMSel_Confirmation.ShowDialog(); frmPTMSel_Confirmation.Dispose();
                if (lPartB != GVar.PTM.Sel.Confirmation) return;

                Cursor = Cursors.WaitCursor;
                Cnn.Open();
                // A false result shows a message and skips the refresh. Confirmation comes first
                // because the dialog warns that all quantities are deleted.
                if (!StQuants.xReadFromFileH(Cnn, lWFID, lFileName))
                {
                    MessageBox.Show("Error");
                    return;
                }
                // The sheet is redrawn through StQuants.xPopWS for the same ID.
                StQuants.xPopWS(SPSHQty.Document, lWFID);
            }
            catch
            {

            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnQtyWriteH_Click(object sender, EventArgs e)
        {
            try
            {
                // The root level has no workfront to export.
                if (TVItemQty.SelectedNode == null || TVItemQty.SelectedNode.Level == 0) return;
                WorkFront lWorkfront = new WorkFront();
                lWorkfront = WorkFronts.xGetByID(TVItemQty.SelectedNode.Name);
                // The backup name includes the workfront's name, so each workfront's quantities
                // are backed up under their own prefix.
                BCFunctions.BackUpFiles("261_" + lWorkfront.xName + "-STQuant-");
                StQuants.xWriteToFileH(lWorkfront, true);
            }
            catch
            {

            }
        }
        private void btnQtyDelByWF_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // Only level 1 nodes are accepted for this deletion.
                if (TVItemQty.SelectedNode == null || TVItemQty.SelectedNode.Level != 1) return;

                // 16.3.24 Confirmation For Delete All
                String lPartA = "All Quantities for  Selected WorkFront Group Will Be Deleted , Do You Wish To Delete";
                string lPartB = "";
                frmPTMSel_Confirmation frmPTMSel_Confirmation = new frmPTMSel_Confirmation(lPartA, out lPartB);
                frmPTMSel_Confirmation.ShowDialog(); frmPTMSel_Confirmation.Dispose();
                if (lPartB != GVar.PTM.Sel.Confirmation) return;

                string lWorkFrontID;
                lWorkFrontID = TVItemQty.SelectedNode.Name;
                Cursor = Cursors.WaitCursor;
                Cnn.Open();
                Phase lCurPhase;
                lCurPhase = new Phase();
                // PopQty runs before the deletion, so the view reflects the data as it was before
                // the deletion.
                PopQty();
                StQuants.xDelForWFID6(Cnn, lWorkFrontID);
            }
            catch
            {
            }
            // These lines sit after the try, not in a finally. Every early return happens before
            // the cursor changes and before the connection opens, so nothing is left open when
            // those paths skip them.
            Cnn.Close();
            Cursor = Cursors.Default;
        }
        private void SPSHQty_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                // Same pattern as the floors sheet: each time the menu opens, a Save File entry
                // calling SPSHQty_Click is appended.
                SpreadsheetMenuItem lSaveFile = new SpreadsheetMenuItem("Save File", SPSHQty_Click);
                e.Menu.Items.Add(lSaveFile);
            }
            catch
            {

            }
        }
        public void SPSHQty_Click(object sender, EventArgs e)
        {
            try
            {
                string lTVTmp;
                // The file name comes from the selected node's text, with prefix STQTY_ and
                // extension .xls under DataFile. With no node selected this line throws and
                // nothing is saved.
                lTVTmp = TVItemQty.SelectedNode.Text;
                BCFunctions.BackUpFiles("STQTY_" + lTVTmp);
                string lNewFile;
                lNewFile = GVar.Path.DataFile + "STQTY_" + lTVTmp + ".xls";
                // Save Spread Sheet to File location
                SPSHQty.Document.SaveDocument(lNewFile);
                // Open Ss and Display 
                Process.Start(new ProcessStartInfo(lNewFile) { UseShellExecute = true });
            }
            catch
            {

            }
        }
        /// <summary>
        /// frmBuildings_Load hides this button. The try body is empty, so a click only creates and
        /// closes a connection.
        /// </summary>
        private void btnCalcSTQuant_Click(object sender, EventArgs e)
        {
            // ?5.3.24 Hide For V4 Only (Rebuild All in LP)
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.WaitCursor;
            }
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                // Every tree on the form draws its nodes through this shared handler.
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }

        private void SetTVWFID(TreeView TV, int xFlag)
        {
            try
            {
                // Flag 9 selects a node three levels deep from WFID9; any other flag selects the
                // root keyed by gCur.WFID3.
                if (xFlag == 9)
                {
                    // When WFID9 equals this literal, the root keyed by WFID3 is selected instead
                    // of a deeper node.
                    if (gCur.WFID9 == "000000000")
                    {
                        TV.SelectedNode = TV.Nodes[gCur.WFID3];
                    }
                    else
                    {
                        // Walks the tree by ID prefixes. Example: WFID9 "101203305" selects
                        // Nodes["101"].Nodes["101203"].Nodes["101203305"]. A missing level returns
                        // null, the next indexer throws and the catch leaves the selection
                        // unchanged.
                        TV.SelectedNode = TV.Nodes[gCur.WFID9.Substring(0, 3)].Nodes[gCur.WFID9.Substring(0, 6)].Nodes[gCur.WFID9];
                    }
                }
                else
                {
                    // The only caller passes 3, so this branch is the one taken.
                    TV.SelectedNode = TV.Nodes[gCur.WFID3];
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Name of the building to reselect on the Buildings and Floors tabs. A key missing from
        /// the tree makes the string indexer return null, which clears the selection.
        /// </summary>
        string mBuilding = "999";
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabBuildings)
                {
                    Buildings.xPopTV(TVBType);
                    // Rebuilds the tree and reselects the building last picked on this tab or on
                    // the Floors tab.
                    TVBType.SelectedNode = TVBType.Nodes[mBuilding];
                }
                else if (TC.SelectedTab == tabFloorType)
                {
                    WorkFronts.xPopTV369(TVFLType, 0);
                    WorkFronts.HighLiteNodes(TVFLType, 3);
                    // Reselects the floor-type root keyed by gCur.WFID3.
                    SetTVWFID(TVFLType, 3);
                }
                else if (TC.SelectedTab == tabFloors)
                {
                    Buildings.xPopTV(TVFloors);
                    TVFloors.SelectedNode = TVFloors.Nodes[mBuilding];
                }
                else if (TC.SelectedTab == tabFT_Item)
                {
                    WorkFronts.xPopTV69(TVWFItem, "3");
                    TVWFItemsSelItems.Nodes.Clear();
                    // Reselection needs a nine-character ID. Example: WFID9 "101203305" selects
                    // Nodes["101203"].Nodes["101203305"]. If either node is missing, the indexer
                    // on null throws and everything after it, including the registry write, is
                    // skipped.
                    if (gCur.WFID9.Length == 9)
                    {
                        TVWFItem.SelectedNode = TVWFItem.Nodes[gCur.WFID9.Substring(0, 6)].Nodes[gCur.WFID9];
                    }
                    Resources.IPopTV(TVWFItemItems, "3", true);
                }
                else if (TC.SelectedTab == tabItemQuan)
                {
                    // Clear All Before Show Floor List.
                    SPSHQty.ActiveWorksheet.GetUsedRange().Clear();
                    // The active quantities sheet is emptied before the building tree is rebuilt,
                    // so no quantities from a previous visit remain on view.
                    Buildings.xPopTV(TVItemQty);
                }
                // The tab index is written on every successful switch and read back by
                // frmBuildings_Load.
                Application.UserAppDataRegistry.SetValue("Building", TC.SelectedIndex.ToString());
            }
            catch
            {

            }
        }

        //====================== Item Rows ==================================
        // Item Row Left, Top , Right, Bottom, 
        private List<V1V2V3> LoadLstItem(int xColRange, CellRange xRangeItem)
        {
            // Checks each of the first xColRange cells in row 0 of the range. Example: three
            // headers naming a resource whose ID starts with "2", one whose ID starts with "1",
            // and an unknown name give (id, 0, true), (1, false), (2, false).
            List<V1V2V3> lLstItem = new List<V1V2V3>();
            try
            {
                for (int i = 0; i < xColRange; i++)
                {
                    Resource lCurRes = new Resource();
                    if (Resources.xGetByName(xRangeItem[0, i].Value.ToString(), out lCurRes))
                    {
                        // A resource ID starting with "2" marks a non-linear item. Only those
                        // entries keep the ID and are flagged true.
                        if (lCurRes.xID.Substring(0, 1) == "2")// if Non Linear Type
                            lLstItem.Add(new V1V2V3(lCurRes.xID, i, true));
                        else
                            lLstItem.Add(new V1V2V3(i, false));
                    }
                    else
                        lLstItem.Add(new V1V2V3(i, false));
                }
                return lLstItem;
            }
            catch
            {
                // An exception discards the entries built so far, so callers get either a full
                // list or an empty one.
                return new List<V1V2V3>();
            }
        }

        private List<V1V2V3> LoadLstCHWF(int xRowRange, CellRange xRangeCHWF)
        {
            List<V1V2V3> lLstCHWF = new List<V1V2V3>();
            try
            {
                for (int i = 0; i < xRowRange; i++)
                {
                    // Column 0 of each row holds a floor name and column 1 a workfront name.
                    string lLoc = xRangeCHWF[i, 0].Value.ToString();
                    string lWFName = xRangeCHWF[i, 1].Value.ToString();
                    Floor lFloor = new Floor();
                    WorkFront lWF = new WorkFront();
                    // The floor must exist under gCur.WFID3 and the workfront must exist by name.
                    // Only workfronts whose ID starts with "2" are kept, with the first three
                    // characters of the ID and the floor name.
                    if (Floors.GetByName(gCur.WFID3, lLoc, out lFloor))
                    {
                        if (WorkFronts.xGetByName(lWFName, out lWF))
                        {
                            if (lWF.xID.Substring(0, 1) == "2")
                                lLstCHWF.Add(new V1V2V3(lWF.xID.Substring(0, 3), lLoc, i, true));
                            else
                                lLstCHWF.Add(new V1V2V3(i, false));
                        }
                        else
                            lLstCHWF.Add(new V1V2V3(i, false));
                    }
                    else
                        lLstCHWF.Add(new V1V2V3(i, false));
                }
                return lLstCHWF;
            }
            catch
            {
                // As in LoadLstItem, any exception returns an empty list rather than a partial
                // one.
                return new List<V1V2V3>();
            }
        }

        private void ValidateCH(CellRange xRange, StyleCollection xStyles)
        {
            try
            {
                // Marks each cell RED when no floor of that name exists under gCur.WFID3, and
                // NORMAL otherwise. The styles must already be in xStyles, and an exception on any
                // cell stops the loop with the remaining cells unstyled.
                foreach (Cell Cell in xRange)
                {
                    string lCHName = Cell.Value.ToString();
                    Floor lFloor = new Floor();
                    if (!Floors.GetByName(gCur.WFID3, lCHName, out lFloor))
                        Cell.Style = xStyles["RED"];
                    else
                    {
                        // A valid name is written back to the cell as text before the NORMAL style
                        // is applied.
                        Cell.Value = lCHName;
                        Cell.Style = xStyles["NORMAL"];
                    }
                }
            }
            catch
            {
            }
        }

        private void ValidateItem(CellRange xRange, StyleCollection xStyles)
        {
            try
            {
                // Unknown names become RED, resources whose ID starts with "1" become BLUE, and
                // all others become NORMAL.
                foreach (Cell Cell in xRange)
                {
                    Resource lResItem = new Resource();
                    if (!Resources.xGetByName(Cell.Value.ToString(), out lResItem))
                        Cell.Style = xStyles["RED"];
                    else if (lResItem.xID.Substring(0, 1) == "1")
                        Cell.Style = xStyles["BLUE"];
                    else
                        Cell.Style = xStyles["NORMAL"];
                }
            }
            catch
            {
            }
        }

        private void ValidateWF(CellRange xRange, StyleCollection xStyles)
        {
            try
            {
                foreach (Cell Cell in xRange)
                {
                    // Only checks that a workfront of that name exists: unknown names become RED
                    // and known names NORMAL.
                    if (!WorkFronts.NameExists(Cell.Value.ToString()))
                        Cell.Style = xStyles["RED"];
                    else
                        Cell.Style = xStyles["NORMAL"];
                }
            }
            catch
            {
            }
        }

        //==============================================================
        private void xSetControls()
        {

        }
        private void splitContainer9_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
