// Stand-in for the Spire.PDF library (not served here): turns HTML into plain text with
// HtmlAgilityPack, in place of the library's HTML rendering.

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using HtmlAgilityPack;

namespace Spire.Pdf.Internal
{
    internal static class HtmlText
    {
        private static readonly HashSet<string> Skipped = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "head", "script", "style", "noscript", "template", "title", "meta", "link", "object", "svg"
        };

        private static readonly HashSet<string> Blocks = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "address", "article", "aside", "blockquote", "caption", "dd", "div", "dl", "dt", "fieldset",
            "figcaption", "figure", "footer", "form", "h1", "h2", "h3", "h4", "h5", "h6", "header", "hr",
            "li", "main", "nav", "ol", "p", "pre", "section", "table", "tbody", "thead", "tfoot", "tr", "ul"
        };

        private static readonly Regex Spaces = new Regex(@"\s+");

        private static readonly Regex BlankLines = new Regex(@"\n{3,}");

        public static string ToText(string html)
        {
            html = html ?? string.Empty;

            // Clipboard HTML starts with a "Version:... StartHTML:..." header before the markup.
            if (html.StartsWith("Version:", StringComparison.Ordinal))
            {
                int start = html.IndexOf('<');
                html = start >= 0 ? html.Substring(start) : string.Empty;
            }

            HtmlDocument document = new HtmlDocument();
            document.LoadHtml(html);
            StringBuilder builder = new StringBuilder();
            Append(document.DocumentNode, builder, false);

            string[] lines = builder.ToString().Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = lines[i].TrimEnd();
            }
            return BlankLines.Replace(string.Join("\n", lines), "\n\n").Trim('\n');
        }

        private static void Append(HtmlNode node, StringBuilder builder, bool preformatted)
        {
            if (node.NodeType == HtmlNodeType.Comment)
            {
                return;
            }
            if (node.NodeType == HtmlNodeType.Text)
            {
                string text = HtmlEntity.DeEntitize(((HtmlTextNode)node).Text);
                if (!preformatted)
                {
                    text = Spaces.Replace(text, " ");
                    if (AtLineStart(builder) || (builder.Length > 0 && builder[builder.Length - 1] == ' '))
                    {
                        text = text.TrimStart(' ');
                    }
                }
                builder.Append(text);
                return;
            }

            string name = node.Name;
            if (node.NodeType == HtmlNodeType.Element)
            {
                if (Skipped.Contains(name))
                {
                    return;
                }
                if (name.Equals("br", StringComparison.OrdinalIgnoreCase))
                {
                    builder.Append('\n');
                    return;
                }
            }

            bool block = node.NodeType == HtmlNodeType.Element && Blocks.Contains(name);
            bool paragraph = block && (name.Equals("p", StringComparison.OrdinalIgnoreCase) || name.StartsWith("h", StringComparison.OrdinalIgnoreCase));
            if (block)
            {
                NewLine(builder, paragraph);
                if (name.Equals("li", StringComparison.OrdinalIgnoreCase))
                {
                    builder.Append("\u2022 ");
                }
            }
            else if (node.NodeType == HtmlNodeType.Element
                && (name.Equals("td", StringComparison.OrdinalIgnoreCase) || name.Equals("th", StringComparison.OrdinalIgnoreCase))
                && !AtLineStart(builder))
            {
                builder.Append("    ");
            }

            bool pre = preformatted || name.Equals("pre", StringComparison.OrdinalIgnoreCase);
            foreach (HtmlNode child in node.ChildNodes)
            {
                Append(child, builder, pre);
            }

            if (block)
            {
                NewLine(builder, paragraph);
            }
        }

        private static bool AtLineStart(StringBuilder builder)
        {
            return builder.Length == 0 || builder[builder.Length - 1] == '\n';
        }

        private static void NewLine(StringBuilder builder, bool blankLine)
        {
            while (builder.Length > 0 && builder[builder.Length - 1] == ' ')
            {
                builder.Length--;
            }
            if (!AtLineStart(builder))
            {
                builder.Append('\n');
            }
            if (blankLine && builder.Length > 0 && !(builder.Length > 1 && builder[builder.Length - 2] == '\n'))
            {
                builder.Append('\n');
            }
        }
    }
}
