using System;

namespace VelriNia.Common.Types
{
    /// <summary>
    /// Groups of file extensions the program opens and stores; a combination asks for the union.
    /// </summary>
    [Flags]
    public enum SupportedFileExtensions
    {
        None = 0,
        /// <summary>The program's own text clip files.</summary>
        Text = 1,
        /// <summary>Code and markup files the text editor opens besides plain text.</summary>
        TextEditor = 2,
        Other = TextEditor,
        ImageViewer = 4,
        MediaAll = ImageViewer,
        ReadableText = Text | TextEditor,
        All = Text | TextEditor | ImageViewer
    }
}
