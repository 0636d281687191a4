using System;
using System.Runtime.InteropServices;
using System.Text;

namespace VelriNia.ShellContextMenu.Interfaces
{
    /// <summary>The shell's IContextMenu: Explorer asks the extension for its menu items, invokes
    /// them and asks for their verbs and help texts.</summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214E4-0000-0000-C000-000000000046")]
    public interface IContextMenu
    {
        [PreserveSig]
        int QueryContextMenu(IntPtr hMenu, uint iMenu, uint idCmdFirst, uint idCmdLast, uint uFlags);

        void InvokeCommand(IntPtr pici);

        void GetCommandString(UIntPtr idCmd, uint uFlags, IntPtr pReserved, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszName, uint cchMax);
    }
}
