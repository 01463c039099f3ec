using System;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Picks a resource, a resource subset or a subset of resource subsets. The pick comes back through GVar.PTM.Sel.Item ("-9999" when
    /// nothing was picked) and GVar.Misc.Cancel, as RepLstPicker describes.
    /// </summary>
    public partial class frmRepLstRes : Form
    {
        public frmRepLstRes()
        {
            InitializeComponent();
            xPop("");
        }

        public frmRepLstRes(string xRepTypeID, string xCurrent)
        {
            InitializeComponent();
            xPop(xCurrent);
        }


        private void xPop(string xCurrent)
        {
            RepLstPicker.xBegin(lblCurrent, xCurrent);
            RepLstPicker.xPopTV(TV, T => Resources.RPopTV12(T, false), "Resource", true);
            RepLstPicker.xSelectCurrent(TV, xCurrent);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RepLstPicker.xAccept(this, TV.SelectedNode, 9, Resources.xGetNameFromID, "Resource or a SubSet");
        }

        private void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Nodes.Count > 0 && e.Node.Level == 0) return;
            string xPick;
            if (RepLstPicker.xGetPick(e.Node, 9, Resources.xGetNameFromID, out xPick))
            {
                RepLstPicker.xAccept(this, e.Node, 9, Resources.xGetNameFromID, "Resource or a SubSet");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
