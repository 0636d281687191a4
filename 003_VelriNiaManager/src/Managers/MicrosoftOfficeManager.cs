using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using VelriNia.Common.Types;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// Saves a clip as a Word document (.docx, an Office Open XML package written as a zip):
    /// text as one paragraph per line (HTML and RTF by their text), an image as one inline picture.
    /// </summary>
    public static class MicrosoftOfficeManager
    {
        private const string WordNamespace = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        public static void CreateWordDocxDocument(string filePath, EntryType entryType, object entryObject)
        {
            if (string.IsNullOrWhiteSpace(filePath))
            {
                throw new ArgumentNullException(nameof(filePath));
            }

            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            using (ZipArchive zip = ZipFile.Open(filePath, ZipArchiveMode.Create))
            {
                string body;
                bool hasImage = entryObject is Image;
                if (entryObject is Image image)
                {
                    using (Stream stream = zip.CreateEntry("word/media/image1.png").Open())
                    {
                        image.Save(stream, ImageFormat.Png);
                    }

                    // EMU: 9525 per pixel at 96 DPI.
                    long cx = image.Width * 9525L, cy = image.Height * 9525L;
                    body = "<w:p><w:r><w:drawing><wp:inline><wp:extent cx=\"" + cx + "\" cy=\"" + cy + "\"/><wp:docPr id=\"1\" name=\"image1\"/>" +
                           "<a:graphic xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\"><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\">" +
                           "<pic:pic xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:nvPicPr><pic:cNvPr id=\"1\" name=\"image1.png\"/><pic:cNvPicPr/></pic:nvPicPr>" +
                           "<pic:blipFill><a:blip r:embed=\"rIdImage1\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
                           "<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"" + cx + "\" cy=\"" + cy + "\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr></pic:pic>" +
                           "</a:graphicData></a:graphic></wp:inline></w:drawing></w:r></w:p>";
                }
                else
                {
                    string text = ToPlainText(entryType, entryObject as string ?? entryObject?.ToString() ?? string.Empty);
                    body = string.Concat(text.Replace("\r\n", "\n").Split('\n')
                        .Select(line => "<w:p><w:r><w:t xml:space=\"preserve\">" + SecurityElement.Escape(line) + "</w:t></w:r></w:p>"));
                }

                Write(zip, "[Content_Types].xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Default Extension=\"png\" ContentType=\"image/png\"/>" +
                    "<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                Write(zip, "_rels/.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                Write(zip, "word/_rels/document.xml.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    (hasImage ? "<Relationship Id=\"rIdImage1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/image\" Target=\"media/image1.png\"/>" : string.Empty) +
                    "</Relationships>");
                Write(zip, "word/document.xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><w:document xmlns:w=\"" + WordNamespace + "\" " +
                    "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" " +
                    "xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\"><w:body>" + body + "</w:body></w:document>");
            }
        }

        private static string ToPlainText(EntryType entryType, string text)
        {
            switch (entryType)
            {
                case EntryType.Html:
                    var document = new HtmlAgilityPack.HtmlDocument();
                    document.LoadHtml(text);
                    return System.Net.WebUtility.HtmlDecode(document.DocumentNode.InnerText);
                case EntryType.Rtf:
                    using (var richTextBox = new System.Windows.Forms.RichTextBox { Rtf = text })
                    {
                        return richTextBox.Text;
                    }
                default:
                    return text;
            }
        }

        private static void Write(ZipArchive zip, string entryName, string content)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(entryName).Open(), new UTF8Encoding(false)))
            {
                writer.Write(content);
            }
        }
    }
}
