/*
 * These tests drive the watermark window and an image action of the copy menu, checking the
 * results pixel by pixel. The window runs on a separate STA thread, and its private save handler
 * is invoked through reflection. The result is then read back from the X clipboard through the
 * xclip process, as another application would read it. Being in the CaptureTests collection, these
 * tests run one after another with the tests of that collection.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Manager.Forms;
using VelriNia.Manager.Managers;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// The older capture tools brought into the build: the watermark window puts the shared
    /// watermark on a captured image and hands the result to the clipboard.
    /// </summary>
    [Collection(nameof(CaptureTests))]
    public class Capture2Tests
    {
        /// <summary>
        /// A mid-grey background differs from both white and black, so any drawn watermark pixel
        /// stands out.
        /// </summary>
        private static readonly Color Background = Color.FromArgb(60, 60, 60);

        static Capture2Tests()
        {
            // The built-in actions keep their on/off states there: a temporary folder, not the user's.
            if (!CopyMenuManager.ActionsFolderPath.StartsWith(Path.GetTempPath()))
                CopyMenuManager.ActionsFolderPath = Path.Combine(Path.GetTempPath(), "VelriNiaCapture2Tests" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// WinForms windows and the clipboard need an STA thread. An exception is carried back and
        /// rethrown on the test thread, and a run taking more than 60 s fails the test.
        /// </summary>
        private static T RunOnSta<T>(Func<T> action)
        {
            T result = default(T);
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { result = action(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "The window test did not end.");
            if (error != null)
                throw new Exception(error.Message, error);
            return result;
        }

        /// <summary>The PNG image on the X clipboard, as another application reads it.</summary>
        private static Bitmap ReadClipboardImage()
        {
            // xclip must be on the PATH. It writes the image/png target of the CLIPBOARD selection
            // to its standard output.
            var start = new ProcessStartInfo("xclip", "-selection clipboard -t image/png -o") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            using (var png = new MemoryStream())
            {
                // The output is read to the end before waiting for exit, so xclip cannot block on
                // a full pipe.
                process.StandardOutput.BaseStream.CopyTo(png);
                Assert.True(process.WaitForExit(10000), "xclip did not end.");
                Assert.True(png.Length > 0, "No image is on the clipboard.");
                png.Position = 0;
                return new Bitmap(png);
            }
        }

        [Fact]
        public void SavingInTheWatermarkWindowPutsTheWatermarkedImageOnTheClipboard()
        {
            Bitmap result = RunOnSta(() =>
            {
                var source = new Bitmap(400, 300);
                using (var graphics = Graphics.FromImage(source))
                    graphics.Clear(Background);
                using (var window = new WatermarksWindow(source))
                {
                    // The window's save button (default watermark: the product name, bottom right).
                    typeof(WatermarksWindow).GetMethod("pictureBoxSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { window, EventArgs.Empty });
                }
                // Pending window messages are handled before xclip asks for the clipboard.
                Application.DoEvents();
                return ReadClipboardImage();
            });

            using (result)
            {
                Assert.Equal(new Size(400, 300), result.Size);
                // The top-left pixel must keep the background colour, as the watermark sits bottom
                // right.
                Assert.Equal(Background.ToArgb(), result.GetPixel(5, 5).ToArgb());
                bool marked = false;
                // The bottom-right quarter (x 200–399, y 150–299) is searched for any pixel that
                // is not the background colour.
                for (int x = 200; x < 400 && !marked; x++)
                    for (int y = 150; y < 300 && !marked; y++)
                        marked = result.GetPixel(x, y).ToArgb() != Background.ToArgb();
                Assert.True(marked, "No watermark was drawn in the bottom right corner.");
            }
        }

        [Fact]
        public void RotateLeftActionOfTheCopyMenuTurnsTheImage()
        {
            using (var image = new Bitmap(40, 20))
            {
                using (var graphics = Graphics.FromImage(image))
                {
                    graphics.Clear(Color.White);
                    // The 4x4 red square marks the top-left corner, so the direction of the turn
                    // can be seen afterwards.
                    graphics.FillRectangle(Brushes.Red, 0, 0, 4, 4);
                }

                var rotateLeft = CopyMenuManager.GetCopyMenuAction(501);
                using (var result = (Image)rotateLeft.Execute(image))
                using (var bitmap = new Bitmap(result))
                {
                    Assert.Equal(new Size(20, 40), bitmap.Size);
                    // Turned a quarter to the left, the top left corner comes to the bottom left.
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(1, 38).ToArgb());
                    // Turned left, a point (x, y) of the 40x20 image goes to (y, 39 - x). Red x
                    // 0–3, y 0–3 lands at x 0–3, y 36–39, so (1, 38) is red and (1, 1) is white.
                    Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(1, 1).ToArgb());
                }
            }
        }
    }
}
