// Stand-in for the Spire.PDF library (not served here): the drawing surface of a page, its
// margins and images as VelriNia's PdfManager uses them; drawing is handed on to PDFsharp.

using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Spire.Pdf.Graphics
{
    /// <summary>
    /// The printable area of a page; coordinates are points from its top left corner.
    /// </summary>
    public class PdfCanvas
    {
        private readonly PdfPageBase page;

        internal PdfCanvas(PdfPageBase page)
        {
            this.page = page;
        }

        public SizeF ClientSize
        {
            get { return page.ClientSize; }
        }

        public void DrawImage(PdfImage image, float x, float y, float width, float height)
        {
            page.AddImage(image, x, y, width, height);
        }
    }

    /// <summary>
    /// Page margins in points.
    /// </summary>
    public class PdfMargins
    {
        public PdfMargins(float margin)
            : this(margin, margin, margin, margin)
        {
        }

        public PdfMargins(float leftRight, float topBottom)
            : this(leftRight, topBottom, leftRight, topBottom)
        {
        }

        public PdfMargins(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        internal float Left { get; }

        internal float Top { get; }

        internal float Right { get; }

        internal float Bottom { get; }
    }

    /// <summary>
    /// An image to draw, kept as PNG data; Width and Height are in pixels.
    /// </summary>
    public class PdfImage
    {
        private PdfImage(byte[] pngData, int width, int height)
        {
            PngData = pngData;
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }

        internal byte[] PngData { get; }

        public static PdfImage FromImage(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return new PdfImage(stream.ToArray(), image.Width, image.Height);
            }
        }
    }
}
