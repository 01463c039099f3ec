/*
 * Event handlers for one form, covering composition rows on a spreadsheet, named SS member lists,
 * units, the resource tree editor and alternate units for resources. Nearly every handler that
 * writes data follows the same shape: create a connection from GVar.ConnString.MB, show the wait
 * cursor, check the selection and any confirmation, open the connection, hand the work to a static
 * helper (MyBookCompositions, MyBookSSs, MyBookUnits or MyBookResS), then close the connection and
 * restore the cursor in finally. The handlers share form state: mVerID scopes the composition
 * calls, SetMResID369 and direct assignment fill mResId3/6/9, and mOpenFile is reused for both CSV
 * imports. Resource tree nodes are keyed by ID prefixes, so the first 3, 6 and 9 characters of a
 * node Name locate its ancestors at levels 0, 1 and 2.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using CheckBox = System.Windows.Forms.CheckBox;

namespace DaldaDex
{
    public partial class frmMyBookRes : Form
    {
        /// <summary>
        /// Moves the composition row under the active spreadsheet cell down one place. Column 0 of
        /// that row holds the code, column 1 the 9-character resource ID and column 2 the
        /// composition ID. The cells are read before the connection opens. The sheet is reloaded
        /// for the same resource and composition pair only when xUpOrDown reports a change, so a
        /// row already at the bottom leaves the sheet untouched.
        /// </summary>
        private void btnCompMoveDown_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                var r = SpScComp.ActiveCell.RowIndex;
                var row = SpScComp.ActiveWorksheet.Rows[r];
                var code = row[0].Value.ToString();
                var rid9 = row[1].Value.ToString();
                var cid = row[2].Value.ToString();

                conn.Open();

                // The final false selects the downward direction. The SS move handlers below use
                // the same true/false convention for up and down.
                if (MyBookCompositions.xUpOrDown(
                        conn, mVerID,
                        rid9, cid, code,
                        false
                    ))
                    MyBookCompositions.xPopSPSH(SpScComp.Document, mVerID, rid9, cid);
            }

            catch
            {
            }

            finally
            {
                // Closing a connection that never opened is harmless, so this finally also covers
                // an exception thrown while the row cells are being read.
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Imports compositions for the current version from a CSV file after a Yes/No warning that
        /// existing data will be deleted. Answering No returns before any connection is created.
        /// The wait cursor is set only after the file dialog closes, so the dialog never runs under
        /// it.
        /// </summary>
        private void btnCompReadFile_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                    "Comp Data for Given Res - Comp Combination will be Deleted , Are You Sure ? ",
                    "",
                    MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            var conn = new SqlConnection(GVar.ConnString.MB);

            try
            {
                mOpenFile.InitialDirectory = GVar.Path.Drive + "MyBook";
                mOpenFile.Filter = @"CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.OK)
                {
                    conn.Open();

                    var fName = mOpenFile.FileName;
                    Cursor = Cursors.WaitCursor;
                    if (MyBookCompositions.xReadFromFile(
                            conn, mVerID, fName))
                    {
                        // Both resource trees on the composition tab are rebuilt, and only after a
                        // successful read, so a failed import leaves them as they were.
                        MyBookResS.xPopTVAll(TVCompPRes, mVerID, true);
                        MyBookResS.xPopTVAll(TVCompCRes, mVerID, true);
                    }

                    // The sheet is cleared whenever a file was chosen, whether or not the import
                    // succeeded, so no rows loaded before the import remain visible.
                    SpScComp.ActiveWorksheet.GetUsedRange().Clear();
                }
            }

            catch
            {
            }

            finally
            {
                Cursor = Cursors.Default;
                conn.Close();
            }
        }

        /// <summary>
        /// Exports every composition of the version to a new timestamped CSV file and then opens it
        /// with the program associated with CSV files.
        /// </summary>
        private void btnCompWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The 14-digit timestamp follows the project name with no separator, so project
                // "P1" gives a name of the form MyBook-Compositions-P1 followed by yyyyMMddHHmmss
                // and .csv. A new file is made each second, so earlier exports are not
                // overwritten.
                var fName = GVar.Path.Drive + "MyBook\\MyBook-Compositions-" +
                            MBProjects.xGetNameFromID(mVerID) +
                            DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                MyBookCompositions.xWriteAllToFile(fName, mVerID);

                // UseShellExecute must be true for Process.Start to open a document by its file
                // association rather than try to run it as a program. Newer .NET versions default
                // this to false.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fName) { UseShellExecute = true });
            }

            catch
            {
            }
        }

        /// <summary>
        /// Deletes every composition for the current version after confirmation. The confirmation
        /// sits inside the try, so answering No still passes through finally, which restores the
        /// cursor and closes the unopened connection.
        /// </summary>
        private void btnCompDelAll_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (MessageBox.Show(
                        "All Res-Comp will be Deleted , Are You Sure ? ",
                        "",
                        MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                conn.Open();

                MyBookCompositions.xClearList(conn, mVerID);

                // After the list is cleared, both trees and the sheet are reset so nothing on
                // screen refers to the deleted rows.
                MyBookResS.xPopTVAll(TVCompPRes, mVerID, true);
                MyBookResS.xPopTVAll(TVCompCRes, mVerID, true);
                SpScComp.ActiveWorksheet.GetUsedRange().Clear();
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Switches the composition input mode. In by-length mode the D and W fields appear and the
        /// quantity label reads "Inv Of L/Hr". Otherwise they are hidden and the label reads
        /// "Quantity".
        /// </summary>
        private void rbtCompByLen_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtCompByLen.Checked)
                {
                    lblCompD.Visible = true;
                    lblCompW.Visible = true;
                    txtCompD.Visible = true;
                    txtCompW.Visible = true;

                    lblCompQOrL.Text = "Inv Of L/Hr";
                }
                else
                {
                    lblCompD.Visible = false;
                    lblCompW.Visible = false;
                    txtCompD.Visible = false;
                    txtCompW.Visible = false;

                    lblCompQOrL.Text = "Quantity";
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Creates a new composition by copying an existing one named by the user. frmInputBox
        /// returns its result through the globals GVar.Misc.Cancel and GVar.PTM.Sel.Item, not
        /// through a return value, so those globals must be read right after the modal dialog
        /// closes.
        /// </summary>
        private void btnCompCopyNewPComp_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                new frmInputBox().ShowDialog();

                if (GVar.Misc.Cancel)
                    return;

                // The name is trimmed, so an input of only spaces counts as empty and returns
                // before the connection opens.
                var fromCompName = GVar.PTM.Sel.Item.Trim();
                if (fromCompName == "")
                    return;

                conn.Open();

                MyBookCompositions.xNewByCopyCompNameClick(
                    conn, mVerID,
                    fromCompName,
                    TVCompPRes
                );
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Renumbers sequence numbers through the helper. Only the connection is passed, with no
        /// version ID, so the scope of the reorder is decided entirely by ReOrderSeqNo.
        /// </summary>
        private void btnCompSingleReorder_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                conn.Open();

                MyBookCompositions.ReOrderSeqNo(conn);
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Selects the first node in TVCompCRes whose text exactly equals the chosen search entry.
        /// The comparison is an ordinal string equality, so case and spacing must match. Only nodes
        /// at the third level (group, then type, then node) are compared. Nodes at shallower or
        /// deeper levels are never matched, and if nothing matches the tree is left unchanged.
        /// </summary>
        private void cmbCompSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var cName = cmbCompSearch.Text;

                if (cName == "") return;

                foreach (TreeNode Grp in TVCompCRes.Nodes)
                foreach (TreeNode Type in Grp.Nodes)
                foreach (TreeNode
                         node in Type.Nodes)
                    if (node.Text == cName)
                    {
                        // The tree is collapsed before selecting so branches opened by earlier
                        // searches do not stay expanded around the new match.
                        TVCompCRes.CollapseAll();
                        TVCompCRes.SelectedNode = node;
                        return;
                    }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Fills the analysis list for a composition picked in TVCompAnaRes. The list is cleared
        /// for any selection, but only level-3 nodes, which are compositions under a level-2
        /// resource node, are analysed.
        /// </summary>
        private void TVCompAnaRes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVCompAnaRes.SelectedNode == null) return;

                TLCompAna.Nodes.Clear();

                SetMResID369(TVCompAnaRes);

                if (TVCompAnaRes.SelectedNode.Level == 3)
                {
                    // Here the resource IDs come from the parent node's Name and overwrite
                    // whatever SetMResID369 set. For a parent named ABCDEFGHI, mResId6 becomes
                    // ABCDEF and mResId3 becomes ABC. A parent Name shorter than 6 characters
                    // makes Substring throw, and the handler ends in its catch.
                    mResId9 = TVCompAnaRes.SelectedNode.Parent.Name;

                    mResId6 = mResId9.Substring(0, 6);
                    mResId3 = mResId9.Substring(0, 3);
                    var cmpId = TVCompAnaRes.SelectedNode.Name;

                    var rs = new Resource();

                    // The analysis is built only when the resource is found. Otherwise the list
                    // stays empty, so indexing Nodes[0] below throws and the catch ends the
                    // handler.
                    if (MyBookResS.xGetByID(mResId9, out rs))
                        PTMFunctions.PopTLCompAnalysis(
                            MyBookCompositions.xGetList(mVerID),
                            rs,
                            cmpId,
                            TLCompAna, "MB");

                    TLCompAna.Nodes[0].Expand(false);
                }
            }

            catch
            {
            }
        }

        private void btnSSExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }

            catch
            {
            }
        }

        /// <summary>
        /// Adds the node selected in TVSSResources as a member of the entry selected in TVSSSS. The
        /// string "Resource" tells the shared MyBookSSs helpers which kind of member they are
        /// handling, and every SS handler here passes it.
        /// </summary>
        private void btnSSAdd_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                conn.Open();

                MyBookSSs.xAddMemberClick(conn, TVSSResources, TVSSSS, "Resource");
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes the selected member. The null check returns before the connection opens, so an
        /// empty selection does nothing.
        /// </summary>
        private void btnSSDel_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVSSSS.SelectedNode == null) return;

                conn.Open();

                MyBookSSs.xDeleteMember(conn, TVSSSS, "Resource");
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the selected SS member up. The true flag is the opposite of the move-down handler
        /// below.
        /// </summary>
        private void btnSSMoveUp_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVSSSS.SelectedNode == null) return;

                conn.Open();

                MyBookSSs.xUpOrDown(conn, TVSSSS, true, "Resource");
            }

            catch
            {
            }

            finally
            {
                conn.Close();

                Cursor = Cursors.Default;
            }
        }

        private void btnSSMoveDown_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVSSSS.SelectedNode == null) return;

                conn.Open();

                MyBookSSs.xUpOrDown(conn, TVSSSS, false, "Resource");
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Checks that an SS entry and a non-top-level resource node are both selected, then
        /// fetches the child ID list for the 6-character prefix of that resource node. The Level
        /// guard makes sure the top-level nodes are skipped before the 6-character prefix is taken.
        /// </summary>
        private void btnSSAddAll_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVSSSS.SelectedNode == null) return;

                if (TVSSResources.SelectedNode == null) return;

                if (TVSSResources.SelectedNode.Level < 1) return;

                var rG9List = MyBookResS.xGetChildIDList9(TVSSResources.SelectedNode.Name.Substring(0, 6));

                conn.Open();
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a new SS entry named from txtSSName. Blank or whitespace-only names return early.
        /// The text is passed untrimmed, so leading and trailing spaces become part of the stored
        /// name.
        /// </summary>
        private void btnSSAddSS_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (txtSSName.Text.Trim() == "") return;

                conn.Open();

                MyBookSSs.xAddSSNameClick(conn, TVSSSS, txtSSName.Text, "Resource");
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes a whole SS entry by name after confirmation. When a level-1 node (a member) is
        /// selected, the parent's Name is used, so choosing either the entry or one of its members
        /// deletes the same entry.
        /// </summary>
        private void btnSSDeleteSS_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVSSSS.SelectedNode == null) return;

                if (MessageBox.Show("Are You Sure , Do You Want To Delete? ",
                        "CalQuan",
                        MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                conn.Open();

                var sName = TVSSSS.SelectedNode.Name;
                if (TVSSSS.SelectedNode.Level == 1) sName = TVSSSS.SelectedNode.Parent.Name;

                MyBookSSs.xDeleteByName(conn, sName, "Resource");

                // The tree is emptied rather than reloaded, so the deleted entry disappears at
                // once and the tree stays blank until it is populated again.
                TVSSSS.Nodes.Clear();
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a unit from the name and description boxes through xAddClick3. The handler below is
        /// identical except that it calls xAddClick6.
        /// </summary>
        private void btnUnitAddGr_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                conn.Open();

                MyBookUnits.xAddClick3(conn, TVUnit, txtUnitName, txtUnitDesc);
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnUnitAdd_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                conn.Open();

                MyBookUnits.xAddClick6(conn, TVUnit, txtUnitName, txtUnitDesc);
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnUnitUpdate_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                conn.Open();

                MyBookUnits.xUpdateClick(conn, TVUnit, txtUnitName, txtUnitDesc);
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the selected unit's values into the name and description boxes so they can be
        /// edited and saved through the update handler.
        /// </summary>
        private void TVUnits_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                MyBookUnits.xPopInRev(TVUnit, txtUnitName, txtUnitDesc);
            }

            catch
            {
            }
        }

        /// <summary>
        /// Deletes the selected unit after confirmation. The selection itself is handled inside
        /// xDeleteClick.
        /// </summary>
        private void btnUnitDelete_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (MessageBox.Show("Are You Sure You Want To Delete?", "", MessageBoxButtons.YesNo) ==
                    DialogResult.No) return;

                conn.Open();

                MyBookUnits.xDeleteClick(conn, TVUnit);
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Imports units from a chosen CSV file. Unlike most handlers here, this one shows the
        /// exception message to the user. A failed read is reported with a message box, but the
        /// tree is still reloaded, so it reflects whatever the database holds after the attempt.
        /// </summary>
        private void btnUnitReadFile_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);

            try
            {
                mOpenFile.InitialDirectory = GVar.Path.Drive + "MyBook";
                mOpenFile.Filter = @"CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.OK)
                {
                    conn.Open();

                    var fName = mOpenFile.FileName;
                    Cursor = Cursors.WaitCursor;
                    if (!MyBookUnits.xReadFromFile(conn, fName)) MessageBox.Show("Error Reading File");

                    MyBookUnits.xPopTV(TVUnit);

                    conn.Close();
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Exports all units to a new file named with the same 14-digit timestamp pattern used for
        /// the composition export.
        /// </summary>
        private void btnUnitsWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                MyBookUnits.xWriteToFile(CQBClasses.GVar.Path.Drive + "MyBook\\MyBookUnits-" +
                                             DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv",
                    true);
            }

            catch
            {
            }
        }

        private void btnUnitExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }

            catch
            {
            }
        }

        private void btnNewResExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }

            catch
            {
            }
        }

        /// <summary>
        /// Loads the selected resource into the editing controls. SetMResID369 runs for every
        /// selection, including group nodes, but level-0 nodes stop before the fields are filled.
        /// </summary>
        private void TVNewRes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVNewRes.SelectedNode == null) return;

                SetMResID369(TVNewRes);

                if (TVNewRes.SelectedNode.Level == 0) return;

                MyBookResS.xPopInRev(mResId3, TVNewRes, txtNewResCode, txtNewResName, txtNewResDesc,
                    TVNewUnits, txtNewResRate, chkNewResTimeDependent, txtNewResCapacity, txtNewResClubDist,chkMTAcrossItems,
                    txtAddNewResAdvNotice);

                // Assigning Checked in code does not raise the Click event, so the handler is
                // called by hand to bring the time-dependent controls in line with the value just
                // loaded.
                chkNewTimeDependent_Click(sender, e);
            }

            catch
            {
            }
        }

        /// <summary>
        /// Shows or hides the time-dependent inputs to match the checkbox. When it is unchecked,
        /// the capacity text is reset to "8" before being hidden, so a value that is no longer
        /// shown does not carry over into an add or update. GrBox is disabled but left visible.
        /// </summary>
        private void chkNewTimeDependent_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkNewResTimeDependent.Checked)
                {
                    GrBox.Visible = true;
                    GrBox.Enabled = true;
                    txtNewResCapacity.Visible = true;
                    lblCapacity.Visible = true;
                    txtNewResClubDist.Visible = true;
                    lblClubDist.Visible = true;
                }
                else
                {
                    GrBox.Enabled = false;
                    txtNewResCapacity.Text = "8";
                    txtNewResCapacity.Visible = false;
                    lblCapacity.Visible = false;
                    txtNewResClubDist.Visible = false;
                    lblClubDist.Visible = false;
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Adds a resource under the top-level group of the current selection. Taking the first 3
        /// characters of any selected node's Name gives that group's key. xAddClick returns the new
        /// node's key, which is then used to expand the group and select the new node.
        /// </summary>
        private void btnNewResAddGrp_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVNewRes.SelectedNode == null)
                {
                    MessageBox.Show("Select Resource Group");
                    return;
                }

                var sGrp3 = TVNewRes.SelectedNode.Name.Substring(0, 3);

                conn.Open();

                var id = MyBookResS.xAddClick(conn, sGrp3, TVNewRes, txtNewResCode, txtNewResName, txtNewResDesc,
                    txtNewResRate,
                    TVNewUnits, chkNewResTimeDependent, txtNewResCapacity, txtNewResClubDist,chkMTAcrossItems,
                    txtAddNewResAdvNotice);

                TVNewRes.Nodes[sGrp3].Expand();

                TVNewRes.SelectedNode = TVNewRes.Nodes[sGrp3].Nodes[id];
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the edited fields for the selected resource. The 3-character group key is passed
        /// together with the tree.
        /// </summary>
        private void btnNewResUpdate_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVNewRes.SelectedNode == null) return;

                conn.Open();

                MyBookResS.xUpdateClick(conn, TVNewRes.SelectedNode.Name.Substring(0, 3), TVNewRes, txtNewResCode,
                    txtNewResName,
                    txtNewResDesc, txtNewResRate, TVNewUnits, chkNewResTimeDependent, txtNewResCapacity,
                    txtNewResClubDist,chkMTAcrossItems,txtAddNewResAdvNotice);
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the selected node up among its siblings. Each tree level has its own helper: level
        /// 1 uses UpOrDown6, level 2 UpOrDown9 and level 3 UpOrDown12. Top-level groups cannot be
        /// moved.
        /// </summary>
        private void btnNewResMoveUp_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVNewRes.SelectedNode == null) return;
                if (TVNewRes.SelectedNode.Level == 0) return;

                conn.Open();

                if (TVNewRes.SelectedNode.Level == 3)
                    MyBookResS.UpOrDown12(conn, TVNewRes.SelectedNode.Name.Substring(0, 3), TVNewRes, true);

                if (TVNewRes.SelectedNode.Level == 2)
                    MyBookResS.UpOrDown9(conn, TVNewRes.SelectedNode.Name.Substring(0, 3), TVNewRes, true);

                if (TVNewRes.SelectedNode.Level == 1)
                    MyBookResS.UpOrDown6(conn, TVNewRes.SelectedNode.Name.Substring(0, 3), TVNewRes, true);
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirrors the move-up handler with false for the downward direction. Level 0 is excluded
        /// in the same way.
        /// </summary>
        private void btnNewResMoveDown_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVNewRes.SelectedNode == null) return;
                if (TVNewRes.SelectedNode.Level == 0) return;

                conn.Open();

                if (TVNewRes.SelectedNode.Level == 3)
                    MyBookResS.UpOrDown12(conn, TVNewRes.SelectedNode.Name.Substring(0, 3), TVNewRes, false);

                if (TVNewRes.SelectedNode.Level == 2)
                    MyBookResS.UpOrDown9(conn, TVNewRes.SelectedNode.Name.Substring(0, 3), TVNewRes, false);

                if (TVNewRes.SelectedNode.Level == 1)
                    MyBookResS.UpOrDown6(conn, TVNewRes.SelectedNode.Name.Substring(0, 3), TVNewRes, false);
            }

            catch
            {
            }

            finally
            {
                conn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes a resource master record only after the user confirms and xCheckDependency finds
        /// no references to the selected ID. Both checks happen before the connection opens.
        /// </summary>
        private void btnNewResDelete_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVNewRes.SelectedNode == null) return;

                if (MessageBox.Show("You are deleting Resource master record. Are you sure ?", GVar.PTM.Prj.Caption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                if (Resources.xCheckDependency(TVNewRes.SelectedNode.Name))
                {
                    MessageBox.Show("This Resource has been reffered. Can not delete the Resource.",
                        GVar.PTM.Prj.Caption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                // The ID is saved before xDelete runs, because that helper works on the tree. The
                // saved value is then used to remove the same resource from every SS member list.
                var delID = TVNewRes.SelectedNode.Name;

                conn.Open();

                MyBookResS.xDelete(conn, TVNewRes);
                MyBookSSs.xDel_ByMemberID(conn, "Resource", delID);
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes every resource to a new timestamped CSV file.
        /// </summary>
        private void btnNewResWriteFileAll_Click(object sender, EventArgs e)
        {
            try
            {
                MyBookResS.xWriteAllToFile(CQBClasses.GVar.Path.Drive + "MyBook\\MyBookResources-" +
                                           DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv",
                    true);
            }

            catch
            {
            }
        }

        /// <summary>
        /// Adds a resource under a level-1 node. The first 6 characters of the selected Name give
        /// that node's key and its first 3 give the top-level key. For a selection named ABCDEFGHI,
        /// the new node is found at Nodes["ABC"].Nodes["ABCDEF"].Nodes[id].
        /// </summary>
        private void btnNewResAddRes_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVNewRes.SelectedNode == null || TVNewRes.SelectedNode.Level < 1)
                {
                    MessageBox.Show("Select Resource Group");
                    return;
                }

                var sGrp6 = TVNewRes.SelectedNode.Name.Substring(0, 6);

                conn.Open();

                var id = MyBookResS.xAddClick(conn, sGrp6, TVNewRes, txtNewResCode, txtNewResName, txtNewResDesc,
                    txtNewResRate,
                    TVNewUnits, chkNewResTimeDependent, txtNewResCapacity, txtNewResClubDist, chkMTAcrossItems, 
                    txtAddNewResAdvNotice);

                TVNewRes.Nodes[sGrp6.Substring(0, 3)].Nodes[sGrp6].Expand();
                TVNewRes.SelectedNode = TVNewRes.Nodes[sGrp6.Substring(0, 3)].Nodes[sGrp6].Nodes[id];
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a resource one level deeper, under a level-2 node, and needs a selection at level 2
        /// or below. For a selection named ABCDEFGHI, the path is
        /// Nodes["ABC"].Nodes["ABCDEF"].Nodes["ABCDEFGHI"], and the new node is then selected by
        /// its returned key.
        /// </summary>
        private void btnNewAddResBrand_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (TVNewRes.SelectedNode == null || TVNewRes.SelectedNode.Level < 2)
                {
                    MessageBox.Show("Select Resource Group");
                    return;
                }

                var sGrp9 = TVNewRes.SelectedNode.Name.Substring(0, 9);

                conn.Open();

                var id = MyBookResS.xAddClick(conn, sGrp9, TVNewRes, txtNewResCode, txtNewResName, txtNewResDesc,
                    txtNewResRate,
                    TVNewUnits, chkNewResTimeDependent, txtNewResCapacity, txtNewResClubDist, chkMTAcrossItems, 
                        txtAddNewResAdvNotice);

                TVNewRes.Nodes[sGrp9.Substring(0, 3)].Nodes[sGrp9.Substring(0, 6)].Nodes[sGrp9].Expand();
                TVNewRes.SelectedNode =
                    TVNewRes.Nodes[sGrp9.Substring(0, 3)].Nodes[sGrp9.Substring(0, 6)].Nodes[sGrp9].Nodes[id];
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets the resource IDs for the selected node, then shows that resource's alternate units
        /// and factor field.
        /// </summary>
        private void TVResAU_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SetMResID369(TVResAU);

                MyBookResS.xPopInRevAU(TVResAU, TVAltUnit, txtAUMF);
            }

            catch
            {
            }
        }

        /// <summary>
        /// Adds an alternate unit for the resource selected in TVResAU, using the unit chosen in
        /// TVAltUnit and the factor in txtAUMF.
        /// </summary>
        private void btnAUAdd_Click(object sender, EventArgs e)
        {
            var conn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;

            try
            {
                conn.Open();

                MyBookResS.xAddAU(conn, TVResAU, TVAltUnit, txtAUMF);
            }

            catch
            {
            }

            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }
    }
}
