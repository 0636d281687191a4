namespace VelriNia.Common.Types;

/// <summary>
/// Defines the app close behavior on closing app main window.
/// </summary>
public enum CloseAppActions
{
    /// <summary>
    /// Represents app close behavior which is determined by a request to the user (prompt).
    /// </summary>
    Prompt = 0,

    /// <summary>
    /// Represents app close behavior which closes itself.
    /// </summary>
    ExitApplication = 1,

    /// <summary>
    /// Represents app close behavior which minimizes itself to system tray.
    /// </summary>
    MinimizeToTray = 2
}
