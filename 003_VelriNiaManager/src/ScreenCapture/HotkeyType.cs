namespace VelriNia.ScreenCapture
{
    /// <summary>
    /// The kind of capture a hotkey or menu item starts.
    /// </summary>
    public enum HotkeyType
    {
        /// <summary>
        /// The user draws the area on a frozen image of the whole virtual screen.
        /// </summary>
        RegionCapture = 0
    }
}
