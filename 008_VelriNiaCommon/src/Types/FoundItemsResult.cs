namespace VelriNia.Common.Types;

/// <summary>
/// Defines the possible results of a search for items.
/// </summary>
public enum FoundItemsResult
{
    /// <summary>
    /// Represents the absence of any items found.
    /// </summary>
    None = 0,

    /// <summary>
    /// Represents the presence of exactly one item found.
    /// </summary>
    One = 1,

    /// <summary>
    /// Represents the presence of multiple items found.
    /// </summary>
    More = 2
}
