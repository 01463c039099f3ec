using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The items' actual costs (RepActCosts): the grid of road (or structure) items, and for the
    /// rows picked, the budgeted cost of work scheduled from a plan phase, of work performed from
    /// a DPR phase, and the actual cost from the SAP database (GVar.ConnString.SAP, the setting
    /// SAPConnectionString).
    /// </summary>
    public partial class frmRepActCosts : Form
    {
        public frmRepActCosts()
        {
            InitializeComponent();
        }

        private void frmRepActCosts_Load(object sender, EventArgs e)
        {
            xRun(DBConn =>
            {
                Phases.DownLoad(DBConn);
                Units.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                ResCompositions.DownLoad(DBConn);
                Phases.PopCmb(cmbPlan, "101", "");
                Phases.PopCmb(cmbDPR, "102", "");
                if (cmbPlan.Items.Count > 0) cmbPlan.SelectedIndex = 0;
                if (cmbDPR.Items.Count > 0) cmbDPR.SelectedIndex = 0;
                RepActCosts.xPopDGV(DGV, "1");
            });
        }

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
        /// Road items are those whose IDs start with "1", structures with "2".
        /// </summary>
        private void rbtRoad_CheckedChanged(object sender, EventArgs e)
        {
            RepActCosts.xPopDGV(DGV, rbtRoad.Checked ? "1" : "2");
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            if (cmbPlan.SelectedItem == null || cmbDPR.SelectedItem == null)
            {
                MessageBox.Show("Please select the plan and the DPR phase.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string xPlan = ((KeyValuePair<string, string>)cmbPlan.SelectedItem).Key, xDPR = ((KeyValuePair<string, string>)cmbDPR.SelectedItem).Key;
            xRun(DBConn =>
            {
                using (SqlConnection SAPConn = new SqlConnection(GVar.ConnString.SAP))
                {
                    SAPConn.Open();
                    foreach (DataGridViewRow xRow in DGV.SelectedRows)
                        RepActCosts.xCalcItemData(DBConn, SAPConn, xPlan, xDPR, xRow);
                }
            });
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
