using System.Drawing;

namespace VelriNia.Common.Types
{
    /// <summary>
    /// An area chosen on the screen: Size is the whole (virtual) screen the area was chosen on,
    /// SelectedArea the chosen rectangle in screen coordinates. Raised by the screenshot windows
    /// and read by the screen recording window, its toolbox and the GIF recorder.
    /// </summary>
    public class ScreenshotDimension
    {
        public ScreenshotDimension(Rectangle size, Rectangle selectedArea)
        {
            Size = size;
            SelectedArea = selectedArea;
        }

        public Rectangle Size { get; }

        public Rectangle SelectedArea { get; }
    }
}
