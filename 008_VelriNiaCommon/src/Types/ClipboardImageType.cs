namespace VelriNia.Common.Types;

/// <summary>
/// Defines the types of images that can be copied to the clipboard.
/// </summary>
public enum ClipboardImageType
{
    Image = 0,
    
    /// <summary>
    /// Represents a screenshot that has been captured on system by the system screenshot tool.
    /// </summary>
    Screenshot = 1,

    /// <summary>
    /// Represents an image that has been played (copied) by VelriNia application.
    /// </summary>
    VelriNiaImage = 2,

    /// <summary>
    /// Represents a screenshot that has been captured by VelriNia screenshot tool.
    /// </summary>
    VelriNiaScreenshot = 3
}
