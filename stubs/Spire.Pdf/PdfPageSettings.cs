// Stand-in for the Spire.PDF library (not served here): page settings, sizes, orientation and
// file format as VelriNia's PdfManager uses them.

using System.Drawing;

using Spire.Pdf.Graphics;

namespace Spire.Pdf
{
    /// <summary>
    /// Page size and margins for pages made from HTML.
    /// </summary>
    public class PdfPageSettings
    {
        public PdfPageSettings(SizeF size, float leftMargin, float topMargin, float rightMargin, float bottomMargin)
        {
            PageSize = size;
            Margins = new PdfMargins(leftMargin, topMargin, rightMargin, bottomMargin);
            Orientation = PdfPageOrientation.Portrait;
        }

        public PdfPageOrientation Orientation { get; set; }

        internal SizeF PageSize { get; }

        internal PdfMargins Margins { get; }
    }

    /// <summary>
    /// Page sizes in points.
    /// </summary>
    public static class PdfPageSize
    {
        public static readonly SizeF A4 = new SizeF(595f, 842f);
    }

    public enum PdfPageOrientation
    {
        Portrait = 0,
        Landscape = 1
    }

    public enum FileFormat
    {
        PDF = 0
    }
}
