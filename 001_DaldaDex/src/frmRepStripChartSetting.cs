/*
 * Backs a dialog that lists named strip chart settings in a tree, shows the chosen one as
 * show/hide checkboxes with prefix and suffix boxes, and lets the user add, update, delete or
 * select a setting. On load, StripChartSettings.DownLoad and xPopTV fill the tree over a
 * short-lived SqlConnection, the pattern combo is filled from the PatternType enum, and the node
 * named by GVar.PTM.Sel.StripchartSettings is selected. Selecting a node makes TV_AfterSelect
 * fetch the setting with xGetByName and copy its values into the controls. Add and Update read
 * every control into locals and pass them by position to xAdd or xUpdate, then rebuild the tree.
 * Select stores the chosen name in GVar.PTM.Sel.StripchartSettings, clears GVar.Misc.Cancel and
 * closes the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public partial class frmRepStripChartSetting : Form
    {
        /// <summary>
        /// Only builds the controls; settings are loaded later by the Load handler.
        /// </summary>
        public frmRepStripChartSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the same controls as the parameterless constructor; which setting starts selected
        /// is decided in the Load handler from GVar.PTM.Sel.StripchartSettings.
        /// </summary>
        public frmRepStripChartSetting(string xName)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves the form as a new setup under txtName once xValidateName accepts the name, then
        /// rebuilds the tree. Exceptions are caught and shown to the user.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // Each click uses its own connection. The finally block closes it on every path,
            // including the early return after a rejected name, where it was never opened; Close
            // on an unopened SqlConnection does not throw.
            SqlConnection pCN;
            pCN = new SqlConnection(GVar.ConnString.CQPrj);
            // The wait cursor is set before the try, so the finally block restores the default
            // cursor even when validation returns early.
            Cursor = Cursors.WaitCursor;
            try 
            {
                // Any message for a rejected name is left to xValidateName; here the handler just
                // stops without saving.
                if(!StripChartSettings.xValidateName(txtName.Text))
                    return;

                string xName = txtName.Text;
                bool xShowStructure = chkShowStructure.Checked;
                string xPatternStyle;
                // With nothing selected, the stored pattern is the name of PatternType.None.
                // Otherwise it is the combo's Text, which for enum items is their name.
                // TV_AfterSelect later matches that string against each item's ToString.
                if(cmbPatternStyle.SelectedItem==null)
                    xPatternStyle = PatternType.None.ToString();
                else
                    xPatternStyle = cmbPatternStyle.Text;

                bool xFromEntity = chkFromEntity.Checked;
                // Each field group is a show flag plus a trimmed prefix and suffix, so surrounding
                // spaces are never stored: "  Qty: " becomes "Qty:".
                string xPreFromEntity = txtPreFromEntity.Text.Trim();
                string xSuffixFromEntity = txtSuffixFromEntity.Text.Trim();

                bool xToEntity = chkToEntity.Checked;
                string xPreToEntity = txtPreToEntity.Text.Trim();
                string xSuffixToEntity = txtSuffixToEntity.Text.Trim();

                bool xQty = chkQuantity.Checked;
                string xPreQty = txtPreQty.Text.Trim();
                string xSuffixQty = txtSuffixQty.Text.Trim();

                // The ReCon quantity group is read here and goes to xAdd right after the quantity
                // group.
                bool xReConQty = chkReConQty.Checked;
                string xPreReConQty = txtPreReConQty.Text.Trim();
                string xSuffixReConQty = txtSuffixReConQty.Text.Trim();

                bool xDateFrom = chkDateFrom.Checked;
                string xPreDateFrom = txtPreDateFrom.Text.Trim();
                string xSuffixDateFrom = txtSuffixDateFrom.Text.Trim();

                bool xDateTo = chkDateTo.Checked;
                string xPreDateTo = txtPreDateTo.Text.Trim();
                string xSuffixDateTo = txtSuffixDateTo.Text.Trim();

                bool xRefNo = chkRefNo.Checked;
                string xPreRefNo = txtPreRefNo.Text.Trim();
                string xSuffixRefNo = txtSuffixRefNo.Text.Trim();

                bool xRemark = chkRemark.Checked;
                string xPreRemark = txtPreRemark.Text.Trim();
                string xSuffixRemark = txtSuffixRemark.Text.Trim();

                bool xV1 = chkV1.Checked;
                // The V1 and V2 groups also carry a name box, passed between the flag and the
                // prefix.
                string xV1Name = txtV1Name.Text.Trim();
                string xPreV1 = txtPreV1.Text.Trim();
                string xSuffixV1 = txtSuffixV1.Text.Trim();

                bool xV2 = chkV2.Checked;
                string xV2Name = txtV2Name.Text.Trim();
                string xPreV2 = txtPreV2.Text.Trim();
                string xSuffixV2 = txtSuffixV2.Text.Trim();
                
                bool xPhase = chkPhase.Checked;
                string xPrePhase = txtPhasePreFix.Text.Trim();
                string xSuffixPhase = txtPhaseSuffix.Text.Trim();

                bool xWF = chkWF.Checked;
                string xPreWF = txtWFPrefix.Text.Trim();
                string xSuffixWF = txtWFSuffix.Text.Trim();

                bool xItem = chkItem.Checked;
                string xPreItem = txtItemPrefix.Text.Trim();
                string xSuffixItem = txtItemSuffix.Text.Trim();

                // The connection is opened only after validation and all control reads, just
                // before the database work.
                pCN.Open();

                // The arguments are positional and must follow the parameter order of xAdd group
                // by group. Swapping two string arguments still compiles, so check the order when
                // adding a field. A false result only shows a message; the tree is still rebuilt
                // below.
                if (!StripChartSettings.xAdd(pCN, xName, xShowStructure, xPatternStyle, xFromEntity, xPreFromEntity, xSuffixFromEntity, xToEntity, xPreToEntity, xSuffixToEntity,xQty, xPreQty, xSuffixQty,
                    xReConQty, xPreReConQty, xSuffixReConQty, xDateFrom, xPreDateFrom, xSuffixDateFrom, xDateTo, xPreDateTo, xSuffixDateTo, xRefNo, xPreRefNo, xSuffixRefNo, xRemark, xPreRemark, xSuffixRemark,
                    xV1, xV1Name, xPreV1, xSuffixV1, xV2, xV2Name, xPreV2, xSuffixV2, xPhase, xPrePhase, xSuffixPhase, xWF, xPreWF, xSuffixWF, xItem, xPreItem, xSuffixItem))
                    MessageBox.Show("Setup Not Saved", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Rebuilds the tree on the same open connection. It then reselects the node keyed
                // by GVar.PTM.Sel.StripchartSettings, the previously chosen setting, not the newly
                // added one. If no node has that key, the indexer returns null and the selection
                // is cleared.
                StripChartSettings.xPopTV(pCN, TV);
                TV.SelectedNode = TV.Nodes[GVar.PTM.Sel.StripchartSettings];
            }
            catch (Exception ex)
            {
                // Any error, database errors included, is shown to the user; the finally block
                // still closes the connection and resets the cursor.
                MessageBox.Show(ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                pCN.Close();
                Cursor = Cursors.Default;
            }
        }

        private void frmStripChartSetting_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection pCN;
                pCN = new SqlConnection(GVar.ConnString.CQPrj);
                // The connection is opened and closed inside the try, and any exception is
                // swallowed, so the form opens with whatever had been loaded before the failure.
                pCN.Open();

                // DownLoad runs before xPopTV on the same connection, and the connection is closed
                // right after, before the UI work below.
                StripChartSettings.DownLoad(pCN);                
                StripChartSettings.xPopTV(pCN, TV);
                pCN.Close();

                // Title is caption, version and project name joined by colons, for example
                // "Cap:2:Proj" for those three parts.
                Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;
                // The combo must be filled before a node is selected. Selecting a node runs
                // TV_AfterSelect, which looks for the stored pattern among the combo items and
                // would find none in an empty list.
                xPopPatterStyle();

                // Setting SelectedNode raises AfterSelect, which loads that setting into the
                // controls.
                TV.SelectedNode = TV.Nodes[GVar.PTM.Sel.StripchartSettings];
            }
            catch
            {

            }
        }

        private void xPopPatterStyle()
        {
            try
            {
                // Cleared first so repeated calls do not duplicate entries. The items added are
                // the PatternType values themselves, not strings, so SelectedItem holds an enum
                // value and its text is the value's name.
                cmbPatternStyle.Items.Clear();
                foreach(PatternType pF in Enum.GetValues(typeof(PatternType)))
                    cmbPatternStyle.Items.Add(pF);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Resets the name, the structure flag and the listed show/prefix/suffix groups.
        /// TV_AfterSelect calls this before copying in a setting's values.
        /// </summary>
        public void xClearAll()
        {
            try
            {
                txtName.Text = "";
                chkShowStructure.Checked = false;
                cmbPatternStyle.SelectedText = "";

                chkFromEntity.Checked = false;
                txtPreFromEntity.Text = "";
                txtSuffixFromEntity.Text = "";

                chkToEntity.Checked = false;
                txtPreToEntity.Text = "";
                txtSuffixToEntity.Text = "";

                chkQuantity.Checked = false;
                txtPreQty.Text = "";
                txtSuffixQty.Text = "";

                chkDateFrom.Checked = false;
                txtPreDateFrom.Text = "";
                txtSuffixDateFrom.Text = "";

                chkDateTo.Checked = false;
                txtPreDateTo.Text = "";
                txtSuffixDateTo.Text = "";

                chkRefNo.Checked = false;
                txtPreRefNo.Text = "";
                txtSuffixRefNo.Text = "";

                chkRemark.Checked = false;
                txtPreRemark.Text = "";
                txtSuffixRemark.Text = "";

                chkV1.Checked = false;
                txtV1Name.Text = "";
                txtPreV1.Text = "";
                txtSuffixV1.Text = "";

                chkV2.Checked = false;
                txtV2Name.Text = "";
                txtPreV2.Text = "";
                txtSuffixV2.Text = "";

                chkPhase.Checked = false;
                txtPhasePreFix.Text = "";
                txtPhaseSuffix.Text = "";

                chkWF.Checked = false;
                txtWFPrefix.Text = "";
                txtWFSuffix.Text = "";

                chkItem.Checked = false;
                txtItemPrefix.Text = "";
                txtItemSuffix.Text = "";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads the setting named by the selected node into the controls, like TV_AfterSelect, but
        /// assigns the stored pattern straight to SelectedItem instead of matching item names.
        /// </summary>
        private void lstSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                    return;

                StripChartSetting pSelect;
                // A null result, meaning no setting has that name, leaves the controls unchanged.
                pSelect = StripChartSettings.xGetByName(TV.SelectedNode.Text);
                if (pSelect == null)
                    return;

                xClearAll();

                txtName.Text = pSelect.xName;
                chkShowStructure.Checked = pSelect.xShowStructure;
                cmbPatternStyle.SelectedItem = pSelect.xPattentStyle;

                chkFromEntity.Checked = pSelect.xShowFromEntity;
                txtPreFromEntity.Text = pSelect.xPrefixFromEntity;
                txtSuffixFromEntity.Text = pSelect.xSuffixFromEntity;

                chkToEntity.Checked = pSelect.xShowToEntity;
                txtPreToEntity.Text = pSelect.xPrefixToEntity;
                txtSuffixToEntity.Text = pSelect.xSuffixToEntity;

                chkQuantity.Checked = pSelect.xShowQty;
                txtPreQty.Text = pSelect.xPrefixQty;
                txtSuffixQty.Text = pSelect.xSuffixQty;

                chkDateFrom.Checked = pSelect.xShowDateFrom;
                txtPreDateFrom.Text = pSelect.xPrefixDateFrom;
                txtSuffixDateFrom.Text = pSelect.xSuffixDateFrom;

                chkDateTo.Checked = pSelect.xShowDateTo;
                txtPreDateTo.Text = pSelect.xPrefixDateTo;
                txtSuffixDateTo.Text = pSelect.xSuffixDateTo;

                chkRefNo.Checked = pSelect.xShowRefNo;
                txtPreRefNo.Text = pSelect.xPrefixRefNo;
                txtSuffixRefNo.Text = pSelect.xSuffixRefNo;

                chkRemark.Checked = pSelect.xShowRemark;
                txtPreRemark.Text = pSelect.xPrefixRemark;
                txtSuffixRemark.Text = pSelect.xSuffixRemark;

                chkV1.Checked = pSelect.xShowV1;
                txtV1Name.Text = pSelect.xV1Name;
                txtPreV1.Text = pSelect.xPrefixV1;
                txtSuffixV1.Text = pSelect.xSuffixV1;

                chkV2.Checked = pSelect.xShowV2;
                txtV2Name.Text = pSelect.xV2Name;
                txtPreV2.Text = pSelect.xPrefixV2;
                txtSuffixV2.Text = pSelect.xSuffixV2;

                chkPhase.Checked = pSelect.xShowPhase;
                txtPhasePreFix.Text = pSelect.xPrefixPhase;
                txtPhaseSuffix.Text = pSelect.xSuffixPhase;

                chkWF.Checked = pSelect.xShowWF;
                txtWFPrefix.Text = pSelect.xPrefixWF;
                txtWFSuffix.Text = pSelect.xSuffixWF;

                chkItem.Checked = pSelect.xShowItem;
                txtItemPrefix.Text = pSelect.xPrefixItem;
                txtItemSuffix.Text = pSelect.xSuffixItem;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Overwrites the stored setting named by the selected node with the current control
        /// values, then rebuilds the tree.
        /// </summary>
        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection pCN;
            pCN = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TV.SelectedNode == null)
                    return;

                // The name comes from the selected node, not from txtName. Editing txtName
                // therefore does not rename anything; the record named by the node text is
                // overwritten.
                string xName = TV.SelectedNode.Text;
                bool xShowStructure = chkShowStructure.Checked;
                string xPatternStyle;
                // Same pattern rule as in Add: no selection stores the name of PatternType.None.
                if (cmbPatternStyle.SelectedItem == null)
                    xPatternStyle = PatternType.None.ToString();
                else
                    xPatternStyle = cmbPatternStyle.Text;


                bool xFromEntity = chkFromEntity.Checked;
                string xPreFromEntity = txtPreFromEntity.Text.Trim();
                string xSuffixFromEntity = txtSuffixFromEntity.Text.Trim();

                bool xToEntity = chkToEntity.Checked;
                string xPreToEntity = txtPreToEntity.Text.Trim();
                string xSuffixToEntity = txtSuffixToEntity.Text.Trim();

                bool xQty = chkQuantity.Checked;
                string xPreQty = txtPreQty.Text.Trim();
                string xSuffixQty = txtSuffixQty.Text.Trim();

                bool xReConQty = chkReConQty.Checked;
                string xPreReConQty = txtPreReConQty.Text.Trim();
                string xSuffixReConQty = txtSuffixReConQty.Text.Trim();

                bool xDateFrom = chkDateFrom.Checked;
                string xPreDateFrom = txtPreDateFrom.Text.Trim();
                string xSuffixDateFrom = txtSuffixDateFrom.Text.Trim();

                bool xDateTo = chkDateTo.Checked;
                string xPreDateTo = txtPreDateTo.Text.Trim();
                string xSuffixDateTo = txtSuffixDateTo.Text.Trim();

                bool xRefNo = chkRefNo.Checked;
                string xPreRefNo = txtPreRefNo.Text.Trim();
	            string xSuffixRefNo = txtSuffixRefNo.Text.Trim();

                bool xRemark = chkRemark.Checked;
	            string xPreRemark = txtPreRemark.Text.Trim();
	            string xSuffixRemark = txtSuffixRemark.Text.Trim();

	            bool xV1 = chkV1.Checked;
	            string xV1Name = txtV1Name.Text.Trim();
	            string xPreV1 = txtPreV1.Text.Trim();
	            string xSuffixV1 = txtSuffixV1.Text.Trim();

	            bool xV2 = chkV2.Checked;
	            string xV2Name = txtV2Name.Text.Trim();
	            string xPreV2 = txtPreV2.Text.Trim();
	            string xSuffixV2 = txtSuffixV2.Text.Trim();
        		
	            bool xPhase = chkPhase.Checked;
	            string xPrePhase = txtPhasePreFix.Text.Trim();
	            string xSuffixPhase = txtPhaseSuffix.Text.Trim();

	            bool xWF = chkWF.Checked;
	            string xPreWF = txtWFPrefix.Text.Trim();
	            string xSuffixWF = txtWFSuffix.Text.Trim();

	            bool xItem = chkItem.Checked;
	            string xPreItem = txtItemPrefix.Text.Trim();
	            string xSuffixItem = txtItemSuffix.Text.Trim();

                pCN.Open();

                // Arguments follow the same positional order as the xAdd call, so both calls must
                // change together when a field is added.
                if (!StripChartSettings.xUpdate(pCN, xName, xShowStructure, xPatternStyle, xFromEntity, xPreFromEntity, xSuffixFromEntity, xToEntity, xPreToEntity, xSuffixToEntity, xQty, xPreQty, xSuffixQty,
                    xReConQty, xPreReConQty, xSuffixReConQty, xDateFrom, xPreDateFrom, xSuffixDateFrom, xDateTo, xPreDateTo, xSuffixDateTo, xRefNo, xPreRefNo, xSuffixRefNo, xRemark, xPreRemark, xSuffixRemark,
                    xV1, xV1Name, xPreV1, xSuffixV1, xV2, xV2Name, xPreV2, xSuffixV2, xPhase, xPrePhase, xSuffixPhase, xWF, xPreWF, xSuffixWF, xItem, xPreItem, xSuffixItem))
                    MessageBox.Show("Setup Not Saved", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                StripChartSettings.xPopTV(pCN, TV);
                // Reselects the node whose key is xName. This raises AfterSelect again, which
                // reloads the controls from the setting looked up by that name.
                TV.SelectedNode = TV.Nodes[xName];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                pCN.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the setting named by the selected node after a confirmation, then rebuilds the
        /// tree.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            SqlConnection pCN;
            pCN = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TV.SelectedNode == null)
                    return;
                // Answering No returns before the connection is opened; the finally block still
                // resets the cursor.
                if (MessageBox.Show("You are deleting record. Are you sure ?", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                string xName = TV.SelectedNode.Text;

                pCN.Open();

                // Errors from the delete or the rebuild go to the empty catch, so no message is
                // shown, unlike in Add and Update.
                StripChartSettings.xDelete(pCN, xName);
                StripChartSettings.xPopTV(pCN, TV);
            }
            catch
            {

            }
            finally
            {
                pCN.Close();
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Confirms the selected setting and closes the dialog. With no node selected, nothing is
        /// recorded and the form stays open.
        /// </summary>
        private void btnOKSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                    return;

                // Clearing GVar.Misc.Cancel tells the caller a choice was made. The stored name is
                // also what Load and Add reselect the next time.
                GVar.Misc.Cancel = false;
                GVar.PTM.Sel.StripchartSettings = TV.SelectedNode.Text;
                Close();
            }
            catch
            { }
        }

        /// <summary>
        /// The tree's DrawMode is OwnerDrawText, so node text is painted by this handler through
        /// BCFunctions.TVDrawNode. Exceptions are swallowed so a failed draw does not break
        /// painting.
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
        /// Runs on every node selection, including those caused by setting SelectedNode in Load,
        /// Add and Update.
        /// </summary>
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                    return;

                StripChartSetting pSelect;
                pSelect = StripChartSettings.xGetByName(TV.SelectedNode.Text);
                // If no setting matches the node text, the handler stops before xClearAll and
                // leaves the previous values on screen.
                if (pSelect == null)
                    return;

                xClearAll();

                txtName.Text = pSelect.xName;
                chkShowStructure.Checked = pSelect.xShowStructure;

                // The match uses ToString because the stored pattern is a string while the items
                // are PatternType values: a stored "None" selects the item PatternType.None. If no
                // item name matches, SelectedItem is not set here.
                ComboBox.ObjectCollection pCollection = cmbPatternStyle.Items;
                for (int i = 0; i < pCollection.Count; i++)
                    if (pCollection[i].ToString() == pSelect.xPattentStyle)
                        cmbPatternStyle.SelectedItem = pCollection[i];

                chkFromEntity.Checked = pSelect.xShowFromEntity;
                txtPreFromEntity.Text = pSelect.xPrefixFromEntity;
                txtSuffixFromEntity.Text = pSelect.xSuffixFromEntity;

                chkToEntity.Checked = pSelect.xShowToEntity;
                txtPreToEntity.Text = pSelect.xPrefixToEntity;
                txtSuffixToEntity.Text = pSelect.xSuffixToEntity;

                chkQuantity.Checked = pSelect.xShowQty;
                txtPreQty.Text = pSelect.xPrefixQty;
                txtSuffixQty.Text = pSelect.xSuffixQty;

                // The ReCon Qty controls are filled from xShowDesQty, xPrefixDesQty and
                // xSuffixDesQty.
                chkReConQty.Checked = pSelect.xShowDesQty;
                txtPreReConQty.Text = pSelect.xPrefixDesQty;
                txtSuffixReConQty.Text = pSelect.xSuffixDesQty;

                chkDateFrom.Checked = pSelect.xShowDateFrom;
                txtPreDateFrom.Text = pSelect.xPrefixDateFrom;
                txtSuffixDateFrom.Text = pSelect.xSuffixDateFrom;

                chkDateTo.Checked = pSelect.xShowDateTo;
                txtPreDateTo.Text = pSelect.xPrefixDateTo;
                txtSuffixDateTo.Text = pSelect.xSuffixDateTo;

                chkRefNo.Checked = pSelect.xShowRefNo;
                txtPreRefNo.Text = pSelect.xPrefixRefNo;
                txtSuffixRefNo.Text = pSelect.xSuffixRefNo;

                chkRemark.Checked = pSelect.xShowRemark;
                txtPreRemark.Text = pSelect.xPrefixRemark;
                txtSuffixRemark.Text = pSelect.xSuffixRemark;

                // For V1 and V2 the stored display name fills its own box beside the prefix and
                // suffix.
                chkV1.Checked = pSelect.xShowV1;
                txtV1Name.Text = pSelect.xV1Name;
                txtPreV1.Text = pSelect.xPrefixV1;
                txtSuffixV1.Text = pSelect.xSuffixV1;

                chkV2.Checked = pSelect.xShowV2;
                txtV2Name.Text = pSelect.xV2Name;
                txtPreV2.Text = pSelect.xPrefixV2;
                txtSuffixV2.Text = pSelect.xSuffixV2;

                chkPhase.Checked = pSelect.xShowPhase;
                txtPhasePreFix.Text = pSelect.xPrefixPhase;
                txtPhaseSuffix.Text = pSelect.xSuffixPhase;

                chkWF.Checked = pSelect.xShowWF;
                txtWFPrefix.Text = pSelect.xPrefixWF;
                txtWFSuffix.Text = pSelect.xSuffixWF;

                chkItem.Checked = pSelect.xShowItem;
                txtItemPrefix.Text = pSelect.xPrefixItem;
                txtItemSuffix.Text = pSelect.xSuffixItem;
            }
            catch
            {

            }
        }
    }
}
