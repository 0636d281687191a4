using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace VelriNia.Manager.Converters
{
    /// <summary>
    /// Turns plain text into the other text formats a clip can be saved in.
    /// </summary>
    public static class ClipTypeConverter
    {
        /// <summary>
        /// The text as an RTF document, as the rich text box given writes it (the box must be
        /// used on the thread that created it).
        /// </summary>
        public static string ConvertTextToRtf(RichTextBox richTextBox, string text)
        {
            richTextBox.Clear();
            richTextBox.Text = text ?? string.Empty;
            return richTextBox.Rtf;
        }

        /// <summary>
        /// The text as an HTML document: each line HTML-encoded, lines separated by line breaks.
        /// </summary>
        public static string ConvertTextToHtml(string text)
        {
            var lines = (text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n').Split('\n')
                .Select(line => WebUtility.HtmlEncode(line).Replace("\t", "&#9;").Replace("  ", "&nbsp; "));

            return "<!DOCTYPE html>" + Environment.NewLine +
                   "<html>" + Environment.NewLine +
                   "<head><meta charset=\"utf-8\" /></head>" + Environment.NewLine +
                   "<body>" + Environment.NewLine +
                   string.Join("<br />" + Environment.NewLine, lines) + Environment.NewLine +
                   "</body>" + Environment.NewLine +
                   "</html>";
        }
    }
}
