/*
 * Event handlers for the resource form's tabs: linking resources to nodes of the TVSY location
 * tree, editing resource capacity and distance in a spreadsheet, assigning resources to
 * transporters, and reading or writing these tables as CSV or spreadsheet files. Each database
 * action opens a new SqlConnection from GVar.ConnString.CQPrj and passes it to a static helper
 * (SYRess, Resources or ResTransporters). The connection is closed and the cursor reset in
 * finally. Bulk deletes and file imports first pass through frmPTMSel_Confirmation or a Yes/No
 * box. The fields mResID3, mResID6, mResID9 and mComp carry the last selected resource between
 * tabs: SetResID369 fills them from a tree, and SelTVNodeID369 reselects that node after
 * TC_SelectedIndexChanged rebuilds another tab's tree. Most handlers swallow exceptions silently,
 * so a failed helper call gives no message.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using System;
using System.IO;
using System.Windows.Forms;

namespace DaldaDex {
    public partial class frmResource : Form {
        
        #region Resource
        /// <summary>
        /// Passes the Name of the selected TVSY node as the key to SYRess.xPopTV, which fills
        /// TVSYSelRes. The handler reads TVSY.SelectedNode rather than e, so btnSYResRead_Click can
        /// call it with a blank event argument to refresh the list.
        /// </summary>
        private void TVSY_AfterSelect(object sender, TreeViewEventArgs e) {
            try {
                if (TVSY.SelectedNode == null) {
                    return;
                }
                SYRess.xPopTV(TVSYSelRes, TVSY.SelectedNode.Name);
            }
            catch {
            }
        }

        /// <summary>
        /// Rebuilds the detail view from the current selections in TVSY and TVSYSelRes together
        /// with the TVSYRes tree. Any exception is swallowed.
        /// </summary>
        private void TVSYSelRes_AfterSelect(object sender, TreeViewEventArgs e) {
            try {
                SYRess.PopInRev(TVSY, TVSYSelRes, TVSYRes);
            }
            catch {
            }
        }

        /// <summary>
        /// Adds through SYRess.xAddClick using the selections in TVSY, TVSYRes and TVSYSelRes.
        /// SqlConnection.Close in finally does nothing harmful when Open was never reached, so the
        /// cursor is reset on every path.
        /// </summary>
        private void btnSYResAdd_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                VarConnection.Open();
                
                SYRess.xAddClick(VarConnection, TVSY, TVSYRes, TVSYSelRes);
            }
            catch { }
            finally {
                VarConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnSYResRemove_Click(object sender, EventArgs e) {
            SqlConnection VarConnection =
                new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                // Answering No returns before the connection is opened, and finally still resets
                // the cursor.
                if (MessageBox.Show("Are you sure ? You Want To Remove", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
                    return;
                }
                VarConnection.Open();
                SYRess.xDeleteClick(VarConnection, TVSY, TVSYSelRes);
            }
            catch { }
            finally {
                VarConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Both a TVSY node and a TVSYSelRes node must be selected. The TVSY node's Name is passed
        /// as ParGeoCode, and true requests the upward move; the Down button makes the same call
        /// with false.
        /// </summary>
        private void btnSYResUp_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                if (TVSY.SelectedNode == null || TVSYSelRes.SelectedNode == null) {
                    return;
                }
                string ParGeoCode = TVSY.SelectedNode.Name;
                // BeginUpdate suspends repainting while UpOrDown reorders the nodes. The EndUpdate
                // in finally resumes it even if the move throws.
                TVSYSelRes.BeginUpdate();
                VarConnection.Open();
                SYRess.UpOrDown(VarConnection, TVSYSelRes, ParGeoCode, true);
            }
            catch { }
            finally {
                VarConnection.Close();
                Cursor = Cursors.Default;
                TVSYSelRes.EndUpdate();
            }
        }

        private void btnSYResDown_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                if (TVSY.SelectedNode == null || TVSYSelRes.SelectedNode == null) {
                    return;
                }
                string ParGeoCode = TVSY.SelectedNode.Name;
                VarConnection.Open();
                SYRess.UpOrDown(VarConnection, TVSYSelRes, ParGeoCode, false);
            }
            catch { }
            finally {
                VarConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnSYResWrite_Click(object sender, EventArgs e) {
            try {
                // BackUpFiles receives the SYRess- prefix and runs before WriteToFile(true). An
                // exception from either call is swallowed.
                BCFunctions.BackUpFiles("SYRess-");
                SYRess.WriteToFile(true);
            }
            catch { }
        }

        /// <summary>
        /// Imports a CSV in a fixed order: pick the file, check it exists, confirm the deletion of
        /// existing data, then open the connection and read. Cancelling at any step returns before
        /// the database is touched.
        /// </summary>
        private void btnSYResRead_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            try {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) {
                    return;
                }
                string VarFileName = mOpenFile.FileName;

                Cursor = Cursors.WaitCursor;
                if (!File.Exists(VarFileName)) {
                    MessageBox.Show("File Not Found : " + VarFileName);
                    return;
                }

                string VarMsg = "All Data Will Be Deleted , Do You Wish To Delete";
                string mDelete = "DeleteAll";

                // mDelete is an out argument, so the value the constructor writes replaces
                // "DeleteAll" before ShowDialog runs. Reading continues only when that value
                // equals GVar.PTM.Sel.Confirmation.
                frmPTMSel_Confirmation VarConfirmation =
                    new(VarMsg, out mDelete);
                VarConfirmation.ShowDialog();
                VarConfirmation.Dispose();
                if (mDelete != GVar.PTM.Sel.Confirmation) {
                    return;
                }
                VarConnection.Open();
                SYRess.ReadFromFile(VarConnection, VarFileName);
                // The new TreeNode only satisfies the event argument type. TVSY_AfterSelect
                // ignores it and refreshes TVSYSelRes from the current TVSY selection.
                TreeViewEventArgs VarEvtArgs = new(new TreeNode());
                TVSY_AfterSelect(sender, VarEvtArgs);
            }
            catch (Exception VarEx) { MessageBox.Show(VarEx.Message); }
            finally {
                VarConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes every entry for the selected TVSY node's Name after a Yes/No prompt. It then
        /// clears TVSYSelRes locally instead of querying again.
        /// </summary>
        private void btnSYResDelBySY_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                if (TVSY.SelectedNode == null) {
                    return;
                }
                string ParGeoCode = TVSY.SelectedNode.Name;
                if (MessageBox.Show("Are you sure ? You Want To Delete", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
                    return;
                }
                VarConnection.Open();
                SYRess.xDeleteAllForSelectedSY(VarConnection, ParGeoCode);
                TVSYSelRes.Nodes.Clear();
            }
            catch { }
            finally {
                VarConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Bulk delete guarded by the confirmation dialog. After SYRess.xDeleteAll, TVSYSelRes is
        /// cleared, while TVSY and TVSYRes keep their nodes.
        /// </summary>
        private void btnSYResDelAll_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                string VarMsg = "All Stockyards Will Be Deleted";
                string mDelete = "DeleteAllStockyards";
                frmPTMSel_Confirmation VarConfirmation =
                    new(VarMsg, out mDelete);
                VarConfirmation.ShowDialog();
                VarConfirmation.Dispose();
                if (mDelete != GVar.PTM.Sel.Confirmation) {
                    return;
                }
                VarConnection.Open();
                SYRess.xDeleteAll(VarConnection);
                TVSYSelRes.Nodes.Clear();
            }
            catch { }
            finally {
                VarConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnSYResExit_Click(object sender, EventArgs e) {
            try {
                Close();
            }
            catch { }
        }
        #endregion Resource

        #region Capacity
        /// <summary>
        /// Chooses the sheet loader by tree depth. A level 0 node's Name goes to
        /// xPopWSForProdByResID3 and a level 1 node's Name to xPopWSForProdByResID6; a level 2 node
        /// passes its parent's Name to the same ID6 loader, so selecting a child shows its parent's
        /// sheet. Deeper levels load nothing, but SetResID369 still records the selection.
        /// </summary>
        private void TVResCapacity_AfterSelect(object sender, TreeViewEventArgs e) {
            try {
                if (TVResCapacity.SelectedNode == null) {
                    return;
                }
                string VarResID = "-";
                if (TVResCapacity.SelectedNode.Level == 0) {
                    VarResID = TVResCapacity.SelectedNode.Name;
                    Resources.xPopWSForProdByResID3(SpScResCapacity.Document, VarResID);
                }
                else if (TVResCapacity.SelectedNode.Level == 1) {
                    VarResID = TVResCapacity.SelectedNode.Name;
                    Resources.xPopWSForProdByResID6(SpScResCapacity.Document, VarResID);
                }

                else if (TVResCapacity.SelectedNode.Level == 2) {
                    VarResID = TVResCapacity.SelectedNode.Parent.Name;
                    Resources.xPopWSForProdByResID6(SpScResCapacity.Document, VarResID);
                }
                SetResID369(TVResCapacity);
            }
            catch {
            }
        }

        /// <summary>
        /// Copies capacity and distance from the active worksheet into the Resource objects found
        /// by code. RIUpLoadAll is then called once, after the loop, to send them through the open
        /// connection.
        /// </summary>
        private void btnResCapacitySave_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                if (TVResCapacity.SelectedNode == null) {
                    return;
                }

                VarConnection.Open();

                Worksheet VSheet;
                VSheet = SpScResCapacity.ActiveWorksheet;

                int VarRow;
                VarRow = VSheet.GetUsedRange().BottomRowIndex;

                // The loop skips row 0 and runs up to BottomRowIndex inclusive. Column 0 holds the
                // resource code, column 3 the capacity and column 4 the distance.
                for (int VarRowCount = 1; VarRowCount <= VarRow; VarRowCount++) {

                    CellRange VarRows = VSheet.Rows[VarRowCount];
                    string VarResCode = VarRows[0].Value.ToString();

                    Resource VarOldResources = new Resource();
                    // Codes that xGetByID does not find are skipped without a message, so blank or
                    // mistyped rows change nothing.
                    if (!Resources.xGetByID(VarResCode, out VarOldResources)) {
                        continue;
                    }
                    double VarCapacity = 0;
                    double VarDist = 0;
                    // TryParse leaves 0 when the text is not a number, and negative values are
                    // clamped to 0. For example, "abc" gives 0, "-5" becomes 0 and "12.5" stays
                    // 12.5.
                    double.TryParse(VarRows[3].Value.ToString(), out VarCapacity);
                    double.TryParse(VarRows[4].Value.ToString(), out VarDist);
                    if (VarCapacity < 0) { VarCapacity = 0; }
                    if (VarDist < 0) { VarDist = 0; }

                    // Every matched row also gets xRoundOff set to true, whatever its earlier
                    // value.
                    VarOldResources.xRoundOff = true;
                    VarOldResources.xCapacity = VarCapacity;
                    VarOldResources.xMTDist = VarDist;
                }
                // A false return only shows a message. Exceptions from the loop or the upload are
                // shown by the catch below.
                if (!Resources.RIUpLoadAll(VarConnection)) MessageBox.Show("Data Not Saved");
            }
            catch (Exception VarEx) { MessageBox.Show(VarEx.Message); }
            finally {
                VarConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Follows the same pick, exists and confirm sequence as btnSYResRead_Click.
        /// RReadFileCapacity then loads the file, and the sheet is reloaded for the current
        /// TVResCapacity node using the same depth rules as TVResCapacity_AfterSelect.
        /// </summary>
        private void btnResCapacityReadFile_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            try {
                
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) {
                    return;
                }
                string VarFileName = mOpenFile.FileName;


                Cursor = Cursors.WaitCursor;


                if (!File.Exists(VarFileName)) {
                    MessageBox.Show("File Not Found : " + VarFileName);
                    return;
                }


                string VarMsg = "All Data Will Be Deleted , Do You Wish To Delete";
                string mDelete = "DeleteAll";

                frmPTMSel_Confirmation VarConfirmation =
                    new(VarMsg, out mDelete);
                VarConfirmation.ShowDialog();
                VarConfirmation.Dispose();
                if (mDelete != GVar.PTM.Sel.Confirmation) {
                    return;
                }
                VarConnection.Open();
                Resources.RReadFileCapacity(VarConnection, VarFileName);
                // With no tree selection the file is still imported; only the sheet refresh is
                // skipped.
                if (TVResCapacity.SelectedNode == null) {
                    Cursor = Cursors.Default;
                    return;
                }
                string VarResID = "-";
                if (TVResCapacity.SelectedNode.Level == 0) {
                    VarResID = TVResCapacity.SelectedNode.Name;
                    Resources.xPopWSForProdByResID3(SpScResCapacity.Document, VarResID);
                }
                else if (TVResCapacity.SelectedNode.Level == 1) {
                    VarResID = TVResCapacity.SelectedNode.Name;
                    Resources.xPopWSForProdByResID6(SpScResCapacity.Document, VarResID);
                }

                else if (TVResCapacity.SelectedNode.Level == 2) {
                    VarResID = TVResCapacity.SelectedNode.Parent.Name;
                    Resources.xPopWSForProdByResID6(SpScResCapacity.Document, VarResID);
                }
            }
            catch (Exception VarEx) { MessageBox.Show(VarEx.Message); }
            finally {
                VarConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saving is done by SpScResCapacity_ClickHandler, the same handler the capacity sheet's
        /// context menu uses.
        /// </summary>
        private void btnResCapacityWriteFile_Click(object sender, EventArgs e) {
            try {
                if (TVResCapacity.SelectedNode == null) {
                    return;
                }
                if (TVResCapacity.SelectedNode.Level == 0) {
                    var VarResID3 = TVResCapacity.SelectedNode.Name;
                }
                else if (TVResCapacity.SelectedNode.Level == 1) {
                    var VarResID6 = TVResCapacity.SelectedNode.Name;
                }
                else if (TVResCapacity.SelectedNode.Level == 2) {
                    var VarResID9 = TVResCapacity.SelectedNode.Parent.Name;
                }
                SpScResCapacity_ClickHandler(sender, e);
            }
            catch (Exception VarEx) {
                MessageBox.Show(VarEx.Message);
                return;
            }
        }

        /// <summary>
        /// Adds a Save File entry to the spreadsheet's context menu as it is about to show, wired
        /// to SpScResCapacity_ClickHandler.
        /// </summary>
        private void SpScResCapacity_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e) {
            try {
                SpreadsheetMenuItem customItem = new SpreadsheetMenuItem("Save File", SpScResCapacity_ClickHandler);
                e.Menu.Items.Add(customItem);
            }
            catch {
            }
        }
        /// <summary>
        /// Saves the capacity sheet as a CSV named after the selected node's Text, then opens it
        /// with the shell. BackUpFiles is first given the same ResCapacity_&lt;Text&gt;_ prefix
        /// that starts the new name.
        /// </summary>
        public void SpScResCapacity_ClickHandler(object sender, EventArgs e) {
            try {
                if (TVResCapacity.SelectedNode == null) {
                    return;
                }

                string VarFileName = "ResCapacity_" + TVResCapacity.SelectedNode.Text + "_";
                BCFunctions.BackUpFiles(VarFileName);
                // The yyyyMMddHHmmssff pattern gives 16 digits including hundredths of a second.
                // Saves made in the same second but different hundredths therefore get distinct
                // names, e.g. ResCapacity_X_ followed by 16 digits and .csv.
                VarFileName = GVar.Path.DataFile + VarFileName + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".csv";
                SpScResCapacity.Document.SaveDocument(VarFileName);
                // UseShellExecute = true opens the file with its associated application. Without
                // it, Process.Start would try to run the path as an executable.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(VarFileName) { UseShellExecute = true });
            }
            catch {
            }
        }
        
        #endregion Capacity
        #region Utilities
        private void xSetControls() {
            try {
                if (GVar.ConnString.UserRole == "SITESTAFF") {
                }
            }
            catch { }
        }

        /// <summary>
        /// Records the selected node as resource ID prefixes. The sentinels "999", "999999" and
        /// "999999999" mark levels not chosen, and deeper IDs are cut to 3 and 6 characters.
        /// Example: a level 2 node named "123456789" gives mResID9 "123456789", mResID6 "123456"
        /// and mResID3 "123". At level 3 the parent's Name is split the same way, and the node's
        /// own Name goes to mComp.
        /// </summary>
        private void SetResID369(TreeView TV) {
            try {
                mResID3 = "999";
                mResID6 = "999999";
                mResID9 = "999999999";
                mComp = "";
                // The reset comes before the null check, so no selection leaves all sentinels in
                // place, which SelTVNodeID369 treats as nothing to restore.
                if (TV.SelectedNode == null) {
                    return;
                }
                if (TV.SelectedNode.Level == 0) {
                    mResID3 = TV.SelectedNode.Name;
                }
                else if (TV.SelectedNode.Level == 1) {
                    mResID6 = TV.SelectedNode.Name;
                    // A name shorter than the prefix makes Substring throw. The catch then leaves
                    // the fields not yet assigned at their sentinels.
                    mResID3 = mResID6.Substring(0, 3);
                }
                else if (TV.SelectedNode.Level == 2) {
                    mResID9 = TV.SelectedNode.Name;
                    mResID6 = mResID9.Substring(0, 6);
                    mResID3 = mResID9.Substring(0, 3);
                }
                else if (TV.SelectedNode.Level == 3) {
                    mResID9 = TV.SelectedNode.Parent.Name;
                    mResID6 = mResID9.Substring(0, 6);
                    mResID3 = mResID9.Substring(0, 3);
                    mComp = TV.SelectedNode.Name;
                }
            }
            catch { }
        }
        /// <summary>
        /// Reselects the node recorded by SetResID369 by looking up Nodes by key from the root,
        /// stopping at the first sentinel. "999" selects nothing, "999999" selects the level 0 node
        /// and "999999999" the level 1 node; after a level 3 record, its level 2 parent is
        /// selected. Keys are matched against node Names, so the tree must use IDs as Names, nested
        /// by prefix. A missing key makes the indexer return null, which either clears the
        /// selection or throws inside the catch.
        /// </summary>
        private void SelTVNodeID369(TreeView TV) {
            try {
                if (mResID3 == "999") {
                    return;
                }
                if (mResID6 == "999999") {
                    TV.SelectedNode = TV.Nodes[mResID3];
                    return;
                }

                if (mResID9 == "999999999") {
                    TV.SelectedNode = TV.Nodes[mResID3].Nodes[mResID6];
                    return;
                }
                TV.SelectedNode = TV.Nodes[mResID3].Nodes[mResID6].Nodes[mResID9];
            }
            catch { }
        }

        /// <summary>
        /// Owner-drawing for the trees is delegated to BCFunctions.TVDrawNode.
        /// </summary>
        private void TV_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e) {
            try {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }
        #endregion Utilities

        /// <summary>
        /// Repopulates the controls of the newly shown tab. For tree tabs, SelTVNodeID369 runs
        /// after the tree is rebuilt, because restoring before the fill would find no nodes.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // tabRes is tested in its own if, outside the else-if chain below. After
                // reselection, xPopInRev fills the detail text boxes and check boxes from the
                // restored node.
                if (TC.SelectedTab == tabRes) {
                    Resources.RPopTVSelected(TVResource, "B");
                    Units.xPopTV(TVResUnit);
                    SelTVNodeID369(TVResource);
                    Resources.xPopInRev(TVResource, txtResCode, txtResName, txtResDesc, TVResUnit, txtResRate, chkResRoundOff, txtResCapacity, txtResClubDist,chkResMTAcrossItems,txtResAdvNoticeDays);
                }
                if (TC.SelectedTab == tabResList) {
                    Resources.RPopWS(SpShRW.Document);
                }
                else if (TC.SelectedTab == tabRates) {
                    SpScRate.ActiveWorksheet.GetUsedRange().Clear();
                    Resources.RPopTVSelected(TVResRate, "-");
                    SelTVNodeID369(TVResRate);
                }
                else if (TC.SelectedTab == tabUnits) {
                    Units.xPopTV(TVUnitUnit);
                }
                else if (TC.SelectedTab == tabAltUnits) {
                    Resources.RPopTVSelected(TVResAU, "U");
                    Units.xPopTV(TVAltUnit);
                    SelTVNodeID369(TVResAU);
                }
                else if (TC.SelectedTab == tabSYRes) {
                    // TVSYSelRes is emptied before TVSY is rebuilt, so it shows nothing until a
                    // TVSY node is selected again.
                    TVSYSelRes.Nodes.Clear();
                    Locations.xPopTV(TVSY, false);
                    Resources.RPopTVSelected(TVSYRes, "-");
                    SelTVNodeID369(TVSYRes);
                }
                else if (TC.SelectedTab == tabTrans) {
                    Resources.xPopTVByID3(TVTrTrRes, "105");
                    Resources.RPopTV(TVTrRes, false);
                }
                else if (TC.SelectedTab == tabCapacity) {
                    Resources.RPopTVSelected(TVResCapacity, "B");
                    SelTVNodeID369(TVResCapacity);
                }
                // The tab index is stored per user as the Resource value under
                // Application.UserAppDataRegistry.
                Application.UserAppDataRegistry.SetValue("Resource", TC.SelectedIndex.ToString());
            }
            catch { }
        }

        /// <summary>
        /// The connection is opened before the file dialog is shown, so a cancelled dialog still
        /// reaches Close in finally. RReadAll reports through VarLine the line it failed on.
        /// </summary>
        private void btnReadWriteRead_Click(object sender, EventArgs e) {
            // BeginUpdate is outside the try and EndUpdate is in finally, so the sheet resumes
            // repainting on every path through the try.
            SpShRW.BeginUpdate();
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                VarConnection.Open();
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) {
                    return;
                }
                string VarReadFrom = mOpenFile.FileName;

                Worksheet VSheet;
                VSheet = SpShRW.Document.Worksheets.ActiveWorksheet;

                int VarLine = 0;
                if (Resources.RReadAll(VarConnection, VarReadFrom, out VarLine) == false) {
                     MessageBox.Show("Error in Line : " + VarLine);
                }
            }
            catch { }
            finally {
                Cursor = Cursors.Default;
                SpShRW.EndUpdate();
                VarConnection.Close();
            }
        }

        /// <summary>
        /// Passes both transporter trees to ResTransporters.xSave along with the open connection.
        /// Errors are swallowed.
        /// </summary>
        private void btnResTrSave_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                VarConnection.Open();
                ResTransporters.xSave(
                        VarConnection,
                        TVTrTrRes,
                        TVTrRes);
            }
            catch { }
            finally {
                Cursor = Cursors.Default;
                VarConnection.Close();
            }
        }

        /// <summary>
        /// Refreshes TVTrRes and TVTrTrRes from the current transporter tree selection.
        /// </summary>
        private void TVTrTrRes_AfterSelect(object sender, TreeViewEventArgs e) {
            try {
                ResTransporters.PopTVs(TVTrRes, TVTrTrRes);
            }
            catch { }
        }

        /// <summary>
        /// After the confirmed delete, TVTrTrRes is rebuilt with xPopTVByID3 and fully expanded.
        /// This is the same loader TC_SelectedIndexChanged uses for tabTrans.
        /// </summary>
        private void btnResTrDelAll_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                string VarMsg = "All Data Will Be Deleted , Do You Wish To Delete";
                string mDelete = "DeleteAll";

                frmPTMSel_Confirmation VarConfirmation =
                    new(VarMsg, out mDelete);
                VarConfirmation.ShowDialog();
                VarConfirmation.Dispose();
                if (mDelete != GVar.PTM.Sel.Confirmation) {
                    return;
                }
                VarConnection.Open();
                ResTransporters.DeleteAll(VarConnection);
                Resources.xPopTVByID3(TVTrTrRes, "105");
                TVTrTrRes.ExpandAll();
            }
            catch { }
            finally {
                Cursor = Cursors.Default;
                VarConnection.Close();
            }
        }

        private void btnResTrWrite_Click(object sender, EventArgs e) {
            try {
                BCFunctions.BackUpFiles("103_ResTransporter_");
                ResTransporters.xWriteToFile(true);
            }
            catch { }
        }

        /// <summary>
        /// Any dialog result other than OK aborts. The wait cursor is set only after confirmation,
        /// and a failed read shows a message, but the trees are still refreshed with PopTVs.
        /// </summary>
        private void btnResTrRead_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            try {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                    return;
                }
               
                    string VarMsg = "All Data Will Be Deleted , Do You Wish To Continue.";
                    string mDelete = "DeleteAll";

                    frmPTMSel_Confirmation VarConfirmation =
                        new frmPTMSel_Confirmation(VarMsg, out mDelete);

                    VarConfirmation.ShowDialog();
                    VarConfirmation.Dispose();
                    if (mDelete != GVar.PTM.Sel.Confirmation) {
                        return;
                    }
                Cursor = Cursors.WaitCursor;
                VarConnection.Open();
               
                    string VarFileName = mOpenFile.FileName;
                    if (!ResTransporters.xReadFromFile(VarConnection, VarFileName)) {
                        MessageBox.Show("Error Reading File");
                    }
                ResTransporters.PopTVs(TVTrRes, TVTrTrRes);
            }
            catch { }
            finally {
                VarConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only a level 1 node of TVTrTrRes can be deleted, and its Name is passed as the id to
        /// DeleteByTraId. Selections at other levels return without a message.
        /// </summary>
        private void btnResTrDel_Click(object sender, EventArgs e) {
            SqlConnection VarConnection = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                if (TVTrTrRes.SelectedNode == null) {
                    return;
                }
                if (TVTrTrRes.SelectedNode.Level != 1) {
                    return;
                }
                string VarTraID = TVTrTrRes.SelectedNode.Name;
                if (MessageBox.Show("Are you sure ? You Want To Delete", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
                    return;
                }
                VarConnection.Open();
                ResTransporters.DeleteByTraId(VarConnection, VarTraID);
                ResTransporters.PopTVs(TVTrRes, TVTrTrRes);
            }
            catch { }
            finally {
                Cursor = Cursors.Default;
                VarConnection.Close();
            }
        }

        private void btnResTrExit_Click(object sender, EventArgs e) {
            try {
                Close();
            }
            catch { }
        }

        /// <summary>
        /// Calls BackUpFiles with the 101_Resource_ prefix before RWriteAll(true) writes the
        /// resource list.
        /// </summary>
        private void btnRWWrite_Click(object sender, EventArgs e) {
            try {
                BCFunctions.BackUpFiles("101_Resource_");
                Resources.RWriteAll(true);
            }
            catch { }
        }

        /// <summary>
        /// Uses the same context-menu pattern as the capacity sheet, here wired to MyClickHandler.
        /// </summary>
        private void SpShRW_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e) {
            try {
                SpreadsheetMenuItem customItem = new SpreadsheetMenuItem("Save File", MyClickHandler);
                e.Menu.Items.Add(customItem);
            }
            catch {
            }
        }
        /// <summary>
        /// Saves the resource list sheet as an .xls file named 101_Resource_ plus a 14-digit
        /// yyyyMMddHHmmss timestamp, then opens it through the shell. BackUpFiles runs first with
        /// the same prefix.
        /// </summary>
        public void MyClickHandler(object sender, EventArgs e) {
            try {
                BCFunctions.BackUpFiles("101_Resource_");
                string VarFileName = GVar.Path.DataFile + "101_Resource_" +
                        DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShRW.Document.SaveDocument(VarFileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(VarFileName) { UseShellExecute = true });
            }
            catch {
            }
        }

        /// <summary>
        /// Designer components are released only when disposing is true, meaning an explicit
        /// Dispose call rather than finalization. The base Form then does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
