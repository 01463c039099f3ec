using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Two kinds of custom report definition on one screen. Report sets: under a set's name
    /// (a client, a reader ...) the reports of each type that are defined in the project
    /// (RepCustDefs, PTM_PrjRepCustDef). Custom reports: under the groups of RepDefCustoms
    /// (PTM_PrjRepDefCustom) a report and its columns, each column one of the task values
    /// RepGenCustom writes, or (CRes) the quantity of a resource in the task's composition.
    /// </summary>
    public partial class frmRepCustoms : Form
    {
        public frmRepCustoms()
        {
            InitializeComponent();
        }

        private void frmRepCustoms_Load(object sender, EventArgs e)
        {
            xRun(DBConn =>
            {
                ReportDefs.DownLoad(DBConn);
                RTRepDef1s.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                RepCustDefs.DownLoad(DBConn);
                RepDefCustoms.DownLoad(DBConn);
                RepCustDefs.xPopTVTypes(TVType);
                // A type's own reports: the report definitions of its group (1..) or the RT
                // reports (2..), the group's ID being the last three digits of the type.
                foreach (TreeNode xN3 in TVType.Nodes)
                    foreach (TreeNode xN6 in xN3.Nodes)
                    {
                        if (xN3.Name.StartsWith("1")) RepCustDefs.xPopTVActGenReportsByType(xN6, xN6.Name.Substring(3));
                        else RepCustDefs.xPopTVActRTReportsByType(xN6, xN6.Name.Substring(3));
                    }
                RepCustDefs.xPopTV(TVSelected);
                RepDefCustoms.xPopTV(TVDef, true);
                // The values a column can hold (RepGenCustom.xGenReport_SI_SC).
                foreach (string xT in new[] { "Item", "Activity", "Qty", "Len", "WF", "DateFrom", "DateTo", "CHFrom", "CHTo", "CRes" }) TVSubType.Nodes.Add(xT, xT);
                Resources.RPopTV(TVRes, false);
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
        /// A new set is listed until a report is added to it.
        /// </summary>
        private void btnCustNew_Click(object sender, EventArgs e)
        {
            string xName = txtCustName.Text.Trim();
            if (xName == "" || TVSelected.Nodes.ContainsKey(xName)) return;
            TVSelected.SelectedNode = TVSelected.Nodes.Add(xName, xName);
        }

        private void btnCustAdd_Click(object sender, EventArgs e)
        {
            xRun(DBConn => RepCustDefs.xAdd(DBConn, TVType, TVSelected));
        }

        private void btnCustDelete_Click(object sender, EventArgs e)
        {
            xRun(DBConn => RepCustDefs.xDelete(DBConn, TVSelected));
        }

        private void TVDef_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (TVDef.SelectedNode == null) return;
            if (TVDef.SelectedNode.Level == 1) txtName.Text = TVDef.SelectedNode.Text;
            RepDefCustoms.PopInRev(TVDef, TVSubType, txtColName, lblCap1, lblCap2, lbl1, txt2);
        }

        private void TVRes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (TVRes.SelectedNode != null && TVRes.SelectedNode.Level == 2) lbl1.Text = TVRes.SelectedNode.Text;
        }

        private void btnSave6_Click(object sender, EventArgs e)
        {
            xRun(DBConn => RepDefCustoms.xSave6(DBConn, TVDef, txtName));
        }

        private void btnDelete6_Click(object sender, EventArgs e)
        {
            xRun(DBConn => RepDefCustoms.xDelete(DBConn, TVDef));
        }

        private void btnSave9_Click(object sender, EventArgs e)
        {
            xRun(DBConn => RepDefCustoms.xSave9(DBConn, TVDef, TVSubType, txtColName, lblCap1, lblCap2, lbl1, txt2));
        }

        private void btnDelete9_Click(object sender, EventArgs e)
        {
            xRun(DBConn => RepDefCustoms.xDelete9(DBConn, TVDef));
        }

        private void btnUp9_Click(object sender, EventArgs e)
        {
            xRun(DBConn => RepDefCustoms.UpOrDown9(DBConn, TVDef, sender == btnUp9));
        }

        /// <summary>
        /// The custom report picked under Custom Report Columns (or one of its columns), made for
        /// the filters of the report definition picked under Reports By Type: RepGenCustom writes
        /// its .csv in the project's data folder and opens it.
        /// </summary>
        private void btnMakeReport_Click(object sender, EventArgs e)
        {
            TreeNode xRep = TVDef.SelectedNode;
            if (xRep != null && xRep.Level == 2) xRep = xRep.Parent;
            ReportDef xDef;
            if (xRep == null || xRep.Level != 1 || TVType.SelectedNode == null || TVType.SelectedNode.Level != 2 || !ReportDefs.xGetByID(TVType.SelectedNode.Name, out xDef))
            {
                MessageBox.Show("Pick a report under Reports By Type and a custom report under Custom Report Columns.", GVar.PTM.Prj.Caption);
                return;
            }
            Cursor = Cursors.WaitCursor;
            RepGenCustom.xGenReport(xDef, xRep.Name, false);
            Cursor = Cursors.Default;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
