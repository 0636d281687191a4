// Stand-in for mshtml.HTMLDocumentClass / IHTMLDocument2 / IHTMLElement (Internet Explorer's HTML document
// object model, a Windows COM component): markup written into the document is parsed with HtmlAgilityPack;
// the body element gives its rendered text (innerText: whitespace collapsed, block elements and <br> on
// lines of their own) and its markup (outerHTML).
namespace mshtml
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using HtmlAgilityPack;

    public interface IHTMLElement
    {
        string innerText { get; }

        string outerHTML { get; }
    }

    public interface IHTMLDocument2
    {
        string designMode { get; set; }

        IHTMLElement body { get; }

        void write(params object[] psarray);
    }

    public class HTMLDocumentClass : IHTMLDocument2
    {
        private readonly StringBuilder _markup = new StringBuilder();

        /// <summary>
        /// Setting designMode here only stores the string, while in Internet Explorer setting it to
        /// "On" makes the document editable.
        /// </summary>
        public string designMode { get; set; } = "Inherit";

        /// <summary>The body of the written markup; null while nothing but white space was written.</summary>
        public IHTMLElement body
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_markup.ToString()))
                {
                    return null;
                }

                // Each read parses all markup written so far into a new tree, so an element taken
                // earlier does not show later writes, unlike the live body element of a real
                // document.
                var document = new HtmlDocument();
                document.LoadHtml(_markup.ToString());
                HtmlNode bodyNode = document.DocumentNode.SelectSingleNode("//body");
                if (bodyNode == null)
                {
                    // As a browser does, markup without a body element gets one around everything
                    // outside the head.
                    var nodes = document.DocumentNode.ChildNodes
                        .SelectMany(n => n.Name == "html" ? n.ChildNodes.AsEnumerable() : new[] { n })
                        .Where(n => n.Name != "head" && n.NodeType != HtmlNodeType.Comment && n.Name != "!doctype")
                        .ToList();
                    bodyNode = document.CreateElement("body");
                    foreach (HtmlNode node in nodes)
                    {
                        bodyNode.AppendChild(node.CloneNode(true));
                    }
                }
                return new HTMLBodyElement(bodyNode);
            }
        }

        public void write(params object[] psarray)
        {
            if (psarray != null)
            {
                foreach (object item in psarray)
                {
                    _markup.Append(item);
                }
            }
        }
    }

    internal class HTMLBodyElement : IHTMLElement
    {
        private static readonly HashSet<string> BlockElements = new HashSet<string>
        {
            "address", "article", "aside", "blockquote", "dd", "div", "dl", "dt", "fieldset", "figcaption",
            "figure", "footer", "form", "h1", "h2", "h3", "h4", "h5", "h6", "header", "hr", "li", "main",
            "nav", "ol", "p", "pre", "section", "table", "tr", "ul",
        };

        private readonly HtmlNode _node;

        internal HTMLBodyElement(HtmlNode node)
        {
            _node = node;
        }

        public string outerHTML => _node.OuterHtml;

        /// <summary>The rendered text: runs of white space become one space, block elements and line
        /// breaks start new lines (CR LF), and leading/trailing white space is dropped.</summary>
        public string innerText
        {
            get
            {
                var lines = new List<StringBuilder> { new StringBuilder() };
                AppendText(_node, lines);
                return string.Join("\r\n", lines.Select(l => l.ToString().Trim(' '))).Trim('\r', '\n', ' ');
            }
        }

        private static void AppendText(HtmlNode node, List<StringBuilder> lines)
        {
            foreach (HtmlNode child in node.ChildNodes)
            {
                switch (child.NodeType)
                {
                    case HtmlNodeType.Text:
                        string text = HtmlEntity.DeEntitize(child.InnerText);
                        StringBuilder line = lines[lines.Count - 1];
                        foreach (char c in text)
                        {
                            // White space is collapsed inside pre elements too, while Internet
                            // Explorer's innerText keeps it there.
                            if (char.IsWhiteSpace(c) && c != '\u00A0')
                            {
                                if (line.Length > 0 && line[line.Length - 1] != ' ')
                                {
                                    line.Append(' ');
                                }
                            }
                            else
                            {
                                line.Append(c);
                            }
                        }
                        break;

                    case HtmlNodeType.Element:
                        string name = child.Name.ToLowerInvariant();
                        if (name == "script" || name == "style" || name == "head")
                        {
                            break;
                        }
                        if (name == "br")
                        {
                            lines.Add(new StringBuilder());
                            break;
                        }
                        bool block = BlockElements.Contains(name);
                        if (block && lines[lines.Count - 1].ToString().Trim().Length > 0)
                        {
                            lines.Add(new StringBuilder());
                        }
                        AppendText(child, lines);
                        if (block && lines[lines.Count - 1].ToString().Trim().Length > 0)
                        {
                            lines.Add(new StringBuilder());
                        }
                        break;
                }
            }
        }
    }
}
