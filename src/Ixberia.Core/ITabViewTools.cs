/*
 * Searches a tree depth-first for the node whose Tag is a DbNode with the given Id, and returns
 * the first match in pre-order or null.
 */
using System.Windows.Forms;

namespace Ixberia.Core
{
    public static class ITabViewTools
    {
        public static TreeNode FindNodeForTagId(this TreeNodeCollection nodes, int id)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag == null)
                    continue;

                // Searches children only under nodes tagged with a DbNode; a node tagged with
                // another type is skipped together with its whole subtree.
                var nodeItem = node.Tag as DbNode;
                if (nodeItem != null)
                {
                    if (nodeItem.Id == id)
                        return node;

                    var childFound = FindNodeForTagId(node.Nodes, id);
                    if (childFound != null)
                        return childFound;
                }
            }

            return null;
        }
    }
}
