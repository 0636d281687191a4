using System;
using System.Diagnostics;
using System.IO;
using VelriNia.Common.Log;
using VelriNia.Common.Types;

namespace VelriNia.Manager.Managers
{
    /// <summary>Opens files in other applications.</summary>
    public static class ApplicationManager
    {
        /// <summary>
        /// Opens the clip's file in the application the system uses for its type and waits until
        /// that application is closed, so that the caller can read back what the user changed.
        /// Returns whether an application was started. A file list has no single file to open.
        /// </summary>
        public static bool OpenApplication(string filePath, EntryType entryType)
        {
            if (entryType == EntryType.Undefined || entryType == EntryType.File || !File.Exists(filePath)) return false;

            try
            {
                using (var process = Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true }))
                {
                    if (process == null) return false;
                    process.WaitForExit();
                    return true;
                }
            }
            catch (Exception ex) when (ex is System.ComponentModel.Win32Exception || ex is InvalidOperationException)
            {
                Log.Error($"ApplicationManager.OpenApplication(string, EntryType) ==> {filePath}: {ex.Message}", ex);
                return false;
            }
        }

        /// <summary>
        /// Runs a program with the given arguments, hidden, and waits until it has finished (the
        /// GIF compressor writes its output file before the caller reads it).
        /// </summary>
        public static void RunExeFile(string exeFilePath, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(exeFilePath, arguments) { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden }))
            {
                process?.WaitForExit();
            }
        }
    }
}
