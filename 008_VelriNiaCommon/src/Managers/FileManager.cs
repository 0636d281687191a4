using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

using VelriNia.Common.Types;

namespace VelriNia.Common.Managers
{
    /// <summary>
    /// Files, paths and the conversions between clip data and what is stored on disk.
    /// </summary>
    public static class FileManager
    {
        private static readonly string[] TextFileExtensions = { ".txt", ".rtf", ".html", ".csv" };

        private static readonly string[] TextEditorFileExtensions =
        {
            ".js", ".cs", ".vb", ".xml", ".php", ".json", ".log", ".css", ".asp", ".aspx", ".htm", ".xhtml", ".xhtm",
            ".c", ".cpp", ".h", ".jsp", ".class", ".java", ".pl", ".py", ".reg", ".config", ".cfg", ".md", ".gpx"
        };

        private static readonly string[] ImageFileExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff", ".ico" };

        /// <summary>The extensions, each with its leading dot, of the groups asked for.</summary>
        public static List<string> GetSupportedFileExtensions(SupportedFileExtensions supportedFileExtensions)
        {
            var fileExtensions = new List<string>();
            if (supportedFileExtensions.HasFlag(SupportedFileExtensions.Text))
                fileExtensions.AddRange(TextFileExtensions);
            if (supportedFileExtensions.HasFlag(SupportedFileExtensions.TextEditor))
                fileExtensions.AddRange(TextEditorFileExtensions);
            if (supportedFileExtensions.HasFlag(SupportedFileExtensions.ImageViewer))
                fileExtensions.AddRange(ImageFileExtensions);
            return fileExtensions;
        }

        public static List<string> GetAllFileExtensions() => GetSupportedFileExtensions(SupportedFileExtensions.All);

        public static bool FileExists(string filePath) => !string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath);

        public static bool DirectoryExists(string directoryPath) => !string.IsNullOrWhiteSpace(directoryPath) && Directory.Exists(directoryPath);

        /// <summary>The folder part of the path; for a path ending with a separator, the path itself.</summary>
        public static string GetDirectoryName(string path) => Path.GetDirectoryName(path);

        public static byte[] ReadAllBytes(string filePath) => File.ReadAllBytes(filePath);

        public static string[] GetAllLines(string filePath) => File.ReadAllLines(filePath);

        /// <summary>
        /// The full path of a Dropbox settings file given under the application data folder (e.g.
        /// "Dropbox\host.dbx"): looked for in the local one (%LOCALAPPDATA%), then in the roaming one
        /// (%APPDATA%); null when neither holds it.
        /// </summary>
        public static string GetDropboxConfigDatabasePath(string shortPath)
        {
            shortPath = shortPath.Replace('\\', Path.DirectorySeparatorChar);
            foreach (var folder in new[] { Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolder.ApplicationData })
            {
                var filePath = Path.Combine(Environment.GetFolderPath(folder), shortPath);
                if (File.Exists(filePath))
                    return filePath;
            }
            return null;
        }

        /// <summary>
        /// Bytes as text that gives the same bytes back (Base64), so encrypted data survives being
        /// stored as a string.
        /// </summary>
        public static string BytesConvertToString(byte[] bytes, EntryType entryType) => Convert.ToBase64String(bytes);

        public static byte[] StringConvertToBytes(string text, EntryType entryType) => Convert.FromBase64String(text);

        /// <summary>
        /// The extension, without its dot, of the file a clip of the entry type is stored in.
        /// </summary>
        public static string GetFileExtensionByEntryType(EntryType entryType)
        {
            switch (entryType)
            {
                case EntryType.Text:
                case EntryType.UnicodeText:
                    return nameof(FileFormat.Txt).ToLower();
                case EntryType.Rtf:
                    return nameof(FileFormat.Rtf).ToLower();
                case EntryType.Html:
                case EntryType.Gdoc:
                    return nameof(FileFormat.Html).ToLower();
                case EntryType.CommaSeparatedValue:
                    return nameof(FileFormat.Csv).ToLower();
                case EntryType.Image:
                    return nameof(FileFormat.Png).ToLower();
                case EntryType.File:
                    return nameof(FileFormat.File).ToLower();
                case EntryType.Shortcut:
                    return "lnk";
                case EntryType.Zip:
                case EntryType.Docx:
                case EntryType.Pdf:
                case EntryType.Odt:
                    return entryType.ToString().ToLower();
                default:
                    return nameof(FileFormat.Tmp).ToLower();
            }
        }

        public static string CreateTemporaryFilePath(EntryType entryType) =>
            Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + GetFileExtensionByEntryType(entryType));

        /// <summary>
        /// Deletes the file if it is there; a file that cannot be deleted is left and, when asked,
        /// the failure is logged.
        /// </summary>
        public static void SafeDeleteFile(string filePath, bool logError = false)
        {
            try
            {
                if (FileExists(filePath))
                    File.Delete(filePath);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                if (logError)
                    Log.Log.Warning($"FileManager.SafeDeleteFile: {filePath}: {ex.Message}");
            }
        }

        /// <summary>
        /// Scales the image to fit into width x height keeping its proportions; with fill the
        /// result is exactly width x height, the free space left transparent.
        /// </summary>
        public static Image FixedSize(Image image, int width, int height, bool fill)
        {
            double scale = Math.Min(Math.Min((double)width / image.Width, (double)height / image.Height), 1d);
            int scaledWidth = Math.Max(1, (int)(image.Width * scale));
            int scaledHeight = Math.Max(1, (int)(image.Height * scale));

            var result = fill ? new Bitmap(width, height) : new Bitmap(scaledWidth, scaledHeight);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                int x = fill ? (width - scaledWidth) / 2 : 0;
                int y = fill ? (height - scaledHeight) / 2 : 0;
                graphics.DrawImage(image, x, y, scaledWidth, scaledHeight);
            }
            return result;
        }
    }
}
