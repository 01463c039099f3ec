/*
 * Lets the user attach 3-D pieces to items on work fronts and remove them. Load fills the shared
 * caches (WorkFronts, Resources, WFItems, ThreeDStrs) over one connection and builds the work
 * front tree from them. Selecting an item refreshes TV3D, and selecting a piece copies its values
 * back into the pickers and text boxes. Add and Delete go through xRun and then refresh the same
 * way.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// The 3-D pieces of an item on a work front (ThreeDStrs, PTM_PrjThreeDStr): the entity
    /// type, the point it connects at, its offsets dX / dY / dZ and its rotation about an axis.
    /// The work front items are listed alignment > work front > item, the tree ThreeDStrs reads
    /// back (PopInRev, PopWFItemTVNodes: items with pieces are shown blue).
    /// </summary>
    public partial class frmThreeDStrs : Form
    {
        public frmThreeDStrs()
        {
            InitializeComponent();
        }

        private void frmThreeDStrs_Load(object sender, EventArgs e)
        {
            // All four downloads use the one connection that xRun opens. An exception stops the
            // rest and leaves the tree only partly built.
            xRun(DBConn =>
            {
                WorkFronts.DownLoadAllAln(DBConn);
                Resources.DownLoad(DBConn);
                WFItems.DownLoad(DBConn);
                ThreeDStrs.DownLoad(DBConn);
                foreach (WorkFront xWF3 in WorkFronts.xGetList3())
                {
                    TreeNode xN3 = TVWFItem.Nodes.Add(xWF3.xID, xWF3.xName);
                    // Level-6 work fronts get no node of their own, so each level-9 work front
                    // sits under its level-3 node and items end up at tree level 2.
                    foreach (WorkFront xWF6 in WorkFronts.xGetList6(xWF3.xID))
                        foreach (WorkFront xWF9 in WorkFronts.xGetList9By6(xWF6.xID))
                        {
                            // Nodes are keyed by ID, so later xItem.Parent.Name is the level-9
                            // work front ID and xItem.Name is the item ID.
                            TreeNode xN9 = xN3.Nodes.Add(xWF9.xID, xWF9.xName);
                            foreach (CQBClasses.Resource xItem in WFItems.GetLstItemForWFID9(xWF9.xID)) xN9.Nodes.Add(xItem.xID, xItem.xName);
                        }
                }
                ThreeDStrs.PopWFItemTVNodes(TVWFItem);
                // The entity types and connection points ThreeDStr names.
                foreach (string xT in new[] { "DXF", "Line", "Circle", "KX3DLine" }) TVEntType.Nodes.Add(xT, xT);
                foreach (string xT in new[] { "StPt", "Pt2", "CenPt", "P1-P2", "P2-P3", "P3-P4" }) TVConnPt.Nodes.Add(xT, xT);
            });
        }

        /// <summary>
        /// Each call opens a fresh connection and shows the wait cursor. Any failure is shown in a
        /// message box instead of thrown, so callers carry on; for example, btnAdd_Click still
        /// refreshes after a failed Add.
        /// </summary>
        private void xRun(Action<SqlConnection> xStep)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xStep(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void xPopPieces()
        {
            TreeNode xItem = TVWFItem.SelectedNode;
            // Only level-2 nodes are items, so selecting a work front node or nothing clears the
            // pieces list.
            if (xItem == null || xItem.Level != 2) TV3D.Nodes.Clear();
            else ThreeDStrs.PopTV(TV3D, xItem.Parent.Name, xItem.Name);
            // Runs after every refresh so the item marking follows an Add or Delete at once.
            ThreeDStrs.PopWFItemTVNodes(TVWFItem);
        }

        private void TVWFItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            xPopPieces();
        }

        private void TV3D_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // SelectedNode can be null after TV3D is cleared.
            if (TV3D.SelectedNode != null)
                ThreeDStrs.PopInRev(TV3D.SelectedNode.Name, TVWFItem, TVEntType, TVConnPt, txtdX, txtdY, txtdZ, txtRotation, txtRoAxis);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            TreeNode xItem = TVWFItem.SelectedNode;
            // Checked before any connection opens. The dX to axis boxes are passed as controls, so
            // ThreeDStrs.Add reads and checks their text.
            if (xItem == null || xItem.Level != 2 || TVEntType.SelectedNode == null || TVConnPt.SelectedNode == null)
            {
                MessageBox.Show("Select Work Front Item, Entity Type And Connection Point");
                return;
            }
            xRun(DBConn => ThreeDStrs.Add(DBConn, xItem.Parent.Name, xItem.Name, TVEntType.SelectedNode.Name, TVConnPt.SelectedNode.Name, txtdX, txtdY, txtdZ, txtRotation, txtRoAxis));
            xPopPieces();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (TV3D.SelectedNode == null) return;
            // The selected node's Name is the key of the piece passed to Delete.
            xRun(DBConn => ThreeDStrs.Delete(DBConn, TV3D.SelectedNode.Name));
            xPopPieces();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
