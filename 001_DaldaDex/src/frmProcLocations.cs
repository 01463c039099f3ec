/*
 * Edits where each processor stands on an alignment and its L/B/D size. On load, one connection
 * fetches the processors, alignments, KMs, locations and sizes. The alignment combo and the
 * processor tree are then filled from that data. Picking a tree node fills the text boxes, and
 * every button's database work runs through xRun on its own connection. The selected node and the
 * alignment picked in the combo tell each Locations and ProcLBDs call which row to touch.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Where each processor (plant, store, stock yard ...) stands on an alignment: its chainage
    /// and the extra lead to reach it (Locations, PTM_PrjLocation), from which the RT forms work
    /// out the lead distance of a trip (RTCalc.GetLeadDist); and its size L x B x D (ProcLBDs,
    /// PTM_PrjProcLBD).
    /// </summary>
    public partial class frmProcLocations : Form
    {
        public frmProcLocations()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All five downloads run before the combo and tree are filled, inside one xRun, so a
        /// failed download skips the filling and shows only the message.
        /// </summary>
        private void frmProcLocations_Load(object sender, EventArgs e)
        {
            xRun(DBConn =>
            {
                Processors.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                KMs.DownLoadAll(DBConn);
                Locations.DownLoad(DBConn);
                ProcLBDs.DownLoad(DBConn);
                cmbAln.DisplayMember = "Value";
                cmbAln.ValueMember = "Key";
                foreach (WorkFront xWF in WorkFronts.xGetList3())
                    cmbAln.Items.Add(new KeyValuePair<string, string>(xWF.xID, xWF.xName));
                // Picking the first item gives xWFID3 a real key; with no alignments the index
                // stays -1 and xWFID3 yields "-".
                if (cmbAln.Items.Count > 0) cmbAln.SelectedIndex = 0;
                Locations.xPopTV(TVProc, chkSYOnly.Checked);
            });
        }

        /// <summary>
        /// Opens a fresh connection per action and shows the wait cursor. Any exception, including
        /// a failed Open, is shown as a message and not rethrown, so the caller carries on. The
        /// finally block always closes the connection and restores the cursor.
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

        private string xWFID3
        {
            // The cast holds because load adds only KeyValuePair<string, string> items, with the
            // alignment ID as Key.
            get { return cmbAln.SelectedIndex == -1 ? "-" : ((KeyValuePair<string, string>)cmbAln.SelectedItem).Key; }
        }

        private void chkSYOnly_CheckedChanged(object sender, EventArgs e)
        {
            Locations.xPopTV(TVProc, chkSYOnly.Checked);
        }

        private void TVProc_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Boxes are cleared first so that any box the two fill calls leave unset shows nothing
            // from the previously selected node.
            foreach (TextBox xT in new[] { txtCH, txtExtLead, txtRemark, txtL, txtB, txtD }) xT.Text = "";
            Locations.xPopInRev(xWFID3, TVProc, txtCH, txtExtLead, txtRemark);
            ProcLBDs.xPopInRev(TVProc, txtL, txtB, txtD);
        }

        /// <summary>
        /// The chainage, lead and remark checked as Locations.xValidationAdd checks them (a
        /// processor picked, a chainage of the alignment, a number for the lead).
        /// </summary>
        private bool xGetLocation(out double xExtLead, out string xRemark)
        {
            xExtLead = 0;
            // A blank or all-space remark is stored as "-".
            xRemark = txtRemark.Text.Trim() == "" ? "-" : txtRemark.Text.Trim();
            if (!Locations.xValidationAdd(TVProc, xWFID3, txtCH.Text.Trim(), txtExtLead.Text.Trim(), xRemark)) return false;
            // Parsing uses the current culture, so "12.5" gives 12.5 under a culture with a point
            // decimal; if it fails the method returns false.
            return double.TryParse(txtExtLead.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out xExtLead);
        }

        private void btnLocAdd_Click(object sender, EventArgs e)
        {
            double xExtLead;
            string xRemark;
            // Input is checked before xRun, so invalid input never opens a connection.
            if (!xGetLocation(out xExtLead, out xRemark)) return;
            xRun(DBConn => Locations.xAdd(DBConn, xWFID3, TVProc, txtCH.Text.Trim(), xExtLead, xRemark, chkSYOnly.Checked));
        }

        private void btnLocUpdate_Click(object sender, EventArgs e)
        {
            double xExtLead;
            string xRemark;
            if (!xGetLocation(out xExtLead, out xRemark)) return;
            xRun(DBConn => Locations.xUpDate(DBConn, xWFID3, TVProc, txtCH.Text.Trim(), xExtLead, xRemark));
        }

        private void btnLocDelete_Click(object sender, EventArgs e)
        {
            // The lambda reads SelectedNode.Name, so a null selection must stop here.
            if (TVProc.SelectedNode == null) return;
            xRun(DBConn =>
            {
                Locations.xDeleteClick(DBConn, xWFID3, TVProc.SelectedNode.Name);
                // The tree is rebuilt on the same connection with the current filter, so the
                // deleted location drops out of view.
                Locations.xPopTV(TVProc, chkSYOnly.Checked);
            });
        }

        private void btnLBDAdd_Click(object sender, EventArgs e)
        {
            xRun(DBConn => ProcLBDs.xAddClick(DBConn, TVProc, txtL, txtB, txtD));
        }

        private void btnLBDUpdate_Click(object sender, EventArgs e)
        {
            if (TVProc.SelectedNode == null) return;
            xRun(DBConn => ProcLBDs.xUpDateClick(DBConn, TVProc, txtL, txtB, txtD));
        }

        private void btnLBDDelete_Click(object sender, EventArgs e)
        {
            if (TVProc.SelectedNode == null) return;
            xRun(DBConn => ProcLBDs.xDeleteClick(DBConn, TVProc));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
