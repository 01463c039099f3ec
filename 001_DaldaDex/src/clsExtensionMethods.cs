/*
 * Yields every node of a TreeView node collection depth-first, each node before its children,
 * lazily as the caller enumerates.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public static class clsExtensionMethods
    {
        public static IEnumerable<TreeNode> Descendants(this TreeNodeCollection c)
        {
            foreach (var node in c)
            {
                yield return node as TreeNode;

                foreach (var child in (node as TreeNode).Nodes.Descendants())
                    yield return child;
            }
        }
    }
}
