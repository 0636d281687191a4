/*
 * Holds saved bounds for the manager window and its main parts: the search box, the main split
 * container with its two panels, and the status strip. As a struct it is copied on assignment, so
 * changing a property on a copy leaves the stored value as it was. The default value has every
 * rectangle empty.
 */
using System.Drawing;

namespace VelriNia.Manager.Models
{
    public struct ManagerWindowLayoutModel
    {
        public ManagerWindowLayoutModel(Rectangle windowBounds, Rectangle searchBoxBounds, Rectangle splitContainerMainBounds, Rectangle splitContainerMainPanel1Bounds, Rectangle splitContainerMainPanel2Bounds, Rectangle statusStripBounds)
        {
            WindowBounds = windowBounds;
            SearchBoxBounds = searchBoxBounds;
            SplitContainerMainBounds = splitContainerMainBounds;
            SplitContainerMainPanel1Bounds = splitContainerMainPanel1Bounds;
            SplitContainerMainPanel2Bounds = splitContainerMainPanel2Bounds;
            StatusStripBounds = statusStripBounds;
        }

        public Rectangle WindowBounds { get; set; }
        public Rectangle SearchBoxBounds { get; set; }
        public Rectangle SplitContainerMainBounds { get; set; }
        public Rectangle SplitContainerMainPanel1Bounds { get; set; }
        public Rectangle SplitContainerMainPanel2Bounds { get; set; }
        public Rectangle StatusStripBounds { get; set; }
    }
}
