/*
 * Holds a four-member enum of DPI scaling choices, numbered 0 to 3.
 */
namespace VelriNia.Common.Types
{
    public enum DpiScaling
    {
        /// <summary>
        /// Value 0, so default(DpiScaling) yields this member.
        /// </summary>
        DefaultDpiScaling,
        ApplicationDpiScaling,
        SystemDpiScaling,
        SystemEnhancedDpiScaling
    }
}
