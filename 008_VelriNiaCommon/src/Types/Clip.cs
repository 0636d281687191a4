using System;

namespace VelriNia.Common.Types
{
    /// <summary>
    /// A clip as read from its file: what <see cref="Managers.FileManager.GetClip"/> returns and what a
    /// <see cref="FolderClip"/> holds. The Manager turns it into its own clip model.
    /// </summary>
    public class Clip
    {
        public Clip(EntryType entryType, object entryObject, string filePath, long fileSize, DateTime dateTime, string uniqueHash)
        {
            EntryType = entryType;
            EntryObject = entryObject;
            FilePath = filePath;
            FileSize = fileSize;
            DateTime = dateTime;
            UniqueHash = uniqueHash;
        }

        /// <summary>The entry type, taken from the file's extension.</summary>
        public EntryType EntryType { get; }

        /// <summary>The content: a string for text types, an Image for images, a string[] for a file list.</summary>
        public object EntryObject { get; }

        public string FilePath { get; }

        /// <summary>The size of the file in bytes.</summary>
        public long FileSize { get; }

        /// <summary>The time the file was last written.</summary>
        public DateTime DateTime { get; }

        /// <summary>The hash of the content (see FileManager.GetUniqueHashCode).</summary>
        public string UniqueHash { get; }
    }
}
