/*
 * Event handlers for one part of a WinForms form with several tabs: alternate units, resource
 * capacity, resource groups, composition factors and rates, resource merging, data viewing and
 * deletion, default data, backup restore, and composition editing. Most handlers read the selected
 * node of a tree view, using its Level and its Name, whose leading 3, 6 or 9 characters identify a
 * resource at each depth. They hand the work to MyBookResS or MyBookCompositions, then refill a
 * DevExpress spreadsheet from the stored data. Handlers that touch the database open their own
 * SqlConnection from GVar.ConnString.MB and close it in finally. Several handlers share the fields
 * mResId3, mResId6, mResId9, mVerID, mComp and the mOpenFile dialog.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Linq;

namespace DaldaDex
{

    public partial class frmMyBookRes
    {
        /// <summary>
        /// Asks for confirmation first, so the connection is only opened once the user agrees; the
        /// finally block still runs on the early return, which resets the cursor.
        /// </summary>
        private void btnAUDelete_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                if (System.Windows.Forms.MessageBox.Show("Are You Sure , Do You Want To Delete ? ", "PelbeLia", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                conn.Open();

                // The delete works from whatever is selected in TVResAU.
                MyBookResS.xDeleteAU(conn, TVResAU);
                return;
            }
            catch
            {
            }
            finally
            {
                conn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }


        /// <summary>
        /// Sends the alternate-unit tree, the unit tree and the factor text box to xUpDateAU, which
        /// reads what to save from those controls.
        /// </summary>
        private void btnAUUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                conn.Open();
                MyBookResS.xUpDateAU(conn, TVResAU, TVAltUnit, txtAUMF);

                return;
            }
            catch
            {
            }
            finally
            {
                conn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void btnAUExit_Click(object sender, EventArgs e)
        {
            try { this.Close(); }
            catch { }
        }




        /// <summary>
        /// The sheet is cleared before the null check, so deselecting leaves it empty. A top-level
        /// node shows data for its whole 3-character group and disables Save; any deeper node shows
        /// data for its 6-character subgroup and enables Save.
        /// </summary>
        private void TVResCapacity_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                SpScResCapacity.ActiveWorksheet.GetUsedRange().Clear();
                if (TVResCapacity.SelectedNode == null) { return; }
                // SetMResID369 is called before the mResId fields are used below; mResId6 for the
                // deeper branch is not assigned in this handler.
                SetMResID369(TVResCapacity);

                btnResCapacitySave.Enabled = false;
                // The group key comes from the first three characters of the node name; for a name
                // "ABC123", mResId3 is "ABC".
                mResId3 = TVResCapacity.SelectedNode.Name.Substring(0, 3);
                if (TVResCapacity.SelectedNode.Level == 0)
                {
                    MyBookResS.xPopWB_ProdByResID3(SpScResCapacity.Document, mResId3);
                }
                else
                {
                    btnResCapacitySave.Enabled = true;
                    MyBookResS.xPopWB_ProdByResID6(SpScResCapacity.Document, mResId6);
                }
                return;
            }
            catch
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Capacity is saved per 6-character subgroup, so top-level group nodes are ignored. Unlike
        /// most handlers here, a failure is shown to the user.
        /// </summary>
        private void btnResCapacitySave_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            try
            {
                if (TVResCapacity.SelectedNode == null) { return; }
                if (TVResCapacity.SelectedNode.Level == 0) { return; }

                // For a subgroup node named "ABC123XYZ", ResID becomes "ABC123"; a name shorter
                // than six characters would throw and reach the message box.
                string ResID = TVResCapacity.SelectedNode.Name.Substring(0, 6);
                conn.Open();

                MyBookResS.SaveCapacity(conn, SpScResCapacity.Document, ResID);
                return;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Capacity Could Not Be Saved : " + ex.Message);
            }
            finally
            {
                conn.Close();

            }
        }
        /// <summary>
        /// Imports capacity rows from a CSV chosen by the user, then refreshes the sheet for the
        /// current selection if there is one. The file is read whether or not a node is selected.
        /// </summary>
        private void btnResCapacityReadFile_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            try
            {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.Drive + "MyBook";
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) { return; }
                string PT_FILE = mOpenFile.FileName;

                if (System.IO.File.Exists(PT_FILE) == false)
                {
                    System.Windows.Forms.MessageBox.Show("File Not Found : " + PT_FILE);
                    return;
                }
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                conn.Open();
                MyBookResS.xReadFileCapacity(conn, PT_FILE);

                if (TVResCapacity.SelectedNode == null) { return; }
                string ResID = "-";
                // The refresh depends on depth: level 0 uses the group view and level 1 the
                // subgroup view, both with the full node name. Level 2 uses its parent's name, so
                // a single resource shows its subgroup.
                if (TVResCapacity.SelectedNode.Level == 0)
                {
                    ResID = TVResCapacity.SelectedNode.Name;
                    MyBookResS.xPopWB_ProdByResID3(SpScResCapacity.Document, ResID);

                }
                else if (TVResCapacity.SelectedNode.Level == 1)
                {
                    ResID = TVResCapacity.SelectedNode.Name;
                    MyBookResS.xPopWB_ProdByResID6(SpScResCapacity.Document, ResID);
                }
                else if (TVResCapacity.SelectedNode.Level == 2)
                {
                    ResID = TVResCapacity.SelectedNode.Parent.Name;
                    MyBookResS.xPopWB_ProdByResID6(SpScResCapacity.Document, ResID);
                }
                return;
            }
            catch
            {
            }
            finally
            {
                conn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Each time the spreadsheet's context menu opens, a new Save File entry is added to that
        /// menu instance, wired to the handler below.
        /// </summary>
        private void SpScResCapacity_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem SPWB_Save = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCResCapacity_ClickHandler));
                e.Menu.Items.Add(SPWB_Save);
            }
            catch
            {
            }
        }

        public void SPSCResCapacity_ClickHandler(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The file name gets a 14-digit timestamp down to the second, so repeated saves do
                // not overwrite each other.
                string FN = CQBClasses.GVar.Path.DataFile + "MyBook-ResCapacity" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpScResCapacity.Document.SaveDocument(FN);
                // UseShellExecute makes the operating system open the .xls file with its
                // associated program instead of trying to run it as an executable.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(FN) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// ResID starts as "-" when nothing is selected. A level-2 node is replaced by its parent,
        /// so the export is always keyed by a group or subgroup name, or "-".
        /// </summary>
        private void btnResCapacityWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                string ResID = "-";
                if (TVResCapacity.SelectedNode != null)
                {
                    ResID = TVResCapacity.SelectedNode.Name;
                    if (TVResCapacity.SelectedNode.Level == 2)
                    {
                        ResID = TVResCapacity.SelectedNode.Parent.Name;
                    }
                }

                MyBookResS.xWriteFileForCapacity(ResID, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restores database tables from an XML backup picked in TVPrjSettingsFileMB. The node's
        /// Name is used as the file name inside the DBBackUpProject folder.
        /// </summary>
        private void btnRestoreMBData_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);

            try
            {
                if (TVPrjSettingsFileMB.SelectedNode == null) { return; }

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string FileName = CQBClasses.GVar.Path.Drive + "MyBook\\DBBackUpProject\\" + TVPrjSettingsFileMB.SelectedNode.Name;

                DrareRel.BackUpDataMB B = new DrareRel.BackUpDataMB();
                // xXmlDeserialize returns a new object, so the freshly constructed B only supplies
                // the type to read into.
                B = (DrareRel.BackUpDataMB)PTMFunctions.xXmlDeserialize(B, FileName);
                conn.Open();

                // The list of table names comes from the xV2 value of each entry returned by
                // TBStrs.GetTables_MB, and tables are restored in that order.
                System.Collections.Generic.List<string> Tables_MB = new System.Collections.Generic.List<string>(TBStrs.GetTables_MB().Select(p => p.xV2).ToList());
                for (int I = 0; I < Tables_MB.Count; I += 1)

                {
                    // An exception stops the loop, so tables handled before the failing one keep
                    // their restored data; the catch message says this.
                    MyBookDBFunctions.xRestoreMBData(conn, B, Tables_MB[I]);
                }
                return;
            }
            catch (Exception ex)
            {
                conn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Restore Did Not Complete. Some Tables May Not Be Restored : " + ex.Message);
            }
            finally
            {
                conn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// The data-viewer button acts on the mode set by the radio buttons: view mode loads the
        /// selected node's Text, and delete mode shows the deleted-data view.
        /// </summary>
        private void btnDataViewerView_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVDataViewer.SelectedNode == null) { return; }
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                if (rbtnView.Checked)
                {
                    xLoad(TVDataViewer.SelectedNode.Text);
                }
                else if (rbtnDelView.Checked)
                {
                    DelView();
                }
                return;
            }
            catch
            {
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// All four buttons are disabled before the null check, so every selection change,
        /// including clearing it, starts from none enabled. Each depth then enables only the action
        /// that fits it: group delete at level 0, rate save and subgroup delete at level 1, single
        /// delete at level 2.
        /// </summary>
        private void TvResGrp_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                SetMResID369(TvResGrp);

                btnResSaveRate.Enabled = false;
                btnResDelGrp.Enabled = false;
                btnResDelSubGrp.Enabled = false;
                btnResDelSingle.Enabled = false;

                if (TvResGrp.SelectedNode == null) { return; }

                if (TvResGrp.SelectedNode.Level == 0)
                {
                    btnResDelGrp.Enabled = true;
                    SpScRes.Document.Worksheets.ActiveWorksheet.GetUsedRange().Clear();
                }
                else if (TvResGrp.SelectedNode.Level == 1)
                {
                    MyBookResS.xPopWB_Res(SpScRes.Document, mResId6);
                    btnResSaveRate.Enabled = true;
                    btnResDelSubGrp.Enabled = true;
                }
                else if (TvResGrp.SelectedNode.Level == 2)
                {
                    // At level 2 the full 9-character id is looked up, with "-" as the second
                    // argument, and the resulting Resource drives the composition-name sheet.
                    Resource R = MyBookResS.xGetByID(mResId9, "-");
                    MyBookCompositions.xPopWB_CompNames(SpScRes.Document, R);
                    btnResDelSingle.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs only in delete-view mode. It walks the three levels of TVDataViewer: table, user,
        /// timestamp. A checked table empties the whole table, a checked user deletes that user's
        /// rows, and otherwise each checked timestamp deletes just the matching rows. Checked
        /// children under a checked parent are not visited separately.
        /// </summary>
        private void btnDelDataDelete_Click(object sender, EventArgs e)
        {
            if (rbtnDelView.Checked == false) { return; }
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);

            try
            {
                conn.Open();

                foreach (System.Windows.Forms.TreeNode TN in TVDataViewer.Nodes)
                {
                    // Node text is trimmed and any "]" is doubled so it stays inside the bracketed
                    // name; text "Res" gives "DELETE FROM dbo.[xDel_Res]".
                    string TableNameF = "dbo.[xDel_" + TN.Text.Trim().Replace("]", "]]") + "]";
                    string SQLV = "DELETE FROM " + TableNameF;
                    if (TN.Checked)
                    {
                        CQSQL.ExeNonQuery(conn, SQLV, false);
                    }
                    else
                    {
                        foreach (System.Windows.Forms.TreeNode TN2 in TN.Nodes)
                        {
                            // Single quotes in the user text are doubled so the value stays inside
                            // the SQL string literal; the timestamp condition below is added onto
                            // this user condition with AND.
                            String SQLV2 = SQLV + " WHERE DelUserID = '" + TN2.Text.Trim().Replace("'", "''") + "' ";
                            if (TN2.Checked)
                            {
                                CQSQL.ExeNonQuery(conn, SQLV2, false);
                            }
                            else
                            {
                                foreach (System.Windows.Forms.TreeNode TN3 in TN2.Nodes)
                                {
                                    if (TN3.Checked)
                                    {
                                        string SQLV3 = SQLV2 + " AND DelTimeStamp = '" + TN3.Text.Trim().Replace("'", "''") + "' ";
                                        CQSQL.ExeNonQuery(conn, SQLV3, false);
                                    }
                                }
                            }
                        }
                    }
                }
                // The tree is rebuilt afterwards so deleted users and timestamps disappear from
                // it.
                PopTVPTM(TVDataViewer);
                return;
            }
            catch
            {
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Only a single resource (level 2) shows factors, for the current mVerID; any other
        /// selection leaves the sheet cleared.
        /// </summary>
        private void TVResFactorsRes_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                SpScResCompFactors.ActiveWorksheet.GetUsedRange().Clear();
                if (TVResFactorsRes.SelectedNode == null) { return; }
                SetMResID369(TVResFactorsRes);
                if (TVResFactorsRes.SelectedNode.Level != 2) { return; }
                MyBookCompositions.xPopWSResFactors(SpScResCompFactors.Document, mResId9, mVerID);
                return;
            }
            catch
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Imports factors from a CSV for the selected level-2 resource and the current version,
        /// then reloads the sheet from the stored data. ResID is taken before the dialog opens, so
        /// it reflects the selection at click time.
        /// </summary>
        private void btnResFactorReadFile_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);

            try
            {
                if (TVResFactorsRes.SelectedNode == null) { return; }
                if (TVResFactorsRes.SelectedNode.Level != 2) { return; }

                string ResID = TVResFactorsRes.SelectedNode.Name.ToString();

                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.Drive + "MyBook\\";
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) { return; }

                string PT_FILE = mOpenFile.FileName;

                // The wait cursor is set before the existence check; the finally block resets it
                // even on the early return.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (System.IO.File.Exists(PT_FILE) == false)
                {
                    System.Windows.Forms.MessageBox.Show(" File Not Found. .." + Environment.NewLine + PT_FILE);
                    return;
                }

                conn.Open();
                MyBookCompositions.xReadFileForFactor(conn, PT_FILE, ResID, mVerID);

                MyBookCompositions.xPopWSResFactors(SpScResCompFactors.Document, ResID, mVerID);
                return;
            }
            catch
            {
            }
            finally
            {
                conn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the factor sheet for the selected level-2 resource. The first three characters of
        /// the project id, GVar.PTM.Prj.ID, are passed along with it.
        /// </summary>
        private void btnResFactorSave_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (TVResFactorsRes.SelectedNode == null) { return; }
                if (TVResFactorsRes.SelectedNode.Level != 2) { return; }

                string ResID = TVResFactorsRes.SelectedNode.Name;

                conn.Open();

                MyBookCompositions.xSaveFactor(conn, GVar.PTM.Prj.ID.Substring(0, 3), SpScResCompFactors.Document, ResID);
                return;
            }
            catch
            {
            }

            finally
            {
                conn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void SpScResCompFactors_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem SPWB_Save = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCCompFactors_ClickHandler));
                e.Menu.Items.Add(SPWB_Save);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks the resource up by id so its xCode can go into the saved file name, then saves the
        /// whole factor document and opens it.
        /// </summary>
        public void SPSCCompFactors_ClickHandler(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (TVResFactorsRes.SelectedNode == null) { return; }
                if (TVResFactorsRes.SelectedNode.Level != 2) { return; }
                string ResID = TVResFactorsRes.SelectedNode.Name;
                Resource R = new Resource();
                MyBookResS.xGetByID(ResID, out R);

                // This name uses a two-digit year and the 12-hour "hh" field, giving a 12-digit
                // stamp, unlike the 14-digit stamps of the other save handlers.
                string SaveName = CQBClasses.GVar.Path.DataFile + "CompFactors-" + R.xCode + "-" + System.DateTime.Now.ToString("yyMMddhhmmss") + ".xls";

                var Wb = this.SpScResCompFactors.ActiveWorksheet;
                this.SpScResCompFactors.Document.SaveDocument(SaveName);

                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(SaveName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports factors for one level-2 resource and the current version; the version-wide
        /// export below needs no selection.
        /// </summary>
        private void btnResFactorWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVResFactorsRes.SelectedNode == null) { return; }
                if (TVResFactorsRes.SelectedNode.Level != 2) { return; }

                MyBookCompositions.xWriteFileForFactor(TVResFactorsRes.SelectedNode.Name, mVerID, true);
            }
            catch
            {
            }
        }

        private void btnResFactorWriteFileAll_Click(object sender, EventArgs e)
        {
            try
            {
                MyBookCompositions.xWriteFileAllForFactor(mVerID, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Imports factors for every resource in the chosen CSV under mVerID. The refresh
        /// afterwards only happens when a level-2 resource is selected, but the import has already
        /// run either way.
        /// </summary>
        private void btnResFactorReadFileAll_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);

            try
            {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.Drive + "MyBook\\";
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) { return; }
                string PT_FILE = mOpenFile.FileName;

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (System.IO.File.Exists(PT_FILE) == false)
                {
                    System.Windows.Forms.MessageBox.Show(" File Not Found. .." + Environment.NewLine + PT_FILE);
                    return;
                }

                conn.Open();
                MyBookCompositions.xReadFileForFactorAll(conn, PT_FILE, mVerID);

                if (TVResFactorsRes.SelectedNode == null) { return; }
                if (TVResFactorsRes.SelectedNode.Level != 2) { return; }

                string ResID = TVResFactorsRes.SelectedNode.Name;
                MyBookCompositions.xPopWSResFactors(SpScResCompFactors.Document, ResID, mVerID);
                return;
            }
            catch
            {
            }
            finally
            {
                conn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Leaving delete mode removes the child nodes loaded under each table node and hides the
        /// delete button, so only table names remain in view mode.
        /// </summary>
        private void rbtnView_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnView.Checked == true)
                {
                    foreach (System.Windows.Forms.TreeNode TN in TVDataViewer.Nodes)

                    {
                        TN.Nodes.Clear();
                    }
                    btnDelDataDelete.Visible = false;
                }
            }
            catch
            {
            }
        }

        private void rbtnDelView_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnDelView.Checked == true)
                {
                    btnDelDataDelete.Visible = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// In delete mode, selecting a table node loads the data used to fill the tree for
        /// deletion; in view mode selection does nothing here.
        /// </summary>
        private void TVDataViewer_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (rbtnDelView.Checked == true)
                {
                    PopTVForDelData();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Level 0 shows composition rates for the 3-character group; any deeper node shows the
        /// 6-character subgroup, both for the current mVerID.
        /// </summary>
        private void TVCompRatesResGrp_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (TVCompRatesResGrp.SelectedNode == null) { return; }
                SetMResID369(TVCompRatesResGrp);

                if (TVCompRatesResGrp.SelectedNode.Level == 0)
                {
                    MyBookCompositions.xPopWSCompRates3(SpScCompRates.Document, mVerID, mResId3);
                }
                else
                {
                    MyBookCompositions.xPopWSCompRates6(SpScCompRates.Document, mVerID, mResId6);
                }
                return;
            }
            catch
            {
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void SpScCompRates_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem SPWB_Save = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCCompRates_ClickHandler));
                e.Menu.Items.Add(SPWB_Save);
            }
            catch
            {
            }
        }

        public void SPSCCompRates_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string SaveName = CQBClasses.GVar.Path.DataFile + "MyBook-CompRates" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpScCompRates.Document.SaveDocument(SaveName);

                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(SaveName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// xMerge reports success and the id of the merged resource. On success the merge list and
        /// both resource trees are rebuilt, then the merged entry is selected by its first six
        /// characters and expanded.
        /// </summary>
        private void btnMerge_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);

            try

            {
                conn.Open();
                string ResID = "";
                if (MyBookCompositions.xMerge(conn, TVMergeRes, TVMergeDupRes, out ResID))
                {
                    MyBookResMerges.xPopTV(TVMerged);
                    MyBookResS.xPopTVAll(TVMergeRes, "B");
                    MyBookResS.xPopTVAll(TVMergeDupRes, "B");
                    // For a merged id "ABC123XYZ" the node key is "ABC123". The key must exist in
                    // the rebuilt TVMerged, or SelectedNode is null and Expand throws.
                    TVMerged.SelectedNode = TVMerged.Nodes[ResID.Substring(0, 6)];
                    TVMerged.SelectedNode.Expand();
                }
                return;
            }
            catch
            {
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Selecting a merged resource (level 1) selects the same resource in TVMergeRes by walking
        /// its keys, for example "ABC", then "ABC123", then "ABC123XYZ".
        /// </summary>
        private void TVMerged_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (TVMerged.SelectedNode == null) { return; }
                string ResID = "";
                if (TVMerged.SelectedNode.Level == 1) { ResID = TVMerged.SelectedNode.Name; }
                Resource R = new Resource();
                if (MyBookResS.xGetByID(ResID, out R))
                {
                    TVMergeRes.SelectedNode = TVMergeRes.Nodes[ResID.Substring(0, 3)].Nodes[ResID.Substring(0, 6)].Nodes[ResID];
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the stored merge list and redraws TVMerged from it.
        /// </summary>
        private void btnMergeClearList_Click(object sender, EventArgs e)
        {
            try
            {
                MyBookResMerges.xClearList();
                MyBookResMerges.xPopTV(TVMerged);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the duplicate tree in step with the main tree: the same 9-character resource is
        /// selected there and its subgroup expanded. BeginUpdate and EndUpdate hold off repainting
        /// until both changes are made.
        /// </summary>
        private void TVMergeRes_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (TVMergeRes.SelectedNode == null) { return; }
                if (TVMergeRes.SelectedNode.Level != 2) { return; }
                string NodeName = TVMergeRes.SelectedNode.Name;

                TVMergeDupRes.BeginUpdate();
                TVMergeDupRes.SelectedNode = TVMergeDupRes.Nodes[NodeName.Substring(0, 3)].Nodes[NodeName.Substring(0, 6)].Nodes[NodeName];

                TVMergeDupRes.Nodes[NodeName.Substring(0, 3)].Nodes[NodeName.Substring(0, 6)].Expand();
                TVMergeDupRes.EndUpdate();

                return;

            }
            catch
            {
            }
        }

        private void TVTablesMB_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Replaces the resource data with built-in defaults after a warning. Units are loaded
        /// through the connection first. The Add calls take no connection, and the data reaches the
        /// database only through the UpLoad calls that follow, in the order resources,
        /// compositions, IDCs.
        /// </summary>
        private void btnLoadMBDefault_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            try
            {
                conn.Open();
                if (System.Windows.Forms.MessageBox.Show("All Existing Resources, Resource Composition And IDCs Will Be Deleted. Are you sure ?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                MyBookUnits.xLoadDefaultDemo(conn);
                MyBookResS.xAddDefaultRes();
                MyBookCompositions.xAddDefaultResCom();
                MyBookIDCs.xAddDefaultMyBookIDC();

                MyBookResS.UpLoadAll(conn);
                MyBookCompositions.UpLoad(conn);
                MyBookIDCs.UpLoad(conn);
                System.Windows.Forms.MessageBox.Show("Default Data is Loaded Successfully");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Default Data Could Not Be Loaded Completely : " + ex.Message);
            }
        }

        /// <summary>
        /// Reselects the saved resource in a tree, going as deep as its keys allow. The string
        /// indexer of a TreeNodeCollection returns null for a missing key, so a missing subgroup
        /// selects the group and a missing resource selects the subgroup.
        /// </summary>
        private void SelTVNode(System.Windows.Forms.TreeView TV)
        {
            try
            {
                System.Windows.Forms.TreeNode TN3 = TV.Nodes[mResId3];
                if (TN3 == null) { return; }

                System.Windows.Forms.TreeNode TN6 = TN3.Nodes[mResId6];
                if (TN6 == null) { TV.SelectedNode = TN3; return; }

                System.Windows.Forms.TreeNode TN9 = TN6.Nodes[mResId9];
                if (TN9 == null) { TV.SelectedNode = TN6; return; }

                TV.SelectedNode = TN9;
            }
            catch
            {
            }
        }

        /// <summary>
        /// A resource node (level 2) with no children gets one child with key and text "Default"
        /// and is expanded, so a level-3 node exists to pick. Choosing a level-3 node fills the
        /// sheet with combos for mVerID, mResId9 and mComp.
        /// </summary>
        private void TVCompModify_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {

            try
            {
                if (TVCompModify.SelectedNode == null) { return; }
                SetMResID369(TVCompModify);

                if (TVCompModify.SelectedNode.Level == 2 && TVCompModify.SelectedNode.Nodes.Count == 0)
                {
                    TVCompModify.SelectedNode.Nodes.Add("Default", "Default");
                    TVCompModify.SelectedNode.Expand();
                }
                else if (TVCompModify.SelectedNode.Level == 3)
                {
                    MyBookCompositions.xPopSPSHWithCombo(SpShCompModify.Document, mVerID, mResId9, mComp);
                }
                else
                {
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only clicks in column index 5, the sixth column, fill that row's combo; clicks outside
        /// any cell give a null cell and are ignored.
        /// </summary>
        private void SpShCompModify_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                var Pt = e.Location;
                DevExpress.Spreadsheet.Cell CL = SpShCompModify.GetCellFromPoint(Pt);
                if (CL == null) { return; }

                if (CL.ColumnIndex != 5) { return; }
                MyBookCompositions.xPopCombo1(SpShCompModify.Document, CL.RowIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves only when a level-3 composition node is selected. It writes the active worksheet,
        /// then reloads the sheet from the saved data so the view shows what was stored. Errors are
        /// shown to the user.
        /// </summary>
        private void btnCompModifySave_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                if (TVCompModify.SelectedNode == null || TVCompModify.SelectedNode.Level != 3) { return; }
                conn.Open();

                DevExpress.Spreadsheet.Worksheet WS = this.SpShCompModify.ActiveWorksheet;
                MyBookCompositions.xSaveRevComp(conn, mVerID, mResId9, mComp, WS);
                MyBookCompositions.xPopSPSHWithCombo(SpShCompModify.Document, mVerID, mResId9, mComp);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Composition Could Not Be Saved : " + ex.Message);
            }
            finally
            {
                conn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }

        /// <summary>
        /// Disposes the designer's component container when called with disposing set to true, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
