/*
 * Bit flags for a date check; the only defined bit has the value 1.
 */
using System;

namespace VelriNia.Manager.License.wyDay
{
    [Flags]
    public enum TA_DateCheckFlags : uint
    {
        TA_HAS_NOT_EXPIRED = 0x00000001
    }
}
