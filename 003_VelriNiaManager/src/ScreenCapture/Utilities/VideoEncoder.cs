using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace VelriNia.ScreenCapture.Utilities
{
    /// <summary>
    /// Writes an MP4 (H.264) video at a fixed frame rate by handing raw frames to ffmpeg through
    /// its standard input. The resolution in percent scales the video (to even sides, which
    /// H.264 needs); the compression (0 to 100 %) sets the constant rate factor from 18 to 48.
    /// </summary>
    public sealed class VideoEncoder : IDisposable
    {
        private readonly Process _process;
        private readonly Size _frameSize;
        private readonly StringBuilder _errors = new StringBuilder();
        private readonly byte[] _frameBytes;
        private bool _finished;

        public VideoEncoder(string ffmpegPath, string filePath, Size frameSize, int framesPerSecond, int resolutionInPercent, int compressionInPercent)
        {
            _frameSize = frameSize;
            _frameBytes = new byte[frameSize.Width * frameSize.Height * 4];
            Size videoSize = GetVideoSize(frameSize, resolutionInPercent);
            int crf = 18 + Math.Max(0, Math.Min(100, compressionInPercent)) * 30 / 100;

            string arguments = $"-y -loglevel error -nostats -f rawvideo -pix_fmt bgra -video_size {frameSize.Width}x{frameSize.Height} -framerate {framesPerSecond} -i - " +
                               $"-vf scale={videoSize.Width}:{videoSize.Height} -c:v libx264 -preset veryfast -crf {crf} -pix_fmt yuv420p -movflags +faststart \"{filePath}\"";

            _process = new Process
            {
                StartInfo = new ProcessStartInfo(ffmpegPath, arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardInput = true,
                    RedirectStandardError = true
                }
            };
            _process.ErrorDataReceived += (sender, e) =>
            {
                if (e.Data != null)
                {
                    lock (_errors) _errors.AppendLine(e.Data);
                }
            };

            try
            {
                _process.Start();
            }
            catch (Win32Exception ex)
            {
                throw new InvalidOperationException($"The video encoder '{ffmpegPath}' cannot be started: {ex.Message}", ex);
            }

            _process.BeginErrorReadLine();
        }

        /// <summary>
        /// The size of the video: the frame size scaled by the percent, each side even and at
        /// least 2.
        /// </summary>
        public static Size GetVideoSize(Size frameSize, int resolutionInPercent)
        {
            int percent = resolutionInPercent <= 0 ? 100 : Math.Min(100, resolutionInPercent);
            return new Size(Math.Max(2, frameSize.Width * percent / 100 & ~1), Math.Max(2, frameSize.Height * percent / 100 & ~1));
        }

        /// <summary>
        /// Adds the frame the number of times given (a frame that took longer than one frame
        /// interval to capture is repeated, so the video keeps real time).
        /// </summary>
        public void AddFrame(Bitmap frame, int count = 1)
        {
            BitmapData data = frame.LockBits(new Rectangle(Point.Empty, _frameSize), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                int rowLength = _frameSize.Width * 4;
                for (int y = 0; y < _frameSize.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, _frameBytes, y * rowLength, rowLength);
                }
            }
            finally
            {
                frame.UnlockBits(data);
            }

            Stream input = _process.StandardInput.BaseStream;
            for (int i = 0; i < count; i++)
            {
                input.Write(_frameBytes, 0, _frameBytes.Length);
            }
        }

        /// <summary>
        /// Ends the input and waits for ffmpeg to write the file; throws when it fails.
        /// </summary>
        public void Finish()
        {
            if (_finished)
            {
                return;
            }

            _finished = true;
            _process.StandardInput.BaseStream.Flush();
            _process.StandardInput.Close();
            _process.WaitForExit();
            if (_process.ExitCode != 0)
            {
                string errors;
                lock (_errors) errors = _errors.ToString().Trim();
                throw new InvalidOperationException($"The video encoder failed ({_process.ExitCode}): {errors}");
            }
        }

        public void Dispose()
        {
            try
            {
                if (!_finished && !_process.HasExited)
                {
                    _process.StandardInput.Close();
                    if (!_process.WaitForExit(5000))
                    {
                        _process.Kill();
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // The process has already ended.
            }

            _process.Dispose();
        }
    }
}
