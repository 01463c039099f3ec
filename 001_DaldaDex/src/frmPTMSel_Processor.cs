using System;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Picks one processor from the processor tree (groups, sub-groups, processors). OK or a double
    /// click on a processor stores its ID in GVar.PTM.Sel.Processor and clears GVar.Misc.Cancel;
    /// Cancel or closing leaves GVar.Misc.Cancel true.
    /// </summary>
    public partial class frmPTMSel_Processor : Form
    {
        public frmPTMSel_Processor()
        {
            InitializeComponent();
            GVar.Misc.Cancel = true;
        }

        private void frmPTMSel_Processor_Load(object sender, EventArgs e)
        {
            Processors.xPopTV(TVProc);
            TreeNode[] xFnd = TVProc.Nodes.Find(GVar.PTM.Sel.Processor ?? "", true);
            if (xFnd.Length > 0) TVProc.SelectedNode = xFnd[0];
        }

        private bool xSelect()
        {
            TreeNode xNode = TVProc.SelectedNode;
            // Only the processors themselves (9-character IDs) can be picked, not their groups.
            if (xNode == null || xNode.Name.Length != 9)
            {
                MessageBox.Show("Please select a processor");
                return false;
            }
            GVar.PTM.Sel.Processor = xNode.Name;
            GVar.Misc.Cancel = false;
            DialogResult = DialogResult.OK;
            Close();
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            xSelect();
        }

        private void TVProc_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Name.Length == 9) xSelect();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            GVar.Misc.Cancel = true;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
