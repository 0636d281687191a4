using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using VelriNia.ShellContextMenu.Includes;
using VelriNia.WindowsHost;

namespace VelriNia
{
    /// <summary>
    /// The Windows calls of the extension: the menu Explorer hands it (user32), the dropped-file
    /// list of the selection (shell32), the storage medium (ole32) and its bitmaps (gdi32).
    /// Without Windows they hand on to the Windows host stand-in, where the extension's host is
    /// played by the example.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("gdi32.dll", SetLastError = true, EntryPoint = "DeleteObject")]
        private static extern bool DeleteObjectNative(IntPtr hObject);

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "InsertMenuItemW")]
        private static extern bool InsertMenuItemNative(IntPtr hMenu, uint uItem, bool fByPosition, ref MENUITEMINFO mii);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, EntryPoint = "DragQueryFileW")]
        private static extern uint DragQueryFileNative(IntPtr hDrop, uint iFile, StringBuilder lpszFile, int cch);

        [DllImport("ole32.dll", EntryPoint = "ReleaseStgMedium")]
        private static extern void ReleaseStgMediumNative(ref STGMEDIUM pmedium);

        public static bool DeleteObject(IntPtr hObject) => Platform.IsWindows ? DeleteObjectNative(hObject) : Gdi32.DeleteObject(hObject);

        public static bool InsertMenuItem(IntPtr hMenu, uint uItem, bool fByPosition, ref MENUITEMINFO mii) =>
            Platform.IsWindows
                ? InsertMenuItemNative(hMenu, uItem, fByPosition, ref mii)
                : User32.InsertMenuItem(hMenu, uItem, fByPosition, (uint)mii.fMask, (uint)mii.fType, (uint)mii.fState, mii.wID, mii.dwTypeData, mii.hbmpItem);

        public static uint DragQueryFile(IntPtr hDrop, uint iFile, StringBuilder lpszFile, int cch) =>
            Platform.IsWindows ? DragQueryFileNative(hDrop, iFile, lpszFile, cch) : Shell32.DragQueryFile(hDrop, iFile, lpszFile, cch);

        public static void ReleaseStgMedium(ref STGMEDIUM pmedium)
        {
            if (Platform.IsWindows) ReleaseStgMediumNative(ref pmedium);
            else Ole32.ReleaseStgMedium(ref pmedium);
        }

        public static int HighWord(int number) => (number >> 16) & 0xFFFF;

        public static int LowWord(int number) => number & 0xFFFF;
    }
}
