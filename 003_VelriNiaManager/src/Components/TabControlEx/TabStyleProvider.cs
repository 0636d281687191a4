using System.ComponentModel;
using System.Drawing;

namespace VelriNia.Manager.Components.TabControlEx
{
    /// <summary>
    /// How a TabControlEx draws its tab headers: border, text and closer colours, hot and focus
    /// tracking, the image alignment, opacity, how far neighbouring tabs overlap, the header
    /// padding and corner radius, and whether each tab shows a closer.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TabStyleProvider
    {
        public Color BorderColor { get; set; } = SystemColors.ControlDark;

        public Color BorderColorHot { get; set; } = SystemColors.ControlDark;

        public Color BorderColorSelected { get; set; } = SystemColors.ControlDark;

        public Color CloserColor { get; set; } = Color.DarkGray;

        /// <summary>
        /// The closer's colour while the mouse is over it (drawn on a red disc).
        /// </summary>
        public Color CloserColorActive { get; set; } = Color.White;

        /// <summary>
        /// Marks the focused tab with a line along its top.
        /// </summary>
        public bool FocusTrack { get; set; }

        /// <summary>
        /// Draws the tab under the mouse with BorderColorHot.
        /// </summary>
        public bool HotTrack { get; set; } = true;

        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleLeft;

        /// <summary>
        /// From 0 (transparent) to 1 (opaque) for the fill of the tabs.
        /// </summary>
        public float Opacity { get; set; } = 1F;

        /// <summary>
        /// Pixels by which neighbouring tabs overlap.
        /// </summary>
        public int Overlap { get; set; }

        public Point Padding { get; set; } = new Point(6, 3);

        public int Radius { get; set; } = 1;

        public bool ShowTabCloser { get; set; }

        public Color TextColor { get; set; } = SystemColors.ControlText;

        public Color TextColorDisabled { get; set; } = SystemColors.ControlDark;

        public Color TextColorSelected { get; set; } = SystemColors.ControlText;
    }
}
