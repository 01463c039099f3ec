/*
 * Drives the report-definition tab and the supply-report tabs of frmRTRep1. Changing tabs refills
 * that tab's tree or combo from RTRepDef1s and reselects the current definition. Selecting a tree
 * node loads mID3 and mDef6, which the Add button, the per-tab Generate buttons and the drill-down
 * buttons all read later. The picker labels open modal dialogs and read their result from the
 * shared GVar.Misc.Cancel and GVar.PTM.Sel.Item values. The report buttons open a connection, make
 * sure a target worksheet exists, and hand it to the RTRep11s or RTRep12s generators inside a
 * spreadsheet update batch.
 */
using System;
using System.Collections.Generic;
using CQBClasses;
using CQ_PTM_DLL;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using static DaldaDex.DevExp;

namespace DaldaDex
{
    public partial class frmRTRep1 : Form
    {

        /// <summary>
        /// Refills the newly selected tab and restores the current definition in it. For tabDef
        /// this means the tree. For every other tab it means that tab's combo, filled with
        /// definitions for the three-character prefix the code pairs with the tab. Any exception,
        /// including from an ID shorter than three characters, ends silently in the empty catch.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabDef)
                {
                    // The tree is rebuilt before a node is looked up by key, so the lookups below
                    // only succeed if the rebuilt tree uses mID3 and mDef6.xID as node names.
                    RTRepDef1s.xPopRTRep(TVDef);
                    // "000" in mID3 is treated as "nothing selected yet", and the tree is left
                    // without a selection.
                    if (mID3 != "000")
                    {
                        // An mDef6.xID of "000000" selects only the root node for mID3. Any other
                        // ID selects the child node under that root.
                        if (mDef6.xID == "000000")
                        {
                            TVDef.SelectedNode = TVDef.Nodes[mID3];
                        }
                        else
                        {
                            TVDef.SelectedNode = TVDef.Nodes[mID3].Nodes[mDef6.xID];
                        }
                    }
                }
                else if (TC.SelectedTab == tabSupVendor)
                {
                    RTRepDef1s.xPopRTRep6(cmbSupV, "201");
                    // mDef6 is kept only if its ID starts with this tab's prefix. For example, ID
                    // "201004" on the vendor tab is reselected, while "502001" falls back to the
                    // first combo entry.
                    if (mDef6.xID.Substring(0, 3) != "201")
                    {
                        cmbSupV.SelectedIndex = 0;
                    }
                    else
                    {
                        // A fresh KeyValuePair matches an existing combo item because struct
                        // equality compares both the key and the name. If the stored name differs
                        // from the combo's entry, nothing is selected.
                        cmbSupV.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabSupRes)
                {
                    RTRepDef1s.xPopRTRep6(cmbSupR, "202");
                    // The same prefix test as the vendor tab, here against "202". Each branch
                    // below repeats this pattern with its own combo and prefix.
                    if (mDef6.xID.Substring(0, 3) != "202")
                    {
                        cmbSupR.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbSupR.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabSupStore)
                {
                    RTRepDef1s.xPopRTRep6(cmbSupS, "203");
                    if (mDef6.xID.Substring(0, 3) != "203")
                    {
                        cmbSupS.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbSupS.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabProdPlantMC)
                {
                    RTRepDef1s.xPopRTRep6(cmbProdM, "501");
                    if (mDef6.xID.Substring(0, 3) != "501")
                    {
                        cmbProdM.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbProdM.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabProdRes)
                {
                    RTRepDef1s.xPopRTRep6(cmbProdR, "502");
                    if (mDef6.xID.Substring(0, 3) != "502")
                    {
                        cmbProdR.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbProdR.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabConPlantMC)
                {
                    RTRepDef1s.xPopRTRep6(cmbConM, "601");
                    if (mDef6.xID.Substring(0, 3) != "601")
                    {
                        cmbConM.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbConM.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabConsRes)
                {
                    RTRepDef1s.xPopRTRep6(cmbConR, "602");
                    if (mDef6.xID.Substring(0, 3) != "602")
                    {
                        cmbConR.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbConR.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabIssueItem)
                {
                    RTRepDef1s.xPopRTRep6(cmbIssI, "701");
                    if (mDef6.xID.Substring(0, 3) != "701")
                    {
                        cmbIssI.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbIssI.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabIssueRes)
                {
                    RTRepDef1s.xPopRTRep6(cmbIssR, "702");
                    if (mDef6.xID.Substring(0, 3) != "702")
                    {
                        cmbIssR.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbIssR.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabTransferInStore)
                {
                    RTRepDef1s.xPopRTRep6(cmbTransferInStore, "801");
                    if (mDef6.xID.Substring(0, 3) != "801")
                    {
                        cmbTransferInStore.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbTransferInStore.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabTransferRes)
                {
                    RTRepDef1s.xPopRTRep6(cmbTransferRes, "802");
                    if (mDef6.xID.Substring(0, 3) != "802")
                    {
                        cmbTransferRes.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbTransferRes.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabTransferOutStore)
                {
                    RTRepDef1s.xPopRTRep6(cmbTransferOutStore, "803");
                    if (mDef6.xID.Substring(0, 3) != "803")
                    {
                        cmbTransferOutStore.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbTransferOutStore.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabTranVeh)
                {
                    RTRepDef1s.xPopRTRep6(cmbTraV, "101");
                    if (mDef6.xID.Substring(0, 3) != "101")
                    {
                        cmbTraV.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbTraV.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabTranRes)
                {
                    RTRepDef1s.xPopRTRep6(cmbTranR, "102");
                    if (mDef6.xID.Substring(0, 3) != "102")
                    {
                        cmbTranR.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbTranR.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabStockStore)
                {
                    RTRepDef1s.xPopRTRep6(cmbStockS, "401");
                    if (mDef6.xID.Substring(0, 3) != "401")
                    {
                        cmbStockS.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbStockS.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabStockRes)
                {
                    RTRepDef1s.xPopRTRep6(cmbStockR, "402");
                    if (mDef6.xID.Substring(0, 3) != "402")
                    {
                        cmbStockR.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbStockR.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabConsProd)
                {
                    RTRepDef1s.xPopRTRep6(cmbConProd, "301");
                    if (mDef6.xID.Substring(0, 3) != "301")
                    {
                        cmbConProd.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbConProd.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
                else if (TC.SelectedTab == tabProcAudit)
                {
                    RTRepDef1s.xPopRTRep6(cmbProcAudit, "302");
                    if (mDef6.xID.Substring(0, 3) != "302")
                    {
                        cmbProcAudit.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbProcAudit.SelectedItem = new KeyValuePair<string, string>(mDef6.xID, mDef6.xName);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Walks upward from CurIndex to row 0, looking for the text "Header" in column A, and
        /// reports that row in n. For example, CurIndex 7 with "Header" in row 3 checks rows 7, 6,
        /// 5, 4 and 3, then returns true with n = 3. If no such row is found, it returns false with
        /// n = -1. An exception, such as an empty cell whose Value.ToString fails, returns false
        /// with n left at the row reached.
        /// </summary>
        private static bool GetHeaderRowIndex(DevExpress.Spreadsheet.Worksheet WS, int CurIndex, out int n)
        {
            n = 0;
            try
            {
                n = CurIndex;
                while (n >= 0)
                {
                    if (WS.Rows[n][0].Value.ToString() == "Header")
                    {
                        return true;
                    }
                    n -= 1;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Opens the processor picker and writes its choice into lblDefProc. The picker's result
        /// comes back through GVar rather than from the form.
        /// </summary>
        private void lblDefProc1_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVDef.SelectedNode == null)
                {
                    return;
                }
                string ii = TVDef.SelectedNode.Name.Substring(0, 3);
                frmRepLstProcessor oFrm = new frmRepLstProcessor();
                oFrm.ShowDialog();
                // GVar.Misc.Cancel is set by the dialog. It must be read right after ShowDialog,
                // before anything else changes the shared flag.
                if (GVar.Misc.Cancel == true)
                {
                    return;
                }
                // Only subset selections, whose text starts with "SS:" or "SSofSS:", are accepted.
                // Anything else leaves the label unchanged.
                if (GVar.PTM.Sel.Item.StartsWith("SS:") == false && GVar.PTM.Sel.Item.StartsWith("SSofSS:") == false)
                {
                    System.Windows.Forms.MessageBox.Show("Select a SubSet");
                    return;
                }
                lblDefProc.Text = GVar.PTM.Sel.Item;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Opens the resource picker for the selected node's three-character prefix, passing the
        /// current label text as its starting value. A subset choice replaces the label.
        /// </summary>
        private void lblDefResCon_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVDef.SelectedNode == null)
                {
                    return;
                }
                frmRepLstRes oFrm = new frmRepLstRes(TVDef.SelectedNode.Name.Substring(0, 3), lblDefResCon.Text);
                oFrm.ShowDialog();
                if (GVar.Misc.Cancel == true)
                {
                    return;
                }
                if (GVar.PTM.Sel.Item.StartsWith("SS:") == false && GVar.PTM.Sel.Item.StartsWith("SSofSS:") == false)
                {
                    System.Windows.Forms.MessageBox.Show("Select a SubSet");
                    return;
                }
                lblDefResCon.Text = GVar.PTM.Sel.Item;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Loads the clicked node as the current definition, resets the editor, and then enables
        /// and fills only the fields that apply to the node's prefix group. It also switches the
        /// report tabs to the matching group.
        /// </summary>
        private void TVDef_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVDef.SelectedNode == null)
                {
                    return;
                }
                // A root node (level 0) stands for a definition group, so mDef6 becomes a new
                // empty definition. A level-1 node is looked up by its name through
                // RTRepDef1s.xGetByID.
                if (TVDef.SelectedNode.Level == 0)
                {
                    mID3 = TVDef.SelectedNode.Name;
                    mDef6 = new CQBClasses.RTRepDef1();
                }
                else if (TVDef.SelectedNode.Level == 1)
                {
                    mID3 = TVDef.SelectedNode.Parent.Name;
                    mDef6 = RTRepDef1s.xGetByID(TVDef.SelectedNode.Name);
                }
                // Every editor field is cleared and disabled first, so fields from a previously
                // selected group never stay visible. The branches below re-enable only what the
                // current prefix needs.
                txtDefName.Text = "";
                lblDefProc.Text = "";
                lblDefProc.Enabled = false;
                lblDefProc1.Enabled = false;
                lblDefResCon.Text = "";
                lblDefResCon.Enabled = false;
                lblDefResCon1.Enabled = false;
                lblDefResProd.Text = "";
                lblDefResProd.Enabled = false;
                lblDefResProd1.Enabled = false;
                lblDefItem.Text = "";
                lblDefItem.Enabled = false;
                lblDefItem1.Enabled = false;
                // mID3 is reassigned from the selected node's own name prefix. For a child node,
                // this replaces the parent name set above, and all the branches below test this
                // value.
                mID3 = TVDef.SelectedNode.Name.Substring(0, 3);
                // Root selection works like an accordion: the chosen root is expanded and every
                // other root is collapsed.
                if (TVDef.SelectedNode.Level == 0)
                {
                    foreach (TreeNode node in TVDef.Nodes)
                    {
                        if (node == TVDef.SelectedNode)
                        {
                            node.Expand();
                        }
                        else
                        {
                            node.Collapse();
                        }
                    }
                }
                // These prefixes use a single processor field. The same grouping is repeated in
                // btnDefAdd_Click, so a prefix added here must also be added there.
                if (mID3 == "101" || mID3 == "201" || mID3 == "401" ||
                    mID3 == "501" || mID3 == "601" || mID3 == "801" ||
                    mID3 == "803" || mID3 == "203")
                {
                    lblDefProc.Enabled = true;
                    lblDefProc1.Enabled = true;
                    lblDefProc1.Text = "Processor";
                    RTRepDef1s.xPopInRev_Proc(TVDef, txtDefName, lblDefProc);
                }
                else if (mID3 == "102" ||
                    mID3 == "202" || mID3 == "402" || mID3 == "502" ||
                    mID3 == "602" || mID3 == "702" || mID3 == "802")
                {
                    lblDefResCon.Enabled = true;
                    lblDefResCon1.Enabled = true;
                    lblDefResCon1.Text = "Resource";
                    RTRepDef1s.xPopInRev_Res(TVDef, txtDefName, lblDefResCon);
                }
                else if (mID3 == "301" || mID3 == "302")
                {
                    lblDefProc.Enabled = true;
                    lblDefProc1.Enabled = true;
                    lblDefProc1.Text = "Processor";
                    lblDefResCon.Enabled = true;
                    lblDefResCon1.Enabled = true;
                    lblDefResCon1.Text = "Res. Consumption";
                    lblDefResProd.Enabled = true;
                    lblDefResProd1.Enabled = true;
                    lblDefResProd1.Text = "Res. Production";
                    RTRepDef1s.xPopInRev_Proc(TVDef, txtDefName, lblDefProc, lblDefResCon, lblDefResProd);
                }
                else if (mID3 == "103" || mID3 == "701")
                {
                    lblDefItem.Enabled = true;
                    lblDefItem1.Enabled = true;
                    lblDefItem1.Text = "Item";
                    RTRepDef1s.xPopInRev_Item(TVDef, txtDefName, lblDefItem);
                }
                // Maps the prefix to a tab group name for SelectTabs. "103" matches no branch, so
                // the tabs are left as they were.
                if (mID3 == "201" || mID3 == "202" || mID3 == "203")
                {
                    SelectTabs("Supply");
                }
                else if (mID3 == "501" || mID3 == "502")
                {
                    SelectTabs("Production");
                }
                else if (mID3 == "601" || mID3 == "602")
                {
                    SelectTabs("Consumption");
                }
                else if (mID3 == "701" || mID3 == "702")
                {
                    SelectTabs("Issue");
                }
                else if (mID3 == "801" || mID3 == "802" || mID3 == "803")
                {
                    SelectTabs("Transfer");
                }
                else if (mID3 == "101" || mID3 == "102")
                {
                    SelectTabs("Transport");
                }
                else if (mID3 == "401" || mID3 == "402")
                {
                    SelectTabs("Stock");
                }
                else if (mID3 == "301" || mID3 == "302")
                {
                    SelectTabs("Misc.");
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Opens the resource picker for the production-resource field. It follows the same prefix,
        /// cancel and subset rules as lblDefResCon_Click.
        /// </summary>
        private void lblDefResProd_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVDef.SelectedNode == null)
                {
                    return;
                }
                frmRepLstRes oFrm = new frmRepLstRes(TVDef.SelectedNode.Name.Substring(0, 3), lblDefResProd.Text);
                oFrm.ShowDialog();
                if (GVar.Misc.Cancel == true)
                {
                    return;
                }
                if (GVar.PTM.Sel.Item.StartsWith("SS:") == false && GVar.PTM.Sel.Item.StartsWith("SSofSS:") == false)
                {
                    System.Windows.Forms.MessageBox.Show("Select a SubSet");
                    return;
                }
                lblDefResProd.Text = GVar.PTM.Sel.Item;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Saves the editor contents as a new definition under the selected node, using the
        /// xAddClick_* routine for the node's prefix group. The grouping matches TVDef_AfterSelect,
        /// so each routine receives the same fields that were enabled for editing.
        /// </summary>
        private void btnDefAdd_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (TVDef.SelectedNode == null)
                {
                    // Returning here still runs the finally block. Closing a SqlConnection that
                    // was never opened does nothing, and the cursor is reset.
                    return;
                }
                Conn.Open();
                string ID3 = TVDef.SelectedNode.Name.Substring(0, 3);
                if (ID3 == "101" || ID3 == "201" || ID3 == "401" ||
                    ID3 == "501" || ID3 == "601" || ID3 == "801" ||
                    ID3 == "803" || ID3 == "203")
                {
                    RTRepDef1s.xAddClick_Proc(Conn, TVDef, txtDefName, lblDefProc);
                }
                else if (ID3 == "102" ||
                    ID3 == "202" || ID3 == "402" || ID3 == "502" ||
                    ID3 == "602" || ID3 == "702" || ID3 == "802")
                {
                    RTRepDef1s.xAddClick_Res(Conn, TVDef, txtDefName, lblDefResCon);
                }
                else if (ID3 == "301" || ID3 == "302")
                {
                    RTRepDef1s.xAddClick_Proc_Res1_Res2(Conn, TVDef, txtDefName, lblDefProc, lblDefResCon, lblDefResProd);
                }
                else if (ID3 == "103" || ID3 == "701")
                {
                    RTRepDef1s.xAddClick_Item(Conn, TVDef, txtDefName, lblDefItem);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Conn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Passes the tree to RTRepDef1s.xDelete on an open connection. Any failure is swallowed
        /// without a message.
        /// </summary>
        private void btnDefDelete_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                Conn.Open();
                RTRepDef1s.xDelete(Conn, TVDef);
            }
            catch
            {

            }
            finally
            {
                Conn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }
        /// <summary>
        /// Opens the item picker seeded with the item caption label's text and stores the chosen
        /// item. The label is updated even when the choice is not a subset, and in that case only a
        /// message follows.
        /// </summary>
        private void lblDefItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVDef.SelectedNode == null)
                {
                    return;
                }
                frmRepLstItem oFrm = new frmRepLstItem(lblDefItem1.Text);
                oFrm.ShowDialog();
                if (GVar.Misc.Cancel == true)
                {
                    return;
                }
                lblDefItem.Text = GVar.PTM.Sel.Item;
                if (GVar.PTM.Sel.Item.StartsWith("SS:") == false && GVar.PTM.Sel.Item.StartsWith("SSofSS:") == false)
                {
                    System.Windows.Forms.MessageBox.Show("Select a SubSet");
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds the supply-vendor report for mDef6 on a worksheet named after the definition. The
        /// combo is checked only for having a selection, and the definition itself comes from
        /// mDef6.
        /// </summary>
        private void btnSupVGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (cmbSupV.SelectedItem == null)
                {
                    return;
                }
                Conn.Open();
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string WSname = mDef6.xName;
                // CheckWSExists runs before the sheet is indexed by name, because indexing
                // Worksheets by an unknown name would fail.
                CheckWSExists(SpShSupV.Document, WSname);
                // BeginUpdate batches all cell writes until the EndUpdate in finally.
                SpShSupV.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet WS = SpShSupV.Document.Worksheets[WSname];
                DevExpress.Spreadsheet.StyleCollection Styles;
                Styles = SpShSupV.Document.Styles;
                CheckWBStyle(SpShSupV.Document, "BOLD");
                // SetQtyFlag must run before mQtyFlag is passed on, so the report uses the
                // quantity type chosen in this tab's combo.
                SetQtyFlag(cmbSupVenQtyType);
                RTRep11s.xGenRep(mDef6, Conn, WS, Styles, chkSupVDateRange.Checked, mQtyFlag);
                SpShSupV.Document.Worksheets.ActiveWorksheet = WS;
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpShSupV.EndUpdate();
                Conn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Builds the month-by-month report for the definition's processor subset, mDef6.xProcSS,
        /// on a sheet named "Monthly_" plus the definition name.
        /// </summary>
        private void btnSupVMonthlyDetails_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (cmbSupV.SelectedItem == null)
                {
                    return;
                }
                Conn.Open();
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string ProcID = mDef6.xProcSS;
                SpShSupV.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet WS;
                WS = SpShSupV.ActiveWorksheet;
                string WSName = "Monthly_" + mDef6.xName;
                DevExpress.Spreadsheet.StyleCollection Styles;
                Styles = SpShSupV.Document.Styles;
                CheckWBStyle(SpShSupV.Document, "BOLD");
                CheckWSExists(SpShSupV.Document, WSName);
                // The sheet is checked again after CheckWSExists, and the handler stops quietly if
                // it is still missing.
                if (SpShSupV.Document.Worksheets.Contains(WSName) == false)
                {
                    return;
                }
                WS = SpShSupV.Document.Worksheets[WSName];
                SetQtyFlag(cmbSupVenQtyType);
                RTRep11s.xGenRep_Monthly(Conn, ProcID, WS, Styles, chkSupVDateRange.Checked, mQtyFlag);
                SpShSupV.Document.Worksheets.ActiveWorksheet = WS;
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpShSupV.EndUpdate();
                Conn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Drills down from one cell of the vendor report into a detail sheet for one processor and
        /// resource. Column A of the selected row must hold a processor ID. The nearest "Header"
        /// row above the cell must hold a resource name in the selected column.
        /// </summary>
        private void btnSupVProcDetails_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (cmbSupV.SelectedItem == null)
                {
                    return;
                }
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                DevExpress.Spreadsheet.StyleCollection Styles;
                string WSName = mDef6.xName;
                // The report sheet must already exist, so Generate has to be run before drilling
                // down.
                if (SpShSupV.Document.Worksheets.Contains(WSName) == false)
                {
                    return;
                }
                DevExpress.Spreadsheet.Worksheet WS = SpShSupV.Document.Worksheets[WSName];
                DevExpress.Spreadsheet.CellRange Selection = WS.SelectedCell;
                if (Selection.Count() == 0)
                {
                    return;
                }
                int ColIdx = Selection[0].ColumnIndex;
                int RowIdx = Selection[0].RowIndex;
                CQBClasses.Processor P = new CQBClasses.Processor();
             
                // The null check comes first so that an empty column-A cell shows the message
                // instead of throwing. A value that is not a processor ID shows the same message.
                if (WS.Rows[RowIdx][0].Value == null || !Processors.xGetByID(WS.Rows[RowIdx][0].Value.ToString(), out P))
                {
                    MessageBox.Show("Please Select a Valid Row");
                    return;
                }
                int HeaderRowIdx = -1;
                if (!GetHeaderRowIndex(WS, RowIdx, out HeaderRowIdx))
                {
                    return;
                }
                CQBClasses.Resource R = new CQBClasses.Resource();
                // The resource is found by name, reading the header cell in the selected column.
                // For example, a click on row 12, column 4 with "Header" in row 5 reads the cell
                // at row 5, column 4.
                if (!Resources.xGetByName(WS.Columns[ColIdx][HeaderRowIdx].Value.ToString(),out R))
                {
                    MessageBox.Show("Invalid Resource");
                    return;
                }

                // The sheet name is cut to 30 characters to stay within the 31-character limit on
                // spreadsheet sheet names. For example, processor "CentralWarehouse" (16
                // characters) and resource "Diesel" give "Supply_CentralWarehouse_Diesel" (30
                // characters), which is kept whole. Pairs whose names agree in the first 30
                // characters share one sheet.
                string dstSheet = "Supply" + "_" + P.xName + "_" + R.xName;
                if (dstSheet.Length > 30)
                    dstSheet = dstSheet.Substring(0, 30);
                CheckWSExists(SpShSupV.Document, dstSheet);
                SpShSupV.Document.Worksheets.ActiveWorksheet = SpShSupV.Document.Worksheets[dstSheet];
                // The connection is opened only after every check has passed, so an invalid
                // selection never touches the database.
                Conn.Open();
                SpShSupV.Document.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet dest = SpShSupV.Document.Worksheets[dstSheet];
                Styles = SpShSupV.Document.Styles;

                // mQtyFlag is not refreshed here, so the detail sheet uses the quantity type from
                // the last SetQtyFlag call.
                RTRep11s.xGenRep_Details_Supply(Conn, dest, Styles, P, R, chkSupVDateRange.Checked, mQtyFlag);
                SpShSupV.Document.Worksheets.ActiveWorksheet = dest;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Conn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
                // EndUpdate is called on the Document, matching the Document-level BeginUpdate
                // used in this handler.
                SpShSupV.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Opens the date-range dialog and, unless it is cancelled, shows the chosen range in
        /// lblSupVDate through PTMFunctions.xPopDateRange.
        /// </summary>
        private void lblSupVDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                FrmDateRange oFrm = new FrmDateRange();
                oFrm.ShowDialog();
                if (GVar.Misc.Cancel == true)
                {
                    return;
                }
                PTMFunctions.xPopDateRange(lblSupVDate);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds the supply-resource report for mDef6 through RTRep12s, in the same order as the
        /// vendor report: ensure the sheet, begin the update, read the styles, set the quantity
        /// flag, then generate.
        /// </summary>
        private void btnSupResGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (cmbSupR.SelectedItem == null)
                {
                    return;
                }
                Conn.Open();
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string WSname = mDef6.xName;
                CheckWSExists(SpShSupRes.Document, WSname);
                SpShSupRes.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet WS = SpShSupRes.Document.Worksheets[WSname];
                DevExpress.Spreadsheet.StyleCollection Styles;
                Styles = SpShSupRes.Document.Styles;
                CheckWBStyle(SpShSupRes.Document, "BOLD");
                SetQtyFlag(cmbSupResQtyType);
                RTRep12s.xGenRep(mDef6, Conn, WS, Styles, chkSupResDateRange.Checked, mQtyFlag);
                SpShSupRes.Document.Worksheets.ActiveWorksheet = WS;
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpShSupRes.EndUpdate();
                Conn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Delegates the resource tab's date-range choice to SelectDateRange.
        /// </summary>
        private void lblSupResDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        /// <summary>
        /// This is the reverse of the vendor drill-down. Column A of the selected row must hold a
        /// resource ID, and the header cell above the selected column must name a processor. The
        /// detail sheet is still built by RTRep11s.xGenRep_Details_Supply under a "Supply_" name.
        /// </summary>
        private void btnSupResDetailProc_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // The wait cursor is set before the checks, and the finally block resets it on
                // every early return.
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (cmbSupR.SelectedItem == null)
                {
                    return;
                }
                string WSName = mDef6.xName;
                if (SpShSupRes.Document.Worksheets.Contains(WSName) == false)
                {
                    return;
                }
                DevExpress.Spreadsheet.Worksheet WS = SpShSupRes.Document.Worksheets[WSName];
                DevExpress.Spreadsheet.CellRange Selection = WS.SelectedCell;
                if (Selection.Count() == 0)
                {
                    return;
                }
                int RowIdx = Selection[0].RowIndex;
                CQBClasses.Resource R = new CQBClasses.Resource();
                // Unlike the vendor drill-down, there is no null check on column A. An empty cell
                // throws, and the catch shows that exception's message.
                if (!Resources.xGetByID(WS.Rows[RowIdx][0].Value.ToString(), out R))
                {
                    MessageBox.Show("Please Select a Valid Row");
                    return;
                }
                int HeaderRowIdx = -1;
                if (!GetHeaderRowIndex(WS, RowIdx, out HeaderRowIdx))
                {
                    return;
                }
                int ColIdx = Selection[0].ColumnIndex;
                CQBClasses.Processor P = new CQBClasses.Processor();
                // The processor is found by name, reading the header cell in the selected column.
                if (!Processors.xGetByName(WS.Columns[ColIdx][HeaderRowIdx].Value.ToString(),out P))
                {
                    MessageBox.Show("Invalid Processor");
                    return;
                }

                // Uses the same name format and 30-character cut as the vendor drill-down, so the
                // same processor and resource pair maps to the same sheet name in this spreadsheet
                // too.
                string dstSheet = "Supply" + "_" + P.xName + "_" + R.xName;
                if (dstSheet.Length > 30)
                    dstSheet = dstSheet.Substring(0, 30);
                CheckWSExists(SpShSupRes.Document, dstSheet);
                SpShSupRes.Document.Worksheets.ActiveWorksheet = SpShSupRes.Document.Worksheets[dstSheet];
                Conn.Open();
                SpShSupRes.Document.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet dest = SpShSupRes.Document.Worksheets[dstSheet];

                DevExpress.Spreadsheet.StyleCollection Styles;
                Styles = SpShSupRes.Document.Styles;
                RTRep11s.xGenRep_Details_Supply(Conn, dest, Styles, P, R, chkSupResDateRange.Checked, mQtyFlag);
                SpShSupRes.Document.Worksheets.ActiveWorksheet = dest;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Conn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
                // Closes the Document-level update batch started before the detail report was
                // generated.
                SpShSupRes.Document.EndUpdate();
            }
        }
    }
}
