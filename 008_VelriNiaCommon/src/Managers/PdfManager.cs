/*
 * Turns clipboard entries into PDF output with the Spire.Pdf library, and pulls images back out of
 * existing PDF files. CreatePdfDocument picks a private builder by entry type. Text is laid out
 * with a Times Roman widget, RTF is loaded onto one A4 page, and a single image is scaled to fit
 * one A4 page. HTML is first rendered by Spire's HTML loader; then the first image of each
 * rendered page is redrawn, one per page, into a new document. The two public HTML methods return
 * the PDF as a byte array instead of writing a file. Each method creates, closes and disposes its
 * own PdfDocument instances, so no state is shared between calls.
 */
#region Imports

using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;

using VelriNia.Common.Log;
using VelriNia.Common.Types;
using VelriNia.Common.Exceptions;

using Spire.Pdf;
using Spire.Pdf.Graphics;
using Spire.Pdf.HtmlConverter;
using FileFormat = Spire.Pdf.FileFormat;
using Clip = Spire.Pdf.HtmlConverter.Clip;

#endregion

namespace VelriNia.Common.Managers
{
    /// <summary>
    /// Class providing managing functionality related to PDF files.
    /// </summary>
    public static class PdfManager
    {
        #region Constants

        private const string DocumentFontFamilyNameTimesNewRoman = "Times New Roman";
        /// <summary>
        /// Point size of the Times Roman font used by CreatePdfDocumentFromText.
        /// </summary>
        private const float DocumentFontSize = 11;

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates PDF document with data from clipboard item.
        /// </summary>
        /// <param name="fileName">Name of new document.</param>
        /// <param name="entryType">Entry type.</param>
        /// <param name="data">Clip data.</param>
        public static void CreatePdfDocument(string fileName, EntryType entryType, object data)
        {
            // Every failure raised inside the switch, including the unsupported-type
            // ArgumentException, is rethrown from the catch below rather than escaping as is.
            try
            {
                // Text, UnicodeText and CommaSeparatedValue share the plain-text builder, and Html
                // and Gdoc share the HTML builder. Every other entry type fails. The data object
                // is cast inside each builder, so a value that does not match the entry type fails
                // there.
                switch (entryType)
                {
                    case EntryType.Text:
                    case EntryType.UnicodeText:
                    case EntryType.CommaSeparatedValue:
                        CreatePdfDocumentFromText(fileName, entryType, data);
                        break;
                    case EntryType.Rtf:
                        CreatePdfDocumentFromRtf(fileName, entryType, data);
                        break;
                    case EntryType.Html:
                    case EntryType.Gdoc:
                        CreatePdfDocumentFromHtml(fileName, entryType, data);
                        break;
                    case EntryType.Image:
                        CreatePdfDocumentFromImage(fileName, entryType, data);
                        break;
                    default:
                        // Caught below and rethrown as a plain Exception carrying only the literal
                        // message "entryType".
                        throw new ArgumentException("entryType");
                }
            }
            catch (Exception ex)
            {
                // A message containing Spire's free-version page-limit text is turned into
                // PdfConverterInvalidOperationException, so callers can tell the page limit apart
                // from other failures. Only the message is passed on, not the original exception.
                if (!String.IsNullOrEmpty(ex.Message) && ex.Message.Contains("Spire.PDF Free version is limited to 10 pages of PDF"))
                {
                    throw new PdfConverterInvalidOperationException(ex.Message);
                }
                else
                {
                    // Every other exception is wrapped in a plain Exception with the same message,
                    // keeping the original as the inner exception.
                    throw new Exception(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Extracts images from the specified PDF file.
        /// </summary>
        /// <param name="fileName">PDF file name.</param>
        /// <returns>List of image data extracted from PDF file.</returns>
        public static List<Image> ExtractImagesFromPdfFile(string fileName)
        {
            // When the file does not exist, this empty list is returned instead of null or an
            // exception.
            List<Image> images = new List<Image>();
            if (FileManager.FileExists(fileName))
            {
                using (PdfDocument pdfDoc = new PdfDocument())
                {
                    pdfDoc.LoadFromFile(fileName);
                    // Replaces the empty list with every image from every page of the loaded
                    // document.
                    images = ExtractImagesFromPdfDocument(pdfDoc);
                    pdfDoc.Close();
                }
            }
            return images;
        }

        /// <summary>
        /// Tries to create image type PDF document from fragment of HTML code.
        /// </summary>
        /// <param name="htmlMarkup">Clip data.</param>
        /// <param name="orientation">The orientation of a PDF document.</param>
        /// <returns>Byte array that represents generated image document.</returns>
        public static byte[] CreateImagePdfDocumentFromHtml(string htmlMarkup, PdfPageOrientation orientation = PdfPageOrientation.Portrait)
        {
            // Stays null when the HTML renders to no pages or yields no images; callers must
            // handle a null result.
            byte[] data = null;

            using (PdfDocument pdfDocument = new PdfDocument())
            {
                // A4 page settings with the same margin values the other HTML methods use for
                // rendering.
                PdfPageSettings setting = new PdfPageSettings(PdfPageSize.A4, 25, 40, 25, 40);

                // http://www.e-iceblue.com/Tutorials/Spire.PDF/Spire.PDF-Program-Guide/HTML-Conversion/Load-HTML-Code-from-URL-into-PDF-Document-with-Specified-Layout-Format.html
                pdfDocument.LoadFromHTML(htmlMarkup, true, setting, new PdfHtmlLayoutFormat() { IsWaiting = false });

                // The rendered document is only an intermediate step: its pages are turned back
                // into images and redrawn into a second document.
                if (pdfDocument.Pages.Count > 0)
                {
                    // Extract images from generated preview documents.
                    List<Image> images = pdfDocument.Pages.Cast<PdfPageBase>().Select((page) =>
                    {
                        // Only the first image of each rendered page is taken, so the list holds
                        // one entry per page, in page order.
                        return page.ImagesInfo[0].Image;
                    }).ToList();

                    // Draw new image documents based on extracted image files.
                    if (images.Count > 0)
                    {
                        using (PdfDocument imagePdfDocument = new PdfDocument())
                        {
                            foreach (Image image in images)
                            {
                                // Each image gets its own A4 page with margins of 50, 40, 40 and
                                // 40, which differ from the margins used for rendering.
                                PdfPageBase pageBase = imagePdfDocument.Pages.Add(PdfPageSize.A4, new PdfMargins(50f, 40f, 40f, 40f));
                                PdfImage pdfImage = PdfImage.FromImage(image);

                                // An image as wide or tall as the client area is shrunk, keeping
                                // its aspect ratio, by the smaller of the two fit factors. For
                                // example, with a 500 by 700 client area and a 1000 by 700 image,
                                // factorX is 0.5 and factorY is 1.0, so it is drawn at 500 by 350.
                                // An image exactly the client size gets factor 1 and keeps its
                                // size.
                                if (pdfImage.Width >= pageBase.Canvas.ClientSize.Width || pdfImage.Height >= pageBase.Canvas.ClientSize.Height)
                                {
                                    double factorX = (double)pageBase.Canvas.ClientSize.Width / pdfImage.Width;
                                    double factorY = (double)pageBase.Canvas.ClientSize.Height / pdfImage.Height;
                                    double factor = Math.Min(factorX, factorY);

                                    // The int casts truncate, so the drawn size can be up to one
                                    // unit smaller than the exact scaled value.
                                    int newWidth = (int)(pdfImage.Width * factor);
                                    int newHeight = (int)(pdfImage.Height * factor);

                                    pageBase.Canvas.DrawImage(pdfImage, 0, 0, newWidth, newHeight);
                                }
                                else
                                {
                                    // Smaller images are drawn at their own size at the top-left
                                    // corner of the client area.
                                    pageBase.Canvas.DrawImage(pdfImage, 0, 0, pdfImage.Width, pdfImage.Height);
                                }
                            }

                            using (MemoryStream ms = new MemoryStream())
                            {
                                // The rebuilt image document is serialized to memory and returned
                                // as bytes; no file is written.
                                imagePdfDocument.SaveToStream(ms, FileFormat.PDF);
                                data = ms.ToArray();
                            }

                            imagePdfDocument.Close();
                        }
                    }
                }

                pdfDocument.Close();
            }

            return data;
        }

        /// <summary>
        /// Tries to create PDF document from fragment of HTML code.
        /// </summary>
        /// <param name="htmlMarkup">Clip data.</param>
        /// <param name="orientation">The orientation of a PDF document.</param>
        /// <returns>Byte array that represents generated document.</returns>
        public static byte[] CreatePdfDocumentFromHtml(string htmlMarkup, PdfPageOrientation orientation = PdfPageOrientation.Portrait)
        {
            // Stays null when the HTML renders to no pages.
            byte[] data = null;

            using (PdfDocument pdfDocument = new PdfDocument())
            {
                PdfPageSettings setting = new PdfPageSettings(PdfPageSize.A4, 25, 40, 25, 40);

                // Change default orientation for new PDFs.
                setting.Orientation = orientation;

                // Unlike the image variant, this layout also sets FitToHtml and FitToPage and
                // applies the requested orientation, and the rendered document is returned
                // directly instead of being rebuilt from images.
                PdfHtmlLayoutFormat htmlLayoutFormat = new PdfHtmlLayoutFormat() { IsWaiting = false };

                htmlLayoutFormat.FitToHtml = (Clip)1;

                htmlLayoutFormat.FitToPage = (Clip)4;

                // http://www.e-iceblue.com/Tutorials/Spire.PDF/Spire.PDF-Program-Guide/HTML-Conversion/Load-HTML-Code-from-URL-into-PDF-Document-with-Specified-Layout-Format.html
                pdfDocument.LoadFromHTML(htmlMarkup, true, setting, htmlLayoutFormat);

                // A render with zero pages leaves data null instead of returning an empty PDF.
                if (pdfDocument.Pages.Count > 0)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        pdfDocument.SaveToStream(ms, FileFormat.PDF);
                        data = ms.ToArray();
                    }
                }

                pdfDocument.Close();
            }

            return data;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates PDF document from text.
        /// </summary>
        /// <param name="fileName">Temporary file name.</param>
        /// <param name="entryType">Entry type.</param>
        /// <param name="data">Clip data.</param>
        private static void CreatePdfDocumentFromText(string fileName, EntryType entryType, object data)
        {
            using (PdfDocument pdfDocument = new PdfDocument())
            {
                // The whole text goes into one section with one new page. The widget is drawn from
                // the origin across the full client area using a default text layout.
                PdfSection pdfSection = pdfDocument.Sections.Add();
                PdfNewPage pdfPage = pdfSection.Pages.Add();

                PdfFont pdfFont = new PdfFont(PdfFontFamily.TimesRoman, DocumentFontSize);
                // data must be a string; any other object makes the cast throw.
                PdfTextWidget pdfTextWidget = new PdfTextWidget((string)data, pdfFont);
                pdfTextWidget.Draw(pdfPage, new RectangleF(new PointF(0, 0), pdfPage.Canvas.ClientSize), new PdfTextLayout());

                pdfDocument.SaveToFile(fileName);
                pdfDocument.Close();
            }
        }

        /// <summary>
        /// Creates PDF document from RTF text.
        /// </summary>
        /// <param name="fileName">Temporary file name.</param>
        /// <param name="entryType">Entry type.</param>
        /// <param name="data">Clip data.</param>
        private static void CreatePdfDocumentFromRtf(string fileName, EntryType entryType, object data)
        {
            using (PdfDocument pdfDocument = new PdfDocument())
            {
                // One A4 page whose margins are given as 25 and 40.
                PdfPageBase pageBase = pdfDocument.Pages.Add(PdfPageSize.A4, new PdfMargins(25f, 40f));
                // The RTF string is laid out to the page's client width, so the margins above
                // decide the line width.
                pageBase.LoadFromRTF((string)data, pageBase.Canvas.ClientSize.Width, true);

                pdfDocument.SaveToFile(fileName, FileFormat.PDF);
                pdfDocument.Close();
            }
        }

        /// <summary>
        /// Creates PDF document from HTML code.
        /// </summary>
        /// <param name="fileName">Temporary file name.</param>
        /// <param name="entryType">Entry type.</param>
        /// <param name="data">Clip data.</param>
        private static void CreatePdfDocumentFromHtml(string fileName, EntryType entryType, object data)
        {
            using (PdfDocument pdfDocument = new PdfDocument())
            {
                // The same page settings as the public HTML methods; the rendered pages are only
                // used as a source of images.
                PdfPageSettings setting = new PdfPageSettings(PdfPageSize.A4, 25, 40, 25, 40);

                /// https://www.e-iceblue.com/Tutorials/Spire.PDF/Spire.PDF-Program-Guide/HTML-Conversion/Load-HTML-Code-from-URL-into-PDF-Document-with-Specified-Layout-Format.html
                pdfDocument.LoadFromHTML((string)data, true, setting, new PdfHtmlLayoutFormat() { IsWaiting = false });

                // When rendering gives no pages, no output file is written at all.
                if (pdfDocument.Pages.Count > 0)
                {
                    // Extract images from generated preview documents.
                    List<Image> images = pdfDocument.Pages.Cast<PdfPageBase>().Select((page) =>
                    {
                        // Takes the first image of each rendered page, giving one image per page.
                        return page.ImagesInfo[0].Image;
                    }).ToList();

                    // Writes the final file. It holds only the page images, not the original HTML
                    // content.
                    CreatePdfDocumentFromImages(fileName, images);
                }

                pdfDocument.Close();
            }
        }

        /// <summary>
        /// Creates PDF document from image data.
        /// </summary>
        /// <param name="fileName">Temporary file name.</param>
        /// <param name="entryType">Entry type.</param>
        /// <param name="data">Clip data.</param>
        private static void CreatePdfDocumentFromImage(string fileName, EntryType entryType, object data)
        {
            using (PdfDocument pdfDocument = new PdfDocument())
            {
                // Margins here differ from the 50, 40, 40, 40 used for the page images built from
                // HTML.
                PdfPageBase pageBase = pdfDocument.Pages.Add(PdfPageSize.A4, new PdfMargins(25, 40));
                PdfImage pdfImage = PdfImage.FromImage((Image)data);

                // Same fit-to-client-area scaling as in CreatePdfDocumentFromImages: for example,
                // a 1000 by 1400 image on a 500 by 700 client area gets factor 0.5 and is drawn at
                // 500 by 700.
                if (pdfImage.Width >= pageBase.Canvas.ClientSize.Width || pdfImage.Height >= pageBase.Canvas.ClientSize.Height)
                {
                    double factorX = (double)pageBase.Canvas.ClientSize.Width / pdfImage.Width;
                    double factorY = (double)pageBase.Canvas.ClientSize.Height / pdfImage.Height;
                    double factor = Math.Min(factorX, factorY);

                    int newWidth = (int)(pdfImage.Width * factor);
                    int newHeight = (int)(pdfImage.Height * factor);

                    pageBase.Canvas.DrawImage(pdfImage, 0, 0, newWidth, newHeight);
                }
                else
                {
                    pageBase.Canvas.DrawImage(pdfImage, 0, 0, pdfImage.Width, pdfImage.Height);
                }

                pdfDocument.SaveToFile(fileName);
                pdfDocument.Close();
            }
        }

        /// <summary>
        /// Creates PDF document from images.
        /// </summary>
        /// <param name="fileName">Temporary file name.</param>
        /// <param name="images">Images.</param>
        private static void CreatePdfDocumentFromImages(string fileName, List<Image> images)
        {
            // An empty list writes no file, and the caller gets no error.
            if (images.Count > 0)
            {
                using (PdfDocument imagePdfDocument = new PdfDocument())
                {
                    // Each image goes on its own page, in list order, so the output keeps the page
                    // order of the rendered source.
                    foreach (Image image in images)
                    {
                        PdfPageBase pageBase = imagePdfDocument.Pages.Add(PdfPageSize.A4, new PdfMargins(50f, 40f, 40f, 40f));
                        PdfImage pdfImage = PdfImage.FromImage(image);

                        // Images as large as the client area in either direction are shrunk by the
                        // smaller of the width and height ratios; smaller ones keep their size.
                        if (pdfImage.Width >= pageBase.Canvas.ClientSize.Width || pdfImage.Height >= pageBase.Canvas.ClientSize.Height)
                        {
                            double factorX = (double)pageBase.Canvas.ClientSize.Width / pdfImage.Width;
                            double factorY = (double)pageBase.Canvas.ClientSize.Height / pdfImage.Height;
                            double factor = Math.Min(factorX, factorY);

                            int newWidth = (int)(pdfImage.Width * factor);
                            int newHeight = (int)(pdfImage.Height * factor);

                            pageBase.Canvas.DrawImage(pdfImage, 0, 0, newWidth, newHeight);
                        }
                        else
                        {
                            pageBase.Canvas.DrawImage(pdfImage, 0, 0, pdfImage.Width, pdfImage.Height);
                        }
                    }

                    imagePdfDocument.SaveToFile(fileName);
                    imagePdfDocument.Close();
                }
            }
        }

        /// <summary>
        /// Extracts images from the specified PDF document.
        /// </summary>
        /// <param name="pdfDocument">PDF document.</param>
        /// <returns>List of image data extracted from PDF document.</returns>
        private static List<Image> ExtractImagesFromPdfDocument(PdfDocument pdfDocument)
        {
            // Collects every image Spire reports on each page, page by page, keeping the page and
            // in-page order.
            List<Image> images = new List<Image>();
            foreach (PdfPageBase page in pdfDocument.Pages)
            {
                foreach (Image img in page.ExtractImages())
                {
                    images.Add(img);
                }
            }
            return images;
        }

        #endregion
    }
}
