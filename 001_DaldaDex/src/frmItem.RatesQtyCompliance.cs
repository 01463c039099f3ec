/*
 * Wires the item form's controls for major-minor mapping, item rates, design quantities, item-type
 * combos and compliance editing to static helper classes. Each database action creates its own
 * SqlConnection from GVar.ConnString.CQPrj and opens it once the selection checks and prompts
 * pass. It passes the connection along with tree views, text boxes or a DevExpress spreadsheet
 * document, then closes it in finally and restores the cursor. The form fields mType, mGrpID3 and
 * mItemID3/6/9 carry the chosen type code, the active major group and the selected item's IDs
 * between handlers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using CQBClasses;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.Utils.Menu;

namespace DaldaDex
{
    public partial class frmItem : Form
    {

        #region Major*Minor
        /// <summary>
        /// Adds a mapping under the TVMajor group using the selected entries of the major and minor
        /// item trees and the lead/lag box. Both TVMajor and TVMajorMajorItem need a selection. The
        /// return skips Open, but finally still calls Close, which does nothing on an unopened
        /// connection.
        /// </summary>
        private void btnMajorAdd_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVMajor.SelectedNode == null || TVMajorMajorItem.SelectedNode == null) { return; }
                PrjConnection.Open();
                string xNewID = ItemMajorMinors.xMap(PrjConnection, TVMajor, TVMajorMajorItem, TVMajorMinorItem, txtMajorLeadLag, mType);
                // xMap signals "nothing added" with an empty string; the tree is then not rebuilt.
                if (xNewID == "") { return; }
                // PopTV redraws TVMajor, so the new node is looked up by key: the group node named
                // mGrpID3 is expanded, then its child keyed xNewID is selected and expanded.
                ItemMajorMinors.PopTV(TVMajor, mType);
                TVMajor.Nodes[mGrpID3].Expand();
                TVMajor.SelectedNode = TVMajor.Nodes[mGrpID3].Nodes[xNewID];
                TVMajor.SelectedNode.Expand();
            }
            catch (System.Exception ex)
            {

                // Errors from the mapping call reach the user as a message box with the exception
                // text.
                MessageBox.Show(ex.Message);

            }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Removes the selected mapping, then reloads both candidate trees for group mGrpID3 with
        /// false as the last argument, the reverse of the true used by btnShowUnMapped_Click.
        /// </summary>
        private void btnMajorDelete_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                PrjConnection.Open();
                ItemMajorMinors.xDeleteSelected(PrjConnection, TVMajor, mType);
                ItemMajorMinors.PopTVForMajorMinor(mGrpID3, TVMajorMajorItem, mType, false);
                ItemMajorMinors.PopTVForMajorMinor(mGrpID3, TVMajorMinorItem, mType, false);
            }
            catch
            {

            }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Removes the selected group after the user answers Yes. Answering No returns before Open.
        /// The candidate trees and TVMajor are all passed to xDeleteGrp with the connection.
        /// </summary>
        private void btnMajorDeleteGroup_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVMajor.SelectedNode == null) { return; }
                if (MessageBox.Show("Selected Group Will Be Deleted , Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }
                PrjConnection.Open();
                ItemMajorMinors.xDeleteGrp(PrjConnection, TVMajorMajorItem, TVMajorMinorItem, TVMajor, mType);
            }
            catch
            {

            }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
            }


        }
        /// <summary>
        /// Wipes all major-minor mappings. The confirmation form's constructor writes strID through
        /// out, and the handler continues only when that value equals GVar.PTM.Sel.Confirmation.
        /// The wait cursor appears only after this check passes.
        /// </summary>
        private void btnMajorDeleteAll_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                string xCaption = "All  Major-Minor Will Be Deleted , Do You Wish To Delete", strID = "DeleteAll";
                frmPTMSel_Confirmation frmP = new frmPTMSel_Confirmation(xCaption, out strID);
                frmP.ShowDialog();
                frmP.Dispose();
                if (strID != GVar.PTM.Sel.Confirmation) { return; }
                this.Cursor = Cursors.WaitCursor;
                // TVMajor is cleared first, xDeleteAll removes the rows, and xPopTVMappingMain
                // rebuilds the mapping view afterwards.
                TVMajor.Nodes.Clear();
                PrjConnection.Open();
                ItemMajorMinors.xDeleteAll(PrjConnection);
                xPopTVMappingMain();

            }
            catch
            {

            }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Stores the lead/lag text for the mapping chosen across the three trees. Unlike the other
        /// delete and move handlers, a failure here shows its message.
        /// </summary>
        private void btnMajorUpdate_Click(object sender, EventArgs e)
        {

            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                PrjConnection.Open();
                ItemMajorMinors.xUpDateLeadLag(PrjConnection, TVMajor, TVMajorMajorItem, TVMajorMinorItem, txtMajorLeadLag);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
            }


        }
        /// <summary>
        /// Shifts the selected mapping up by one. ReOrder on group mGrpID3 runs first, then
        /// xMoveUpDown with false for up. The tree repaint is held between BeginUpdate and
        /// EndUpdate; the latter sits in finally, so it runs even when an exception is thrown.
        /// </summary>
        private void btnMajorMoveUp_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                TVMajor.BeginUpdate();
                PrjConnection.Open();
                ItemMajorMinors.ReOrder(PrjConnection, mGrpID3);
                ItemMajorMinors.xMoveUpDown(PrjConnection, TVMajor, false, mType);
            }
            catch
            {

            }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
                TVMajor.EndUpdate();
            }

        }
        /// <summary>
        /// Mirror of the move-up handler; true tells xMoveUpDown to move down.
        /// </summary>
        private void btnMajorMoveDown_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                TVMajor.BeginUpdate();
                PrjConnection.Open();
                ItemMajorMinors.ReOrder(PrjConnection, mGrpID3);
                ItemMajorMinors.xMoveUpDown(PrjConnection, TVMajor, true, mType);
            }
            catch
            {

            }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
                TVMajor.EndUpdate();
            }
        }
        /// <summary>
        /// Closes the form without saving anything.
        /// </summary>
        private void btnMajorExit_Click(object sender, EventArgs e)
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
        /// Reloads TVMajorMinorItem for group mGrpID3 with true as the last argument; this requires
        /// a group selected in TVMajor.
        /// </summary>
        private void btnShowUnMapped_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVMajor.SelectedNode == null)
                {
                    return;
                }
                ItemMajorMinors.PopTVForMajorMinor(mGrpID3, TVMajorMinorItem, mType, true);



            }
            catch
            {
            }
        }
        /// <summary>
        /// Hands group mGrpID3 to Tasks.xUpdateMajorMinor without opening a connection here;
        /// exceptions are swallowed.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                Tasks.xUpdateMajorMinor(mGrpID3);

            }
            catch
            { }

        }
        /// <summary>
        /// Casts the selected combo item back to the KeyValuePair that popTypes stored and keeps
        /// its Key as mType. If nothing is selected, the old code stays, but xPopTVMappingMain
        /// still rebuilds the view.
        /// </summary>
        private void cmbMajMinType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbMajMinType.SelectedItem != null)
                {
                    mType = ((KeyValuePair<string, string>)cmbMajMinType.SelectedItem).Key.ToString();
                }
                xPopTVMappingMain();
            }
            catch
            { }
        }
        #endregion
        #region Rates
        /// <summary>
        /// Chooses what TVRates lists from the TVRateOptions node name. "101" lists phases, with an
        /// empty string as the second xPopTV argument. "201" lists months from
        /// DaldaDex.CalenderDays, and "301" lists processors from DaldaDex.Processors. The label
        /// text follows the choice, and xPopCheckTV runs afterwards with the same name, whatever it
        /// is.
        /// </summary>
        private void TVRateOptions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVRateOptions.SelectedNode == null)
                {
                    return;
                }
                string xTableType = TVRateOptions.SelectedNode.Name;
                if (xTableType == "101")
                {
                    lblRates.Text = "Phases";
                    Phases.xPopTV(TVRates, "");
                }
                else if (xTableType == "201")
                {
                    lblRates.Text = "Months";
                    DaldaDex.CalenderDays.xPopMonthsTV(TVRates);
                }
                else if (xTableType == "301")
                {
                    lblRates.Text = "Resource Processors";
                    DaldaDex.Processors.xPopTV(TVRates);

                }
                ItemRates.xPopCheckTV(TVRates, xTableType);

            }
            catch
            {


            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// On every check change, routes TVRates, the SPSCRates document and mType to PopWSByPhase,
        /// PopWSByMonth or PopWSByProcessor according to the option node. Unknown names do nothing.
        /// </summary>
        private void TVRates_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVRateOptions.SelectedNode == null)
                {
                    return;
                }
                if (TVRateOptions.SelectedNode.Name == "101")
                {

                    ItemRates.PopWSByPhase(TVRates, SPSCRates.Document, mType);

                }

                else if (TVRateOptions.SelectedNode.Name == "201")
                {

                    ItemRates.PopWSByMonth(TVRates, SPSCRates.Document, mType);

                }
                else if (TVRateOptions.SelectedNode.Name == "301")
                {

                    ItemRates.PopWSByProcessor(TVRates, SPSCRates.Document, mType);


                }
            }
            catch
            { }
        }
        /// <summary>
        /// Performs the same routing as the check handler. It reads neither argument, so it can be
        /// called with placeholder arguments from cmbRatesType_SelectedIndexChanged.
        /// </summary>
        private void TVRates_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVRateOptions.SelectedNode == null)
                {
                    return;
                }
                if (TVRateOptions.SelectedNode.Name == "101")
                {
                    ItemRates.PopWSByPhase(TVRates, SPSCRates.Document, mType);

                }
                else if (TVRateOptions.SelectedNode.Name == "201")
                {
                    ItemRates.PopWSByMonth(TVRates, SPSCRates.Document, mType);

                }
                else if (TVRateOptions.SelectedNode.Name == "301")
                {
                    ItemRates.PopWSByProcessor(TVRates, SPSCRates.Document, mType);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Writes the rates sheet back through xSaveForPhase, xSaveForMonth or xSaveForProcessor.
        /// Open happens before the type test, so an unmatched name still opens and then closes the
        /// connection. Exceptions are shown to the user.
        /// </summary>
        private void btnRatesSave_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVRateOptions.SelectedNode == null)
                {
                    return;
                }
                string xTableType = TVRateOptions.SelectedNode.Name;
                PrjConnection.Open();
                if (xTableType == "101")
                {
                    ItemRates.xSaveForPhase(PrjConnection, SPSCRates.Document);
                }
                else if (xTableType == "201")
                {
                    ItemRates.xSaveForMonth(PrjConnection, SPSCRates.Document);
                }
                else if (xTableType == "301")
                {
                    ItemRates.xSaveForProcessor(PrjConnection, SPSCRates.Document);
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnRateDefault_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVRates.SelectedNode == null)
                {
                    return;
                }
                if (TVRates.SelectedNode.Level == 0)
                {
                    return;
                }
                string xTableType = TVRates.SelectedNode.Name;


            }
            catch
            { }
        }
        private void btnCalculateRes_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVRates.SelectedNode == null)
                {
                    return;
                }
                if (TVRates.SelectedNode.Level == 0)
                {
                    return;
                }
                string xTableType = TVRates.SelectedNode.Name;


            }
            catch
            { }
        }
        /// <summary>
        /// Exports rates to a CSV in GVar.Path.DataFile, appended directly with no separator
        /// inserted. Ext is the local time formatted yyyyMMddHHmmss, always 14 digits, so "301"
        /// produces ItemRateByProcessor- plus those digits plus .csv.
        /// </summary>
        private void btnRateWrite_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVRateOptions.SelectedNode == null)
                {
                    return;
                }
                string xTableType = TVRateOptions.SelectedNode.Name;
                string mFName = GVar.Path.DataFile;
                string Ext = DateTime.Now.ToString("yyyyMMddHHmmss");
                if (xTableType == "101")
                {
                    ItemRates.WritetoFilePhase(mFName + "ItemRateByPhase-" + Ext + ".csv", true);
                }
                else if (xTableType == "201")
                {
                    ItemRates.WritetoFileMonth(mFName + "ItemRateByMonth-" + Ext + ".csv", true);
                }
                else if (xTableType == "301")
                {
                    ItemRates.WritetoFileProcessor(mFName + "ItemRateByProcessor-" + Ext + ".csv", true);
                }
            }
            catch
            {
            }
        }
        #endregion
        #region Design Qty
        /// <summary>
        /// Changing the rates type stores the new code in mType and repaints the rates sheet by
        /// invoking TVRates_AfterSelect with a null sender and an empty TreeNode, because that
        /// handler only reads TVRateOptions.
        /// </summary>
        private void cmbRatesType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbRatesType.SelectedItem != null)
                {
                    mType = ((KeyValuePair<string, string>)cmbRatesType.SelectedItem).Key.ToString();

                }
                TVRates_AfterSelect(null, new TreeViewEventArgs(new TreeNode()));

            }
            catch
            {

            }
        }
        /// <summary>
        /// Saves one row of the design-quantity sheet: the row of the active cell, with the
        /// resource ID in column A (index 0) and the quantity in column F (index 5).
        /// </summary>
        private void btnDesQtySave_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {

                Worksheet xWS = SpShDesQty.ActiveWorksheet;
                int xR = SpShDesQty.ActiveCell.RowIndex;
                Row xRow = xWS.Rows[xR];
                double xQty = 0;
                // When the cell text is not a number, TryParse gives 0, so text such as "none"
                // saves a quantity of 0, while "25" saves 25.
                double.TryParse(xRow[5].Value.ToString(), out xQty);
                CQBClasses.Resource xRS = Resources.xGetByID(xRow[0].Value.ToString());
                // xQuantityE is set on the Resource found by xGetByID. IUpLoadSingle writes just
                // that resource, and the full sheet is redrawn for mType.
                xRS.xQuantityE = xQty;

                PrjConnection.Open();
                Resources.IUpLoadSingle(PrjConnection, xRS);
                Resources.IPopWBDesQty(SpShDesQty.Document, mType);
            }
            catch
            { }
            finally
            {
                PrjConnection.Close();
            }
        }
        /// <summary>
        /// Calls IReSetEQuant with "1" only when mType is "1". Every other type, including "3" and
        /// "9", sends "2". Then the item-list sheet and the design-quantity sheet are both redrawn.
        /// </summary>
        private void btnDesQtyLoadEQty_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                PrjConnection.Open();
                this.Cursor = Cursors.WaitCursor;
                if (mType == "1")
                {
                    Resources.IReSetEQuant(PrjConnection, "1");
                }
                else
                {
                    Resources.IReSetEQuant(PrjConnection, "2");
                }
                Resources.IPopWB(SPSHItemList.Document, mType);
                Resources.IPopWBDesQty(SpShDesQty.Document, mType);
            }
            catch { }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// BackUpFiles receives the same ItemsDesQty- prefix that the new file name starts with,
        /// and is called before IWriteToFileItemDesQty writes the file.
        /// </summary>
        private void btnDesQtyWrite_Click(object sender, EventArgs e)
        {
            try
            {
                string xFName = GVar.Path.DataFile + "ItemsDesQty-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                BCFunctions.BackUpFiles("ItemsDesQty-");
                Resources.IWriteToFileItemDesQty(xFName);
                // With UseShellExecute set to true, the shell opens the CSV in the program
                // registered for that file type.
                System.Diagnostics.Process.Start(new ProcessStartInfo(xFName) { UseShellExecute = true });
            }
            catch
            { }
        }
        /// <summary>
        /// Reads design quantities from a CSV chosen in mOpenFile, starting in GVar.Path.DataFile.
        /// IsDirty is set before the dialog appears, so cancelling still leaves the flag true.
        /// </summary>
        private void btnDesQtyRead_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                GVar.Misc.IsDirty = true;
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }
                string FName = mOpenFile.FileName;
                this.Cursor = Cursors.WaitCursor;
                // If the chosen path does not exist, its name is shown and the handler returns
                // before opening the connection.
                if (File.Exists(FName) == false) { MessageBox.Show("File Not Found : " + FName); return; }
                PrjConnection.Open();
                Resources.IReadFileItemDesQty(PrjConnection, FName);
                Resources.IPopWBDesQty(SpShDesQty.Document, mType);

            }
            catch { }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Calls IUpdate_Assign_BoqTodes, then Resources.DownLoad, and only after both redraws the
        /// design-quantity sheet.
        /// </summary>
        private void btnDesQtyAssignBOQ_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                PrjConnection.Open();
                Resources.IUpdate_Assign_BoqTodes(PrjConnection);
                Resources.DownLoad(PrjConnection);
                Resources.IPopWBDesQty(SpShDesQty.Document, mType);
            }
            catch { }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Each time the spreadsheet's context menu is shown, a "Save File" item bound to
        /// SpShDesQtyClickHandler is added to it.
        /// </summary>
        private void SpShDesQty_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem miheader = new SpreadsheetMenuItem("Save File", SpShDesQtyClickHandler);
                e.Menu.Items.Add(miheader);
            }
            catch { }
        }
        /// <summary>
        /// Calls BCFunctions.BackUpFiles with the Item-Design-Quantity- prefix, saves the workbook
        /// as Item-Design-Quantity immediately followed by the timestamp and .xls, and opens the
        /// saved file through the shell.
        /// </summary>
        public void SpShDesQtyClickHandler(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("Item-Design-Quantity-");
                string xFName = GVar.Path.DataFile + "Item-Design-Quantity" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShDesQty.Document.SaveDocument(xFName);
                System.Diagnostics.Process.Start(new ProcessStartInfo(xFName) { UseShellExecute = true });

            }
            catch { }
        }
        /// <summary>
        /// The design-quantity sheet is redrawn whenever the type combo changes, using the newly
        /// chosen mType.
        /// </summary>
        private void cmbDesQtyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbDesQtyType.SelectedItem != null)
                {
                    mType = ((KeyValuePair<string, string>)cmbDesQtyType.SelectedItem).Key.ToString();
                }
                Resources.IPopWBDesQty(SpShDesQty.Document, mType);
            }
            catch
            { }
        }
        #endregion

        #region Set
        /// <summary>
        /// Reloads TVBOQItem for mType and shows the item-count box and its label. When a node is
        /// selected, it enables the update and delete buttons and copies the item's values into the
        /// edit controls with IPopInRev. The quantity/length radio buttons are passed as a two-item
        /// list in that order.
        /// </summary>
        private void SetItemType3()
        {
            try
            {
                Resources.IPopTV(TVBOQItem, mType, true);
                txtItemCount.Visible = true;
                lblItemCount.Visible = true;
                if (TVBOQItem.SelectedNode == null)
                {
                    return;
                }
                cmdUpdate.Enabled = true;
                cmdDelete.Enabled = true;

                List<RadioButton> xLst = new List<RadioButton>() { rbtByQuantity, rbtByLength };
                Resources.IPopInRev(TVBOQItem, txtItemCode, txtItemRefCode1, txtItemRefCode2, txtShortName, txtDescription, TVItemUnit, txtQuantity, txtRate, txtRateExec, txtAmount,
                   xLst, txtItemWidth, txtItemDepth, txtFixedDuration, txtLayerLag, txtItemPercent, chkSumActivity, cmbItemType, txtItemCount);


                // The depth of the selected node decides which IDs are refreshed: one at level 0,
                // two at level 1 and three at level 2. IDs not refreshed keep whatever they held
                // before, and nodes below level 2 change none.
                if (TVBOQItem.SelectedNode.Level == 0)
                {
                    mItemID3 = TVBOQItem.SelectedNode.Name; // ID3
                }
                if (TVBOQItem.SelectedNode.Level == 1)
                {
                    mItemID3 = TVBOQItem.SelectedNode.Parent.Name; // ID3
                    mItemID6 = TVBOQItem.SelectedNode.Name; // ID6
                }
                if (TVBOQItem.SelectedNode.Level == 2)
                {
                    mItemID3 = TVBOQItem.SelectedNode.Parent.Parent.Name; // ID3
                    mItemID6 = TVBOQItem.SelectedNode.Parent.Name; // ID6
                    mItemID9 = TVBOQItem.SelectedNode.Name; // ID9
                }

            }
            catch
            { }

        }
        #endregion
        #region Item Type
        /// <summary>
        /// Because DisplayMember is "Value" and ValueMember is "Key", the combo shows names but
        /// holds whole KeyValuePair items, which the type handlers cast back. Items are cleared
        /// before refilling, so calling this again does not duplicate entries.
        /// </summary>
        public static void popTypes(ComboBox cmb, bool IDC = false)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.Items.Clear();
                List<KeyValuePair<string, string>> lst = xLoadDefaults(IDC);
                for (int i = 0; i < lst.Count; i++)
                {
                    cmb.Items.Add(lst[i]);

                }
            }
            catch
            {


            }
        }
        /// <summary>
        /// Always gives the three codes "1", "2" and "3" in order; "9" is appended only when IDC is
        /// true. Each call builds a new list.
        /// </summary>
        public static List<KeyValuePair<string, string>> xLoadDefaults(bool IDC)
        {
            try
            {
                List<KeyValuePair<string, string>> xLstTypes = new List<KeyValuePair<string, string>>();
                xLstTypes.Add(new KeyValuePair<string, string>("1", "Linear"));
                xLstTypes.Add(new KeyValuePair<string, string>("2", "Non-Linear"));
                xLstTypes.Add(new KeyValuePair<string, string>("3", "Building"));
                if (IDC == true)
                {
                    xLstTypes.Add(new KeyValuePair<string, string>("9", "IDC"));
                }
                return xLstTypes;
            }
            catch
            {
                return new List<KeyValuePair<string, string>>();

            }
        }//To set in Item Type in Combo Box value code e.g.(1,2,3,9) and text e.g(Linear,Non-Linear,Building,IDC)
        /// <summary>
        /// Codes other than "1", "2", "3" and "9", null included, produce default, whose key and
        /// value are both null.
        /// </summary>
        public static KeyValuePair<string, string> GetType(string n)
        {
            try
            {
                if (n == "1")
                {
                    return new KeyValuePair<string, string>("1", "Linear");
                }
                else if (n == "2")
                {
                    return new KeyValuePair<string, string>("2", "Non-Linear");
                }
                else if (n == "3")
                {
                    return new KeyValuePair<string, string>("3", "Building");
                }
                else if (n == "9")
                {
                    return new KeyValuePair<string, string>("9", "IDC");
                }
                return default;
            }
            catch
            {
                return default;

            }
        }//To get value code and text for combo box when selection of item type is activated like linear,non-linear etc.
        private void SetCmbType(ComboBox Cmb) //To set Item type value
        {
            try
            {

                // "0" is replaced by "1", so an unset type shows Linear. The combo finds the
                // matching entry because KeyValuePair values compare equal field by field. A
                // default pair, or "9" in a combo filled without IDC, selects nothing.
                if (mType == "0")
                {
                    mType = "1";
                }
                Cmb.SelectedItem = GetType(mType);
            }
            catch
            {


            }
        }
        #endregion
        #region Complience

        /// <summary>
        /// Takes mType from the compliance combo's selected pair and refills TVComplianceItems with
        /// false as the last IPopTV argument.
        /// </summary>
        private void cmbComplianceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                if (cmbComplianceType.SelectedItem != null)
                {
                    mType = ((KeyValuePair<string, string>)cmbComplianceType.SelectedItem).Key.ToString();
                }
                Resources.IPopTV(TVComplianceItems, mType, false);
            }
            catch { }
        }
        /// <summary>
        /// Converts the mouse position to a spreadsheet cell; clicks that land outside any cell
        /// produce null and are dropped.
        /// </summary>
        private void SpShComplience_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                DevExpress.Spreadsheet.Cell cell = SpShComplience.GetCellFromPoint(e.Location);
                if (cell == null) { return; }
                SpShBy_MouseClick(SpShComplience.Document, cell);
            }
            catch { }
        }
        /// <summary>
        /// Column 1 (B) holds a type. Clicking it offers phase types. For other columns, a simple
        /// type (Text, Number, Date or Time) is copied into column 2 and nothing else happens. A
        /// click in column 2 with any other type offers names for "Resource" when B reads "Res SS",
        /// "Processor" for "RPro SS" or "RProC SS", and an empty type otherwise.
        /// </summary>
        private void SpShBy_MouseClick(IWorkbook xWB, Cell cell)
        {
            // BeginUpdate holds the sheet changes until EndUpdate, which sits in finally, so early
            // returns and exceptions both release it.
            xWB.BeginUpdate();
            try
            {

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if (cell == null) { return; }
                int xC = cell.ColumnIndex, xR = cell.RowIndex;

                // The font of the clicked row is reset to black first.
                xWS.Rows[xR].Font.Color = System.Drawing.Color.Black;
                //  This method Gets the data for the columns containing Value types and activate the  custom inplace editor.

                string xColHdr = xWS.Rows[0][xC].DisplayText;
                if (xC == 1)
                {
                    xPopComboForType(xWB, xR, xC);

                }
                else
                {
                    string xTyp = xWS.Rows[xR][1].DisplayText;
                    if (xTyp == "Text" || xTyp == "Number" || xTyp == "Date" || xTyp == "Time")
                    {
                        xWS.Rows[xR][2].Value = xTyp.ToString();
                        return;
                    }



                    if (xC == 2)
                    {
                        string xType = "";
                        if (xTyp == "Res SS")
                        {
                            xType = "Resource";
                        }
                        if (xTyp == "RPro SS" || xTyp == "RProC SS")
                        {
                            xType = "Processor";
                        }
                        xPopComboForTypeValue(xWB, xR, xC, xType);


                    }
                }

            }
            catch
            {
            }

            finally
            {

                xWB.EndUpdate();
            }

        }
        /// <summary>
        /// Keeps the list in column A of a sheet named SSLst, adding that sheet when the workbook
        /// lacks it and clearing its used range every time. The phase-type names are then written
        /// there, and the clicked cell gets a combo-box in-place editor backed by that range.
        /// </summary>
        public void xPopComboForType(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xName = xWS.Name;
                    // Once SSLst has been added, the sheet the user clicked is made active again
                    // by its stored name.
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }
                Worksheet xSSLstWs = xWB.Worksheets["SSLst"];
                xSSLstWs.GetUsedRange().Clear();

                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                List<string> xLst = PhaseDetails.xGetListPhaseType();
                // FromLTRB(0, 0, 0, Count+2) takes rows 0 through Count+2 of column A, that is
                // Count+3 cells. For three names that is A1:A6, and the loop writes A1:A3.
                CellRange xData = xSSLstWs.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xData[i].Value = xLst[i];

                }

                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.Combobox, ValueObject.FromRange(xData), true);


            }
            catch { }
        }//It is used for Activity Type that defines the type of Phase/Activity like KickOff meeting, Before Work Etc.
        /// <summary>
        /// Repeats the SSLst steps of xPopComboForType, but fills the list from SSs.xGetLstSSNames
        /// with the type chosen by SpShBy_MouseClick: "Resource", "Processor" or an empty string.
        /// </summary>
        public void xPopComboForTypeValue(IWorkbook xWB, int xRowIndex, int xColIndex, string xType)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xName = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }
                Worksheet xSSLstWs = xWB.Worksheets["SSLst"];
                xSSLstWs.GetUsedRange().Clear();

                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                List<string> xLst = SSs.xGetLstSSNames(xType);
                CellRange xData = xSSLstWs.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xData[i].Value = xLst[i];

                }

                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.Combobox, ValueObject.FromRange(xData), true);

            }
            catch { }
        }//It is used for value that defines the name of SuperSet in compliance and allotting colors.
        /// <summary>
        /// Writes the compliance sheet for the selected item once the user confirms that its
        /// existing compliances are deleted. Only a level-1 selection is turned away, and the node
        /// name is the item ID handed to xSave. Errors are shown as a message.
        /// </summary>
        private void BtnComplienceSave_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            // UseWaitCursor shows the wait cursor over the form and every child control until
            // finally turns it off.
            this.UseWaitCursor = true;
            try
            {
                if (TVComplianceItems.SelectedNode == null || TVComplianceItems.SelectedNode.Level == 1) { return; }
                if (MessageBox.Show("All Compliances for selected Item will be deleted. Are you sure ?", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                string xItemID = TVComplianceItems.SelectedNode.Name;
                // Closing the cell editor first commits any value still being edited, so xSave
                // reads the finished sheet.
                SpShComplience.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
                PrjConnection.Open();
                Compliences.xSave(PrjConnection, xItemID, SpShComplience.ActiveWorksheet);
            }
            catch (System.Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                this.UseWaitCursor = false;
                PrjConnection.Close();
            }
        }
        /// <summary>
        /// Clears the compliance sheet on every selection, then returns for nodes above level 2.
        /// Deeper nodes have their compliances loaded by popWS with the node name as item ID.
        /// </summary>
        private void TVComplianceItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            this.UseWaitCursor = true;
            try
            {
                SpShComplience.ActiveWorksheet.GetUsedRange().Clear();
                TreeNode xNode = TVComplianceItems.SelectedNode;
                if (xNode == null || xNode.Level < 2) { return; }
                string xItemID = xNode.Name;
                PrjConnection.Open();
                Compliences.popWS(PrjConnection, SpShComplience.Document, xItemID);
            }
            catch { }
            finally
            {
                this.UseWaitCursor = false;
                PrjConnection.Close();
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the base
        /// Form release its own resources.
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
