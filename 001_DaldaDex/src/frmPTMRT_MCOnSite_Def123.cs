/*
 * Drives the Def Style Daily tab, where the style definitions for this form are built and edited.
 * PopTabDefDE shows only the processor trees whose slot is alive on mRTForm36, and fills them.
 * Choosing a style in TVDEStyleStyle loads its rows into SpShDEStyle through Pop_DEDefWS, and
 * clicking a row reloads that definition and reselects its processors and resource in the trees.
 * Add, Delete Row and Delete All write through RTFormDef912s over a connection opened for each
 * click, then refresh the tree or the sheet. mDEDefHeaderText, filled by Pop_DEDefWS, supplies the
 * bold column titles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public partial class frmPTMRT_MCOnSite : Form
    {
        private void btnDEStyleAdd_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                con.Open();
                // The name is trimmed in the box itself before it goes to xAddDE171, which
                // receives the box and the selection trees rather than extracted values.
                txtDEStyle.Text = txtDEStyle.Text.Trim();
                RTFormDef912s.xAddDE171(con, mRTForm36, txtDEStyle, TVDEStyleProc1, TVDEStyleRes,
                    TVDEStyleProc11, TVDEStyleProc12, TVDEStyleProc13,
                    TVDEStyleStyle);
            }
            catch (Exception ex)
            {
                // Errors from the add are shown with the project caption as the box title.
                MessageBox.Show(ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); this.Cursor = Cursors.Default; }
        }

        private void btnDEStyleDeleteAll_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Answering No leaves everything untouched; the finally block still closes the
                // unopened connection and restores the cursor.
                if (MessageBox.Show("Are you sure ? You Want To Delete All Styles.", GVar.PTM.Prj.Caption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                { return; }

                con.Open();
                // The style tree is passed whole to xDEDelStyle; afterwards the tree is reloaded
                // with this form's "DE" styles and the sheet is cleared.
                RTFormDef912s.xDEDelStyle(con, TVDEStyleStyle);
                RTFormDef912s.xPopTVList9(TVDEStyleStyle, mRTForm36.xId6, "DE");
                SpShDEStyle.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch { }
            finally { con.Close(); this.Cursor = Cursors.Default; }
        }

        private void btnDEStyleDelete_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The question is asked before checking that a style is selected, so with no
                // selection a Yes still does nothing.
                if (MessageBox.Show("Are you sure ? You Want To Delete.", GVar.PTM.Prj.Caption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                { return; }

                if (TVDEStyleStyle.SelectedNode == null)
                { return; }

                string aStyleID = TVDEStyleStyle.SelectedNode.Name;
                // RTSpSh maps the active cell's row to a definition ID, so the deleted entry is
                // the one under the cursor, not the selected tree node.
                string aID = RTSpSh.GetIDByRowNo(SpShDEStyle.ActiveCell.RowIndex);

                con.Open();
                RTFormDef912s.Del_ID12(con, aID);
                // The sheet is rebuilt for the selected style so the removed row disappears.
                Pop_DEDefWS(SpShDEStyle.Document, aStyleID, mRTForm36);
            }
            catch { }
            finally { con.Close(); this.Cursor = Cursors.Default; }
        }

        private void btnDEStyleExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        private void TVDEStyleStyle_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVDEStyleStyle.SelectedNode == null) { return; }
                // The node text becomes the editable name, and the node's Name key is the style ID
                // used to load its rows.
                txtDEStyle.Text = TVDEStyleStyle.SelectedNode.Text;

                string aDefID = TVDEStyleStyle.SelectedNode.Name;
                Pop_DEDefWS(SpShDEStyle.Document, aDefID, mRTForm36);

            }
            catch { }
        }

        private void SpShDEStyle_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            int aRowIndex = 0;
            try
            {
                // Column 0 of the clicked row holds the definition ID.
                aRowIndex = SpShDEStyle.ActiveCell.RowIndex;
                string aID = SpShDEStyle.ActiveWorksheet.Rows[aRowIndex][0].Value.ToString();
                RTFormDef912 aStyle = new RTFormDef912();
                con.Open();
                // If the definition cannot be downloaded, nothing is reselected.
                if (!(RTFormDef912s.DownLoad(con, aID, out aStyle)))
                { return; }

                // Processor trees 1 to 3 are three levels deep, keyed by the first 3 characters,
                // the first 6 characters and the full name; "ABCDEFGH" is found under "ABC", then
                // "ABCDEF", then "ABCDEFGH". A missing key at an upper level gives null and the
                // next lookup throws, which the empty catch absorbs, so the later trees keep their
                // old selection.
                if (mRTForm36.xProc1.xIsAlive)
                    TVDEStyleProc1.SelectedNode = TVDEStyleProc1.Nodes[aStyle.xProc1.xName.Substring(0, 3)].Nodes[aStyle.xProc1.xName.Substring(0, 6)].Nodes[aStyle.xProc1.xName];

                if (mRTForm36.xProc2.xIsAlive)
                    TVDEStyleProc2.SelectedNode = TVDEStyleProc2.Nodes[aStyle.xProc2.xName.Substring(0, 3)].Nodes[aStyle.xProc2.xName.Substring(0, 6)].Nodes[aStyle.xProc2.xName];

                if (mRTForm36.xProc3.xIsAlive)
                    TVDEStyleProc3.SelectedNode = TVDEStyleProc3.Nodes[aStyle.xProc3.xName.Substring(0, 3)].Nodes[aStyle.xProc3.xName.Substring(0, 6)].Nodes[aStyle.xProc3.xName];

                // The resource tree has a fourth level for the composition; when that node is
                // missing, the composition lookup gives null and the resource node itself is
                // selected instead.
                TVDEStyleRes.SelectedNode = TVDEStyleRes.Nodes[aStyle.xResID.xName.Substring(0, 3)].Nodes[aStyle.xResID.xName.Substring(0, 6)].Nodes[aStyle.xResID.xName].Nodes[aStyle.xResComp.xName];
                if (TVDEStyleRes.SelectedNode == null)
                { TVDEStyleRes.SelectedNode = TVDEStyleRes.Nodes[aStyle.xResID.xName.Substring(0, 3)].Nodes[aStyle.xResID.xName.Substring(0, 6)].Nodes[aStyle.xResID.xName]; }

                // Trees 11 to 13 are flat and keyed directly by name.
                if (mRTForm36.xProc11.xIsAlive)
                    TVDEStyleProc11.SelectedNode = TVDEStyleProc11.Nodes[aStyle.xProc11.xName];

                if (mRTForm36.xProc12.xIsAlive)
                    TVDEStyleProc12.SelectedNode = TVDEStyleProc12.Nodes[aStyle.xProc12.xName];

                if (mRTForm36.xProc13.xIsAlive)
                    TVDEStyleProc13.SelectedNode = TVDEStyleProc13.Nodes[aStyle.xProc13.xName];

                // The name box takes the style name stored on the clicked definition.
                txtDEStyle.Text = aStyle.xStyleName;
            }
            catch { }
            finally
            {
                con.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void TVDEStyleRes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Only level-2 nodes, the full resource names below the two prefix levels, are
                // given composition children.
                if ((TVDEStyleRes.SelectedNode == null) || (TVDEStyleRes.SelectedNode.Level != 2))
                { return; }
                ResCompositions.xPopNodeComp(TVDEStyleRes.SelectedNode);
            }
            catch { }
        }

        private void SpShDEStyle_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                // Same header drawing as the Daily sheet, but reading mDEDefHeaderText.
                if (e.ColumnIndex >= mDEDefHeaderText.Count) { return; }

                e.Handled = true;
                Color aColor = Color.Black;

                System.Drawing.Rectangle ab = e.Bounds;
                Font aFont = new Font(e.Font, FontStyle.Bold);
                StringFormat aSF = new StringFormat();
                aSF.LineAlignment = StringAlignment.Center; aSF.Alignment = StringAlignment.Center; aSF.Trimming = StringTrimming.EllipsisCharacter;
                e.Graphics.DrawString(mDEDefHeaderText[e.ColumnIndex].xName, aFont, e.Cache.GetSolidBrush(aColor), ab, aSF);
            }
            catch { }
        }

        private void cmbDEStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The item's Key is the style ID. The loaded definition becomes mStyleDE before
                // the sheet is rebuilt, and its name is saved so the Daily tab can reselect it
                // next time.
                string aID = ((KeyValuePair<string, string>)cmbDEStyle.SelectedItem).Key;
                mStyleDE = RTFormDef912s.xGetByID(aID);
                PopShDE();
                Application.UserAppDataRegistry.SetValue("frmPTMRT_123_StyleDE", mStyleDE.xStyleName);
            }
            catch { }
        }
        public void Pop_DEDefWS(DevExpress.Spreadsheet.IWorkbook xWB, string xStyleID9, RTFormDef36 xRTForm)
        {
            try
            {
                // The second argument is true here, unlike the Daily sheet's call; the header list
                // is read at once so it matches the new columns.
                RTSpSh.xCreateCols(xRTForm, xWB, true, false, true);
                mDEDefHeaderText = RTSpSh.GetHeaderList();

                // The definitions listed under the style ID fill the fixed columns; no transfer
                // data is loaded here.
                List<RTFormDef912> aLstDef = RTFormDef912s.xGetLst12ByID9(xStyleID9).ToList();
                RTSpSh.PopRow_DE_FixCol(xRTForm, aLstDef);
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }

        private void PopTabDefDE()
        {
            try
            {
                // Each processor slot follows the same pattern: its label and tree are visible
                // only when the slot is alive on mRTForm36, the label text is set to the slot
                // name, and the tree is filled either way.
                Resources.RPopTV(TVDEStyleRes, false);

                lblDEStyleProc1.Visible = mRTForm36.xProc1.xIsAlive;
                lblDEStyleProc1.Text = mRTForm36.xProc1.xName;
                TVDEStyleProc1.Visible = mRTForm36.xProc1.xIsAlive;
                Processors.xPopTV(TVDEStyleProc1);

                lblDEStyleProc2.Visible = mRTForm36.xProc2.xIsAlive;
                lblDEStyleProc2.Text = mRTForm36.xProc2.xName;
                TVDEStyleProc2.Visible = mRTForm36.xProc2.xIsAlive;
                Processors.xPopTV(TVDEStyleProc2);

                lblDEStyleProc3.Visible = mRTForm36.xProc3.xIsAlive;
                lblDEStyleProc3.Text = mRTForm36.xProc3.xName;
                TVDEStyleProc3.Visible = mRTForm36.xProc3.xIsAlive;
                Processors.xPopTV(TVDEStyleProc3);

                lblDEStyleProc11.Visible = mRTForm36.xProc11.xIsAlive;
                lblDEStyleProc11.Text = mRTForm36.xProc11.xName;
                TVDEStyleProc11.Visible = mRTForm36.xProc11.xIsAlive;
                // Trees 11 to 13 list group names of type "Processor" instead of single
                // processors; their members load on double-click.
                SSs.xPopTVSSNames(TVDEStyleProc11, "Processor", true);

                lblDEStyleProc12.Visible = mRTForm36.xProc12.xIsAlive;
                lblDEStyleProc12.Text = mRTForm36.xProc12.xName;
                TVDEStyleProc12.Visible = mRTForm36.xProc12.xIsAlive;
                SSs.xPopTVSSNames(TVDEStyleProc12, "Processor", true);

                lblDEStyleProc13.Visible = mRTForm36.xProc13.xIsAlive;
                lblDEStyleProc13.Text = mRTForm36.xProc13.xName;
                TVDEStyleProc13.Visible = mRTForm36.xProc13.xIsAlive;
                SSs.xPopTVSSNames(TVDEStyleProc13, "Processor", true);
            }
            catch { }
        }

        private void TVDEStyleProc11_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Only top-level group nodes expand; double-clicks on members, or with no
                // selection, are ignored.
                if ((TVDEStyleProc11.SelectedNode == null) || (TVDEStyleProc11.SelectedNode.Level != 0))
                { return; }
                SSs.xPopMembers_Node(TVDEStyleProc11.SelectedNode, "Processor", "");
            }
            catch { }
        }

        private void TVDEStyleProc12_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if ((TVDEStyleProc12.SelectedNode == null) || (TVDEStyleProc12.SelectedNode.Level != 0))
                { return; }
                SSs.xPopMembers_Node(TVDEStyleProc12.SelectedNode, "Processor", "");
            }
            catch { }
        }

        private void TVDEStyleProc13_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if ((TVDEStyleProc13.SelectedNode == null) || (TVDEStyleProc13.SelectedNode.Level != 0))
                { return; }
                SSs.xPopMembers_Node(TVDEStyleProc13.SelectedNode, "Processor", "");
            }
            catch { }
        }
    }
}
