using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The project's processors (employees, equipment, vendors, clients, sub-contractors ...) entered
    /// by hand: groups, and under a group its sub-groups and their processors, each with code, name,
    /// description, e-mail, mobile number and two reference codes; updated, deleted and moved among
    /// their siblings.
    /// </summary>
    public partial class frmProcessors : Form
    {
        public frmProcessors()
        {
            InitializeComponent();
        }

        private void frmProcessors_Load(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.Text = "Processors ( " + GVar.PTM.Prj.Name + " ) ";
                Connn.Open();
                Processors.DownLoad(Connn);
                Processors.xPopTV(TV);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Processors.xPopInRev(TV, txtName, txtDescription, txtEMailID, txtMobNo, txtCode, txtRefCode1, txtRefCode2);
        }

        // Runs one of the register's click methods on an open connection.
        private void xRun(Action<SqlConnection> xClick)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Connn.Open();
                xClick(Connn);
            }
            catch
            {
            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnAddGr_Click(object sender, EventArgs e)
        {
            xRun(Connn => Processors.xAddGrClick(Connn, TV, txtName, txtDescription, txtCode));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            xRun(Connn => Processors.xAddClick(Connn, TV, txtName, txtDescription, txtEMailID, txtMobNo, txtCode, txtRefCode1, txtRefCode2));
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            xRun(Connn => Processors.xUpdateClick(Connn, TV, txtName, txtDescription, txtEMailID, txtMobNo, txtCode, txtRefCode1, txtRefCode2));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            xRun(Connn => Processors.xDelete(Connn, TV));
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            xRun(Connn => xUpOrDown(Connn, true));
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            xRun(Connn => xUpOrDown(Connn, false));
        }

        // A group moves among the groups, a sub-group within its group, a processor within its
        // sub-group.
        private void xUpOrDown(SqlConnection Connn, bool MoveUp)
        {
            if (TV.SelectedNode == null) return;
            if (TV.SelectedNode.Level == 0) Processors.UpOrDown3(Connn, TV, MoveUp);
            else if (TV.SelectedNode.Level == 1) Processors.UpOrDown6(Connn, TV, MoveUp);
            else Processors.UpOrDown9(Connn, TV, MoveUp);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
