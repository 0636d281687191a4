namespace VelriNia.Common.Types;

/// <summary>
/// Defines the types of file formats supported by VelriNia.
/// </summary>
public enum FileFormat
{
    /// <summary>
    /// Represents an unspecified file format.
    /// </summary>
    Tmp = 0,

    /// <summary>
    /// Represents the plain text file format.
    /// </summary>
    Txt = 1,

    /// <summary>
    /// Represents the comma-separated values file format.
    /// </summary>
    Csv = 2,

    /// <summary>    
    /// Represents the rich text format file.
    /// </summary>
    Rtf = 3,

    /// <summary>
    /// Represents the HTML file format.
    /// </summary>
    Html = 4,

    /// <summary>
    /// Represents the data file format.
    /// </summary>
    Dat = 5,

    /// <summary>
    /// Represents the XML file format.
    /// </summary>
    Xml = 6,

    /// <summary>
    /// Represents the executable file format.
    /// </summary>
    Exe = 7,

    /// <summary>
    /// Represents the PNG image file format.
    /// </summary>
    Png = 8,
    
    /// <summary>
    /// Represents a local file.
    /// </summary>
    File = 9
}
