/*
 * A plain ToolStripMenuItem subtype with no added members.
 */
using VelriNia.Common.Types;
using VelriNia.Manager.Models;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public class ToolStripMenuItemInfo : ToolStripMenuItem
    {
    }
}
