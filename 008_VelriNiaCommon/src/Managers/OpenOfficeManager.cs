#region Imports

using System;

using VelriNia.Common.Types;

using AODL.Document.TextDocuments;
using AODL.Document.Content;
using AODL.Document.Content.Text;
using AODL.Document.Content.Draw;

#endregion

namespace VelriNia.Common.Managers
{
    /// <summary>
    /// Class providing managing functionality related to OpenOffice files.
    /// </summary>
    public static class OpenOfficeManager
    {
        /// <summary>
        /// Creates OpenOffice document with data from clipboard item.
        /// </summary>
        /// <param name="fileName">Name of new document.</param>
        /// <param name="entryType">Type of entry.</param>
        /// <param name="data">Data.</param>
        public static void CreateOpenOfficeDocument(string fileName, EntryType entryType, object data)
        {
            // Only plain text and images are supported here; any other entry type throws, and data
            // must already be a string or an Image matching entryType or the cast fails.
            switch (entryType)
            {
                case EntryType.Text:
                    CreateOpenOfficeTextDocument(fileName, (string)data);
                    break;
                case EntryType.Image:
                    CreateOpenOfficeImageDocument(fileName, (System.Drawing.Image)data);
                    break;
                default:
                    throw new ArgumentException(String.Format("{0} type is not supported.", entryType.ToString()));
            }
        }

        /// <summary>
        /// Creates OpenOffice text document.
        /// </summary>
        /// <param name="fileName">Name of document.</param>
        /// <param name="data">Data.</param>
        private static void CreateOpenOfficeTextDocument(string fileName, string data)
        {
            using (TextDocument textDocument = new TextDocument())
            {
                textDocument.New();

                // Add a standard paragraph for styling.
                Paragraph firstParagraph = ParagraphBuilder.CreateStandardTextParagraph(textDocument);

                // Splitting on Environment.NewLine only, so a lone "\n" stays inside one
                // paragraph. Empty lines are kept, giving one empty paragraph each.
                foreach (string singleLine in data.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
                {
                    SimpleText simpleText = new SimpleText(textDocument, singleLine);
                    Paragraph paragraph = new Paragraph(textDocument);
                    paragraph.TextContent.Add(simpleText);
                    textDocument.Content.Add(paragraph);
                }

                // The styling paragraph is appended after the text lines, so it ends up as the
                // last paragraph of the document.
                textDocument.Content.Add(firstParagraph);
                textDocument.SaveTo(fileName);
            }
        }

        /// <summary>
        /// Creates OpenOffice image document.
        /// </summary>
        /// <param name="fileName">Name of document.</param>
        /// <param name="image">Image.</param>
        private static void CreateOpenOfficeImageDocument(string fileName, System.Drawing.Image image)
        {
            using (TextDocument textDocument = new TextDocument())
            {
                textDocument.New();

                // Add a standard paragraph for styling.
                Paragraph firstParagraph = ParagraphBuilder.CreateStandardTextParagraph(textDocument);

                // The image is fitted into a fixed 640x900 box before embedding.
                int width = 640;
                int height = 900;
                string tempFilename = FileManager.CreateTemporaryFilePath(EntryType.Image);

                // The frame refers to the image by file path, so the resized PNG must be on disk
                // before the document is saved.
                FileManager.FixedSize(image, width, height, false).Save(tempFilename, System.Drawing.Imaging.ImageFormat.Png);

                Frame imageFrame = new Frame(textDocument, "frame1", "graphic1", tempFilename);

                firstParagraph.Content.Add(imageFrame);
                textDocument.Content.Add(firstParagraph);
                textDocument.SaveTo(fileName);

                // The temporary PNG is removed only after SaveTo has written the document;
                // deleting it earlier would leave the frame without its picture. If SaveTo throws,
                // this line is skipped and the file stays.
                FileManager.SafeDeleteFile(tempFilename, true);
            }
        }
    }
}
