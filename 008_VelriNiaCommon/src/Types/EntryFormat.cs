namespace VelriNia.Common.Types;

/// <summary>
/// Defines the format of the data to be written to or read from in an entry.
/// </summary>
public enum EntryFormat
{
    /// <summary>
    /// Represents text data format.
    /// </summary>
    Text = 0,

    /// <summary>
    /// Represents image data format.
    /// </summary>
    Image = 1,

    /// <summary>
    /// Represents file data format.
    /// </summary>
    File = 2
}
