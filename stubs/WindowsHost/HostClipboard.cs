// Stand-in for the Windows host: the clipboard of ole32/user32 (OleSetClipboard, OleGetClipboard,
// GetClipboardSequenceNumber, AddClipboardFormatListener/WM_CLIPBOARDUPDATE, GetClipboardOwner)
// on the X11 CLIPBOARD selection. What the program puts on the clipboard is offered to other
// applications under the X targets that stand for its formats (UTF8_STRING, text/html, text/rtf,
// image/png, text/uri-list, text/csv); what another application put there is read back into the
// same Windows Forms formats. Each time any client takes the clipboard the sequence number moves
// and WM_CLIPBOARDUPDATE goes to every registered window, as on Windows.
//
// Measured under Xvfb with Mono 6.8: the Windows Forms clipboard itself cannot stand in here. It
// returns no image at all, and after the program's own first write it fails to read other
// applications' text (a SerializationException), so the program's wrappers use this stand-in.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VelriNia.WindowsHost
{
    internal static class HostClipboard
    {
        private const int WM_CLIPBOARDUPDATE = 0x031D;

        private static readonly object _sync = new object();
        private static readonly HashSet<IntPtr> _listeners = new HashSet<IntPtr>();
        private static uint _sequenceNumber = 1;

        // The content the program put on the clipboard, while it is the program's.
        private static IDataObject _ownData;
        private static Dictionary<string, byte[]> _ownTargets;
        private static bool _ownsSelection;
        private static int _ownNotificationsPending;

        private static readonly string[] TextTargets = { "UTF8_STRING", "text/plain;charset=utf-8", "STRING", "TEXT", "text/plain" };
        private static readonly string[] HtmlTargets = { "text/html" };
        private static readonly string[] RtfTargets = { "text/rtf", "application/rtf", "text/richtext" };
        private static readonly string[] ImageTargets = { "image/png", "image/bmp", "image/jpeg", "image/gif", "image/tiff" };
        private static readonly string[] FileTargets = { "text/uri-list", "x-special/gnome-copied-files" };
        private static readonly string[] CsvTargets = { "text/csv" };

        // --- Listeners and the sequence number ---

        public static bool AddListener(IntPtr window)
        {
            // Only handles of this program's Windows Forms controls are taken.
            // AddClipboardFormatListener on Windows accepts any valid window handle, so a native
            // window with no Control behind it, which Windows would accept, is refused here with
            // ERROR_INVALID_WINDOW_HANDLE.
            if (Control.FromHandle(window) == null)
            {
                Platform.LastError = Platform.ERROR_INVALID_WINDOW_HANDLE;
                return false;
            }

            // The connection is opened now, so that changes are seen from here on.
            XHost.Instance?.Invoke(() => { });
            lock (_sync) _listeners.Add(window);
            Platform.LastError = Platform.ERROR_SUCCESS;
            return true;
        }

        public static bool RemoveListener(IntPtr window)
        {
            bool removed;
            lock (_sync) removed = _listeners.Remove(window);
            Platform.LastError = removed ? Platform.ERROR_SUCCESS : Platform.ERROR_INVALID_PARAMETER;
            return removed;
        }

        public static uint SequenceNumber
        {
            get
            {
                // Changes are seen from the first question on.
                XHost.Instance?.Invoke(() => { });
                lock (_sync) return _sequenceNumber;
            }
        }

        /// <summary>The clipboard changed: the number moves on and every listener is told.</summary>
        private static void Changed()
        {
            IntPtr[] listeners;
            lock (_sync)
            {
                _sequenceNumber++;
                listeners = _listeners.ToArray();
            }

            foreach (var window in listeners)
                HostWindows.PostMessage(window, WM_CLIPBOARDUPDATE, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>Some client took the clipboard (on the connection's thread).</summary>
        public static void OnOwnerChanged(XHost host, IntPtr owner)
        {
            lock (_sync)
            {
                // The program's own writes were counted when they were made.
                if (owner == host.Window && _ownNotificationsPending > 0)
                {
                    _ownNotificationsPending--;
                    return;
                }
            }
            Changed();
        }

        public static IntPtr Owner
        {
            get
            {
                var host = XHost.Instance;
                return host == null ? IntPtr.Zero : host.Invoke(() => X11.XGetSelectionOwner(host.Display, host.Clipboard));
            }
        }

        // --- Writing ---

        public static int SetDataObject(IDataObject data)
        {
            var targets = data == null ? new Dictionary<string, byte[]>() : ToTargets(data);
            var host = XHost.Instance;

            if (host != null)
            {
                var owned = host.Invoke(() =>
                {
                    lock (_sync)
                    {
                        // The data is copied when it is set. OleSetClipboard keeps the data object
                        // itself and renders its formats from it when a reader asks, so a change
                        // made to the object after this call would be seen by readers on Windows
                        // but not here.
                        _ownData = Copy(data);
                        _ownTargets = targets;
                        if (host.HasXFixes) _ownNotificationsPending++;
                    }
                    X11.XSetSelectionOwner(host.Display, host.Clipboard, host.Window, IntPtr.Zero);
                    var ok = X11.XGetSelectionOwner(host.Display, host.Clipboard) == host.Window;
                    lock (_sync)
                    {
                        _ownsSelection = ok;
                        if (!ok && host.HasXFixes) _ownNotificationsPending--;
                    }
                    return ok;
                });
                if (!owned) return Platform.CLIPBRD_E_CANT_OPEN;
            }
            else
            {
                lock (_sync)
                {
                    _ownData = Copy(data);
                    _ownTargets = targets;
                    _ownsSelection = true;
                }
            }

            Changed();
            return Platform.S_OK;
        }

        /// <summary>Another client took the clipboard from the stand-in.</summary>
        public static void OnSelectionClear(XHost host, IntPtr selection)
        {
            if (selection != host.Clipboard) return;
            lock (_sync)
            {
                _ownsSelection = false;
                _ownData = null;
                _ownTargets = null;
            }
        }

        /// <summary>Another client asks for the content the program put on the clipboard.</summary>
        public static void OnSelectionRequest(XHost host, IntPtr ev)
        {
            var requestor = X11.ReadLong(ev, X11.Field(5));
            var selection = X11.ReadLong(ev, X11.Field(6));
            var target = X11.ReadLong(ev, X11.Field(7));
            var property = X11.ReadLong(ev, X11.Field(8));
            var time = X11.ReadLong(ev, X11.Field(9));
            if (property == IntPtr.Zero) property = target;

            Dictionary<string, byte[]> targets;
            lock (_sync) targets = _ownsSelection ? _ownTargets : null;

            var answered = false;
            if (targets != null && selection == host.Clipboard)
            {
                var targetName = host.AtomName(target);
                if (target == host.Targets)
                {
                    var atoms = new List<IntPtr> { host.Targets };
                    atoms.AddRange(targets.Keys.Select(host.Atom));
                    answered = host.Checked(() => X11.XChangeProperty(host.Display, requestor, property, host.Atom("ATOM"), 32, X11.PropModeReplace, atoms.ToArray(), atoms.Count)) == 0;
                }
                else if (targetName != null && targets.TryGetValue(targetName, out var bytes) && bytes.Length / 4 < MaxRequestUnits(host))
                {
                    answered = host.Checked(() => X11.XChangeProperty(host.Display, requestor, property, target, 8, X11.PropModeReplace, bytes, bytes.Length)) == 0;
                }
            }

            var reply = Marshal.AllocHGlobal(X11.XEventSize);
            try
            {
                for (var i = 0; i < X11.XEventSize; i++) Marshal.WriteByte(reply, i, 0);
                Marshal.WriteInt32(reply, 0, X11.SelectionNotify);
                Marshal.WriteInt32(reply, X11.Field(2), 1);
                Marshal.WriteIntPtr(reply, X11.Field(3), host.Display);
                Marshal.WriteIntPtr(reply, X11.Field(4), requestor);
                Marshal.WriteIntPtr(reply, X11.Field(5), selection);
                Marshal.WriteIntPtr(reply, X11.Field(6), target);
                Marshal.WriteIntPtr(reply, X11.Field(7), answered ? property : IntPtr.Zero);
                Marshal.WriteIntPtr(reply, X11.Field(8), time);
                host.Checked(() => X11.XSendEvent(host.Display, requestor, false, IntPtr.Zero, reply));
            }
            finally
            {
                Marshal.FreeHGlobal(reply);
            }
        }

        private static long MaxRequestUnits(XHost host)
        {
            var extended = X11.XExtendedMaxRequestSize(host.Display).ToInt64();
            return (extended > 0 ? extended : X11.XMaxRequestSize(host.Display).ToInt64()) - 64;
        }

        /// <summary>The X targets (and their bytes) for the Windows Forms formats of the data.</summary>
        private static Dictionary<string, byte[]> ToTargets(IDataObject data)
        {
            var targets = new Dictionary<string, byte[]>();

            foreach (var format in data.GetFormats(false))
            {
                object value;
                try { value = data.GetData(format, false); }
                catch (Exception) { continue; }
                if (value == null) continue;

                if (format == DataFormats.UnicodeText || format == DataFormats.Text || format == DataFormats.StringFormat || format == DataFormats.OemText)
                {
                    if (value is string text) AddAll(targets, TextTargets, Encoding.UTF8.GetBytes(text));
                }
                else if (format == DataFormats.Html)
                {
                    if (value is string html) AddAll(targets, HtmlTargets, Encoding.UTF8.GetBytes(HtmlFromClipboardFormat(html)));
                }
                else if (format == DataFormats.Rtf)
                {
                    if (value is string rtf) AddAll(targets, RtfTargets, Encoding.UTF8.GetBytes(rtf));
                }
                else if (format == DataFormats.CommaSeparatedValue)
                {
                    if (value is string csv) AddAll(targets, CsvTargets, Encoding.UTF8.GetBytes(csv));
                }
                else if (format == DataFormats.Bitmap || format == DataFormats.Dib || format == typeof(Bitmap).FullName)
                {
                    if (value is Image image && !targets.ContainsKey("image/png"))
                    {
                        using (var stream = new MemoryStream())
                        {
                            image.Save(stream, ImageFormat.Png);
                            targets["image/png"] = stream.ToArray();
                        }
                    }
                }
                else if (format == DataFormats.FileDrop)
                {
                    var paths = value as string[] ?? (value as StringCollection)?.Cast<string>().ToArray();
                    if (paths != null)
                    {
                        var uris = paths.Select(p => new Uri(Path.GetFullPath(p)).AbsoluteUri).ToArray();
                        targets["text/uri-list"] = Encoding.UTF8.GetBytes(string.Join("\r\n", uris) + "\r\n");
                        targets["x-special/gnome-copied-files"] = Encoding.UTF8.GetBytes("copy\n" + string.Join("\n", uris));
                    }
                }
                else if (value is string custom)
                {
                    // A format of the program's own is offered under its own name.
                    targets[format] = Encoding.UTF8.GetBytes(custom);
                }
            }

            return targets;
        }

        private static void AddAll(Dictionary<string, byte[]> targets, string[] names, byte[] bytes)
        {
            foreach (var name in names)
                if (!targets.ContainsKey(name)) targets[name] = bytes;
        }

        // --- Reading ---

        public static int GetDataObject(out IDataObject data)
        {
            var host = XHost.Instance;
            if (host == null)
            {
                lock (_sync) data = Copy(_ownData);
                return Platform.S_OK;
            }

            data = host.Invoke(() =>
            {
                // A client that took the clipboard meanwhile is noticed first.
                host.PumpEvents();
                lock (_sync)
                {
                    if (_ownsSelection) return Copy(_ownData);
                }
                return ReadForeign(host);
            });
            // A failure is never reported. An owner that does not answer, or answers with nothing,
            // only leaves formats out of the data. OleGetClipboard on Windows can instead fail
            // with CLIPBRD_E_CANT_OPEN.
            return Platform.S_OK;
        }

        /// <summary>A copy of the data whose images are copies too: like the Windows clipboard, it
        /// keeps its own content and gives each reader its own.</summary>
        private static IDataObject Copy(IDataObject source)
        {
            var copy = new DataObject();
            if (source == null) return copy;
            foreach (var format in source.GetFormats(false))
            {
                try
                {
                    var value = source.GetData(format, false);
                    if (value is Image image) value = new Bitmap(image);
                    if (value != null) copy.SetData(format, false, value);
                }
                catch (Exception) { }
            }
            return copy;
        }

        /// <summary>Reads another client's clipboard content (on the connection's thread).</summary>
        private static IDataObject ReadForeign(XHost host)
        {
            var data = new DataObject();
            var owner = X11.XGetSelectionOwner(host.Display, host.Clipboard);
            if (owner == IntPtr.Zero) return data;

            var offered = new HashSet<string>();
            var targetsBytes = Read(host, host.Targets, out var targetsFormat);
            if (targetsBytes != null && targetsFormat == 32)
            {
                for (var i = 0; i + IntPtr.Size <= targetsBytes.Length; i += IntPtr.Size)
                {
                    var atom = IntPtr.Size == 8 ? new IntPtr(BitConverter.ToInt64(targetsBytes, i)) : new IntPtr(BitConverter.ToInt32(targetsBytes, i));
                    var name = host.AtomName(atom);
                    if (name != null) offered.Add(name);
                }
            }
            else
            {
                // An owner that does not list its targets is asked for text only.
                offered.Add("UTF8_STRING");
                offered.Add("STRING");
            }

            var text = ReadText(host, offered, TextTargets);
            if (text != null)
            {
                // Text from another application is given as UnicodeText and Text only. The OemText
                // and Locale formats, which Windows synthesizes from any text on the clipboard,
                // are not added here.
                data.SetData(DataFormats.UnicodeText, false, text);
                data.SetData(DataFormats.Text, false, text);
            }

            var html = ReadText(host, offered, HtmlTargets);
            if (html != null) data.SetData(DataFormats.Html, false, HtmlToClipboardFormat(html));

            var rtf = ReadText(host, offered, RtfTargets);
            if (rtf != null) data.SetData(DataFormats.Rtf, false, rtf);

            var csv = ReadText(host, offered, CsvTargets);
            if (csv != null) data.SetData(DataFormats.CommaSeparatedValue, false, csv);

            foreach (var name in ImageTargets.Where(offered.Contains))
            {
                var bytes = Read(host, host.Atom(name), out _);
                if (bytes == null || bytes.Length == 0) continue;
                try
                {
                    using (var stream = new MemoryStream(bytes))
                    using (var image = Image.FromStream(stream))
                    {
                        data.SetData(DataFormats.Bitmap, false, new Bitmap(image));
                    }
                    break;
                }
                catch (Exception) { }
            }

            foreach (var name in FileTargets.Where(offered.Contains))
            {
                var bytes = Read(host, host.Atom(name), out _);
                if (bytes == null) continue;
                var paths = ParseUriList(Encoding.UTF8.GetString(bytes));
                if (paths.Length > 0)
                {
                    data.SetData(DataFormats.FileDrop, false, paths);
                    break;
                }
            }

            return data;
        }

        private static string ReadText(XHost host, HashSet<string> offered, string[] names)
        {
            foreach (var name in names.Where(offered.Contains))
            {
                var bytes = Read(host, host.Atom(name), out _);
                if (bytes != null) return Decode(bytes, name == "STRING");
            }
            return null;
        }

        private static string Decode(byte[] bytes, bool latin1)
        {
            if (bytes.Length >= 2 && bytes[0] == 0xFF && bytes[1] == 0xFE) return Encoding.Unicode.GetString(bytes, 2, bytes.Length - 2);
            if (bytes.Length >= 2 && bytes[0] == 0xFE && bytes[1] == 0xFF) return Encoding.BigEndianUnicode.GetString(bytes, 2, bytes.Length - 2);
            var text = latin1 ? Encoding.GetEncoding(28591).GetString(bytes) : Encoding.UTF8.GetString(bytes);
            return text.TrimEnd('\0');
        }

        private static string[] ParseUriList(string list)
        {
            var paths = new List<string>();
            foreach (var line in list.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var entry = line.Trim();
                if (entry.Length == 0 || entry.StartsWith("#") || entry == "copy" || entry == "cut") continue;
                if (Uri.TryCreate(entry, UriKind.Absolute, out var uri) && uri.IsFile) paths.Add(uri.LocalPath);
            }
            return paths.ToArray();
        }

        /// <summary>Asks the owner for the target and returns its bytes, or null when it gives
        /// none. Runs on the connection's thread; other events keep being handled meanwhile.</summary>
        private static byte[] Read(XHost host, IntPtr target, out int format)
        {
            format = 0;
            var property = host.TransferProperty;
            X11.XDeleteProperty(host.Display, host.Window, property);
            X11.XConvertSelection(host.Display, host.Clipboard, target, property, host.Window, IntPtr.Zero);
            X11.XFlush(host.Display);

            var ev = Marshal.AllocHGlobal(X11.XEventSize);
            try
            {
                var deadline = DateTime.UtcNow.AddSeconds(2);
                while (host.NextEvent(ev, deadline))
                {
                    var type = X11.ReadInt(ev, 0);
                    if (type == X11.SelectionNotify && X11.ReadLong(ev, X11.Field(4)) == host.Window)
                    {
                        if (X11.ReadLong(ev, X11.Field(7)) == IntPtr.Zero) return null;
                        var bytes = ReadProperty(host, property, out var type2, out format);
                        if (type2 != host.Incr) return bytes;
                        return ReadIncremental(host, property, ev, ref format);
                    }
                    host.Dispatch(ev);
                }
                return null;
            }
            finally
            {
                Marshal.FreeHGlobal(ev);
            }
        }

        private static byte[] ReadIncremental(XHost host, IntPtr property, IntPtr ev, ref int format)
        {
            // The owner sends the content in parts, each when the previous one has been read
            // (deleted); an empty part ends it.
            var content = new MemoryStream();
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (host.NextEvent(ev, deadline))
            {
                if (X11.ReadInt(ev, 0) == X11.PropertyNotify && X11.ReadLong(ev, X11.Field(4)) == host.Window
                    && X11.ReadLong(ev, X11.Field(5)) == property && X11.ReadInt(ev, X11.Field(7)) == X11.PropertyNewValue)
                {
                    var part = ReadProperty(host, property, out _, out format);
                    if (part == null || part.Length == 0) return content.ToArray();
                    content.Write(part, 0, part.Length);
                    deadline = DateTime.UtcNow.AddSeconds(10);
                }
                else
                {
                    host.Dispatch(ev);
                }
            }
            return null;
        }

        private static byte[] ReadProperty(XHost host, IntPtr property, out IntPtr type, out int format)
        {
            type = IntPtr.Zero;
            format = 0;
            if (X11.XGetWindowProperty(host.Display, host.Window, property, IntPtr.Zero, new IntPtr(0x1FFFFFFF), true, IntPtr.Zero,
                    out type, out format, out var items, out _, out var data) != X11.Success)
                return null;
            if (data == IntPtr.Zero) return new byte[0];

            try
            {
                // Items of format 32 are C longs in the client's memory.
                var itemSize = format == 8 ? 1 : format == 16 ? 2 : IntPtr.Size;
                var bytes = new byte[items.ToInt64() * itemSize];
                Marshal.Copy(data, bytes, 0, bytes.Length);
                return bytes;
            }
            finally
            {
                X11.XFree(data);
            }
        }

        // --- CF_HTML, the Windows clipboard form of HTML ---

        /// <summary>The HTML inside a CF_HTML text (its header gives byte offsets of the HTML);
        /// text without the header is HTML already.</summary>
        private static string HtmlFromClipboardFormat(string clipboardHtml)
        {
            if (!clipboardHtml.StartsWith("Version:", StringComparison.Ordinal)) return clipboardHtml;

            var bytes = Encoding.UTF8.GetBytes(clipboardHtml);
            var start = HeaderValue(clipboardHtml, "StartHTML:");
            var end = HeaderValue(clipboardHtml, "EndHTML:");
            if (start < 0 || start > bytes.Length) return clipboardHtml;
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

        /// <summary>Wraps HTML in the CF_HTML header, as Windows applications put HTML on the
        /// clipboard.</summary>
        internal static string HtmlToClipboardFormat(string html)
        {
            const string startFragment = "<!--StartFragment-->";
            const string endFragment = "<!--EndFragment-->";
            const string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{2:D10}\r\nEndFragment:{3:D10}\r\n";

            string document;
            var bodyStart = html.IndexOf("<body", StringComparison.OrdinalIgnoreCase);
            var bodyEnd = html.LastIndexOf("</body>", StringComparison.OrdinalIgnoreCase);
            if (html.Contains(startFragment))
            {
                document = html;
            }
            else if (bodyStart >= 0 && bodyEnd > bodyStart)
            {
                var afterBodyTag = html.IndexOf('>', bodyStart) + 1;
                document = html.Substring(0, afterBodyTag) + startFragment + html.Substring(afterBodyTag, bodyEnd - afterBodyTag) + endFragment + html.Substring(bodyEnd);
            }
            else
            {
                document = "<html><body>" + startFragment + html + endFragment + "</body></html>";
            }

            var headerLength = string.Format(header, 0, 0, 0, 0).Length;
            var documentBytes = Encoding.UTF8.GetBytes(document);
            var fragmentStart = headerLength + Encoding.UTF8.GetByteCount(document.Substring(0, document.IndexOf(startFragment, StringComparison.Ordinal) + startFragment.Length));
            var fragmentEnd = headerLength + Encoding.UTF8.GetByteCount(document.Substring(0, document.IndexOf(endFragment, StringComparison.Ordinal)));
            return string.Format(header, headerLength, headerLength + documentBytes.Length, fragmentStart, fragmentEnd) + document;
        }
    }
}
