// Stand-in for the AODL library (not served here): writes a text document as an OpenDocument
// text package: "mimetype" stored first, META-INF/manifest.xml, content.xml, styles.xml and the
// pictures under Pictures/.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

using AODL.Document.Content;
using AODL.Document.Content.Draw;
using AODL.Document.Content.Text;
using AODL.Document.TextDocuments;

namespace AODL.Internal
{
    internal static class OdtWriter
    {
        private const string MimeType = "application/vnd.oasis.opendocument.text";
        private const string OfficeNs = "urn:oasis:names:tc:opendocument:xmlns:office:1.0";
        private const string StyleNs = "urn:oasis:names:tc:opendocument:xmlns:style:1.0";
        private const string TextNs = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";
        private const string DrawNs = "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0";
        private const string FoNs = "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0";
        private const string SvgNs = "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0";
        private const string XlinkNs = "http://www.w3.org/1999/xlink";
        private const string ManifestNs = "urn:oasis:names:tc:opendocument:xmlns:manifest:1.0";
        private const string StandardStyle = "Standard";

        public static void Write(TextDocument document, Stream stream)
        {
            // Pictures get their package paths in document order.
            Dictionary<Frame, string> pictures = new Dictionary<Frame, string>();
            List<Frame> frames = new List<Frame>();
            CollectFrames(document.Content, frames);
            foreach (Frame frame in frames)
            {
                if (!pictures.ContainsKey(frame))
                {
                    pictures[frame] = "Pictures/image" + (pictures.Count + 1).ToString(CultureInfo.InvariantCulture) + frame.Extension;
                }
            }

            using (ZipWriter zip = new ZipWriter(stream))
            {
                zip.Add("mimetype", Encoding.ASCII.GetBytes(MimeType), false);
                zip.Add("content.xml", Xml(writer => WriteContent(writer, document, frames, pictures)), true);
                zip.Add("styles.xml", Xml(WriteStyles), true);
                foreach (KeyValuePair<Frame, string> picture in pictures)
                {
                    zip.Add(picture.Value, picture.Key.Data, false);
                }
                zip.Add("META-INF/manifest.xml", Xml(writer => WriteManifest(writer, pictures)), true);
            }
        }

        private static void CollectFrames(ContentCollection content, List<Frame> frames)
        {
            foreach (IContent item in content.Items)
            {
                if (item is Frame frame)
                {
                    frames.Add(frame);
                }
                else if (item is Paragraph paragraph)
                {
                    CollectFrames(paragraph.Content, frames);
                }
            }
        }

