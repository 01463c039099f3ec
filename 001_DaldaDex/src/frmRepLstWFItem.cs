using System;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Picks a work-front/item subset (strip charts); only subsets are picks. The pick comes back through GVar.PTM.Sel.Item ("-9999" when
    /// nothing was picked) and GVar.Misc.Cancel, as RepLstPicker describes.
    /// </summary>
    public partial class frmRepLstWFItem : Form
    {
        public frmRepLstWFItem(string xCurrent)
        {
            InitializeComponent();
            xPop(xCurrent);
        }


        private void xPop(string xCurrent)
        {
            RepLstPicker.xBegin(lblCurrent, xCurrent);
            RepLstPicker.xPopTV(TV, null, "WFItem", false);
            RepLstPicker.xSelectCurrent(TV, xCurrent);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RepLstPicker.xAccept(this, TV.SelectedNode, 0, null, "SubSet");
        }

        private void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Nodes.Count > 0 && e.Node.Level == 0) return;
            string xPick;
            if (RepLstPicker.xGetPick(e.Node, 0, null, out xPick))
            {
                RepLstPicker.xAccept(this, e.Node, 0, null, "SubSet");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
