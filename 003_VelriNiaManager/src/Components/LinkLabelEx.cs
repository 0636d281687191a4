using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VelriNia.Common.Log;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// A label whose web addresses are links. InitializeLinks sets the text and turns every
    /// http(s):// or www. address in it into a link; a click opens the address in the default
    /// browser.
    /// </summary>
    public class LinkLabelEx : LinkLabel
    {
        private static readonly Regex UrlRegex = new Regex(@"\b(?:https?://|www\.)[^\s<>""']+[^\s<>""'.,;:!?)\]]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public LinkLabelEx()
        {
            LinkBehavior = LinkBehavior.HoverUnderline;
            Links.Clear();
        }

        /// <summary>
        /// Sets the label's text and makes each address in it a link carrying that address.
        /// Text without addresses shows as plain text.
        /// </summary>
        public static void InitializeLinks(LinkLabelEx linkLabel, string text)
        {
            linkLabel.Text = text;
            linkLabel.Links.Clear();

            if (string.IsNullOrEmpty(text)) return;

            foreach (Match match in UrlRegex.Matches(text))
            {
                var url = match.Value.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? "http://" + match.Value : match.Value;
                linkLabel.Links.Add(match.Index, match.Length, url);
            }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);

            if (e.Link.LinkData is string url && !string.IsNullOrEmpty(url))
            {
                try
                {
                    e.Link.Visited = true;
                    Process.Start(url);
                }
                catch (Exception ex)
                {
                    Log.Error($"{nameof(LinkLabelEx)}.{nameof(OnLinkClicked)} => Failed to open '{url}': {ex.Message}", ex);
                }
            }
        }
    }
}
