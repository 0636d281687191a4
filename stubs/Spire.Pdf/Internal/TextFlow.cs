// Stand-in for the Spire.PDF library (not served here): wraps plain text into lines and flows
// them over pages; used for text drawn into the PDF (via PDFsharp) and into page images.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using PdfSharp.Drawing;

using Spire.Pdf.Graphics;

namespace Spire.Pdf.Internal
{
    internal static class TextFlow
    {
        /// <summary>
        /// Draws the text wrapped to the width of the rectangle, starting at its top; lines that
        /// do not fit go on new pages added after the page, from the top of their printable area.
        /// </summary>
        public static void Draw(PdfPageBase page, string text, PdfFont font, RectangleF bounds)
        {
            XFont xFont = font.ToXFont();
            float lineHeight = (float)xFont.GetHeight();
            List<string> lines;
            using (XGraphics measure = XGraphics.CreateMeasureContext(
                new XSize(Math.Max(1f, page.Size.Width), Math.Max(1f, page.Size.Height)), XGraphicsUnit.Point, XPageDirection.Downwards))
            {
                lines = Wrap(text, line => measure.MeasureString(line, xFont).Width, bounds.Width);
            }

            PdfPageBase current = page;
            float top = bounds.Y;
            float bottom = bounds.Height > 0 ? bounds.Bottom : page.ClientSize.Height;
            float y = top;
            foreach (string line in lines)
            {
                if (y + lineHeight > bottom && y > top)
                {
                    current = current.Document.AddPageAfter(current);
                    top = 0f;
                    y = 0f;
                    bottom = current.ClientSize.Height;
                }
                if (line.Length > 0)
                {
                    current.AddTextLine(line, xFont, bounds.X, y, bounds.Width, lineHeight);
                }
                y += lineHeight;
            }
        }

        /// <summary>
        /// Splits the text into lines no wider than the width: at line breaks, then between
        /// words, and inside words that are wider than a line.
        /// </summary>
        public static List<string> Wrap(string text, Func<string, double> measure, double width)
        {
            List<string> lines = new List<string>();
            string clean = Clean(text ?? string.Empty);
            foreach (string paragraph in clean.Split('\n'))
            {
                if (paragraph.Trim().Length == 0)
                {
                    lines.Add(string.Empty);
                    continue;
                }

                string current = string.Empty;
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = current.Length == 0 ? word : current + " " + word;
                    if (measure(candidate) <= width)
                    {
                        current = candidate;
                        continue;
                    }
                    if (current.Length > 0)
                    {
                        lines.Add(current.TrimEnd());
                    }
                    current = word;
                    while (current.Length > 1 && measure(current) > width)
                    {
                        int fit = 1;
                        while (fit < current.Length && measure(current.Substring(0, fit + 1)) <= width)
                        {
                            fit++;
                        }
                        lines.Add(current.Substring(0, fit));
                        current = current.Substring(fit);
                    }
                }
                lines.Add(current.TrimEnd());
            }

            // Trailing empty lines take no room.
            while (lines.Count > 1 && lines[lines.Count - 1].Length == 0)
            {
                lines.RemoveAt(lines.Count - 1);
            }
            return lines;
        }

        /// <summary>
        /// Unifies line breaks, turns tabs into spaces and drops other control characters.
        /// </summary>
        private static string Clean(string text)
        {
            StringBuilder builder = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\r')
                {
                    builder.Append('\n');
                    if (i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                }
                else if (c == '\n' || c == '\u2028' || c == '\u2029' || c == '\f')
                {
                    builder.Append('\n');
                }
                else if (c == '\t')
                {
                    builder.Append("    ");
                }
                else if (c == '\u00A0')
                {
                    builder.Append(' ');
                }
                else if (!char.IsControl(c))
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }
    }
}
