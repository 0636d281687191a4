using System;
using System.IO;

namespace VelriNia.ShellContextMenu.Types
{
    /// <summary>The extension's own log: a text file in the temporary folder.</summary>
    public static class LogManager
    {
        public enum RecordType
        {
            Undefined,
            Info,
            Warning,
            Error
        }

        private static readonly object _locker = new object();

        public static string LogFilePath { get; } = Path.Combine(Path.GetTempPath(), "VelriNia.ShellContextMenu.log");

        /// <summary>Appends a line: "[type] text", after the date and time unless addDateTime is false.</summary>
        public static void Write(RecordType recordType, string text, bool addDateTime = true)
        {
            var line = recordType == RecordType.Undefined ? text : $"[{recordType}] {text}";
            if (addDateTime) line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {line}";

            try
            {
                lock (_locker)
                {
                    File.AppendAllText(LogFilePath, line + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // The log is for diagnosis only.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
