using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// A DPR / RFI phase's column fields V1-V20: the sheet lists the selected phase's columns, a
    /// column picked there fills the field's name, description, type, value (the processor subset
    /// of an "RPro SS" / "RProC SS" column, the series of an "Auto Gen No." column) and sequence
    /// number, and Save stores it.
    /// </summary>
    public partial class frmPhaseDetails : Form
    {
        public frmPhaseDetails()
        {
            InitializeComponent();
        }

        private void frmPhaseDetails_Load(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.Text = "Phase Details ( " + GVar.PTM.Prj.Name + " ) ";
                Connn.Open();
                SSs.DownLoad(Connn);
                AutoGenNos.DownLoad(Connn);
                PhaseDetails.DownLoad(Connn);
                Phases.xPopTV_A(TVPhase);
                PhaseDetails.xPopFieldType(cmbType);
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

        private void TVPhase_AfterSelect(object sender, TreeViewEventArgs e)
        {
            PhaseDetails.xPopSpSh(TVPhase, SPSC.Document);
        }

        // Row n of the sheet is the column Vn.
        private void SPSC_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int xRow = SPSC.ActiveCell.RowIndex;
                if (TVPhase.SelectedNode == null || TVPhase.SelectedNode.Level == 0 || xRow < 1 || xRow > 20) return;
                PhaseDetails.xPopInRev(TVPhase.SelectedNode.Name, "V" + xRow, txtColName, txtName, txtSeqNo, txtDesc, cmbType, cmbValue);
            }
            catch
            {
            }
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType.Text == "RPro SS" || cmbType.Text == "RProC SS")
                SSs.xPopCombo(cmbValue, "Processor");
            else if (cmbType.Text == "Auto Gen No.")
                AutoGenNos.xPopCombo(cmbValue);
            else
                cmbValue.Items.Clear();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (TVPhase.SelectedNode == null || TVPhase.SelectedNode.Level == 0) return;
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Connn.Open();
                PhaseDetails.xSaveClick(Connn, TVPhase.SelectedNode.Name, txtSeqNo, txtName, txtDesc, cmbType, cmbValue, txtColName);
                PhaseDetails.xPopSpSh(TVPhase, SPSC.Document);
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

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
