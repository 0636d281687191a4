namespace VelriNia.Common.Types;

/// <summary>
/// Defines the types of clip folders used in an application context.
/// </summary>
public enum ClipFolderType
{
    /// <summary>
    /// Represents the latest clip folder.
    /// </summary>
    LatestClipFolder = 0,

    /// <summary>
    /// Represents a shared clip folder.
    /// </summary>
    SharedClipFolder = 1,

    /// <summary>
    /// Represents a saved clip folder.
    /// </summary>
    SavedClipFolder = 2,

    /// <summary>
    /// Represents a favorite clip folder.
    /// </summary>
    FavoriteClipFolder = 3,

    /// <summary>
    /// Represents a frequent clip folder.
    /// </summary>
    FrequentClipFolder = 4,

    /// <summary>
    /// Represents a found clip folder.
    /// </summary>
    FoundClipFolder = 5,

    /// <summary>
    /// Represents a locked zip clip folder.
    /// </summary>
    LockedZipClipFolder = 6,

    /// <summary>
    /// Represents an unlocked zip clip folder.
    /// </summary>
    UnlockedZipClipFolder = 7,

    /// <summary>
    /// Represents a child clip folder within a zip structure.
    /// </summary>
    ZipChildClipFolder = 8
}
