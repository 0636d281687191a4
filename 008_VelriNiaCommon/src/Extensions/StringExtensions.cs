using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using VelriNia.Common.Managers;

namespace VelriNia.Common.Extensions
{
    public static class StringExtensions
    {
        private const string Win32PathPrefix = @"\\?\";

        private static readonly Regex UrlRegex = new Regex(@"\b(?:(?:https?|ftp)://|www\.)[^\s<>""']+[^\s<>""'.,;:!?)\]}]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        private static readonly Regex EmailRegex = new Regex(@"\b[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,}\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        private static readonly Regex WhiteSpaceRegex = new Regex(@"\s+", RegexOptions.Compiled);

        /// <summary>
        /// The first maxLength characters of the text; with addEllipsis "..." marks a cut.
        /// </summary>
        public static string Truncate(this string value, int maxLength, bool addEllipsis = false)
        {
            if (string.IsNullOrEmpty(value) || value.Length <= maxLength)
                return value;
            return value.Substring(0, maxLength) + (addEllipsis ? "..." : string.Empty);
        }

        public static string FirstCharToUpper(this string value) =>
            string.IsNullOrEmpty(value) ? value : char.ToUpper(value[0]) + value.Substring(1);

        /// <summary>
        /// Whether value occurs in source under the given comparison (the overload .NET Framework
        /// lacks); a null source or value contains nothing.
        /// </summary>
        public static bool Contains(this string source, string value, StringComparison comparisonType) =>
            source != null && value != null && source.IndexOf(value, comparisonType) >= 0;

        /// <summary>
        /// The path without the "\\?\" long-path prefix; with inText every occurrence in a message
        /// text is removed, not only one at the start.
        /// </summary>
        public static string RemoveWin32PathPrefix(this string value, bool inText = false)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            if (inText)
                return value.Replace(Win32PathPrefix, string.Empty);
            return value.StartsWith(Win32PathPrefix, StringComparison.Ordinal) ? value.Substring(Win32PathPrefix.Length) : value;
        }

        public static string RemoveAsLegacyPath(this string path) => FileManager.RemoveAsLegacyPath(path);

        /// <summary>
        /// The path with a directory separator at its end (one is added when missing).
        /// </summary>
        public static string AddBackslashAtTheEnd(this string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;
            char last = path[path.Length - 1];
            return last == Path.DirectorySeparatorChar || last == Path.AltDirectorySeparatorChar ? path : path + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Whether the path is the folder folderPath or lies inside it (case is ignored); a folder
        /// "C:\One" does not contain "C:\OneTwo".
        /// </summary>
        public static bool ContainsFolderPath(this string path, string folderPath)
        {
            if (string.IsNullOrWhiteSpace(path) || string.IsNullOrWhiteSpace(folderPath))
                return false;
            return FileManager.RemoveAsLegacyPath(path).AddBackslashAtTheEnd()
                .StartsWith(FileManager.RemoveAsLegacyPath(folderPath).AddBackslashAtTheEnd(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The web addresses (http, https, ftp or www.) in the text, each once.</summary>
        public static string[] ExtractUrls(this string text) =>
            string.IsNullOrEmpty(text) ? new string[0] : UrlRegex.Matches(text).Cast<Match>().Select(match => match.Value).Distinct().ToArray();

        /// <summary>The e-mail addresses in the text, each once.</summary>
        public static string[] ExtractEmails(this string text) =>
            string.IsNullOrEmpty(text) ? new string[0] : EmailRegex.Matches(text).Cast<Match>().Select(match => match.Value).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();

        /// <summary>
        /// The text on one line (line breaks, tabs and runs of spaces become one space), trimmed
        /// and cut to maxLength characters, "..." marking a cut unless addEllipsis is false.
        /// </summary>
        public static string GetUserFriendlyText(this string text, int maxLength, bool addEllipsis = true)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return WhiteSpaceRegex.Replace(text, " ").Trim().Truncate(maxLength, addEllipsis);
        }

        /// <summary>The text with each line break ("\r\n", "\n" or "\r") turned into one space.</summary>
        public static string RemoveLineEndings(this string text) =>
            string.IsNullOrEmpty(text) ? text : text.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');

        public static string UseAlternativeIfNullOrEmpty(this string text, string alternative) =>
            string.IsNullOrEmpty(text) ? alternative : text;

        /// <summary>The text without suffix at its end (unchanged when it does not end so).</summary>
        public static string RemoveFromEnd(this string text, string suffix) =>
            !string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(suffix) && text.EndsWith(suffix, StringComparison.Ordinal)
                ? text.Substring(0, text.Length - suffix.Length)
                : text;

        /// <summary>The UTF-8 bytes of the text in Base64.</summary>
        public static string ToBase64(this string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        public static bool FileExists(this string filePath) => FileManager.FileExists(filePath);

        /// <summary>The lines joined into one message, one line each.</summary>
        public static string CreateMultiLineMessage(this string[] lines) => string.Join(Environment.NewLine, lines);
    }
}
