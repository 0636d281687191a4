namespace VelriNia.Common.Types;

/// <summary>
/// Defines the type of editor used within components.
/// </summary>
public enum EditorType
{
    /// <summary>
    /// Represents an undefined editor type.
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// Represents a text editor component.
    /// </summary>
    Text = 1,

    /// <summary>
    /// Represents a Rich Text Format (RTF) editor component.
    /// </summary>
    Rtf = 2,

    /// <summary>
    /// Represents an HTML editor component.
    /// </summary>
    Html = 3
}
