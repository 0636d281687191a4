// Stand-in for the AODL library (not served here): a frame holding a picture, as VelriNia's
// OpenOfficeManager uses it; the picture file is read when the frame is made and stored in the
// document's Pictures folder.

using System;
using System.Drawing;
using System.IO;

using AODL.Document.Content;
using AODL.Document.TextDocuments;

namespace AODL.Document.Content.Draw
{
    public class Frame : IContent
    {
        // Largest picture size in centimetres: the text area of an A4 page with 2 cm margins.
        private const double MaxWidthCm = 17.0;
        private const double MaxHeightCm = 25.0;

        public Frame(TextDocument document, string styleName, string graphicName, string graphicFile)
        {
            StyleName = styleName;
            GraphicName = graphicName;
            Extension = Path.GetExtension(graphicFile).ToLowerInvariant();
            Data = File.ReadAllBytes(graphicFile);

            using (MemoryStream stream = new MemoryStream(Data))
            using (Image image = Image.FromStream(stream))
            {
                double dpiX = image.HorizontalResolution > 1 ? image.HorizontalResolution : 96.0;
                double dpiY = image.VerticalResolution > 1 ? image.VerticalResolution : 96.0;
                double width = image.Width / dpiX * 2.54;
                double height = image.Height / dpiY * 2.54;
                double factor = Math.Min(1.0, Math.Min(MaxWidthCm / width, MaxHeightCm / height));
                WidthCm = width * factor;
                HeightCm = height * factor;
            }
        }

        internal string StyleName { get; }

        internal string GraphicName { get; }

        internal string Extension { get; }

        internal byte[] Data { get; }

        internal double WidthCm { get; }

        internal double HeightCm { get; }
    }
}
