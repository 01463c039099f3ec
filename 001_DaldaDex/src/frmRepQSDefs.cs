/*
 * Edits the QS report rows: Load downloads every row and fills the tree and the report combo. Each
 * database action runs inside xRun, which opens one connection, shows a wait cursor, reports any
 * exception as a message and always closes. In the tree, top-level nodes are reports and their
 * children are rows, and the edit handlers read names from that two-level layout.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The rows of the QS reports (RepQSDefs, PTM_PrjRepQSDef): each report, picked or typed,
    /// lists its rows by name and type in the order set here.
    /// </summary>
    public partial class frmRepQSDefs : Form
    {
        public frmRepQSDefs()
        {
            InitializeComponent();
        }

        private void frmRepQSDefs_Load(object sender, EventArgs e)
        {
            xRun(DBConn =>
            {
                RepQSDefs.DownLoadAll(DBConn);
                RepQSDefs.PopTV(TV);
                RepQSDefs.PopCmb(cmbRepName);
            });
        }

        /// <summary>
        /// An exception from xStep is shown and swallowed, so callers cannot tell whether the step
        /// finished.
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

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (TV.SelectedNode == null) return;
            // The report name comes from the node itself at level 0, or from its parent for a row.
            cmbRepName.Text = TV.SelectedNode.Level == 0 ? TV.SelectedNode.Name : TV.SelectedNode.Parent.Name;
            // Only a row sets the row name; txtRowType is never filled from the tree.
            if (TV.SelectedNode.Level == 1) txtRowName.Text = TV.SelectedNode.Name;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A blank report or row name does nothing, without a message.
            if (cmbRepName.Text.Trim() == "" || txtRowName.Text.Trim() == "") return;
            xRun(DBConn =>
            {
                // A blank row type is stored as "-"; the report name may be typed, e.g. a new
                // report.
                RepQSDefs.Add(DBConn, TV, txtRowType.Text.Trim() == "" ? "-" : txtRowType.Text.Trim(), txtRowName.Text.Trim(), cmbRepName.Text.Trim());
                // The combo is refilled so a newly typed report name appears in its list.
                RepQSDefs.PopCmb(cmbRepName);
            });
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (TV.SelectedNode == null || TV.SelectedNode.Level != 1) return;
            // Both names are read from the tree before the delete runs.
            string xRepName = TV.SelectedNode.Parent.Name, xRowName = TV.SelectedNode.Name;
            xRun(DBConn => RepQSDefs.Delete(DBConn, TV, xRowName, xRepName));
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Both Move buttons use this handler; sender == btnUp is true for Move Up and false
            // for Move Down.
            xRun(DBConn => RepQSDefs.xMoveUpOrDown(DBConn, TV, sender == btnUp));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
