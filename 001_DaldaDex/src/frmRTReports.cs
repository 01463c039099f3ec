/*
 * Shows the resource-tracking report kinds in a tree filled in the constructor. Open, Enter
 * (AcceptButton) or a double-click passes the node to xOpen, which starts frmRTRep1 with the node
 * text and closes this picker.
 */
using System;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Lists the resource-tracking report kinds (RTRepDef1s) and opens frmRTRep1 at the one picked.
    /// </summary>
    public partial class frmRTReports : Form
    {
        public frmRTReports()
        {
            InitializeComponent();
            RTRepDef1s.xPopTVGrp(TV);
        }

        private void xOpen(TreeNode xNode)
        {
            if (xNode == null) return;
            // The report form is built from the node's Text, not its Name. It is created before
            // Close and shown afterwards. xOpen does not check the node's level, so any node
            // reaches it.
            frmRTRep1 xFrm = new frmRTRep1(xNode.Text);
            Close();
            xFrm.Show();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, a notice under the project caption asks for a choice and
                // nothing opens.
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Select a Report", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                xOpen(TV.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                xOpen(e.Node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
