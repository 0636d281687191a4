/*
 * Delegate receiving a menu item and whether to use its icon location.
 */
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
  public delegate void ClipToolTipPopupShowEventHandler(ToolStripMenuItem toolStripMenuItem, bool useToolStripMenuItemIconLocation);
}
