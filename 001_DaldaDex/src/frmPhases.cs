using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The project's phases: plans and the DPR / RFI / bill / compliance phases under the groups
    /// 101-108. A phase is added under the selected group, with its type (Linear, Non-Linear,
    /// Building, IDC; not for plans) or, for a plan, its month; the selected phase is updated or
    /// moved among its siblings, a group among the groups.
    /// </summary>
    public partial class frmPhases : Form
    {
        public frmPhases()
        {
            InitializeComponent();
        }

        private void frmPhases_Load(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.Text = "Phases ( " + GVar.PTM.Prj.Name + " ) ";
                Connn.Open();
                Phases.DownLoad(Connn);
                Phases.xPopTV(TVPh, "");
                ItemTypes.PopTV(TVType, true);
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

        private void TVPh_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level == 0) return;
            Phases.xPopInRev(e.Node.Name, txtName, TVType, chkOL, DTP);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Connn.Open();
                Phases.xAddClick(Connn, TVPh, txtName, chkOL, TVType, DTP);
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

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Connn.Open();
                Phases.xUpdateClick(Connn, TVPh, TVType, txtName, chkOL, DTP);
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

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            xUpOrDown(true);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            xUpOrDown(false);
        }

        // A group moves among the groups, a phase among the phases of its group.
        private void xUpOrDown(bool MoveUp)
        {
            if (TVPh.SelectedNode == null) return;
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.TVPh.BeginUpdate();
                Conn.Open();
                if (TVPh.SelectedNode.Level == 0)
                    Phases.UpOrDown3(Conn, TVPh, MoveUp);
                else
                    Phases.UpOrDown6(Conn, TVPh, MoveUp);
            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
                this.TVPh.EndUpdate();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
