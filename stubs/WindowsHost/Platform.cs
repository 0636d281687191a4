// Stand-in for the Windows host: tells the wrappers whether Windows itself is there, and keeps
// the last-error value that the stand-in's calls set the way the Win32 calls set GetLastError.
using System;

namespace VelriNia.WindowsHost
{
    public static class Platform
    {
        /// <summary>True on Windows: the wrappers then call Windows itself and never this stand-in.</summary>
        public static bool IsWindows { get; } = Environment.OSVersion.Platform == PlatformID.Win32NT
                                                || Environment.OSVersion.Platform == PlatformID.Win32Windows;

        [ThreadStatic] private static int _lastError;

        internal static int LastError
        {
            get { return _lastError; }
            set { _lastError = value; }
        }

        internal const int ERROR_SUCCESS = 0;
        internal const int ERROR_INVALID_PARAMETER = 87;
        internal const int ERROR_CALL_NOT_IMPLEMENTED = 120;
        internal const int ERROR_INVALID_WINDOW_HANDLE = 1400;
        internal const int ERROR_INVALID_MENU_HANDLE = 1401;
        internal const int ERROR_HOTKEY_ALREADY_REGISTERED = 1409;
        internal const int ERROR_HOTKEY_NOT_REGISTERED = 1419;
        internal const int ERROR_CLIPBOARD_NOT_OPEN = 1418;
        internal const int ERROR_NOT_SUPPORTED = 50;
        internal const int ERROR_FILE_NOT_FOUND = 2;

        internal const int S_OK = 0;
        internal const int E_NOTIMPL = unchecked((int)0x80004001);
        internal const int E_FAIL = unchecked((int)0x80004005);
        internal const int CLIPBRD_E_CANT_OPEN = unchecked((int)0x800401D0);
        internal const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);
        internal const int DWM_E_COMPOSITIONDISABLED = unchecked((int)0x80263001);
    }

    /// <summary>Stand-in for kernel32's GetLastError, for the calls made to this stand-in.</summary>
    public static class Kernel32
    {
        public static int GetLastError() => Platform.LastError;
    }
}
