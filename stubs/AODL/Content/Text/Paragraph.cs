// Stand-in for the AODL library (not served here): paragraphs and plain text as VelriNia's
// OpenOfficeManager uses them; each paragraph becomes a text:p element.

using System.Collections.Generic;

using AODL.Document.Content;
using AODL.Document.TextDocuments;

namespace AODL.Document.Content.Text
{
    /// <summary>
    /// Text that can be put into a paragraph.
    /// </summary>
    public interface IText
    {
    }

    public class TextCollection
    {
        private readonly List<IText> items = new List<IText>();

        internal IReadOnlyList<IText> Items
        {
            get { return items; }
        }

        public void Add(IText text)
        {
            items.Add(text);
        }
    }

    /// <summary>
    /// A paragraph in the "Standard" style: its text, then its other content such as frames.
    /// </summary>
    public class Paragraph : IContent
    {
        public Paragraph(TextDocument document)
        {
            TextContent = new TextCollection();
            Content = new ContentCollection();
        }

        public TextCollection TextContent { get; }

        public ContentCollection Content { get; }
    }

    public class SimpleText : IText
    {
        public SimpleText(TextDocument document, string simpleText)
        {
            Text = simpleText ?? string.Empty;
        }

        internal string Text { get; }
    }

    public static class ParagraphBuilder
    {
        public static Paragraph CreateStandardTextParagraph(TextDocument document)
        {
            return new Paragraph(document);
        }
    }
}
