using System;
using System.Drawing;

namespace VelriNia.ScreenCapture.Shapes
{
    /// <summary>
    /// The rectangle chosen on the region overlay, in virtual screen coordinates.
    /// </summary>
    public class RegionShape
    {
        public RegionShape(Rectangle rectangle)
        {
            Rectangle = rectangle;
        }

        public Rectangle Rectangle { get; }

        /// <summary>
        /// The rectangle between two corners given in any order, e.g. a drag from right to left.
        /// </summary>
        public static Rectangle FromPoints(Point start, Point end) =>
            Rectangle.FromLTRB(Math.Min(start.X, end.X), Math.Min(start.Y, end.Y), Math.Max(start.X, end.X), Math.Max(start.Y, end.Y));
    }
}
