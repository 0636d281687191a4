/*
 * Declares the Win32 shell constants and structures that the context-menu extension exchanges with
 * Explorer: clipboard formats for reading the selection, QueryContextMenu and GetCommandString
 * flags, menu item flags, the InvokeCommand argument blocks and HRESULT helpers. The structs use
 * sequential layout, so their fields map in order onto the native layouts, and the filler sets
 * cbSize to the block's size.
 */
using System;
using System.Runtime.InteropServices;

namespace VelriNia.ShellContextMenu.Includes
{
    /// <summary>Standard clipboard formats.</summary>
    public enum CF : uint
    {
        CF_TEXT = 1,
        CF_BITMAP = 2,
        CF_UNICODETEXT = 13,
        /// <summary>
        /// The selection format: a handle to global memory holding a DROPFILES header followed by
        /// null-terminated file names.
        /// </summary>
        CF_HDROP = 15
    }

    /// <summary>QueryContextMenu flags.</summary>
    public static class CMF
    {
        public const uint CMF_NORMAL = 0x00000000;
        public const uint CMF_DEFAULTONLY = 0x00000001;
        public const uint CMF_VERBSONLY = 0x00000002;
        public const uint CMF_EXPLORE = 0x00000004;
    }

    /// <summary>CMINVOKECOMMANDINFO(EX) mask flags.</summary>
    public static class CMIC
    {
        /// <summary>
        /// Set in fMask when the caller filled the Unicode members of CMINVOKECOMMANDINFOEX, such
        /// as verbW and parametersW.
        /// </summary>
        public const uint CMIC_MASK_UNICODE = 0x00004000;
    }

    /// <summary>GetCommandString flags: what is asked for.</summary>
    public enum GCS : uint
    {
        GCS_VERBA = 0x00000000,
        GCS_HELPTEXTA = 0x00000001,
        GCS_VALIDATEA = 0x00000002,
        /// <summary>
        /// Each wide variant is its ANSI counterpart plus 4; for example, GCS_VERBA 0 becomes
        /// GCS_VERBW 4.
        /// </summary>
        GCS_VERBW = 0x00000004,
        GCS_HELPTEXTW = 0x00000005,
        GCS_VALIDATEW = 0x00000006,
        GCS_VERBICONW = 0x00000014
    }

    /// <summary>MENUITEMINFO fMask flags: which members are set.</summary>
    [Flags]
    public enum MIIM : uint
    {
        MIIM_STATE = 0x00000001,
        MIIM_ID = 0x00000002,
        MIIM_SUBMENU = 0x00000004,
        MIIM_CHECKMARKS = 0x00000008,
        MIIM_TYPE = 0x00000010,
        MIIM_DATA = 0x00000020,
        MIIM_STRING = 0x00000040,
        MIIM_BITMAP = 0x00000080,
        MIIM_FTYPE = 0x00000100
    }

    /// <summary>Menu item types.</summary>
    [Flags]
    public enum MFT : uint
    {
        /// <summary>
        /// MFT_STRING is zero, so it cannot be tested with a bitwise AND; a string item is one that
        /// has none of the other type bits.
        /// </summary>
        MFT_STRING = 0x00000000,
        MFT_BITMAP = 0x00000004,
        MFT_SEPARATOR = 0x00000800
    }

    /// <summary>Menu item states.</summary>
    [Flags]
    public enum MFS : uint
    {
        MFS_ENABLED = 0x00000000,
        /// <summary>
        /// MFS_DISABLED is 3, two bits together, and MFS_ENABLED, being zero, means neither bit is
        /// set.
        /// </summary>
        MFS_DISABLED = 0x00000003,
        MFS_CHECKED = 0x00000008,
        MFS_DEFAULT = 0x00001000
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct MENUITEMINFO
    {
        public uint cbSize;
        public MIIM fMask;
        public MFT fType;
        public MFS fState;
        public uint wID;
        public IntPtr hSubMenu;
        public IntPtr hbmpChecked;
        public IntPtr hbmpUnchecked;
        public IntPtr dwItemData;
        /// <summary>
        /// Marshalled as a wide string because the struct's CharSet is Unicode; cch carries its
        /// length when it is read back.
        /// </summary>
        [MarshalAs(UnmanagedType.LPTStr)] public string dwTypeData;
        public uint cch;
        public IntPtr hbmpItem;
    }

    /// <summary>What Explorer passes to InvokeCommand.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CMINVOKECOMMANDINFO
    {
        public uint cbSize;
        public uint fMask;
        public IntPtr hwnd;
        /// <summary>
        /// Holds either a command offset in the low word with the high word zero, as the example
        /// does with new IntPtr(offset), or a pointer to an ANSI verb string.
        /// </summary>
        public IntPtr verb;
        [MarshalAs(UnmanagedType.LPStr)] public string parameters;
        [MarshalAs(UnmanagedType.LPStr)] public string directory;
        public int nShow;
        public uint dwHotKey;
        public IntPtr hIcon;
    }

    /// <summary>The extended (and Unicode) form of CMINVOKECOMMANDINFO.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CMINVOKECOMMANDINFOEX
    {
        public uint cbSize;
        public uint fMask;
        public IntPtr hwnd;
        public IntPtr verb;
        [MarshalAs(UnmanagedType.LPStr)] public string parameters;
        [MarshalAs(UnmanagedType.LPStr)] public string directory;
        public int nShow;
        public uint dwHotKey;
        public IntPtr hIcon;
        /// <summary>
        /// The members up to hIcon match CMINVOKECOMMANDINFO, so the same pointer can be read as
        /// either struct, with cbSize telling which one it is.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)] public string title;
        public IntPtr verbW;
        [MarshalAs(UnmanagedType.LPWStr)] public string parametersW;
        [MarshalAs(UnmanagedType.LPWStr)] public string directoryW;
        [MarshalAs(UnmanagedType.LPWStr)] public string titleW;
        public int ptInvokeX;
        public int ptInvokeY;
    }

    /// <summary>HRESULT values and MAKE_HRESULT.</summary>
    public static class WinError
    {
        public const int SEVERITY_SUCCESS = 0;
        public const int SEVERITY_ERROR = 1;
        public const int FACILITY_NULL = 0;
        public const int NOERROR = 0;
        public const int S_OK = 0;
        public const int E_FAIL = unchecked((int)0x80004005);
        public const int STRSAFE_E_INSUFFICIENT_BUFFER = unchecked((int)0x8007007A);

        /// <summary>
        /// Severity goes to bit 31, facility to bits 16 and up, and code to the low bits; for
        /// example, MAKE_HRESULT(1, 7, 0x7A) gives 0x8007007A, which is
        /// STRSAFE_E_INSUFFICIENT_BUFFER.
        /// </summary>
        public static int MAKE_HRESULT(uint severity, uint facility, uint code) => (int)((severity << 31) | (facility << 16) | code);
    }
}
