/*
 * Serves as the shared base of the report pickers: a subclass passes its title, ID length,
 * ID-to-name lookup and label to the protected constructor, then calls xPop to fill the tree. OK
 * and a double-click both hand the node to RepLstPicker.xAccept with the same three stored values,
 * so both paths accept a pick the same way.
 */
using System;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// The report pickers (frmRepLstPhase, frmRepLstItem, ...): a tree of single entries and subsets, filled and read
    /// through RepLstPicker. The pick comes back through GVar.PTM.Sel.Item ("-9999" when nothing was picked) and
    /// GVar.Misc.Cancel, as RepLstPicker describes.
    /// </summary>
    public partial class frmRepLstPicker : Form
    {
        private readonly int mIDLength;
        private readonly Func<string, string> mNameOfID;
        private readonly string mWhat;

        /// <summary>
        /// Leaves the ID length at 0 and the lookup and label null.
        /// </summary>
        protected frmRepLstPicker() { InitializeComponent(); }

        protected frmRepLstPicker(string xTitle, int xIDLength, Func<string, string> xNameOfID, string xWhat)
        {
            InitializeComponent();
            Text = xTitle;
            mIDLength = xIDLength;
            mNameOfID = xNameOfID;
            mWhat = xWhat;
        }

        protected void xPop(string xCurrent, Action<TreeView> xPopSingle, string xSSType, bool xSSofSS)
        {
            RepLstPicker.xBegin(lblCurrent, xCurrent);
            RepLstPicker.xPopTV(TV, xPopSingle, xSSType, xSSofSS);
            // Must follow xPopTV, since the current entry can only be selected once its node
            // exists.
            RepLstPicker.xSelectCurrent(TV, xCurrent);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RepLstPicker.xAccept(this, TV.SelectedNode, mIDLength, mNameOfID, mWhat);
        }

        private void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A top-level node with children is ignored on double-click; its children are the
            // pickable entries.
            if (e.Node.Nodes.Count > 0 && e.Node.Level == 0) return;
            string xPick;
            // xGetPick only decides whether to accept here; xAccept reads the node again itself.
            if (RepLstPicker.xGetPick(e.Node, mIDLength, mNameOfID, out xPick))
            {
                RepLstPicker.xAccept(this, e.Node, mIDLength, mNameOfID, mWhat);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Escape reaches here too, since this button is the form's CancelButton.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
