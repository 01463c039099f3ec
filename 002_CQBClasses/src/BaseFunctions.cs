/*
 * Static helpers shared by the WinForms screens. They cover a tree-view draw handler that keeps
 * the selected node highlighted after the tree loses focus, and XML save and load of any object
 * through XmlSerializer. They also make a timestamped copy of the three data XML files under
 * BaseVar.FolderName, and select or collapse nodes in a tree up to three levels deep whose node
 * keys are prefixes of an id. Every method swallows its exceptions, so a caller learns of failure
 * only from a false or null return or an unchanged tree.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;

namespace CQBClasses
{
    public partial class BaseFunctions
    {
        /// <summary>
        /// Meant as a DrawNode handler. A selected node in an unfocused tree is filled by hand with
        /// the system highlight colours; every other node is left to the default drawing.
        /// </summary>
        public static void TVDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Returns without setting DrawDefault, so nothing is drawn for such a call.
            if (e.Node == null) return;
            bool HasFocus = (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected;
            bool NoFocus = !e.Node.TreeView.Focused;
            if (HasFocus && NoFocus)
            {
                // A node without its own font is drawn in the tree's font.
                Font nodeFont = e.Node.NodeFont ?? e.Node.TreeView.Font;
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, SystemColors.HighlightText, TextFormatFlags.Default);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        public static bool xXmlSerialize(object xObject, string xFileNameWithPath)
        {
            // Any failure, including a null object or a bad path, returns false. The object is
            // serialized before the old file is touched, so a failed serialization keeps it.
            try
            {
                MemoryStream xMS = new MemoryStream();
                XmlSerializer x = new XmlSerializer(xObject.GetType());
                x.Serialize(xMS, xObject);
                if (File.Exists(xFileNameWithPath))
                {
                    File.Delete(xFileNameWithPath);
                }
                // CreateNew throws if a file has appeared at the path since the delete; the catch
                // then returns false.
                using (FileStream writer = new FileStream(xFileNameWithPath, FileMode.CreateNew, FileAccess.Write))
                {
                    xMS.WriteTo(writer);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the file as the runtime type of xObject, which serves only as a type sample. A
        /// missing file, or any read or parse failure, returns null, so the caller must cast the
        /// result and check for null.
        /// </summary>
        public static Object xXmlDeserialize(object xObject, string xFileNameWithPath)
        {
            try
            {
                if (!File.Exists(xFileNameWithPath))
                {
                    return null;
                }
                using (FileStream reader = new FileStream(xFileNameWithPath, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer x = new XmlSerializer(xObject.GetType());
                    return x.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                xObject = new object();
                return null;
            }
        }

        /// <summary>
        /// Copies Units.XML, Resources.XML and ResComp.XML into BackUp\yyMMddHHmm under
        /// BaseVar.FolderName, which must end in a backslash. A second call within the same minute
        /// finds the files already there, so File.Copy throws and the catch ends the backup
        /// silently. A missing source file likewise skips every copy after it.
        /// </summary>
        public static void BackUpData()
        {
            try
            {
                string xFN = BaseVar.FolderName + "BackUp\\";
                if (!System.IO.Directory.Exists(xFN)) System.IO.Directory.CreateDirectory(xFN);
                xFN = xFN + System.DateTime.Now.ToString("yyMMddHHmm") + "\\";
                if (!System.IO.Directory.Exists(xFN)) System.IO.Directory.CreateDirectory(xFN);

                File.Copy(BaseVar.FolderName + "Units.XML", xFN + "Units.XML");
                File.Copy(BaseVar.FolderName + "Resources.XML", xFN + "Resources.XML");
                File.Copy(BaseVar.FolderName + "ResComp.XML", xFN + "ResComp.XML");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Node keys form a path by prefix. The first three characters key the top node, the first
        /// six the second level, and the full id the third level. For an id "AAABBBC" the method
        /// selects Nodes["AAA"].Nodes["AAABBB"].Nodes["AAABBBC"]; an id of four to six characters
        /// stops at the second level.
        /// </summary>
        public static void SelectNode(TreeView tvItems, string xId, bool IsExpanded)
        {
            if (string.IsNullOrEmpty(xId)) return;
            try
            {
                // An id shorter than three characters makes Substring throw. A key not found in
                // the tree yields a null node, and using it throws. Both cases end in the empty
                // catch with the selection unchanged.
                TreeNode vNode = tvItems.Nodes[xId.Substring(0, 3)];
                if (xId.Length > 3)
                {
                    if (xId.Length > 6)
                    {
                        tvItems.SelectedNode = tvItems.Nodes[xId.Substring(0, 3)].Nodes[xId.Substring(0, 6)].Nodes[xId];
                        if (IsExpanded) tvItems.SelectedNode.Expand();
                    }
                    else
                    {
                        tvItems.SelectedNode = tvItems.Nodes[xId.Substring(0, 3)].Nodes[xId];
                        if (IsExpanded) tvItems.SelectedNode.Expand();
                    }
                }
                else
                {
                    tvItems.SelectedNode = tvItems.Nodes[xId];
                    if (IsExpanded) tvItems.SelectedNode.Expand();
                }
            }
            catch { }
        }

        /// <summary>
        /// Collapses every node off the path from the root to the selected node, down to the
        /// selected node's own level. A selection at level three or deeper changes nothing.
        /// </summary>
        public static void CollapseOthers(System.Windows.Forms.TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                if (TV.SelectedNode.Level == 0)
                {
                    foreach (TreeNode xN in TV.Nodes)
                    {
                        if (xN != TV.SelectedNode) xN.Collapse();
                    }
                }
                else if (TV.SelectedNode.Level == 1)
                {
                    foreach (TreeNode xN in TV.Nodes)
                    {
                        // At level one, the children of every top node are collapsed, including
                        // those under the selected node's parent. Reopening another branch
                        // therefore shows its children closed.
                        if (xN != TV.SelectedNode.Parent) xN.Collapse();
                        foreach (TreeNode xN1 in xN.Nodes)
                        {
                            if (xN1 != TV.SelectedNode) xN1.Collapse();
                        }
                    }
                }
                else if (TV.SelectedNode.Level == 2)
                {
                    foreach (TreeNode xN in TV.Nodes)
                    {
                        if (xN != TV.SelectedNode.Parent.Parent) xN.Collapse();
                        foreach (TreeNode xN1 in xN.Nodes)
                        {
                            if (xN1 != TV.SelectedNode.Parent) xN1.Collapse();
                            foreach (TreeNode xN2 in xN1.Nodes)
                            {
                                if (xN2 != TV.SelectedNode) xN2.Collapse();
                            }
                        }
                    }
                }

            }
            catch
            {
            }
        }
    }
}
