using VelriNia.Common.Types;
using System;
using System.Drawing;

namespace VelriNia.Manager.Models
{
    /// <summary>
    /// Represents a data model stored in the clipboard.
    /// </summary>
    public class ClipboardDataModel : IDisposable
    {
        /// <summary>
        /// Creates a new <see cref="ClipboardDataModel"/>.
        /// </summary>
        /// <param name="entryType">The clip <see cref="EntryType"/>.</param>
        /// <param name="entryData">The clip data.</param>
        /// <param name="entryObject">The content (object) of the entry.</param>
        public ClipboardDataModel(EntryType entryType, string entryData, object entryObject)
        {
            // Values are stored without validation. EntryObject is expected to be an Image for
            // image entries and a string array for file entries, because Dispose casts it to those
            // types.
            EntryType = entryType;
            EntryData = entryData;
            EntryObject = entryObject;
        }

        /// <summary>
        /// The clip <see cref="EntryType"/>.
        /// </summary>
        public EntryType EntryType { get; private set; }

        /// <summary>
        /// The clip data.
        /// </summary>
        public string EntryData { get; set; }

        /// <summary>
        /// The window title of the clipboard owner the data from the clipboard was captured of.
        /// </summary>
        public string ClipboardOwnerTitle { get; set; }

        /// <summary>
        /// The content (object) of the entry.
        /// </summary>
        public object EntryObject { get; set; }

        /// <summary>
        /// This value is created from the content of the clip object. Allows to determine the uniqueness of clip.
        /// Values:
        /// FilePath - the FilePath value is not empty (contains different information in different cases)
        /// Image.GetHashCode - the image hash value
        /// Url - the Url value is not empty (contains different information in different cases)
        /// </summary>
        public string EntryObjectUniqueHashCode { get; set; }

        /// <summary>
        /// Gets or sets a <see cref="Image"/> of the source application.
        /// </summary>
        public Image SourceApplicationIcon { get; set; }

        /// <summary>
        /// Gets or sets a name of the source application.
        /// </summary>
        public string SourceApplicationName { get; set; }

        /// <summary>
        /// Gets or sets a full file path of the source application.
        /// </summary>
        public string SourceApplicationFilePath { get; set; }

        /// <summary>
        /// Releases allocated resources.
        /// </summary>
        public void Dispose()
        {
            // After Dispose the instance holds no content. Text fields, content and icon are
            // released, and EntryType goes back to Undefined.
            EntryData = null;
            ClipboardOwnerTitle = null;

            if (EntryType == EntryType.Image && EntryObject != null)
            {
                ((Image)EntryObject).Dispose();
            }
            else if (EntryType == EntryType.File && EntryObject != null)
            {
                // The path array is cleared in place, so any other reference to the same array
                // also sees nulls afterwards.
                for (int i = 0; i < ((string[])EntryObject).Length; i++)
                {
                    ((string[])EntryObject)[i] = null;
                }
            }

            EntryObject = null;

            // This reset comes after the type checks above, which need the original type.
            EntryType = EntryType.Undefined;

            // The icon is disposed here, so a caller that still needs it must copy it beforehand.
            if (SourceApplicationIcon != null)
            {
                SourceApplicationIcon.Dispose();
                SourceApplicationIcon = null;
            }

            SourceApplicationName = null;
            SourceApplicationFilePath = null;
        }
    }
}
