/*
 * Drives the 456 DE style tab. Choosing a node in TVDEStyleStyle456 loads the form definition into
 * mRTForm36 and rebuilds the processor, item and resource trees from it. A level-1 node then fills
 * the spreadsheet with that style's rows, and any other level has its children loaded and is
 * expanded. Clicking a sheet row downloads the record named in column 0 and selects the matching
 * node in each tree. Pop_WSDEStyle stores the column headers in mLstHeaderText, which
 * SpSh_CustomDrawColumnHeader paints. Every method discards its exceptions, so a failing step
 * quietly ends the rest of that method.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmRTFormDef36 : System.Windows.Forms.Form
    {
        #region DE
        /// <summary>
        /// Reads TVDEStyleStyle456.SelectedNode rather than e.Node. The first six characters of the
        /// node name are the ID passed to RTFormDef36s.xGetByID. A name shorter than six characters
        /// makes Substring throw, and the empty catch absorbs it after the text box has already
        /// been cleared.
        /// </summary>
        private void TVDEStyleStyle_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode xNode = TVDEStyleStyle456.SelectedNode;
                txtDEStyle.Text = "";
                if (xNode == null)
                {
                    return;
                }
                string xFeatureID = TVDEStyleStyle456.SelectedNode.Name.Substring(0, 6);
                // mRTForm36 must be set before PopTabDEStyle456 and Pop_WSDEStyle run, because
                // both read its processor flags and names.
                mRTForm36 = DaldaDex.RTFormDef36s.xGetByID(xFeatureID);               
                PopTabDEStyle456();
                // A level-1 node's full name is the style ID whose rows fill the sheet. Root and
                // deeper nodes instead get their child list loaded with the "DE" kind and are
                // expanded.
                if (xNode.Level == 1)
                {
                    string xStyleID912 = TVDEStyleStyle456.SelectedNode.Name;
                    Pop_WSDEStyle(SpShDEStyle456.Document, xStyleID912, mRTForm36);
                }
                else
                {
                    RTFormDef912s.xPopTVNodeList9(xNode, "DE");
                    xNode.Expand();
                }
            }
            catch {  }
        }
        /// <summary>
        /// Opens a new connection per click. The finally block closes it and restores the cursor,
        /// and it also runs on the early return when DownLoad reports no record.
        /// </summary>
        private void SpShDEStyle_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection cn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            int xRowIndex = 0;
            try
            {
                xRowIndex = SpShDEStyle456.ActiveCell.RowIndex;
                // The record ID is taken from column 0 of the active cell's row, whichever column
                // was clicked.
                string xID12 = SpShDEStyle456.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();
                CQBClasses.RTFormDef912 xRTForm12 = new CQBClasses.RTFormDef912();
                cn.Open();
                bool x = RTFormDef912s.DownLoad(cn, xID12, out xRTForm12);
                if (!x)
                {
                    return;
                }
                txtDEStyle.Text = xRTForm12.xStyleName;
                // Processor 1 nodes are nested by name prefix: a name such as ABCDEF12 is found
                // under root key ABC, then ABCDEF, then ABCDEF12. The TreeNodeCollection string
                // indexer returns null for a missing key, so a missing prefix level throws here
                // and the catch skips every later selection.
                TVDEStyleProc1.SelectedNode = TVDEStyleProc1.Nodes[xRTForm12.xProc1.xName.Substring(0, 3)].Nodes[xRTForm12.xProc1.xName.Substring(0, 6)].Nodes[xRTForm12.xProc1.xName];
                // The flags come from mRTForm36, the selected style's form, while the names come
                // from the downloaded row. Processors 11 to 13 are looked up as root keys only.
                if (mRTForm36.xProc3.xIsAlive)
                {
                    TVDEStyleProc3.SelectedNode = TVDEStyleProc3.Nodes[xRTForm12.xProc3.xName.Substring(0, 3)].Nodes[xRTForm12.xProc3.xName.Substring(0, 6)].Nodes[xRTForm12.xProc3.xName];
                }
                if(mRTForm36.xProc11.xIsAlive)
                {
                    TVDEStyleProc11.SelectedNode = TVDEStyleProc11.Nodes[xRTForm12.xProc11.xName];
                }
                if (mRTForm36.xProc12.xIsAlive)
                {
                    TVDEStyleProc12.SelectedNode = TVDEStyleProc12.Nodes[xRTForm12.xProc12.xName];
                }
                if(mRTForm36.xProc13.xIsAlive)
                {
                    TVDEStyleProc13.SelectedNode = TVDEStyleProc13.Nodes[xRTForm12.xProc13.xName];
                }
                string xItemIDName = xRTForm12.xItemID.xName;
                TreeNode xNodeComp = TVDEStyleItemComp.Nodes[xItemIDName.Substring(0, 3)].Nodes[xItemIDName.Substring(0, 6)].Nodes[xItemIDName];
                // This check covers only the third-level lookup; a missing first or second prefix
                // node throws in the line above.
                if (xNodeComp != null)
                {
                    // The item node is selected first and then its composition child, so the
                    // deepest match ends up selected. If the composition key is absent, the item
                    // node stays selected.
                    TVDEStyleItemComp.SelectedNode = xNodeComp;
                    TreeNode xNodeCompID = xNodeComp.Nodes[xRTForm12.xItemComp.xName];
                    if (xNodeCompID != null)
                    {
                        TVDEStyleItemComp.SelectedNode = xNodeCompID;
                    }
                }
                // In this file TVDEStyleResComp is refilled only by TVDEStyleItemComp_AfterSelect
                // for a level-3 node. This lookup can therefore find the resource only after the
                // composition node above has been selected.
                string xResID = xRTForm12.xResID.xName;
                TVDEStyleResComp.SelectedNode = TVDEStyleResComp.Nodes[xResID];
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
        /// Columns at or beyond the header list count keep the spreadsheet's default drawing. For
        /// the others, Handled stops default painting and the entry's xName is drawn bold, centred
        /// both ways, and cut with an ellipsis when it is too wide. With three headers, for
        /// example, column indexes 0 to 2 are custom-drawn and 3 onward draw normally.
        /// </summary>
        private void SpSh_CustomDrawColumnHeader(object sender, DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= mLstHeaderText.Count)
                {
                    return;
                }
                e.Handled = true;
                Color c = Color.Black;
                Rectangle r = e.Bounds;
                Font f = new Font(e.Font, FontStyle.Bold);
                System.Drawing.StringFormat xSaFormat = new System.Drawing.StringFormat();
                xSaFormat.LineAlignment = StringAlignment.Center;
                xSaFormat.Alignment = StringAlignment.Center;
                xSaFormat.Trimming = StringTrimming.EllipsisCharacter;
                e.Graphics.DrawString(mLstHeaderText[e.ColumnIndex].xName, f, e.Cache.GetSolidBrush(c), r, xSaFormat);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds the sheet columns for xRTForm and then reads the header list. The list has to be
        /// read after xCreateCols so it matches the new columns that SpSh_CustomDrawColumnHeader
        /// paints. The rows stored under xStyleID9 are then written into the fixed columns.
        /// EndUpdate sits in finally so it runs even if a step throws.
        /// </summary>
        public void Pop_WSDEStyle(DevExpress.Spreadsheet.IWorkbook xWB, string xStyleID9, CQBClasses.RTFormDef36 xRTForm)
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
        /// Resets the tab for the current mRTForm36: it clears the resource composition tree and
        /// the sheet's used range, then refills each tree. For processors 3, 11, 12 and 13, label
        /// and tree visibility follow xIsAlive while the trees are filled either way. Processor 1
        /// only gets its label text.
        /// </summary>
        private void PopTabDEStyle456()
        {
            try
            {
                lblDEStyleProc1.Text = mRTForm36.xProc1.xName;
                TVDEStyleResComp.Nodes.Clear();
                SpShDEStyle456.ActiveWorksheet.GetUsedRange().Clear();
                Processors.xPopTV(TVDEStyleProc1);
                // mFlag456 values 4, 5 and 6 pass 1, 2 and 9 to Resources.IPopTV. Any other value
                // leaves TVDEStyleItemComp as it was.
                if(mFlag456 == "4")
                {
                    Resources.IPopTV(TVDEStyleItemComp, "1", false);
                }
                else if(mFlag456 == "5")
                {
                    Resources.IPopTV(TVDEStyleItemComp, "2", false);
                }
                else if (mFlag456 == "6")
                {
                    Resources.IPopTV(TVDEStyleItemComp, "9", false);
                }
                lblDEStyleProc3.Visible = mRTForm36.xProc3.xIsAlive;
                lblDEStyleProc3.Text = mRTForm36.xProc3.xName;
                TVDEStyleProc3.Visible = mRTForm36.xProc3.xIsAlive;
                Processors.xPopTV(TVDEStyleProc3);
                lblDEStyleProc11.Visible = mRTForm36.xProc11.xIsAlive;
                lblDEStyleProc11.Text = mRTForm36.xProc11.xName;
                TVDEStyleProc11.Visible = mRTForm36.xProc11.xIsAlive;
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
            catch
            {

            }
        }
        /// <summary>
        /// Double-clicking a root node of this tree loads its processor members beneath it, and
        /// nodes at other levels are ignored. The check reads SelectedNode, not e.Node.
        /// </summary>
        private void TVDEStyleProc11_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (TVDEStyleProc11.SelectedNode == null || TVDEStyleProc11.SelectedNode.Level != 0)
                {
                    return;
                }
                SSs.xPopMembers_Node(TVDEStyleProc11.SelectedNode, "Processor", "");
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same root-level rule as the processor 11 handler, for TVDEStyleProc12.
        /// </summary>
        private void TVDEStyleProc12_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (TVDEStyleProc12.SelectedNode == null || TVDEStyleProc12.SelectedNode.Level != 0)
                {
                    return;
                }
                SSs.xPopMembers_Node(TVDEStyleProc12.SelectedNode, "Processor", "");
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same root-level rule as the processor 11 handler, for TVDEStyleProc13.
        /// </summary>
        private void TVDEStyleProc13_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (TVDEStyleProc13.SelectedNode == null || TVDEStyleProc13.SelectedNode.Level != 0)
                {
                    return;
                }
                SSs.xPopMembers_Node(TVDEStyleProc13.SelectedNode, "Processor", "");
            }
            catch
            {

            }
        }
        /// <summary>
        /// Clears TVDEStyleResComp on every selection, so it holds data only while a level-3 node
        /// is selected. Levels 0 and 1 stop after the clear. A level-2 node gets its compositions
        /// added under it, and a level-3 node fills TVDEStyleResComp from its parent's name and its
        /// own. Deeper levels leave the tree empty.
        /// </summary>
        private void TVDEStyleItemComp_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TVDEStyleResComp.Nodes.Clear();
                if (TVDEStyleItemComp.SelectedNode == null || TVDEStyleItemComp.SelectedNode.Level < 2)
                {
                    return;
                }
                TreeNode xNode = TVDEStyleItemComp.SelectedNode;
                if (TVDEStyleItemComp.SelectedNode.Level == 2)
                {
                    ResCompositions.xPopNodeItemComp(xNode, false);
                }
                if (TVDEStyleItemComp.SelectedNode.Level == 3)
                {
                    ResCompositions.xPopTV(TVDEStyleResComp, xNode.Parent.Name, xNode.Name);
                }
            }
            catch
            {

            }
        }
        #endregion DE
    }
}
