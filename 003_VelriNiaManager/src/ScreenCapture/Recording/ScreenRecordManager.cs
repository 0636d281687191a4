using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.ScreenCapture.Models;
using VelriNia.ScreenCapture.Utilities;

namespace VelriNia.ScreenCapture.Recording
{
    /// <summary>
    /// Records an area of the screen to a GIF or MP4 file, one recording at a time: a frame every
    /// 1/FramesPerSecond second until the limit or Stop, each written at once (GIF by the
    /// program's own encoder, MP4 by ffmpeg). Monitor tells how it goes; it is raised on the
    /// recording thread.
    /// </summary>
    public static class ScreenRecordManager
    {
        public const int FramesPerSecond = 10;

        private static readonly object SyncRoot = new object();
        private static Thread _recordingThread;
        private static volatile bool _stopRequested;

        public static event EventHandler<ScreenRecordEventArgs> Monitor;

        /// <summary>
        /// The program that encodes MP4 files: ffmpeg on the PATH unless set.
        /// </summary>
        public static string FFmpegPath { get; set; } = "ffmpeg";

        /// <summary>
        /// The compressions offered, in percent, with their names.
        /// </summary>
        public static Dictionary<int, string> Compressions => new Dictionary<int, string>
        {
            { 0, Strings.CompressionNone },
            { 25, Strings.CompressionLight },
            { 50, Strings.CompressionNormal },
            { 75, Strings.CompressionStrong },
            { 100, Strings.CompressionHeavy }
        };

        /// <summary>
        /// The resolutions offered, in percent of the recorded area.
        /// </summary>
        public static Dictionary<int, string> ScreenRecordResolutions { get; } = new[] { 100, 75, 50, 25 }.ToDictionary(percent => percent, percent => $"{percent} %");

        public static bool IsBusy
        {
            get
            {
                lock (SyncRoot) return _recordingThread != null && _recordingThread.IsAlive;
            }
        }

        /// <summary>
        /// The key of the list nearest to the value (the lower one of two as near).
        /// </summary>
        internal static int GetNearestKey(IEnumerable<int> keys, int value) => keys.OrderBy(key => Math.Abs(key - value)).ThenBy(key => key).First();

        /// <summary>
        /// Starts recording the record's area on a thread of its own; false when a recording is
        /// running already.
        /// </summary>
        public static bool Start(ScreenRecord screenRecord, bool drawCursor, object parameter = null)
        {
            lock (SyncRoot)
            {
                if (_recordingThread != null && _recordingThread.IsAlive)
                {
                    return false;
                }

                _stopRequested = false;
                var culture = Thread.CurrentThread.CurrentUICulture;
                _recordingThread = new Thread(() => Record(screenRecord, drawCursor, parameter)) { IsBackground = true, CurrentUICulture = culture, Name = nameof(ScreenRecordManager) };
                _recordingThread.Start();
                return true;
            }
        }

        /// <summary>
        /// Ends the running recording; what was recorded is written.
        /// </summary>
        public static void Stop() => _stopRequested = true;

        /// <summary>
        /// Waits until the running recording has written its file.
        /// </summary>
        public static bool WaitForCompletion(int millisecondsTimeout)
        {
            Thread thread;
            lock (SyncRoot) thread = _recordingThread;
            return thread == null || thread.Join(millisecondsTimeout);
        }

