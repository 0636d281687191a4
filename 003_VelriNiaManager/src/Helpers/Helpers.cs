using System;
using System.Linq;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace VelriNia.Helpers
{
    public static class Helpers
    {
        private static readonly string[] BlockElements = { "p", "div", "li", "tr", "h1", "h2", "h3", "h4", "h5", "h6", "pre", "blockquote", "table" };

        /// <summary>
        /// The text an HTML fragment shows: tags dropped, entities decoded, a line break for each
        /// &lt;br&gt; and each block element, spaces and empty lines collapsed. Plain text comes
        /// back as it is (trimmed).
        /// </summary>
        public static string Html2PlainText(string html)
        {
            if (string.IsNullOrWhiteSpace(html))
            {
                return html;
            }

            var document = new HtmlDocument();
            document.LoadHtml(html);

            foreach (HtmlNode node in document.DocumentNode.Descendants().Where(n => n.Name == "script" || n.Name == "style").ToList())
            {
                node.Remove();
            }

            foreach (HtmlNode node in document.DocumentNode.Descendants("br").ToList())
            {
                node.ParentNode.ReplaceChild(document.CreateTextNode("\n"), node);
            }

            foreach (HtmlNode node in document.DocumentNode.Descendants().Where(n => BlockElements.Contains(n.Name)).ToList())
            {
                node.PrependChild(document.CreateTextNode("\n"));
                node.AppendChild(document.CreateTextNode("\n"));
            }

            string text = HtmlEntity.DeEntitize(document.DocumentNode.InnerText);
            text = Regex.Replace(text, @"[ \t\r\f\v]+", " ");
            text = Regex.Replace(text, @" ?\n ?", "\n");
            text = Regex.Replace(text, @"\n{2,}", "\n");
            return text.Trim().Replace("\n", Environment.NewLine);
        }
    }
}
