/*
 * Base user control for walkthrough pages, holding the shared tooltip color and an empty hook
 * subclasses override.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
    public partial class Walkthrough : UserControl
    {
        protected Color TooltipBackground = Color.FromArgb(0, 81, 204);
        protected virtual void SetTooltipBackground()
        {
            
        }
    }
}
