/*
 * Edits the RT general report definitions. On load, one connection fills the cached subsets, RT
 * forms and definitions, and the trees are built from those caches. Picking a definition copies
 * its name, subsets and ticked forms into the editing controls. Each button passes those controls,
 * with the ticked form IDs joined by commas, to RTGenRepDefs inside xRun, which opens a fresh
 * connection for every action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The RT general reports (RTGenRepDefs, PTM_RTGenRepDef): groups of reports, each report
    /// naming a processor subset, a resource subset and three lists of RT forms whose quantities
    /// it sums per processor and resource, the processor being the form's processor 1, 2 or 3
    /// (RTGenRepGenerate).
    /// A subset is picked from its list into the label beside it; the forms are ticked.
    /// </summary>
    public partial class frmRTGenRepDefs : Form
    {
        public frmRTGenRepDefs()
        {
            InitializeComponent();
        }

        private void frmRTGenRepDefs_Load(object sender, EventArgs e)
        {
            // The three DownLoad calls come first because every xPopTV call below reads the caches
            // they fill.
            xRun(DBConn =>
            {
                SSs.DownLoad(DBConn);
                RTFormDef36s.DownLoad(DBConn);
                RTGenRepDefs.DownLoad(DBConn);
                RTGenRepDefs.xPopTV(TVDef);
                SSs.xPopTVSSNames(TVProcSS, "Processor", true);
                SSs.xPopTVSSNames(TVResSS, "Resource", true);
                // Each processor column gets its own copy of the same form tree, so a form can be
                // ticked under processor 1, 2 and 3 independently.
                foreach (TreeView xTV in new[] { TVFrms1, TVFrms2, TVFrms3 })
                {
                    RTFormDef36s.xPopTV(xTV, true);
                    xTV.ExpandAll();
                }
            });
        }

        /// <summary>
        /// Runs one database action under a wait cursor. Any exception, including a failed Open, is
        /// shown as a message box and not rethrown. The connection is closed and the cursor
        /// restored in every case.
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

        /// <summary>
        /// The RT forms ticked in a list, as the report keeps them: their IDs joined by commas.
        /// </summary>
        private static string xGetForms(TreeView xTV)
        {
            // Only second-level nodes count, and their Name is the form ID; for example, ticked
            // nodes named 12 and 15 give "12,15", and nothing ticked gives an empty string.
            return string.Join(",", xTV.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Where(n => n.Checked).Select(n => n.Name));
        }

        private static void xSetForms(TreeView xTV, string xForms)
        {
            // Null is treated as empty, and spaces and single quotes are trimmed, so "'12', '15'"
            // matches nodes named 12 and 15.
            List<string> xLst = (xForms ?? "").Split(',').Select(p => p.Trim().Trim('\'')).ToList();
            // Every second-level node is assigned, so ticks left from the previously shown report
            // are cleared.
            foreach (TreeNode xN in xTV.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())) xN.Checked = xLst.Contains(xN.Name);
        }

        private void TVDef_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RTGenRepDef xT;
            // The node Name holds the definition ID; an unknown ID leaves the controls unchanged.
            if (TVDef.SelectedNode == null || !RTGenRepDefs.GetByID(TVDef.SelectedNode.Name, out xT)) return;
            txtRepName.Text = xT.xName;
            // A level-0 node is a group, which has only a name, so the subset labels and form
            // ticks keep whatever the last report showed.
            if (TVDef.SelectedNode.Level == 0) return;
            string xName;
            // A subset ID that is not in the cache shows "-".
            lblProcSS.Text = SSs.GetNameFromID(xT.xProcSS, out xName) ? xName : "-";
            lblResSS.Text = SSs.GetNameFromID(xT.xResSS, out xName) ? xName : "-";
            xSetForms(TVFrms1, xT.xFrms1);
            xSetForms(TVFrms2, xT.xFrms2);
            xSetForms(TVFrms3, xT.xFrms3);
        }

        private void TVProcSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The label text is what the add and update calls read, so picking a node here is how
            // a subset is chosen.
            if (TVProcSS.SelectedNode != null) lblProcSS.Text = TVProcSS.SelectedNode.Text;
        }

        private void TVResSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (TVResSS.SelectedNode != null) lblResSS.Text = TVResSS.SelectedNode.Text;
        }

        private void btnAdd3_Click(object sender, EventArgs e)
        {
            xRun(DBConn => RTGenRepDefs.xAdd3(DBConn, txtRepName, TVDef));
        }

        private void btnAdd6_Click(object sender, EventArgs e)
        {
            if (txtRepName.Text.Trim() == "") return;
            // The form lists are read inside the lambda, after the connection has opened, and a
            // blank name does nothing.
            xRun(DBConn => RTGenRepDefs.xAdd6(DBConn, TVDef, txtRepName, lblProcSS, lblResSS, xGetForms(TVFrms1), xGetForms(TVFrms2), xGetForms(TVFrms3)));
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (TVDef.SelectedNode == null || txtRepName.Text.Trim() == "") return;
            // The level of the selected node decides whether the group or the report is updated.
            if (TVDef.SelectedNode.Level == 0) xRun(DBConn => RTGenRepDefs.xUpdate3(DBConn, txtRepName, TVDef));
            else xRun(DBConn => RTGenRepDefs.xUpdate6(DBConn, TVDef, txtRepName, lblProcSS, lblResSS, xGetForms(TVFrms1), xGetForms(TVFrms2), xGetForms(TVFrms3)));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (TVDef.SelectedNode == null) return;
            // The selected node's Name is the ID to delete.
            xRun(DBConn => RTGenRepDefs.Delete(DBConn, TVDef.SelectedNode.Name, TVDef));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
