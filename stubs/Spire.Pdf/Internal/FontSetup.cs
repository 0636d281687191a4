// Stand-in for the Spire.PDF library (not served here): PDFsharp needs a font resolver to find
// TrueType files; this one serves the fonts installed on the machine (Windows fonts, or on Linux
// Liberation or DejaVu fonts, e.g. Debian's fonts-dejavu-core).

using System;
using System.Collections.Generic;
using System.IO;

using PdfSharp.Fonts;

namespace Spire.Pdf.Internal
{
    internal static class FontSetup
    {
        private static readonly object Sync = new object();
        private static bool done;

        /// <summary>
        /// Sets the font resolver once, unless the program has already set its own.
        /// </summary>
        public static void EnsureResolver()
        {
            lock (Sync)
            {
                if (!done)
                {
                    if (GlobalFontSettings.FontResolver == null)
                    {
                        GlobalFontSettings.FontResolver = new SystemFontResolver();
                    }
                    done = true;
                }
            }
        }
    }

    /// <summary>
    /// Serves TrueType files found in the usual font folders; the face name is the file path.
    /// </summary>
    internal sealed class SystemFontResolver : IFontResolver
    {
        private enum Kind
        {
            Serif,
            Sans,
            Mono
        }

        // Candidate file names per kind, in order of preference: Windows, Liberation, DejaVu.
        // Each entry is regular, bold, italic, bold italic.
        private static readonly Dictionary<Kind, string[][]> Candidates = new Dictionary<Kind, string[][]>
        {
            {
                Kind.Serif, new[]
                {
                    new[] { "times.ttf", "timesbd.ttf", "timesi.ttf", "timesbi.ttf" },
                    new[] { "LiberationSerif-Regular.ttf", "LiberationSerif-Bold.ttf", "LiberationSerif-Italic.ttf", "LiberationSerif-BoldItalic.ttf" },
                    new[] { "DejaVuSerif.ttf", "DejaVuSerif-Bold.ttf", "DejaVuSerif-Italic.ttf", "DejaVuSerif-BoldItalic.ttf" }
                }
            },
            {
                Kind.Sans, new[]
                {
                    new[] { "arial.ttf", "arialbd.ttf", "ariali.ttf", "arialbi.ttf" },
                    new[] { "LiberationSans-Regular.ttf", "LiberationSans-Bold.ttf", "LiberationSans-Italic.ttf", "LiberationSans-BoldItalic.ttf" },
                    new[] { "DejaVuSans.ttf", "DejaVuSans-Bold.ttf", "DejaVuSans-Oblique.ttf", "DejaVuSans-BoldOblique.ttf" }
                }
            },
            {
                Kind.Mono, new[]
                {
                    new[] { "cour.ttf", "courbd.ttf", "couri.ttf", "courbi.ttf" },
                    new[] { "LiberationMono-Regular.ttf", "LiberationMono-Bold.ttf", "LiberationMono-Italic.ttf", "LiberationMono-BoldItalic.ttf" },
                    new[] { "DejaVuSansMono.ttf", "DejaVuSansMono-Bold.ttf", "DejaVuSansMono-Oblique.ttf", "DejaVuSansMono-BoldOblique.ttf" }
                }
            }
        };

        private readonly object sync = new object();
        private readonly Dictionary<string, byte[]> fontData = new Dictionary<string, byte[]>(StringComparer.Ordinal);
        private Dictionary<string, string> filesByName;

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            Dictionary<string, string> files = GetFiles();
            Kind first = Classify(familyName ?? string.Empty);
            List<Kind> kinds = new List<Kind> { first };
            foreach (Kind kind in new[] { Kind.Serif, Kind.Sans, Kind.Mono })
            {
                if (kind != first)
                {
                    kinds.Add(kind);
                }
            }

            // The wanted style first, then lighter styles with the rest simulated.
            int wanted = (isBold ? 1 : 0) + (isItalic ? 2 : 0);
            foreach (Kind kind in kinds)
            {
                for (int style = wanted; style >= 0; style--)
                {
                    if ((style & ~wanted) != 0)
                    {
                        continue;
                    }
                    foreach (string[] set in Candidates[kind])
                    {
                        string path;
                        if (files.TryGetValue(set[style].ToLowerInvariant(), out path))
                        {
                            return new FontResolverInfo(path, isBold && (style & 1) == 0, isItalic && (style & 2) == 0);
                        }
                    }
                }
            }

            // Any TrueType file at all, so that text still comes out.
            foreach (string path in files.Values)
            {
                return new FontResolverInfo(path, isBold, isItalic);
            }

            throw new InvalidOperationException(
                "No TrueType font was found for PDF output; on Debian install the package fonts-dejavu-core.");
        }

        public byte[] GetFont(string faceName)
        {
            lock (sync)
            {
                byte[] data;
                if (!fontData.TryGetValue(faceName, out data))
                {
                    data = File.ReadAllBytes(faceName);
                    fontData[faceName] = data;
                }
                return data;
            }
        }

        private static Kind Classify(string familyName)
        {
            string name = familyName.ToLowerInvariant();
            if (name.Contains("mono") || name.Contains("courier") || name.Contains("consol"))
            {
                return Kind.Mono;
            }
            if (name.Contains("sans") || name.Contains("arial") || name.Contains("helvetica"))
            {
                return Kind.Sans;
            }
            if (name.Contains("serif") || name.Contains("times") || name.Contains("roman") || name.Contains("georgia"))
            {
                return Kind.Serif;
            }
            return Kind.Sans;
        }

        private Dictionary<string, string> GetFiles()
        {
            lock (sync)
            {
                if (filesByName == null)
                {
                    filesByName = FindFontFiles();
                }
                return filesByName;
            }
        }

        private static Dictionary<string, string> FindFontFiles()
        {
            List<string> folders = new List<string>();
            if (Path.DirectorySeparatorChar == '\\')
            {
                string windows = Environment.GetEnvironmentVariable("WINDIR") ?? @"C:\Windows";
                folders.Add(Path.Combine(windows, "Fonts"));
            }
            else
            {
                string home = Environment.GetEnvironmentVariable("HOME") ?? string.Empty;
                folders.Add("/usr/share/fonts");
                folders.Add("/usr/local/share/fonts");
                folders.Add(Path.Combine(home, ".fonts"));
                folders.Add(Path.Combine(home, ".local/share/fonts"));
                folders.Add("/Library/Fonts");
            }

            // File name (lower case) to full path; the first found wins.
            SortedDictionary<string, string> files = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string folder in folders)
            {
                if (!Directory.Exists(folder))
                {
                    continue;
                }
                try
                {
                    foreach (string path in Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories))
                    {
                        if (path.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase))
                        {
                            string name = Path.GetFileName(path).ToLowerInvariant();
                            if (!files.ContainsKey(name))
                            {
                                files[name] = path;
                            }
                        }
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    // An unreadable folder is skipped.
                }
            }
            return new Dictionary<string, string>(files, StringComparer.Ordinal);
        }
    }
}
