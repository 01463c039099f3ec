/*
 * Handles events on the item form for five areas: mapping major and minor items, item rates by
 * phase, month or processor, design quantities, the item-type combo lists, and per-item compliance
 * sheets. Most database handlers build a new SqlConnection from GVar.ConnString.CQPrj and open it
 * only after their guards pass. They hand it, together with tree views, text boxes or a DevExpress
 * workbook, to static helpers, then rebuild the affected view. The shared field mType holds the
 * type code from whichever type combo changed last, and mGrpID3 names the major group that mapping
 * and reorder calls act on. Closing the connection and resetting the cursor happen in finally
 * blocks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using CQBClasses;
using CQDataStructX;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Functions;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet.Import.Xls;
using DevExpress.Utils.Menu;

namespace DaldaDex
{
    public partial class frmItem : Form
    {
        #region Major*Minor
        /// <summary>
        /// Maps the item selected in TVMajorMajorItem, with TVMajorMinorItem and the lead/lag text,
        /// under the group selected in TVMajor through ItemMajorMinors.xMap, which returns the new
        /// mapping's node key. Both a group and a major item must be selected. A return here still
        /// runs finally, and Close on a connection that was never opened does nothing.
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
                // An empty ID means xMap added nothing, so the tree is left as it is.
                if (xNewID == "") { return; }
                // After PopTV rebuilds the tree, the new entry is found by key: first the group
                // node named mGrpID3, then its child named xNewID, which is selected and expanded
                // so the user sees the new mapping.
                ItemMajorMinors.PopTV(TVMajor, mType);
                TVMajor.Nodes[mGrpID3].Expand();
                TVMajor.SelectedNode = TVMajor.Nodes[mGrpID3].Nodes[xNewID];
                TVMajor.SelectedNode.Expand();
            }
            catch (System.Exception ex)
            {

                // Unlike most handlers in this region, a failure here is shown to the user as the
                // exception message.
                MessageBox.Show(ex.Message);

            }
            finally
            {
                PrjConnection.Close();
                this.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Deletes the mapping selected in TVMajor, then refills both the major and the minor
        /// candidate trees for group mGrpID3. The last argument is false here;
        /// btnShowUnMapped_Click passes true instead.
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
        /// Deletes the whole selected group after a Yes/No prompt; answering No returns before the
        /// connection opens. xDeleteGrp receives both candidate trees and TVMajor together with the
        /// open connection.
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
        /// Removes every major-minor mapping. strID is filled through the out parameter of the
        /// confirmation form's constructor, and the handler goes on only when it equals
        /// GVar.PTM.Sel.Confirmation. The wait cursor is set only after that check, so a refusal
        /// leaves the cursor as it was.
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
                // TVMajor is emptied before the database delete, and xPopTVMappingMain then
                // rebuilds the mapping view from what xDeleteAll left.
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
        /// Writes the lead/lag value from txtMajorLeadLag for the mapping chosen across the three
        /// trees. Any exception ends the handler without a message.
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
        /// Moves the selected mapping one place up. ReOrder runs for group mGrpID3 before
        /// xMoveUpDown, whose bool is false for up and true for down. BeginUpdate stops tree
        /// repaints during the change, and EndUpdate sits in finally so the two calls stay paired
        /// even when an exception is thrown.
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
        /// Same sequence as the move-up handler, but passes true to xMoveUpDown.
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
        /// Closes the form; nothing is saved here.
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
        /// Refills TVMajorMinorItem for group mGrpID3 with true as the last argument, instead of
        /// the false used after deletions. Nothing happens without a TVMajor selection.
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
        /// Passes only the group key mGrpID3 to Tasks.xUpdateMajorMinor. No connection is opened
        /// here, and an exception is swallowed.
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
        /// Items in the type combos are KeyValuePair&lt;string,string&gt; entries added by
        /// popTypes, so the selection is cast back and its Key ("1", "2", "3" or "9") becomes
        /// mType. With no selection mType keeps its old value, and the mapping view is rebuilt
        /// either way.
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
        /// Fills TVRates with the dimension chosen in TVRateOptions, keyed by node name: "101"
        /// phases, "201" months, "301" resource processors. The label is set to match. xPopCheckTV
        /// then runs for any name, including one that matched none of the three codes.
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
                    Phases.xPopTV(TVRates);
                }
                else if (xTableType == "201")
                {
                    lblRates.Text = "Months";
                    CQBClasses.CalenderDays.xPopMonthsTV(TVRates);
                }
                else if (xTableType == "301")
                {
                    lblRates.Text = "Resource Processors";
                    CQBClasses.Processors.xPopTV(TVRates);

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
        /// Each check change rebuilds the rates workbook. It passes TVRates, the SPSCRates document
        /// and mType to the PopWSBy method that matches the option node. An option name other than
        /// the three codes leaves the workbook untouched.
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
        /// Does the same dispatch as TVRates_AfterCheck. Its arguments are never read, which lets
        /// cmbRatesType_SelectedIndexChanged call it directly with a blank node.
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
            catch { }
        }
        /// <summary>
        /// Saves the rates sheet through the xSaveFor method that matches the option node. The
        /// connection opens before the branch, so it is opened even when the name matches none of
        /// the codes. Errors are shown in a message box.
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
        /// Writes rates to a CSV whose name is GVar.Path.DataFile joined with no separator added,
        /// an option prefix and a local timestamp. The yyyyMMddHHmmss format gives 14 digits, year
        /// first, so files made by repeated exports sort by time. For "101" the name is
        /// ItemRateByPhase- followed by those digits and .csv.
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
        /// Sets mType from the rates type combo, then reruns the rates dispatch by calling
        /// TVRates_AfterSelect with a null sender and a new empty node. That handler reads only
        /// TVRateOptions.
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
        /// Saves the design quantity of the spreadsheet row that holds the active cell: column 0
        /// (A) gives the resource ID and column 5 (F) the quantity.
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
                // TryParse leaves xQty at 0 when the text does not parse, so a cell reading 40
                // stores 40 while non-numeric text stores 0.
                double.TryParse(xRow[5].Value.ToString(), out xQty);
                CQBClasses.Resource xRS = Resources.xGetByID(xRow[0].Value.ToString());
                // The quantity goes into xQuantityE on the Resource that xGetByID returns.
                // IUpLoadSingle then writes that one resource, and IPopWBDesQty redraws the whole
                // design-quantity sheet for mType.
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
        /// Resets the E quantities in the database with code "1" when mType is "1", and "2" for any
        /// other type, so Building ("3") and IDC ("9") both use "2". Afterwards both the item-list
        /// and the design-quantity workbooks are rebuilt.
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
                    CQDataStructX.Resources.IReSetEQuant(PrjConnection, "1");
                }
                else
                {
                    CQDataStructX.Resources.IReSetEQuant(PrjConnection, "2");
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
        /// Calls BCFunctions.BackUpFiles with the ItemsDesQty- prefix before writing the new
        /// timestamped CSV.
        /// </summary>
        private void btnDesQtyWrite_Click(object sender, EventArgs e)
        {
            try
            {
                string xFName = GVar.Path.DataFile + "ItemsDesQty-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                BCFunctions.BackUpFiles("ItemsDesQty-");
                Resources.IWriteToFileItemDesQty(xFName);
                // UseShellExecute = true lets the shell open the CSV with whatever program handles
                // that file type, rather than treating the path as an executable.
                System.Diagnostics.Process.Start(new ProcessStartInfo(xFName) { UseShellExecute = true });
            }
            catch
            { }
        }
        /// <summary>
        /// Imports design quantities from a CSV the user picks in mOpenFile, which starts in
        /// GVar.Path.DataFile. GVar.Misc.IsDirty is set before the dialog, so it stays true even if
        /// the user cancels.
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
                // A missing file is reported by name and ends the handler before the connection
                // opens.
                if (File.Exists(FName) == false) { MessageBox.Show("File Not Found : " + FName); return; }
                PrjConnection.Open();
                CQDataStructX.Resources.IReadFileItemDesQty(PrjConnection, FName);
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
        /// Runs IUpdate_Assign_BoqTodes on the database, then Resources.DownLoad, then redraws the
        /// design-quantity sheet; DownLoad sits between the update and the redraw.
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
        /// Adds a "Save File" entry, wired to SpShDesQtyClickHandler, to the design-quantity
        /// spreadsheet's context menu each time that menu is shown.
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
        /// Saves the design-quantity workbook as .xls, named Item-Design-Quantity followed directly
        /// by the 14-digit timestamp, then opens it through the shell.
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
        /// Switching the type redraws the design-quantity sheet for the new mType code.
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
        /// Fills TVBOQItem for mType and shows the item-count controls. Only when a node is
        /// selected does it enable update and delete and load the item's fields into the form
        /// through IPopInRev. The radio buttons are passed as a list in the order by-quantity,
        /// by-length.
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


                // Node depth sets the ID fields. Level 0 sets mItemID3 only. Level 1 sets mItemID3
                // from the parent and mItemID6 from the node. Level 2 sets all three from
                // grandparent, parent and node. Fields not set at a level keep their earlier
                // values, and deeper nodes set none.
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
        /// DisplayMember "Value" shows the names while each item stays a whole KeyValuePair, which
        /// is what the type-combo handlers cast SelectedItem back to. The list is cleared first, so
        /// repeated calls do not duplicate entries.
        /// </summary>
        public static void popTypes(ComboBox cmb, bool IDC = false)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.Items.Clear();
                List<KeyValuePair<string, string>> xTypes = xLoadDefaults(IDC);
                for (int i = 0; i < xTypes.Count; i++)
                {
                    cmb.Items.Add(xTypes[i]);

                }
            }
            catch
            {


            }
        }
        /// <summary>
        /// Returns codes "1" Linear, "2" Non-Linear and "3" Building in that order, plus "9" IDC
        /// only when IDC is true. A fresh list is built on each call.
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
        }
        /// <summary>
        /// Maps a code to the same pair that xLoadDefaults builds. Any other code, null included,
        /// returns default: a pair with a null key and a null value.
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
        }
        /// <summary>
        /// A mType of "0" becomes "1" before the lookup, so the combo falls back to Linear.
        /// Selection works because KeyValuePair is a struct compared field by field, so the new
        /// pair matches the equal item in the list. A default pair matches none.
        /// </summary>
        private void SetCmbType(ComboBox Cmb)
        {
            try
            {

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
        /// Sets mType from the compliance combo and rebuilds TVComplianceItems for it, passing
        /// false as the last IPopTV argument where SetItemType3 passes true.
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
        /// Finds the cell under the mouse pointer; a click outside any cell gives null and is
        /// ignored.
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
        /// Decides which editor a clicked compliance cell gets from its column and the type text in
        /// column 1 (B). Column 1 gets a combo of phase types. In other columns, Text, Number, Date
        /// or Time in column 1 is copied into column 2 and the method stops. Otherwise a click in
        /// column 2 gets a combo of names for Resource ("Res SS"), Processor ("RPro SS" or "RProC
        /// SS") or an empty type.
        /// </summary>
        private void SpShBy_MouseClick(IWorkbook xWB, Cell cell)
        {
            // BeginUpdate batches the sheet changes. The matching EndUpdate sits in finally, so it
            // runs on early returns and on exceptions too.
            xWB.BeginUpdate();
            try
            {

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if (cell == null) { return; }
                int xC = cell.ColumnIndex, xR = cell.RowIndex;

                // The clicked row's font is reset to black before any editor is attached.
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
        /// Attaches a combo-box in-place editor to one cell, listing the values from
        /// PhaseDetails.xGetListPhaseType. The list is written to column A of a helper sheet named
        /// SSLst, which is created if absent and has its used range cleared on every call.
        /// </summary>
        public void xPopComboForType(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    // After SSLst is added, the clicked sheet is made active again by its saved
                    // name, so later reads of ActiveWorksheet still see it.
                    string xName = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }
                Worksheet xSSLstWs = xWB.Worksheets["SSLst"];
                xSSLstWs.GetUsedRange().Clear();

                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                List<string> xLst = PhaseDetails.xGetListPhaseType();
                // The range covers column A, rows 0 to Count+2, which is Count+3 cells. With four
                // phase types it spans A1:A7, and the loop fills A1:A4.
                CellRange xData = xSSLstWs.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xData[i].Value = xLst[i];

                }

                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.Combobox, ValueObject.FromRange(xData), true);


            }
            catch { }
        }
        /// <summary>
        /// Follows the same helper-sheet steps as xPopComboForType, but the list comes from
        /// SSs.xGetLstSSNames for the given type: "Resource", "Processor" or empty, as chosen by
        /// SpShBy_MouseClick.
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
        }
        /// <summary>
        /// Saves the compliance sheet for the selected item after a Yes/No prompt warning that the
        /// item's existing compliances are deleted. A selection at level 1 is refused; other levels
        /// pass, and the node's name is used as the item ID.
        /// </summary>
        private void BtnComplienceSave_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConnection = new SqlConnection(GVar.ConnString.CQPrj);
            // UseWaitCursor applies to the form and all its child controls, and it is cleared in
            // finally.
            this.UseWaitCursor = true;
            try
            {
                if (TVComplianceItems.SelectedNode == null || TVComplianceItems.SelectedNode.Level == 1) { return; }
                if (MessageBox.Show("All Compliances for selected Item will be deleted. Are you sure ?", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                string xItemID = TVComplianceItems.SelectedNode.Name;
                // CloseCellEditor commits any value still being typed in a cell, so xSave reads
                // the sheet with the last edit in it.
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
        /// The sheet is cleared before any check, so selecting a node at level 0 or 1 leaves it
        /// empty. Only nodes at level 2 or deeper load their compliances through popWS.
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
        /// Standard form disposal: the components container is disposed only when disposing is
        /// true, then the base Form releases its own resources.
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
