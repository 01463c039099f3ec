/*
 * Event handlers for a form with several tabs: bill-of-quantities items, units, WBS activities,
 * and a major/minor item mapping. Almost every database action opens a fresh SqlConnection, hands
 * it and the form controls to a helper (Resources, Units, Resources.Activity or ItemMajorMinors),
 * and closes it in finally. The field mType is set by both type combo boxes and is passed to most
 * helpers, so it decides which item or activity type the item, WBS and mapping handlers work on.
 * Selections are tracked in mItemID3/6/9 and mGrpID3, and tree nodes are found again by keys built
 * from the first 3, 6 and 9 characters of an id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class frmItem : Form
    {
        /// <summary>
        /// Saves a new item from the edit fields through Resources.IAdd9Click and marks the project
        /// as changed.
        /// </summary>
        private void cmdAddItem_Click(object sender, EventArgs e)
        {
            // A new connection is made per click; Close in finally also runs when Open was never
            // reached, which SqlConnection allows.
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // Bond type is 'Q' unless the by-length button is checked, in which case it is
                // 'L'.
                char sBondType = 'Q';
                short xItemCountForCalc = 0;
                if (rbtByLength.Checked == true) sBondType = 'L';
                // A fixed duration that is not a whole number the item holds (-32768 to 32767)
                // becomes 0. It is written back to the box so the user sees the value that was
                // actually saved.
                short.TryParse(txtFixedDuration.Text, out xItemCountForCalc);
                txtFixedDuration.Text = xItemCountForCalc.ToString();
                conPlan.Open();
                Resources.IAdd9Click
                    (conPlan, TVBOQItem, txtItemCode, txtItemRefCode1, txtItemRefCode2, txtShortName,
                    txtDescription, TVItemUnit, txtQuantity, txtRate, txtRateExec, sBondType, rbtByLength,
                    txtItemWidth, txtItemDepth, txtFixedDuration, txtLayerLag, txtItemPercent, chkSumActivity, 
                    mType, txtItemCount);
                // IsDirty is set only when the helper returns without throwing.
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                // Cursor is reset here even though this handler never sets the wait cursor.
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as cmdAddItem_Click, but the fields go to Resources.IUpdate9Click to change
        /// the selected item.
        /// </summary>
        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                char sBondType = 'Q';
                short xItemCountForCalc = 0;
                if (rbtByLength.Checked == true) sBondType = 'L';
                // A fixed duration that does not parse is saved as 0 and shown as 0, as in the add
                // handler.
                short.TryParse(txtFixedDuration.Text, out xItemCountForCalc);
                txtFixedDuration.Text = xItemCountForCalc.ToString();

                conPlan.Open();
                Resources.IUpdate9Click
                    (conPlan, TVBOQItem, txtItemCode, txtItemRefCode1, txtItemRefCode2, txtShortName,
                    txtDescription, TVItemUnit, txtQuantity, txtRate, txtRateExec, sBondType, rbtByLength,
                    txtItemWidth, txtItemDepth, txtFixedDuration, txtLayerLag, txtItemPercent, chkSumActivity,
                    mType, txtItemCount);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes through Resources.xDelete9 using the tree selection and mType; unlike add and
        /// update, any exception ends the handler without a message.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                conPlan.Open();
                Resources.xDelete9( conPlan, TVBOQItem, mType);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch { }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the selected tree item up; direction is the third argument of IUpOrDown9 (true for
        /// up).
        /// </summary>
        private void cmdMoveUp_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // BeginUpdate stops redrawing while the helper changes the tree; EndUpdate in
                // finally pairs with it so painting resumes even if the move throws.
                TVBOQItem.BeginUpdate();
                conPlan.Open();
                Resources.IUpOrDown9(conPlan, TVBOQItem, true, mType);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch { }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
                TVBOQItem.EndUpdate();
            }
        }

        /// <summary>
        /// Mirror of cmdMoveUp_Click with false passed as the direction.
        /// </summary>
        private void cmdMoveDown_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                TVBOQItem.BeginUpdate();
                conPlan.Open();
                Resources.IUpOrDown9(conPlan, TVBOQItem, false, mType);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch { }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
                TVBOQItem.EndUpdate();
            }
        }

        /// <summary>
        /// Replaces all items of the current type with rows from a chosen CSV file, after the user
        /// confirms the deletion.
        /// </summary>
        private void btnReadFileRoads_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                // Cancelling the file dialog returns before the connection opens; finally still
                // runs and closes the unopened connection.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;

                string wFileName = mOpenFile.FileName;

                string xText = "";
                // Only mType "1" and "2" get a word; for any other value the prompt reads "All
                // Items ..." with an empty gap.
                if (mType == "1") xText = "Linear";
                if (mType == "2") xText = "NonLinear";
                string Text = "All " + xText + " Items Will Be Deleted , Do You Wish To Delete";
                string xID = "DeleteAll" + xText + "Items";
                frmPTMSel_Confirmation frm = new frmPTMSel_Confirmation(Text, out xID);
                frm.ShowDialog();
                frm.Dispose();
                // The load goes on only when xID matches the shared confirmation value; any other
                // value leaves the data untouched.
                if (xID != CQBClasses.GVar.PTM.Sel.Confirmation) return;

                Cursor = Cursors.WaitCursor;
                conPlan.Open();
                // The file is read into the database first and the tree is rebuilt from it after,
                // so the tree shows the imported rows.
                Resources.IReadFile (conPlan, wFileName, mType);
                Resources.IPopTV(TVBOQItem, mType, true);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Backs up the previous output files, then writes the items of the current type to file.
        /// No connection is opened here.
        /// </summary>
        private void btnWriteToFileRoads_Click(object sender, EventArgs e)
        {
            try
            {
                // The backup prefix is chosen by mType: "1" gives "221_", "2" gives "222_", "3"
                // gives "223_", and any other value gives "-".
                string xText = "-";
                if (mType == "1") xText = "221_";
                else if (mType == "2") xText = "222_";
                else if (mType == "3") xText = "223_";
                CQBClasses.BCFunctions.BackUpFiles(xText);
                Resources.IWriteToFile(mType, true);
            }
            catch { }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the width and depth inputs with their labels; the handler acts only when its own
        /// button turns on.
        /// </summary>
        private void rbtByLength_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtByLength.Checked == true)
            {
                lblLength.Visible = true;
                txtItemWidth.Visible = true;
                lblWidth.Visible = true;
                txtItemDepth.Visible = true;
            }
        }

        /// <summary>
        /// Hides the same four controls that rbtByLength_CheckedChanged shows, again only when this
        /// button turns on.
        /// </summary>
        private void rbtByQuantity_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtByQuantity.Checked == true)
            {
                lblLength.Visible = false;
                txtItemWidth.Visible = false;
                lblWidth.Visible = false;
                txtItemDepth.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the item tree for type 1, hides the item-count input and, if a node is still
        /// selected, loads it into the edit fields.
        /// </summary>
        private void SetItemType1()
        {
            try
            {
                Resources.IPopTV(TVBOQItem, mType, true);

                txtItemCount.Visible = false;
                lblItemCount.Visible = false;

                // With no selection, the update and delete buttons keep their current state and
                // the remembered ids are not touched.
                if (TVBOQItem.SelectedNode == null) return;

                cmdUpdate.Enabled = true;
                cmdDelete.Enabled = true;
                List<RadioButton> rBList = new List<RadioButton> { rbtByQuantity, rbtByLength };
                // The two radio buttons are passed as a list, quantity first and length second, so
                // the helper can check the one that matches the stored bond type.
                Resources.IPopInRev(TVBOQItem, txtItemCode, txtItemRefCode1,
                    txtItemRefCode2, txtShortName, txtDescription, TVItemUnit,
                    txtQuantity, txtRate, txtRateExec, txtAmount, rBList, txtItemWidth,
                    txtItemDepth, txtFixedDuration, txtLayerLag, txtItemPercent,
                     chkSumActivity, cmbItemType, txtItemCount);
                // The selected node's depth decides which ids are refreshed. Level 0 sets only
                // mItemID3; level 1 also sets mItemID6 from the node; level 2 takes mItemID3 from
                // the grandparent, mItemID6 from the parent and mItemID9 from the node. Ids not
                // set keep their earlier values.
                if (TVBOQItem.SelectedNode.Level == 0) mItemID3 = TVBOQItem.SelectedNode.Name;
                if (TVBOQItem.SelectedNode.Level == 1)
                {
                    mItemID3 = TVBOQItem.SelectedNode.Parent.Name;
                    mItemID6 = TVBOQItem.SelectedNode.Name;
                }
                if (TVBOQItem.SelectedNode.Level == 2)
                {
                    mItemID3 = TVBOQItem.SelectedNode.Parent.Parent.Name;
                    mItemID6 = TVBOQItem.SelectedNode.Parent.Name;
                    mItemID9 = TVBOQItem.SelectedNode.Name;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as SetItemType1 except that the item-count input and label are shown.
        /// </summary>
        private void SetItemType2()
        {
            try
            {
                Resources.IPopTV(TVBOQItem, mType, true);

                txtItemCount.Visible = true;
                lblItemCount.Visible = true;

                if (TVBOQItem.SelectedNode == null) return;

                cmdUpdate.Enabled = true;
                cmdDelete.Enabled = true;

                List<RadioButton> rBList = new List<RadioButton> { rbtByQuantity, rbtByLength };

                Resources.IPopInRev(TVBOQItem, txtItemCode, txtItemRefCode1,
                    txtItemRefCode2, txtShortName, txtDescription, TVItemUnit,
                    txtQuantity, txtRate, txtRateExec, txtAmount, rBList, txtItemWidth,
                    txtItemDepth, txtFixedDuration, txtLayerLag, txtItemPercent,
                     chkSumActivity, cmbItemType, txtItemCount);
                if (TVBOQItem.SelectedNode.Level == 0) mItemID3 = TVBOQItem.SelectedNode.Name;
                if (TVBOQItem.SelectedNode.Level == 1)
                {
                    mItemID3 = TVBOQItem.SelectedNode.Parent.Name;
                    mItemID6 = TVBOQItem.SelectedNode.Name;
                }
                if (TVBOQItem.SelectedNode.Level == 2)
                {
                    mItemID3 = TVBOQItem.SelectedNode.Parent.Parent.Name;
                    mItemID6 = TVBOQItem.SelectedNode.Parent.Name;
                    mItemID9 = TVBOQItem.SelectedNode.Name;
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads the selected node into the edit fields without rebuilding the tree, then refreshes
        /// mItemID3/6/9 by node level as in SetItemType1.
        /// </summary>
        private void TVBOQItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (TVBOQItem.SelectedNode == null) return;

                cmdUpdate.Enabled = true;
                cmdDelete.Enabled = true;

                List<RadioButton> rBList = new List<RadioButton> { rbtByQuantity, rbtByLength };

                Resources.IPopInRev(TVBOQItem, txtItemCode, txtItemRefCode1,
                    txtItemRefCode2, txtShortName, txtDescription, TVItemUnit,
                    txtQuantity, txtRate, txtRateExec, txtAmount, rBList, txtItemWidth,
                    txtItemDepth, txtFixedDuration, txtLayerLag, txtItemPercent,
                     chkSumActivity, cmbItemType, txtItemCount);
                if (TVBOQItem.SelectedNode.Level == 0) mItemID3 = TVBOQItem.SelectedNode.Name;
                if (TVBOQItem.SelectedNode.Level == 1)
                {
                    mItemID3 = TVBOQItem.SelectedNode.Parent.Name;
                    mItemID6 = TVBOQItem.SelectedNode.Name;
                }
                if (TVBOQItem.SelectedNode.Level == 2)
                {
                    mItemID3 = TVBOQItem.SelectedNode.Parent.Parent.Name;
                    mItemID6 = TVBOQItem.SelectedNode.Parent.Name;
                    mItemID9 = TVBOQItem.SelectedNode.Name;
                }
            }
            catch { }
        }

        /// <summary>
        /// Selecting a node collapses the other branches through PTMFunctions.xTVCollapseOthers.
        /// </summary>
        private void TVBOQItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                PTMFunctions.xTVCollapseOthers(TVBOQItem);
            }
            catch { }
        }

        /// <summary>
        /// Adds a "Save File" entry to the spreadsheet's context menu, wired to MyClickHandler,
        /// each time the menu is about to open.
        /// </summary>
        private void SPSHItemList_PopupMenuShowing(object sender,
            DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                var menuItem1 = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem
                    ("Save File", MyClickHandler);
                e.Menu.Items.Add(menuItem1);
            }
            catch { }
        }

        /// <summary>
        /// Saves the spreadsheet to a new timestamped .xls file in the data folder and opens it.
        /// </summary>
        public void MyClickHandler(object? sender, EventArgs e)
        {
            try
            {
                // The backup runs before the save, so the file written below is not part of this
                // backup.
                CQBClasses.BCFunctions.BackUpFiles("ItemList-");

                // The timestamp is 14 digits: year, month, day, hour, minute and second. DataFile
                // is joined with no separator, so it must already end with one.
                string f = CQBClasses.GVar.Path.DataFile + "ItemList-" +
                   DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";

                SPSHItemList.Document.SaveDocument(f);
                // UseShellExecute must be true so the file opens in the program registered for
                // .xls; without it, Process.Start would try to run the file as an executable.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(f) { UseShellExecute = true });
            }
            catch { }
        }

        /// <summary>
        /// Sets mType from the combo's key and switches the item tab to that type.
        /// </summary>
        private void cmbItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbItemType.SelectedItem != null)
                {
                    // The cast assumes the combo holds KeyValuePair<string, string> items;
                    // anything else throws and the handler stops silently.
                    var selectedValue = (KeyValuePair<string, string>)cmbItemType.SelectedItem;
                    mType = selectedValue.Key;
                }

                // If nothing is selected, mType keeps its earlier value and the matching setup
                // still runs; values other than "1", "2" or "3" do nothing here.
                if (mType == "1") SetItemType1();
                else if (mType == "2") SetItemType2();
                else if (mType == "3") SetItemType3();
            }
            catch { }
        }

        /// <summary>
        /// Replaces every unit with rows from a chosen CSV file after confirmation, then rebuilds
        /// the unit tree.
        /// </summary>
        private void btnUnitReadFromFile_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;

                string xFileName = mOpenFile.FileName;
                // The wait cursor is set before the confirmation dialog, so it shows while that
                // dialog is open; finally restores it on every exit path.
                Cursor = Cursors.WaitCursor;
                string Text = "All Units Will Be Deleted , Do You Wish To Delete";
                string xID = "DeleteAllUnits";
                frmPTMSel_Confirmation frm = new frmPTMSel_Confirmation(Text, out xID);
                frm.ShowDialog();
                frm.Dispose();
                if (xID != CQBClasses.GVar.PTM.Sel.Confirmation) return;
                conPlan.Open();
                Units.xReadFromFile(conPlan, xFileName);
                Units.xPopTV(TVUnitUnit);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Backs up files with the "202_" prefix, then writes the units out through
        /// Units.xWriteToFile.
        /// </summary>
        private void btnUnitWriteToFile_Click(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("202_");
                Units.xWriteToFile(true);
            }
            catch { }
        }

        /// <summary>
        /// Adds a unit from the name and description boxes through Units.xAddClick3.
        /// </summary>
        private void cmdUnitAdd_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                conPlan.Open();
                Units.xAddClick3(conPlan, TVUnitUnit, txtUnitName, txtUnitDesc);
            }
            catch { }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves changes to the selected unit from the name and description boxes.
        /// </summary>
        private void btnUnitUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                conPlan.Open();
                Units.xUpdateClick(conPlan, TVUnitUnit, txtUnitName, txtUnitDesc);
            }
            catch { }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the selected unit only when a node is selected and the user answers Yes; either
        /// early return still passes through finally.
        /// </summary>
        private void btnUnitDelete_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVUnitUnit.SelectedNode == null) return;
                if (MessageBox.Show("Do You Want To Delete Selected Unit Master ?",
                    "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                conPlan.Open();
                Units.xDeleteClick(conPlan, TVUnitUnit);
            }
            catch { }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnUnitExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Adds a unit like cmdUnitAdd_Click but through Units.xAddClick6.
        /// </summary>
        private void btnUnitAdd_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                conPlan.Open();
                Units.xAddClick6(conPlan, TVUnitUnit, txtUnitName, txtUnitDesc);
            }
            catch { }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the default units into the database and rebuilds the unit tree.
        /// </summary>
        private void btnUnitFromMB_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                conPlan.Open();
                Units.xLoadDefault(true, conPlan);

                Units.xPopTV(TVUnitUnit);
            }
            catch { }
            // Close sits after the catch, not in a finally, and still runs when an exception was
            // swallowed. The cursor is never changed here.
            conPlan.Close();
        }

        /// <summary>
        /// Fills the unit tree and sets the form caption to project caption, version and project
        /// name, separated by colons.
        /// </summary>
        private void PopTabUnit()
        {
            try
            {
                Units.xPopTV(TVUnitUnit);
                this.Text = CQBClasses.GVar.PTM.Prj.Caption + ":" + CQBClasses.GVar.Version
                    + ":" + CQBClasses.GVar.PTM.Prj.Name;

            }
            catch { }
        }

        /// <summary>
        /// Copies the double-clicked unit's values into the name and description boxes.
        /// </summary>
        private void TVUnitUnit_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                Units.xPopInRev(TVUnitUnit, txtUnitName, txtUnitDesc);
            }
            catch { }
        }

        /// <summary>
        /// Only level-3 nodes are activities. Selecting any other level leaves the activity fields
        /// as they were.
        /// </summary>
        private void TVWBSItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVWBSItems.SelectedNode == null || TVWBSItems.SelectedNode.Level != 3) return;
                // Name and description are cleared first so a value from the previous activity
                // does not stay on screen if the helper leaves them unset.
                txtWBSName.Text = ""; txtWBSDesc.Text = "";
                Resources.Activity.PopInRev(TVWBSItems.SelectedNode.Name, txtWBSName, txtWBSCode, txtWBSDesc, TVActivityUnit,
                    txtWBSQty, txtWBSRate, txtWBSAmt);
            }
            catch { }
        }

        /// <summary>
        /// Moves the selected activity up within the tree for the current mType;
        /// BeginUpdate/EndUpdate bracket the change as in cmdMoveUp_Click.
        /// </summary>
        private void btnWBSUp_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                TVWBSItems.BeginUpdate();
                conPlan.Open();
                Resources.Activity.MoveUpOrDown12(conPlan, TVWBSItems, mType, true);
            }
            catch { }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
                TVWBSItems.EndUpdate();
            }
        }

        /// <summary>
        /// Same as btnWBSUp_Click with false passed as the direction.
        /// </summary>
        private void btnWBSDown_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                TVWBSItems.BeginUpdate();
                conPlan.Open();
                Resources.Activity.MoveUpOrDown12(conPlan, TVWBSItems, mType, false);
            }
            catch { }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
                TVWBSItems.EndUpdate();
            }
        }

        /// <summary>
        /// Adds an activity under the selected item node, which must be at level 2 or deeper, then
        /// rebuilds the tree and selects the new activity.
        /// </summary>
        private void btnWBSAdd_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (TVWBSItems.SelectedNode == null || TVWBSItems.SelectedNode.Level < 2)
                { MessageBox.Show("Select Item"); return; }
                conPlan.Open();

                string xItemID = Resources.Activity.xAddClick
                       (conPlan, TVWBSItems, txtWBSCode, txtWBSName, txtWBSDesc
                       , TVActivityUnit, txtWBSQty, txtWBSRate, txtWBSAmt);
                // "-9999" is the helper's signal that nothing was added; the tree is then left as
                // it is.
                if (xItemID == "-9999") return;
                // Rebuilding replaces every node, so the new activity has to be found again by
                // key. An id "ABCDEFGHIJKL" gives parent keys "ABC", "ABCDEF" and "ABCDEFGHI". An
                // id shorter than nine characters, or a missing key, throws and is swallowed.
                Resources.Activity.xPopTV12(TVWBSItems, mType, true);

                TVWBSItems.Nodes[xItemID[..3]].Nodes[xItemID[..6]]
                    .Nodes[xItemID[..9]].Expand();

                TVWBSItems.SelectedNode =
                    TVWBSItems.Nodes[xItemID[..3]].Nodes[xItemID[..6]]
                    .Nodes[xItemID[..9]].Nodes[xItemID];
            }
            catch
            {
            }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Updates the selected activity (level 3 only), rebuilds the tree and reselects the same
        /// activity.
        /// </summary>
        private void btnWBSUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (TVWBSItems.SelectedNode == null || TVWBSItems.SelectedNode.Level != 3)
                { MessageBox.Show("Select The Activity"); return; }

                // The id is read before xPopTV12 rebuilds the tree, because the selected node does
                // not survive the rebuild.
                string xItemID = TVWBSItems.SelectedNode.Name;
                conPlan.Open();
                Resources.Activity.UpdateClick
                    (conPlan, TVWBSItems, txtWBSName, txtWBSCode, txtWBSDesc
                    , TVActivityUnit, txtWBSQty, txtWBSRate, txtWBSAmt);
                Resources.Activity.xPopTV12(TVWBSItems, mType, true);

                TVWBSItems.Nodes[xItemID[..3]].Nodes[xItemID[..6]]
                    .Nodes[xItemID[..9]].Expand();

                TVWBSItems.SelectedNode =
                    TVWBSItems.Nodes[xItemID[..3]].Nodes[xItemID[..6]]
                    .Nodes[xItemID[..9]].Nodes[xItemID];
            }
            catch
            {
            }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the selected activity through Resources.Activity.Delete12; failures end without
        /// a message.
        /// </summary>
        private void btnWBSDelete_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                conPlan.Open();
                Resources.Activity.Delete12(conPlan, TVWBSItems, mType);
            }
            catch { }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnWBSExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Sets mType from the activity combo and rebuilds the WBS tree. This is the same field the
        /// item tab uses, so it also changes the type the item handlers work on.
        /// </summary>
        private void cmbActivityType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbActivityType.SelectedItem != null)
                {
                    var selectedValue = (KeyValuePair<string, string>)cmbActivityType.SelectedItem;
                    mType = selectedValue.Key;
                }
                Resources.Activity.xPopTV12(TVWBSItems, mType, true);
            }
            catch { }
        }

        /// <summary>
        /// Fills the major-group tree, then the major and minor item trees for the group currently
        /// held in mGrpID3.
        /// </summary>
        private void xPopTVMappingMain()
        {
            try
            {
                ItemMajorMinors.PopTV(TVMajor, mType);
                ItemMajorMinors.PopTVForMajorMinor(mGrpID3, TVMajorMajorItem, mType, false);
                ItemMajorMinors.PopTVForMajorMinor(mGrpID3, TVMajorMinorItem, mType, false);
            }
            catch { }
        }

        /// <summary>
        /// Creates a group from the trimmed name, rebuilds the group tree and selects the new group
        /// by the id AddGrp returned.
        /// </summary>
        private void btMajornGrp_Click(object sender, EventArgs e)
        {
            SqlConnection conPlan = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                conPlan.Open();

                string xGrpID = ItemMajorMinors.AddGrp(conPlan, txtMajorNewGrpName.Text.Trim());
                ItemMajorMinors.PopTV(TVMajor, mType);
                TVMajor.SelectedNode = TVMajor.Nodes[xGrpID];
            }
            catch
            {
            }
            finally
            {
                conPlan.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Finds the group from the selected node's depth, rebuilds both item trees for that group,
        /// then marks the chosen major item or major/minor pair.
        /// </summary>
        private void TVMajor_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVMajor.SelectedNode == null) return;

                // Level 0 is the group itself, level 1 a major item under it, and level 2 a minor
                // item under a major item; in each case mGrpID3 ends up as the group node's name.
                if (TVMajor.SelectedNode.Level == 0) mGrpID3 = TVMajor.SelectedNode.Name;
                if (TVMajor.SelectedNode.Level == 1)
                    mGrpID3 = TVMajor.SelectedNode.Parent.Name;
                if (TVMajor.SelectedNode.Level == 2)
                    mGrpID3 = TVMajor.SelectedNode.Parent.Parent.Name;

                // The item trees are rebuilt before PopByMajor or PopByMinor run, so the
                // selections and checks below are made on the fresh nodes.
                ItemMajorMinors.PopTVForMajorMinor(mGrpID3, TVMajorMajorItem, mType, false);
                ItemMajorMinors.PopTVForMajorMinor(mGrpID3, TVMajorMinorItem, mType, false);
                if (TVMajor.SelectedNode.Level == 0) TVMajor.Nodes[mGrpID3].Expand();
                if (TVMajor.SelectedNode.Level == 1)
                {
                    mGrpID3 = TVMajor.SelectedNode.Parent.Name;
                    TVMajor.Nodes[mGrpID3].Expand();
                    PopByMajor(TVMajor.SelectedNode);
                }
                if (TVMajor.SelectedNode.Level == 2)
                {
                    PopByMinor(TVMajor.SelectedNode.Parent, TVMajor.SelectedNode);
                }
            }
            catch { }
        }

        /// <summary>
        /// Selects the given major item in the major-item tree and checks every one of its mapped
        /// minor items in the minor-item tree, expanding their parents.
        /// </summary>
        private void PopByMajor(TreeNode xMajorItemNode)
        {
            try
            {
                string xMajorItemID = xMajorItemNode.Name;
                // The item is reached by keys built from its id: the first 3 characters, then the
                // first 6, then the full id.
                TVMajorMajorItem.SelectedNode = TVMajorMajorItem.Nodes
                    [xMajorItemID[..3]].Nodes[xMajorItemID[..6]].Nodes[xMajorItemID];

                foreach (TreeNode xChildNode in xMajorItemNode.Nodes)
                {
                    string xMinorItemID = xChildNode.Name;
                    var xItem3Node = TVMajorMinorItem.Nodes[xMinorItemID[..3]];
                    xItem3Node.Expand();
                    var xItem6Node = xItem3Node.Nodes[xMinorItemID[..6]];
                    xItem6Node.Expand();

                    // A key that is missing returns null from the collection indexer; the next
                    // access then throws, and the remaining children are left unchecked.
                    xItem6Node.Nodes[xMinorItemID].Checked = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Does what PopByMajor does, also selects the given minor item, and shows that pair's
        /// lead/lag value.
        /// </summary>
        private void PopByMinor(TreeNode xMajorItemNode, TreeNode xMinorItemNode)
        {
            try
            {
                string xMajorItemID = xMajorItemNode.Name;
                string xMinorItemID = xMinorItemNode.Name;

                TVMajorMajorItem.SelectedNode = TVMajorMajorItem.Nodes
                    [xMajorItemID[..3]].Nodes[xMajorItemID[..6]].Nodes[xMajorItemID];

                TVMajorMinorItem.SelectedNode = TVMajorMinorItem.Nodes
                    [xMinorItemID[..3]].Nodes[xMinorItemID[..6]].Nodes[xMinorItemID];

                foreach (TreeNode xChildNode in xMajorItemNode.Nodes)
                {
                    string xItemID = xChildNode.Name;
                    var xItem3Node = TVMajorMinorItem.Nodes[xItemID[..3]];
                    xItem3Node.Expand();
                    var xItem6Node = xItem3Node.Nodes[xItemID[..6]];
                    xItem6Node.Expand();

                    xItem6Node.Nodes[xItemID].Checked = true;
                }

                // The mapping record is looked up by group and major item id, then matched on the
                // minor id. If there is no match, the lead/lag box keeps its old text.
                CQBClasses.ItemMajorMinor xMapMinorNode = ItemMajorMinors
                    .xGetListMinorByMajorItemID(mGrpID3, xMajorItemID).Find(p => p.xItemIDMinor == xMinorItemID);
                if (xMapMinorNode != null)
                {
                    txtMajorLeadLag.Text = xMapMinorNode.xLeadLag.ToString();
                }
            }
            catch { }
        }
    }
}
