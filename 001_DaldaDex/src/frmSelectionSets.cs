/*
 * Edits selection sets shown as a tree: sets at level 0, sub-sets at level 1 and settings at level
 * 2. Load downloads the lookup data and fills the tree. Selecting a node fills a sub-set's
 * settings on demand and lists a setting's choices in TVSel. Every button passes its SelectionSets
 * call to xRun, so each action opens and closes its own connection.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The display presets (SelectionSets, PTM_PrjSelectionSet): sets, their sub-sets, and for
    /// each sub-set the settings SelectionSets keeps (alignment, phase, work front, item, each
    /// single or by subset, and what is displayed). A setting is picked from the choices listed
    /// for it.
    /// </summary>
    public partial class frmSelectionSets : Form
    {
        public frmSelectionSets()
        {
            InitializeComponent();
        }

        private void frmSelectionSets_Load(object sender, EventArgs e)
        {
            // All downloads share one connection and run before the tree is filled. If any of them
            // throws, the remaining steps are skipped, including the tree fill.
            xRun(DBConn =>
            {
                SelectionSets.DownLoad(DBConn);
                SSs.DownLoad(DBConn);
                Phases.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Resources.DownLoad(DBConn);
                SelectionSets.xPopTV36(TV);
            });
        }

        /// <summary>
        /// Runs one database action with a wait cursor. A failure in Open or in the action is shown
        /// in a message box rather than thrown, and finally always closes the connection and
        /// restores the cursor.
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

        /// <summary>
        /// A sub-set shows its settings; a setting lists its choices: alignments (100), phases,
        /// work fronts or items by subset (101-106, the subset is kept with the member), or the
        /// displays (110, 111).
        /// </summary>
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode xNode = TV.SelectedNode;
            // Cleared first so that choices from an earlier node never stay on show.
            TVSel.Nodes.Clear();
            if (xNode == null) return;
            if (xNode.Level < 2) txtName.Text = xNode.Text;
            if (xNode.Level == 1)
            {
                SelectionSets.xPopNode9(xNode);
                xNode.Expand();
            }
            if (xNode.Level != 2) return;
            // The setting code is the part of the node name after its sixth character. A shorter
            // name throws here, outside xRun. An unknown code leaves TVSel empty.
            string xType = xNode.Name.Substring(6);
            if (xType == "100") WorkFronts.xPopTV369(TVSel, 0);
            else if (xType == "101" || xType == "102") SSs.xPopTV(TVSel, "Phase");
            else if (xType == "103" || xType == "104") SSs.xPopTV(TVSel, "WF");
            else if (xType == "105" || xType == "106") SSs.xPopTV(TVSel, "Item");
            else if (xType == "110") SelectionSets.PopDisplayLinNonLin(TVSel);
            else if (xType == "111") SelectionSets.PopDisplayPhaseItem(TVSel);
            TVSel.ExpandAll();
        }

        private void btnAdd3_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name adds nothing.
            if (txtName.Text.Trim() == "") return;
            xRun(DBConn => SelectionSets.xAdd3Click(DBConn, TV, txtName));
        }

        private void btnAdd6_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "") return;
            xRun(DBConn => SelectionSets.xAdd6Click(DBConn, TV, txtName));
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            xRun(DBConn => SelectionSets.xUpDateClick(DBConn, TV, txtName));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            xRun(DBConn => SelectionSets.Delete(DBConn, TV));
        }

        /// <summary>
        /// Handles both move buttons, since the designer wires btnDown here too: sender == btnUp is
        /// true for up and false for down. Sets use xMoveUpOrDown3, while sub-sets and settings use
        /// xMoveUpOrDown6.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (TV.SelectedNode == null) return;
            if (TV.SelectedNode.Level == 0) xRun(DBConn => SelectionSets.xMoveUpOrDown3(DBConn, TV, sender == btnUp));
            else xRun(DBConn => SelectionSets.xMoveUpOrDown6(DBConn, TV, sender == btnUp));
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Nothing happens unless both a setting and one of its choices are selected.
            if (TV.SelectedNode == null || TV.SelectedNode.Level != 2 || TVSel.SelectedNode == null) return;
            string xType = TV.SelectedNode.Name.Substring(6);
            // Codes 100, 110 and 111 go through Select0. Every other code, including 101-106, goes
            // through Select1.
            if (xType == "100" || xType == "110" || xType == "111")
                xRun(DBConn => SelectionSets.Select0(DBConn, TV.SelectedNode, TVSel.SelectedNode));
            else
                xRun(DBConn => SelectionSets.Select1(DBConn, TV.SelectedNode, TVSel.SelectedNode));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
