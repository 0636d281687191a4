/*
 * Skips background painting for ToolStripMenuItemInfo and disabled items, so only enabled ordinary
 * items show the professional renderer's highlight.
 */
using System.Windows.Forms;
using VelriNia.Manager.Components;

namespace VelriNia.Manager.Utils
{
    public class GlobalCopyMenuRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (!(e.Item is ToolStripMenuItemInfo) && e.Item.Enabled)
            {
                base.OnRenderMenuItemBackground(e);
            }
        }
    }
}
