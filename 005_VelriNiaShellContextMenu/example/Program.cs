// Plays Explorer's part for the VelriNia shell extension (VelriNia.ShellContextMenu), and no more:
// it creates the extension, initialises it with the selected files (as Explorer does, a data
// object holding a CF_HDROP file list), asks it for its context-menu items and invokes one of
// them. The extension then starts the Manager that lies beside it (VelriNia.Manager.exe) with the
// command, and the example prints the command line the Manager received.
//
//   mono ShellContextMenuExample.exe [--apply] <file> [<file> ...]
//
// Without Windows the menu and the file list go through the Windows host stand-in.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Threading;
using VelriNia.ShellContextMenu.Includes;
using VelriNia.ShellContextMenu.Interfaces;
using VelriNia.WindowsHost;

namespace VelriNia.ShellContextMenu.Example
{
    internal static class Program
    {
        private const uint FirstCommandId = 1;
        private const uint LastCommandId = 0x7FFF;
        private const int SW_SHOWNORMAL = 1;

        private static int Main(string[] args)
        {
            var apply = args.Contains("--apply");
            var files = args.Where(a => a != "--apply").Select(Path.GetFullPath).ToArray();
            if (files.Length == 0)
            {
                Console.Error.WriteLine("usage: ShellContextMenuExample [--apply] <file> [<file> ...]");
                return 2;
            }

            // Explorer creates the extension registered for the files' type ...
            var extension = new ShellContextMenu();

            // ... hands it the selection ...
            var selection = Marshal.GetIUnknownForObject(new SelectionDataObject(files));
            try
            {
                ((IShellExtInit)extension).Initialize(IntPtr.Zero, selection, IntPtr.Zero);
            }
            finally
            {
                Marshal.Release(selection);
            }

            // ... asks for its items in the context menu ...
            var menu = Menu.CreatePopupMenu();
            var result = ((IContextMenu)extension).QueryContextMenu(menu, 0, FirstCommandId, LastCommandId, CMF.CMF_NORMAL);
            Console.WriteLine($"QueryContextMenu: 0x{result:X8}, {result & 0xFFFF} command ids used");
            for (var position = 0; position < Menu.GetMenuItemCount(menu); position++)
            {
                var id = Menu.GetMenuItemID(menu, position);
                Console.WriteLine(id == 0xFFFFFFFF ? "  -----" : $"  {id - FirstCommandId}: {Menu.GetMenuString(menu, position)}");
            }
            Menu.DestroyMenu(menu);

            // ... and invokes the one the user clicks (by its offset from the first id).
            var offset = apply ? 1 : 0;
            var before = ChildProcesses.Ids();
            var invoke = new CMINVOKECOMMANDINFO
            {
                cbSize = (uint)Marshal.SizeOf(typeof(CMINVOKECOMMANDINFO)),
                verb = new IntPtr(offset),
                nShow = SW_SHOWNORMAL
            };
            var pici = Marshal.AllocHGlobal(Marshal.SizeOf(invoke));
            try
            {
                Marshal.StructureToPtr(invoke, pici, false);
                Console.WriteLine($"InvokeCommand: item {offset}");
                ((IContextMenu)extension).InvokeCommand(pici);
            }
            finally
            {
                Marshal.DestroyStructure(pici, typeof(CMINVOKECOMMANDINFO));
                Marshal.FreeHGlobal(pici);
            }

            var commandLine = ChildProcesses.StartedCommandLine(before, TimeSpan.FromSeconds(2));
            if (commandLine == null)
            {
                Console.WriteLine("The extension started no program (is VelriNia.Manager.exe beside VelriNia.ShellContextMenu.dll?)");
                return 1;
            }

            Console.WriteLine("The Manager received:");
            foreach (var argument in commandLine) Console.WriteLine("  " + argument);
            return 0;
        }
    }

    /// <summary>The selected files as Explorer hands them to an extension: CF_HDROP, a DROPFILES
    /// block of file names in global memory.</summary>
    [ComVisible(true)]
    internal sealed class SelectionDataObject : IDataObject
    {
        private const int DV_E_FORMATETC = unchecked((int)0x80040064);
        private readonly string[] _files;

        public SelectionDataObject(string[] files)
        {
            _files = files;
        }

        public void GetData(ref FORMATETC format, out STGMEDIUM medium)
        {
            if (format.cfFormat != (short)CF.CF_HDROP || (format.tymed & TYMED.TYMED_HGLOBAL) == 0) throw new COMException("Unsupported format", DV_E_FORMATETC);

            // DROPFILES: pFiles (offset of the names), pt, fNC, fWide; then the names, each
            // ending with a null, and a last null.
            var names = Encoding.Unicode.GetBytes(string.Concat(_files.Select(f => f + "\0")) + "\0");
            const int header = 20;
            var memory = Marshal.AllocHGlobal(header + names.Length);
            Marshal.WriteInt32(memory, 0, header);
            Marshal.WriteInt32(memory, 4, 0);
            Marshal.WriteInt32(memory, 8, 0);
            Marshal.WriteInt32(memory, 12, 0);
            Marshal.WriteInt32(memory, 16, 1);
            Marshal.Copy(names, 0, memory + header, names.Length);

            medium = new STGMEDIUM { tymed = TYMED.TYMED_HGLOBAL, unionmember = memory, pUnkForRelease = null };
        }

        public int QueryGetData(ref FORMATETC format) => format.cfFormat == (short)CF.CF_HDROP ? 0 : DV_E_FORMATETC;

