using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelriNia.Common.Log;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// Watches the program's folders (saved root folders, the pinned clips folder, ...) for
    /// changes made outside the program. Each folder has a monitor under the id of its folder
    /// model; every change is reported through Monitor with that id as the sender. Watching can
    /// be paused as a whole while the program itself changes the folders.
    /// </summary>
    public static class FileSystemManager
    {
        private sealed class FileSystemMonitor
        {
            public Guid Id;
            public string Path;
            public bool Enabled;
            public FileSystemWatcher Watcher;
        }

        private static readonly object _locker = new object();
        private static readonly Dictionary<Guid, FileSystemMonitor> _monitors = new Dictionary<Guid, FileSystemMonitor>();
        private static bool _watching = true;

        /// <summary>A file or folder in a watched folder was created, changed, deleted or
        /// renamed; the sender is the id of the monitor (of its folder).</summary>
        public static event FileSystemEventHandler Monitor;

        /// <summary>Watches the folder (or file) under the id; a monitor already under the id is
        /// replaced.</summary>
        public static void AddFileSystemMonitor(Guid id, string path)
        {
            lock (_locker)
            {
                if (_monitors.TryGetValue(id, out var existing)) DisposeWatcher(existing);

                var monitor = new FileSystemMonitor { Id = id, Path = path, Enabled = true };
                _monitors[id] = monitor;
                CreateWatcher(monitor);
            }
        }

        /// <summary>Turns the monitor under the id on again, for the path.</summary>
        public static void EnableFileSystemMonitor(Guid id, string path)
        {
            lock (_locker)
            {
                if (!_monitors.TryGetValue(id, out var monitor))
                {
                    monitor = new FileSystemMonitor { Id = id };
                    _monitors[id] = monitor;
                }

                DisposeWatcher(monitor);
                monitor.Path = path;
                monitor.Enabled = true;
                CreateWatcher(monitor);
            }
        }

        /// <summary>Turns the monitor under the id off; it is kept, so it can be turned on again.</summary>
        public static void DisableFileSystemMonitor(Guid id)
        {
            lock (_locker)
            {
                if (!_monitors.TryGetValue(id, out var monitor)) return;
                DisposeWatcher(monitor);
                monitor.Enabled = false;
            }
        }

        /// <summary>Whether the monitor under the id is on; null when there is none.</summary>
        public static bool? IsFileSystemMonitorEnabled(Guid id)
        {
            lock (_locker)
            {
                return _monitors.TryGetValue(id, out var monitor) ? monitor.Enabled : (bool?)null;
            }
        }

        /// <summary>Stops watching the folder under the id (it is missing) but keeps its monitor
        /// and whether it is on.</summary>
        public static void ClearFileSystemMonitor(Guid id)
        {
            lock (_locker)
            {
                if (_monitors.TryGetValue(id, out var monitor)) DisposeWatcher(monitor);
            }
        }

        /// <summary>Removes the monitor under the id.</summary>
        public static void RemoveFileSystemMonitor(Guid id)
        {
            lock (_locker)
            {
                if (!_monitors.TryGetValue(id, out var monitor)) return;
                DisposeWatcher(monitor);
                _monitors.Remove(id);
            }
        }

        /// <summary>Removes the monitors of the path.</summary>
        public static void RemoveSpecificFileSystemMonitor(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) return;

            lock (_locker)
            {
                foreach (var monitor in _monitors.Values.Where(m => SamePath(m.Path, path)).ToList())
                {
                    DisposeWatcher(monitor);
                    _monitors.Remove(monitor.Id);
                }
            }
        }

        /// <summary>Removes every monitor.</summary>
        public static void Clear()
        {
            lock (_locker)
            {
                foreach (var monitor in _monitors.Values) DisposeWatcher(monitor);
                _monitors.Clear();
            }
        }

        /// <summary>Resumes reporting changes.</summary>
        public static void StartWatching()
        {
            lock (_locker)
            {
                _watching = true;
                foreach (var monitor in _monitors.Values.Where(m => m.Watcher != null)) monitor.Watcher.EnableRaisingEvents = true;
            }
        }

        /// <summary>Pauses reporting changes (while the program changes the folders itself).</summary>
        public static void StopWatching()
        {
            lock (_locker)
            {
                _watching = false;
                foreach (var monitor in _monitors.Values.Where(m => m.Watcher != null)) monitor.Watcher.EnableRaisingEvents = false;
            }
        }

        private static void CreateWatcher(FileSystemMonitor monitor)
        {
            if (!monitor.Enabled || string.IsNullOrWhiteSpace(monitor.Path)) return;

            try
            {
                FileSystemWatcher watcher;
                if (Directory.Exists(monitor.Path))
                {
                    watcher = new FileSystemWatcher(monitor.Path) { IncludeSubdirectories = true };
                }
                else if (File.Exists(monitor.Path))
                {
                    watcher = new FileSystemWatcher(Path.GetDirectoryName(monitor.Path), Path.GetFileName(monitor.Path));
                }
                else
                {
                    Log.Warning($"FileSystemManager.CreateWatcher(): the path does not exist: {monitor.Path}");
                    return;
                }

                watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.Size;
                var id = monitor.Id;
                watcher.Created += (sender, e) => Monitor?.Invoke(id, e);
                watcher.Changed += (sender, e) => Monitor?.Invoke(id, e);
                watcher.Deleted += (sender, e) => Monitor?.Invoke(id, e);
                watcher.Renamed += (sender, e) => Monitor?.Invoke(id, e);
                watcher.Error += (sender, e) => Log.Error($"FileSystemManager: watching {monitor.Path} failed: {e.GetException()?.Message}", e.GetException());
                watcher.EnableRaisingEvents = _watching;
                monitor.Watcher = watcher;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is IOException || ex is PlatformNotSupportedException)
            {
                Log.Error($"FileSystemManager.CreateWatcher(): {monitor.Path}: {ex.Message}", ex);
            }
        }

        private static void DisposeWatcher(FileSystemMonitor monitor)
        {
            if (monitor.Watcher == null) return;
            monitor.Watcher.EnableRaisingEvents = false;
            monitor.Watcher.Dispose();
            monitor.Watcher = null;
        }

        private static bool SamePath(string first, string second)
        {
            if (first == null || second == null) return false;
            var comparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return string.Equals(Path.GetFullPath(first).TrimEnd(Path.DirectorySeparatorChar), Path.GetFullPath(second).TrimEnd(Path.DirectorySeparatorChar), comparison);
        }
    }
}
