using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace VelriNia.ScreenCapture.ScreenOverlayEditor
{
    /// <summary>
    /// Draws the region overlay: the frozen screen darkened, the chosen area as it is with a
    /// frame, its coordinates, and the list of options. Everything is painted from the frozen
    /// image, so the overlay needs no see-through window (which X11 without a compositor does not
    /// give).
    /// </summary>
    public static class OverlayPainter
    {
        private static readonly Color DimColor = Color.FromArgb(110, 0, 0, 0);
        private static readonly Color FrameColor = Color.FromArgb(0, 174, 255);
        private static readonly Color PanelColor = Color.FromArgb(220, 30, 30, 30);

        public static void Paint(Graphics graphics, Image frozenImage, Rectangle selection, bool showCoordinates, string title, IList<string> lines, Point cursorPosition)
        {
            graphics.DrawImage(frozenImage, 0, 0, frozenImage.Width, frozenImage.Height);
            using (var dimBrush = new SolidBrush(DimColor))
            {
                graphics.FillRectangle(dimBrush, 0, 0, frozenImage.Width, frozenImage.Height);
            }

            using (var font = new Font(FontFamily.GenericSansSerif, 9f))
            {
                if (selection.Width > 0 && selection.Height > 0)
                {
                    graphics.DrawImage(frozenImage, selection, selection, GraphicsUnit.Pixel);
                    using (var pen = new Pen(FrameColor, 1) { DashStyle = DashStyle.Dash })
                    {
                        graphics.DrawRectangle(pen, selection.X, selection.Y, selection.Width - 1, selection.Height - 1);
                    }

                    if (showCoordinates)
                    {
                        string text = $"X: {selection.X}  Y: {selection.Y}  {selection.Width} x {selection.Height}";
                        DrawLabel(graphics, font, text, new Point(selection.X, selection.Y > 22 ? selection.Y - 22 : selection.Bottom + 4));
                    }
                }
                else if (showCoordinates)
                {
                    DrawLabel(graphics, font, $"X: {cursorPosition.X}  Y: {cursorPosition.Y}", new Point(cursorPosition.X + 16, cursorPosition.Y + 16));
                }

                if (lines != null && lines.Count > 0)
                {
                    var allLines = new List<string>();
                    if (!string.IsNullOrEmpty(title)) allLines.Add(title);
                    allLines.AddRange(lines);
                    SizeF size = allLines.Select(line => graphics.MeasureString(line, font)).Aggregate(SizeF.Empty, (sum, s) => new SizeF(System.Math.Max(sum.Width, s.Width), sum.Height + s.Height));
                    var panel = new Rectangle(12, 12, (int)size.Width + 16, (int)size.Height + 12);
                    using (var panelBrush = new SolidBrush(PanelColor))
                    {
                        graphics.FillRectangle(panelBrush, panel);
                    }

                    float y = panel.Y + 6;
                    foreach (string line in allLines)
                    {
                        graphics.DrawString(line, font, Brushes.White, panel.X + 8, y);
                        y += graphics.MeasureString(line, font).Height;
                    }
                }
            }
        }

        private static void DrawLabel(Graphics graphics, Font font, string text, Point location)
        {
            SizeF size = graphics.MeasureString(text, font);
            using (var brush = new SolidBrush(PanelColor))
            {
                graphics.FillRectangle(brush, location.X, location.Y, size.Width + 6, size.Height + 2);
            }

            graphics.DrawString(text, font, Brushes.White, location.X + 3, location.Y + 1);
        }
    }
}
