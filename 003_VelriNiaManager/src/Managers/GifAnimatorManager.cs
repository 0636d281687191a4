/*
 * Records a user-selected screen region as an animated GIF. A System.Timers timer ticks every 100
 * ms, and while the command is Run each tick captures the screen rectangle, draws the cursor,
 * crops it to the selected area and appends the frame to a shared list. When the time budget runs
 * out or the command changes, the timer stops. For Run or Finish, the frames are copied and handed
 * to a new thread that encodes them, can compress them with an external executable, and saves the
 * result under a Screenshots folder in My Pictures. StartScreenRecording must reset the shared
 * state before the timer starts, and the Monitor event reports progress, completion, cancellation,
 * warnings and errors.
 */
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Interop;
using WpfInt32Rect = System.Windows.Int32Rect;
using Timer = System.Timers.Timer;

namespace VelriNia.Manager.Managers
{
    public static class GifAnimatorManager
    {
        /// <summary>
        /// Creates the frame list and the timer and hooks the tick handler, so IsBusy and
        /// StartScreenRecording can rely on _timer being set. A failure to create the folder is
        /// ignored here, because the public CreateGifImage tries to create it again before saving.
        /// </summary>
        static GifAnimatorManager()
        {
            InitializeMembers();
        }
        
        private static Timer? _timer;
        /// <summary>
        /// The timer period and the amount added to _totalMilliSeconds on each tick. Elapsed time
        /// is therefore counted in ticks, not measured from a clock.
        /// </summary>
        private const int _interval = 100;
        private static int _totalMilliSeconds;
        private static List<Image>? _images;
        private static Size _scaledSize = Size.Empty;
        /// <summary>
        /// Used twice: a selection covering more than this share of the captured rectangle is
        /// scaled, and the scale factor is this value divided by 100.
        /// </summary>
        private static int _maxScaleInPercentages = 60;
        private static ScreenshotDimension? _screenshotDimension;
        /// <summary>
        /// Capture limit, checked as _totalMilliSeconds &lt;= 7000 before incrementing. Totals 0,
        /// 100, …, 7000 all pass, so a full recording runs 71 capture ticks.
        /// </summary>
        private static int _seconds = 7;
        private static ImageFormat _outputImageFormat = ImageFormat.Gif;
        private const string _gifImageFolderName = "Screenshots";
        private static string? _gifImageFolderPath = FileManager.PathCombine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), _gifImageFolderName);
        private static string _gifCompressorPath = Application.StartupPath + "\\x64\\GifCompressor.exe";
        private const string _fileNameTemplatePrefix = "SR";
        /// <summary>
        /// Filled with the date-time text from _fileName and the lowercase extension. The leading
        /// "SR" is the marker FindExistingGifImagePath searches for.
        /// </summary>
        private const string _fileNameTemplate = "SR {0}.{1}";
        private const string _fileName = "M-dd-yyyy(HH-mm-ss)";
        private static ActionCommand _userCommand = ActionCommand.Start;
        private static string NewFileName => DateTime.Now.ToString(_fileName);
        /// <summary>
        /// ImageFormat.Gif gives "gif". Both the output file names and FindExistingGifImagePath use
        /// this suffix.
        /// </summary>
        private static string OutputImageExtension => _outputImageFormat.ToString().ToLower();
        public static event EventHandler<ActionCommandEventArgs>? Monitor;
        public static bool IsBusy
        {
            get { return _timer.Enabled; }
        }
        public static int Seconds { get { return _seconds; } }
        /// <summary>
        /// Read by the tick handler on a timer thread. Setting it to Finish ends capture and keeps
        /// the frames. Stop discards them, and Stopping makes ticks return at once.
        /// </summary>
        public static ActionCommand UserCommand
        {
            get { return _userCommand; }
            set { _userCommand = value; }
        }

        /// <summary>
        /// Zero writes the GIF directly. Any other value goes through the compressor with lossy
        /// level twice this value. The value is read once, when recording ends.
        /// </summary>
        public static int CompressionPercentages { get; set; }

        private static void InitializeMembers()
        {
            _images = new List<Image>();
            _timer = new Timer { Interval = _interval };
            _timer.Elapsed += _timer_Elapsed;

            try
            {
                CreateScreenshotsFolder(_gifImageFolderPath);
            }
            catch { }
        }

        private static void CreateScreenshotsFolder(string folderPath)
        {
            if (!FileManager.DirectoryExists(folderPath))
            {
                FileManager.CreateDirectory(folderPath);
            }
        }

        /// <summary>
        /// Prepares a new recording: it drops old frames, clears scaling and the elapsed counter,
        /// and stores the dimensions with the selection made relative to the captured rectangle.
        /// </summary>
        private static void InitializeMembers(ScreenshotDimension screenshotDimension)
        {
            ClearImageList(_images);
            _scaledSize = Size.Empty;
            _totalMilliSeconds = 0;
            // Run is the state the tick handler checks for while capturing. Setting it here
            // resets any earlier Stop or Stopping.
            _userCommand = ActionCommand.Run;

            // NOte: Because we just need the startup coordinate of the selected area to calculate the relative area when creating the screenshot.
            _screenshotDimension = new ScreenshotDimension(screenshotDimension.Size,
                new Rectangle(Math.Abs(screenshotDimension.Size.X - screenshotDimension.SelectedArea.X),
                    Math.Abs(screenshotDimension.Size.Y - screenshotDimension.SelectedArea.Y),
                    screenshotDimension.SelectedArea.Width,
                    screenshotDimension.SelectedArea.Height));

            // Worked case: a 1920x1080 rectangle is 2,073,600 pixels, and a 1600x900 selection is
            // 1,440,000, which rounds to 69%. That exceeds 60, so the frames are later scaled to
            // 960x540 in CreateGifImage.
            int totalArea = _screenshotDimension.Size.Width * _screenshotDimension.Size.Height;
            int selectedAreaSize = _screenshotDimension.SelectedArea.Width * _screenshotDimension.SelectedArea.Height;

            // Scaling is only considered when the relative selection lies inside the captured
            // rectangle. Otherwise _scaledSize stays empty and frames keep their size.
            if (_screenshotDimension.Size.Contains(_screenshotDimension.SelectedArea))
            {
                double total = (double)totalArea;
                double selected = (double)selectedAreaSize;
                int selectedAreaPercentages = Convert.ToInt32((selected / total) * 100);

                if (selectedAreaPercentages > _maxScaleInPercentages)
                {
                    double percentages = ((double)_maxScaleInPercentages / (double)100);
                    int scaledWidth = (int)(percentages * _screenshotDimension.SelectedArea.Width);
                    int scaledHeight = (int)(percentages * _screenshotDimension.SelectedArea.Height);
                    _scaledSize = new Size(scaledWidth, scaledHeight);
                }
            }
        }

        /// <summary>
        /// Disposes every image, nulls its slot and empties the list, then forces a full
        /// collection. A null or empty list skips everything, including the collection.
        /// </summary>
        private static void ClearImageList(List<Image>? images)
        {
            if (images != null && images.Count > 0)
            {
                for (int i = 0; i < images.Count; i++)
                {
                    images[i].Dispose();
                    images[i] = null;
                }
                images.Clear();

                // Existing Garbage collector is not enough to clear the images list, so let's Clean it by force! 
                GarbageCollectionManager.RunFullGarbageCollection();
            }
        }

        /// <summary>
        /// Copies the whole Size rectangle from the screen into a 32-bit bitmap, can draw the
        /// cursor onto it, then crops SelectedArea into a new bitmap. Exceptions are swallowed, and
        /// the caller skips a null result.
        /// </summary>
        private static Image CreateScreenshot(ScreenshotDimension _screenshotDimension, bool captureMouse)
        {
            Image screenshot = null;
            Bitmap fullScreenshot;

            // Get cursor (and info) first, which must be performed sometime during creation of the screenshot.
            // Otherwise, if cursor changes during the time(not too short time because I tried to call this Api after creating of the screenshot) 
            // after creating of the screenshot and the time 'CURSORINFO()' API gets cursor from current screen, you will get the wrong cursor.
            // Thank you Microsoft!
            WinApiManager.CURSORINFO cursorInfo = new WinApiManager.CURSORINFO();
            try
            {
                fullScreenshot = new Bitmap(_screenshotDimension.Size.Width, _screenshotDimension.Size.Height, PixelFormat.Format32bppRgb);

                using (var graphics = Graphics.FromImage(fullScreenshot))
                {
                    // NOTE: Capturing the area that is determined by the user are relevent to the screen, not an image captured from full screen.
                    graphics.CopyFromScreen(_screenshotDimension.Size.X, _screenshotDimension.Size.Y, 0, 0, _screenshotDimension.Size.Size); 

                    if (captureMouse)
                    {// 'RELATIVE CURSOR POSITION OFFSET' can be calculated by the result (X = 'pointerPosition.Item1' - '_screenshotDimension.Size.X', Y = 'pointerPosition.Item2' - '_screenshotDimension.Size.Y')
                        // GetCursorInfo requires cbSize to hold the structure size before the
                        // call.
                        cursorInfo.cbSize = Marshal.SizeOf(typeof(WinApiManager.CURSORINFO));
                        if (WinApiManager.GetCursorInfo(out cursorInfo))
                        {
                            // A flags value of 1 is CURSOR_SHOWING, so a hidden cursor is not
                            // drawn.
                            if (cursorInfo.flags == 1)
                            {
                                // The HDC taken from the Graphics object must be released before
                                // that Graphics is used again for the crop below.
                                WinApiManager.DrawIcon(graphics.GetHdc(), cursorInfo.ptScreenPos.x, cursorInfo.ptScreenPos.y, cursorInfo.hCursor);
                                graphics.ReleaseHdc();
                            }
                        }
                    }

                    // The crop source is SelectedArea in bitmap coordinates, which is why the
                    // selection was made relative to Size in InitializeMembers.
                    screenshot = new Bitmap(_screenshotDimension.SelectedArea.Width, _screenshotDimension.SelectedArea.Height);
                    using (Graphics graph = Graphics.FromImage(screenshot))
                    {
                        graph.DrawImage(fullScreenshot, new Rectangle(0, 0, _screenshotDimension.SelectedArea.Width, _screenshotDimension.SelectedArea.Height), _screenshotDimension.SelectedArea, GraphicsUnit.Pixel);
                    }
                }
            }
            catch { }

            return screenshot;
        }

        /// <summary>
        /// Builds one GIF frame per image, scaling when scaledSize is set. Each frame goes through
        /// a GDI HBITMAP that is wrapped as a WPF BitmapSource. GetHbitmap allocates a GDI object
        /// the caller must free, hence DeleteObject after every frame. FileMode.Create overwrites
        /// an existing file.
        /// </summary>
        private static void CreateGifImage(List<Image> images, Size scaledSize, string imageFileName)
        {
            System.Windows.Media.Imaging.GifBitmapEncoder encoder = new System.Windows.Media.Imaging.GifBitmapEncoder();

            for (int i = 0; i < images.Count; i++)
            {
                IntPtr hBitMap = scaledSize.IsEmpty
                    ? new Bitmap(images[i]).GetHbitmap()
                    : new Bitmap(images[i], scaledSize).GetHbitmap();

                System.Windows.Media.Imaging.BitmapSource bitmapSource = Imaging.CreateBitmapSourceFromHBitmap(hBitMap, IntPtr.Zero, WpfInt32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapSource));

                WinApiManager.DeleteObject(hBitMap);
            }

            using (FileStream fileStream = new FileStream(imageFileName, FileMode.Create))
            {
                encoder.Save(fileStream);
            }
        }

        /// <summary>
        /// Example: 30% gives --lossy=60. The output and input paths are quoted so that spaces in
        /// folder names survive.
        /// </summary>
        private static void CompressGifImage(string gifCompressorPath, string inputImageFileName, string outputImageFileName, int compressionPercentages)
        {
            int lossy = compressionPercentages * 2;
            string arguments = string.Format(" -O3 --lossy={0} -o \"{1}\" \"{2}\"", lossy, outputImageFileName, inputImageFileName);

            ApplicationManager.RunExeFile(gifCompressorPath, arguments);
        }

        /// <summary>
        /// Runs on the worker thread started by the tick handler, using the frame copies made
        /// there. It disposes those copies when done and raises Done with the saved path.
        /// </summary>
        public static void CreateGifImage(List<Image>? images, Size scaledSize, int compressionPercentages, string newFileName)
        {
            CreateScreenshotsFolder(_gifImageFolderPath);

            string outputImageFileName = string.Empty;

            if (compressionPercentages == 0)
            {// No compression
                outputImageFileName = FileManager.PathCombine(_gifImageFolderPath, string.Format(_fileNameTemplate, newFileName, OutputImageExtension));
                CreateGifImage(images, scaledSize, outputImageFileName);
            }
            else
            {// Compression
                string tempFileName = FileManager.GetTempFileName();
                // Only the file name of the generated temp file is kept and placed in the
                // configured temp folder. The compressor reads this intermediate file, which is
                // then deleted.
                string tempFilePath = FileManager.PathCombine(Settings.Instance.TempFolderName, FileManager.GetFileName(tempFileName));

                CreateGifImage(images, scaledSize, tempFilePath);

                // The compressed name adds a marker, for example "[COMPRESSED 30%]", and keeps the
                // "SR" prefix and the extension.
                outputImageFileName = FileManager.PathCombine(_gifImageFolderPath, string.Format(_fileNameTemplate, newFileName + " [COMPRESSED " + compressionPercentages.ToString() + "%]", OutputImageExtension));
				
				CompressGifImage(_gifCompressorPath, tempFilePath, outputImageFileName, compressionPercentages);
                FileManager.SafeDeleteFile(tempFilePath, true);
            }

            ClearImageList(images);
            Monitor?.Invoke(null, new ActionCommandEventArgs(ActionCommand.Done, null, outputImageFileName));
        }

        /// <summary>
        /// Returns a localized message when either side is under 30 pixels, and null when the frame
        /// is large enough. For example, 25x100 fails on width alone.
        /// </summary>
        public static string? CheckFrameSize(int frameWidth, int frameHeight)
        {
            if (frameWidth < _minFrameWidth || frameHeight < _minFrameHeight)
            {
                return string.Format(Strings.SelectedAreaIsTooSmall, frameWidth, frameHeight, _minFrameWidth, _minFrameHeight);
            }

            return null;
        }

        private const int _minFrameWidth = 30;
        private const int _minFrameHeight = 30;
        /// <summary>
        /// The order matters: state is reset and the command set to Run before the first tick can
        /// fire, then listeners get the zero-second start message.
        /// </summary>
        public static void StartScreenRecording(ScreenshotDimension screenshotDimension)
        {
            InitializeMembers(screenshotDimension);

            _timer.Start();

            Monitor?.Invoke(null, new ActionCommandEventArgs(ActionCommand.Start, string.Format(Strings.ScreenRecordingIsRunning, 0), null));
        }


        /// <summary>
        /// Takes the first "SR" in the text and the first "gif" after it, and resolves that
        /// substring in the Screenshots folder. For example, "Saved SR x.gif" yields the path of
        /// "SR x.gif". A path is returned only when that file exists, otherwise null.
        /// </summary>
        public static string? FindExistingGifImagePath(string text)
        {
            string? existingGifImage = null;

            if (!string.IsNullOrWhiteSpace(text) && text.Contains(_fileNameTemplatePrefix))
            {
                string outputImageExtension = OutputImageExtension;
                if (text.Contains(outputImageExtension))
                {
                    int indexOfPrefix = text.IndexOf(_fileNameTemplatePrefix);
                    int indexOfSuffix = text.IndexOf(outputImageExtension, indexOfPrefix);

                    if (indexOfPrefix != -1 && indexOfSuffix != -1 && indexOfPrefix < indexOfSuffix)
                    {
                        string imageFileName = text.Substring(indexOfPrefix, (indexOfSuffix + outputImageExtension.Length) - indexOfPrefix);
                        if (!string.IsNullOrWhiteSpace(imageFileName) && imageFileName.StartsWith(_fileNameTemplatePrefix) && imageFileName.EndsWith(outputImageExtension))
                        {
                            string imagePath = FileManager.PathCombine(_gifImageFolderPath, imageFileName);
                            if (FileManager.FileExists(imagePath))
                            {
                                existingGifImage = imagePath;
                            }
                        }
                    }
                }
            }

            return existingGifImage;
        }

        /// <summary>
        /// Called on a timer thread. While Stopping, ticks return without stopping the timer, and
        /// the frames are kept.
        /// </summary>
        private static void _timer_Elapsed(object? sender, System.Timers.ElapsedEventArgs e)
        {
            if (_userCommand == ActionCommand.Stopping)
            {
                return;
            }

            Timer timer = (Timer)sender;

            try
            {
                // Captures while the command is Run and the budget is not exceeded. Any other
                // command, or the budget running out, goes to the stop branch.
                if (_userCommand == ActionCommand.Run && _totalMilliSeconds <= (_seconds * 1000))
                {
                    _totalMilliSeconds += _interval;

                    Image? image = CreateScreenshot(_screenshotDimension, true);
                    if (image != null)
                    {
                        _images.Add(image);
                    }

                    // Every tenth tick (1000 ms) reports the whole seconds recorded so far.
                    if (_totalMilliSeconds % 1000 == 0)
                    {
                        Monitor?.Invoke(null, new ActionCommandEventArgs(ActionCommand.Run, string.Format(Strings.ScreenRecordingIsRunning, _totalMilliSeconds / 1000), null));
                    }
                }
                else
                {
                    timer.Stop();

                    switch (_userCommand)
                    {
                        // Run reaches here when the time ran out, and Finish when the user ended
                        // early. Both produce a GIF if any frame was captured, and a warning if
                        // none was.
                        case ActionCommand.Run:
                        case ActionCommand.Finish:
                            if (_images.Count > 0)
                            {
                                // Copy required parameters before a new thread begins.
                                Size scaledSize = _scaledSize;
                                int compressionPercentages = CompressionPercentages;
                                string newFileName = NewFileName;

                                // Deep copies are needed because _images is cleared and disposed
                                // at the end of this branch while the worker thread may still be
                                // encoding.
                                List<Image> images = new List<Image>(_images.Count);
                                for (int i = 0; i < _images.Count; i++)
                                {
                                    images.Add(new Bitmap(_images[i]));
                                }
                                
                                // NOTE: Normal GIF Tray Icon freezes for a while that depends on the time the gif animation takes to create the gif image.
                                new Thread(() => { CreateGifImage(images, scaledSize, compressionPercentages, newFileName); }).Start();
                                Monitor?.Invoke(null, new ActionCommandEventArgs(ActionCommand.Finish, Strings.CreatingGifFrames, null));
                            }
                            else
                            {
                                Monitor?.Invoke(null, new ActionCommandEventArgs(ActionCommand.Warning, Strings.Warning, null));
                            }
                            break;

                        // Frames are discarded without encoding. Other commands reaching this
                        // switch only clear the list.
                        case ActionCommand.Stop:
                            Monitor?.Invoke(null, new ActionCommandEventArgs(ActionCommand.Stop, Strings.Cancel, null));
                            break;
                    }
                    ClearImageList(_images);
                }
            }
            catch (Exception ex)
            {
                // A failure stops capturing and reports an error. The frames captured so far stay
                // in the list until the next start clears them.
                timer.Stop();

                string info = ex.Message;
                Log.Error("GifAnimatorManager._timer_Elapsed(): Error - " + info, ex);
                Monitor?.Invoke(null, new ActionCommandEventArgs(ActionCommand.Error, Strings.CreatingGifImageFailed, null));
            }
        }
    }
}
