using System;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Picks one entry of a list that belongs to a parent. "RFIRemark": the standard RFI remarks
    /// of an item (RFIItems of the item's 9-character ID). The pick's ID comes back in
    /// GVar.PTM.Sel.Item, "-9999" when nothing was picked.
    /// </summary>
    public partial class frmListTV : Form
    {
        public frmListTV(string xListOf, string xID)
        {
            InitializeComponent();
            GVar.PTM.Sel.Item = "-9999";
            GVar.Misc.Cancel = true;
            if (xListOf == "RFIRemark")
            {
                Text = "RFI Remark";
                lblTitle.Text = "Item : " + Resources.xGetNameFromID(xID);
                foreach (RFIItem xT in RFIItems.GetList12FromID9(xID))
                {
                    TV.Nodes.Add(xT.xID, xT.xRFIItem);
                }
            }
        }

        private void xAccept(TreeNode xNode)
        {
            if (xNode == null) return;
            GVar.PTM.Sel.Item = xNode.Name;
            GVar.Misc.Cancel = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            xAccept(TV.SelectedNode);
        }

        private void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            xAccept(e.Node);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
