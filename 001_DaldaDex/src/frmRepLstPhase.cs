using System;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Picks a phase or a phase subset for a report (the Phase labels). The pick comes back through GVar.PTM.Sel.Item ("-9999" when
    /// nothing was picked) and GVar.Misc.Cancel, as RepLstPicker describes.
    /// </summary>
    public partial class frmRepLstPhase : Form
    {
        public frmRepLstPhase(string xRepTypeID, string xCurrent)
        {
            InitializeComponent();
            xPop(xCurrent);
        }

        public frmRepLstPhase(bool xFlag, string xCurrent)
        {
            InitializeComponent();
            xPop(xCurrent);
        }


        private void xPop(string xCurrent)
        {
            RepLstPicker.xBegin(lblCurrent, xCurrent);
            RepLstPicker.xPopTV(TV, T => Phases.xPopTV(T, ""), "Phase", false);
            RepLstPicker.xSelectCurrent(TV, xCurrent);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RepLstPicker.xAccept(this, TV.SelectedNode, 6, Phases.xGetNameFromID, "Phase or a SubSet");
        }

        private void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Nodes.Count > 0 && e.Node.Level == 0) return;
            string xPick;
            if (RepLstPicker.xGetPick(e.Node, 6, Phases.xGetNameFromID, out xPick))
            {
                RepLstPicker.xAccept(this, e.Node, 6, Phases.xGetNameFromID, "Phase or a SubSet");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
