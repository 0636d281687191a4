namespace VelriNia.Common.Types;

/// <summary>
/// Defines the types of context menus available for interaction within the application.
/// </summary>
public enum ContextMenuType
{
    /// <summary>
    /// Represents the global context menu for pasting operations.
    /// </summary>
    GlobalPasteMenu = 0,

    /// <summary>
    /// Represents the tray context menu for pasting operations.
    /// </summary>
    TrayPasteMenu = 1,

    /// <summary>
    /// Represents the global context menu for copying operations.
    /// </summary>
    GlobalCopyMenu = 2,

    /// <summary>
    /// Represents the copy menu of a text cell, which stays open when the other popup menus close.
    /// </summary>
    TextCell = 3
}
