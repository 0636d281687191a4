using VelriNia.Common.Extensions;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace VelriNia.Manager.Models
{
    /// <summary>
    /// Represents an item model for storing clips (clipboard entries) in <see cref="FolderClipModel"/>.
    /// </summary>
    public class ClipModel : IDisposable
    {
        /// <summary>
        /// Describes the format of how date-time should be converted into string.
        /// "G" - (General) 05/15/2020 4:05:13 AM.
        /// </summary>
        private const string DateTimeFormat = "G";

        /// <summary>
        /// Available clip fields for sorting.
        /// </summary>
        public enum Field
        {
            /// <summary>
            /// This clip field can not be used for sorting.
            /// </summary>
            Undefined = default,

            /// <summary>
            /// Selects "data" value of <see cref="ClipModel"/>.
            /// </summary>
            Title = 1,

            /// <summary>
            /// Selects <see cref="EntryType"/> value of <see cref="ClipModel"/>.
            /// </summary>
            EntryType = 2,

            /// <summary>
            /// Selects <see cref="DateTime"/> value of <see cref="ClipModel"/>.
            /// </summary>
            DateTime = 3,

            /// <summary>
            /// Selects <see cref="FileSize"/> value of <see cref="ClipModel"/>.
            /// </summary>
            FileSize = 4,

            /// <summary>
            /// Selects <see cref="FilePath"/> value of <see cref="ClipModel"/>.
            /// </summary>
            FilePath = 5
        }

        /// <summary>
        /// Crates an empty <see cref="ClipModel"/>.
        /// </summary>
        /// <param name="entryType"> The entry type of the clipboard data.</param>
        public ClipModel(EntryType entryType)
        {
            // This lightweight constructor skips parameter validation and title derivation. Copy
            // relies on it and then fills the remaining properties directly, including the private
            // title fields.
            EntryType = entryType;
        }

        /// <summary>
        /// Creates a new <see cref="ClipModel"/> instance.
        /// </summary>
        /// <param name="key">A code or number associated with this <see cref="ClipModel"/> instance (and, consequently, with the file where this instance is stored).</param>
        /// <param name="data">A data stored.</param>
        /// <param name="entryType">The type of content.</param>
        /// <param name="filePath">A clip file path. If there was no such file, it would not be created.</param>
        /// <param name="fileSize">A clip file size. If the clip is a empty (no content), it should be 0 (zero).</param>
        /// <param name="dateTime">The date and time of entry creation in the clipboard.</param>
        /// <param name="uniqueHash">A unique sequence of characters that distinguishes different entries in the clipboard. Serves to correctly determine the digital "fingerprints" of man-made objects.</param>
        /// <param name="entryObject">An object (content) stored in the clipboard. For example, <see cref="string"/>, <see cref="Image"/> .</param>
        /// <param name="modified">Whether this instance modified.</param>
        /// <param name="saved">Whether this instance saved.</param>
        /// <param name="parentFolder">A folder that contains this instance.</param>
        public ClipModel(int key, string data, EntryType entryType, string filePath, long fileSize, DateTime dateTime, string uniqueHash, object entryObject, bool modified, bool saved, FolderClipModel parentFolder)
        {
            // Validation runs before any assignment, so an invalid argument leaves nothing
            // half-set. All invalid names are reported in one exception.
            ParameterValidation(key, data, entryType, uniqueHash, entryObject);

            Key = key;
            Data = data;
            EntryType = entryType;
            FileSize = fileSize;
            DateTime = dateTime;
            UniqueHash = uniqueHash;
            EntryObject = entryObject;
            Modified = modified;
            // Saved must be assigned before UpdateFilePath, because title derivation reads it.
            // Saved clips take the title straight from the file name, while unsaved ones decrypt
            // it.
            Saved = saved;
            ParentFolder = parentFolder;

            // This throws ArgumentNullException for an empty path, so after construction the clip
            // always has a FilePath, and filePath is non-null for the shortcut branch below.
            UpdateFilePath(filePath);

            // For Google Docs clips the content string itself becomes the URL, and the cast throws
            // if it is not a string. Shortcut clips wrap the target ClipModel in EntryObject. That
            // target receives this clip's file path, which makes its IsPinned true.
            if (EntryType == EntryType.Gdoc)
            {
                Url = string.Copy((string)EntryObject);
            }
            else if (EntryType == EntryType.Shortcut)
            {
                ((ClipModel)EntryObject).ShortcutFilePath = string.Copy(filePath);
            }
        }

        /// <summary>
        /// A code (number) associated with this <see cref="ClipModel"/> instance (and, consequently, with the file where this instance is stored).
        /// The value must be greater than 0.
        /// </summary>
        public int Key { get; set; }

        /// <summary>
        /// A data stored in the clipboard.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// A translation of the data stored in the clipboard.
        /// </summary>
        public string TranslatedData { get; set; }

        /// <summary>
        /// A full path of the clip file.
        /// If there wasn't a file, it wouldn't be created.
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// A full path with file name of the duplicate clip file.
        /// Created (with the help of DuplicateFileTask) when the user indicates the need to create a duplicate.
        /// Contains a value until the clip content is completely written to the destination file (FilePath).
        /// If the file has been fully copied, the value of the property is null.
        /// </summary>
        public string TemporaryFilePath { get; private set; }

        /// <summary>
        /// Gets or sets a value for the file extension to be used when showing to the user.
        /// </summary>
        public string SelectedFileExtension { get; set; }

        /// <summary>
        /// A URL that contains the clip (if the clipboard contained it).
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// A clip file size. If the clip is a empty (no content) or dummy, it should be 0 (zero).
        /// </summary>
        public long FileSize { get; set; }

        /// <summary>
        /// The date and time of entry creation in the clipboard.
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// A unique sequence of characters that distinguishes different entries in the clipboard. Serves to correctly determine the digital "fingerprints" of man-made objects.
        /// </summary>
        public string UniqueHash { get; set; }

        /// <summary>
        /// The entry type of the clipboard data.
        /// </summary>
        public EntryType EntryType { get; private set; }

        /// <summary>
        /// Gets a value indicating whether it is possible to overwrite or delete 
        /// a file associated with this clip without the user knowing about it.
        /// </summary>
        public bool IsProtected => ParentFolder != null && ParentFolder.IsProtected;

        /// <summary>
        /// An object (content) stored in the clipboard. For example, <see cref="String"/>, <see cref="Image"/> .
        /// </summary>
        public object EntryObject { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance modified.
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is a duplicate of another instance in the same list.
        /// </summary>
        public bool Duplicate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance saved.
        /// </summary>
        public bool Saved { get; set; }

        /// <summary>
        /// Gets or sets a value indicating this clip is "used in Windows" (for actions like copy, paste, sharre and so on) or just "shown to user".
        /// </summary>
        public UsageFormat UsageFormat { get; set; }

        /// <summary>
        /// Gets or sets a folder that contains this instance.
        /// </summary>
        public FolderClipModel ParentFolder { get; set; }

        /// <summary>
        /// Gets a string value that is a textual representation of a <see cref="DateTime"/> value.
        /// </summary>
        public string DateTimeStr => string.Format($"{{0:{DateTimeFormat}}}", DateTime).ToLower();

        /// <summary>
        /// Check whether the clip is in text format.
        /// </summary>
        public bool IsText =>
            EntryType == EntryType.Text ||
            EntryType == EntryType.Rtf ||
            EntryType == EntryType.Html ||
            EntryType == EntryType.Markdown ||
            EntryType == EntryType.UnicodeText ||
            EntryType == EntryType.Gdoc;

        /// <summary>
        /// Check whether the clip is in image format.
        /// </summary>
        public bool IsImage => EntryType == EntryType.Image;

        /// <summary>
        /// Check whether the clip is in file format.
        /// </summary>
        public bool IsFile => EntryType == EntryType.File;

        /// <summary>
        /// Check whether the clip is in Google Docs format.
        /// </summary>
        public bool IsGdoc => EntryType == EntryType.Gdoc;

        /// <summary>
        /// Gets a value indicating whether the entry is empty.
        /// </summary>
        public bool IsEmpty => FileSize == 0;

        /// <summary>
        /// Get a collection of URLs to web sites that are part of the text in this instance.
        /// </summary>
        public string[] Urls => IsText ? Data.Truncate(300).ExtractUrls() : null;

        /// <summary>
        /// Get a collection of e-mail address that are part of the text in this instance.
        /// </summary>
        public string[] Emails => IsText ? Data.Truncate(300).ExtractEmails() : null;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is shortcut.
        /// </summary>
        public bool IsShortcut => EntryType == EntryType.Shortcut;

        /// <summary>
        /// Gets or sets an additional information about application that the data comes from.
        /// </summary>
        public string ContextSensitiveAppData { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance does not contain the title (file name).
        /// </summary>
        public bool IsTitleEmpty => Title == null;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is dummy (clipboard owner name of the label when recording has not yet been completed).
        /// </summary>
        public bool IsDummy => !string.IsNullOrWhiteSpace(DummyTitle);

        /// <summary>
        /// A temporary title during recording of the data in this instance to the destination file has not yet been completed.
        /// </summary>
        public string DummyTitle { get; set; }

        /// <summary>
        /// Gets or set a value that indicates whether an entry comes from a trusted or suspicious source.
        /// </summary>
        public bool IsAlien { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is pinned (stored as shortcut).
        /// </summary>
        public bool IsPinned
        {
            get
            {
                // A clip counts as pinned exactly when it holds a shortcut file path.
                return !string.IsNullOrWhiteSpace(ShortcutFilePath);
            }
            set
            {
                ShortcutFilePath = null;
            }
        }

        /// <summary>
        /// Gets or sets an icon of the source application.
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
        /// Gets a path to the backup file.
        /// </summary>
        public string BackupFilePath { get; set; }

        /// <summary>
        /// The title of this entry.
        /// </summary>
        private string Title { get; set; }

        /// <summary>
        /// The title of this entry with no file extension.
        /// </summary>
        private string TitleWithoutExtension { get; set; }

        /// <summary>
        /// Gets a full path of the shortcut file associated with this instance.
        /// </summary>
        private string ShortcutFilePath { get; set; }

        /// <summary>
        /// Gets a title of this entry.
        /// </summary>
        /// <param name="displayFileExtensions">Indicates whether the file extension should be included as part of the title.</param>
        /// <param name="alternativeTitle">Specifies the alternative title.</param>
        /// <returns>Returns a title of this entry.</returns>
        public string GetTitle(bool displayFileExtensions, string alternativeTitle = null)
        {
            // Title order: the decrypted file title (with or without extension), then DummyTitle
            // while recording is pending, then alternativeTitle, then Data.
            if (!IsTitleEmpty)
            {
                return displayFileExtensions ? Title : TitleWithoutExtension;
            }
            else
            {
                if (IsDummy)
                {
                    return DummyTitle;
                }
                else if (alternativeTitle != null)
                {
                    return alternativeTitle;
                }
                else
                {
                    return Data;
                }
            }
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public ClipModel Copy()
        {
            // Copy works only for text, file and image entries; for any other type CopyEntryObject
            // throws NotImplementedException. Strings and content are duplicated, while
            // ParentFolder is shared. SelectedFileExtension, DummyTitle, IsAlien, the shortcut
            // path, source application details, BackupFilePath and TemporaryFilePath are not
            // carried over and start unset.
            return new ClipModel(EntryType)
            {
                Key = Key,
                Data = Data == null ? null : string.Copy(Data),
                TranslatedData = TranslatedData == null ? null : string.Copy(TranslatedData),
                FilePath = FilePath == null ? null : string.Copy(FilePath),
                Title = Title == null ? null : string.Copy(Title),
                TitleWithoutExtension = TitleWithoutExtension == null ? null : string.Copy(TitleWithoutExtension),
                Url = Url == null ? null : string.Copy(Url),
                FileSize = FileSize,
                DateTime = DateTime,
                UniqueHash = UniqueHash == null ? null : string.Copy(UniqueHash),
                EntryObject = CopyEntryObject(EntryType, EntryObject),
                Modified = Modified,
                Duplicate = Duplicate,
                Saved = Saved,
                UsageFormat = UsageFormat,
                ContextSensitiveAppData = ContextSensitiveAppData == null ? null : string.Copy(ContextSensitiveAppData),
                ParentFolder = ParentFolder
            };
        }

        /// <summary>
        /// Updates this instance with the values of the specified (parameter) instance.
        /// </summary>
        /// <param name="clipModel">The object whose values are used to update the current instance.</param>
        public void Update(ClipModel clipModel)
        {
            // This takes the same fields as Copy and leaves the same ones untouched. EntryObject
            // is duplicated according to the source clip's type.
            Key = clipModel.Key;
            Data = clipModel.Data == null ? null : string.Copy(clipModel.Data);
            TranslatedData = clipModel.TranslatedData == null ? null : string.Copy(clipModel.TranslatedData);
            FilePath = clipModel.FilePath == null ? null : string.Copy(clipModel.FilePath);
            Title = clipModel.Title == null ? null : string.Copy(clipModel.Title);
            TitleWithoutExtension = clipModel.TitleWithoutExtension == null ? null : string.Copy(clipModel.TitleWithoutExtension);
            Url = clipModel.Url == null ? null : string.Copy(clipModel.Url);
            FileSize = clipModel.FileSize;
            DateTime = clipModel.DateTime;
            UniqueHash = clipModel.UniqueHash == null ? null : string.Copy(clipModel.UniqueHash);
            EntryObject = CopyEntryObject(clipModel.EntryType, clipModel.EntryObject);
            Modified = clipModel.Modified;
            Duplicate = clipModel.Duplicate;
            Saved = clipModel.Saved;
            UsageFormat = clipModel.UsageFormat;
            ContextSensitiveAppData = clipModel.ContextSensitiveAppData == null ? null : string.Copy(clipModel.ContextSensitiveAppData);
            ParentFolder = clipModel.ParentFolder;
        }

        /// <summary>
        /// Updates the instance data with the specified values.
        /// </summary>        
        /// <param name="entryType">The type of the clip.</param>
        /// <param name="data">A value to which the <see cref="Data"/> property is to be updated.</param>
        /// <param name="entryObject">A value to which the <see cref="EntryObject"/> property is to be updated.</param>
        /// <param name="fileSize">A value to which the <see cref="FileSize"/> property is to be updated.</param>
        /// <param name="uniqueHash">A value to which the <see cref="UniqueHash"/> property is to be updated.</param>
        /// <param name="modified">A value to which the <see cref="Modified"/> property is to be updated.</param>
        /// <param name="dateTimeModified">A value to which the <see cref="DateTime"/> property is to be updated.</param>
        public void UpdateContent(EntryType entryType, string data, object entryObject, long fileSize, string uniqueHash, bool modified, DateTime? dateTimeModified = null)
        {
            // EntryType is assigned only in the constructors, so new content must be of that same
            // type. This keeps EntryObject's runtime type consistent with EntryType.
            if (EntryType != entryType)
            {
                throw new ArgumentException("The content type does not match clip type.");
            }

            Data = data == null ? null : string.Copy(data);
            FileSize = fileSize;
            UniqueHash = uniqueHash == null ? null : string.Copy(uniqueHash);
            EntryObject = CopyEntryObject(entryType, entryObject);
            Modified = modified;

            // Without a value DateTime is kept, so editing content alone does not move the clip's
            // timestamp.
            if (dateTimeModified.HasValue)
            {
                DateTime = dateTimeModified.Value;
            }
        }

        /// <summary>
        /// Update the full clip file path of this instance.
        /// </summary>
        /// <param name="filePath">New clip file path.</param>
        public void UpdateFilePath(string filePath)
        {
            // Whitespace-only paths count as empty.
            if (string.IsNullOrWhiteSpace(filePath))
            {
                throw new ArgumentNullException(nameof(filePath));
            }

            FilePath = FileManager.RemoveAsLegacyPath(filePath);

            // The title is re-derived on every path change, since for unsaved clips it comes from
            // decrypting the file name.
            InitializeTitle();
        }

        /// <summary>
        /// Update the temporary clip file path of this instance.
        /// </summary>
        /// <param name="filePath">New temporary clip file path.</param>
        public void UpdateTemporaryFilePath(string filePath = null)
        {
            // An empty or omitted path clears the temporary path, marking the duplicate as fully
            // written.
            if (string.IsNullOrWhiteSpace(filePath))
            {
                TemporaryFilePath = null;
            }
            else
            {
                TemporaryFilePath = FileManager.RemoveAsLegacyPath(filePath);
            }
        }

        /// <summary>
        /// Gets a <see cref="string"/> value that is a textual representation of a <see cref="DateTime"/> value using a specified format and culture-specific format information.
        /// </summary>
        /// <param name="formatProvider">An application-defined object that supplies culture-specific formatting information. Use "CultureInfo.CurrentCulture" to obtain an object that uses the culture of the current thread.</param>
        /// <returns>A <see cref="string"/> value that contains the string representation of the current <see cref="DateTime"/> object as specified by the "formatProvider" parameter.</returns>
        public string GetDateTime(IFormatProvider formatProvider)
        {
            // Unlike DateTimeStr, this keeps the culture's own casing. "G" is short date plus long
            // time.
            return DateTime.ToString(DateTimeFormat, formatProvider);
        }

        /// <summary>
        /// Indicates whether the current instance is equal to a specified object.
        /// </summary>
        /// <param name="entryType">A value indicating the type of the specified object.</param>
        /// <param name="uniqueHash">A child object to compare to the current instance.</param>
        /// <param name="fileSize">A size of the instance to compare to the current instance. It can be null.</param>
        /// <returns>'true' if the "uniqueHash" parameter value are equal to the value of the current instance; otherwise, 'false'.</returns>
        public bool Equals(EntryType entryType, string uniqueHash, long fileSize)
        {
            // Only EntryType and UniqueHash decide the result. A null UniqueHash on this instance
            // never matches, even against a null argument.
            if (EntryType != entryType)
            {
                return false;
            }
            else
            {
                if (UniqueHash != null && UniqueHash.Equals(uniqueHash))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Creates a duplicate of an object in <see cref="EntryObject"/>.
        /// </summary>
        /// <returns></returns>
        public object CopyEntryObject()
        {
            return CopyEntryObject(EntryType, EntryObject);
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            // After Dispose every reference field is null and the icon and image are released;
            // EntryType is left as it was.
            BackupFilePath = null;

            ContextSensitiveAppData = null;

            Data = null;

            DummyTitle = null;

            if (EntryType == EntryType.Image && EntryObject != null)
            {
                ((Image)EntryObject).Dispose();
            }
            else if (EntryType == EntryType.File && EntryObject != null)
            {
                // The path array is cleared in place, so other holders of the same array see nulls
                // too. Arrays produced by CopyEntryObject are new, so copies are unaffected.
                for (int i = 0; i < ((string[])EntryObject).Length; i++)
                {
                    ((string[])EntryObject)[i] = null;
                }
            }

            EntryObject = null;

            FilePath = null;

            ParentFolder = null;

            Saved = false;

            SelectedFileExtension = null;

            ShortcutFilePath = null;

            SourceApplicationFilePath = null;

            // The icon is disposed, not just dropped, so it must not be shared with another live
            // clip.
            if (SourceApplicationIcon != null)
            {
                SourceApplicationIcon.Dispose();
            }
            SourceApplicationIcon = null;

            SourceApplicationName = null;

            TemporaryFilePath = null;

            Title = null;

            TitleWithoutExtension = null;

            TranslatedData = null;

            UniqueHash = null;

            Url = null;
        }

        /// <summary>
        /// Gets the textual view of the object.
        /// </summary>
        /// <param name="inline">Whether placing the output in one line is available.</param>
        /// <param name="includePrivateData">Whether it is allowed to include sensitive data in the result.</param>
        /// <returns>Returns the textual view of the object.</returns>
        public string GetInfo(bool inline = true, bool includePrivateData = false)
        {
            // Inline output puts a leading space before each entry, while multiline output ends
            // each entry with CRLF. The final Trim removes the leading space or the trailing line
            // break.
            string format = inline ? " {0}: {1};" : "{0}: {1};\r\n";

            // Example, inline and without private data: "Key: 3; SelectedFileExtension: ; FileSize
            // (bytes): 120; UniqueHash: ...".
            string info = string.Format(format, nameof(Key), Key);
            // Data, translation, file path, URL, content, source application path and backup path
            // appear only when includePrivateData is true.
            if (includePrivateData)
            {
                info += string.Format(format, nameof(Data), Data.Truncate(30));
                info += string.Format(format, nameof(TranslatedData), TranslatedData.Truncate(30));
                info += string.Format(format, nameof(FilePath), FilePath);
            }
            info += string.Format(format, nameof(SelectedFileExtension), SelectedFileExtension);
            if (includePrivateData)
            {
                info += string.Format(format, nameof(Url), Url);
            }
            info += string.Format(format, nameof(FileSize) + " (bytes)", FileSize);
            info += string.Format(format, nameof(UniqueHash), UniqueHash);
            info += string.Format(format, nameof(EntryType), EntryType);
            info += string.Format(format, nameof(IsProtected), IsProtected);
            if (includePrivateData)
            {
                info +=
                    EntryObject == null ?
                    string.Format(format, nameof(EntryObject), "null") :
                    string.Format(format, nameof(EntryObject), EntryObject.ToString().Truncate(30));
            }
            info += string.Format(format, nameof(Modified), Modified);
            info += string.Format(format, nameof(Duplicate), Duplicate);
            info += string.Format(format, nameof(Saved), Saved);
            info += string.Format(format, nameof(UsageFormat), UsageFormat);
            // A clip without a folder prints "null" instead of reading folder properties.
            if (ParentFolder == null)
            {
                info += string.Format(format, nameof(ParentFolder), "null");
            }
            else
            {
                info += string.Format(format, $"{nameof(ParentFolder)}.{nameof(ParentFolder.ClipFolderType)}", ParentFolder.ClipFolderType);
                info += string.Format(format, $"{nameof(ParentFolder)}.{nameof(ParentFolder.SharedFolderType)}", ParentFolder.SharedFolderType);
            }
            info += string.Format(format, nameof(DateTimeStr), DateTimeStr);
            info += string.Format(format, nameof(IsShortcut), IsShortcut);
            info += string.Format(format, nameof(ContextSensitiveAppData), ContextSensitiveAppData);
            info += string.Format(format, nameof(IsDummy), IsDummy);
            info += string.Format(format, nameof(IsAlien), IsAlien);
            info += string.Format(format, nameof(IsPinned), IsPinned);
            info += string.Format(format, nameof(SourceApplicationName), SourceApplicationName);
            if (includePrivateData)
            {
                info += string.Format(format, nameof(SourceApplicationFilePath), SourceApplicationFilePath);
                info += string.Format(format, nameof(BackupFilePath), BackupFilePath);
            }
            return info.Trim();
        }

        /// <summary>
        /// Checks the parameters for the clip.
        /// </summary>
        /// <param name="key">A number to check.</param>
        /// <param name="data">A data stored to check.</param>
        /// <param name="entryType">The content type to check.</param>
        /// <param name="uniqueHash">A file name to check.</param>
        /// <param name="entryObject">An object to check.</param>
        private static void ParameterValidation(int key, string data, EntryType entryType, string uniqueHash, object entryObject)
        {
            // Every check runs, so one exception names all bad arguments at once, for example
            // "data, entryObject".
            List<string> invalidParameterNames = new List<string>();

            if (key < 0)
            {
                invalidParameterNames.Add(nameof(key));
            }

            if (string.IsNullOrWhiteSpace(data))
            {
                invalidParameterNames.Add(nameof(data));
            }

            if (entryType == EntryType.Undefined)
            {
                invalidParameterNames.Add(nameof(entryType));
            }

            if (string.IsNullOrWhiteSpace(uniqueHash))
            {
                invalidParameterNames.Add(nameof(uniqueHash));
            }

            if (entryObject == null)
            {
                invalidParameterNames.Add(nameof(entryObject));
            }

            if (invalidParameterNames.Count > 0)
            {
                string parameterNames = string.Join(", ", invalidParameterNames);
                // The parameter name holds the comma-separated list, and the message comes from
                // localized resources.
                throw new ArgumentException(Strings.InvalidParameter, parameterNames);
            }
        }

        /// <summary>
        /// Creates a duplicate of the object ("entryObjectSource") for "entryType" type.
        /// It is required for the duplicate in <see cref="EntryObject"/>, for example.
        /// </summary>
        /// <param name="entryType">A type of the object ("entryObjectSource").</param>
        /// <param name="entryObjectSource">An object to be copied.</param>
        /// <returns></returns>
        private object CopyEntryObject(EntryType entryType, object entryObjectSource)
        {
            // Each case returns an independent duplicate, so disposing or editing one clip's
            // content leaves the other untouched.
            object result = null;

            switch (entryType)
            {
                case EntryType.Text:
                case EntryType.Rtf:
                case EntryType.Html:
                case EntryType.Markdown:
                case EntryType.UnicodeText:
                case EntryType.Gdoc:
                    // A content object whose runtime type does not match the entry type throws
                    // ArgumentException, and so does null.
                    if (!(entryObjectSource is string entryObjectSourceStr))
                    {
                        throw new ArgumentException(nameof(entryObjectSource));
                    }
                    result = string.Copy(entryObjectSourceStr);
                    break;

                case EntryType.File:
                    if (!(entryObjectSource is string[] entryObjectSrcStrArray))
                    {
                        throw new ArgumentException(nameof(entryObjectSource));
                    }
                    // Paths are copied one by one; a null element makes string.Copy throw
                    // ArgumentNullException.
                    result = entryObjectSrcStrArray.Select(path => string.Copy(path)).ToArray();
                    break;

                case EntryType.Image:
                    if (!(entryObjectSource is Image entryObjectSrcImage))
                    {
                        throw new ArgumentException(nameof(entryObjectSource));
                    }
                    // new Bitmap(Image) draws the source into a new bitmap. The copy owns its own
                    // pixel data and must be disposed separately.
                    result = new Bitmap(entryObjectSrcImage);
                    break;

                case EntryType.Undefined:
                case EntryType.Zip:
                case EntryType.Docx:
                case EntryType.Odt:
                case EntryType.Shortcut:
                // Zip, Docx, Odt, shortcut and undefined entries cannot be duplicated.
                default:
                    throw new NotImplementedException($"{nameof(ClipModel)}.{nameof(EntryType)} == {nameof(EntryType)}.{nameof(EntryType.Undefined)}");
            }

            return result;
        }

        /// <summary>
        /// Initializes the title of this instance.
        /// </summary>
        private void InitializeTitle()
        {
            string sourceFilePath = FilePath;
            try
            {
                // The path is captured first so the rethrown exception names it. The original
                // error stays as the inner exception.
                InitializeTitle(sourceFilePath);
            }
            catch (Exception e)
            {
                throw new Exception($"FilePath: [{(sourceFilePath == null ? "null" : sourceFilePath)}]. Error message: {e.Message}", e);
            }
        }

        /// <summary>
        /// Initializes the title of this instance.
        /// </summary>
        /// <param name="filePath">A full path of a file to take the title from.</param>
        private void InitializeTitle(string filePath)
        {
            // A saved clip's file name is its title as is.
            if (Saved)
            {
                Title = FileManager.GetFileName(filePath);
                TitleWithoutExtension = FileManager.GetFileNameWithoutExtension(filePath);
                return;
            }

            // For unsaved clips the file name is decrypted to recover the title.
            string fileName = FileManager.GetFileName(filePath);

            // If the file name is not an old-style "latest" clip file name
            if (!FileManager.IsOldLatestClipFileName(fileName))
            {
                // Try the AES decryption first, then fall back to the older decryption
                string currentWindowTitle = FileManager.AesDecryptFileName(fileName);
                if (currentWindowTitle == null)
                {
                    currentWindowTitle = FileManager.DecryptFileName(fileName);
                }

                if (currentWindowTitle != null) // Successfully completed decryption
                {
                    string currentWindowTitleWithoutExtension = FileManager.GetFileNameWithoutExtension(currentWindowTitle);
                    // Decrypted names that still look like generated latest-clip names are not
                    // treated as titles.
                    if (!FileManager.IsOldLatestClipFileName(currentWindowTitle) && !FileManager.IsDefaultLatestClipFileName(currentWindowTitleWithoutExtension))
                    {
                        // This is the only place a title is set for unsaved clips. Otherwise Title
                        // keeps its previous value, which is null for a new instance, and GetTitle
                        // falls back.
                        Title = currentWindowTitle;
                        TitleWithoutExtension = currentWindowTitleWithoutExtension;
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether a given object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object that is compared to the current object.</param>
        /// <returns>Returns true if the object is equal to the current object..</returns>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            ClipModel model = (ClipModel)obj;

            // Equality ignores Key, FilePath and other metadata. Two clips with the same type and
            // UniqueHash are equal wherever they are stored.
            if (EntryType != model.EntryType)
            {
                return false;
            }

            return UniqueHash.Equals(model.UniqueHash);
        }

        /// <summary>
        /// A value of the hash.
        /// </summary>
        /// <returns>Returns the hash code for this <see cref="ClipModel"/> value.</returns>
        public override int GetHashCode() => EntryType.GetHashCode() ^ UniqueHash.GetHashCode();
    }
}
