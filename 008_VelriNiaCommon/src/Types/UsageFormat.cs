namespace VelriNia.Common.Types;

/// <summary>
/// Defines how a clip is used when it is taken from the history: put on the clipboard as it is,
/// pasted in one of the paste formats, saved to disk, and so on.
/// </summary>
public enum UsageFormat
{
    /// <summary>
    /// Represents no particular use; the clip is put on the clipboard as it is.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// Represents putting the clip on top of the clipboard.
    /// </summary>
    PutTop = 1,

    /// <summary>
    /// Represents putting the clip on the clipboard with all it carries (for an image, its metadata).
    /// </summary>
    Max = 2,

    /// <summary>
    /// Represents saving the clip as a file, which is then put on the clipboard.
    /// </summary>
    SaveToDisk = 3,

    /// <summary>
    /// Represents opening the paste (copy) menu for the clip.
    /// </summary>
    Paste = 4,

    /// <summary>
    /// Represents using the clip as a note.
    /// </summary>
    Note = 5,

    /// <summary>
    /// Represents a pinned clip chosen by its hotkey.
    /// </summary>
    ShowTimes = 6,

    /// <summary>
    /// Represents pasting in the default format.
    /// </summary>
    Default = 7,

    /// <summary>
    /// Represents pasting with formatting.
    /// </summary>
    Formatted = 8,

    /// <summary>
    /// Represents pasting the text only.
    /// </summary>
    TextOnly = 9,

    /// <summary>
    /// Represents pasting normalized text.
    /// </summary>
    Normalized = 10,

    /// <summary>
    /// Represents pasting as plain text.
    /// </summary>
    PastePlainText = 11,

    /// <summary>
    /// Represents a clip used as text.
    /// </summary>
    Text = 12
}
