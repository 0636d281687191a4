namespace VelriNia.Common.Types;

/// <summary>
/// Defines the status of a collection in relation to changes.
/// </summary>
public enum CollectionsStatus
{
    /// <summary>
    /// Indicates that the collection has not been changed.
    /// </summary>
    Unchanged = 0,

    /// <summary>
    /// Indicates that the collection has been updated.
    /// </summary>
    Updated = 1,

    /// <summary>
    /// Indicates that the collection has undergone changes.
    /// </summary>
    Changed = 2
}
