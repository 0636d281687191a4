namespace VelriNia.Common.Types;

/// <summary>
/// Defines the types of files that can be handled within a clip folder.
/// </summary>
public enum FileType
{
    /// <summary>
    /// Represents an unknown or undefined file type.
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// Represents a normal file.
    /// </summary>
    File = 1,

    /// <summary>
    /// Represents a protected file.
    /// </summary>
    ProtectedFile = 2,

    /// <summary>
    /// Represents a directory.
    /// </summary>
    Directory = 3,

    /// <summary>
    /// Represents a shortcut to another file or directory.
    /// </summary>
    Shortcut = 4,

    /// <summary>
    /// Represents a temporary file.
    /// </summary>
    TemporaryFile = 5
}
