using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

using ICSharpCode.SharpZipLib.Zip;

using VelriNia.Common.Exceptions;
using VelriNia.Common.Types;

namespace VelriNia.Common.Managers
{
    /// <summary>
    /// Files, paths and the conversions between clip data and what is stored on disk.
    /// </summary>
    public static partial class FileManager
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

        #region Clip files

        /// <summary>The extension (with its dot) of a password-protected folder: a zip container.</summary>
        private const string ProtectedFolderExtension = ".lock";

        /// <summary>
        /// The entry every protected container holds (the folder's name, encrypted like the clips),
        /// so that the password can be checked even when the folder has no clips.
        /// </summary>
        private const string ProtectedFolderMarkerEntryName = ".lock";

        /// <summary>The AES key size, in bits, of the entries of a protected container.</summary>
        private const int ProtectedFolderAesKeySize = 256;

        private static readonly char[] DirectorySeparators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

        /// <summary>
        /// The characters a file name may not hold: those of Windows (where saved folders are also
        /// read) together with those of this system.
        /// </summary>
        private static readonly char[] InvalidFileNameChars =
            "<>:\"/\\|?*".ToCharArray()
                .Concat(Enumerable.Range(0, 32).Select(code => (char)code))
                .Concat(Path.GetInvalidFileNameChars())
                .Distinct()
                .ToArray();

        private static readonly Regex GoogleDocumentUrlRegex = new Regex("\"url\"\\s*:\\s*\"(?<url>[^\"]*)\"", RegexOptions.Compiled);

        /// <summary>
        /// Extensions (with their dot) that are read as clips besides the program's own clip files,
        /// each with whether the user has turned it on: the text editor's file types and Google
        /// documents (".gdoc"). All start off.
        /// </summary>
        public static Dictionary<string, bool> AdditionalFiles { get; } =
            TextEditorFileExtensions.Concat(new[] { ".gdoc" }).ToDictionary(extension => extension, extension => false);

        /// <summary>
        /// Saves the clip content to the file, replacing it (a missing folder is created): text as
        /// UTF-8, an image in the format its file name gives, a file list one path a line.
        /// </summary>
        /// <returns>The time the file was written, as the file system keeps it.</returns>
        public static DateTime SaveClip(string filePath, EntryType entryType, object entryObject)
        {
            CreateParentDirectory(filePath);

            using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                WriteEntryObject(stream, filePath, entryType, entryObject);
            }

