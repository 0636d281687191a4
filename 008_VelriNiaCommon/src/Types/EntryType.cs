using System;

namespace VelriNia.Common.Types;

/// <summary>
/// Defines the types of file formats supported for clip file parsing.
/// </summary>
[Serializable]
public enum EntryType
{
    /// <summary>
    /// Represents an unknown file type.
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// Represents a text file.
    /// </summary>
    Text = 1,

    /// <summary>
    /// Represents a unicode text file.
    /// </summary>
    UnicodeText = 2,

    /// <summary>
    /// Represents a Rich Text Format (RTF) file.
    /// </summary>
    Rtf = 3,

    /// <summary>
    /// Represents an HTML file.
    /// </summary>
    Html = 4,

    /// <summary>
    /// Represents a Comma-Separated Values (CSV) file.
    /// </summary>
    CommaSeparatedValue = 5,

    /// <summary>
    /// Represents an image file.
    /// </summary>
    Image = 6,

    /// <summary>
    /// Represents a local file.
    /// </summary>
    File = 7,

    /// <summary>
    /// Represents a zip file.
    /// </summary>
    Zip = 8,

    /// <summary>
    /// Represents a Google Docs file.
    /// </summary>
    Gdoc = 9,

    /// <summary>
    /// Represents a Microsoft Word document file.
    /// </summary>
    Docx = 10,

    /// <summary>
    /// Represents a Portable Document Format (PDF) file.
    /// </summary>
    Pdf = 11,

    /// <summary>
    /// Represents a LibreOffice Writer file.
    /// </summary>
    Odt = 12,

    /// <summary>
    /// Represents a shortcut (.lnk or.url) file.
    /// </summary>
    Shortcut = 13,

    /// <summary>
    /// Represents a Markdown text, edited in the HTML editor.
    /// </summary>
    Markdown = 14
}
