using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;
using VelriNia.Common.Log;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Models;
using VelriNia.WindowsHost;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// Reads and writes the clipboard for the program. The program's own writes are known by the
    /// clipboard sequence number they got: a write that should not become a new clip, the
    /// program's screenshots, and its own texts. Without Windows the clipboard is the Windows host
    /// stand-in's.
    /// </summary>
    public static partial class ClipboardManager
    {
        #region Fields

        private static readonly object _locker = new object();

        // The last sequence number handled as a clipboard change.
        private static uint _lastSequenceNumber;
        // The sequence number of the program's own write that is not to be handled.
        private static uint _ignoredSequenceNumber;
        // The sequence numbers of the program's own screenshot and text writes.
        private static uint _velriNiaScreenshotSequenceNumber;
        private static string _velriNiaScreenshotTitle;
        private static uint _velriNiaTextSequenceNumber;

        private const int ClipboardAttempts = 10;
        private const int ClipboardAttemptDelay = 100;

        #endregion

        #region Events and properties

        /// <summary>Raised when the clipboard could not be written or read (the clipboard is held
        /// by another application, for instance).</summary>
        public static event EventHandler<ErrorEventArgs> Monitor;

        /// <summary>Set while a Print Screen press that takes the program's screenshot is under
        /// way.</summary>
        public static bool IsTakeScreenshotFeatureStarted { get; set; }

        /// <summary>True while the clipboard holds the screenshot the program put there.</summary>
        public static bool IsVelriNiaScreenshot
        {
            get
            {
                lock (_locker)
                {
                    return _velriNiaScreenshotSequenceNumber != 0 && _velriNiaScreenshotSequenceNumber == WinApiManager.GetLastClipboardSequenceNumber();
                }
            }
        }

        #endregion

        #region Sequence numbers

        /// <summary>
        /// Takes the sequence number of a clipboard change. Returns true when the change is to be
        /// handled: false when this number was handled already or belongs to a write of the
        /// program's own that is not to be handled.
        /// </summary>
        public static bool UpdateClipboardSequenceNumber(uint sequenceNumber)
        {
            lock (_locker)
            {
                if (sequenceNumber == _lastSequenceNumber || sequenceNumber == _ignoredSequenceNumber) return false;

                _lastSequenceNumber = sequenceNumber;
                return true;
            }
        }

        /// <summary>Ends the clipboard watching of the closing window: no one is told any more.</summary>
        public static void DestroyClipboardNotifier()
        {
            Monitor = null;
            lock (_locker)
            {
                _lastSequenceNumber = 0;
                _ignoredSequenceNumber = 0;
                _velriNiaScreenshotSequenceNumber = 0;
                _velriNiaScreenshotTitle = null;
                _velriNiaTextSequenceNumber = 0;
            }
        }

        #endregion

        #region Writing

        public static void SetText(string text)
        {
            var data = new DataObject();
            data.SetData(DataFormats.UnicodeText, text);
            data.SetData(DataFormats.Text, text);
            SetDataObject(data);
        }

        public static void SetImage(Bitmap image)
        {
            var data = new DataObject();
            data.SetImage(image);
            SetDataObject(data);
        }

        /// <summary>Puts the HTML on the clipboard in the Windows HTML format, with its text.</summary>
        public static void SetHtmlIntoClipboard(string html)
        {
            var data = new DataObject();
            data.SetData(DataFormats.Html, CreateClipboardHtml(html));
            var text = HtmlToText(html);
            data.SetData(DataFormats.UnicodeText, text);
            data.SetData(DataFormats.Text, text);
            SetDataObject(data);
        }

        /// <summary>Puts a text of the program's own on the clipboard (a translation, a short
        /// URL, ...): its clip then names the program as its source.</summary>
        public static void SetVelriNiaText(string text)
        {
            SetText(text);
            lock (_locker) _velriNiaTextSequenceNumber = WinApiManager.GetLastClipboardSequenceNumber();
        }

        /// <summary>Puts a screenshot of the program's own on the clipboard, with its title.</summary>
        public static void SetVelriNiaScreenshot(Bitmap screenshot, string title = null)
        {
            SetImage(screenshot);
            lock (_locker)
            {
                _velriNiaScreenshotSequenceNumber = WinApiManager.GetLastClipboardSequenceNumber();
                _velriNiaScreenshotTitle = title;
            }
        }

        public static void SetVelriNiaImage(Image image) => SetVelriNiaScreenshot(new Bitmap(image));

        /// <summary>Puts the data on the clipboard, trying again while another application holds
        /// it; a failure is reported through Monitor.</summary>
        private static void SetDataObject(IDataObject data)
        {
            try
            {
                if (Platform.IsWindows)
                {
                    Clipboard.SetDataObject(data, true, ClipboardAttempts, ClipboardAttemptDelay);
                }
                else
                {
                    var result = Ole32.OleSetClipboard(data);
                    if (result != 0) throw new ExternalException("Requested Clipboard operation did not succeed.", result);
                }
            }
            catch (Exception ex) when (ex is ExternalException || ex is ThreadStateException)
            {
                Log.Error($"ClipboardManager.SetDataObject(IDataObject) ==> Error: {ex.Message}", ex);
                Monitor?.Invoke(null, new ErrorEventArgs(ex));
            }
        }

        /// <summary>Marks the clipboard's current content as a write of the program's own that is
        /// not to be handled as a clipboard change.</summary>
        private static void IgnoreCurrentClipboardChange()
        {
            lock (_locker) _ignoredSequenceNumber = WinApiManager.GetLastClipboardSequenceNumber();
        }

        #endregion

        #region Reading

        /// <summary>The clipboard's content, tried a few times while another application holds the
        /// clipboard; null when it cannot be read.</summary>
        private static IDataObject GetDataObject(int attempts)
        {
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    if (Platform.IsWindows) return Clipboard.GetDataObject();

                    var result = Ole32.OleGetClipboard(out var data);
                    if (result != 0) throw new ExternalException("Requested Clipboard operation did not succeed.", result);
                    return data;
                }
                catch (ExternalException ex)
                {
                    if (attempt >= attempts)
                    {
                        Log.Error($"ClipboardManager.GetDataObject(int) ==> Error: {ex.Message}", ex);
                        Monitor?.Invoke(null, new ErrorEventArgs(ex));
                        return null;
                    }
                    Thread.Sleep(ClipboardAttemptDelay);
                }
            }
        }

        /// <summary>The clipboard's text, or with includeImage its image when it has no text;
        /// null when there is neither.</summary>
        public static object GetClipboardDataValue(bool includeImage, int attempts)
        {
            var data = GetDataObject(attempts);
            if (data == null) return null;

            var text = GetString(data, DataFormats.UnicodeText) ?? GetString(data, DataFormats.Text);
            if (text != null) return text;

            return includeImage ? GetImage(data) : null;
        }

        /// <summary>
        /// Reads the clipboard into a model: a file list, rich text, HTML, CSV, an image or text,
        /// in this order of preference, with the window and application the content came from.
        /// Null when the clipboard holds none of them.
        /// </summary>
        public static ClipboardDataModel CreateClipboardDataModel()
        {
            var data = GetDataObject(ClipboardAttempts);
            if (data == null) return null;

            var sequenceNumber = WinApiManager.GetLastClipboardSequenceNumber();
            var text = GetString(data, DataFormats.UnicodeText) ?? GetString(data, DataFormats.Text);
            ClipboardDataModel model = null;

            var files = GetFiles(data);
            var rtf = GetString(data, DataFormats.Rtf);
            var html = GetString(data, DataFormats.Html);
            var csv = GetString(data, DataFormats.CommaSeparatedValue);
            Image image;

            if (files != null && files.Length > 0)
            {
                model = new ClipboardDataModel(EntryType.File, string.Join(Environment.NewLine, files), files);
            }
            else if (!string.IsNullOrWhiteSpace(rtf))
            {
                model = new ClipboardDataModel(EntryType.Rtf, text ?? RtfToText(rtf), rtf);
            }
            else if (!string.IsNullOrWhiteSpace(html))
            {
                var document = HtmlFromClipboardHtml(html);
                model = new ClipboardDataModel(EntryType.Html, text ?? HtmlToText(document), document);
            }
            else if (!string.IsNullOrWhiteSpace(csv))
            {
                model = new ClipboardDataModel(EntryType.CommaSeparatedValue, text ?? csv, csv);
            }
            else if ((image = GetImage(data)) != null)
            {
                string title = null;
                lock (_locker)
                {
                    if (sequenceNumber == _velriNiaScreenshotSequenceNumber) title = _velriNiaScreenshotTitle;
                }
                model = new ClipboardDataModel(EntryType.Image, title, image);
            }
            else if (text != null)
            {
                model = new ClipboardDataModel(EntryType.Text, text, text);
            }

            if (model == null) return null;

            InitializeSource(model, sequenceNumber);
            return model;
        }

        private static string GetString(IDataObject data, string format)
        {
            try
            {
                if (!data.GetDataPresent(format, false)) return null;
                var value = data.GetData(format, false);
                if (value is string text) return text;
                if (value is Stream stream)
                {
                    // Some applications give CSV and HTML as a stream of bytes.
                    using (var reader = new StreamReader(stream, Encoding.Default))
                    {
                        return reader.ReadToEnd().TrimEnd('\0');
                    }
                }
            }
            catch (Exception ex) when (ex is ExternalException || ex is OutOfMemoryException || ex is ArgumentException)
            {
                Log.Warning($"ClipboardManager.GetString(IDataObject, string) ==> {format}: {ex.Message}");
            }
            return null;
        }

        private static string[] GetFiles(IDataObject data)
        {
            try
            {
                if (!data.GetDataPresent(DataFormats.FileDrop, false)) return null;
                var value = data.GetData(DataFormats.FileDrop, false);
                return value as string[] ?? (value as StringCollection)?.Cast<string>().ToArray();
            }
            catch (ExternalException)
            {
                return null;
            }
        }

        private static Image GetImage(IDataObject data)
        {
            try
            {
                if (data.GetDataPresent(DataFormats.Bitmap, true))
                {
                    if (data.GetData(DataFormats.Bitmap, true) is Image image) return image;
                }
                if (data.GetDataPresent("PNG", false) && data.GetData("PNG", false) is Stream png)
                {
                    using (var pngImage = Image.FromStream(png))
                    {
                        return new Bitmap(pngImage);
                    }
                }
            }
            catch (Exception ex) when (ex is ExternalException || ex is ArgumentException)
            {
                Log.Warning($"ClipboardManager.GetImage(IDataObject) ==> {ex.Message}");
            }
            return null;
        }

        /// <summary>The window that put the content on the clipboard and its application; for the
        /// program's own writes the program itself.</summary>
        private static void InitializeSource(ClipboardDataModel model, uint sequenceNumber)
        {
            bool ownWrite;
            lock (_locker)
            {
                ownWrite = sequenceNumber == _velriNiaScreenshotSequenceNumber || sequenceNumber == _velriNiaTextSequenceNumber || sequenceNumber == _ignoredSequenceNumber;
            }

            try
            {
                var ownerWindow = WinApiManager.GetClipboardOwnerWindow();
                model.ClipboardOwnerTitle = ownerWindow == IntPtr.Zero ? null : WinApiManager.GetWindowTitle(ownerWindow);

                uint processId;
                if (ownWrite)
                {
                    processId = (uint)Process.GetCurrentProcess().Id;
                }
                else
                {
                    processId = ownerWindow == IntPtr.Zero ? 0 : WinApiManager.GetWindowProcessIdOf(ownerWindow);
                    if (processId == 0) processId = WinApiManager.GetWindowProcessIdOf(WinApiManager.GetActiveWindow());
                }

                if (processId == 0) return;

                using (var process = Process.GetProcessById((int)processId))
                {
                    model.SourceApplicationName = process.ProcessName;
                    model.SourceApplicationFilePath = process.MainModule?.FileName;
                }

                if (!string.IsNullOrEmpty(model.SourceApplicationFilePath) && File.Exists(model.SourceApplicationFilePath))
                {
                    using (var icon = Icon.ExtractAssociatedIcon(model.SourceApplicationFilePath))
                    {
                        model.SourceApplicationIcon = icon?.ToBitmap();
                    }
                }
            }
            catch (Exception ex)
            {
                // The source is only informative; a process that has ended or cannot be read
                // leaves it unknown.
                Log.Debug($"ClipboardManager.InitializeSource(ClipboardDataModel, uint) ==> {ex.Message}");
            }
        }

        #endregion

        #region Titles

        /// <summary>
        /// A title for an image clip. The format's date and time parts (yyyy, yy, MM, dd, HH, hh,
        /// mm, ss) are replaced with the current date and time, the rest is kept, e.g.
        /// "Screenshot yyyy-MM-dd HH-mm-ss". Without a format the title is the window the image
        /// came from (or "Image", or "Screenshot") with the image's size.
        /// </summary>
        public static string GetClipImageTitle(ClipboardDataModel clipboardData, string imageTitleFormat, bool isScreenshot)
        {
            if (!string.IsNullOrWhiteSpace(imageTitleFormat))
            {
                return CheckImageTitle(FormatDateTime(imageTitleFormat.Trim(), DateTime.Now));
            }

            var name = !string.IsNullOrWhiteSpace(clipboardData?.ClipboardOwnerTitle)
                ? clipboardData.ClipboardOwnerTitle
                : isScreenshot ? Strings.Screenshot : Strings.Image;

            var title = clipboardData?.EntryObject is Image image ? $"{name} {image.Width}x{image.Height}" : name;
            return CheckImageTitle(title);
        }

        /// <summary>The title made fit for a file name: characters a file name cannot have become
        /// spaces, runs of spaces one, and an empty title becomes "Image".</summary>
        public static string CheckImageTitle(string title)
        {
            if (title == null) return Strings.Image;

            var invalid = "<>:\"/\\|?*".ToCharArray().Concat(Path.GetInvalidFileNameChars()).ToArray();
            var builder = new StringBuilder(title.Length);
            foreach (var character in title)
            {
                builder.Append(invalid.Contains(character) || char.IsControl(character) ? ' ' : character);
            }

            var cleaned = string.Join(" ", builder.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).Trim(' ', '.');
            return cleaned.Length == 0 ? Strings.Image : cleaned;
        }

        private static string FormatDateTime(string format, DateTime dateTime)
        {
            var tokens = new[]
            {
                Tuple.Create("yyyy", dateTime.ToString("yyyy")),
                Tuple.Create("yy", dateTime.ToString("yy")),
                Tuple.Create("MM", dateTime.ToString("MM")),
                Tuple.Create("dd", dateTime.ToString("dd")),
                Tuple.Create("HH", dateTime.ToString("HH")),
                Tuple.Create("hh", dateTime.ToString("hh")),
                Tuple.Create("mm", dateTime.ToString("mm")),
                Tuple.Create("ss", dateTime.ToString("ss"))
            };

            var builder = new StringBuilder();
            for (var i = 0; i < format.Length;)
            {
                var token = tokens.FirstOrDefault(t => string.CompareOrdinal(format, i, t.Item1, 0, t.Item1.Length) == 0);
                if (token != null)
                {
                    builder.Append(token.Item2);
                    i += token.Item1.Length;
                }
                else
                {
                    builder.Append(format[i++]);
                }
            }
            return builder.ToString();
        }

        #endregion

        #region Formats

        /// <summary>HTML in the Windows clipboard form (CF_HTML): a header with the byte offsets
        /// of the document and of the fragment, then the document.</summary>
        private static string CreateClipboardHtml(string html)
        {
            const string startFragment = "<!--StartFragment-->";
            const string endFragment = "<!--EndFragment-->";
            const string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{2:D10}\r\nEndFragment:{3:D10}\r\n";

            var document = html.Contains(startFragment)
                ? html
                : "<html><body>" + startFragment + html + endFragment + "</body></html>";

            var headerLength = string.Format(header, 0, 0, 0, 0).Length;
            var start = headerLength + Encoding.UTF8.GetByteCount(document.Substring(0, document.IndexOf(startFragment, StringComparison.Ordinal) + startFragment.Length));
            var end = headerLength + Encoding.UTF8.GetByteCount(document.Substring(0, document.IndexOf(endFragment, StringComparison.Ordinal)));
            return string.Format(header, headerLength, headerLength + Encoding.UTF8.GetByteCount(document), start, end) + document;
        }

        /// <summary>The document of a CF_HTML text (the part its StartHTML/EndHTML byte offsets
        /// mark); HTML without the header is returned as it is.</summary>
        private static string HtmlFromClipboardHtml(string clipboardHtml)
        {
            if (!clipboardHtml.StartsWith("Version:", StringComparison.Ordinal)) return clipboardHtml;

            var bytes = Encoding.UTF8.GetBytes(clipboardHtml);
            var start = HeaderValue(clipboardHtml, "StartHTML:");
            var end = HeaderValue(clipboardHtml, "EndHTML:");
            if (start < 0 || start > bytes.Length)
            {
                var tag = clipboardHtml.IndexOf('<');
                return tag < 0 ? clipboardHtml : clipboardHtml.Substring(tag);
            }
            if (end < start || end > bytes.Length) end = bytes.Length;
            return Encoding.UTF8.GetString(bytes, start, end - start);
        }

        private static int HeaderValue(string header, string name)
        {
            var index = header.IndexOf(name, StringComparison.Ordinal);
            if (index < 0) return -1;
            index += name.Length;
            var endOfLine = header.IndexOfAny(new[] { '\r', '\n' }, index);
            var value = endOfLine < 0 ? header.Substring(index) : header.Substring(index, endOfLine - index);
            return int.TryParse(value.Trim(), out var number) ? number : -1;
        }

        private static string HtmlToText(string html)
        {
            var document = new HtmlAgilityPack.HtmlDocument();
            document.LoadHtml(html);
            return HtmlEntity.DeEntitize(document.DocumentNode.InnerText).Trim();
        }

        private static string RtfToText(string rtf)
        {
            try
            {
                using (var richTextBox = new RichTextBox { Rtf = rtf })
                {
                    return richTextBox.Text;
                }
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }

        #endregion
    }
}
