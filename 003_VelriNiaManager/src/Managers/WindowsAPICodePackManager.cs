/*
 * Draws the custom taskbar thumbnail and live preview bitmaps that the Windows desktop window
 * manager shows for the main window, and adds three thumbnail toolbar buttons that act on the clip
 * being shown. Initialize decides whether the desktop window manager can be used.
 * CreateTaskbarThumbnailButtons stores the window handle that every later call uses, and
 * SetWindowAttributes tells the system that the window supplies its own bitmaps. Once
 * SetIconicThumbnail(int, int) has given a size, each thumbnail and preview is drawn from the
 * current clip, as text or image. With no clip, it is drawn from a window screenshot or a built-in
 * default picture. All state is static and shared, so one window is served at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;

using Microsoft.WindowsAPICodePack.Taskbar;
using VelriNia.WindowsHost;

using ManagerProperties = VelriNia.Manager.Properties;

namespace VelriNia.Manager.Managers {
    public static class WindowsAPICodePackManager {
        #region Members
        #region Constants
        /// <summary>
        /// Windows message numbers the desktop window manager sends to ask for an iconic thumbnail
        /// or live preview bitmap, and to report colorization and display changes.
        /// </summary>
        public const int WM_DWMSENDICONICTHUMBNAIL = 0x0323;
        public const int WM_DWMSENDICONICLIVEPREVIEWBITMAP = 0x0326;
        public const int WM_DWMCOLORIZATIONCOLORCHANGED = 0x0320;
        public const int WM_DISPLAYCHANGE = 0x007E;

        /// <summary>
        /// Flag for DwmSetIconicLivePreviewBitmap that asks the system to draw a window frame
        /// around the preview bitmap.
        /// </summary>
        private const int DWM_SIT_DISPLAYFRAME = 0x00000001;
        /// <summary>
        /// Same attribute id as DWMWINDOWATTRIBUTE.ExtendedFrameBounds (9), passed as a plain int
        /// to DwmGetWindowAttribute.
        /// </summary>
        private const int DWMWA_EXTENDED_FRAME_BOUNDS = 9;
        #endregion

        #region Variables
        /// <summary>
        /// Drawing objects shared by every thumbnail render; they live for the whole process and
        /// are reused on each call.
        /// </summary>
        private static Font _thumbnailTextFont = new Font("Arial", 8);
        private static SolidBrush _thumbnailTextBrush = new SolidBrush(Color.Black);
        private static SolidBrush _thumbnailBorderColor = new SolidBrush(Color.FromArgb(56, 56, 59));
        private static SolidBrush _thumbnailBackgroundColor = new SolidBrush(Color.FromArgb(78, 78, 81));
        /// <summary>
        /// Set by CreateTaskbarThumbnailButtons; every DWM call and screenshot below targets this
        /// handle, so it must be set first.
        /// </summary>
        private static IntPtr _windowHandle = IntPtr.Zero;
        private static bool _isThumbnailAvailable;
        /// <summary>
        /// Target thumbnail size, two pixels smaller than the size last asked for; while either is
        /// zero, SetIconicThumbnail(ClipData) stores the clip but draws nothing.
        /// </summary>
        private static int ThumbnailImageWidth = 0;
        private static int ThumbnailImageHeight = 0;
        #endregion

        #region Values
        public static bool IsPlatformSupported { get { return Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.IsPlatformSupported; } }
        #endregion
        #endregion

        /// <summary>
        /// Created once by CreateTaskbarThumbnailButtons; they stay null before that, which
        /// EnableThumbnailToolbarButtons checks.
        /// </summary>
        private static ThumbnailToolbarButton thumbnailToolbarButtonOpenClipInAnotherApp;
        private static ThumbnailToolbarButton thumbnailToolbarButtonEditClip;
        private static ThumbnailToolbarButton thumbnailToolbarButtonDeleteClip;

        #region Constants
        /// <summary>
        /// Live preview size used when SetIconicPreviewThumbnail is called with zero for a
        /// dimension.
        /// </summary>
        private const int _previewThumbnailWidth = 500;
        private const int _previewThumbnailHeight = 400;
        private const int _thumbnailBorderThickness = 1;
        private const float _thumbnailXOffset = 10.0f;
        /// <summary>
        /// Vertical spacing in pixels between text lines; it is also the top margin and, doubled,
        /// the bottom margin of the text area.
        /// </summary>
        private const float _textLineStepHeight = 10.0f;
        private const string _lastLineText = "...";
        /// <summary>
        /// Fixed fallback size for the retry in SetIconicThumbnailInternalPart3, independent of the
        /// ThumbnailImageWidth and ThumbnailImageHeight fields, which differ only by case.
        /// </summary>
        private const int _thumbnailImageWidth = 200;
        private const int _thumbnailImageHeight = 105;
        #endregion

        #region Variables
        /// <summary>
        /// Clip currently shown in the thumbnail; null means the window itself is shown and the
        /// toolbar buttons are disabled.
        /// </summary>
        private static ClipData _clipData;
        #endregion

        #region Values
        public static string ClipModelPath { get { return _clipData == null ? null : _clipData.FileName; } }
        public static object ClipModelData { get { return _clipData == null ? null : _clipData.Data; } }

        public static bool IsDesktopWindowManagerReady { get; private set; }
        /// <summary>
        /// True only when the desktop window manager is usable and the feature has not been
        /// switched off through EnableTaskbarThumbnailFeatures.
        /// </summary>
        public static bool IsThumbnailAvailable { get { return IsDesktopWindowManagerReady && _isThumbnailAvailable; } }
        #endregion

        #region API Declarations
        // Without Windows these calls hand on to the Windows host stand-in, which has no desktop
        // window manager and answers as Windows does when composition is off.
        [DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
        private static extern int DwmSetWindowAttributeNative(IntPtr hwnd, DWMWINDOWATTRIBUTE attr, ref int attrValue, int attrSize);
        /// <summary>
        /// Off Windows only the handle and attribute id are handed on; the value and size arguments
        /// are not used.
        /// </summary>
        private static int DwmSetWindowAttribute(IntPtr hwnd, DWMWINDOWATTRIBUTE attr, ref int attrValue, int attrSize) =>
            Platform.IsWindows ? DwmSetWindowAttributeNative(hwnd, attr, ref attrValue, attrSize) : Dwmapi.DwmSetWindowAttribute(hwnd, (int)attr);

        [DllImport("Dwmapi.dll", SetLastError = true, EntryPoint = "DwmSetIconicThumbnail")]
        private static extern int DwmSetIconicThumbnailNative(IntPtr hwnd, IntPtr hBitmap, int flags);
        private static int DwmSetIconicThumbnail(IntPtr hwnd, IntPtr hBitmap, int flags) =>
            Platform.IsWindows ? DwmSetIconicThumbnailNative(hwnd, hBitmap, flags) : Dwmapi.DwmSetIconicThumbnail(hwnd, hBitmap, flags);

        [DllImport("dwmapi.dll", EntryPoint = "DwmSetIconicLivePreviewBitmap")]
        private static extern int DwmSetIconicLivePreviewBitmapNative(IntPtr hwnd, IntPtr hbitmap, IntPtr ptClient, uint flags);
        internal static int DwmSetIconicLivePreviewBitmap(IntPtr hwnd, IntPtr hbitmap, IntPtr ptClient, uint flags) =>
            Platform.IsWindows ? DwmSetIconicLivePreviewBitmapNative(hwnd, hbitmap, ptClient, flags) : Dwmapi.DwmSetIconicLivePreviewBitmap(hwnd, hbitmap, ptClient, flags);

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "DeleteObject")]
        private static extern bool DeleteObjectNative(IntPtr hObject);
        private static bool DeleteObject(IntPtr hObject) => Platform.IsWindows ? DeleteObjectNative(hObject) : Gdi32.DeleteObject(hObject);

        /// <summary>
        /// PreserveSig = false makes the marshaler throw for a failing HRESULT and return the out
        /// BOOL as the result, which is why Initialize wraps the call in try/catch.
        /// </summary>
        [DllImport("dwmapi.dll", PreserveSig = false, EntryPoint = "DwmIsCompositionEnabled")]
        private static extern bool DwmIsCompositionEnabledNative();
        private static bool DwmIsCompositionEnabled() => Platform.IsWindows ? DwmIsCompositionEnabledNative() : Dwmapi.DwmIsCompositionEnabled();

        [DllImport("dwmapi.dll", EntryPoint = "DwmGetWindowAttribute")]
        private static extern int DwmGetWindowAttributeNative(IntPtr hwnd, int dwAttribute, out RECT pvAttribute, int cbAttribute);
        /// <summary>
        /// Off Windows the out rectangle is zeroed before the call returns, so callers always get
        /// an assigned value.
        /// </summary>
        private static int DwmGetWindowAttribute(IntPtr hwnd, int dwAttribute, out RECT pvAttribute, int cbAttribute)
        {
            if (Platform.IsWindows) return DwmGetWindowAttributeNative(hwnd, dwAttribute, out pvAttribute, cbAttribute);
            pvAttribute = default(RECT);
            return Dwmapi.DwmGetWindowAttribute(hwnd, dwAttribute);
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Must run before the other members, since IsDesktopWindowManagerReady stays false until
        /// it does. Before Vista there is no desktop window manager. From Windows 8 on composition
        /// cannot be turned off, so only Vista and 7 query it. If the query throws, the flag stays
        /// true.
        /// </summary>
        public static void Initialize() {
          if (WindowsManager.IsWindowsVistaOrGreater) {
            IsDesktopWindowManagerReady = true;
            if (!WindowsManager.IsWindows8OrGreater) {
              try {
                  if (!DwmIsCompositionEnabled())
                      IsDesktopWindowManagerReady = false;
              }
              catch (Exception exception) { }
            }
          }

          // The thumbnail feature starts enabled exactly when the desktop window manager is ready.
          _isThumbnailAvailable = IsDesktopWindowManagerReady;
        }

        /// <summary>
        /// Keeps the window handle for all later calls, builds three buttons from 20x20 image
        /// resources with localized tooltips whose trailing periods are removed, wires the caller's
        /// click handlers, and adds them to the taskbar in the order open, edit, delete.
        /// </summary>
        public static void CreateTaskbarThumbnailButtons(IntPtr handle, EventHandler<ThumbnailButtonClickedEventArgs> thumbnailToolbarButtonOpenClipInAnotherAppClick, EventHandler<ThumbnailButtonClickedEventArgs> thumbnailToolbarButtonEditClipClick, EventHandler<ThumbnailButtonClickedEventArgs> thumbnailToolbarButtonDeleteClipClick) {
            _windowHandle = handle;

            thumbnailToolbarButtonOpenClipInAnotherApp = new ThumbnailToolbarButton(Icon.FromHandle(new Bitmap(ManagerProperties.Resources.application_icon_20x20).GetHicon()), Strings.OpenInAnotherApp.TrimEnd('.'));
            thumbnailToolbarButtonOpenClipInAnotherApp.Click += thumbnailToolbarButtonOpenClipInAnotherAppClick;

            thumbnailToolbarButtonEditClip = new ThumbnailToolbarButton(Icon.FromHandle(new Bitmap(ManagerProperties.Resources.document_edit_20x20).GetHicon()), Strings.EditClip.TrimEnd('.'));
            thumbnailToolbarButtonEditClip.Click += thumbnailToolbarButtonEditClipClick;

            thumbnailToolbarButtonDeleteClip = new ThumbnailToolbarButton(Icon.FromHandle(new Bitmap(ManagerProperties.Resources.document_delete_20x20).GetHicon()), Strings.DeleteClip.TrimEnd('.'));
            thumbnailToolbarButtonDeleteClip.Click += thumbnailToolbarButtonDeleteClipClick;

            Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance.ThumbnailToolbars.AddButtons(_windowHandle, thumbnailToolbarButtonOpenClipInAnotherApp, thumbnailToolbarButtonEditClip, thumbnailToolbarButtonDeleteClip);
        }

        /// <summary>
        /// Sets ForceIconicRepresentation and then HasIconicBitmap to 1, so the system asks this
        /// window for its thumbnail and preview bitmaps instead of taking them from the window
        /// itself. A nonzero HRESULT becomes an exception that is logged; when the first call
        /// fails, the second is skipped.
        /// </summary>
        public static void SetWindowAttributes() {
            try {
                // Convert.ToInt32(true) is 1; sizeof(uint) is 4, the size of that int value.
                int revel = Convert.ToInt32(true);
                int enabled = Convert.ToInt32(true);
                int rtn = WindowsAPICodePackManager.DwmSetWindowAttribute(_windowHandle, DWMWINDOWATTRIBUTE.ForceIconicRepresentation, ref revel, sizeof(uint));
                if (rtn != 0) throw Marshal.GetExceptionForHR(rtn);
                rtn = WindowsAPICodePackManager.DwmSetWindowAttribute(_windowHandle, DWMWINDOWATTRIBUTE.HasIconicBitmap, ref enabled, sizeof(uint));
                if (rtn != 0) throw Marshal.GetExceptionForHR(rtn);
            } catch (Exception exception) {
                Log.Error("WindowsAPICodePackManager.SetWindowAttributes(IntPtr) ==> Error: " + exception.Message, exception);
            }
        }

        /// <summary>
        /// Does nothing unless the desktop window manager is ready. Passing a null clip resets the
        /// thumbnail to the window; when a size is already known, that path disables the buttons
        /// again because no clip is shown.
        /// </summary>
        public static void EnableTaskbarThumbnailFeatures(bool enable) {
            if (IsDesktopWindowManagerReady) {
                _isThumbnailAvailable = enable;
                EnableThumbnailToolbarButtons(enable);
                SetIconicThumbnail((ClipData)null);
            }
        }
        #endregion

        #region Private methods
        private static void EnableThumbnailToolbarButtons(bool enable) {
            if (thumbnailToolbarButtonOpenClipInAnotherApp != null) thumbnailToolbarButtonOpenClipInAnotherApp.Enabled = enable;
            if (thumbnailToolbarButtonEditClip != null) thumbnailToolbarButtonEditClip.Enabled = enable;
            if (thumbnailToolbarButtonDeleteClip != null) thumbnailToolbarButtonDeleteClip.Enabled = enable;
        }

        /// <summary>
        /// Called with the size the system asks for; two pixels are taken off each side, so 200x109
        /// becomes 198x107. The stored clip, or the window when there is none, is then redrawn at
        /// that size.
        /// </summary>
        public static void SetIconicThumbnail(int thumbnailImageWidth, int thumbnailImageHeight) {
            ThumbnailImageWidth = thumbnailImageWidth - 2;
            ThumbnailImageHeight = thumbnailImageHeight - 2;

            SetIconicThumbnail(_clipData);
        }

        /// <summary>
        /// Stores the clip first, so a later size request can still draw it. It then builds the
        /// bitmap, from the window when the clip is null or from the clip otherwise, and hands it
        /// to the system. Any failure is logged together with the breadcrumb string and the bitmap
        /// size and format.
        /// </summary>
        public static void SetIconicThumbnail(ClipData clipData) {
            // Breadcrumb of the steps taken: each helper appends a marker. A run with no clip, a
            // successful screenshot and an accepted bitmap ends as "[012356ABCEF]".
            string codeExecutionPath = "[0";
            Size iconicThumbnailSize = Size.Empty;
            PixelFormat iconicThumbnailPixelFormat = PixelFormat.Undefined;

            try {
                _clipData = clipData;

                if (ThumbnailImageWidth == 0 || ThumbnailImageHeight == 0) return;

                Bitmap iconicThumbnail;

                if (_clipData == null) {
                    iconicThumbnail = SetIconicThumbnailInternalPart1(ref codeExecutionPath);
                } else {
                    iconicThumbnail = SetIconicThumbnailInternalPart2(ref codeExecutionPath);
                }

                if (iconicThumbnail != null) {
                    iconicThumbnailSize = iconicThumbnail.Size;
                    iconicThumbnailPixelFormat = iconicThumbnail.PixelFormat;

                    SetIconicThumbnailInternalPart3(false, iconicThumbnail, ref codeExecutionPath);
                }
            } catch (Exception exception) {
                Log.Error("WindowsAPICodePackManager.SetIconicThumbnail(ClipData) ==> codeExecutionPath: " + codeExecutionPath + "], Iconic Thumbnail Size: " + iconicThumbnailSize.Width.ToString() + "x" + iconicThumbnailSize.Height.ToString() + ", Iconic Thumbnail PixelFormat: " + iconicThumbnailPixelFormat.ToString() + ", Error: '" + exception.Message + "'," + Environment.NewLine + "StackTrace: " + exception.StackTrace, exception);
            }
        }

        /// <summary>
        /// When the shown clip's file name equals the given one, the thumbnail falls back to the
        /// window.
        /// </summary>
        public static void UpdateIconicThumbnail(string fileName) {
            if (_clipData != null) {
                if (_clipData.FileName == fileName) SetIconicThumbnail((ClipData)null);
            }
        }

        /// <summary>
        /// List form of the method above: a null list or a clip without a file name leaves the
        /// thumbnail unchanged.
        /// </summary>
        public static void UpdateIconicThumbnail(List<string> fileNames) {
            if (_clipData != null) {
                if (_clipData.FileName != null && fileNames != null) {
                    if (fileNames.Contains(_clipData.FileName)) SetIconicThumbnail((ClipData)null);
                }
            }
        }

        /// <summary>
        /// No clip is shown, so the buttons are disabled. The window is captured with a restore
        /// show style, and when no screenshot comes back, the default picture is drawn instead.
        /// </summary>
        private static Bitmap SetIconicThumbnailInternalPart1(ref string codeExecutionPath) {
            codeExecutionPath += "1";

            EnableThumbnailToolbarButtons(false);

            codeExecutionPath += "2";

            Bitmap iconicThumbnail;

            Bitmap mainWindowScreenshotBitmap = WinApiManager.CaptureWindowScreenshot(_windowHandle, true, WinApiManager.WindowShowStyle.Restore);

            codeExecutionPath += "3";

            if (mainWindowScreenshotBitmap == null) {
                codeExecutionPath += "4";

                iconicThumbnail = CreateDefaultThumbnail(ThumbnailImageWidth, ThumbnailImageHeight);
            } else {
                codeExecutionPath += "5";

                iconicThumbnail = CreateThumbnailFromImage(mainWindowScreenshotBitmap, ThumbnailImageWidth, ThumbnailImageHeight);
            }

            codeExecutionPath += "6";

            return iconicThumbnail;
        }

        /// <summary>
        /// A clip is shown, so the buttons are enabled. Image data is scaled into the thumbnail.
        /// Any other data is cast to string, so data of another type throws here and is logged by
        /// SetIconicThumbnail.
        /// </summary>
        private static Bitmap SetIconicThumbnailInternalPart2(ref string codeExecutionPath) {
            codeExecutionPath += "7";

            EnableThumbnailToolbarButtons(true);

            Bitmap iconicThumbnail;

            if (_clipData.Data is Image) {
                codeExecutionPath += "8";

                iconicThumbnail = CreateThumbnailFromImage((Image)_clipData.Data, ThumbnailImageWidth, ThumbnailImageHeight);
            } else {
                codeExecutionPath += "9";

                iconicThumbnail = CreateThumbnailFromText((string)_clipData.Data, ThumbnailImageWidth, ThumbnailImageHeight);
            }

            codeExecutionPath += "10";

            return iconicThumbnail;
        }

        /// <summary>
        /// GetHbitmap makes a separate GDI bitmap that is freed with DeleteObject once the system
        /// accepts it. On a failing HRESULT the first pass retries once with a 200x105 default
        /// picture. That retry passes true, so a second failure throws instead of retrying again.
        /// Each pass disposes the Bitmap it was given.
        /// </summary>
        private static void SetIconicThumbnailInternalPart3(bool throwException, Bitmap iconicThumbnail, ref string codeExecutionPath) {
            codeExecutionPath += "A";

            IntPtr iconicBitmapHandle = iconicThumbnail.GetHbitmap();

            codeExecutionPath += "B";

            int result = DwmSetIconicThumbnail(_windowHandle, iconicBitmapHandle, 0);

            if (result == 0) {
                codeExecutionPath += "C";

                DeleteObject(iconicBitmapHandle);
            } else {
                codeExecutionPath += "D (default iconicThumbnail" +
                    " - " + throwException.ToString().ToUpper() + ", " + 
                    iconicThumbnail.Width.ToString() + "x" + iconicThumbnail.Height.ToString() + ")";

                Exception exceptionFromHResult = Marshal.GetExceptionForHR(result);

                // GetExceptionForHR returns null for a non-negative code that is still not zero,
                // so that case gets its own exception.
                if (exceptionFromHResult == null) {
                    throw new Exception("The 'DwmSetIconicThumbnail()' method returned " + result);
                } else {
                    if (throwException) throw exceptionFromHResult;

                    codeExecutionPath += "(hresult:" + result + ")";

                    Bitmap defaultBitmap = CreateDefaultThumbnail(_thumbnailImageWidth, _thumbnailImageHeight);
                    SetIconicThumbnailInternalPart3(true, defaultBitmap, ref codeExecutionPath);
                }
            }

            codeExecutionPath += "E";

            iconicThumbnail.Dispose();

            codeExecutionPath += "F]";
        }

        /// <summary>
        /// Draws a grey 1-pixel border, fills the inside with white and writes the text line by
        /// line from the left margin, starting at y = 10. Null or whitespace text throws before any
        /// drawing, and a drawing failure is logged and the bitmap returned as it is.
        /// </summary>
        private static Bitmap CreateThumbnailFromText(string text, int thumbnailWidth, int thumbnailHeight) {
            if (string.IsNullOrWhiteSpace(text)) throw new ArgumentNullException("text");

            Bitmap thumbnailBitmap = null;

            try {
                thumbnailBitmap = CreateEmptyThumbnail(thumbnailWidth, thumbnailHeight);

                // Leading whitespace is trimmed so the first visible line starts at the top; lines
                // are split only on the platform's newline sequence.
                string[] lines = text.TrimStart().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                using (Graphics g = Graphics.FromImage(thumbnailBitmap)) {
                    g.FillRectangle(_thumbnailBorderColor, 0, 0, thumbnailBitmap.Width, thumbnailBitmap.Height);
                    g.FillRectangle(Brushes.White, _thumbnailBorderThickness, _thumbnailBorderThickness, thumbnailBitmap.Width - (_thumbnailBorderThickness * 2), thumbnailBitmap.Height - (_thumbnailBorderThickness * 2));

                    g.TextRenderingHint = TextRenderingHint.AntiAlias;

                    float textYOffset = _textLineStepHeight;
                    float maxTextHeight = thumbnailBitmap.Height - (_textLineStepHeight * 2);

                    foreach (string line in lines) {
                        g.DrawString(line, _thumbnailTextFont, _thumbnailTextBrush, _thumbnailXOffset, textYOffset);

                        textYOffset += _textLineStepHeight;

                        // Stops before the next line would cross height - 20. With a height of 107
                        // the limit is 87: lines are drawn at y = 10 to 70, then "..." at 80,
                        // because 80 + 10 > 87.
                        if ((textYOffset + _textLineStepHeight) > maxTextHeight) {
                            g.DrawString(_lastLineText, _thumbnailTextFont, _thumbnailTextBrush, _thumbnailXOffset, textYOffset);

                            break;
                        }
                    }
                }
            } catch (Exception exception) {
                Log.Error("WindowsAPICodePackManager.CreateThumbnailFromText(string, int, int) ==> Error: " + exception.Message, exception);
            }

            return thumbnailBitmap;
        }

        /// <summary>
        /// Scales the image down only when it is larger than the area inside the border, then
        /// centres it on a grey background. A 100x50 image in a 198x107 thumbnail is drawn at (49,
        /// 28). Failures after the empty bitmap exists are logged and that bitmap is returned.
        /// </summary>
        private static Bitmap CreateThumbnailFromImage(Image image, int thumbnailWidth, int thumbnailHeight) {
            if (image == null) throw new ArgumentNullException("image");

            Bitmap thumbnailBitmap = null;

            try {
                thumbnailBitmap = CreateEmptyThumbnail(thumbnailWidth, thumbnailHeight);

                double maxImageWidth = thumbnailBitmap.Width - (_thumbnailBorderThickness * 2);
                double maxImageHeight = thumbnailBitmap.Height - (_thumbnailBorderThickness * 2);

                Bitmap currentImage;

                if ((!image.Size.IsEmpty && (image.Width > maxImageWidth || image.Height > maxImageHeight))) {
                    currentImage = PrepareImage(image, maxImageWidth, maxImageHeight);
                } else {
                    // Smaller images are used as they are, which needs the Image to be a Bitmap
                    // for the cast.
                    currentImage = (Bitmap)image;
                }

                using (Graphics g = Graphics.FromImage(thumbnailBitmap)) {
                    g.FillRectangle(_thumbnailBorderColor, 0, 0, thumbnailBitmap.Width, thumbnailBitmap.Height);
                    g.FillRectangle(_thumbnailBackgroundColor, _thumbnailBorderThickness, _thumbnailBorderThickness, thumbnailBitmap.Width - (_thumbnailBorderThickness * 2), thumbnailBitmap.Height - (_thumbnailBorderThickness * 2));

                    g.DrawImage(currentImage, new Point((thumbnailBitmap.Width - currentImage.Width) / 2, (thumbnailBitmap.Height - currentImage.Height) / 2));
                }
            } catch (Exception exception) {
                Log.Error("WindowsAPICodePackManager.CreateThumbnailFromImage(Image, int, int) ==> Error: " + exception.Message, exception);
            }

            return thumbnailBitmap;
        }

        /// <summary>
        /// Repeats the size test because CreateDefaultThumbnail calls it directly. The smaller of
        /// the two ratios keeps the aspect ratio: 800x600 into 196x105 gives ratios of about 0.245
        /// and 0.175, so the result is 140x105.
        /// </summary>
        private static Bitmap PrepareImage(Image image, double maxImageWidth, double maxImageHeight) {
            Bitmap resizedImage;

            if (!(!image.Size.IsEmpty && (image.Width > maxImageWidth || image.Height > maxImageHeight))) {
                resizedImage = (Bitmap)image;
            } else {
                double xRatio = maxImageWidth / image.Width;
                double yRatio = maxImageHeight / image.Height;
                double ratio = xRatio < yRatio ? xRatio : yRatio;

                int newWidth = Convert.ToInt32(image.Width * ratio);
                int newHeight = Convert.ToInt32(image.Height * ratio);

                resizedImage = new Bitmap(newWidth, newHeight);
                resizedImage.SetResolution(resizedImage.HorizontalResolution, resizedImage.VerticalResolution);

                using (Graphics g = Graphics.FromImage(resizedImage)) {
                    // High-quality compositing, bicubic interpolation and smoothing are set before
                    // the single DrawImage that does the scaling.
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.DrawImage(image, 0, 0, resizedImage.Width, resizedImage.Height);
                }
            }

            return resizedImage;
        }

        /// <summary>
        /// 32-bit ARGB bitmap whose pixels start fully transparent until the callers paint over
        /// them.
        /// </summary>
        private static Bitmap CreateEmptyThumbnail(int thumbnailWidth, int thumbnailHeight) {
            Bitmap thumbnailBitmap = new Bitmap(thumbnailWidth, thumbnailHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            return thumbnailBitmap;
        }

        /// <summary>
        /// Zero for either dimension means the 500x400 defaults. The source is chosen as for the
        /// thumbnail: screenshot or default picture without a clip, and image or text with one. The
        /// toolbar buttons are left unchanged. The GDI handle is freed on success; a failing
        /// HRESULT is thrown and logged, with no retry.
        /// </summary>
        public static void SetIconicPreviewThumbnail(int previewThumbnailWidth = 0, int previewThumbnailHeight = 0) {
            if (previewThumbnailWidth == 0) previewThumbnailWidth = _previewThumbnailWidth;
            if (previewThumbnailHeight == 0) previewThumbnailHeight = _previewThumbnailHeight;

            try {
                Bitmap iconicPreviewThumbnailBitmap;

                if (_clipData == null) {
                    Bitmap mainWindowScreenshotBitmap = WinApiManager.CaptureWindowScreenshot(_windowHandle, true, WinApiManager.WindowShowStyle.Restore);

                    if (mainWindowScreenshotBitmap == null) {
                        iconicPreviewThumbnailBitmap = CreateDefaultThumbnail(previewThumbnailWidth, previewThumbnailHeight);
                    } else {
                        iconicPreviewThumbnailBitmap = CreateThumbnailFromImage(mainWindowScreenshotBitmap, previewThumbnailWidth, previewThumbnailHeight);
                    }
                } else {
                    if (_clipData.Data is Image) {
                        iconicPreviewThumbnailBitmap = CreateThumbnailFromImage((Image)_clipData.Data, previewThumbnailWidth, previewThumbnailHeight);
                    } else {
                        iconicPreviewThumbnailBitmap = CreateThumbnailFromText((string)_clipData.Data, previewThumbnailWidth, previewThumbnailHeight);
                    }
                }

                if (iconicPreviewThumbnailBitmap != null) {
                    IntPtr iconicPreviewBitmapHandle = iconicPreviewThumbnailBitmap.GetHbitmap();

                    // A null client point together with DWM_SIT_DISPLAYFRAME asks the system to
                    // draw a frame around the bitmap.
                    int result = DwmSetIconicLivePreviewBitmap(_windowHandle, iconicPreviewBitmapHandle, IntPtr.Zero, DWM_SIT_DISPLAYFRAME);

                    if (result == 0) {
                        DeleteObject(iconicPreviewBitmapHandle);
                    } else {
                        throw Marshal.GetExceptionForHR(result);
                    }

                    iconicPreviewThumbnailBitmap.Dispose();
                }
            } catch (Exception exception) {
                Log.Error("WindowsAPICodePackManager.SetIconicPreviewThumbnail(int, int) ==> Error: " + exception.Message, exception);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows a small badge icon over the taskbar button through the library's taskbar manager,
        /// with text for accessibility tools.
        /// </summary>
        public static void SetOverlayIcon(IntPtr windowHandle, Icon icon, string accessibiliticonyText) {
            Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance.SetOverlayIcon(icon, accessibiliticonyText);
        }

        /// <summary>
        /// Extended frame bounds give the visible window edges, while the form bounds include the
        /// invisible border. With Left 100, Width 800 and extended bounds 107 to 893, the left gap
        /// is 7 and the right gap is -7, so 7 is returned.
        /// </summary>
        public static int GetWindowShadowWidth(Form form) {
            RECT realRect;
            DwmGetWindowAttribute(form.Handle, DWMWA_EXTENDED_FRAME_BOUNDS, out realRect, Marshal.SizeOf(typeof(RECT)));
            int leftDiff = (realRect.Left - form.Left);
            int rightDiff = (realRect.Right - (form.Left + form.Width));
            return Math.Max(leftDiff, -rightDiff);
        }

        /// <summary>
        /// Fits the bundled main-window picture inside the 1-pixel border and centres it on the
        /// grey background. A failure is logged, and null or the partly drawn bitmap is returned.
        /// </summary>
        private static Bitmap CreateDefaultThumbnail(int thumbnailWidth, int thumbnailHeight) {
            Bitmap thumbnailBitmap = null;

            try {
                thumbnailBitmap = CreateEmptyThumbnail(thumbnailWidth, thumbnailHeight);

                double maxImageWidth = thumbnailBitmap.Width - (_thumbnailBorderThickness * 2);
                double maxImageHeight = thumbnailBitmap.Height - (_thumbnailBorderThickness * 2);

                Bitmap currentImage = PrepareImage(ManagerProperties.Resources.velrinia_main_window, maxImageWidth, maxImageHeight);

                using (Graphics g = Graphics.FromImage(thumbnailBitmap)) {
                    g.FillRectangle(_thumbnailBorderColor, 0, 0, thumbnailBitmap.Width, thumbnailBitmap.Height);
                    g.FillRectangle(_thumbnailBackgroundColor, _thumbnailBorderThickness, _thumbnailBorderThickness, thumbnailBitmap.Width - (_thumbnailBorderThickness * 2), thumbnailBitmap.Height - (_thumbnailBorderThickness * 2));

                    g.DrawImage(currentImage, new Point((thumbnailBitmap.Width - currentImage.Width) / 2, (thumbnailBitmap.Height - currentImage.Height) / 2));
                }
            } catch (Exception exception) {
                Log.Error("WindowsAPICodePackManager.CreateDefaultThumbnail(int, int) ==> Error: " + exception.Message, exception);
            }

            return thumbnailBitmap;
        }
        #endregion

        #region Additional Structures
        /// <summary>
        /// Numbered from 1 in order, so ForceIconicRepresentation is 7, ExtendedFrameBounds 9 and
        /// HasIconicBitmap 10, as the desktop window manager numbers its attributes.
        /// </summary>
        enum DWMWINDOWATTRIBUTE : uint {
            NCRenderingEnabled = 1,
            NCRenderingPolicy,
            TransitionsForceDisabled,
            AllowNCPaint,
            CaptionButtonBounds,
            NonClientRtlLayout,
            ForceIconicRepresentation,
            Flip3DPolicy,
            ExtendedFrameBounds,
            HasIconicBitmap,
            DisallowPeek,
            ExcludedFromPeek,
            Cloak,
            Cloaked,
            FreezeRepresentation,
        }

        /// <summary>
        /// Same field order and int sizes as the Win32 RECT, which DwmGetWindowAttribute fills for
        /// ExtendedFrameBounds.
        /// </summary>
        private struct RECT {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Values the Win32 ChangeWindowMessageFilterEx call reports in CHANGEFILTERSTRUCT.info
        /// about a message's earlier filter state.
        /// </summary>
        public enum MessageFilterInfo : uint {
            None = 0,
            AlreadyAllowed = 1,
            AlreadyDisAllowed = 2,
            AllowedHigher = 3
        }

        /// <summary>
        /// Actions for ChangeWindowMessageFilterEx: reset the filter, allow a message or block it.
        /// </summary>
        public enum ChangeWindowMessageFilterExAction : uint {
            Reset = 0,
            Allow = 1,
            DisAllow = 2
        }

        /// <summary>
        /// Sequential layout matches the Win32 structure; size must hold the structure's byte size
        /// before the structure is passed to the system.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CHANGEFILTERSTRUCT {
            public uint size;
            public WindowsAPICodePackManager.MessageFilterInfo info;
        } 
        #endregion
    }
}
