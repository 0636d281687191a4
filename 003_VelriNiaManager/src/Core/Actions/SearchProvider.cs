using System.Drawing;

namespace VelriNia.Manager
{
    /// <summary>
    /// A web page an action opens with the selected text: Url is a format string whose {0} receives
    /// the escaped text.
    /// </summary>
    public class SearchProvider
    {
        public SearchProvider(string name, string url, Bitmap icon)
        {
            Name = name;
            Url = url;
            Icon = icon;
        }

        public string Name { get; }

        public string Url { get; }

        public Bitmap Icon { get; }
    }
}
