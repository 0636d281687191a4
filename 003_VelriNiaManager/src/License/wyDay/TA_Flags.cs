/*
 * Combinable uint bit flags; for example, TA_USER | TA_DISALLOW_VM gives 6. Bit 0x8 has no member.
 */
using System;

namespace VelriNia.Manager.License.wyDay
{
    [Flags]
    public enum TA_Flags: uint
    {
        TA_SYSTEM = 0x00000001,
        TA_USER = 0x00000002,
        TA_DISALLOW_VM = 0x00000004,
        TA_UNVERIFIED_TRIAL = 0x00000010,
        TA_VERIFIED_TRIAL = 0x00000020
    }
}
