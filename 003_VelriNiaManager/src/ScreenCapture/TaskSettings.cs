using System.Collections.Generic;
using VelriNia.ScreenCapture.ScreenshotOptions;

namespace VelriNia.ScreenCapture
{
    /// <summary>
    /// The settings a capture runs with. DefaultTaskSettings lives as long as the program, so the
    /// screenshot options built once (and the switches the user turns on the overlay) are kept
    /// from one capture to the next.
    /// </summary>
    public class TaskSettings
    {
        public static TaskSettings DefaultTaskSettings { get; } = new TaskSettings();

        public CaptureSettings CaptureSettingsReference { get; } = new CaptureSettings();
    }

    public class CaptureSettings
    {
        public SurfaceOptions SurfaceOptions { get; } = new SurfaceOptions();
    }

    /// <summary>
    /// The options of the region overlay (the surface the area is drawn on).
    /// </summary>
    public class SurfaceOptions
    {
        /// <summary>
        /// Starts empty (never null): the caller fills it before the first capture.
        /// </summary>
        public ScreenshotOptions.ScreenshotOptions ScreenshotOptions { get; set; } = new ScreenshotOptions.ScreenshotOptions(new List<ScreenshotOption>());
    }
}
