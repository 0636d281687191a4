// Stand-in for the Spire.PDF library (not served here): the document class and its page and
// section collections, as VelriNia's PdfManager uses them. Pages are kept as lists of drawing
// operations and handed on to PDFsharp when the document is saved.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;

using Spire.Pdf.Graphics;
using Spire.Pdf.HtmlConverter;
using Spire.Pdf.Internal;

namespace Spire.Pdf
{
    /// <summary>
    /// A PDF document: pages made here, pages loaded from a file, or pages made from HTML.
    /// </summary>
    public class PdfDocument : IDisposable
    {
        private readonly List<PdfPageBase> pages = new List<PdfPageBase>();
        private PdfSharp.Pdf.PdfDocument source;

        public PdfDocument()
        {
            Pages = new PdfDocumentPageCollection(this);
            Sections = new PdfSectionCollection(this);
        }

        public PdfSectionCollection Sections { get; }

        public PdfDocumentPageCollection Pages { get; }

        internal List<PdfPageBase> PageList
        {
            get { return pages; }
        }

        /// <summary>
        /// Replaces the pages of this document with those of the PDF file.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            Clear();
            source = PdfReader.Open(fileName, PdfDocumentOpenMode.Import);
            foreach (PdfSharp.Pdf.PdfPage page in source.Pages)
            {
                pages.Add(new PdfPageBase(this, page));
            }
        }

        /// <summary>
        /// Replaces the pages of this document with the text of the HTML, drawn into one page
        /// image per page (there is no HTML renderer here, so markup and styles are dropped).
        /// </summary>
        public void LoadFromHTML(string htmlSourceCode, bool autoDetectPageBreak, PdfPageSettings setting, PdfHtmlLayoutFormat layoutFormat)
        {
            Clear();
            SizeF size = setting.PageSize;
            if (setting.Orientation == PdfPageOrientation.Landscape)
            {
                size = new SizeF(Math.Max(size.Width, size.Height), Math.Min(size.Width, size.Height));
            }
            else
            {
                size = new SizeF(Math.Min(size.Width, size.Height), Math.Max(size.Width, size.Height));
            }

            SizeF client = PdfPageBase.ClientSizeOf(size, setting.Margins);
            string text = HtmlText.ToText(htmlSourceCode);
            foreach (Bitmap bitmap in TextBitmaps.Render(text, client))
            {
                using (bitmap)
                {
                    PdfNewPage page = new PdfNewPage(this, size, setting.Margins);
                    page.Canvas.DrawImage(PdfImage.FromImage(bitmap), 0, 0, client.Width, client.Height);
                    pages.Add(page);
                }
            }
        }

        public void SaveToFile(string fileName)
        {
            SaveToFile(fileName, FileFormat.PDF);
        }

        public void SaveToFile(string fileName, FileFormat fileFormat)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                SaveToStream(stream, fileFormat);
            }
        }

        public void SaveToStream(Stream stream, FileFormat fileFormat)
        {
            if (fileFormat != FileFormat.PDF)
            {
                throw new NotSupportedException("Only PDF output is supported.");
            }

            FontSetup.EnsureResolver();
            List<IDisposable> resources = new List<IDisposable>();
            try
            {
                using (PdfSharp.Pdf.PdfDocument output = new PdfSharp.Pdf.PdfDocument())
                {
                    foreach (PdfPageBase page in pages)
                    {
                        PdfSharp.Pdf.PdfPage target;
                        if (page.Source != null)
                        {
                            target = output.AddPage(page.Source);
                        }
                        else
                        {
                            target = output.AddPage();
                            target.Width = XUnit.FromPoint(page.Size.Width);
                            target.Height = XUnit.FromPoint(page.Size.Height);
                        }

                        if (page.Operations.Count > 0)
                        {
                            using (XGraphics graphics = XGraphics.FromPdfPage(target, XGraphicsPdfPageOptions.Append))
                            {
                                // The operations draw relative to the printable area.
                                graphics.TranslateTransform(page.Margins.Left, page.Margins.Top);
                                foreach (Action<XGraphics, List<IDisposable>> operation in page.Operations)
                                {
                                    operation(graphics, resources);
                                }
                            }
                        }
                    }

                    output.Save(stream, false);
                }
            }
            finally
            {
                foreach (IDisposable resource in resources)
                {
                    resource.Dispose();
                }
            }
        }

        public void Close()
        {
            Clear();
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Adds a page like the given one right after it, for text that runs over.
        /// </summary>
        internal PdfNewPage AddPageAfter(PdfPageBase page)
        {
            PdfNewPage next = new PdfNewPage(this, page.Size, page.Margins);
            int index = pages.IndexOf(page);
            pages.Insert(index < 0 ? pages.Count : index + 1, next);
            return next;
        }

        private void Clear()
        {
            pages.Clear();
            if (source != null)
            {
                source.Dispose();
                source = null;
            }
        }
    }

    /// <summary>
    /// All pages of a document, in order.
    /// </summary>
    public class PdfDocumentPageCollection : IEnumerable<PdfPageBase>
    {
        private readonly PdfDocument document;

        internal PdfDocumentPageCollection(PdfDocument document)
        {
            this.document = document;
        }

        public int Count
        {
            get { return document.PageList.Count; }
        }

        public PdfPageBase Add(SizeF size, PdfMargins margins)
        {
            PdfNewPage page = new PdfNewPage(document, size, margins);
            document.PageList.Add(page);
            return page;
        }

        public IEnumerator<PdfPageBase> GetEnumerator()
        {
            return document.PageList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The sections of a document; here a section only adds A4 pages to the document.
    /// </summary>
    public class PdfSectionCollection
    {
        private readonly PdfDocument document;

        internal PdfSectionCollection(PdfDocument document)
        {
            this.document = document;
        }

        public PdfSection Add()
        {
            return new PdfSection(document);
        }
    }

    public class PdfSection
    {
        internal PdfSection(PdfDocument document)
        {
            Pages = new PdfSectionPageCollection(document);
        }

        public PdfSectionPageCollection Pages { get; }
    }

    public class PdfSectionPageCollection
    {
        // Margins of a new section page when none are given.
        private const float DefaultMargin = 40f;

        private readonly PdfDocument document;

        internal PdfSectionPageCollection(PdfDocument document)
        {
            this.document = document;
        }

        public PdfNewPage Add()
        {
            PdfNewPage page = new PdfNewPage(document, PdfPageSize.A4, new PdfMargins(DefaultMargin));
            document.PageList.Add(page);
            return page;
        }
    }
}
