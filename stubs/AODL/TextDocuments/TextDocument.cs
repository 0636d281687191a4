// Stand-in for the AODL library (not served here): an OpenDocument text document as VelriNia's
// OpenOfficeManager uses it; SaveTo writes a real .odt file (a zip of XML parts).

using System;
using System.IO;

using AODL.Document.Content;
using AODL.Internal;

namespace AODL.Document.TextDocuments
{
    public class TextDocument : IDisposable
    {
        public TextDocument()
        {
            Content = new ContentCollection();
        }

        /// <summary>
        /// The body of the document: paragraphs, in order.
        /// </summary>
        public ContentCollection Content { get; private set; }

        /// <summary>
        /// Starts an empty document.
        /// </summary>
        public void New()
        {
            Content = new ContentCollection();
        }

        /// <summary>
        /// Writes the document as an OpenDocument text file, replacing any file there.
        /// </summary>
        public void SaveTo(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                OdtWriter.Write(this, stream);
            }
        }

        public void Dispose()
        {
        }
    }
}
