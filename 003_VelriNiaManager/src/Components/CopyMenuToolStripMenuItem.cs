using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// An entry of the copy (actions) menu. Tag holds its CopyMenuAction (or a Tuple of the action
    /// and an index); the search box of the menu hides entries whose IsFoundMenuItem is false.
    /// </summary>
    public class CopyMenuToolStripMenuItem : ToolStripMenuItem
    {
        /// <summary>False while the search filter hides the entry.</summary>
        public bool IsFoundMenuItem { get; set; } = true;

        /// <summary>The "show more actions" entry, which the filter never hides.</summary>
        public bool IsShowMoreActionsMenuItem { get; set; }
    }
}
