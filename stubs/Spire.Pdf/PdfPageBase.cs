// Stand-in for the Spire.PDF library (not served here): pages as VelriNia's PdfManager uses
// them. A page made here records what is drawn on it, and PdfDocument hands that on to PDFsharp
// when saving; a page loaded from a file keeps its PDFsharp page for reading its images.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using PdfSharp.Drawing;

using Spire.Pdf.Graphics;
using Spire.Pdf.Internal;

namespace Spire.Pdf
{
    public class PdfPageBase
    {
        private readonly List<PdfImage> drawnImages = new List<PdfImage>();

        internal PdfPageBase(PdfDocument document, SizeF size, PdfMargins margins)
        {
            Document = document;
            Size = size;
            Margins = margins;
            Operations = new List<Action<XGraphics, List<IDisposable>>>();
            Canvas = new PdfCanvas(this);
        }

        internal PdfPageBase(PdfDocument document, PdfSharp.Pdf.PdfPage source)
            : this(document, new SizeF((float)source.Width.Point, (float)source.Height.Point), new PdfMargins(0f))
        {
            Source = source;
        }

        public PdfCanvas Canvas { get; }

        /// <summary>
        /// The images of the page, each a new image owned by the caller.
        /// </summary>
        public PdfImageInfo[] ImagesInfo
        {
            get
            {
                Image[] images = ExtractImages();
                PdfImageInfo[] infos = new PdfImageInfo[images.Length];
                for (int i = 0; i < images.Length; i++)
                {
                    infos[i] = new PdfImageInfo(images[i]);
                }
                return infos;
            }
        }

        internal PdfDocument Document { get; }

        internal SizeF Size { get; }

        internal PdfMargins Margins { get; }

        internal PdfSharp.Pdf.PdfPage Source { get; }

        internal List<Action<XGraphics, List<IDisposable>>> Operations { get; }

        internal SizeF ClientSize
        {
            get { return ClientSizeOf(Size, Margins); }
        }

        /// <summary>
        /// Returns the images of the page, each a new image owned by the caller: for a loaded
        /// page the image objects of the file, for a page made here the images drawn on it.
        /// </summary>
        public Image[] ExtractImages()
        {
            List<Image> images = new List<Image>();
            if (Source != null)
            {
                images.AddRange(PdfImageReader.ReadImages(Source));
            }
            foreach (PdfImage image in drawnImages)
            {
                using (MemoryStream stream = new MemoryStream(image.PngData))
                using (Image decoded = Image.FromStream(stream))
                {
                    images.Add(new Bitmap(decoded));
                }
            }
            return images.ToArray();
        }

        /// <summary>
        /// Draws the text of the RTF (formatting is dropped) at the top of the page, wrapped to
        /// the given width and running over onto new pages.
        /// </summary>
        public void LoadFromRTF(string rtf, float width, bool isSplitLine)
        {
            string text = RtfText.ToText(rtf);
            PdfFont font = new PdfFont(PdfFontFamily.TimesRoman, 11f);
            TextFlow.Draw(this, text, font, new RectangleF(0f, 0f, width, ClientSize.Height));
        }

        internal static SizeF ClientSizeOf(SizeF size, PdfMargins margins)
        {
            return new SizeF(
                Math.Max(0f, size.Width - margins.Left - margins.Right),
                Math.Max(0f, size.Height - margins.Top - margins.Bottom));
        }

        internal void AddImage(PdfImage image, float x, float y, float width, float height)
        {
            drawnImages.Add(image);
            Operations.Add((graphics, resources) =>
            {
                XImage xImage = XImage.FromStream(new MemoryStream(image.PngData));
                resources.Add(xImage);
                graphics.DrawImage(xImage, x, y, width, height);
            });
        }

        internal void AddTextLine(string line, XFont font, float x, float y, float width, float height)
        {
            Operations.Add((graphics, resources) =>
            {
                graphics.DrawString(line, font, XBrushes.Black, new XRect(x, y, width, height), XStringFormats.TopLeft);
            });
        }
    }

    /// <summary>
    /// A page added to a document or section.
    /// </summary>
    public class PdfNewPage : PdfPageBase
    {
        internal PdfNewPage(PdfDocument document, SizeF size, PdfMargins margins)
            : base(document, size, margins)
        {
        }
    }

    /// <summary>
    /// One image of a page.
    /// </summary>
    public class PdfImageInfo
    {
        internal PdfImageInfo(Image image)
        {
            Image = image;
        }

        public Image Image { get; }
    }
}
