// Stand-in for the AODL library (not served here): content items of a document or paragraph.

using System.Collections.Generic;

namespace AODL.Document.Content
{
    /// <summary>
    /// Something that can be put into a document or a paragraph: a paragraph or a frame.
    /// </summary>
    public interface IContent
    {
    }

    public class ContentCollection
    {
        private readonly List<IContent> items = new List<IContent>();

        internal IReadOnlyList<IContent> Items
        {
            get { return items; }
        }

        public void Add(IContent content)
        {
            items.Add(content);
        }
    }
}
