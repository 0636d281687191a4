using System;
using System.Runtime.InteropServices;

namespace VelriNia.ShellContextMenu.Interfaces
{
    /// <summary>The shell's IShellExtInit: Explorer hands the extension the selected items.</summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214E8-0000-0000-C000-000000000046")]
    public interface IShellExtInit
    {
        void Initialize(IntPtr pidlFolder, IntPtr pDataObj, IntPtr hKeyProgID);
    }
}
