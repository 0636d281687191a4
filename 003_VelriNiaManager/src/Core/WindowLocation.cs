using System.Drawing;

namespace VelriNia.Manager.Core
{
    /// <summary>
    /// Where the main window was when the program ended. State codes: 0 normal, 1 minimized while
    /// visible, 2 maximized, 3 minimized while hidden (in the tray).
    /// </summary>
    public class WindowLocation
    {
        public WindowLocation(int state, Rectangle area, int foldersTreeWidth)
        {
            State = state;
            Area = area;
            FoldersTreeWidth = foldersTreeWidth;
        }

        public int State { get; private set; }

        /// <summary>
        /// The window's bounds; for a minimized or maximized window its restore bounds.
        /// </summary>
        public Rectangle Area { get; private set; }

        /// <summary>
        /// The width of the folders tree beside the clips list.
        /// </summary>
        public int FoldersTreeWidth { get; private set; }

        /// <summary>
        /// True when the window was hidden in the tray, so the next start stays hidden.
        /// </summary>
        public bool IsHidden => State == 3;

        public override string ToString()
        {
            return $"State: {State}, Area: {Area.X}, {Area.Y}, {Area.Width}, {Area.Height}, FoldersTreeWidth: {FoldersTreeWidth}";
        }
    }
}
