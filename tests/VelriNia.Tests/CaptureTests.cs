/*
 * Puts a borderless form with a red panel on the shared screen and drives the region overlay,
 * screen recorder and text extraction against it. WithPanelOnScreen runs each tested call inside
 * that form's message loop on its own STA thread. The scripted xdotool input starts on a
 * background thread before that call and arrives 1.5 seconds later, while the capture is still
 * waiting for the user. Screenshot options, the recorder's Monitor event, its encoder path and the
 * OCR address are static, so tests set them first and restore what others would see. Text
 * extraction is pointed at a local web server on a free loopback port.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.OCR;
using VelriNia.ScreenCapture;
using VelriNia.ScreenCapture.Managers;
using VelriNia.ScreenCapture.Models;
using VelriNia.ScreenCapture.Recording;
using VelriNia.ScreenCapture.ScreenCaptureTypes;
using VelriNia.ScreenCapture.ScreenshotOptions;
using VelriNia.WebServices;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// The screen tests press keys and move the mouse on the shared display, so they run alone.
    /// </summary>
    [CollectionDefinition(nameof(CaptureTests), DisableParallelization = true)]
    public class CaptureTestsCollection
    {
    }

    /// <summary>
    /// Screenshots, recordings and OCR of the capture area on the Xvfb screen: a window with a
    /// coloured panel is shown, the region overlay is driven with xdotool as a user would.
    /// </summary>
    [Collection(nameof(CaptureTests))]
    public class CaptureTests
    {
        /// <summary>
        /// Screen coordinates of the panel. The form sits 60 pixels outside it on every side, so
        /// the panel's client position (60, 60) lands here only because the form has no border.
        /// </summary>
        private static readonly Rectangle PanelBounds = new Rectangle(120, 100, 200, 150);
        /// <summary>
        /// Compared on red, green and blue only; the alpha byte is masked off wherever the colour
        /// is checked.
        /// </summary>
        private static readonly Color PanelColor = Color.FromArgb(200, 30, 40);

        /// <summary>
        /// Runs the action on an STA thread with a message loop while a window shows a red panel at
        /// PanelBounds (screen coordinates) on a grey background.
        /// </summary>
        private static T WithPanelOnScreen<T>(Func<T> action)
        {
            // Set on the form thread and read only after Join, so the caller sees the action's
            // result or its exception.
            T result = default(T);
            Exception error = null;
            var thread = new Thread(() =>
            {
                // With PanelBounds (120, 100, 200, 150) the form gets (60, 40, 320, 270).
                using (var form = new Form
                {
                    FormBorderStyle = FormBorderStyle.None,
                    StartPosition = FormStartPosition.Manual,
                    Bounds = new Rectangle(PanelBounds.X - 60, PanelBounds.Y - 60, PanelBounds.Width + 120, PanelBounds.Height + 120),
                    BackColor = Color.FromArgb(128, 128, 128)
                })
                {
                    form.Controls.Add(new Panel { Bounds = new Rectangle(60, 60, PanelBounds.Width, PanelBounds.Height), BackColor = PanelColor });
                    // BeginInvoke queues the action behind the Shown handler, so it runs inside
                    // the running message loop once the window is visible.
                    form.Shown += (sender, e) => form.BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            // Lets the form paint before anything reads the screen.
                            Wait(700);
                            result = action();
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                        finally
                        {
                            // Closing the form ends Application.Run, so the thread finishes even
                            // when the action throws.
                            form.Close();
                        }
                    }));
                    Application.Run(form);
                }
            });
            // Windows Forms needs an STA thread for its windows.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A capture that never returns fails the test after 60 seconds instead of hanging the
            // run.
            Assert.True(thread.Join(60000), "The screen test did not end.");
            if (error != null)
            {
                // The failure is raised again on the test thread, keeping the original exception
                // as the inner one.
                throw new Exception(error.Message, error);
            }

            return result;
        }

        /// <summary>
        /// Lets the message loop run for the time given (the windows paint).
        /// </summary>
        private static void Wait(int milliseconds)
        {
            // Pumps messages every 20 ms instead of sleeping in one go, so the form and the
            // overlay keep painting and taking input.
            var stopwatch = Stopwatch.StartNew();
            while (stopwatch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs xdotool with the arguments on another thread after a pause (the overlay shows
        /// first).
        /// </summary>
        private static void XdotoolLater(params string[] commands)
        {
            // A background thread does not keep the test process alive if a command hangs.
            new Thread(() =>
            {
                // Gives the overlay time to open before the first command.
                Thread.Sleep(1500);
                foreach (string command in commands)
                {
                    // Each string is xdotool's whole argument line; the commands run one after
                    // another, each awaited, with 150 ms between them.
                    using (var process = Process.Start(new ProcessStartInfo("xdotool", command) { UseShellExecute = false }))
                    {
                        process.WaitForExit();
                    }

                    Thread.Sleep(150);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Replaces the screenshot options on the shared default task settings, which the capture
        /// reads; each capture test sets its own.
        /// </summary>
        private static void SetOptions(params ScreenshotOption[] options)
        {
            TaskSettings.DefaultTaskSettings.CaptureSettingsReference.SurfaceOptions.ScreenshotOptions = new ScreenshotOptions(options.ToList());
        }

        private static void AssertMostlyPanelColor(Bitmap image)
        {
            // Only the centre pixel is checked, e.g. (100, 75) in a 200×150 image.
            Color center = image.GetPixel(image.Width / 2, image.Height / 2);
            Assert.Equal(PanelColor.ToArgb() & 0xFFFFFF, center.ToArgb() & 0xFFFFFF);
        }

        [Fact]
        public void RegionDrawnOnTheOverlayIsCutFromTheScreen()
        {
            // Hide cursor is passed true and Save as file is left at the default.
            SetOptions(new ScreenshotOption("Hide cursor", Keys.C, true), new ScreenshotOption("Save as file", Keys.F));
            // Drags from the panel's top-left corner through an inner point to its bottom-right
            // corner (320, 250), so the selection should be exactly the panel.
            XdotoolLater($"mousemove {PanelBounds.X} {PanelBounds.Y}", "mousedown 1", $"mousemove {PanelBounds.X + 100} {PanelBounds.Y + 80}",
                $"mousemove {PanelBounds.Right} {PanelBounds.Bottom}", "mouseup 1");

            // The scripted input is already queued, so it reaches the overlay while Capture waits
            // for a selection.
            ImageInfo imageInfo = WithPanelOnScreen(() => new CaptureRegion().Capture(true, false, DpiScaling.DefaultDpiScaling, HotkeyType.RegionCapture, 0, false, false));

            Assert.NotNull(imageInfo);
            Assert.Equal(PanelBounds, imageInfo.ScreenshotOptions.SelectedArea.Rectangle);
            Assert.Equal(PanelBounds.Size, imageInfo.Image.Size);
            // With no action key pressed, the expected output is the clipboard.
            Assert.Equal(RegionOutput.Clipboard, imageInfo.ScreenshotOptions.SelectedAreaOutput);
            // No action key was pressed: the screenshot goes to the clipboard as it is.
            Assert.True(imageInfo.ScreenshotOptions.IsEmpty);
            AssertMostlyPanelColor((Bitmap)imageInfo.Image);
        }

        [Fact]
        public void ClickWithContourDetectionTakesThePanelAndTheActionKeyEndsTheCapture()
        {
            SetOptions(new ScreenshotOption("Hide cursor", Keys.C, true), new ScreenshotOption("Save as file", Keys.F),
                new ScreenshotOption("Contour detection", Keys.O, true), new ScreenshotOption("Advanced selection", Keys.S, true));
            // Advanced selection: the click only selects; F then ends the capture with its action.
            XdotoolLater($"mousemove {PanelBounds.X + 50} {PanelBounds.Y + 40}", "click 1", "key f");

            // Contour detection and advanced selection are on; the click at (170, 140) lies inside
            // the panel, and the whole panel is expected as the selected area.
            ImageInfo imageInfo = WithPanelOnScreen(() => new CaptureRegion().Capture(true, false, DpiScaling.DefaultDpiScaling, HotkeyType.RegionCapture, 2, false, false));

            Assert.NotNull(imageInfo);
            Assert.Equal(PanelBounds, imageInfo.ScreenshotOptions.SelectedArea.Rectangle);
            // The F pressed after the click is expected both as the pressed key and as the key of
            // the chosen option.
            Assert.Equal(Keys.F, imageInfo.ScreenshotOptions.Key);
            Assert.Equal(Keys.F, imageInfo.ScreenshotOptions.SelectedOption.Key);
            Assert.False(imageInfo.ScreenshotOptions.IsEmpty);
        }

        [Fact]
        public void EscapeCancelsTheCapture()
        {
            SetOptions(new ScreenshotOption("Hide cursor", Keys.C, true));
            // Escape is the only input, and Capture is expected to return null.
            XdotoolLater("key Escape");

            ImageInfo imageInfo = WithPanelOnScreen(() => new CaptureRegion().Capture(true, false, DpiScaling.DefaultDpiScaling, HotkeyType.RegionCapture, 0, false, false));

            Assert.Null(imageInfo);
        }

        [Fact]
        public void ScreenshotTitleIsMadeOfTheFieldsOfTheFormat()
        {
            // The placeholders the title builder may replace in a format.
            var fields = new List<string> { "<WindowName>", "<ImageResolution>", "<Date(yyyy)>" };

            // "<WindowName>" becomes "Editor" and "<ImageResolution>" becomes "200x150".
            Assert.Equal("Editor - 200x150", ScreenCaptureManager.GetClipImageTitle("Editor", 200, 150, "<WindowName> - <ImageResolution>", fields, "Image"));
            // A blank window name is expected to give way to the last argument, "Image", and
            // "<Date(yyyy)>" to become the current year.
            Assert.Equal($"Image {DateTime.Now:yyyy}", ScreenCaptureManager.GetClipImageTitle("  ", 200, 150, "<WindowName> <Date(yyyy)>", fields, "Image"));
            // An empty format is expected to give the window name alone.
            Assert.Equal("Editor", ScreenCaptureManager.GetClipImageTitle("Editor", 200, 150, "", fields, "Image"));
        }

        private static string RecordPanel(ScreenRecordOutput output, string folder)
        {
            // Update and the setters below act on the copy.
            var screenRecord = (output == ScreenRecordOutput.Gif ? ScreenRecord.CreateDefaultGif() : ScreenRecord.CreateDefaultMp4()).CreateCopy();
            // A 1-second limit, compression 0, resolution 100 and the test's folder, in the order
            // the settings test shows for Update.
            screenRecord.Update(1, 0, 100, folder);
            screenRecord.OutputFileName = "panel";
            screenRecord.ScreenRecordArea = PanelBounds;
            var steps = new List<ScreenRecordEventArgs>();
            // The lock guards the list, since recorder events may be raised on another thread.
            EventHandler<ScreenRecordEventArgs> handler = (sender, e) => { lock (steps) steps.Add(e); };
            ScreenRecordManager.Monitor += handler;
            try
            {
                WithPanelOnScreen(() =>
                {
                    // Started inside the form's message loop, then polled every 50 ms with
                    // messages pumped, for at most 30 seconds.
                    Assert.True(ScreenRecordManager.Start(screenRecord, false));
                    var stopwatch = Stopwatch.StartNew();
                    while (!ScreenRecordManager.WaitForCompletion(50) && stopwatch.ElapsedMilliseconds < 30000)
                    {
                        Application.DoEvents();
                    }

                    return true;
                });
            }
            finally
            {
                // Monitor is static; a handler left subscribed would keep collecting events from
                // later tests.
                ScreenRecordManager.Monitor -= handler;
            }

            ScreenRecordEventArgs last = steps.Last();
            // The recorder's message is the failure text when the last event is not Done.
            Assert.True(last.ActionCommand == ActionCommand.Done, last.Message);
            Assert.Equal(ActionCommand.Start, steps.First().ActionCommand);
            // The third line of the Done message is expected to be the localized file name label
            // followed by "panel.gif" or "panel.mp4".
            Assert.Equal($"{VelriNia.Localization.Strings.FileName}: panel{(output == ScreenRecordOutput.Gif ? ".gif" : ".mp4")}", last.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None)[2]);
            return last.OutputFilePath;
        }

        [Fact]
        public void GifRecordingOfAnAreaHoldsItsFrames()
        {
            // A fresh folder per run; the "N" format gives 32 hex digits without hyphens.
            string folder = Path.Combine(Path.GetTempPath(), "velrinia-capture-" + Guid.NewGuid().ToString("N"));
            try
            {
                string path = RecordPanel(ScreenRecordOutput.Gif, folder);

                // The output path is expected to be the folder plus OutputFileName and the GIF
                // extension.
                Assert.Equal(Path.Combine(folder, "panel.gif"), path);
                using (var gif = (Bitmap)Image.FromFile(path))
                {
                    Assert.Equal(PanelBounds.Size, gif.Size);
                    // One second at 10 frames a second (capturing may be slower on a busy machine).
                    int frames = gif.GetFrameCount(FrameDimension.Time);
                    // One second at 10 frames a second is about 10 frames, and fewer when
                    // capturing is slow.
                    Assert.InRange(frames, 3, 11);
                    // Checks the colour on the last frame.
                    gif.SelectActiveFrame(FrameDimension.Time, frames - 1);
                    Color center = gif.GetPixel(gif.Width / 2, gif.Height / 2);
                    // The palette of 252 colours is within 26 of every channel.
                    Assert.InRange(center.R, PanelColor.R - 26, PanelColor.R + 26);
                    Assert.InRange(center.G, PanelColor.G - 26, PanelColor.G + 26);
                    Assert.InRange(center.B, PanelColor.B - 26, PanelColor.B + 26);
                }
            }
            finally
            {
                // Removed even when an assertion fails.
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Mp4RecordingIsWrittenByTheVideoEncoder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "velrinia-capture-" + Guid.NewGuid().ToString("N"));
            try
            {
                string path = RecordPanel(ScreenRecordOutput.Mp4, folder);

                // The first four bytes of an MP4 hold the size of its first box, and bytes 4 to 7
                // hold the box type.
                byte[] bytes = File.ReadAllBytes(path);
                // An MP4 file starts with its "ftyp" box.
                Assert.Equal("ftyp", System.Text.Encoding.ASCII.GetString(bytes, 4, 4));
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void FailingVideoEncoderEndsTheRecordingWithAnError()
        {
            string folder = Path.Combine(Path.GetTempPath(), "velrinia-capture-" + Guid.NewGuid().ToString("N"));
            // Kept so the finally block can restore the static encoder path.
            string ffmpegPath = ScreenRecordManager.FFmpegPath;
            var steps = new List<ScreenRecordEventArgs>();
            EventHandler<ScreenRecordEventArgs> handler = (sender, e) => { lock (steps) steps.Add(e); };
            ScreenRecordManager.Monitor += handler;
            try
            {
                // Names a file the test never creates, inside its fresh folder.
                ScreenRecordManager.FFmpegPath = Path.Combine(folder, "no-such-encoder");
                var screenRecord = ScreenRecord.CreateDefaultMp4().CreateCopy();
                screenRecord.Update(1, 0, 100, folder);
                // A small area at the screen origin is enough, since only the encoder failure is
                // checked.
                screenRecord.ScreenRecordArea = new Rectangle(0, 0, 64, 48);

                Assert.True(ScreenRecordManager.Start(screenRecord, false));
                // The recording must end within 30 seconds even though encoding failed.
                Assert.True(ScreenRecordManager.WaitForCompletion(30000));

                Assert.Equal(ActionCommand.Error, steps.Last().ActionCommand);
                // An encoder failure is expected to leave no output file behind.
                Assert.Empty(Directory.GetFiles(folder));
            }
            finally
            {
                ScreenRecordManager.Monitor -= handler;
                // Restored so later tests record with the real encoder.
                ScreenRecordManager.FFmpegPath = ffmpegPath;
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RecordingSettingsAreKeptWithinTheirLists()
        {
            var screenRecord = ScreenRecord.CreateDefaultGif();
            string folder = screenRecord.OutputFileLocation;

            // Every value is outside its list or blank.
            screenRecord.Update(500, 30, 60, " ");

            // 500 seconds is expected to fall to the configured limit; 30 and 60 to the list
            // entries 25 and 50; the blank folder to leave the location unchanged.
            Assert.Equal(VelriNia.Manager.Core.Settings.ScreenRecordingInSeconds, screenRecord.LimitInSeconds);
            Assert.Equal(25, screenRecord.CompressionInPercent);
            Assert.Equal(50, screenRecord.ResolutionInPercent);
            Assert.Equal(folder, screenRecord.OutputFileLocation);
            Assert.Contains(100, ScreenRecordManager.ScreenRecordResolutions.Keys);
            Assert.Equal(new[] { 0, 25, 50, 75, 100 }, ScreenRecordManager.Compressions.Keys.ToArray());

            // The settings store it as JSON and read it back the same.
            var copy = Newtonsoft.Json.JsonConvert.DeserializeObject<ScreenRecord>(Newtonsoft.Json.JsonConvert.SerializeObject(screenRecord));
            // After a JSON round trip the copy is compared by its text form and its output type.
            Assert.Equal(screenRecord.ToString(), copy.ToString());
            Assert.Equal(ScreenRecordOutput.Gif, copy.Output);
        }

        private static WebServicesServer StartOcrServer()
        {
            // Port 0 makes the system pick a free port; the listener is stopped so the server can
            // bind to that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // OcrSpaceRoute serves the address that extraction is pointed to, BaseUrl plus
            // "parse/image"; the caller disposes the server.
            var server = new WebServicesServer(port, new OcrSpaceRoute());
            OcrSpaceManager.ApiUrl = server.BaseUrl + "parse/image";
            return server;
        }

        [Fact]
        public void TextIsExtractedFromTheBytesOfAnImageClip()
        {
            // The server lives only for this test.
            using (StartOcrServer())
            using (var image = new Bitmap(640, 160))
            {
                using (var graphics = Graphics.FromImage(image))
                using (var font = new Font(FontFamily.GenericSansSerif, 48, FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    // Black, anti-aliased, 48-pixel bold text on white at (30, 40) in a 640×160
                    // image.
                    graphics.Clear(Color.White);
                    graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                    graphics.DrawString("CLIP 73", font, Brushes.Black, 30, 40);
                }

                byte[] bytes;
                using (var stream = new MemoryStream())
                {
                    // Extraction gets the PNG bytes, not the Bitmap.
                    image.Save(stream, ImageFormat.Png);
                    bytes = stream.ToArray();
                }

                // Result blocks until the task ends; Item1 tells success and Item2 holds the text
                // or the error message.
                Tuple<bool, string> result = OcrSpaceManager.ExtractText(EntryType.Image, bytes, "en").Result;

                Assert.True(result.Item1, result.Item2);
                // Trimmed, since the returned text may carry surrounding whitespace.
                Assert.Equal("CLIP 73", result.Item2.Trim());
            }
        }

        [Fact]
        public void TextExtractionRefusesWhatTheServiceCannotRead()
        {
            // Text entries are refused with the generic failure message.
            Assert.Equal(Tuple.Create(false, StringsManager.ExtractingTextHasBeenFailed), OcrSpaceManager.ExtractText(EntryType.Text, new byte[] { 65 }, "en").Result);
            // 1,048,577 bytes, one over 1 MB, get the size message.
            Assert.Equal(Tuple.Create(false, StringsManager.FileSizeIsLimited1Mb), OcrSpaceManager.ExtractText(EntryType.Image, new byte[1024 * 1024 + 1], "en").Result);
            // An unknown language gets the language message.
            Assert.Equal(Tuple.Create(false, StringsManager.SelectExpectedLanguage), OcrSpaceManager.ExtractText(EntryType.Image, new byte[] { 1 }, "klingon").Result);
            // Three bytes that form no image, with "eng", give the generic failure.
            Assert.Equal(Tuple.Create(false, StringsManager.ExtractingTextHasBeenFailed), OcrSpaceManager.ExtractText(EntryType.Image, new byte[] { 1, 2, 3 }, "eng").Result);
        }
    }
}
