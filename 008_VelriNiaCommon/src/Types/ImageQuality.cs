namespace VelriNia.Common.Types;

/// <summary>
/// Defines the quality of an image.
/// </summary>
public enum ImageQuality
{
    /// <summary>
    /// Represents a low quality image which is the smallest file size but has lower detail.
    /// </summary>
    Low = 0,

    /// <summary>
    /// Represents a medium quality image which provides a balance between file size and detail.
    /// </summary>
    Middle = 1,

    /// <summary>
    /// Represents a high quality image which is the largest file size but offers the highest detail.
    /// </summary>
    High = 2
}
