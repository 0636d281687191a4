using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.ScreenCapture.Forms;
using VelriNia.ScreenCapture.Managers;
using VelriNia.ScreenCapture.Recording;
using VelriNia.ScreenCapture.Shapes;

namespace VelriNia.ScreenCapture.ScreenCaptureTypes
{
    /// <summary>
    /// A capture: takes a frozen image of the virtual screen, lets the subclass choose the area
    /// and action on it, and gives the image of the area with the choices; or records the area.
    /// </summary>
    public abstract class CaptureBase
    {
        /// <summary>
        /// Where the contour detection writes its debug images.
        /// </summary>
        public static string ContourDetectionDebugImagesFolderPath { get; set; } = Path.Combine(Path.GetTempPath(), "VelriNia", "ContourDetection");

        /// <summary>
        /// Lets the user choose the area (relative to the frozen image's virtual screen) and the
        /// action; false when cancelled.
        /// </summary>
        protected abstract bool SelectArea(Bitmap frozenImage, Rectangle virtualScreen, ScreenshotOptions.ScreenshotOptions options, bool showOptions,
            int contourDetectionVersion, string contourDebugImagesFolderPath, bool applyMargins, out Rectangle area, out Keys key);

        /// <summary>
        /// Captures an area of the screen. showOptions lists the screenshot options on the overlay
        /// and lets their keys work; recording chooses an area to record (no image is cut and the
        /// cursor is never drawn). keepVirtualScreens is the DPI scaling in effect: the screen is
        /// read in physical pixels with every value. Returns null when cancelled.
        /// </summary>
        public ImageInfo Capture(bool showOptions, bool recording, DpiScaling keepVirtualScreens, HotkeyType hotkeyType, int contourDetectionVersion,
            bool saveContourDetectionDebugImages, bool applyMargins)
        {
            if (hotkeyType != HotkeyType.RegionCapture)
            {
                throw new ArgumentOutOfRangeException(nameof(hotkeyType), hotkeyType, null);
            }

            ScreenshotOptions.ScreenshotOptions options = TaskSettings.DefaultTaskSettings.CaptureSettingsReference.SurfaceOptions.ScreenshotOptions;
            Rectangle virtualScreen = SystemInformation.VirtualScreen;
            Point cursorPosition = Cursor.Position;

            using (Bitmap frozenImage = FileManager.CreateScreenshot(virtualScreen))
            {
                if (!recording && !options.IsOn(RegionCaptureForm.HideCursorKey))
                {
                    DrawCursor(frozenImage, new Point(cursorPosition.X - virtualScreen.X, cursorPosition.Y - virtualScreen.Y));
                }

                if (!SelectArea(frozenImage, virtualScreen, options, showOptions, contourDetectionVersion,
                        saveContourDetectionDebugImages ? ContourDetectionDebugImagesFolderPath : null, applyMargins, out Rectangle area, out Keys key) || area.IsEmpty)
                {
                    return null;
                }

                TitleData titleData = options.TitleData;
                string title = titleData == null
                    ? options.Title
                    : ScreenCaptureManager.GetClipImageTitle(titleData.Title, area.Width, area.Height, titleData.TitleFormat, titleData.TitleFormats, titleData.ImageName);

                var result = new ImageInfo
                {
                    WindowTitle = titleData?.Title,
                    ScreenshotOptions = options.CreateResult(key, new RegionShape(area), RegionOutput.Clipboard, title)
                };

                if (!recording)
                {
                    Bitmap image = FileManager.CutImage(frozenImage, new Rectangle(area.X - virtualScreen.X, area.Y - virtualScreen.Y, area.Width, area.Height));
                    if (options.IsOn(RegionCaptureForm.MetadataKey))
                    {
                        AddMetadata(image, title, area);
                    }

                    result.Image = image;
                }

                return result;
            }
        }

        /// <summary>
        /// Records the record's area (drawn by the user first when it is empty) while a small
        /// toolbar beside it shows the seconds and a Stop button. capturedAreaTransparent is the
        /// alpha of the toolbar (255 opaque). The strings of the recording are in the language
        /// given.
        /// </summary>
        public void StartScreenRecording(ScreenRecord screenRecord, DpiScaling appDpiScaling, bool drawCursor, byte capturedAreaTransparent, string languageCode,
            ScreenRecordStartMethod startMethod = ScreenRecordStartMethod.Manually, object parameter = null)
        {
            if (ScreenRecordManager.IsBusy)
            {
                return;
            }

            CultureInfo previousCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                if (!string.IsNullOrWhiteSpace(languageCode))
                {
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(languageCode);
                }

                if (screenRecord.ScreenRecordArea.IsEmpty)
                {
                    ImageInfo imageInfo = Capture(false, true, appDpiScaling, HotkeyType.RegionCapture, 0, false, false);
                    if (imageInfo == null)
                    {
                        return;
                    }

                    screenRecord.ScreenRecordArea = imageInfo.ScreenshotOptions.SelectedArea.Rectangle;
                }

                var toolbar = new ScreenRecordToolbarForm(screenRecord.ScreenRecordArea, startMethod, capturedAreaTransparent);
                toolbar.Show();
                if (!ScreenRecordManager.Start(screenRecord, drawCursor, parameter))
                {
                    toolbar.Close();
                }
            }
            catch (CultureNotFoundException ex)
            {
                Log.Error($"{nameof(CaptureBase)}.{nameof(StartScreenRecording)} => Error: {ex.Message}", ex);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = previousCulture;
            }
        }

        private static void DrawCursor(Bitmap image, Point position)
        {
            try
            {
                using (var graphics = Graphics.FromImage(image))
                {
                    Cursors.Default.Draw(graphics, new Rectangle(position, Cursors.Default.Size));
                }
            }
            catch (Exception ex) when (ex is NotImplementedException || ex is ArgumentException || ex is ExternalException)
            {
                Log.Warning($"{nameof(CaptureBase)}.{nameof(DrawCursor)} => The cursor cannot be drawn: {ex.Message}");
            }
        }

        /// <summary>
        /// Writes the title and the area into the image's description (EXIF ImageDescription).
        /// </summary>
        private static void AddMetadata(Image image, string title, Rectangle area)
        {
            try
            {
                var item = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                byte[] value = Encoding.UTF8.GetBytes($"{title} ({area.X}, {area.Y}, {area.Width} x {area.Height})\0");
                item.Id = 0x010E;
                item.Type = 2;
                item.Len = value.Length;
                item.Value = value;
                image.SetPropertyItem(item);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ExternalException || ex is NotImplementedException)
            {
                Log.Warning($"{nameof(CaptureBase)}.{nameof(AddMetadata)} => The metadata cannot be written: {ex.Message}");
            }
        }
    }
}