        public void GetDataHere(ref FORMATETC format, ref STGMEDIUM medium) => throw new NotSupportedException();
        public int GetCanonicalFormatEtc(ref FORMATETC formatIn, out FORMATETC formatOut) { formatOut = formatIn; return DV_E_FORMATETC; }
        public void SetData(ref FORMATETC format, ref STGMEDIUM medium, bool release) => throw new NotSupportedException();
        public IEnumFORMATETC EnumFormatEtc(DATADIR direction) => throw new NotSupportedException();
        public int DAdvise(ref FORMATETC format, ADVF advf, IAdviseSink sink, out int connection) { connection = 0; return unchecked((int)0x80004001); }
        public void DUnadvise(int connection) => throw new NotSupportedException();
        public int EnumDAdvise(out IEnumSTATDATA enumAdvise) { enumAdvise = null; return unchecked((int)0x80004001); }
    }

    /// <summary>The menu Explorer gives the extension (user32, or the Windows host stand-in).</summary>
    internal static class Menu
    {
        private const uint MF_BYPOSITION = 0x400;

        [DllImport("user32.dll", EntryPoint = "CreatePopupMenu")] private static extern IntPtr CreatePopupMenuNative();
        [DllImport("user32.dll", EntryPoint = "DestroyMenu")] private static extern bool DestroyMenuNative(IntPtr hMenu);
        [DllImport("user32.dll", EntryPoint = "GetMenuItemCount")] private static extern int GetMenuItemCountNative(IntPtr hMenu);
        [DllImport("user32.dll", EntryPoint = "GetMenuItemID")] private static extern uint GetMenuItemIDNative(IntPtr hMenu, int nPos);
        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetMenuStringW")] private static extern int GetMenuStringNative(IntPtr hMenu, uint uIDItem, StringBuilder lpString, int cchMax, uint flags);

        public static IntPtr CreatePopupMenu() => Platform.IsWindows ? CreatePopupMenuNative() : User32.CreatePopupMenu();
        public static bool DestroyMenu(IntPtr menu) => Platform.IsWindows ? DestroyMenuNative(menu) : User32.DestroyMenu(menu);
        public static int GetMenuItemCount(IntPtr menu) => Platform.IsWindows ? GetMenuItemCountNative(menu) : User32.GetMenuItemCount(menu);
        public static uint GetMenuItemID(IntPtr menu, int position) => Platform.IsWindows ? GetMenuItemIDNative(menu, position) : User32.GetMenuItemID(menu, position);

        public static string GetMenuString(IntPtr menu, int position)
        {
            if (!Platform.IsWindows) return User32.GetMenuString(menu, (uint)position, MF_BYPOSITION);
            var text = new StringBuilder(256);
            GetMenuStringNative(menu, (uint)position, text, text.Capacity, MF_BYPOSITION);
            return text.ToString();
        }
    }

    /// <summary>The programs this process started, as the system tells about them.</summary>
    internal static class ChildProcesses
    {
        private static readonly int Self = Process.GetCurrentProcess().Id;

        public static HashSet<int> Ids() => new HashSet<int>(Children().Select(c => c.Key));

        /// <summary>The command line of a program started since the ids were taken (the extension
        /// starts it before InvokeCommand returns), from the
        /// Manager's file on; null when none comes within the time.</summary>
        public static List<string> StartedCommandLine(HashSet<int> before, TimeSpan wait)
        {
            var deadline = DateTime.UtcNow + wait;
            do
            {
                foreach (var child in Children().Where(c => !before.Contains(c.Key)))
                {
                    var arguments = child.Value;
                    var manager = arguments.FindIndex(a => a.EndsWith("VelriNia.Manager.exe", StringComparison.OrdinalIgnoreCase));
                    return manager < 0 ? arguments : arguments.Skip(manager).ToList();
                }
                Thread.Sleep(50);
            }
            while (DateTime.UtcNow < deadline);
            return null;
        }

        private static IEnumerable<KeyValuePair<int, List<string>>> Children()
        {
            if (Platform.IsWindows)
            {
                using (var searcher = new ManagementObjectSearcher($"SELECT ProcessId, CommandLine FROM Win32_Process WHERE ParentProcessId = {Self}"))
                {
                    foreach (ManagementObject process in searcher.Get())
                        yield return new KeyValuePair<int, List<string>>(Convert.ToInt32(process["ProcessId"]), new List<string> { (string)process["CommandLine"] });
                }
                yield break;
            }

            foreach (var directory in Directory.GetDirectories("/proc"))
            {
                if (!int.TryParse(Path.GetFileName(directory), out var id)) continue;
                string stat;
                byte[] commandLine;
                try
                {
                    stat = File.ReadAllText(Path.Combine(directory, "stat"));
                    commandLine = File.ReadAllBytes(Path.Combine(directory, "cmdline"));
                }
                catch (IOException) { continue; }
                catch (UnauthorizedAccessException) { continue; }

                // "pid (name) state ppid ...": the parent follows the state after the name.
                var fields = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
                if (fields.Length < 2 || fields[1] != Self.ToString()) continue;

                var arguments = Encoding.UTF8.GetString(commandLine).Split('\0').ToList();
                if (arguments.Count > 0 && arguments[arguments.Count - 1].Length == 0) arguments.RemoveAt(arguments.Count - 1);
                yield return new KeyValuePair<int, List<string>>(id, arguments);
            }
        }
    }
}
