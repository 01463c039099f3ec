using System;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Picks one entry of a program list. "ST": alignments, structure types and structures
    /// (Structures.xPopTVSTTypeAndLoc); a structure gives its 9-character ID, a structure type its
    /// 3-character type ID. The pick comes back in GVar.PTM.Sel.Item, "-9999" when nothing was
    /// picked.
    /// </summary>
    public partial class frmList : Form
    {
        private readonly string mListOf;

        public frmList(string xListOf)
        {
            InitializeComponent();
            GVar.PTM.Sel.Item = "-9999";
            GVar.Misc.Cancel = true;
            mListOf = xListOf;
            if (mListOf == "ST")
            {
                Text = "Structure";
                lblTitle.Text = "Select a Structure or a Structure Type";
                Structures.xPopTVSTTypeAndLoc(TV);
            }
        }

        private bool xAccept(TreeNode xNode)
        {
            if (xNode == null || xNode.Level == 0) return false;
            GVar.PTM.Sel.Item = xNode.Name;
            GVar.Misc.Cancel = false;
            DialogResult = DialogResult.OK;
            Close();
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!xAccept(TV.SelectedNode))
            {
                MessageBox.Show("Select a Structure or a Structure Type", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Nodes.Count == 0) xAccept(e.Node);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
