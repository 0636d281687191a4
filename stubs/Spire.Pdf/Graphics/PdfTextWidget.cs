// Stand-in for the Spire.PDF library (not served here): fonts and wrapped text as VelriNia's
// PdfManager uses them; the text is laid out with PDFsharp's measuring and drawn by it.

using System.Drawing;

using PdfSharp.Drawing;
using PdfSharp.Pdf;

using Spire.Pdf.Internal;

namespace Spire.Pdf.Graphics
{
    public enum PdfFontFamily
    {
        TimesRoman
    }

    public class PdfFont
    {
        public PdfFont(PdfFontFamily fontFamily, float size)
        {
            FontFamily = fontFamily;
            Size = size;
        }

        internal PdfFontFamily FontFamily { get; }

        internal float Size { get; }

        internal XFont ToXFont()
        {
            FontSetup.EnsureResolver();
            // The family name goes to the font resolver, which picks a serif TrueType face.
            return new XFont("Times New Roman", Size, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
        }
    }

    /// <summary>
    /// Layout options of a text widget; the stand-in always wraps and runs over onto new pages.
    /// </summary>
    public class PdfTextLayout
    {
    }

    /// <summary>
    /// A block of text drawn wrapped into a rectangle, running over onto new pages.
    /// </summary>
    public class PdfTextWidget
    {
        private readonly string text;
        private readonly PdfFont font;

        public PdfTextWidget(string text, PdfFont font)
        {
            this.text = text;
            this.font = font;
        }

        public void Draw(PdfPageBase page, RectangleF layoutRectangle, PdfTextLayout format)
        {
            TextFlow.Draw(page, text, font, layoutRectangle);
        }
    }
}
