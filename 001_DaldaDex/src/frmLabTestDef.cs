/*
 * Loads the chosen project's lab-test, data-collection and phase data-entry form definitions,
 * along with the phases, subsets and resources they refer to. It shows them in tree views and lets
 * the user add, update, delete, reorder, import and export entries. Every database step goes
 * through xRun, which opens a fresh connection per action, shows a wait cursor and reports any
 * exception in a message box instead of rethrowing it. The handlers share the downloaded data
 * through the static collections, so the Load handler's downloads must come before any tree is
 * filled. After an import, delete or workbook save, the affected tree is rebuilt from those
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The lab-test and data-collection form definitions of the project chosen in
    /// frmPrjSelPTMPlanner: the lab-test forms (LabTestDefs) with their columns, the
    /// data-collection forms (RDCDefs: groups, forms and columns with type, sub-selection, column
    /// number and size) and the phase data-entry forms (PhDEFormDefs: per phase, with their work
    /// front and item subsets and the item groups shown); each with its CSV file.
    /// </summary>
    public partial class frmLabTestDef : Form
    {
        public frmLabTestDef()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All six downloads share one connection and finish before any tree is filled, since the
        /// populate calls read the downloaded lists. If a download throws, xRun shows the message
        /// and the population steps below still run.
        /// </summary>
        private void frmLabTestDef_Load(object sender, EventArgs e)
        {
            Text = "Form Definitions : " + GVar.PTM.Prj.Name;
            xRun(DBConn =>
            {
                LabTestDefs.DownLoad(DBConn);
                RDCDefs.DownLoad(DBConn);
                PhDEFormDefs.DownLoad(DBConn);
                SSs.DownLoad(DBConn);
                Phases.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
            });
            LabTestDefs.xPopTVForms(TVLabTest);
            // The data types must be loaded before cmbTypes is filled from them.
            RDCDataTypes.LoadDCDataTypes();
            RDCDataTypes.xPopCmbDataType(cmbTypes);
            RDCDefs.xPopTV(TVRDC);
            xPopPhDE();
        }

        /// <summary>
        /// Open and the action sit in one try, so a failed connection and a failed action are
        /// reported the same way. The caller always continues afterwards. Close and the cursor
        /// reset run in finally even when Open itself failed.
        /// </summary>
        private void xRun(Action<SqlConnection> xAction)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xAction(DBConn);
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
        /// Returns "" when the dialog is cancelled; every caller tests for "" and stops before
        /// touching the database.
        /// </summary>
        private string xOpenFile()
        {
            using (OpenFileDialog xDlg = new OpenFileDialog())
            {
                xDlg.InitialDirectory = GVar.Path.DataFile;
                return xDlg.ShowDialog(this) == DialogResult.OK ? xDlg.FileName : "";
            }
        }

        #region Lab tests (LabTestDefs)

        /// <summary>
        /// The column tree is cleared first, so selecting a level-0 node leaves it empty. Only
        /// level-1 nodes list columns, looked up by the node's Name and keyed by each column's xID.
        /// </summary>
        private void TVLabTest_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TVLabTestCols.Nodes.Clear();
            if (e.Node.Level != 1) return;
            foreach (LabTestDef xCol in LabTestDefs.GetList9(e.Node.Name))
                TVLabTestCols.Nodes.Add(xCol.xID, xCol.xName);
        }

        private void btnLabTestWriteToFile_Click(object sender, EventArgs e)
        {
            LabTestDefs.xWriteToFile(true);
        }

        private void btnLabTestReadFile_Click(object sender, EventArgs e)
        {
            string xFile = xOpenFile();
            if (xFile == "") return;
            // The tree is rebuilt even when the read failed, because xRun swallows the exception.
            xRun(DBConn => LabTestDefs.xReadFile(DBConn, xFile));
            LabTestDefs.xPopTVForms(TVLabTest);
        }

        #endregion

        #region Data collection (RDCDefs)

        private void TVRDC_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Fills the type, sub-selection, column number, size, name and flag controls from the
            // selected node, so editing starts from the stored values.
            RDCDefs.xPopInRev(e.Node.Name, cmbTypes, cmbSS, txtColNo, txtColSize, txtRDCName, chkShowSCAll, chkIsReqD);
        }

        private void cmbTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the type refills cmbSS with the sub-selections that belong to it.
            RDCDataTypes.xPopCmbSS(cmbTypes, cmbSS);
        }

        private void btnAdd3_Click(object sender, EventArgs e)
        {
            if (txtRDCName.Text.Trim() == "") { MessageBox.Show("Enter Name"); return; }
            xRun(DBConn => RDCDefs.Add3(DBConn, TVRDC, txtRDCName.Text.Trim()));
        }

        private void btnAdd6_Click(object sender, EventArgs e)
        {
            // A form is added under the selected node, and its name may come from
            // xCheckForDefaultName when the name box gives none.
            if (TVRDC.SelectedNode == null) { MessageBox.Show("Select Group"); return; }
            string xName = RDCDefs.xCheckForDefaultName(txtRDCName, TVRDC.SelectedNode);
            xRun(DBConn => RDCDefs.Add6(DBConn, TVRDC, xName));
        }

        private void btnAdd9_Click(object sender, EventArgs e)
        {
            // A column needs a selected node below the top level.
            if (TVRDC.SelectedNode == null || TVRDC.SelectedNode.Level == 0) { MessageBox.Show("Select Form"); return; }
            if (txtRDCName.Text.Trim() == "") { MessageBox.Show("Enter Name"); return; }
            xRun(DBConn => RDCDefs.Add9(DBConn, TVRDC, cmbTypes, cmbSS, txtColNo, txtColSize, txtRDCName.Text.Trim(), chkShowSCAll, chkIsReqD));
        }

        /// <summary>
        /// Updates the selected group, form or column (Update3 / Update6 / Update9).
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            TreeNode xNode = TVRDC.SelectedNode;
            if (xNode == null) return;
            string xID = xNode.Name, xName = txtRDCName.Text.Trim();
            if (xName == "") { MessageBox.Show("Enter Name"); return; }
            xRun(DBConn =>
            {
                // The record kind is chosen by ID length: a 3-character ID goes to Update3 and a
                // 6-character ID to Update6. Any other length, for example 9, goes to Update9 with
                // all the column controls.
                if (xID.Length == 3) RDCDefs.Update3(DBConn, xID, TVRDC, xName);
                else if (xID.Length == 6) RDCDefs.Update6(DBConn, xID, TVRDC, xName);
                else RDCDefs.Update9(DBConn, xID, TVRDC, cmbTypes, cmbSS, txtColNo, txtColSize, xName, chkShowSCAll, chkIsReqD);
            });
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            TreeNode xNode = TVRDC.SelectedNode;
            if (xNode == null) return;
            // Nothing happens unless the user answers Yes. The whole tree is rebuilt afterwards,
            // so deleted children vanish too.
            if (MessageBox.Show("Delete " + xNode.Text + " ?", "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            xRun(DBConn => RDCDefs.Delete(DBConn, xNode.Name));
            RDCDefs.xPopTV(TVRDC);
        }

        /// <summary>
        /// Unlike btnUpdate_Click, this chooses by tree depth: level 0 moves groups, level 1 moves
        /// forms, and deeper levels move columns. The selected node reaches RDCDefs only through
        /// TVRDC.
        /// </summary>
        private void xMove(bool MoveUp)
        {
            TreeNode xNode = TVRDC.SelectedNode;
            if (xNode == null) return;
            xRun(DBConn =>
            {
                if (xNode.Level == 0) RDCDefs.xMoveUpOrDown3(DBConn, TVRDC, MoveUp);
                else if (xNode.Level == 1) RDCDefs.xMoveUpOrDown6(DBConn, TVRDC, MoveUp);
                else RDCDefs.xMoveUpOrDown9(DBConn, TVRDC, MoveUp);
            });
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            xMove(true);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            xMove(false);
        }

        private void btnRDCWriteToFile_Click(object sender, EventArgs e)
        {
            RDCDefs.xWriteToFile(true);
        }

        private void btnRDCReadFile_Click(object sender, EventArgs e)
        {
            string xFile = xOpenFile();
            if (xFile == "") return;
            xRun(DBConn => RDCDefs.xReadFile(DBConn, xFile));
            RDCDefs.xPopTV(TVRDC);
        }

        /// <summary>
        /// Makes a group of forms from a workbook: one form per sheet, one column per used column.
        /// </summary>
        private void btnSaveWB_Click(object sender, EventArgs e)
        {
            string xFile = xOpenFile();
            if (xFile == "") return;
            // A workbook that fails to load stops here, before any connection is opened.
            try
            {
                SpShWB.LoadDocument(xFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            xRun(DBConn => RDCDefs.SaveWB(DBConn, SpShWB.Document, xFile));
            RDCDefs.xPopTV(TVRDC);
        }

        #endregion

        #region Phase data-entry forms (PhDEFormDefs)

        /// <summary>
        /// TVPhDE is filled with phases and then with their form definitions. TVShow's child nodes
        /// are cleared so only top-level groups remain, and their indices are the bit positions
        /// used by xShowFlag.
        /// </summary>
        private void xPopPhDE()
        {
            Phases.xPopTV(TVPhDE, "");
            PhDEFormDefs.xPopTV(TVPhDE);
            SSs.xPopTVSSNames(TVWFSS, "WF");
            SSs.xPopTVSSNames(TVItemSS, GVar.PTM.SSType.Item);
            Resources.IPopTV(TVShow, "0", false);
            foreach (TreeNode xNode in TVShow.Nodes) xNode.Nodes.Clear();
        }

        /// <summary>
        /// The item groups ticked in TVShow, one bit per group in tree order.
        /// </summary>
        private int xShowFlag()
        {
            int xFlag = 0;
            // Bit i is set when node i is ticked. For example, ticking nodes 0 and 2 gives 1 | 4 =
            // 5, and no ticks give 0.
            for (int i = 0; i < TVShow.Nodes.Count; i++)
                if (TVShow.Nodes[i].Checked) xFlag |= 1 << i;
            return xFlag;
        }

        private void TVPhDE_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only level-2 nodes fill the name and the subset and show trees.
            if (e.Node.Level == 2)
                PhDEFormDefs.xPopInRev(e.Node.Name, txtPhDEName, TVWFSS, TVItemSS, TVShow);
        }

        private void btnPhDEAddClick_Click(object sender, EventArgs e)
        {
            // The flag is read from the ticks at click time, inside the action, after the
            // connection opens.
            xRun(DBConn => PhDEFormDefs.xAddClick(DBConn, TVPhDE, txtPhDEName, TVWFSS, TVItemSS, xShowFlag()));
        }

        private void btnPhDEUpdateClick_Click(object sender, EventArgs e)
        {
            xRun(DBConn => PhDEFormDefs.xUpdateClick(DBConn, TVPhDE, txtPhDEName, TVWFSS, TVItemSS, xShowFlag()));
        }

        private void btnPhDEDeleteClick_Click(object sender, EventArgs e)
        {
            xRun(DBConn => PhDEFormDefs.xDeleteClick(DBConn, TVPhDE));
        }

        private void btnPhDEUp_Click(object sender, EventArgs e)
        {
            xRun(DBConn => PhDEFormDefs.UpOrDown(DBConn, TVPhDE, true));
        }

        private void btnPhDEDown_Click(object sender, EventArgs e)
        {
            xRun(DBConn => PhDEFormDefs.UpOrDown(DBConn, TVPhDE, false));
        }

        private void btnPhDEWriteToFile_Click(object sender, EventArgs e)
        {
            PhDEFormDefs.xWriteToFile(true);
        }

        private void btnPhDEReadFile_Click(object sender, EventArgs e)
        {
            string xFile = xOpenFile();
            if (xFile == "") return;
            // The lambda sets xLineNo through the out argument, and it is shown when xReadFile
            // returns false.
            int xLineNo = 0;
            xRun(DBConn =>
            {
                if (!PhDEFormDefs.xReadFile(DBConn, xFile, out xLineNo))
                    MessageBox.Show("Error In Line : " + xLineNo);
            });
            // All four phase-form trees are rebuilt whether the read succeeded or not.
            xPopPhDE();
        }

        #endregion
    }
}
