/*
 * Gives callers one signature for SHGetFileInfo and DestroyIcon on every platform. On Windows each
 * call goes to the shell32 or user32 export. Otherwise it goes to the WindowsHost Shell32 or
 * User32 members. The SHGetFileInfo branch passes neither psfi nor cbFileInfo there, so the struct
 * is left as the caller filled it.
 */
using System;
using System.Runtime.InteropServices;
using VelriNia.WindowsHost;

namespace VelriNia
{
    /// <summary>
    /// The shell's file icons (SHGetFileInfo). Without Windows the Windows host stand-in answers
    /// that no icon is found.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// SHGFI_ and FILE_ATTRIBUTE_ flag values, combined with | into uFlags and
        /// dwFileAttributes. ShgfiLargeicon is 0, so a large icon is what you get whenever
        /// ShgfiSmallicon is not set.
        /// </summary>
        public const uint ShgfiIcon = 0x000000100;
        public const uint ShgfiLinkoverlay = 0x000008000;
        public const uint ShgfiLargeicon = 0x000000000;
        public const uint ShgfiSmallicon = 0x000000001;
        /// <summary>
        /// With this flag the shell uses dwFileAttributes instead of reading the file, so the path
        /// need not exist.
        /// </summary>
        public const uint ShgfiUsefileattributes = 0x000000010;
        public const uint FileAttributeNormal = 0x00000080;

        /// <summary>
        /// Sequential Unicode layout matches SHFILEINFOW. 260 and 80 are the fixed character
        /// lengths of its two inline string buffers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct Shfileinfo
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, EntryPoint = "SHGetFileInfoW")]
        private static extern IntPtr SHGetFileInfoNative(string pszPath, uint dwFileAttributes, ref Shfileinfo psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll", SetLastError = true, EntryPoint = "DestroyIcon")]
        private static extern bool DestroyIconNative(IntPtr hIcon);

        public static IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref Shfileinfo psfi, uint cbFileInfo, uint uFlags) =>
            Platform.IsWindows ? SHGetFileInfoNative(pszPath, dwFileAttributes, ref psfi, cbFileInfo, uFlags) : WindowsHost.Shell32.SHGetFileInfo(pszPath, dwFileAttributes, uFlags);

        /// <summary>
        /// An icon handle returned through ShgfiIcon belongs to the caller and is released here.
        /// </summary>
        public static bool DestroyIcon(IntPtr hIcon) => Platform.IsWindows ? DestroyIconNative(hIcon) : User32.DestroyIcon(hIcon);
    }
}
