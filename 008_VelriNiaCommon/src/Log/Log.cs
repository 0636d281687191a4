using System;
using System.IO;
using System.Text;

namespace VelriNia.Common.Log
{
    [Flags]
    public enum LogLevel
    {
        None = 0,
        Fatal = 1,
        Error = 2,
        Warning = 4,
        Info = 8,
        Verbose = 16,
        Debug = 32,
        Trace = 64
    }

    /// <summary>
    /// The program's log: each line goes to the debugger and to the log file once their targets
    /// are added, if its level is among the levels set. Fatal lines are always written.
    /// </summary>
    public static class Log
    {
        private static readonly object SyncRoot = new object();
        private static LogLevel _logLevel = LogLevel.Info | LogLevel.Warning | LogLevel.Error;
        private static bool _debuggerTarget;
        private static string _fileTarget;

        public static void SetLogLevel(LogLevel logLevel) => _logLevel = logLevel;

        public static void AddDebuggerTarget() => _debuggerTarget = true;

        /// <summary>
        /// Writes the log to the given file; with overwrite the file starts empty, else lines are
        /// appended to what it holds.
        /// </summary>
        public static void AddFileTarget(string fileName, bool overwrite)
        {
            var directoryName = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(directoryName))
                Directory.CreateDirectory(directoryName);
            if (overwrite)
                File.WriteAllText(fileName, string.Empty);
            _fileTarget = fileName;
        }

        public static void Fatal(string message, Exception exception = null) => Write(LogLevel.Fatal, message, exception);

        public static void Error(string message, Exception exception = null) => Write(LogLevel.Error, message, exception);

        public static void Warning(string message, Exception exception = null) => Write(LogLevel.Warning, message, exception);

        public static void Info(string message, Exception exception = null) => Write(LogLevel.Info, message, exception);

        public static void Debug(string message, Exception exception = null) => Write(LogLevel.Debug, message, exception);

        public static void Trace(string message, Exception exception = null) => Write(LogLevel.Trace, message, exception);

        private static void Write(LogLevel level, string message, Exception exception)
        {
            if (level != LogLevel.Fatal && (_logLevel & level) == 0)
                return;

            var line = new StringBuilder()
                .AppendFormat("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, level.ToString().ToUpperInvariant(), message);
            if (exception != null)
                line.AppendLine().Append(exception);

            lock (SyncRoot)
            {
                if (_debuggerTarget)
                    System.Diagnostics.Debug.WriteLine(line.ToString());
                if (_fileTarget != null)
                {
                    try
                    {
                        File.AppendAllText(_fileTarget, line.AppendLine().ToString());
                    }
                    catch (IOException)
                    {
                        // A log line that cannot be written is dropped, so logging never breaks the caller.
                    }
                }
            }
        }
    }
}
