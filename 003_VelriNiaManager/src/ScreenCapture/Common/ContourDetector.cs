using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace VelriNia.ScreenCapture.Common
{
    /// <summary>
    /// Finds the panel, window or picture under a point of a screenshot: the rectangle reached by
    /// going from the point to the left, right, up and down until the colour changes sharply.
    /// Version 1 stops at the first sharp change of a single line through the point; version 2
    /// and later stop where the change holds along most of the edge found so far, which skips
    /// text and icons inside the panel.
    /// </summary>
    public static class ContourDetector
    {
        /// <summary>
        /// The sum of the differences of red, green and blue that counts as an edge.
        /// </summary>
        private const int EdgeThreshold = 60;

        public static Rectangle Detect(Bitmap image, Point point, int version, int margin, string debugImagesFolderPath)
        {
            var bounds = new Rectangle(0, 0, image.Width, image.Height);
            if (!bounds.Contains(point))
            {
                return Rectangle.Empty;
            }

            int[] pixels = ReadPixels(image);
            int width = image.Width;
            int height = image.Height;

            bool IsEdge(int x1, int y1, int x2, int y2)
            {
                int a = pixels[y1 * width + x1];
                int b = pixels[y2 * width + x2];
                return Math.Abs(((a >> 16) & 0xFF) - ((b >> 16) & 0xFF)) + Math.Abs(((a >> 8) & 0xFF) - ((b >> 8) & 0xFF)) + Math.Abs((a & 0xFF) - (b & 0xFF)) >= EdgeThreshold;
            }

            int left = point.X, right = point.X, top = point.Y, bottom = point.Y;
            // Line through the point first.
            while (left > 0 && !IsEdge(left, point.Y, left - 1, point.Y)) left--;
            while (right < width - 1 && !IsEdge(right, point.Y, right + 1, point.Y)) right++;
            while (top > 0 && !IsEdge(point.X, top, point.X, top - 1)) top--;
            while (bottom < height - 1 && !IsEdge(point.X, bottom, point.X, bottom + 1)) bottom++;

            if (version >= 2)
            {
                // Grow each side while fewer than half of its pixels meet an edge.
                bool grown = true;
                while (grown)
                {
                    grown = false;
                    if (left > 0 && CountEdges(i => IsEdge(left, i, left - 1, i), top, bottom) * 2 < bottom - top + 1) { left--; grown = true; }
                    if (right < width - 1 && CountEdges(i => IsEdge(right, i, right + 1, i), top, bottom) * 2 < bottom - top + 1) { right++; grown = true; }
                    if (top > 0 && CountEdges(i => IsEdge(i, top, i, top - 1), left, right) * 2 < right - left + 1) { top--; grown = true; }
                    if (bottom < height - 1 && CountEdges(i => IsEdge(i, bottom, i, bottom + 1), left, right) * 2 < right - left + 1) { bottom++; grown = true; }
                }
            }

            Rectangle contour = Rectangle.Intersect(Rectangle.FromLTRB(left - margin, top - margin, right + 1 + margin, bottom + 1 + margin), bounds);

            if (!string.IsNullOrEmpty(debugImagesFolderPath))
            {
                SaveDebugImage(image, point, contour, debugImagesFolderPath);
            }

            return contour;
        }

        private static int CountEdges(Func<int, bool> isEdge, int from, int to)
        {
            int count = 0;
            for (int i = from; i <= to; i++)
            {
                if (isEdge(i)) count++;
            }

            return count;
        }

        private static int[] ReadPixels(Bitmap image)
        {
            var rectangle = new Rectangle(0, 0, image.Width, image.Height);
            BitmapData data = image.LockBits(rectangle, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                var pixels = new int[image.Width * image.Height];
                for (int y = 0; y < image.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * image.Width, image.Width);
                }

                return pixels;
            }
            finally
            {
                image.UnlockBits(data);
            }
        }

        /// <summary>
        /// The screenshot with the contour found and the point marked, as a PNG in the folder.
        /// </summary>
        private static void SaveDebugImage(Bitmap image, Point point, Rectangle contour, string folderPath)
        {
            Directory.CreateDirectory(folderPath);
            using (var debugImage = new Bitmap(image))
            using (var graphics = Graphics.FromImage(debugImage))
            {
                graphics.DrawRectangle(Pens.Red, contour.X, contour.Y, Math.Max(0, contour.Width - 1), Math.Max(0, contour.Height - 1));
                graphics.FillEllipse(Brushes.Red, point.X - 3, point.Y - 3, 7, 7);
                debugImage.Save(Path.Combine(folderPath, $"contour {DateTime.Now:yyyy-MM-dd HH.mm.ss.fff}.png"), ImageFormat.Png);
            }
        }
    }
}
