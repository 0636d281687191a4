/*
 * Answers Windows version questions by comparing Environment.OSVersion.Version with fixed version
 * numbers, checking Platform.IsWindows first so other systems report false.
 */
using System;
using VelriNia.WindowsHost;

namespace VelriNia.Manager.Managers
{
    /// <summary>Which Windows the program runs on (false for every version without Windows).</summary>
    public static class WindowsManager
    {
        /// <summary>
        /// Version comparison orders by major, then minor, so any later version such as 10.0 also
        /// passes both checks.
        /// </summary>
        private static readonly Version WindowsVista = new Version(6, 0);
        private static readonly Version Windows8 = new Version(6, 2);

        public static bool IsWindowsVistaOrGreater => Platform.IsWindows && Environment.OSVersion.Version >= WindowsVista;

        public static bool IsWindows8OrGreater => Platform.IsWindows && Environment.OSVersion.Version >= Windows8;

        /// <summary>
        /// Unlike the two checks above, this one does not test Platform.IsWindows.
        /// </summary>
        public static bool Is64BitOperatingSystem => Environment.Is64BitOperatingSystem;
    }
}
