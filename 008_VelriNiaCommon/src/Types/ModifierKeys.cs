using System;

namespace VelriNia.Common.Types
{
    /// <summary>
    /// Modifier keys of a global hotkey. The values are the Win32 MOD_* flags that RegisterHotKey
    /// takes, so a combination is the OR of its members.
    /// </summary>
    [Flags]
    public enum ModifierKeys : uint
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Win = 8
    }
}
