/*
 * Handles the 123 versions of two tabs on the same form. The general style tab's add, update and
 * delete buttons hand its tree and text-box controls to RTFormDef912s. The DE style tab's tree
 * fills a spreadsheet whose rows can be clicked, added or deleted. Both style trees follow the
 * same path as the 456 tab: take the first six characters of the selected node name, load
 * mRTForm36 by them, rebuild the processor and resource trees from its flags, then fill or expand
 * according to node level. Database work opens a new connection per click and closes it in
 * finally.
 */
using DevExpress.Utils;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmRTFormDef36
    {
        /// <summary>
        /// mRTForm36 is reloaded from the first six characters of the node name before
        /// PopTabDefGen123 runs, since that method reads its flags. A level-1 node hands every Gen
        /// tree and the name box to xPopInRev123. Other levels load the node's children with the
        /// "Gen" kind and expand it.
        /// </summary>
        private void TVGenStyleStyle123_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode xNode = TVGenStyleStyle123.SelectedNode;
                txtGenStyleName123.Text = "";
                if (xNode == null)
                {
                    return;
                }
                string xFeatureID = TVGenStyleStyle123.SelectedNode.Name.Substring(0, 6);
                mRTForm36 = DaldaDex.RTFormDef36s.xGetByID(xFeatureID);
                PopTabDefGen123();
                if (xNode.Level == 1)
                {
                    string xStyleID912 = TVGenStyleStyle123.SelectedNode.Name;
                    RTFormDef912s.xPopInRev123(TVGenStyleStyle123, TVGenStyleProc1_123, TVGenStyleProc2_123, TVGenStyleProc3_123, TVGenStyleRes123, TVGenStyleProc11_123, TVGenStyleProc12_123, TVGenStyleProc13_123, txtGenStyleName123);
                }
                else
                {
                    RTFormDef912s.xPopTVNodeList9(xNode, "Gen");
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Shares xAddUpdateGenClick123 with the update button: true here takes the add path and
        /// false there the update path. Errors are shown in a message box with the project caption
        /// rather than discarded.
        /// </summary>
        private void btnGenStyleAdd123_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                cn.Open();
                RTFormDef912s.xAddUpdateGenClick123(cn, mRTForm36, true, TVGenStyleStyle123, TVGenStyleProc1_123, TVGenStyleProc2_123, TVGenStyleProc3_123, TVGenStyleRes123, TVGenStyleProc11_123, TVGenStyleProc12_123, TVGenStyleProc13_123, txtGenStyleName123);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// The confirmation comes before the connection opens, so a No answer returns without
        /// touching the database, while finally still calls Close on the unopened connection.
        /// Errors from the delete itself are discarded.
        /// </summary>
        private void btnGenStyleDelete123_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string xMessage = "Are you sure ? You Want To Delete.";
                DialogResult dlgResult = MessageBox.Show(xMessage, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.No)
                {
                    return;
                }
                cn.Open();
                RTFormDef912s.xDeleteStyleGen(cn, TVGenStyleStyle123, "Gen");
            }
            catch
            {

            }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Same call as the add button, with false as the third argument.
        /// </summary>
        private void btnGenStyleUpdate123_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                cn.Open();
                RTFormDef912s.xAddUpdateGenClick123(cn, mRTForm36, false, TVGenStyleStyle123, TVGenStyleProc1_123, TVGenStyleProc2_123, TVGenStyleProc3_123, TVGenStyleRes123, TVGenStyleProc11_123, TVGenStyleProc12_123, TVGenStyleProc13_123, txtGenStyleName123);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Fills the resource tree by name list with false as the last argument and each processor
        /// tree with true. It ties every processor's label and tree visibility to xIsAlive,
        /// processor 1 included. Trees are filled whether shown or not, and an exception stops the
        /// remaining steps.
        /// </summary>
        private void PopTabDefGen123()
        {
            try
            {
                SSs.xPopTVSSNames(TVGenStyleRes123, "Resource", false);
                lblGenStyleProc1_123.Visible = mRTForm36.xProc1.xIsAlive;
                lblGenStyleProc1_123.Text = mRTForm36.xProc1.xName;
                TVGenStyleProc1_123.Visible = mRTForm36.xProc1.xIsAlive;
                SSs.xPopTVSSNames(TVGenStyleProc1_123, "Processor", true);
                lblGenStyleProc2_123.Visible = mRTForm36.xProc2.xIsAlive;
                lblGenStyleProc2_123.Text = mRTForm36.xProc2.xName;
                TVGenStyleProc2_123.Visible = mRTForm36.xProc2.xIsAlive;
                SSs.xPopTVSSNames(TVGenStyleProc2_123, "Processor", true);
                lblGenStyleProc3_123.Visible = mRTForm36.xProc3.xIsAlive;
                lblGenStyleProc3_123.Text = mRTForm36.xProc3.xName;
                TVGenStyleProc3_123.Visible = mRTForm36.xProc3.xIsAlive;
                SSs.xPopTVSSNames(TVGenStyleProc3_123, "Processor", true);
                lblGenStyleProc11_123.Visible = mRTForm36.xProc11.xIsAlive;
                lblGenStyleProc11_123.Text = mRTForm36.xProc11.xName;
                TVGenStyleProc11_123.Visible = mRTForm36.xProc11.xIsAlive;
                SSs.xPopTVSSNames(TVGenStyleProc11_123, "Processor", true);
                lblGenStyleProc12_123.Visible = mRTForm36.xProc12.xIsAlive;
                lblGenStyleProc12_123.Text = mRTForm36.xProc12.xName;
                TVGenStyleProc12_123.Visible = mRTForm36.xProc12.xIsAlive;
                SSs.xPopTVSSNames(TVGenStyleProc12_123, "Processor", true);
                lblGenStyleProc13_123.Visible = mRTForm36.xProc13.xIsAlive;
                lblGenStyleProc13_123.Text = mRTForm36.xProc13.xName;
                TVGenStyleProc13_123.Visible = mRTForm36.xProc13.xIsAlive;
                SSs.xPopTVSSNames(TVGenStyleProc13_123, "Processor", true);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Double-clicking a root node loads its processor members beneath it, and other levels are
        /// ignored. The processor 1, 2, 11 and 12 handlers below follow the same rule for their own
        /// trees.
        /// </summary>
        private void TVGenStyleProc3_123_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (TVGenStyleProc3_123.SelectedNode == null || TVGenStyleProc3_123.SelectedNode.Level != 0)
            {
                return;
            }
            SSs.xPopMembers_Node(TVGenStyleProc3_123.SelectedNode, "Processor", "");
        }
        private void TVGenStyleProc1_123_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (TVGenStyleProc1_123.SelectedNode == null || TVGenStyleProc1_123.SelectedNode.Level != 0)
            {
                return;
            }
            SSs.xPopMembers_Node(TVGenStyleProc1_123.SelectedNode, "Processor", "");
        }
        private void TVGenStyleProc2_123_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (TVGenStyleProc2_123.SelectedNode == null || TVGenStyleProc2_123.SelectedNode.Level != 0)
            {
                return;
            }
            SSs.xPopMembers_Node(TVGenStyleProc2_123.SelectedNode, "Processor", "");
        }
        /// <summary>
        /// Same root-level rule, but members are loaded with the "Resource" kind.
        /// </summary>
        private void TVGenStyleRes_123_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (TVGenStyleRes123.SelectedNode == null || TVGenStyleRes123.SelectedNode.Level != 0)
                {
                    return;
                }
                SSs.xPopMembers_Node(TVGenStyleRes123.SelectedNode, "Resource", "");
            }
            catch
            {

            }
        }
        private void TVGenStyleProc11_123_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (TVGenStyleProc11_123.SelectedNode == null || TVGenStyleProc11_123.SelectedNode.Level != 0)
            {
                return;
            }
            SSs.xPopMembers_Node(TVGenStyleProc11_123.SelectedNode, "Processor", "");
        }
        private void TVGenStyleProc12_123_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (TVGenStyleProc12_123.SelectedNode == null || TVGenStyleProc12_123.SelectedNode.Level != 0)
            {
                return;
            }
            SSs.xPopMembers_Node(TVGenStyleProc12_123.SelectedNode, "Processor", "");
        }
        /// <summary>
        /// This handler and the resource one discard exceptions from xPopMembers_Node; the other
        /// processor handlers in this file have no try block.
        /// </summary>
        private void TVGenStyleProc13_123_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (TVGenStyleProc13_123.SelectedNode == null || TVGenStyleProc13_123.SelectedNode.Level != 0)
                {
                    return;
                }
                SSs.xPopMembers_Node(TVGenStyleProc13_123.SelectedNode, "Processor", "");
            }
            catch
            {

            }
        }
        /// <summary>
        /// The name box is trimmed in place before the call. xAddDE123 receives the control itself,
        /// so it reads the trimmed text and the user sees the trimmed name.
        /// </summary>
        private void btnDEStyleAdd123_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                cn.Open();
                txtDEStyle123.Text = txtDEStyle123.Text.Trim();
                RTFormDef912s.xAddDE123(cn, mRTForm36, txtDEStyle123, TVDEStyleProc1_123, TVDEStyleProc2_123, TVDEStyleProc3_123, TVDEStyleRes_123, TVDEStyleProc11_123, TVDEStyleProc12_123, TVDEStyleProc13_123, TVDEStyleStyle123);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// After confirmation, xDEDelStyle deletes based on the style tree, then the selected
        /// node's parent is reloaded with the "DE" kind and the sheet is cleared. The reload reads
        /// SelectedNode.Parent. With no selection that throws after the delete has run, and the
        /// catch then skips both the reload and the clear.
        /// </summary>
        private void btnDEStyleDeleteAll123_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string xMessage = "Are you sure ? You Want To Delete.";
                DialogResult dlgResult = MessageBox.Show(xMessage, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.No)
                {
                    return;
                }
                cn.Open();
                RTFormDef912s.xDEDelStyle(cn, TVDEStyleStyle123);
                RTFormDef912s.xPopTVNodeList9(TVDEStyleStyle123.SelectedNode.Parent, "DE");
                SpShDEStyle123.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {

            }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnDEStyleDelete123_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string xMessage = "Are you sure ? You Want To Delete.";
                DialogResult dlgResult = MessageBox.Show(xMessage, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.No)
                {
                    return;
                }
                // An empty selection or a root node ends the handler. This check runs after the
                // confirmation, so a confirmed delete can still do nothing.
                if (TVDEStyleStyle123.SelectedNode == null || TVDEStyleStyle123.SelectedNode.Level == 0)
                {
                    return;
                }
                string xStyleID9 = TVDEStyleStyle123.SelectedNode.Name;
                // The row ID comes from RTSpSh's mapping for the active row, not from column 0 as
                // in the click handler. After the row is deleted, the sheet is rebuilt for the
                // same style.
                string xID12 = RTSpSh.GetIDByRowNo(SpShDEStyle123.ActiveCell.RowIndex);
                cn.Open();
                RTFormDef912s.Del_ID12(cn, xID12);
                Pop_DEDefWS123(SpShDEStyle123.Document, xStyleID9, mRTForm36);
            }
            catch
            {

            }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// The sheet is cleared first, so it is empty even when nothing is selected or a later step
        /// fails. A level-1 node fills the sheet with its style's rows; other levels load children
        /// with the "DE" kind and expand. Both nested catches discard errors, so either way the
        /// handler just stops.
        /// </summary>
        private void TVDEStyleStyle123_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                try
                {
                    SpShDEStyle123.ActiveWorksheet.GetUsedRange().Clear();
                    if (TVDEStyleStyle123.SelectedNode == null)
                    {
                        return;
                    }
                    TreeNode xNode = TVDEStyleStyle123.SelectedNode;
                    txtDEStyle123.Text = "";
                    string xFeatureID = TVDEStyleStyle123.SelectedNode.Name.Substring(0, 6);
                    mRTForm36 = DaldaDex.RTFormDef36s.xGetByID(xFeatureID);
                    PopTabDefDE123();
                    if (xNode.Level == 1)
                    {
                        string xStyleID912 = TVDEStyleStyle123.SelectedNode.Name;
                        Pop_DEDefWS123(SpShDEStyle123.Document, xStyleID912, mRTForm36);
                    }
                    else
                    {
                        RTFormDef912s.xPopTVNodeList9(xNode, "DE");
                        xNode.Expand();
                    }
                }
                catch
                {

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Downloads the record named in column 0 of the clicked row and selects the matching node
        /// in each live processor tree and in the resource tree. The name box is set last, so any
        /// failed lookup leaves it unchanged.
        /// </summary>
        private void SpShDEStyle123_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection cn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            int xRowIndex = 0;
            try
            {
                xRowIndex = SpShDEStyle123.ActiveCell.RowIndex;
                string xID12 = SpShDEStyle123.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();
                CQBClasses.RTFormDef912 xRTForm12 = new CQBClasses.RTFormDef912();
                cn.Open();
                bool x = RTFormDef912s.DownLoad(cn, xID12, out xRTForm12);
                if (!x)
                {
                    return;
                }
                if (mRTForm36.xProc1.xIsAlive)
                {
                    // Processor nodes sit under prefix levels: a name like ABCDEF12 lies under
                    // ABC, then ABCDEF, then ABCDEF12. A missing prefix node throws, and the catch
                    // skips every later selection.
                    TVDEStyleProc1_123.SelectedNode = TVDEStyleProc1_123.Nodes[xRTForm12.xProc1.xName.Substring(0, 3)].Nodes[xRTForm12.xProc1.xName.Substring(0, 6)].Nodes[xRTForm12.xProc1.xName];
                }
                if (mRTForm36.xProc2.xIsAlive)
                {
                    TVDEStyleProc2_123.SelectedNode = TVDEStyleProc2_123.Nodes[xRTForm12.xProc2.xName.Substring(0, 3)].Nodes[xRTForm12.xProc2.xName.Substring(0, 6)].Nodes[xRTForm12.xProc2.xName];
                }
                if (mRTForm36.xProc3.xIsAlive)
                {
                    TVDEStyleProc3_123.SelectedNode = TVDEStyleProc3_123.Nodes[xRTForm12.xProc3.xName.Substring(0, 3)].Nodes[xRTForm12.xProc3.xName.Substring(0, 6)].Nodes[xRTForm12.xProc3.xName];
                }
                // The resource tree goes one level deeper, to the composition under the resource:
                // ABC, then ABCDEF, then ABCDEF01, then the composition name. A missing
                // composition key makes the indexer return null, which clears the selection
                // instead of throwing.
                TVDEStyleRes_123.SelectedNode = TVDEStyleRes_123.Nodes[xRTForm12.xResID.xName.Substring(0, 3)].Nodes[xRTForm12.xResID.xName.Substring(0, 6)].Nodes[xRTForm12.xResID.xName].Nodes[xRTForm12.xResComp.xName];
                // When the composition was not found, the resource node itself is selected
                // instead.
                if (TVDEStyleRes_123.SelectedNode == null)
                {
                    TVDEStyleRes_123.SelectedNode = TVDEStyleRes_123.Nodes[xRTForm12.xResID.xName.Substring(0, 3)].Nodes[xRTForm12.xResID.xName.Substring(0, 6)].Nodes[xRTForm12.xResID.xName];
                }
                // Processors 11 to 13 are flat trees whose names are root keys.
                if(mRTForm36.xProc11.xIsAlive)
                {
                    TVDEStyleProc11_123.SelectedNode = TVDEStyleProc11_123.Nodes[xRTForm12.xProc11.xName];
                }
                if (mRTForm36.xProc12.xIsAlive)
                {
                    TVDEStyleProc12_123.SelectedNode = TVDEStyleProc12_123.Nodes[xRTForm12.xProc12.xName];
                }
                if(mRTForm36.xProc13.xIsAlive)
                {
                    TVDEStyleProc13_123.SelectedNode = TVDEStyleProc13_123.Nodes[xRTForm12.xProc13.xName];
                }
                txtDEStyle123.Text = xRTForm12.xStyleName;
            }
            catch
            {

            }
            finally
            {
                // Also runs after the early return, so the connection is closed and the cursor
                // restored on every path.
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void TVDEStyleRes123_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }
        /// <summary>
        /// Same steps as Pop_WSDEStyle, for the 123 sheet: columns first, then the header list into
        /// mLstHeaderText, then the style's rows. Both methods write mLstHeaderText, so it holds
        /// the headers from whichever sheet was most recently filled successfully. EndUpdate runs
        /// even if a step throws.
        /// </summary>
        public void Pop_DEDefWS123(DevExpress.Spreadsheet.IWorkbook xWB, string xStyleID9, CQBClasses.RTFormDef36 xRTForm)
        {
            try
            {
                RTSpSh.xCreateCols(xRTForm, xWB, true, false, true);
                mLstHeaderText = RTSpSh.GetHeaderList();
                List<CQBClasses.RTFormDef912> xLstRef = RTFormDef912s.xGetLst12ByID9(xStyleID9).ToList();
                RTSpSh.PopRow_DE_FixCol(xRTForm, xLstRef);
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
        /// Rebuilds the DE tab trees for the current mRTForm36. Resources come from
        /// Resources.RPopTV, processors 1 to 3 from Processors.xPopTV, and processors 11 to 13 from
        /// SSs name lists. Each processor's label and tree are shown only when xIsAlive is set but
        /// are filled regardless. The sheet is not cleared here; TVDEStyleStyle123_AfterSelect
        /// clears it before calling.
        /// </summary>
        private void PopTabDefDE123()
        {
            try
            {
                Resources.RPopTV(TVDEStyleRes_123, false);
                lblDEStyleProc1_123.Visible = mRTForm36.xProc1.xIsAlive;
                lblDEStyleProc1_123.Text = mRTForm36.xProc1.xName;
                TVDEStyleProc1_123.Visible = mRTForm36.xProc1.xIsAlive;
                Processors.xPopTV(TVDEStyleProc1_123);
                lblDEStyleProc2_123.Visible = mRTForm36.xProc2.xIsAlive;
                lblDEStyleProc2_123.Text = mRTForm36.xProc2.xName;
                TVDEStyleProc2_123.Visible = mRTForm36.xProc2.xIsAlive;
                Processors.xPopTV(TVDEStyleProc2_123);
                lblDEStyleProc3_123.Visible = mRTForm36.xProc3.xIsAlive;
                lblDEStyleProc3_123.Text = mRTForm36.xProc3.xName;
                TVDEStyleProc3_123.Visible = mRTForm36.xProc3.xIsAlive;
                Processors.xPopTV(TVDEStyleProc3_123);
                lblDEStyleProc11_123.Visible = mRTForm36.xProc11.xIsAlive;
                lblDEStyleProc11_123.Text = mRTForm36.xProc11.xName;
                TVDEStyleProc11_123.Visible = mRTForm36.xProc11.xIsAlive;
                SSs.xPopTVSSNames(TVDEStyleProc11_123, "Processor", true);
                lblDEStyleProc12_123.Visible = mRTForm36.xProc12.xIsAlive;
                lblDEStyleProc12_123.Text = mRTForm36.xProc12.xName;
                TVDEStyleProc12_123.Visible = mRTForm36.xProc12.xIsAlive;
                SSs.xPopTVSSNames(TVDEStyleProc12_123, "Processor", true);
                lblDEStyleProc13_123.Visible = mRTForm36.xProc13.xIsAlive;
                lblDEStyleProc13_123.Text = mRTForm36.xProc13.xName;
                TVDEStyleProc13_123.Visible = mRTForm36.xProc13.xIsAlive;
                SSs.xPopTVSSNames(TVDEStyleProc13_123, "Processor", true);
            }
            catch
            {

            }
        }
    }
}
