using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// What the report pickers (frmRepLstPhase, frmRepLstWF, frmRepLstItem, frmRepLstRes,
    /// frmRepLstProcessor, frmRepLstSTR, frmRepLstWFItem) share. Their tree has a "Single" root
    /// (filled by the list class's own tree method), a "SubSet" root (the subsets of the type with
    /// their members) and, where asked, a "SubSet of SubSets" root. The pick goes back the way
    /// ReportDefs.Rev* and the callers read it: the single's name, "SS:" + subset name or
    /// "SSofSS:" + name, in GVar.PTM.Sel.Item with GVar.Misc.Cancel false. Until a pick is made
    /// Sel.Item is "-9999" and Misc.Cancel true.
    /// </summary>
    internal static class RepLstPicker
    {
        public static void xBegin(Label lblCurrent, string xCurrent)
        {
            GVar.PTM.Sel.Item = "-9999";
            GVar.Misc.Cancel = true;
            lblCurrent.Text = "Current : " + (xCurrent ?? "");
        }

        /// <summary>
        /// xPopSingle fills a tree with the single entries (null: no "Single" root); xSSType names the
        /// subset type in SSs; xSSofSS adds the subsets of subsets of that type.
        /// </summary>
        public static void xPopTV(TreeView TV, Action<TreeView> xPopSingle, string xSSType, bool xSSofSS)
        {
            TV.BeginUpdate();
            try
            {
                TV.Nodes.Clear();
                if (xPopSingle != null)
                {
                    TreeNode xSingle = TV.Nodes.Add("Single", "Single");
                    xMoveNodes(xPopSingle, xSingle);
                }
                TreeNode xSS = TV.Nodes.Add("SubSet", "SubSet");
                SSs.xPopTVNodeSSNames(xSS, xSSType, true, true);
                if (xSSofSS)
                {
                    TreeNode xSSSS = TV.Nodes.Add("SSofSS", "SubSet of SubSets");
                    xMoveNodes(T => SSs.xPopTVSSofSS(T, xSSType), xSSSS);
                    if (xSSSS.Nodes.Count == 0) TV.Nodes.Remove(xSSSS);
                }
                foreach (TreeNode xRoot in TV.Nodes) xRoot.Expand();
            }
            catch
            {
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        private static void xMoveNodes(Action<TreeView> xPop, TreeNode xTo)
        {
            using (TreeView xTmp = new TreeView())
            {
                xPop(xTmp);
                List<TreeNode> xLst = xTmp.Nodes.Cast<TreeNode>().ToList();
                foreach (TreeNode xN in xLst)
                {
                    xTmp.Nodes.Remove(xN);
                    xTo.Nodes.Add(xN);
                }
            }
        }

        /// <summary>
        /// The pick the node stands for. A single must have an ID of xIDLength characters that
        /// xNameOfID knows (a subset member counts as its single); a subset or subset of subsets
        /// is a node right under its root.
        /// </summary>
        public static bool xGetPick(TreeNode xNode, int xIDLength, Func<string, string> xNameOfID, out string xPick)
        {
            xPick = "-9999";
            try
            {
                if (xNode == null || xNode.Level == 0) return false;
                TreeNode xRoot = xNode;
                while (xRoot.Parent != null) xRoot = xRoot.Parent;

                if (xNode.Level == 1 && xRoot.Name == "SubSet")
                {
                    xPick = "SS:" + xNode.Text;
                    return true;
                }
                if (xNode.Level == 1 && xRoot.Name == "SSofSS")
                {
                    xPick = "SSofSS:" + xNode.Text;
                    return true;
                }
                if (xNameOfID == null || xNode.Name.Length != xIDLength) return false;
                string xName = xNameOfID(xNode.Name);
                if (string.IsNullOrEmpty(xName) || xName == "-9999") return false;
                xPick = xName;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Selects the node of the value the caller's label shows ("SS:name", "SSofSS:name" or a
        /// single's name).
        /// </summary>
        public static void xSelectCurrent(TreeView TV, string xCurrent)
        {
            try
            {
                if (string.IsNullOrEmpty(xCurrent)) return;
                string xRootName = "Single", xText = xCurrent;
                if (xCurrent.StartsWith("SSofSS:")) { xRootName = "SSofSS"; xText = xCurrent.Substring(7); }
                else if (xCurrent.StartsWith("SS:")) { xRootName = "SubSet"; xText = xCurrent.Substring(3); }
                TreeNode xRoot = TV.Nodes[xRootName];
                if (xRoot == null) return;
                TreeNode xFound = xFind(xRoot.Nodes, xText, xRootName != "Single");
                if (xFound != null) TV.SelectedNode = xFound;
            }
            catch
            {
            }
        }

        private static TreeNode xFind(TreeNodeCollection xNodes, string xText, bool xTopOnly)
        {
            foreach (TreeNode xN in xNodes)
            {
                if (xN.Text == xText) return xN;
                if (!xTopOnly)
                {
                    TreeNode xF = xFind(xN.Nodes, xText, false);
                    if (xF != null) return xF;
                }
            }
            return null;
        }

        /// <summary>
        /// Hands the pick to the caller and closes the picker; tells the user when the node is no pick.
        /// </summary>
        public static void xAccept(Form xForm, TreeNode xNode, int xIDLength, Func<string, string> xNameOfID, string xWhat)
        {
            string xPick;
            if (!xGetPick(xNode, xIDLength, xNameOfID, out xPick))
            {
                MessageBox.Show("Select a " + xWhat, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            GVar.PTM.Sel.Item = xPick;
            GVar.Misc.Cancel = false;
            xForm.DialogResult = DialogResult.OK;
            xForm.Close();
        }
    }
}
