/*
 * Handles the tab, tree and spreadsheet events of the resource and composition pages of this form.
 * A tab change reloads that tab's trees through the MyBookResS, MyBookUnits, MyBookSSs and
 * MyBookResMerges helpers, mostly keyed by the version id in mVerID, which TVVer_AfterSelect sets.
 * Tree selections pass through SetMResID369, and the button handlers then read the shared mResId3,
 * mResId6, mResId9 and mComp fields. They open a new SqlConnection for each action, call a helper
 * to change the database, and redraw the affected tree or sheet. Most handlers swallow every
 * exception, so a failing step just ends that handler.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using System.Diagnostics;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class frmMyBookRes : Form
    {
        /// <summary>
        /// Refills only the tab just shown, so a tab picks up changes made on other tabs each time
        /// it is opened. Version-keyed trees show the version last picked in TVVer.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);

                if (TC.SelectedTab == tabVerticals)
                {
                    // An unset drive combo falls back to its first entry before the text is stored
                    // under the per-user registry value "Drive".
                    if (CmbVerDrive.SelectedIndex == -1)
                    {
                        CmbVerDrive.SelectedIndex = 0;
                    }

                    Application.UserAppDataRegistry.SetValue("Drive", CmbVerDrive.Text);
                }
                else if (TC.SelectedTab == tabResource)
                {
                    MyBookResS.xPopTVAll(TvResGrp, mVerID);
                    // Clears the sheet so rows of the group viewed earlier stay hidden until a
                    // node is picked again.
                    DevExpress.Spreadsheet.RangeExtensions.Clear(SpScRes.ActiveWorksheet.GetUsedRange());
                    SelTVNode(TvResGrp);
                }
                else if (TC.SelectedTab == tabComposition)
                {
                    // The parent and child composition trees are filled from the same version with
                    // the flag set. The composition handlers below look up nodes in both trees by
                    // the same three-level keys.
                    MyBookResS.xPopTVAll(TVCompPRes, mVerID, true);
                    MyBookResS.xPopTVAll(TVCompCRes, mVerID, true);
                    SelTVNode(TVCompPRes);
                }
                else if (TC.SelectedTab == tabCompAna)
                {
                    MyBookResS.xPopTVAll(TVCompAnaRes, mVerID, true);
                    SelTVNode(TVCompAnaRes);
                }
                else if (TC.SelectedTab == tabCompRates)
                {
                    DevExpress.Spreadsheet.RangeExtensions.Clear(SpScCompRates.ActiveWorksheet.GetUsedRange());
                    // This tab's tree is filled by xPopTV36 and takes no version id.
                    MyBookResS.xPopTV36(TVCompRatesResGrp);
                    SelTVNode(TVCompRatesResGrp);
                }
                else if (TC.SelectedTab == tabCompFactors)
                {
                    DevExpress.Spreadsheet.RangeExtensions.Clear(SpScResCompFactors.ActiveWorksheet.GetUsedRange());
                    MyBookResS.xPopTVAll(TVResFactorsRes, mVerID);
                    SelTVNode(TVResFactorsRes);
                }
                else if (TC.SelectedTab == tabResCapacity)
                {
                    MyBookResS.xPopTVAll(TVResCapacity, mVerID);
                    SelTVNode(TVResCapacity);
                }
                else if (TC.SelectedTab == tabNew)
                {
                    // These trees take the fixed "B" argument instead of mVerID.
                    MyBookResS.xPopTVAll(TVNewRes, "B");
                    MyBookUnits.xPopTV(TVNewUnits);
                    SelTVNode(TVNewRes);
                }
                else if (TC.SelectedTab == tabUnit)
                {
                    MyBookUnits.xPopTV(TVUnit);
                }
                else if (TC.SelectedTab == tabAltUnits)
                {
                    MyBookResS.xPopTVAll(TVResAU, "U");
                    MyBookUnits.xPopTV(TVAltUnit);
                    SelTVNode(TVResAU);
                }
                else if (TC.SelectedTab == tabSS)
                {
                    MyBookSSs.xPopTV(TVSSSS, "Resource");
                    MyBookResS.xPopTV12(TVSSResources, true);
                }
                else if (TC.SelectedTab == tabBUMB)
                {
                    xPopTVMBTables();
                    // Drive is used as a plain text prefix, so it must end with a separator. For
                    // example "D:\" gives "D:\MyBook" and then "D:\MyBook\DBBackUpProject".
                    string xFolder = GVar.Path.Drive + "MyBook";
                    if (!Directory.Exists(xFolder))
                    {
                        // Each folder level is created only when missing. The backup list below
                        // then reads from the innermost folder.
                        Directory.CreateDirectory(xFolder);
                    }
                    xFolder = xFolder + @"\DBBackUpProject";
                    if (!Directory.Exists(xFolder))
                    {
                        Directory.CreateDirectory(xFolder);
                    }
                    PopTVBackUpFilesProject(xFolder);
                }
                else if (TC.SelectedTab == tabDataViewer)
                {
                    // Keeps the data viewer's active worksheet in the shared mWS field before its
                    // tree is filled.
                    mWS = SPSCDataViewer.ActiveWorksheet;
                    PopTVPTM(TVDataViewer);
                }
                else if (TC.SelectedTab == tabMerge)
                {
                    // Both merge trees are filled from the same "B" source, next to the list of
                    // merges already made.
                    MyBookResS.xPopTVAll(TVMergeRes, "B");
                    MyBookResS.xPopTVAll(TVMergeDupRes, "B");
                    MyBookResMerges.xPopTV(TVMerged);
                }
                else if (TC.SelectedTab == tabComp1)
                {
                    MyBookResS.xPopTVAll(TVCompModify, mVerID, true);
                    SelTVNode(TVCompModify);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Hands owner drawing of each node to BCFunctions.TVDrawNode and drops any exception
        /// raised while drawing.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            { }
        }

        /// <summary>
        /// Makes the selected node the working version. Its Name becomes mVerID, which most loads
        /// in this form use. That version's compositions are downloaded, the id is stored under
        /// "MBVerID", and the caption shows the node text and the xGetRelDate result. The finally
        /// block closes the connection and restores the cursor, even when a step fails.
        /// </summary>
        private void TVVer_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
            try
            {
                // mVerID is set before the download, so the field holds the new id even if the
                // download throws.
                mVerID = TVVer.SelectedNode.Name;
                string xCaption = TVVer.SelectedNode.Text;
                xConn.Open();
                MyBookCompositions.DownLoad(xConn, mVerID);
                Application.UserAppDataRegistry.SetValue("MBVerID", mVerID);
                this.Text = "MyBook - " + xCaption + " : " + PTMFunctions.xGetRelDate();
            }
            catch
            { }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// GVar.Path.Drive is the root that the file dialog and the backup folder build on.
        /// CheckAndCreateFolderStr runs only after the new drive is in place, and the value is then
        /// saved for the user.
        /// </summary>
        private void CmbVerDrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbVerDrive.SelectedIndex == -1)
                {
                    CmbVerDrive.SelectedIndex = 0;
                }
                GVar.Path.Drive = CmbVerDrive.Text;
                CheckAndCreateFolderStr();
                Application.UserAppDataRegistry.SetValue("Drive", GVar.Path.Drive);
            }
            catch
            { }
        }

        /// <summary>
        /// Imports a CSV file into the group of the selected node. The inner catch drops errors of
        /// the import itself. The outer catch reports only errors raised while the connection
        /// object is made. The finally block restores the cursor, including after the early return.
        /// </summary>
        private void btnResReadFile_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
                try
                {
                    if (TvResGrp.SelectedNode == null)
                    {
                        return;
                    }

                    // Refreshes the shared ids from the selected node before mResId3 is used as
                    // the import target.
                    SetMResID369(TvResGrp);

                    // The dialog starts in Drive + "MyBook" and lists only .CSV files.
                    mOpenFile.InitialDirectory = GVar.Path.Drive + "MyBook";
                    mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";

                    if (mOpenFile.ShowDialog() == DialogResult.OK)
                    {
                        // The connection opens only after a file is confirmed, so a cancelled
                        // dialog never touches the database.
                        xConn.Open();
                        string xFileName = mOpenFile.FileName;
                        int xLineNo = 0;
                        this.Cursor = Cursors.WaitCursor;                    
                        // On failure xLineNo holds the line where reading stopped. No row of the
                        // file is kept then, and the tree below is reloaded either way.
                        if (!MyBookResS.xReadFromFile(xConn, xFileName, mResId3, out xLineNo))
                        {
                            MessageBox.Show("Error Reading File, Line No : " + xLineNo);
                        }
                        MyBookResS.xPopTVAll(TvResGrp, mVerID);
                        xConn.Close();
                    }  
                }
                catch
                { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;   
            }           
        }

        /// <summary>
        /// Exports the selected group, keyed by mResId3, through xWriteToFile. With no node
        /// selected, the handler only prompts and does nothing else.
        /// </summary>
        private void btnResWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (TvResGrp.SelectedNode == null)
                {
                    MessageBox.Show("Select Group");
                    return;
                }
                SetMResID369(TvResGrp);
                MyBookResS.xWriteToFile(mResId3,true);
            }
            catch
            { }
        }

        /// <summary>
        /// Works only on a level-1 node. It saves the sheet's edits through xSaveDirectClick, then
        /// redraws the sheet from the database for mResId6, so the view shows the stored values.
        /// mResId6 is used as it stands, because this handler does not refresh it from the tree.
        /// </summary>
        private void btnResSaveRate_Click(object sender, EventArgs e)
        {
            try
            {
                if (TvResGrp.SelectedNode == null || TvResGrp.SelectedNode.Level != 1)
                {
                    return;
                }
                SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
                xConn.Open();
                MyBookResS.xSaveDirectClick(xConn, SpScRes.Document);
                MyBookResS.xPopWB_Res(SpScRes.Document, mResId6);
                xConn.Close();
            }
            catch
            { }
        }

        /// <summary>
        /// Deletes every row of the selected node's group, at any level, after a Yes/No check.
        /// </summary>
        private void btnResDelGrp_Click(object sender, EventArgs e)
        {
            try
            {
                if (TvResGrp.SelectedNode == null)
                {
                    return;
                }
                SetMResID369(TvResGrp);
                if (MessageBox.Show("All Data in Group Will Be Deleted, Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
                xConn.Open();
                // The delete and the group reload run on the one open connection. The tree is
                // rebuilt only after that.
                MyBookResS.DBDeleteAllByID3(xConn, mResId3);
                MyBookResS.DownLoadGrp(xConn, mResId3, false);
                xConn.Close();
                MyBookResS.xPopTVAll(TvResGrp, mVerID);
                // Top-level nodes are keyed by the three-character group id, so the rebuilt tree
                // can reselect the group by mResId3.
                TvResGrp.SelectedNode = TvResGrp.Nodes[mResId3];
                DevExpress.Spreadsheet.RangeExtensions.Clear(SpScRes.ActiveWorksheet.GetUsedRange());
            }
            catch
            { }
        }

        /// <summary>
        /// Only a level-1 node is accepted. Its resources, keyed by mResId6, are deleted, and then
        /// the group is reloaded by mResId3.
        /// </summary>
        private void btnResDelSubGrp_Click(object sender, EventArgs e)
        {
            try
            {
                if (TvResGrp.SelectedNode == null || TvResGrp.SelectedNode.Level != 1)
                {
                    return;
                }
                SetMResID369(TvResGrp);
                if (MessageBox.Show("All Data in " + TvResGrp.SelectedNode.Text + " Will Be Deleted, Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
                xConn.Open();
                MyBookResS.DBDeleteAll9ByID6(xConn, mResId6);
                MyBookResS.DownLoadGrp(xConn, mResId3, false);
                xConn.Close();
                MyBookResS.xPopTVAll(TvResGrp, mVerID);
                // The group is expanded before its sub-group child is selected through the nested
                // keys mResId3 then mResId6.
                TvResGrp.Nodes[mResId3].Expand();
                TvResGrp.SelectedNode = TvResGrp.Nodes[mResId3].Nodes[mResId6];
                DevExpress.Spreadsheet.RangeExtensions.Clear(SpScRes.ActiveWorksheet.GetUsedRange());
            }
            catch
            { }
        }
        /// <summary>
        /// Only a level-2 resource node is accepted. It is deleted by mResId9, then the sheet is
        /// redrawn for its sub-group mResId6 rather than cleared, and the selection moves up to
        /// that sub-group node.
        /// </summary>
        private void btnResDelSingle_Click(object sender, EventArgs e)
        {
            try
            {
                if (TvResGrp.SelectedNode == null || TvResGrp.SelectedNode.Level != 2)
                {
                    return;
                }
                SetMResID369(TvResGrp);
                if (MessageBox.Show("Selected Resource " + TvResGrp.SelectedNode.Text + " Will Be Deleted, Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
                xConn.Open();
                MyBookResS.DBDeleteByID(xConn, mResId9);
                MyBookResS.DownLoadGrp(xConn, mResId3, false);
                xConn.Close();
                MyBookResS.xPopTVAll(TvResGrp, mVerID);
                MyBookResS.xPopWB_Res(SpScRes.Document, mResId6);
                TvResGrp.SelectedNode = TvResGrp.Nodes[mResId3].Nodes[mResId6];
            }
            catch
            { }
        }

        /// <summary>
        /// Adds a "Save File" entry to the sheet's context menu each time the menu opens.
        /// </summary>
        private void SpScRes_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem item1 = new SpreadsheetMenuItem("Save File", SpScRes_ClickHandler);
                e.Menu.Items.Add(item1);
            }
            catch
            { }
        }
        /// <summary>
        /// Saves the sheet to GVar.Path.DataFile + "MyBook-Material" + a 14-digit yyyyMMddHHmmss
        /// stamp + ".xls" and opens it with the shell's associated program. The stamp has
        /// one-second resolution, so two saves in the same second use the same name.
        /// </summary>
        public void SpScRes_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "MyBook-Material" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpScRes.Document.SaveDocument(xFileName);
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch { }
        }
        /// <summary>
        /// Pressing Enter filters the combo to resource names that contain the typed text, ignoring
        /// case. SuppressKeyPress keeps the Enter key from reaching the combo itself.
        /// </summary>
        private void cmbCompSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;

                    string xSel = cmbCompSearch.Text.ToLower();
                    // The search text is lowered and trimmed, while names are only lowered. Typing
                    // "pipe" matches "Steel Pipe". Blank text matches every name, because
                    // Contains("") is true.
                    var filteredItems = MyBookResS.xGetList9().FindAll(p => p.xName.ToLower().Contains(xSel.Trim())).Select(p => p.xName).ToList();
                    cmbCompSearch.Items.Clear();
                    cmbCompSearch.Items.AddRange(filteredItems.ToArray());
                    cmbCompSearch.DroppedDown = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Updates the composition line of the active sheet row, keyed by that row's column 0.
        /// After a successful update, the sheet is redrawn.
        /// </summary>
        private void btnCompUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                double xW = 0;
                double xD = 0;

                // Width and depth are checked only when the length option is on and the percent
                // option is off. A bad value shows a message.
                if (!rbtCompByPercent.Checked && rbtCompByLen.Checked)
                {
                    if (!double.TryParse(txtCompW.Text.Trim(), out xW))
                    {
                        MessageBox.Show("InValid W");
                    }
                    if (!double.TryParse(txtCompD.Text.Trim(), out xD))
                    {
                        MessageBox.Show("InValid D");
                    }
                }

                DevExpress.Spreadsheet.CellRange xrow = SpScComp.ActiveWorksheet.Rows[SpScComp.ActiveCell.RowIndex];
                string xResID = xrow[0].Value.ToString();

                xConn.Open();
                if (!MyBookCompositions.xUpDateClick(xConn, xResID, mVerID, TVCompPRes, TVCompCRes, txtCompQty, txtCompCoeff, txtCompWastage, txtCompRemark))
                {
                    return;
                }
                // The redraw uses the parent node's Name and the selected node's Name, so a node
                // with a parent must be selected in TVCompPRes.
                MyBookCompositions.xPopSPSH(SpScComp.Document, mVerID, TVCompPRes.SelectedNode.Parent.Name, TVCompPRes.SelectedNode.Name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes leftover composition rows of the current version through xDeleteGarbage. The
        /// sheet is not redrawn here.
        /// </summary>
        private void btnCompClearGarbage_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xConn.Open();
                MyBookCompositions.xDeleteGarbage(xConn, mVerID);
            }
            catch
            { }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A click on a composition row works in one of two ways. Column 12 on a row whose unit is
        /// not "Direct" jumps the parent tree to the composition matching that row. Any other cell
        /// loads the row into the edit fields and selects the matching child-tree node.
        /// </summary>
        private void SpScComp_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell xCell = SpScComp.GetCellFromPoint(e.Location);
                if (xCell == null)
                {
                    return;
                }
                DevExpress.Spreadsheet.CellRange xrow = SpScComp.ActiveWorksheet.Rows[xCell.RowIndex];
                string zResID = xrow[0].Value.ToString();
                // Rows with an empty column 0 are ignored.
                if (zResID == "")
                {
                    return;
                }
                string zresid = xrow[0].Value.ToString();
                string xResID = xrow[1].Value.ToString();
                string xParent = xrow[2].Value.ToString();
                string xDesc = xrow[3].Value.ToString();
                string xUnit = xrow[6].Value.ToString();

                CQBClasses.ResComposition xComp = new CQBClasses.ResComposition();
                // The composition is looked up by version, resource, parent and row key. Rows that
                // are not found stop here.
                if (!MyBookCompositions.xGetByID(mVerID, xResID, xParent, zresid, out xComp))
                {
                    return;
                }
                // Only a nine-character resource id that exists as a resource goes on.
                if (xResID.Length != 9)
                {
                    return;
                }
                CQBClasses.Resource xr = new CQBClasses.Resource();
                if (!MyBookResS.xGetByID(xResID, out xr))
                {
                    return;
                }
                if (xCell.ColumnIndex == 12 && xUnit!= "Direct")
                {

                    // The child tree and the sheet are cleared before the parent node is selected.
                    // That selection fires TVCompPRes_AfterSelect, which refills the sheet.
                    TVCompCRes.CollapseAll();
                    TVCompCRes.SelectedNode = null;
                    DevExpress.Spreadsheet.RangeExtensions.Clear(SpScComp.ActiveWorksheet.GetUsedRange());
                    // The first 3 and first 6 characters of column 3 are the top and second keys,
                    // and the whole value is the third. For example "101202303" gives "101",
                    // "101202" and "101202303".
                    string xM = xDesc.Substring(0, 3);
                    string xG = xDesc.Substring(0, 6);
                    string xC = xDesc;
                    TreeNode xNode = TVCompPRes.Nodes[xM].Nodes[xG].Nodes[xC];
                    // Selects the child whose Text equals column 6. If none matches, it selects
                    // the column 3 node itself.
                    foreach(TreeNode x  in xNode.Nodes)
                    {
                        if( x.Text == xUnit)
                        {
                            TVCompPRes.SelectedNode = x;
                            return;
                        }
                    }
                    TVCompPRes.SelectedNode = xNode;

                }
                else
                {
                    // The rate comes from the stored resource, not from the sheet row.
                    txtCompResRate.Text = xr.xRate.ToString();
                    txtCompQty.Text = xrow[7].Value.ToString();
                    string xType = xrow[8].Value.ToString();
                    // Column 8 picks the entry mode. "Quantity" fills the wastage. "Length" fills
                    // W, D and the wastage. "Percent" sets the wastage to 0, selects the resource
                    // in the child tree, and returns before the coefficient and remark are filled.
                    if (xType == "Quantity")
                    {
                        rbtCompByQuantity.Checked = true;
                        txtCompWastage.Text = xrow[11].Value.ToString();
                    }
                    else if (xType == "Length")
                    {
                        rbtCompByLen.Checked = true;
                        txtCompW.Text = xrow[14].Value.ToString();
                        txtCompD.Text = xrow[15].Value.ToString();
                        txtCompWastage.Text = xrow[11].Value.ToString();
                    }
                    else if (xType == "Percent")
                    {
                        rbtCompByPercent.Checked = true;
                        txtCompWastage.Text = "0";
                        // The child node is found by the resource id's own prefixes, the same 3, 6
                        // and 9 character scheme as above.
                        TVCompCRes.SelectedNode = TVCompCRes.Nodes[xResID.Substring(0, 3)].Nodes[xResID.Substring(0, 6)].Nodes[xResID];
                        return;
                    }
                    txtCompCoeff.Text = xrow[10].Value.ToString();
                    txtCompRemark.Text = xrow[16].Value.ToString();
                    string xM = xDesc.Substring(0, 3);
                    string xG = xDesc.Substring(0, 6);
                    string xC = xDesc;
                    // Quantity and Length rows select the child-tree node from the column 3 keys.
                    // They pick the child whose Text equals the unit, or else the node itself.
                    TreeNode xNode = TVCompCRes.Nodes[xM].Nodes[xG].Nodes[xC];
                    foreach (TreeNode x in xNode.Nodes)
                    {
                        if (x.Text == xUnit)
                        {
                            TVCompCRes.SelectedNode = x;
                            return;
                        }
                    }
                    TVCompCRes.SelectedNode = xNode;
                }
            }
            catch
            { }

        }
        private void TVCompCRes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Double-clicking a level-3 node in the child tree opens the same composition in the
        /// parent tree. The clicked node's parent Name gives the three keys, and its own Name is
        /// matched against the Text of the compositions under that node.
        /// </summary>
        private void TVCompCRes_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if(e.Node.Level == 3)
                {
                    string xC = e.Node.Name;
                    string xP = e.Node.Parent.Name;
                    TVCompCRes.CollapseAll();
                    TVCompCRes.SelectedNode = null;
                    DevExpress.Spreadsheet.RangeExtensions.Clear(SpScComp.ActiveWorksheet.GetUsedRange());
                    string xM = xP.Substring(0, 3);
                    string xG = xP.Substring(0, 6);
                    TreeNode xNode = TVCompPRes.Nodes[xM].Nodes[xG].Nodes[xP];
                    foreach (TreeNode x in xNode.Nodes)
                    {
                        if (x.Text == xC)
                        {
                            TVCompPRes.SelectedNode = x;
                            return;
                        }
                    }
                    TVCompPRes.SelectedNode = xNode;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Applies xUpDateCComp to the active row's column 0 id. On success, the sheet is redrawn
        /// the same way as in the update handler.
        /// </summary>
        private void btnCompUpDateCComp_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xConn.Open();
                DevExpress.Spreadsheet.CellRange xrow = SpScComp.ActiveWorksheet.Rows[SpScComp.ActiveCell.RowIndex];
                string xResID = xrow[0].Value.ToString();

                if (!MyBookCompositions.xUpDateCComp(xConn, xResID, mVerID, TVCompPRes, TVCompCRes))
                {
                    return;
                }
                MyBookCompositions.xPopSPSH(SpScComp.Document, mVerID, TVCompPRes.SelectedNode.Parent.Name, TVCompPRes.SelectedNode.Name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the copy dialog modally for the current version and disposes it when it closes.
        /// Nothing here is reloaded afterwards.
        /// </summary>
        private void btnCompCopy_Click(object sender, EventArgs e)
        {
            try
            {


                frmMyBookCopyComp xfrm = new frmMyBookCopyComp(mVerID);
                xfrm.ShowDialog();
                xfrm.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Sets a new rate for the resource in column 3 of the active row. The text must parse as a
        /// number and the id must be nine characters.
        /// </summary>
        private void btnCompUpdateResRate_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int xRow = SpScComp.ActiveCell.RowIndex;
                CellRange xrow = SpScComp.ActiveWorksheet.Rows[xRow];

                if (xrow[3].Value == null)
                {
                    return;
                }
                string xResID = xrow[3].Value.ToString();

                double xRate = 0;
                if (!double.TryParse(txtCompResRate.Text.Trim(), out xRate))
                {
                    MessageBox.Show("Invalid Rate");
                    return;
                }
                if (xResID.Length != 9)
                {
                    return;
                }
                xConn.Open();
                // The rate is saved before the tree check. The sheet is redrawn only when a
                // level-3 composition is selected, and then from mResId9 and mComp.
                MyBookResS.xUpdateRate(xConn, xResID, xRate);
                if (TVCompPRes.SelectedNode == null || TVCompPRes.SelectedNode.Level != 3)
                {
                    return;
                }

                MyBookCompositions.xPopSPSH(SpScComp.Document, mVerID, mResId9, mComp);
            }
            catch
            { }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A level-3 node downloads that composition and shows it in the sheet. A level-2 node with
        /// no children gets a "Default" child and is expanded, which gives the user a composition
        /// to pick. The connection opens only in the level-3 branch, and calling Close on an
        /// unopened SqlConnection does nothing.
        /// </summary>
        private void TVCompPRes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
            try
            {
                if (TVCompPRes.SelectedNode == null)
                {
                    return;
                }
                SetMResID369(TVCompPRes);
                if (TVCompPRes.SelectedNode.Level == 3)
                {

                    xConn.Open();
                    MyBookCompositions.DownLoad_PResPComp(xConn, mVerID, mResId9, mComp);
                    MyBookCompositions.xPopSPSH(SpScComp.Document, mVerID, mResId9, mComp);
                }
                else if (TVCompPRes.SelectedNode.Level == 2 && TVCompPRes.SelectedNode.Nodes.Count == 0)
                {
                    TVCompPRes.SelectedNode.Nodes.Add("Default", "Default");
                    TVCompPRes.SelectedNode.Expand();
                }
            }
            catch
            { }
            finally
            {
                xConn.Close();
            }
        }

        /// <summary>
        /// The input dialog returns its result through the shared GVar.Misc.Cancel and
        /// GVar.PTM.Sel.Item fields, which are read after it closes. A cancelled dialog or a blank
        /// name adds nothing.
        /// </summary>
        private void btnCompNewPComp_Click(object sender, EventArgs e)
        {
            try
            {
                new frmInputBox().ShowDialog();
                if (GVar.Misc.Cancel)
                {
                    return;
                }
                string xNewName = GVar.PTM.Sel.Item.Trim();
                if (xNewName == "")
                {
                    return;
                }
                MyBookCompositions.xNewCompNameClick(TVCompPRes, xNewName);
            }
            catch
            { }
        }

        /// <summary>
        /// After a Yes/No check titled with the project caption, xDeleteCompNameClick removes the
        /// composition selected in TVCompPRes.
        /// </summary>
        private void btnCompDelPComp_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
            try
            {
                if (MessageBox.Show("Are you sure , You Want To Delete ?", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.No)
                {
                    return;
                }
                xConn.Open();
                MyBookCompositions.xDeleteCompNameClick(xConn, mVerID, TVCompPRes);
            }
            catch
            { }
            finally
            {
                xConn.Close();
            }
        }

        /// <summary>
        /// Adds a composition line from the selected trees and edit fields. It uses the same W and
        /// D check as the update handler and the same redraw keys.
        /// </summary>
        private void btnCompAdd_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                double xW = 0;
                double xD = 0;

                if (!rbtCompByPercent.Checked && rbtCompByLen.Checked)
                {
                    if (!double.TryParse(txtCompW.Text.Trim(), out xW))
                    {
                        MessageBox.Show("InValid W");
                    }
                    if (!double.TryParse(txtCompD.Text.Trim(), out xD))
                    {
                        MessageBox.Show("InValid D");
                    }
                }

                xConn.Open();
                if (!MyBookCompositions.xAddClick(xConn, mVerID, TVCompPRes, TVCompCRes, txtCompQty, txtCompCoeff, txtCompWastage, txtCompRemark))
                {
                    return;
                }
                MyBookCompositions.xPopSPSH(SpScComp.Document, mVerID, TVCompPRes.SelectedNode.Parent.Name, TVCompPRes.SelectedNode.Name);
            }
            catch
            { }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnCompDelete_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xConn.Open();
                // The whole sheet control is passed in, so the helper itself decides which rows of
                // the current version to delete.
                MyBookCompositions.xDelete(xConn, SpScComp, mVerID);
            }
            catch
            { }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the active row's line one place up, using columns 0, 1 and 2 as id, parent and
        /// description. The true argument means up. The sheet is redrawn only when the move
        /// succeeds.
        /// </summary>
        private void btnCompMoveUp_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int xRow = SpScComp.ActiveCell.RowIndex;
                Row xrow = SpScComp.ActiveWorksheet.Rows[xRow];
                string xResID = xrow[0].Value.ToString();
                string xParent = xrow[1].Value.ToString();
                string xDesc = xrow[2].Value.ToString();

                xConn.Open();
                if (MyBookCompositions.xUpOrDown(xConn, mVerID, xParent, xDesc, xResID, true))
                {
                    MyBookCompositions.xPopSPSH(SpScComp.Document, mVerID, xParent, xDesc);
                }
            }
            catch
            { }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
