/*
 * Walks a TreeView node collection depth-first, yielding each node before its children, lazily as
 * the caller enumerates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{

    public static class clsExtensionMethods
    {
        public static IEnumerable<TreeNode> Descendants(this TreeNodeCollection c)
        {
            foreach (TreeNode node in c.OfType<TreeNode>())
            {
                yield return node;

                foreach (TreeNode n in node.Nodes.Descendants())
                    yield return n;
            }

        }


    }
}