        /// <summary>
        /// Records and writes the file; returns its path, or null when it failed (Monitor then
        /// says why).
        /// </summary>
        internal static string Record(ScreenRecord screenRecord, bool drawCursor, object parameter)
        {
            Rectangle area = screenRecord.ScreenRecordArea;
            string outputFilePath = screenRecord.OutputFilePath;
            bool gif = screenRecord.Output == ScreenRecordOutput.Gif;
            try
            {
                if (area.Width <= 0 || area.Height <= 0)
                {
                    throw new ArgumentException($"The area to record is empty: {area}.", nameof(screenRecord));
                }

                Directory.CreateDirectory(screenRecord.OutputFileLocation);
                int interval = 1000 / FramesPerSecond;
                long limit = screenRecord.LimitInSeconds * 1000L;
                Size gifSize = VideoEncoder.GetVideoSize(area.Size, screenRecord.ResolutionInPercent);
                if (screenRecord.ResolutionInPercent >= 100)
                {
                    gifSize = area.Size;
                }

                using (GifEncoder gifEncoder = gif ? new GifEncoder(outputFilePath, gifSize, screenRecord.CompressionInPercent) : null)
                using (VideoEncoder videoEncoder = gif ? null : new VideoEncoder(FFmpegPath, outputFilePath, area.Size, FramesPerSecond, screenRecord.ResolutionInPercent, screenRecord.CompressionInPercent))
                {
                    Raise(ActionCommand.Start, string.Format(Strings.ScreenRecordingIsRunning, 0), null, parameter);
                    var stopwatch = Stopwatch.StartNew();
                    long framesWritten = 0;
                    int secondsReported = 0;
                    while (!_stopRequested && stopwatch.ElapsedMilliseconds < limit)
                    {
                        long frameStart = stopwatch.ElapsedMilliseconds;
                        using (Bitmap frame = FileManager.CreateScreenshot(area))
                        {
                            if (drawCursor)
                            {
                                DrawCursor(frame, area);
                            }

                            // Frames due by now: one per interval since the start.
                            long due = Math.Max(framesWritten + 1, stopwatch.ElapsedMilliseconds / interval + 1);
                            if (gif)
                            {
                                gifEncoder.AddFrame(frame, (int)Math.Max(interval, stopwatch.ElapsedMilliseconds - frameStart));
                            }
                            else
                            {
                                videoEncoder.AddFrame(frame, (int)(due - framesWritten));
                            }

                            framesWritten = due;
                        }

                        int seconds = (int)(stopwatch.ElapsedMilliseconds / 1000);
                        if (seconds > secondsReported)
                        {
                            secondsReported = seconds;
                            Raise(ActionCommand.Run, string.Format(Strings.ScreenRecordingIsRunning, seconds), null, parameter);
                        }

                        long wait = frameStart + interval - stopwatch.ElapsedMilliseconds;
                        if (wait > 0)
                        {
                            Thread.Sleep((int)wait);
                        }
                    }

                    Raise(ActionCommand.Finish, gif ? Strings.CompressingGifImage : Strings.CompressingMp4video, null, parameter);
                    gifEncoder?.Finish();
                    videoEncoder?.Finish();
                }

                string done = gif ? Strings.GifImageHasBeenCreated : Strings.ScreenRecordingMp4Video;
                // Three lines; the balloon tip of the main window opens the file named on the third.
                Raise(ActionCommand.Done, $"{done}{Environment.NewLine}{Strings.SelectedArea}: {area.Width} x {area.Height}{Environment.NewLine}{Strings.FileName}: {Path.GetFileName(outputFilePath)}", outputFilePath, parameter);
                return outputFilePath;
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(ScreenRecordManager)}.{nameof(Record)}({screenRecord}) => Error: {ex.Message}", ex);
                FileManager.SafeDeleteFile(outputFilePath);
                Raise(ActionCommand.Error, (gif ? Strings.CreatingGifImageFailed : Strings.ScreenshotErrorMessage) + Environment.NewLine + ex.Message, null, parameter);
                return null;
            }
        }

        private static void DrawCursor(Bitmap frame, Rectangle area)
        {
            Point position = Cursor.Position;
            if (area.Contains(position))
            {
                using (var graphics = Graphics.FromImage(frame))
                {
                    Cursors.Default.Draw(graphics, new Rectangle(position.X - area.X, position.Y - area.Y, Cursors.Default.Size.Width, Cursors.Default.Size.Height));
                }
            }
        }

        private static void Raise(ActionCommand actionCommand, string message, string outputFilePath, object parameter)
        {
            try
            {
                Monitor?.Invoke(null, new ScreenRecordEventArgs(actionCommand, message, outputFilePath, parameter));
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(ScreenRecordManager)}.{nameof(Monitor)} => Error in a handler: {ex.Message}", ex);
            }
        }
    }
}
