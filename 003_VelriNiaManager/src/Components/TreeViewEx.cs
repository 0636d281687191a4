using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// The main window's folder tree: the latest clips with their filter groups, the pinned clips
    /// and the saved root folders with their sub folders. Child nodes are built when a node is
    /// first expanded; until then an expandable node holds one empty child. The tree remembers which
    /// nodes were expanded so a rebuilt tree opens the same way. The members that build nodes from
    /// folders and clips are in TreeViewEx.Folders.cs.
    /// </summary>
    public partial class TreeViewEx : TreeView
    {
        private const string KeySeparator = "\\";

        private HashSet<string> _expandedNodeKeys = new HashSet<string>();

        /// <summary>
        /// The background of the primary folder's node; the settings window lets the user choose
        /// it.
        /// </summary>
        public static Color PrimaryFolderTreeNodeBackColor { get; set; } = Color.FromArgb(255, 255, 210);

        /// <summary>
        /// Whether folder nodes carry a tooltip with their path and number of clips.
        /// </summary>
        public bool ShowInformation { get; set; } = true;

        /// <summary>
        /// Gives the node one empty child so it shows an expand glyph; its real children are built
        /// when it is expanded.
        /// </summary>
        public void CreateEmptyChildNode(TreeNode treeNode)
        {
            treeNode.Nodes.Add(new TreeNode());
        }

        /// <summary>
        /// Remembers which nodes are expanded now, before the tree is cleared and rebuilt.
        /// </summary>
        public void KeepLastNodeStates()
        {
            SaveNodeStates();
        }

        /// <summary>
        /// Records which nodes are expanded, by their keys (a node's Name, or its Text when it
        /// has no name, joined with its parents'), so that RestoreNodeStates can open them again.
        /// </summary>
        public void SaveNodeStates()
        {
            _expandedNodeKeys = new HashSet<string>(GetAllNodes(Nodes).Where(node => node.IsExpanded).Select(GetNodeKey));
        }

        /// <summary>
        /// Expands again every node that was expanded when the states were saved; expanding builds
        /// the children, which are then restored in turn.
        /// </summary>
        public void RestoreNodeStates()
        {
            RestoreNodeStates(Nodes);
        }

        private void RestoreNodeStates(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes.Cast<TreeNode>().ToList())
            {
                if (_expandedNodeKeys.Contains(GetNodeKey(node)))
                {
                    node.Expand();
                    RestoreNodeStates(node.Nodes);
                }
            }
        }

        private static IEnumerable<TreeNode> GetAllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;

                foreach (var child in GetAllNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        private static string GetNodeKey(TreeNode node)
        {
            var key = string.IsNullOrEmpty(node.Name) ? node.Text : node.Name;
            return node.Parent == null ? key : GetNodeKey(node.Parent) + KeySeparator + key;
        }
    }
}
