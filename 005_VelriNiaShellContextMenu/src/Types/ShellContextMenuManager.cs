/*
 * Registers a COM class as an Explorer context menu handler for a file extension, and unregisters
 * it. Registration stores the class's CLSID as the default value of a named key under the
 * extension's shellex\ContextMenuHandlers key in HKEY_CLASSES_ROOT, then lists the CLSID under the
 * Approved key in HKEY_LOCAL_MACHINE. Unregistration removes every handler key holding that CLSID,
 * then the Approved value. Both throw before touching the registry when the extension is blank.
 */
using System;
using Microsoft.Win32;

namespace VelriNia.ShellContextMenu.Types
{
    /// <summary>Registers the extension with Explorer as the context menu handler of a file type
    /// (run by the COM registration of the assembly).</summary>
    public static class ShellContextMenuManager
    {
        private const string ApprovedKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Shell Extensions\Approved";

        private static string HandlerKeyPath(string filenameExtension, string assemblyHandlerName) =>
            $@"{filenameExtension}\shellex\ContextMenuHandlers\{assemblyHandlerName}";

        public static void RegisterShellContextMenuHandler(Guid guid, string filenameExtension, string assemblyHandlerName, bool addLogRecord)
        {
            if (string.IsNullOrWhiteSpace(filenameExtension)) throw new ArgumentException("The file name extension is empty.", nameof(filenameExtension));

            // The "B" format gives the GUID in braces; registration writes this form and
            // unregistration compares against it, so both must use the same format.
            var clsid = guid.ToString("B");
            using (var key = Registry.ClassesRoot.CreateSubKey(HandlerKeyPath(filenameExtension, assemblyHandlerName)))
            {
                key.SetValue(null, clsid);
            }

            using (var approved = Registry.LocalMachine.CreateSubKey(ApprovedKeyPath))
            {
                approved.SetValue(clsid, assemblyHandlerName);
            }

            if (addLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The context menu handler {clsid} was registered for '{filenameExtension}' as '{assemblyHandlerName}'.");
        }

        public static void UnregisterShellContextMenuHandler(Guid guid, string filenameExtension, bool addLogRecord)
        {
            if (string.IsNullOrWhiteSpace(filenameExtension)) throw new ArgumentException("The file name extension is empty.", nameof(filenameExtension));

            var clsid = guid.ToString("B");
            using (var handlers = Registry.ClassesRoot.OpenSubKey($@"{filenameExtension}\shellex\ContextMenuHandlers", true))
            {
                if (handlers != null)
                {
                    foreach (var name in handlers.GetSubKeyNames())
                    {
                        using (var handler = handlers.OpenSubKey(name))
                        {
                            // Handlers are matched by CLSID, not by name, so a handler registered
                            // under another name is removed too. A subkey that cannot be opened
                            // compares as null and is skipped.
                            if (!string.Equals(handler?.GetValue(null) as string, clsid, StringComparison.OrdinalIgnoreCase)) continue;
                        }
                        // The handler key is disposed before its tree is deleted. The false
                        // argument means a key that has already gone raises no error.
                        handlers.DeleteSubKeyTree(name, false);
                    }
                }
            }

            using (var approved = Registry.LocalMachine.OpenSubKey(ApprovedKeyPath, true))
            {
                // A missing Approved key or value is not an error.
                approved?.DeleteValue(clsid, false);
            }

            if (addLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The context menu handler {clsid} was unregistered for '{filenameExtension}'.");
        }
    }
}
