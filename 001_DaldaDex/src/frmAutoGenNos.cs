using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The auto number series (AutoGenNos, PTM_PrjAutoGenNo): a prefix and the number it starts
    /// from. A DPR phase field of type "Auto Gen No." names one of them, and the DPR / RFI entry
    /// issues its numbers from it (DPRFunctions.GetAutoGenNo).
    /// </summary>
    public partial class frmAutoGenNos : Form
    {
        public frmAutoGenNos()
        {
            InitializeComponent();
        }

        private void frmAutoGenNos_Load(object sender, EventArgs e)
        {
            xRun(DBConn =>
            {
                AutoGenNos.DownLoad(DBConn);
                AutoGenNos.xPopTV(TV);
            });
        }

        /// <summary>
        /// Runs one step on an open project connection, as the screens beside it do.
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
            if (TV.SelectedNode != null) AutoGenNos.xPopInRev(TV.SelectedNode.Name, txtPrefix, txtStartingNo);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            xRun(DBConn => AutoGenNos.xAdd(DBConn, TV, txtPrefix, txtStartingNo));
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (TV.SelectedNode == null) return;
            xRun(DBConn => AutoGenNos.xUpdate(DBConn, TV.SelectedNode.Name, TV, txtPrefix, txtStartingNo));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            xRun(DBConn => AutoGenNos.xDelete(DBConn, TV));
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            xRun(DBConn => AutoGenNos.UpOrDown(DBConn, TV, sender == btnUp));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