        private static byte[] Xml(Action<XmlWriter> write)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                XmlWriterSettings settings = new XmlWriterSettings
                {
                    Encoding = new UTF8Encoding(false),
                    CheckCharacters = true
                };
                using (XmlWriter writer = XmlWriter.Create(buffer, settings))
                {
                    writer.WriteStartDocument();
                    write(writer);
                    writer.WriteEndDocument();
                }
                return buffer.ToArray();
            }
        }

        private static void WriteRootNamespaces(XmlWriter writer)
        {
            writer.WriteAttributeString("xmlns", "office", null, OfficeNs);
            writer.WriteAttributeString("xmlns", "style", null, StyleNs);
            writer.WriteAttributeString("xmlns", "text", null, TextNs);
            writer.WriteAttributeString("xmlns", "draw", null, DrawNs);
            writer.WriteAttributeString("xmlns", "fo", null, FoNs);
            writer.WriteAttributeString("xmlns", "svg", null, SvgNs);
            writer.WriteAttributeString("xmlns", "xlink", null, XlinkNs);
            writer.WriteAttributeString("version", OfficeNs, "1.2");
        }

        private static void WriteContent(XmlWriter writer, TextDocument document, List<Frame> frames, Dictionary<Frame, string> pictures)
        {
            writer.WriteStartElement("office", "document-content", OfficeNs);
            WriteRootNamespaces(writer);

            writer.WriteStartElement("automatic-styles", OfficeNs);
            HashSet<string> frameStyles = new HashSet<string>(StringComparer.Ordinal);
            foreach (Frame frame in frames)
            {
                if (frameStyles.Add(frame.StyleName))
                {
                    writer.WriteStartElement("style", "style", StyleNs);
                    writer.WriteAttributeString("name", StyleNs, frame.StyleName);
                    writer.WriteAttributeString("family", StyleNs, "graphic");
                    writer.WriteStartElement("graphic-properties", StyleNs);
                    writer.WriteAttributeString("wrap", StyleNs, "none");
                    writer.WriteAttributeString("vertical-pos", StyleNs, "top");
                    writer.WriteAttributeString("vertical-rel", StyleNs, "paragraph");
                    writer.WriteAttributeString("horizontal-pos", StyleNs, "center");
                    writer.WriteAttributeString("horizontal-rel", StyleNs, "paragraph");
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();

            writer.WriteStartElement("body", OfficeNs);
            writer.WriteStartElement("text", OfficeNs);
            foreach (IContent item in document.Content.Items)
            {
                if (item is Paragraph paragraph)
                {
                    WriteParagraph(writer, paragraph, pictures);
                }
                else if (item is Frame frame)
                {
                    // A frame at body level is put into a paragraph of its own.
                    writer.WriteStartElement("text", "p", TextNs);
                    writer.WriteAttributeString("style-name", TextNs, StandardStyle);
                    WriteFrame(writer, frame, pictures);
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        private static void WriteParagraph(XmlWriter writer, Paragraph paragraph, Dictionary<Frame, string> pictures)
        {
            writer.WriteStartElement("text", "p", TextNs);
            writer.WriteAttributeString("style-name", TextNs, StandardStyle);
            foreach (IText text in paragraph.TextContent.Items)
            {
                if (text is SimpleText simple)
                {
                    WriteText(writer, simple.Text);
                }
            }
            foreach (IContent item in paragraph.Content.Items)
            {
                if (item is Frame frame)
                {
                    WriteFrame(writer, frame, pictures);
                }
                else if (item is Paragraph inner)
                {
                    // Paragraphs do not nest in OpenDocument; the inner text is written in line.
                    foreach (IText text in inner.TextContent.Items)
                    {
                        if (text is SimpleText simple)
                        {
                            WriteText(writer, simple.Text);
                        }
                    }
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes text keeping its spaces, tabs and line breaks, which OpenDocument marks up.
        /// </summary>
        private static void WriteText(XmlWriter writer, string text)
        {
            StringBuilder run = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == ' ')
                {
                    int count = 1;
                    while (i + count < text.Length && text[i + count] == ' ')
                    {
                        count++;
                    }
                    // A single space between words stays as it is; spaces that OpenDocument would
                    // drop (at the start or end, or beyond the first) are marked up.
                    bool literal = run.Length > 0 && i + count < text.Length;
                    if (literal)
                    {
                        run.Append(' ');
                    }
                    int marked = literal ? count - 1 : count;
                    if (marked > 0)
                    {
                        Flush(writer, run);
                        writer.WriteStartElement("text", "s", TextNs);
                        if (marked > 1)
                        {
                            writer.WriteAttributeString("c", TextNs, marked.ToString(CultureInfo.InvariantCulture));
                        }
                        writer.WriteEndElement();
                    }
                    i += count;
                    continue;
                }
                if (c == '\t')
                {
                    Flush(writer, run);
                    writer.WriteElementString("text", "tab", TextNs, string.Empty);
                }
                else if (c == '\n')
                {
                    Flush(writer, run);
                    writer.WriteElementString("text", "line-break", TextNs, string.Empty);
                }
                else if (IsXmlChar(c) || (char.IsSurrogate(c) && i + 1 < text.Length && char.IsSurrogatePair(c, text[i + 1])))
                {
                    run.Append(c);
                    if (char.IsHighSurrogate(c))
                    {
                        run.Append(text[i + 1]);
                        i++;
                    }
                }
                i++;
            }
            Flush(writer, run);
        }

        private static bool IsXmlChar(char c)
        {
            return (c >= 0x20 && c <= 0xD7FF) || (c >= 0xE000 && c <= 0xFFFD);
        }

        private static void Flush(XmlWriter writer, StringBuilder run)
        {
            if (run.Length > 0)
            {
                writer.WriteString(run.ToString());
                run.Clear();
            }
        }

        private static void WriteFrame(XmlWriter writer, Frame frame, Dictionary<Frame, string> pictures)
        {
            writer.WriteStartElement("draw", "frame", DrawNs);
            writer.WriteAttributeString("style-name", DrawNs, frame.StyleName);
            writer.WriteAttributeString("name", DrawNs, frame.GraphicName);
            writer.WriteAttributeString("anchor-type", TextNs, "paragraph");
            writer.WriteAttributeString("width", SvgNs, Centimetres(frame.WidthCm));
            writer.WriteAttributeString("height", SvgNs, Centimetres(frame.HeightCm));
            writer.WriteAttributeString("z-index", DrawNs, "0");
            writer.WriteStartElement("draw", "image", DrawNs);
            writer.WriteAttributeString("href", XlinkNs, pictures[frame]);
            writer.WriteAttributeString("type", XlinkNs, "simple");
            writer.WriteAttributeString("show", XlinkNs, "embed");
            writer.WriteAttributeString("actuate", XlinkNs, "onLoad");
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        private static string Centimetres(double value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture) + "cm";
        }

        private static void WriteStyles(XmlWriter writer)
        {
            writer.WriteStartElement("office", "document-styles", OfficeNs);
            WriteRootNamespaces(writer);

            writer.WriteStartElement("styles", OfficeNs);
            writer.WriteStartElement("default-style", StyleNs);
            writer.WriteAttributeString("family", StyleNs, "paragraph");
            writer.WriteStartElement("text-properties", StyleNs);
            writer.WriteAttributeString("font-size", FoNs, "12pt");
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("style", StyleNs);
            writer.WriteAttributeString("name", StyleNs, StandardStyle);
            writer.WriteAttributeString("family", StyleNs, "paragraph");
            writer.WriteAttributeString("class", StyleNs, "text");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("automatic-styles", OfficeNs);
            writer.WriteStartElement("page-layout", StyleNs);
            writer.WriteAttributeString("name", StyleNs, "pm1");
            writer.WriteStartElement("page-layout-properties", StyleNs);
            writer.WriteAttributeString("page-width", FoNs, "21cm");
            writer.WriteAttributeString("page-height", FoNs, "29.7cm");
            writer.WriteAttributeString("print-orientation", StyleNs, "portrait");
            writer.WriteAttributeString("margin-top", FoNs, "2cm");
            writer.WriteAttributeString("margin-bottom", FoNs, "2cm");
            writer.WriteAttributeString("margin-left", FoNs, "2cm");
            writer.WriteAttributeString("margin-right", FoNs, "2cm");
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("master-styles", OfficeNs);
            writer.WriteStartElement("master-page", StyleNs);
            writer.WriteAttributeString("name", StyleNs, StandardStyle);
            writer.WriteAttributeString("page-layout-name", StyleNs, "pm1");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        private static void WriteManifest(XmlWriter writer, Dictionary<Frame, string> pictures)
        {
            writer.WriteStartElement("manifest", "manifest", ManifestNs);
            writer.WriteAttributeString("version", ManifestNs, "1.2");
            WriteManifestEntry(writer, "/", MimeType, true);
            WriteManifestEntry(writer, "content.xml", "text/xml", false);
            WriteManifestEntry(writer, "styles.xml", "text/xml", false);
            foreach (KeyValuePair<Frame, string> picture in pictures)
            {
                WriteManifestEntry(writer, picture.Value, PictureMediaType(picture.Key.Extension), false);
            }
            writer.WriteEndElement();
        }

        private static void WriteManifestEntry(XmlWriter writer, string path, string mediaType, bool root)
        {
            writer.WriteStartElement("manifest", "file-entry", ManifestNs);
            writer.WriteAttributeString("full-path", ManifestNs, path);
            if (root)
            {
                writer.WriteAttributeString("version", ManifestNs, "1.2");
            }
            writer.WriteAttributeString("media-type", ManifestNs, mediaType);
            writer.WriteEndElement();
        }

        private static string PictureMediaType(string extension)
        {
            switch (extension)
            {
                case ".png":
                    return "image/png";
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".gif":
                    return "image/gif";
                case ".bmp":
                    return "image/bmp";
                default:
                    return "application/octet-stream";
            }
        }
    }
}
