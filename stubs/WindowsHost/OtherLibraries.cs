// Stand-in for the Windows host: ole32, shell32, gdi32, dwmapi, wininet, the Restart Manager and
// the taskbar's ITaskbarList3. The clipboard and the dropped-file lists do their job; what has no
// counterpart here (DWM thumbnails, shell icons, the taskbar, file-lock owners) fails as the
// Windows call fails.
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace VelriNia.WindowsHost
{
    public static class Ole32
    {
        /// <summary>Puts the data on the clipboard (what Clipboard.SetDataObject does through
        /// OleSetClipboard on Windows).</summary>
        public static int OleSetClipboard(System.Windows.Forms.IDataObject dataObject) => HostClipboard.SetDataObject(dataObject);

        /// <summary>The clipboard's content (what Clipboard.GetDataObject reads through
        /// OleGetClipboard on Windows).</summary>
        public static int OleGetClipboard(out System.Windows.Forms.IDataObject dataObject) => HostClipboard.GetDataObject(out dataObject);

        private const int TYMED_HGLOBAL = 1;

        /// <summary>Frees a storage medium: global memory is freed unless another object owns it.</summary>
        public static void ReleaseStgMedium(ref STGMEDIUM medium)
        {
            if (medium.pUnkForRelease != null)
            {
                if (Marshal.IsComObject(medium.pUnkForRelease)) Marshal.ReleaseComObject(medium.pUnkForRelease);
            }
            else if (medium.tymed == TYMED.TYMED_HGLOBAL && medium.unionmember != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(medium.unionmember);
            }
            medium.unionmember = IntPtr.Zero;
            medium.tymed = TYMED.TYMED_NULL;
        }
    }

    public static class Shell32
    {
        /// <summary>Shell icons have no counterpart here: nothing is found.</summary>
        public static IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, uint uFlags)
        {
            Platform.LastError = Platform.ERROR_FILE_NOT_FOUND;
            return IntPtr.Zero;
        }

        /// <summary>Reads a dropped-file list (a DROPFILES block): with iFile 0xFFFFFFFF the
        /// number of files, else the length of file iFile, copied into lpszFile when given.</summary>
        public static uint DragQueryFile(IntPtr hDrop, uint iFile, StringBuilder lpszFile, int cch)
        {
            if (hDrop == IntPtr.Zero) return 0;

            // DROPFILES: DWORD pFiles; POINT pt; BOOL fNC; BOOL fWide; then the names, each ending
            // with a null and the list with a second one.
            var offset = Marshal.ReadInt32(hDrop, 0);
            var wide = Marshal.ReadInt32(hDrop, 16) != 0;
            var charSize = wide ? 2 : 1;

            uint index = 0;
            var position = offset;
            while (true)
            {
                var name = wide ? Marshal.PtrToStringUni(hDrop + position) : Marshal.PtrToStringAnsi(hDrop + position);
                if (string.IsNullOrEmpty(name)) break;

                if (index == iFile)
                {
                    if (lpszFile == null) return (uint)name.Length;
                    var copied = Math.Min(name.Length, Math.Max(0, cch - 1));
                    lpszFile.Clear();
                    lpszFile.Append(name, 0, copied);
                    return (uint)copied;
                }

                position += (name.Length + 1) * charSize;
                index++;
            }

            return iFile == 0xFFFFFFFF ? index : 0;
        }
    }

    public static class Gdi32
    {
        /// <summary>GDI objects have no counterpart here.</summary>
        public static bool DeleteObject(IntPtr hObject)
        {
            Platform.LastError = Platform.ERROR_INVALID_PARAMETER;
            return false;
        }
    }

    /// <summary>The desktop window manager (live thumbnails, window frames) has no counterpart
    /// here: every call answers that composition is off.</summary>
    public static class Dwmapi
    {
        public static int DwmSetWindowAttribute(IntPtr hwnd, int attribute) => Platform.DWM_E_COMPOSITIONDISABLED;
        public static int DwmGetWindowAttribute(IntPtr hwnd, int attribute) => Platform.DWM_E_COMPOSITIONDISABLED;
        public static int DwmSetIconicThumbnail(IntPtr hwnd, IntPtr hBitmap, int flags) => Platform.DWM_E_COMPOSITIONDISABLED;
        public static int DwmSetIconicLivePreviewBitmap(IntPtr hwnd, IntPtr hBitmap, IntPtr ptClient, uint flags) => Platform.DWM_E_COMPOSITIONDISABLED;
        public static bool DwmIsCompositionEnabled() => false;
    }

    public static class Wininet
    {
        private const int INTERNET_CONNECTION_LAN = 0x02;
        private const int INTERNET_CONNECTION_OFFLINE = 0x20;

        /// <summary>Whether a network connection is up (nothing is called on the network).</summary>
        public static bool InternetGetConnectedState(out int flags, int reserved)
        {
            bool available;
            try { available = NetworkInterface.GetIsNetworkAvailable(); }
            catch (Exception) { available = false; }
            flags = available ? INTERNET_CONNECTION_LAN : INTERNET_CONNECTION_OFFLINE;
            return available;
        }
    }

    /// <summary>The Restart Manager (which processes hold a file) has no counterpart here.</summary>
    public static class Rstrtmgr
    {
        public static int RmStartSession(out uint sessionHandle)
        {
            sessionHandle = 0;
            return Platform.ERROR_CALL_NOT_IMPLEMENTED;
        }
    }

    /// <summary>The taskbar button (ITaskbarList3: progress, overlay icon, thumbnail toolbar) has
    /// no counterpart here: creating the taskbar object fails as for a class not registered.</summary>
    public static class TaskbarList
    {
        public static int SetProgressState(IntPtr hwnd, int flags) => Platform.REGDB_E_CLASSNOTREG;
        public static int SetOverlayIcon(IntPtr hwnd, IntPtr hIcon, string description) => Platform.REGDB_E_CLASSNOTREG;
        public static int ThumbBarAddButtons(IntPtr hwnd, int count) => Platform.REGDB_E_CLASSNOTREG;
        public static int ThumbBarUpdateButtons(IntPtr hwnd, int count) => Platform.REGDB_E_CLASSNOTREG;
    }
}
