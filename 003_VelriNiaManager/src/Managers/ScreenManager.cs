namespace VelriNia.Manager.Managers
{
    using System.Drawing;
    using System.Windows.Forms;    

    /// <summary>
    /// Places popups beside the cursor while keeping them inside the working area of the screen
    /// under it.
    /// </summary>
    public static class ScreenManager
    {
        /// <summary>
        /// The offset x
        /// </summary>
        private const int offsetX = 8;
        /// <summary>
        /// The offset y
        /// </summary>
        private const int offsetY = 18;

        /// <summary>
        /// Gets the screen by cursor position.
        /// </summary>
        /// <param name="cursorPosition">The cursor position.</param>
        /// <returns></returns>
        public static Screen GetScreenByCursorPosition(Point cursorPosition)
        {
            // Screen.FromPoint returns the nearest screen when the point lies on none, so a screen
            // is always returned.
            return Screen.FromPoint(cursorPosition);
        }

        /// <summary>
        /// Gets the bounds of the screen under the mouse cursor.
        /// </summary>
        /// <returns></returns>
        public static Rectangle GetCurrentScreenBoundsByCursorPosition()
        {
            Point cursorPosition = Cursor.Position;
            Screen screen = GetScreenByCursorPosition(cursorPosition);
            return screen.Bounds;
        }

        /// <summary>
        /// Gets the location by size.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <returns></returns>
        public static Point GetLocationBySize(int width, int height)
        {
            Point cursorPosition = Cursor.Position;
            return GetLocationBySize(width, height, cursorPosition);
        }


        /// <summary>
        /// Gets the location by size.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="position">The position.</param>
        /// <returns></returns>
        public static Point GetLocationBySize(int width, int height, Point position)
        {
            // Show the menu on suitable screen regarding menu width and total of screen widths.
            Screen screen = GetScreenByCursorPosition(position);
            int workingAreaRightOffset = 16;
            Point result = new Point
            {
                X = position.X + offsetX + width < screen.WorkingArea.Right ? position.X + offsetX : position.X - workingAreaRightOffset - width,
                Y = position.Y + offsetY + height < screen.WorkingArea.Bottom ? position.Y + offsetY : position.Y - height
            };
            return result;
        }

        /// <summary>
        /// Moves the mouse cursor position with x and y.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        public static void MoveCursor(int x, int y)
        {
            Cursor.Position = new Point(x, y);
        }

        /// <summary>
        /// Gets the mouse cursor position.
        /// </summary>
        /// <returns></returns>
        public static Point GetMouseCursorPosition()
        {
            return Cursor.Position;
        }
    }
}