            return File.GetLastWriteTime(filePath);
        }

        /// <summary>
        /// Saves a clip of the latest-clips folder, encrypted with the program's password: an image
        /// as encrypted PNG bytes (its file ends with ".png"), anything else as encrypted text.
        /// <see cref="CryptographyManager.DecryptClipContent"/> reads it back.
        /// </summary>
        public static void SaveLatestClip(string filePath, EntryType entryType, object entryObject)
        {
            byte[] bytes = entryType == EntryType.Image
                               ? CryptographyManager.EncryptImageToBytes((Image)entryObject)
                               : CryptographyManager.EncryptStringToBytes(EntryObjectToText(entryObject));

            if (bytes == null)
            {
                throw new InvalidOperationException($"FileManager.SaveLatestClip: the clip could not be encrypted. EntryType: {entryType}");
            }

            CreateParentDirectory(filePath);
            File.WriteAllBytes(filePath, bytes);
        }

        /// <summary>
        /// Writes the text into the stream (UTF-8; an RTF file without a byte order mark).
        /// </summary>
        public static void SaveTextFile(string text, FileStream fileStream)
        {
            var writer = new StreamWriter(fileStream, GetTextEncoding(GetEntryTypeByFilePath(fileStream.Name, false)), 4096, true);
            writer.Write(text);
            writer.Flush();
        }

        /// <summary>
        /// Writes the image into the stream in the format the file name gives.
        /// </summary>
        public static void SaveImage(string fileName, Image image, FileStream fileStream)
        {
            image.Save(fileStream, GetEncoderImageFormat(GetImageFormatByFileName(fileName)));
        }

        /// <summary>
        /// Reads a clip file. With allSupportedFileExtensions every extension the program opens
        /// is read (e.g. files handed over from Explorer); otherwise only the clip files and the
        /// additional files turned on.
        /// </summary>
        /// <returns>The clip, or null when the file is missing, of no clip type or unreadable.</returns>
        public static Clip GetClip(string filePath, bool allSupportedFileExtensions)
        {
            try
            {
                if (!FileExists(filePath))
                {
                    return null;
                }

                return ReadClip(filePath, GetEntryTypeByFilePath(filePath, !allSupportedFileExtensions));
            }
            catch (Exception ex)
            {
                Log.Log.Warning($"FileManager.GetClip: {filePath}: {ex.Message}");
                return null;
            }
        }

        /// <summary>The clip described for a log line (its content is left out).</summary>
        public static string ClipToString(Clip clip)
        {
            if (clip == null)
            {
                return "Clip: null";
            }

            return $"Clip: EntryType: {clip.EntryType}; FilePath: {RemoveAsLegacyPath(clip.FilePath)}; FileSize: {clip.FileSize}; DateTime: {clip.DateTime:G}; UniqueHash: {clip.UniqueHash}; EntryObject: {(clip.EntryObject == null ? "null" : clip.EntryObject.GetType().Name)}";
        }

        /// <summary>
        /// The hash that tells clips apart: of the text (UTF-8), of the paths of a file list, or of
        /// the pixels of an image (so an image read back from its file has the hash it was saved
        /// with). MD5 or SHA-1 as hexadecimal text; the "X" providers give it in upper case.
        /// </summary>
        public static string GetUniqueHashCode(object entryObject, EntryType entryType, EntryCryptoProvider entryCryptoProvider = EntryCryptoProvider.Md5)
        {
            if (entryObject == null)
            {
                throw new ArgumentNullException(nameof(entryObject), $"EntryType: {entryType}");
            }

            byte[] bytes;
            switch (entryObject)
            {
                case Image image:
                    bytes = GetPixelBytes(image);
                    break;
                case string[] filePaths:
                    bytes = Encoding.UTF8.GetBytes(string.Join("\n", filePaths));
                    break;
                default:
                    bytes = Encoding.UTF8.GetBytes(entryObject.ToString());
                    break;
            }

            byte[] hash;
            switch (entryCryptoProvider)
            {
                case EntryCryptoProvider.Sha1:
                case EntryCryptoProvider.Sha1X:
                    using (var sha1 = SHA1.Create())
                    {
                        hash = sha1.ComputeHash(bytes);
                    }
                    break;
                default:
                    using (var md5 = MD5.Create())
                    {
                        hash = md5.ComputeHash(bytes);
                    }
                    break;
            }

            string format = entryCryptoProvider == EntryCryptoProvider.Md5X || entryCryptoProvider == EntryCryptoProvider.Sha1X ? "X2" : "x2";
            return string.Concat(hash.Select(b => b.ToString(format)));
        }

        /// <summary>
        /// The size of the image stored as PNG, and its hash (the one GetUniqueHashCode gives).
        /// </summary>
        public static ImageData ConvertImageToImageData(Image image)
        {
            return new ImageData(ImageConvertToBytes(image, ImageFormat.Png).Length, GetUniqueHashCode(image, EntryType.Image));
        }

        /// <summary>
        /// The content of a new, empty clip of the entry type: a white 800x600 image, an empty RTF
        /// document (in the form RichEdit 5.0 writes when useRichEdit50), an empty file list, or
        /// empty text.
        /// </summary>
        public static object CreateEntryObjectByEntryType(EntryType entryType, bool useRichEdit50)
        {
            switch (entryType)
            {
                case EntryType.Image:
                    var image = new Bitmap(800, 600, PixelFormat.Format32bppArgb);
                    using (var graphics = Graphics.FromImage(image))
                    {
                        graphics.Clear(Color.White);
                    }
                    return image;
                case EntryType.Rtf:
                    return useRichEdit50
                               ? @"{\rtf1\ansi\ansicpg1252\deff0\nouicompat\deflang1033{\fonttbl{\f0\fnil\fcharset0 Segoe UI;}}" + "\r\n" + @"{\*\generator Riched20 10.0.19041}\viewkind4\uc1 " + "\r\n" + @"\pard\f0\fs20\par" + "\r\n}\r\n"
                               : @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Segoe UI;}}" + "\r\n" + @"\viewkind4\uc1\pard\f0\fs20\par" + "\r\n}\r\n";
                case EntryType.File:
                    return new string[0];
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The entry type of a file by its extension. A text editor file or a Google document
        /// counts only while turned on in <see cref="AdditionalFiles"/>, unless checkAdditionalFiles
        /// is false.
        /// </summary>
        public static EntryType GetEntryTypeByFilePath(string filePath, bool checkAdditionalFiles = true)
        {
            string extension = GetExtension(filePath)?.ToLowerInvariant();
            if (string.IsNullOrEmpty(extension))
            {
                return EntryType.Undefined;
            }

            switch (extension)
            {
                case ".txt":
                    return EntryType.Text;
                case ".rtf":
                    return EntryType.Rtf;
                case ".html":
                    return EntryType.Html;
                case ".csv":
                    return EntryType.CommaSeparatedValue;
                case ".file":
                    return EntryType.File;
                case ".zip":
                    return EntryType.Zip;
                case ".docx":
                    return EntryType.Docx;
                case ".pdf":
                    return EntryType.Pdf;
                case ".odt":
                    return EntryType.Odt;
                case ".lnk":
                case ".url":
                    return EntryType.Shortcut;
            }

            if (ImageFileExtensions.Contains(extension))
            {
                return EntryType.Image;
            }

            if (AdditionalFiles.ContainsKey(extension) && (!checkAdditionalFiles || AdditionalFiles[extension]))
            {
                switch (extension)
                {
                    case ".gdoc":
                        return EntryType.Gdoc;
                    case ".md":
                        return EntryType.Markdown;
                    default:
                        return EntryType.Text;
                }
            }

            return EntryType.Undefined;
        }

        public static string ReadAllText(string filePath, EntryType entryType) => File.ReadAllText(filePath, GetTextEncoding(entryType));

        public static void WriteAllText(string filePath, string text, EntryType entryType)
        {
            CreateParentDirectory(filePath);
            File.WriteAllText(filePath, text, GetTextEncoding(entryType));
        }

        /// <summary>
        /// Writes the object to the file (binary serialization keeps its type, so
        /// <see cref="Deserialize"/> gives back the same kind of object).
        /// </summary>
        public static void Serialize(string filePath, object data)
        {
            CreateParentDirectory(filePath);

            using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                new BinaryFormatter().Serialize(stream, data);
            }
        }

        /// <summary>
        /// The object <see cref="Serialize"/> wrote to the file; null when the file is missing,
        /// empty or unreadable.
        /// </summary>
        public static object Deserialize(string filePath)
        {
            try
            {
                if (!FileExists(filePath) || new FileInfo(filePath).Length == 0)
                {
                    return null;
                }

                using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return new BinaryFormatter().Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                Log.Log.Warning($"FileManager.Deserialize: {filePath}: {ex.Message}");
                return null;
            }
        }

        /// <summary>The items with all the items below them, depth first (each item before its children).</summary>
        public static IEnumerable<T> SelectAll<T>(IEnumerable<T> source, Func<T, IEnumerable<T>> childrenSelector)
        {
            foreach (T item in source)
            {
                yield return item;

                IEnumerable<T> children = childrenSelector(item);
                if (children != null)
                {
                    foreach (T child in SelectAll(children, childrenSelector))
                    {
                        yield return child;
                    }
                }
            }
        }

        #endregion

        #region Latest clip file names

        /// <summary>
        /// The name of a latest-clip file: the title (or, without one, a generated default name)
        /// with the entry type's extension, encrypted with the program's password, and the
        /// extension again, so that the type stays readable. The same title gives the same name.
        /// </summary>
        public static string CreateEncryptedFileName(EntryType entryType, string title = null)
        {
            string extension = "." + GetFileExtensionByEntryType(entryType);
            string name = string.IsNullOrWhiteSpace(title) ? Guid.NewGuid().ToString("N") : title;
            if (!name.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
            {
                name += extension;
            }

            return ToFileNameText(CryptographyManager.AesEncryptText(name)) + extension;
        }

        /// <summary>
        /// The title (with its extension) a latest-clip file name was made from by
        /// <see cref="CreateEncryptedFileName"/>; null when it is not such a name.
        /// </summary>
        public static string AesDecryptFileName(string fileName)
        {
            try
            {
                return CryptographyManager.AesDecryptText(FromFileNameText(GetFileNameWithoutExtension(fileName)));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The title a latest-clip file name of the older kind (encrypted with a random IV) was
        /// made from; null when it is not such a name.
        /// </summary>
        public static string DecryptFileName(string fileName)
        {
            try
            {
                return CryptographyManager.DecryptText(FromFileNameText(GetFileNameWithoutExtension(fileName)));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Whether the name (without extension) is the generated default name of a latest clip,
        /// which stands for "no title".
        /// </summary>
        public static bool IsDefaultLatestClipFileName(string fileNameWithoutExtension) =>
            Guid.TryParseExact(fileNameWithoutExtension, "N", out _);

        /// <summary>
        /// Whether the name is an unencrypted latest-clip file name of the first versions: the
        /// clip's number with the extension, e.g. "12.txt".
        /// </summary>
        public static bool IsOldLatestClipFileName(string fileName)
        {
            string name = GetFileNameWithoutExtension(fileName);
            return !string.IsNullOrEmpty(name) && name.All(char.IsDigit);
        }

        /// <summary>Base64 text made fit for a file name ('/' and '+' cannot stand there).</summary>
        private static string ToFileNameText(string base64Text) => base64Text.Replace('/', '_').Replace('+', '-');

        private static string FromFileNameText(string fileNameText) => fileNameText.Replace('_', '/').Replace('-', '+');

        #endregion

        #region File names

        /// <summary>
        /// The text made into a file name of at most maximumFileNameLentgh characters: line breaks
        /// and runs of spaces become one space, characters a file name may not hold are dropped,
        /// and dots and spaces at the ends are trimmed.
        /// </summary>
        public static string PrepareFileName(string text, int maximumFileNameLentgh)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return string.Empty;
            }

            string fileName = Regex.Replace(RemoveInvalidFileNameChars(Regex.Replace(text, @"\s+", " ")), " {2,}", " ").Trim(' ', '.');
            if (fileName.Length > maximumFileNameLentgh)
            {
                fileName = fileName.Substring(0, maximumFileNameLentgh).Trim(' ', '.');
            }

            return fileName;
        }

        /// <summary>
        /// A free file path in the folder for a clip with the title: the title made into a file
        /// name (a time stamp when nothing of it is left) with the entry type's extension, and
        /// " (2)", " (3)", ... before the extension when the name is taken.
        /// </summary>
        public static string CreateHumanReadableFileName(string title, string folderPath, EntryType entryType, int maximumFileNameLentgh = 50)
        {
            string fileName = PrepareFileName(title, maximumFileNameLentgh);
            if (fileName.Length == 0)
            {
                fileName = DateTime.Now.ToString("yyyy-MM-dd HH'.'mm'.'ss");
            }

            string extension = "." + GetFileExtensionByEntryType(entryType);
            string filePath = Path.Combine(folderPath, fileName + extension);
            for (int index = 2; File.Exists(filePath) || Directory.Exists(filePath); index++)
            {
                filePath = Path.Combine(folderPath, $"{fileName} ({index}){extension}");
            }

            return filePath;
        }

        /// <summary>Whether the file name holds characters a file name may not hold, and which.</summary>
        public static bool CheckFileNameHasInvalidChars(string fileName, out char[] invalidChars)
        {
            invalidChars = string.IsNullOrEmpty(fileName) ? new char[0] : fileName.Where(InvalidFileNameChars.Contains).Distinct().ToArray();
            return invalidChars.Length > 0;
        }

        public static string ReplaceInvalidFileNameChars(string fileName, string replacement)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return fileName;
            }

            var result = new StringBuilder(fileName.Length);
            foreach (char character in fileName)
            {
                if (InvalidFileNameChars.Contains(character))
                {
                    result.Append(replacement);
                }
                else
                {
                    result.Append(character);
                }
            }

            return result.ToString();
        }

        public static string RemoveInvalidFileNameChars(string fileName) => ReplaceInvalidFileNameChars(fileName, string.Empty);

        /// <summary>The path without the "\\?\" prefix of long Windows paths ("\\?\UNC\server" becomes "\\server").</summary>
        public static string RemoveAsLegacyPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }

            if (path.StartsWith(@"\\?\UNC\", StringComparison.OrdinalIgnoreCase))
            {
                return @"\\" + path.Substring(8);
            }

            return path.StartsWith(@"\\?\", StringComparison.Ordinal) ? path.Substring(4) : path;
        }

        public static string RemoveCharactersFromTheStart(string text, char[] characters) => text?.TrimStart(characters);

        /// <summary>The message, then on its own line the path it is about.</summary>
        public static string CreateTypeIsNotSupportedMessage(string message, string path) =>
            message + Environment.NewLine + RemoveAsLegacyPath(path);

        #endregion

        #region Paths, files and folders

        public static string PathCombine(params string[] paths) => Path.Combine(paths);

        public static string GetFileName(string path) => Path.GetFileName(path);

        public static string GetFileNameWithoutExtension(string path) => Path.GetFileNameWithoutExtension(path);

        public static string GetExtension(string path) => Path.GetExtension(path);

        public static string GetPathRoot(string path) => Path.GetPathRoot(path);

        public static string GetFullPath(string path) => Path.GetFullPath(path);

        public static string GetTempFileName() => Path.GetTempFileName();

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "GetShortPathNameW")]
        private static extern uint NativeGetShortPathName(string longPath, StringBuilder shortPath, uint bufferLength);

        /// <summary>
        /// The short (8.3) form of the path on Windows; where file systems have no short names
        /// (or Windows gives none) the path itself.
        /// </summary>
        public static string GetShortPathName(string path)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || string.IsNullOrEmpty(path))
            {
                return path;
            }

            var shortPath = new StringBuilder(1024);
            uint length = NativeGetShortPathName(path, shortPath, (uint)shortPath.Capacity);
            return length == 0 || length > shortPath.Capacity ? path : shortPath.ToString();
        }

        public static void CreateDirectory(string folderPath) => Directory.CreateDirectory(folderPath);

        public static DirectoryInfo CreateDirectoryInfo(string folderPath) => new DirectoryInfo(folderPath);

        /// <summary>Creates an empty file (and its folder when missing), replacing one that is there.</summary>
        public static void CreateFile(string filePath)
        {
            CreateParentDirectory(filePath);
            File.Create(filePath).Dispose();
        }

        /// <summary>
        /// Deletes the file if it is there. Unlike <see cref="SafeDeleteFile"/> a failure is thrown
        /// to the caller (and, when asked, logged first).
        /// </summary>
        public static void FileDelete(string filePath, bool logError)
        {
            try
            {
                if (FileExists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                if (logError)
                {
                    Log.Log.Error($"FileManager.FileDelete: {filePath}: {ex.Message}", ex);
                }

                throw;
            }
        }

        /// <summary>Deletes the files (not the subfolders) of the folder, as <see cref="SafeDeleteFile"/> does.</summary>
        public static void DeleteAllFiles(string folderPath, bool logError)
        {
            if (!DirectoryExists(folderPath))
            {
                return;
            }

            foreach (string filePath in Directory.GetFiles(folderPath))
            {
                SafeDeleteFile(filePath, logError);
            }
        }

        public static void DeleteAllFilesByPaths(IEnumerable<string> filePaths, bool logError)
        {
            if (filePaths == null)
            {
                return;
            }

            foreach (string filePath in filePaths)
            {
                SafeDeleteFile(filePath, logError);
            }
        }

        /// <summary>Whether another process holds the file open; a missing file is not locked.</summary>
        public static bool IsFileLocked(string filePath)
        {
            if (!FileExists(filePath))
            {
                return false;
            }

            try
            {
                using (new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                return true;
            }
        }

        /// <summary>Whether the drive of the path has more than the given number of bytes free.</summary>
        public static bool IsAvailableSpace(string path, long requiredBytes)
        {
            try
            {
                string root = GetPathRoot(GetFullPath(path));
                return new DriveInfo(root).AvailableFreeSpace > requiredBytes;
            }
            catch (Exception ex)
            {
                // The free space cannot be told (e.g. a network path): the write itself will say.
                Log.Log.Warning($"FileManager.IsAvailableSpace: {path}: {ex.Message}");
                return true;
            }
        }

        /// <summary>The total size in bytes of the files and of everything in the folders given.</summary>
        public static long GetFileSizeByFilePaths(string[] filePaths)
        {
            long size = 0;
            foreach (string path in filePaths ?? new string[0])
            {
                try
                {
                    if (FileExists(path))
                    {
                        size += new FileInfo(path).Length;
                    }
                    else if (DirectoryExists(path))
                    {
                        size += new DirectoryInfo(path).EnumerateFiles("*", SearchOption.AllDirectories).Sum(file => file.Length);
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    Log.Log.Warning($"FileManager.GetFileSizeByFilePaths: {path}: {ex.Message}");
                }
            }

            return size;
        }

        /// <summary>The existing files among the paths whose extension the program opens.</summary>
        public static List<string> GetSupportedFilePaths(List<string> filePaths)
        {
            var supportedFileExtensions = GetSupportedFileExtensions(SupportedFileExtensions.All);
            return (filePaths ?? new List<string>())
                .Where(filePath => FileExists(filePath) && supportedFileExtensions.Contains(GetExtension(filePath).ToLowerInvariant()))
                .ToList();
        }

        /// <summary>
        /// Whether the folder can hold clips: not inside a protected container, not a system
        /// folder, and not a drive's root unless allowRootFolder. isSupportedRootFolder tells
        /// whether it may serve as a root folder of saved clips (a supported folder that is not a
        /// drive's root).
        /// </summary>
        public static bool IsSupportedFolder(string folderPath, out bool isSupportedRootFolder, bool allowRootFolder)
        {
            isSupportedRootFolder = false;
            if (string.IsNullOrWhiteSpace(folderPath))
            {
                return false;
            }

            string fullPath;
            string rootPath;
            try
            {
                fullPath = GetFullPath(RemoveAsLegacyPath(folderPath));
                rootPath = GetPathRoot(fullPath);
            }
            catch (Exception)
            {
                return false;
            }

            if (fullPath.Split(DirectorySeparators, StringSplitOptions.RemoveEmptyEntries).Any(part => part.EndsWith(ProtectedFolderExtension, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            var systemFolders = new[]
            {
                Environment.SpecialFolder.Windows, Environment.SpecialFolder.System, Environment.SpecialFolder.SystemX86,
                Environment.SpecialFolder.ProgramFiles, Environment.SpecialFolder.ProgramFilesX86
            };
            foreach (var systemFolder in systemFolders)
            {
                string systemFolderPath = Environment.GetFolderPath(systemFolder);
                if (!string.IsNullOrEmpty(systemFolderPath) && CompareDirectories(systemFolderPath, fullPath, false) is 0 or 1)
                {
                    return false;
                }
            }

            bool isDriveRoot = string.Equals(fullPath.TrimEnd(DirectorySeparators), rootPath.TrimEnd(DirectorySeparators), StringComparison.OrdinalIgnoreCase);
            isSupportedRootFolder = !isDriveRoot;
            return allowRootFolder || isSupportedRootFolder;
        }

        /// <summary>
        /// How the second folder stands to the first: 0 the same folder, 1 inside it, 2 holding
        /// it, -1 neither.
        /// </summary>
        public static int CompareDirectories(string folderPath, string otherFolderPath, bool caseSensitive)
        {
            var comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            string first = NormalizeFolderPath(folderPath);
            string second = NormalizeFolderPath(otherFolderPath);

            if (string.Equals(first, second, comparison))
            {
                return 0;
            }

            if (second.StartsWith(first, comparison))
            {
                return 1;
            }

            if (first.StartsWith(second, comparison))
            {
                return 2;
            }

            return -1;
        }

        /// <summary>
        /// Renames (moves) the folder; on failure the reason is given in errorMessage.
        /// </summary>
        public static bool RenameDirectory(string folderPath, string newFolderPath, ref string errorMessage)
        {
            try
            {
                Directory.Move(folderPath, newFolderPath);
                return true;
            }
            catch (Exception ex)
            {
                Log.Log.Warning($"FileManager.RenameDirectory: {folderPath} -> {newFolderPath}: {ex.Message}");
                errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>Moves the folder with all it holds to the new path (copied over to another drive).</summary>
        public static void DirectoryMove(string sourceFolderPath, string destinationFolderPath)
        {
            if (string.Equals(GetPathRoot(GetFullPath(sourceFolderPath)), GetPathRoot(GetFullPath(destinationFolderPath)), StringComparison.OrdinalIgnoreCase))
            {
                Directory.Move(sourceFolderPath, destinationFolderPath);
            }
            else
            {
                DirectoryCopy(sourceFolderPath, destinationFolderPath, true);
                Directory.Delete(sourceFolderPath, true);
            }
        }

        /// <summary>
        /// Copies the folder's files (and, with copySubDirectories, its subfolders) to the new path;
        /// a file already there stops the copy.
        /// </summary>
        public static void DirectoryCopy(string sourceFolderPath, string destinationFolderPath, bool copySubDirectories)
        {
            var source = new DirectoryInfo(sourceFolderPath);
            if (!source.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceFolderPath);
            }

            Directory.CreateDirectory(destinationFolderPath);

            foreach (FileInfo file in source.GetFiles())
            {
                file.CopyTo(Path.Combine(destinationFolderPath, file.Name), false);
            }

            if (copySubDirectories)
            {
                foreach (DirectoryInfo subFolder in source.GetDirectories())
                {
                    DirectoryCopy(subFolder.FullName, Path.Combine(destinationFolderPath, subFolder.Name), true);
                }
            }
        }

        /// <summary>
        /// Copies the files with the given extensions (all files when none are given) to the new
        /// folder, with copySubDirectories its subfolders too. A file already there is kept unless
        /// overwriteFiles; with ignoreErrors a file that cannot be copied is logged and the copy
        /// goes on.
        /// </summary>
        public static void CopyDirectory(string sourceFolderPath, string destinationFolderPath, bool copySubDirectories, bool overwriteFiles, List<string> fileExtensions, bool ignoreErrors)
        {
            Directory.CreateDirectory(destinationFolderPath);

            foreach (string filePath in Directory.GetFiles(sourceFolderPath))
            {
                if (fileExtensions != null && fileExtensions.Count > 0 && !fileExtensions.Contains(GetExtension(filePath).ToLowerInvariant()))
                {
                    continue;
                }

                string destinationFilePath = Path.Combine(destinationFolderPath, GetFileName(filePath));
                if (File.Exists(destinationFilePath) && !overwriteFiles)
                {
                    continue;
                }

                try
                {
                    File.Copy(filePath, destinationFilePath, overwriteFiles);
                }
                catch (Exception ex) when (ignoreErrors && (ex is IOException || ex is UnauthorizedAccessException))
                {
                    Log.Log.Warning($"FileManager.CopyDirectory: {filePath}: {ex.Message}");
                }
            }

            if (copySubDirectories)
            {
                foreach (string subFolderPath in Directory.GetDirectories(sourceFolderPath))
                {
                    CopyDirectory(subFolderPath, Path.Combine(destinationFolderPath, GetFileName(subFolderPath)), true, overwriteFiles, fileExtensions, ignoreErrors);
                }
            }
        }

        /// <summary>
        /// Creates the folder and the named subfolders in it. The names that cannot be folder names
        /// (or whose folder cannot be made) are listed, one a line, in invalidSubfolderNames.
        /// </summary>
        /// <returns>Whether the folder itself is there.</returns>
        public static bool CreateDirectoriesHierarchy(string folderPath, List<string> subfolderNames, ref string invalidSubfolderNames)
        {
            try
            {
                Directory.CreateDirectory(folderPath);
            }
            catch (Exception ex)
            {
                Log.Log.Warning($"FileManager.CreateDirectoriesHierarchy: {folderPath}: {ex.Message}");
                invalidSubfolderNames = ex.Message;
                return false;
            }

            var invalidNames = new List<string>();
            foreach (string subfolderName in subfolderNames ?? new List<string>())
            {
                string name = subfolderName?.Trim();
                if (string.IsNullOrEmpty(name) || name == "." || name == ".." || CheckFileNameHasInvalidChars(name, out _))
                {
                    invalidNames.Add(subfolderName);
                    continue;
                }

                try
                {
                    Directory.CreateDirectory(Path.Combine(folderPath, name));
                }
                catch (Exception ex)
                {
                    Log.Log.Warning($"FileManager.CreateDirectoriesHierarchy: {name}: {ex.Message}");
                    invalidNames.Add(subfolderName);
                }
            }

            if (invalidNames.Count > 0)
            {
                invalidSubfolderNames = string.Join(Environment.NewLine, invalidNames);
            }

            return true;
        }

        private static string NormalizeFolderPath(string folderPath) =>
            GetFullPath(RemoveAsLegacyPath(folderPath)).TrimEnd(DirectorySeparators) + Path.DirectorySeparatorChar;

        private static void CreateParentDirectory(string filePath)
        {
            string folderPath = GetDirectoryName(GetFullPath(filePath));
            if (!string.IsNullOrEmpty(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
        }

        #endregion

        #region Folders of clips

        /// <summary>
        /// Reads the folder's clips and subfolders into folderClip (a subfolder of a shared root is
        /// a saved folder; a ".lock" file is a locked protected folder, not read). A file that
        /// cannot be read, or a subfolder that cannot be opened, is told through addWarning
        /// (message, path) and skipped.
        /// </summary>
        /// <returns>False (with a warning) when the folder is missing or not supported.</returns>
        /// <exception cref="SizeOverflowException">The clips would not fit into the free memory.</exception>
        private static bool InitClipFolder(FolderClip folderClip, string memorySizeOverflowExceptionMessage, string folderTypeIsNotSupportedMessage, Action<string, string> addWarning)
        {
            if (folderClip == null || !DirectoryExists(folderClip.FolderPath) || !IsSupportedFolder(folderClip.FolderPath, out _, true))
            {
                addWarning(folderTypeIsNotSupportedMessage, folderClip?.FolderPath);
                return false;
            }

            long size = GetClipFilesSize(folderClip.FolderPath);
            long availableMemory = GetAvailableMemory();
            if (availableMemory > 0 && size > availableMemory)
            {
                throw new SizeOverflowException(memorySizeOverflowExceptionMessage, size);
            }

            LoadClipFolder(folderClip, folderTypeIsNotSupportedMessage, addWarning);
            return true;
        }

        private static void LoadClipFolder(FolderClip folderClip, string folderTypeIsNotSupportedMessage, Action<string, string> addWarning)
        {
            foreach (string filePath in Directory.GetFiles(folderClip.FolderPath).OrderBy(path => path, StringComparer.OrdinalIgnoreCase))
            {
                if (filePath.EndsWith(ProtectedFolderExtension, StringComparison.OrdinalIgnoreCase))
                {
                    folderClip.Folders.Add(new FolderClip(filePath, ClipFolderType.LockedZipClipFolder));
                    continue;
                }

                EntryType entryType = GetEntryTypeByFilePath(filePath);
                if (!IsClipEntryType(entryType))
                {
                    continue;
                }

                try
                {
                    Clip clip = ReadClip(filePath, entryType);
                    if (clip != null)
                    {
                        folderClip.Clips.Add(clip);
                    }
                }
                catch (Exception ex)
                {
                    Log.Log.Warning($"FileManager.InitClipFolder: {filePath}: {ex.Message}");
                    addWarning(ex.Message, filePath);
                }
            }

            foreach (string subFolderPath in Directory.GetDirectories(folderClip.FolderPath).OrderBy(path => path, StringComparer.OrdinalIgnoreCase))
            {
                var subFolderClip = new FolderClip(subFolderPath, folderClip.ClipFolderType == ClipFolderType.SharedClipFolder ? ClipFolderType.SavedClipFolder : folderClip.ClipFolderType);
                try
                {
                    LoadClipFolder(subFolderClip, folderTypeIsNotSupportedMessage, addWarning);
                    folderClip.Folders.Add(subFolderClip);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    Log.Log.Warning($"FileManager.InitClipFolder: {subFolderPath}: {ex.Message}");
                    addWarning(folderTypeIsNotSupportedMessage, subFolderPath);
                }
            }
        }

        private static long GetClipFilesSize(string folderPath)
        {
            try
            {
                return new DirectoryInfo(folderPath).EnumerateFiles("*", SearchOption.AllDirectories)
                    .Where(file => IsClipEntryType(GetEntryTypeByFilePath(file.FullName)))
                    .Sum(file => file.Length);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // A folder that cannot be walked is told file by file while loading.
                return 0;
            }
        }

        private static long GetAvailableMemory()
        {
            try
            {
                return HardwareManager.AvailablePhysicalMemory;
            }
            catch (Exception ex)
            {
                Log.Log.Warning($"FileManager.GetAvailableMemory: {ex.Message}");
                return 0;
            }
        }

        /// <summary>The entry types a folder of clips shows.</summary>
        private static bool IsClipEntryType(EntryType entryType)
        {
            switch (entryType)
            {
                case EntryType.Text:
                case EntryType.UnicodeText:
                case EntryType.Rtf:
                case EntryType.Html:
                case EntryType.CommaSeparatedValue:
                case EntryType.Image:
                case EntryType.File:
                case EntryType.Gdoc:
                case EntryType.Markdown:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>The clip in the file; null when the entry type has no clip content.</summary>
        private static Clip ReadClip(string filePath, EntryType entryType)
        {
            object entryObject;
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                entryObject = ReadEntryObject(stream, entryType);
            }

            if (entryObject == null)
            {
                return null;
            }

            var fileInfo = new FileInfo(filePath);
            // A Google document lives online; its file holds only the link, so nothing of it is here.
            long fileSize = entryType == EntryType.Gdoc ? 0 : fileInfo.Length;
            return new Clip(entryType, entryObject, filePath, fileSize, fileInfo.LastWriteTime, GetUniqueHashCode(entryObject, entryType));
        }

        /// <summary>
        /// The clip content in the stream: text (UTF-8 unless a byte order mark says otherwise), an
        /// image, a file list (one path a line) or a Google document's link; null for other types.
        /// </summary>
        private static object ReadEntryObject(Stream stream, EntryType entryType)
        {
            switch (entryType)
            {
                case EntryType.Image:
                    var memoryStream = new MemoryStream();
                    stream.CopyTo(memoryStream);
                    memoryStream.Position = 0;
                    // The stream stays with the image: GDI+ reads from it while the image lives.
                    return Image.FromStream(memoryStream);
                case EntryType.File:
                    return ReadText(stream).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                case EntryType.Gdoc:
                    Match match = GoogleDocumentUrlRegex.Match(ReadText(stream));
                    return match.Success ? match.Groups["url"].Value.Replace(@"\/", "/") : null;
                case EntryType.Text:
                case EntryType.UnicodeText:
                case EntryType.Rtf:
                case EntryType.Html:
                case EntryType.CommaSeparatedValue:
                case EntryType.Markdown:
                    return ReadText(stream);
                default:
                    return null;
            }
        }

        private static string ReadText(Stream stream)
        {
            using (var reader = new StreamReader(stream, Encoding.UTF8, true, 4096, true))
            {
                return reader.ReadToEnd();
            }
        }

        private static void WriteEntryObject(Stream stream, string fileName, EntryType entryType, object entryObject)
        {
            if (entryType == EntryType.Image)
            {
                ((Image)entryObject).Save(stream, GetEncoderImageFormat(GetImageFormatByFileName(fileName)));
                return;
            }

            using (var writer = new StreamWriter(stream, GetTextEncoding(entryType), 4096, true))
            {
                writer.Write(EntryObjectToText(entryObject));
            }
        }

        /// <summary>The text of a clip's content; a file list is one path a line.</summary>
        private static string EntryObjectToText(object entryObject) =>
            entryObject is string[] lines ? string.Join(Environment.NewLine, lines) : (string)entryObject;

        /// <summary>
        /// The encoding text of the entry type is stored in: UTF-16 for Unicode text, UTF-8 without
        /// a byte order mark for RTF (which must begin with "{\rtf"), UTF-8 for the rest.
        /// </summary>
        private static Encoding GetTextEncoding(EntryType entryType)
        {
            switch (entryType)
            {
                case EntryType.UnicodeText:
                    return Encoding.Unicode;
                case EntryType.Rtf:
                    return new UTF8Encoding(false);
                default:
                    return Encoding.UTF8;
            }
        }

        #endregion

        #region Protected folders

        /// <summary>
        /// Locks the folder with the password: everything in it goes into a password-protected zip
        /// container (AES-256) named as the folder with ".lock", and the folder is deleted.
        /// </summary>
        /// <returns>True with the container's path in protectedFolderPath; false for an empty
        /// password; null when the folder cannot be locked.</returns>
        public static bool? LockFolder(string folderPath, string password, out string protectedFolderPath)
        {
            protectedFolderPath = null;
            if (string.IsNullOrWhiteSpace(password))
            {
                return false;
            }

            if (!DirectoryExists(folderPath))
            {
                return null;
            }

            string archivePath = folderPath.TrimEnd(DirectorySeparators) + ProtectedFolderExtension;
            if (File.Exists(archivePath) || Directory.Exists(archivePath))
            {
                Log.Log.Warning($"FileManager.LockFolder: {archivePath} is there already.");
                return null;
            }

            try
            {
                var entries = new List<ProtectedEntry> { ProtectedEntry.CreateMarker(GetFileName(folderPath.TrimEnd(DirectorySeparators))) };
                var folder = new DirectoryInfo(folderPath);
                foreach (DirectoryInfo subFolder in folder.EnumerateDirectories("*", SearchOption.AllDirectories))
                {
                    entries.Add(new ProtectedEntry(GetRelativeEntryName(folder.FullName, subFolder.FullName) + "/", subFolder.LastWriteTime, null));
                }

                foreach (FileInfo file in folder.EnumerateFiles("*", SearchOption.AllDirectories))
                {
                    entries.Add(new ProtectedEntry(GetRelativeEntryName(folder.FullName, file.FullName), file.LastWriteTime, File.ReadAllBytes(file.FullName)));
                }

                WriteProtectedContainer(archivePath, password, entries);
            }
            catch (Exception ex)
            {
                Log.Log.Error($"FileManager.LockFolder: {folderPath}: {ex.Message}", ex);
                SafeDeleteFile(archivePath);
                return null;
            }

            try
            {
                Directory.Delete(folderPath, true);
            }
            catch (Exception ex)
            {
                // The container holds everything already; what is left of the folder is a copy.
                Log.Log.Warning($"FileManager.LockFolder: {folderPath} could not be deleted: {ex.Message}");
            }

            protectedFolderPath = archivePath;
            return true;
        }

        /// <summary>
        /// Whether the password opens the protected folder; null when the container is missing or
        /// cannot be read.
        /// </summary>
        public static bool? CheckProtectedFolderPassword(string protectedFolderPath, string password)
        {
            if (!FileExists(protectedFolderPath))
            {
                return null;
            }

            if (string.IsNullOrEmpty(password))
            {
                return false;
            }

            try
            {
                using (var zipFile = new ZipFile(protectedFolderPath) { Password = password })
                {
                    ZipEntry entry = zipFile.GetEntry(ProtectedFolderMarkerEntryName) ?? zipFile.Cast<ZipEntry>().FirstOrDefault(e => e.IsFile);
                    if (entry != null)
                    {
                        using (Stream stream = zipFile.GetInputStream(entry))
                        {
                            // Reading it all checks the authentication code as well.
                            stream.CopyTo(Stream.Null);
                        }
                    }
                }

                return true;
            }
            catch (ZipException)
            {
                return false;
            }
            catch (Exception ex)
            {
                Log.Log.Warning($"FileManager.CheckProtectedFolderPassword: {protectedFolderPath}: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Reads a protected folder into folderClip: with its password, its clips and its folders
        /// (as zip child folders, their paths and the clips' paths under the container's path); a
        /// locked one is not read.
        /// </summary>
        /// <returns>False when the container is missing, or the password does not open it.</returns>
        public static bool InitProtectedFolderClip(FolderClip folderClip)
        {
            if (folderClip == null || !FileExists(folderClip.FolderPath))
            {
                return false;
            }

            if (folderClip.ClipFolderType == ClipFolderType.LockedZipClipFolder || folderClip.Password == null)
            {
                return true;
            }

            try
            {
                List<ProtectedEntry> entries = ReadProtectedContainer(folderClip.FolderPath, folderClip.Password);
                var folders = new Dictionary<string, FolderClip>(StringComparer.OrdinalIgnoreCase) { [string.Empty] = folderClip };

                foreach (ProtectedEntry entry in entries)
                {
                    if (entry.IsDirectory)
                    {
                        GetProtectedChildFolder(folderClip, folders, entry.Name.TrimEnd('/'));
                        continue;
                    }

                    int separatorIndex = entry.Name.LastIndexOf('/');
                    FolderClip parentFolder = GetProtectedChildFolder(folderClip, folders, separatorIndex < 0 ? string.Empty : entry.Name.Substring(0, separatorIndex));

                    EntryType entryType = GetEntryTypeByFilePath(entry.Name);
                    if (!IsClipEntryType(entryType))
                    {
                        continue;
                    }

                    object entryObject = ReadEntryObject(new MemoryStream(entry.Data), entryType);
                    if (entryObject != null)
                    {
                        string filePath = Path.Combine(folderClip.FolderPath, ToSystemPath(entry.Name));
                        parentFolder.Clips.Add(new Clip(entryType, entryObject, filePath, entry.Data.Length, entry.DateTime, GetUniqueHashCode(entryObject, entryType)));
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Log.Warning($"FileManager.InitProtectedFolderClip: {folderClip.FolderPath}: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Writes new content for the clip at clipFilePath (a path under the container's path)
        /// into the protected folder; a clip not there yet is added.
        /// </summary>
        /// <returns>The time the clip is stored with.</returns>
        public static DateTime? UpdateProtectedClip(string protectedFolderPath, string password, string clipFilePath, EntryType entryType, object entryObject)
        {
            List<ProtectedEntry> entries = ReadProtectedContainer(protectedFolderPath, password);
            string entryName = GetRelativeEntryName(protectedFolderPath, clipFilePath);

            byte[] data;
            using (var stream = new MemoryStream())
            {
                WriteEntryObject(stream, clipFilePath, entryType, entryObject);
                data = stream.ToArray();
            }

            // The container keeps times to two seconds.
            DateTime now = DateTime.Now;
            var dateTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second / 2 * 2);

            entries.RemoveAll(entry => string.Equals(entry.Name, entryName, StringComparison.OrdinalIgnoreCase));
            entries.Add(new ProtectedEntry(entryName, dateTime, data));

            string temporaryPath = protectedFolderPath + "." + Guid.NewGuid().ToString("N");
            try
            {
                WriteProtectedContainer(temporaryPath, password, entries);
                File.Delete(protectedFolderPath);
                File.Move(temporaryPath, protectedFolderPath);
            }
            finally
            {
                SafeDeleteFile(temporaryPath);
            }

            return dateTime;
        }

        /// <summary>
        /// Removes the protection: everything in the container goes back into a plain folder (named
        /// as the container without ".lock"; " (2)", ... when taken) and the container is deleted.
        /// </summary>
        /// <returns>The path of the folder.</returns>
        public static string DeleteFolderProtection(string protectedFolderPath, string password)
        {
            List<ProtectedEntry> entries = ReadProtectedContainer(protectedFolderPath, password);

            string baseFolderPath = protectedFolderPath.EndsWith(ProtectedFolderExtension, StringComparison.OrdinalIgnoreCase)
                                        ? protectedFolderPath.Substring(0, protectedFolderPath.Length - ProtectedFolderExtension.Length)
                                        : protectedFolderPath + " (unlocked)";
            string folderPath = baseFolderPath;
            for (int index = 2; Directory.Exists(folderPath) || File.Exists(folderPath); index++)
            {
                folderPath = $"{baseFolderPath} ({index})";
            }

            string fullFolderPath = GetFullPath(folderPath).TrimEnd(DirectorySeparators) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folderPath);
            foreach (ProtectedEntry entry in entries)
            {
                string path = GetFullPath(Path.Combine(folderPath, ToSystemPath(entry.Name)));
                if (!path.StartsWith(fullFolderPath, StringComparison.Ordinal) && path.TrimEnd(DirectorySeparators) + Path.DirectorySeparatorChar != fullFolderPath)
                {
                    // An entry naming a place outside the folder is not written there.
                    Log.Log.Warning($"FileManager.DeleteFolderProtection: the entry {entry.Name} points outside the folder.");
                    continue;
                }

                if (entry.IsDirectory)
                {
                    Directory.CreateDirectory(path);
                    continue;
                }

                CreateParentDirectory(path);
                File.WriteAllBytes(path, entry.Data);
                File.SetLastWriteTime(path, entry.DateTime);
            }

            File.Delete(protectedFolderPath);
            return folderPath;
        }

        /// <summary>
        /// Renames the protected folder's container; on failure the reason is given in errorMessage.
        /// </summary>
        public static bool RenameProtectedDirectory(string protectedFolderPath, string newProtectedFolderPath, ref string errorMessage)
        {
            try
            {
                File.Move(protectedFolderPath, newProtectedFolderPath);
                return true;
            }
            catch (Exception ex)
            {
                Log.Log.Warning($"FileManager.RenameProtectedDirectory: {protectedFolderPath} -> {newProtectedFolderPath}: {ex.Message}");
                errorMessage = ex.Message;
                return false;
            }
        }

        private static FolderClip GetProtectedChildFolder(FolderClip rootFolderClip, Dictionary<string, FolderClip> folders, string relativePath)
        {
            if (folders.TryGetValue(relativePath, out FolderClip folderClip))
            {
                return folderClip;
            }

            int separatorIndex = relativePath.LastIndexOf('/');
            FolderClip parentFolder = GetProtectedChildFolder(rootFolderClip, folders, separatorIndex < 0 ? string.Empty : relativePath.Substring(0, separatorIndex));
            folderClip = new FolderClip(Path.Combine(rootFolderClip.FolderPath, ToSystemPath(relativePath)), ClipFolderType.ZipChildClipFolder, rootFolderClip.Password);
            parentFolder.Folders.Add(folderClip);
            folders[relativePath] = folderClip;
            return folderClip;
        }

        /// <summary>The entries of a protected container, decrypted (without its marker entry).</summary>
        private static List<ProtectedEntry> ReadProtectedContainer(string protectedFolderPath, string password)
        {
            var entries = new List<ProtectedEntry>();
            using (var zipFile = new ZipFile(protectedFolderPath) { Password = password })
            {
                foreach (ZipEntry zipEntry in zipFile)
                {
                    if (zipEntry.Name == ProtectedFolderMarkerEntryName)
                    {
                        continue;
                    }

                    if (zipEntry.IsDirectory)
                    {
                        entries.Add(new ProtectedEntry(zipEntry.Name, zipEntry.DateTime, null));
                        continue;
                    }

                    using (Stream stream = zipFile.GetInputStream(zipEntry))
                    using (var memoryStream = new MemoryStream())
                    {
                        stream.CopyTo(memoryStream);
                        entries.Add(new ProtectedEntry(zipEntry.Name, zipEntry.DateTime, memoryStream.ToArray()));
                    }
                }
            }

            return entries;
        }

        /// <summary>Writes a protected container: a zip whose files are AES-256 encrypted with the password.</summary>
        private static void WriteProtectedContainer(string archivePath, string password, IEnumerable<ProtectedEntry> entries)
        {
            using (var zipStream = new ZipOutputStream(File.Create(archivePath)))
            {
                zipStream.SetLevel(6);
                zipStream.Password = password;

                if (!entries.Any(entry => entry.Name == ProtectedFolderMarkerEntryName))
                {
                    entries = new[] { ProtectedEntry.CreateMarker(GetFileNameWithoutExtension(archivePath)) }.Concat(entries);
                }

                foreach (ProtectedEntry entry in entries)
                {
                    var zipEntry = new ZipEntry(entry.Name) { DateTime = entry.DateTime };
                    if (!entry.IsDirectory)
                    {
                        zipEntry.AESKeySize = ProtectedFolderAesKeySize;
                    }

                    zipStream.PutNextEntry(zipEntry);
                    if (!entry.IsDirectory)
                    {
                        zipStream.Write(entry.Data, 0, entry.Data.Length);
                    }

                    zipStream.CloseEntry();
                }
            }
        }

        /// <summary>The path below the folder, with "/" between its parts (as a zip names its entries).</summary>
        private static string GetRelativeEntryName(string folderPath, string path)
        {
            string root = RemoveAsLegacyPath(folderPath).TrimEnd(DirectorySeparators);
            string fullPath = RemoveAsLegacyPath(path);
            if (!fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException($"The path {path} is not in {folderPath}.");
            }

            return fullPath.Substring(root.Length).TrimStart(DirectorySeparators).Replace(Path.DirectorySeparatorChar, '/').Replace(Path.AltDirectorySeparatorChar, '/');
        }

        private static string ToSystemPath(string entryName) => entryName.TrimEnd('/').Replace('/', Path.DirectorySeparatorChar);

        /// <summary>A file or folder of a protected container.</summary>
        private sealed class ProtectedEntry
        {
            public ProtectedEntry(string name, DateTime dateTime, byte[] data)
            {
                Name = name;
                DateTime = dateTime;
                Data = data;
            }

            public string Name { get; }

            public DateTime DateTime { get; }

            /// <summary>The file's bytes; null for a folder.</summary>
            public byte[] Data { get; }

            public bool IsDirectory => Data == null;

            public static ProtectedEntry CreateMarker(string folderName) =>
                new ProtectedEntry(ProtectedFolderMarkerEntryName, DateTime.Now, Encoding.UTF8.GetBytes(folderName ?? string.Empty));
        }

        #endregion

        #region Images

        /// <summary>The image format a file's extension names; PNG for the others.</summary>
        public static ImageFormat GetImageFormatByFileName(string fileName)
        {
            switch (GetExtension(fileName)?.ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".gif":
                    return ImageFormat.Gif;
                case ".tif":
                case ".tiff":
                    return ImageFormat.Tiff;
                case ".ico":
                    return ImageFormat.Icon;
                default:
                    return ImageFormat.Png;
            }
        }

        /// <summary>The start of a data URL for an image of the format, e.g. "data:image/png;base64,".</summary>
        public static string GetImageSrcDataByImageFormat(ImageFormat imageFormat, bool base64)
        {
            string mimeType;
            if (imageFormat.Guid == ImageFormat.Jpeg.Guid)
            {
                mimeType = "image/jpeg";
            }
            else if (imageFormat.Guid == ImageFormat.Gif.Guid)
            {
                mimeType = "image/gif";
            }
            else if (imageFormat.Guid == ImageFormat.Bmp.Guid)
            {
                mimeType = "image/bmp";
            }
            else if (imageFormat.Guid == ImageFormat.Tiff.Guid)
            {
                mimeType = "image/tiff";
            }
            else if (imageFormat.Guid == ImageFormat.Icon.Guid)
            {
                mimeType = "image/x-icon";
            }
            else
            {
                mimeType = "image/png";
            }

            return "data:" + mimeType + (base64 ? ";base64," : ",");
        }

        /// <summary>The image stored in the format (PNG where no encoder writes the format).</summary>
        public static byte[] ImageConvertToBytes(Image image, ImageFormat imageFormat)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, GetEncoderImageFormat(imageFormat));
                return stream.ToArray();
            }
        }

        public static string ImageToBase64String(Image image, ImageFormat imageFormat) => Convert.ToBase64String(ImageConvertToBytes(image, imageFormat));

        public static Image Base64StringToImage(string base64String)
        {
            // The stream stays with the image: GDI+ reads from it while the image lives.
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(base64String)));
        }

        /// <summary>The image scaled to the size given in percent of its own.</summary>
        public static Bitmap ResizeImage(Bitmap image, int percent) =>
            ResizeImage(image, Math.Max(1, image.Width * percent / 100), Math.Max(1, image.Height * percent / 100));

        public static Bitmap ResizeImage(Bitmap image, Size size) => ResizeImage(image, size.Width, size.Height);

        /// <summary>The image drawn anew at the width and height given.</summary>
        public static Bitmap ResizeImage(Bitmap image, int width, int height)
        {
            var result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            result.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (var graphics = Graphics.FromImage(result))
            using (var attributes = new ImageAttributes())
            {
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                attributes.SetWrapMode(WrapMode.TileFlipXY);
                graphics.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }

            return result;
        }

        /// <summary>The part of the image inside the area (the area is kept within the image).</summary>
        public static Bitmap CutImage(Image image, Rectangle area)
        {
            Rectangle bounds = Rectangle.Intersect(area, new Rectangle(0, 0, image.Width, image.Height));
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                throw new ArgumentException($"The area {area} is outside the image ({image.Width}x{image.Height}).", nameof(area));
            }

            var result = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format32bppArgb);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.DrawImage(image, new Rectangle(0, 0, bounds.Width, bounds.Height), bounds, GraphicsUnit.Pixel);
            }

            return result;
        }

        /// <summary>What the screen shows in the area (in virtual screen coordinates).</summary>
        public static Bitmap CreateScreenshot(Rectangle area)
        {
            var result = new Bitmap(area.Width, area.Height, PixelFormat.Format32bppArgb);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.CopyFromScreen(area.Location, Point.Empty, area.Size, CopyPixelOperation.SourceCopy);
            }

            return result;
        }

        /// <summary>
        /// A copy of the image with the text written on it at the position, in the font and color,
        /// with the opacity (0 to 255).
        /// </summary>
        public static Bitmap CreateWatermarkedImage(Bitmap image, string text, Font font, Color color, WatermarkPosition position, byte opacity)
        {
            var result = new Bitmap(image);
            if (string.IsNullOrEmpty(text))
            {
                return result;
            }

            using (var graphics = Graphics.FromImage(result))
            using (var brush = new SolidBrush(Color.FromArgb(opacity, color)))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                SizeF textSize = graphics.MeasureString(text, font);
                graphics.DrawString(text, font, brush, GetWatermarkLocation(result.Size, Size.Ceiling(textSize), position));
            }

            return result;
        }

        /// <summary>
        /// A copy of the image with the watermark image drawn on it at the position, with the
        /// opacity (0 to 255).
        /// </summary>
        public static Bitmap CreateWatermarkedImage(Bitmap image, Bitmap watermarkImage, WatermarkPosition position, byte opacity)
        {
            var result = new Bitmap(image);
            using (var graphics = Graphics.FromImage(result))
            using (var attributes = new ImageAttributes())
            {
                var colorMatrix = new ColorMatrix { Matrix33 = opacity / 255f };
                attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                Point location = GetWatermarkLocation(result.Size, watermarkImage.Size, position);
                graphics.DrawImage(watermarkImage, new Rectangle(location, watermarkImage.Size), 0, 0, watermarkImage.Width, watermarkImage.Height, GraphicsUnit.Pixel, attributes);
            }

            return result;
        }

        /// <summary>
        /// An image for the history's test data: a gradient with a frame, of the size given.
        /// </summary>
        public static Bitmap CreateTestImage(int width, int height)
        {
            var result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (var graphics = Graphics.FromImage(result))
            using (var brush = new LinearGradientBrush(new Rectangle(0, 0, width, height), Color.SteelBlue, Color.LightYellow, LinearGradientMode.ForwardDiagonal))
            using (var pen = new Pen(Color.DarkSlateGray, 2))
            {
                graphics.FillRectangle(brush, 0, 0, width, height);
                graphics.DrawRectangle(pen, 1, 1, width - 3, height - 3);
                graphics.DrawEllipse(pen, width / 4, height / 4, width / 2, height / 2);
            }

            return result;
        }

        /// <summary>An image's size as shown to the user, e.g. "800x600".</summary>
        public static string GetImageSize(int width, int height) => $"{width}x{height}";

        /// <summary>Where a watermark of the size goes on an image of the size: 10 pixels from the named edges, centred otherwise.</summary>
        private static Point GetWatermarkLocation(Size imageSize, Size watermarkSize, WatermarkPosition position)
        {
            const int margin = 10;
            int x = position.HasFlag(WatermarkPosition.Left) ? margin
                    : position.HasFlag(WatermarkPosition.Right) ? imageSize.Width - watermarkSize.Width - margin
                    : (imageSize.Width - watermarkSize.Width) / 2;
            int y = position.HasFlag(WatermarkPosition.Top) ? margin
                    : position.HasFlag(WatermarkPosition.Bottom) ? imageSize.Height - watermarkSize.Height - margin
                    : (imageSize.Height - watermarkSize.Height) / 2;
            return new Point(x, y);
        }

        /// <summary>The format, or PNG when GDI+ has no encoder that writes it.</summary>
        private static ImageFormat GetEncoderImageFormat(ImageFormat imageFormat)
        {
            return ImageCodecInfo.GetImageEncoders().Any(codec => codec.FormatID == imageFormat.Guid) ? imageFormat : ImageFormat.Png;
        }

        /// <summary>The image's size and pixels (32 bits ARGB each), what its hash is taken of.</summary>
        private static byte[] GetPixelBytes(Image image)
        {
            Bitmap bitmap = image as Bitmap ?? new Bitmap(image);
            try
            {
                var rectangle = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                BitmapData data = bitmap.LockBits(rectangle, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try
                {
                    int rowLength = bitmap.Width * 4;
                    var bytes = new byte[8 + rowLength * bitmap.Height];
                    BitConverter.GetBytes(bitmap.Width).CopyTo(bytes, 0);
                    BitConverter.GetBytes(bitmap.Height).CopyTo(bytes, 4);
                    for (int row = 0; row < bitmap.Height; row++)
                    {
                        Marshal.Copy(IntPtr.Add(data.Scan0, row * data.Stride), bytes, 8 + row * rowLength, rowLength);
                    }

                    return bytes;
                }
                finally
                {
                    bitmap.UnlockBits(data);
                }
            }
            finally
            {
                if (!ReferenceEquals(bitmap, image))
                {
                    bitmap.Dispose();
                }
            }
        }

        #endregion

        #region Sizes

        /// <summary>A byte count as shown to the user, e.g. "512 B", "1.5 KB", "3.2 MB".</summary>
        public static string BytesToString(long byteCount)
        {
            string[] suffixes = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };
            if (byteCount == 0)
            {
                return "0 " + suffixes[0];
            }

            long bytes = Math.Abs(byteCount);
            int place = Math.Min(suffixes.Length - 1, (int)Math.Floor(Math.Log(bytes, 1024)));
            double number = Math.Round(bytes / Math.Pow(1024, place), 1);
            return (Math.Sign(byteCount) * number).ToString("0.#") + " " + suffixes[place];
        }

        public static decimal ConvertBytesToKilobytes(long bytes) => bytes / 1024m;

        public static long ConvertKilobytesToBytes(decimal kilobytes) => (long)(kilobytes * 1024m);

        #endregion
    }
}
