/*
 * Maintains report definitions: the constructor sets the default options, downloads the
 * definitions and fills the tree, and selecting a node loads that definition into the controls.
 * The label pickers write their choice back into the labels, and Add, Update and Delete hand the
 * labels and options to ReportDefs on a fresh connection. xTypeID, the first three characters of
 * the selected node's name, decides which picker the resource label opens.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Keeps the report definitions (ReportDefs, PTM_PrjReportDef) of the report screens: the
    /// tree shows the report types with their definitions; a definition's phase, work front,
    /// item, resource and processor are picked with the report pickers, and Add, Update and Delete
    /// go through ReportDefs. The report screens rebuild their report menu when this closes.
    /// </summary>
    public partial class frmRepDefine : Form
    {
        public frmRepDefine()
        {
            InitializeComponent();
            // These defaults apply before any definition is selected; TV_AfterSelect overwrites
            // them once a node is picked.
            rbtCh.Checked = true;
            rbtRoad.Checked = true;
            rbtQ.Checked = true;
            // Fills cmbInc to match rbtCh being checked, as rbtCh_CheckedChanged does.
            PTMFunctions.PopCmbCH(cmbInc);
            CalenderDays.xPopComboMonths(cmbMonth);
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                // Definitions are downloaded before the tree is filled.
                ReportDefs.DownLoad(DBConn);
                ReportDefs.xPopReportTypes(DBConn, TV, "1");
            }
            catch (Exception ex)
            {
                // A failed open or download is only shown; the form still opens, and Close in
                // finally runs either way.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Returns "" when nothing is selected; otherwise it assumes the node name has at least
        /// three characters, e.g. a name starting "103" gives "103".
        /// </summary>
        private string xTypeID()
        {
            if (TV.SelectedNode == null) return "";
            return TV.SelectedNode.Name.Substring(0, 3);
        }

        /// <summary>
        /// L is tested before A; anything else, including rbtQ being checked, gives "Q".
        /// </summary>
        private string xLorQorAmt()
        {
            if (rbtL.Checked) return "L";
            if (rbtA.Checked) return "A";
            return "Q";
        }

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Loads the selected node's stored values back into every edit control, so unsaved
            // edits on the previous node are lost.
            ReportDefs.xPopInRev(TV, txtName, lblPhase, lblWF, lblItem, lblRes, lblProcessor, cmbMonth,
                rbtCh, rbtTime, cmbInc, rbtStructure, rbtRoad, chkClubWF, rbtQ, rbtL, rbtA);
        }

        private void rbtCh_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck, so cmbInc is rebuilt whenever the choice between
            // rbtCh and rbtTime changes.
            if (rbtCh.Checked) PTMFunctions.PopCmbCH(cmbInc);
            else PTMFunctions.PopCmbTime(cmbInc);
        }

        /// <summary>
        /// Shows a picker and puts its pick on the label; "-9999" (nothing picked) leaves it.
        /// </summary>
        private static void xPick(Form xPicker, Label lbl)
        {
            // Blocks until the picker closes, then disposes it, because a form shown with
            // ShowDialog is not disposed on close.
            xPicker.ShowDialog();
            xPicker.Dispose();
            // The pick lives in GVar.PTM.Sel.Item rather than on the picker, so it can still be
            // read after Dispose.
            if (GVar.PTM.Sel.Item == "-9999") return;
            lbl.Text = GVar.PTM.Sel.Item;
        }

        private void lblPhase_Click(object sender, EventArgs e)
        {
            // The type ID and current label text let the picker show the existing choice.
            xPick(new frmRepLstPhase(xTypeID(), lblPhase.Text), lblPhase);
        }

        private void lblWF_Click(object sender, EventArgs e)
        {
            xPick(new frmRepLstWF(lblWF.Text), lblWF);
        }

        private void lblItem_Click(object sender, EventArgs e)
        {
            xPick(new frmRepLstItem(lblItem.Text), lblItem);
        }

        /// <summary>
        /// Types 103-107 and 151 keep a reference phase here, the others a resource (as
        /// ReportDefs.xPopInRev reads it back).
        /// </summary>
        private void lblRes_Click(object sender, EventArgs e)
        {
            // With no node selected this is "", which takes the resource branch.
            string xID3 = xTypeID();
            if (xID3 == "103" || xID3 == "104" || xID3 == "105" || xID3 == "106" || xID3 == "107" || xID3 == "151")
            {
                xPick(new frmRepLstPhase(xID3, lblRes.Text), lblRes);
            }
            else
            {
                xPick(new frmRepLstRes(xID3, lblRes.Text), lblRes);
            }
        }

        private void lblProcessor_Click(object sender, EventArgs e)
        {
            xPick(new frmRepLstProcessor(lblProcessor.Text), lblProcessor);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Any node, including a top-level report type, is accepted here, unlike Update.
            if (TV.SelectedNode == null)
            {
                MessageBox.Show("Please select the report type.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                // Only Add passes chkCumulativeQuantity; Update does not send it.
                ReportDefs.xAddRptNameClick(DBConn, TV, txtName, lblPhase, lblWF, lblItem, lblRes, lblProcessor, cmbMonth,
                    rbtCh, cmbInc, chkCumulativeQuantity, rbtStructure, chkClubWF, xLorQorAmt());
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

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Level 0 nodes are rejected, so only a node below a top-level node can be updated.
            if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
            {
                MessageBox.Show("Please select the report definition.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                ReportDefs.xUpdateRptNameClick(DBConn, TV, txtName, lblPhase, lblWF, lblItem, lblRes, lblProcessor, cmbMonth,
                    rbtCh, cmbInc, rbtStructure, chkClubWF, xLorQorAmt());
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

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // No selection check is made here; TV is passed to xDeleteClick1 as it stands, and
            // errors are only shown.
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                ReportDefs.xDeleteClick1(DBConn, TV);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
