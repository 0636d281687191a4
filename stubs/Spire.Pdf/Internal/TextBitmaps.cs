// Stand-in for the Spire.PDF library (not served here): draws plain text into page images with
// System.Drawing, in place of the HTML rendering the library does.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

namespace Spire.Pdf.Internal
{
    internal static class TextBitmaps
    {
        // Pixels per point of the page images (144 dpi).
        private const float Scale = 2f;

        // Text size in points.
        private const float FontSize = 12f;

        /// <summary>
        /// Returns one white image per page of the printable size, with the text wrapped and
        /// drawn in black; at least one page, even for no text.
        /// </summary>
        public static List<Bitmap> Render(string text, SizeF clientSize)
        {
            int width = Math.Max(1, (int)Math.Round(clientSize.Width * Scale));
            int height = Math.Max(1, (int)Math.Round(clientSize.Height * Scale));
            List<Bitmap> pages = new List<Bitmap>();

            using (Font font = new Font(FontFamily.GenericSerif, FontSize * Scale, GraphicsUnit.Pixel))
            using (StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone())
            {
                format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                List<string> lines;
                float lineHeight;
                using (Bitmap probe = new Bitmap(1, 1))
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(probe))
                {
                    lineHeight = font.GetHeight(graphics);
                    lines = TextFlow.Wrap(text, line => graphics.MeasureString(line, font, PointF.Empty, format).Width, width);
                }

                int linesPerPage = Math.Max(1, (int)(height / lineHeight));
                for (int start = 0; start < lines.Count || pages.Count == 0; start += linesPerPage)
                {
                    Bitmap page = new Bitmap(width, height);
                    page.SetResolution(72f * Scale, 72f * Scale);
                    using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(page))
                    {
                        graphics.Clear(Color.White);
                        graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                        for (int i = start; i < Math.Min(lines.Count, start + linesPerPage); i++)
                        {
                            graphics.DrawString(lines[i], font, Brushes.Black, 0f, (i - start) * lineHeight, format);
                        }
                    }
                    pages.Add(page);
                }
            }
            return pages;
        }
    }
}
