namespace VelriNia.Common.Types;

/// <summary>
/// Defines the type of clip content item.
/// </summary>
public enum ContentType
{
    /// <summary>
    /// Represents a clip content which is an url.
    /// </summary>
    Url = 0,
    
    /// <summary>
    /// Represents a clip content which is an email.
    /// </summary>
    Email = 1
}
