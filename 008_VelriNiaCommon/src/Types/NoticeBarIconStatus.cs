namespace VelriNia.Common.Types;

/// <summary>
/// Defines the status icons that can be displayed in the notice bar.
/// </summary>
public enum NoticeBarIconStatus
{
    /// <summary>
    /// Represents no status icon.
    /// </summary>
    None = 0,

    /// <summary>
    /// Represents an information status icon.
    /// </summary>
    Information = 1,

    /// <summary>
    /// Represents a question status icon.
    /// </summary>
    Question = 2,

    /// <summary>
    /// Represents a warning status icon.
    /// </summary>
    Warning = 3,

    /// <summary>
    /// Represents an error status icon.
    /// </summary>
    Error = 4
}
