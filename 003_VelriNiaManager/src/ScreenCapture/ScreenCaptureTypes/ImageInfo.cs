using System.Drawing;

namespace VelriNia.ScreenCapture.ScreenCaptureTypes
{
    /// <summary>
    /// The result of a capture: the image of the area, the title of the window that was in front
    /// and the choices made on the overlay.
    /// </summary>
    public class ImageInfo
    {
        public Image Image { get; set; }

        public string WindowTitle { get; set; }

        public ScreenshotOptions.ScreenshotOptions ScreenshotOptions { get; set; }
    }
}
