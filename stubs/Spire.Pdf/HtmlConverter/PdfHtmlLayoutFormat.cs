// Stand-in for the Spire.PDF library (not served here): the HTML layout options VelriNia's
// PdfManager sets. The stand-in keeps them but its plain-text HTML loading does not use them.

namespace Spire.Pdf.HtmlConverter
{
    public class PdfHtmlLayoutFormat
    {
        public bool IsWaiting { get; set; }

        public Clip FitToHtml { get; set; }

        public Clip FitToPage { get; set; }
    }

    /// <summary>
    /// Fitting mode of HTML layout; callers pass numeric values, which are kept as they are.
    /// </summary>
    public enum Clip
    {
        None = 0
    }
}
