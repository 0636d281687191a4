/*
 * Models a folder of clips as a node in a tree: each instance has its own clips and child folders,
 * a link to its parent, and a random Id that alone decides equality and hashing. The clip list
 * carries a remembered sort field and direction. SortClips applies or toggles that order, and
 * MoveClip clears it for a manual order. Both renumber each clip's Key to its list index through
 * RestoreKeys, and MoveClip depends on that numbering being current. Tree walks climb parent links
 * to find the root or the enclosing zip folder, and recursive helpers dispose or search the whole
 * subtree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;

namespace VelriNia.Manager.Models
{
    public class FolderClipModel : IDisposable
    {
        /// <summary>
        /// A mutable struct kept in a field so SortClips and ResetClipSortOrder change it in place;
        /// CurrentClipSortOrder returns a copy, so editing that copy has no effect here.
        /// </summary>
        private ClipSortOrder _clipSortOrder;

        public FolderClipModel(ClipFolderType clipFolderType, string folderPath, FolderClipModel parentFolder, string customFolderName = null)
        {
            // A fresh Guid per instance, so two models built from the same path are never equal.
            Id = Guid.NewGuid();
            ClipFolderType = clipFolderType;
            CustomFolderName = customFolderName;
            // Blank paths throw from here, so a folder can never be constructed without a path.
            UpdateFolderPath(folderPath);
            ParentFolder = parentFolder;

            Clips = new List<ClipModel>();
            Folders = new List<FolderClipModel>();
            // New folders remember title ascending as their order, though nothing is sorted until
            // SortClips is called.
            _clipSortOrder = new ClipSortOrder(ClipModel.Field.Title, SortOrder.Ascending);
        }

        public Guid Id { get; private set; }
        public ClipFolderType ClipFolderType { get; set; }
        public SharedFolderType SharedFolderType { get; set; }
        public string CustomFolderName { get; private set; }
        public string FolderPath { get; private set; }
        public FolderClipModel ParentFolder { get; private set; }
        public List<ClipModel> Clips { get; set; }
        public List<FolderClipModel> Folders { get; private set; }
        public string Password { get; set; }

        /// <summary>
        /// Prefers a non-blank custom name; otherwise it takes the file name of the path, dropping
        /// the extension only for the two zip folder types. Returns null when neither is set.
        /// </summary>
        public string FolderName
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(CustomFolderName))
                {
                    return CustomFolderName;
                }
                else if (!string.IsNullOrWhiteSpace(FolderPath))
                {
                    return ClipFolderType != ClipFolderType.UnlockedZipClipFolder && ClipFolderType != ClipFolderType.LockedZipClipFolder ? FileManager.GetFileName(FolderPath) : FileManager.GetFileNameWithoutExtension(FolderPath);
                }

                return null;
            }
        }
        
        public bool IsEmpty
        {
            get
            {
                // Counts only direct clips and child folders: a folder holding just empty
                // subfolders is not empty, and ClipsExist looks deeper.
                return Clips.Count + Folders.Count == 0;
            }
        }

        public bool IsLatestClipFolder
        {
            get
            {
                return ClipFolderType == ClipFolderType.LatestClipFolder;
            }
        }

        public bool IsSharedClipFolder
        {
            get
            {
                return ClipFolderType == ClipFolderType.SharedClipFolder;
            }
        }

        public bool IsSavedClipFolder
        {
            get
            {
                return ClipFolderType == ClipFolderType.SavedClipFolder;
            }
        }

        public bool IsFavoriteClipFolder
        {
            get
            {
                return ClipFolderType == ClipFolderType.FavoriteClipFolder;
            }
        }

        public bool IsFrequentClipFolder
        {
            get
            {
                return ClipFolderType == ClipFolderType.FrequentClipFolder;
            }
        }

        public bool IsFoundClipFolder
        {
            get
            {
                return ClipFolderType == ClipFolderType.FoundClipFolder;
            }
        }

        /// <summary>
        /// Zip folders and folders inside them count as protected; GetGeneralProtectedFolder throws
        /// for any other type.
        /// </summary>
        public bool IsProtected
        {
            get
            {
                return ClipFolderType == ClipFolderType.LockedZipClipFolder || ClipFolderType == ClipFolderType.UnlockedZipClipFolder || ClipFolderType == ClipFolderType.ZipChildClipFolder;
            }
        }

        /// <summary>
        /// Changed only by MarkAsMissing and UnmarkAsMissing.
        /// </summary>
        public bool IsMissingClipFolder { get; private set; }
        public ClipSortOrder CurrentClipSortOrder { get { return _clipSortOrder; } }

        public void SetCustomFolderName(string customFolderName)
        {
            CustomFolderName = customFolderName;
        }

        /// <summary>
        /// Empties both lists without disposing the clips, unlike Dispose.
        /// </summary>
        public void DeleteFoldersAndClips()
        {
            Clips.Clear();
            Folders.Clear();
        }

        /// <summary>
        /// Follows parent links to the top; a folder with no parent returns itself.
        /// </summary>
        public FolderClipModel GetRootFolder()
        {
            if (ParentFolder == null)
            {
                return this;
            }

            var parentFolder = ParentFolder;
            while (parentFolder.ParentFolder != null)
            {
                parentFolder = parentFolder.ParentFolder;
            }

            return parentFolder;
        }

        /// <summary>
        /// Finds the zip folder that encloses this one. A zip folder returns itself. A zip child
        /// climbs its parents until it reaches a locked or unlocked zip folder, and throws if it
        /// runs out of parents first.
        /// </summary>
        public FolderClipModel GetGeneralProtectedFolder()
        {
            if (!IsProtected)
            {
                throw new Exception("The method was called not for the protected folder.");
            }

            FolderClipModel folder;

            switch (ClipFolderType)
            {
                case ClipFolderType.LockedZipClipFolder:
                case ClipFolderType.UnlockedZipClipFolder:
                    folder = this;
                    break;
                case ClipFolderType.ZipChildClipFolder:
                    {
                        if (ParentFolder == null)
                        {
                            throw new Exception("ParentFolder property cannot be null for ZipChildClipFolder type.");
                        }

                        folder = ParentFolder;

                        while (folder.ClipFolderType != ClipFolderType.UnlockedZipClipFolder && folder.ClipFolderType != ClipFolderType.LockedZipClipFolder)
                        {
                            if (folder.ParentFolder == null)
                            {
                                throw new Exception("ParentFolder property cannot be null for ZipChildClipFolder type.");
                            }

                            folder = folder.ParentFolder;
                        }

                        break;
                    }
                default:
                    throw new Exception("ClipFolderType does not match for the protected folder.");
            }

            return folder;
        }

        /// <summary>
        /// Sets each clip's Key to its index in Clips (0, 1, 2 and so on), the match that MoveClip
        /// checks.
        /// </summary>
        public void RestoreKeys()
        {
            int key = 0;
            Clips.ForEach(clip => clip.Key = key++);
        }

        /// <summary>
        /// Reapplies the remembered order. After ResetClipSortOrder the field is Undefined, so this
        /// does nothing, not even renumbering keys.
        /// </summary>
        public void SortClips()
        {
            if (_clipSortOrder.Field != ClipModel.Field.Undefined)
            {
                SortClips(_clipSortOrder.Field, _clipSortOrder.SortOrder);
            }
        }

        /// <summary>
        /// With SortOrder.None, asking for the same field again flips the direction, and a new
        /// field starts ascending. With one clip or none, the stored order is left unchanged and
        /// only the keys are renumbered (never those of the found-clips folder).
        /// </summary>
        public void SortClips(ClipModel.Field field, SortOrder sortOrder = SortOrder.None)
        {
            if (Clips.Count > 1)
            {
                if (sortOrder == SortOrder.None)
                {
                    if (_clipSortOrder.Field == field)
                    {
                        _clipSortOrder.SortOrder = _clipSortOrder.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                    }
                    else
                    {
                        _clipSortOrder.Field = field;
                        _clipSortOrder.SortOrder = SortOrder.Ascending;
                    }
                }
                else
                {
                    _clipSortOrder.Field = field;
                    _clipSortOrder.SortOrder = sortOrder;
                }

                // Guards the switch below, where every branch treats any order other than
                // ascending as descending.
                if (_clipSortOrder.SortOrder == SortOrder.None)
                {
                    throw new ArgumentOutOfRangeException("_clipSortOrder.SortOrder == SortOrder.None");
                }

                // Any field not handled below, including Undefined, reaches the default case and
                // throws after the remembered order was already updated.
                switch (_clipSortOrder.Field)
                {
                    case ClipModel.Field.Title:
                        {
                            if (_clipSortOrder.SortOrder == SortOrder.Ascending)
                            {
                                // Titles compare ignoring case. List.Sort is not stable, so clips
                                // with equal keys may change their relative order.
                                Clips.Sort((clip1, clip2) => string.Compare(clip1.GetTitle(true), clip2.GetTitle(true), true));
                            }
                            else
                            {
                                Clips.Sort((clip1, clip2) => -1 * string.Compare(clip1.GetTitle(true), clip2.GetTitle(true), true));
                            }
                            break;
                        }
                    case ClipModel.Field.EntryType:
                        {
                            if (_clipSortOrder.SortOrder == SortOrder.Ascending)
                            {
                                // In the favorites folder, entry type, date and size come from the
                                // ClipModel stored in each clip's EntryObject rather than from the
                                // clip itself. Title and path still use the clip's own values.
                                if (ClipFolderType == ClipFolderType.FavoriteClipFolder)
                                {
                                    Clips.Sort((clip1, clip2) => ((ClipModel)clip1.EntryObject).EntryType.CompareTo(((ClipModel)clip2.EntryObject).EntryType));
                                }
                                else
                                {
                                    Clips.Sort((clip1, clip2) => clip1.EntryType.CompareTo(clip2.EntryType));
                                }
                            }
                            else
                            {
                                if (ClipFolderType == ClipFolderType.FavoriteClipFolder)
                                {
                                    Clips.Sort((clip1, clip2) => -1 * ((ClipModel)clip1.EntryObject).EntryType.CompareTo(((ClipModel)clip2.EntryObject).EntryType));
                                }
                                else
                                {
                                    Clips.Sort((clip1, clip2) => -1 * clip1.EntryType.CompareTo(clip2.EntryType));
                                }
                            }
                            break;
                        }
                    case ClipModel.Field.DateTime:
                        {
                            if (_clipSortOrder.SortOrder == SortOrder.Ascending)
                            {
                                if (ClipFolderType == ClipFolderType.FavoriteClipFolder)
                                {
                                    Clips.Sort((clip1, clip2) => DateTime.Compare(((ClipModel)clip1.EntryObject).DateTime, ((ClipModel)clip2.EntryObject).DateTime));
                                }
                                else
                                {
                                    Clips.Sort((clip1, clip2) => DateTime.Compare(clip1.DateTime, clip2.DateTime));
                                }
                            }
                            else
                            {
                                if (ClipFolderType == ClipFolderType.FavoriteClipFolder)
                                {
                                    Clips.Sort((clip1, clip2) => -1 * DateTime.Compare(((ClipModel)clip1.EntryObject).DateTime, ((ClipModel)clip2.EntryObject).DateTime));
                                }
                                else
                                {
                                    Clips.Sort((clip1, clip2) => -1 * DateTime.Compare(clip1.DateTime, clip2.DateTime));
                                }
                            }
                            break;
                        }
                    case ClipModel.Field.FileSize:
                        {
                            if (_clipSortOrder.SortOrder == SortOrder.Ascending)
                            {
                                if (ClipFolderType == ClipFolderType.FavoriteClipFolder)
                                {
                                    Clips.Sort((clip1, clip2) => ((ClipModel)clip1.EntryObject).FileSize.CompareTo(((ClipModel)clip2.EntryObject).FileSize));
                                }
                                else
                                {
                                    Clips.Sort((clip1, clip2) => clip1.FileSize.CompareTo(clip2.FileSize));
                                }
                            }
                            else
                            {
                                if (ClipFolderType == ClipFolderType.FavoriteClipFolder)
                                {
                                    Clips.Sort((clip1, clip2) => -1 * ((ClipModel)clip1.EntryObject).FileSize.CompareTo(((ClipModel)clip2.EntryObject).FileSize));
                                }
                                else
                                {
                                    Clips.Sort((clip1, clip2) => -1 * clip1.FileSize.CompareTo(clip2.FileSize));
                                }
                            }
                            break;
                        }
                    // Paths compare ignoring case and always use the clip's own path, even in the
                    // favorites folder.
                    case ClipModel.Field.FilePath:
                        {
                            if (_clipSortOrder.SortOrder == SortOrder.Ascending)
                            {
                                Clips.Sort((clip1, clip2) => string.Compare(clip1.FilePath, clip2.FilePath, true));
                            }
                            else
                            {
                                Clips.Sort((clip1, clip2) => -1 * string.Compare(clip1.FilePath, clip2.FilePath, true));
                            }
                            break;
                        }
                    default:
                        throw new ArgumentOutOfRangeException("fieldId");
                }
            }

            // The found-clips folder holds clips of other folders, whose keys must keep matching
            // their indexes there, so it is not renumbered.
            if (!IsFoundClipFolder)
            {
                RestoreKeys();
            }
        }

        /// <summary>
        /// Moves the clip at startIndex to just before the clip that was at endIndex, or to the
        /// very end when endIndex is the last index. For example, with 5 clips, moving 1 to 3
        /// removes it, lowers endIndex to 2 and inserts it there, just before the old clip 3.
        /// Moving 1 to 4 appends it instead. Clearing the remembered order keeps the parameterless
        /// SortClips from undoing the manual move.
        /// </summary>
        public void MoveClip(int startIndex, int endIndex)
        {
            if (Clips.Count > 1)
            {
                ResetClipSortOrder();

                var clip = Clips[startIndex];

                // Keys must equal indexes, which RestoreKeys keeps after every sort and move; a
                // mismatch throws before the list is touched.
                if (startIndex != clip.Key)
                {
                    throw new ArgumentException("The 'startIndex' value is not equal to the 'key' value of this clip.");
                }

                if (endIndex + 1 == Clips.Count)
                {
                    Clips.RemoveAt(startIndex);
                    Clips.Add(clip);
                }
                else
                {
                    Clips.RemoveAt(startIndex);

                    if (endIndex > startIndex)
                    {
                        // Removing the clip shifted every later item down by one, so a target
                        // after it shifts too.
                        endIndex--;
                    }

                    Clips.Insert(endIndex, clip);
                }

                RestoreKeys();
            }
        }

        /// <summary>
        /// The Undefined field turns the parameterless SortClips into a no-op until a field is
        /// sorted on again.
        /// </summary>
        public void ResetClipSortOrder()
        {
            _clipSortOrder.Field = ClipModel.Field.Undefined;
            _clipSortOrder.SortOrder = SortOrder.None;
        }

        public void UpdateFolderPath(string folderPath)
        {
            if (string.IsNullOrWhiteSpace(folderPath))
            {
                throw new ArgumentNullException(folderPath);
            }
            // Stores the path as FileManager.RemoveAsLegacyPath returns it, the same form
            // FolderPathEquals compares against.
            FolderPath = FileManager.RemoveAsLegacyPath(folderPath);
        }

        /// <summary>
        /// Normalizes both sides and compares them ignoring case; returns false if either path is
        /// null, even when both are.
        /// </summary>
        public bool FolderPathEquals(string folderPath)
        {
            if (FolderPath == null || folderPath == null)
            {
                return false;
            }

            return FileManager.RemoveAsLegacyPath(FolderPath).Equals(FileManager.RemoveAsLegacyPath(folderPath), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Only shared clip folders can be marked; any other type throws. Returns true when the
        /// state changed and false if the folder was already missing. UnmarkAsMissing does no type
        /// check.
        /// </summary>
        public bool MarkAsMissing()
        {
            if (!IsSharedClipFolder)
            {
                throw new Exception("Only root folders can be in the 'missing' state.");
            }

            if (!IsMissingClipFolder)
            {
                IsMissingClipFolder = true;
                return true;
            }
            return false;
        }

        public bool UnmarkAsMissing()
        {
            if (IsMissingClipFolder)
            {
                IsMissingClipFolder = false;
                return true;
            }
            return false;
        }

        public void Dispose()
        {
            Dispose(this);
        }

        public bool ClipsExist()
        {
            return ClipsExist(this);
        }

        /// <summary>
        /// Depth first, disposes every clip in the subtree and empties each folder's lists. The
        /// folder objects themselves stay usable afterward, with no contents.
        /// </summary>
        private void Dispose(FolderClipModel folderClipModel)
        {
            foreach (var item in folderClipModel.Clips)
            {
                item.Dispose();
            }

            folderClipModel.Clips.Clear();

            foreach (var item in folderClipModel.Folders)
            {
                Dispose(item);
            }

            folderClipModel.Folders.Clear();
        }

        /// <summary>
        /// Depth-first search that stops at the first folder with a direct clip; empty folders
        /// anywhere below do not count.
        /// </summary>
        private bool ClipsExist(FolderClipModel folderClipModel)
        {
            if (folderClipModel.Clips.Count > 0)
            {
                return true;
            }

            foreach (var item in folderClipModel.Folders)
            {
                if (ClipsExist(item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Identity is the Id alone, so a folder stays equal to itself after its path or name
        /// changes. GetHashCode uses the same Id.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is FolderClipModel folderClipModel)
            {
                return Id == folderClipModel.Id;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Field Undefined together with SortOrder None means there is no remembered order.
        /// </summary>
        public struct ClipSortOrder
        {
            public ClipModel.Field Field;
            public SortOrder SortOrder;

            public ClipSortOrder(ClipModel.Field field, SortOrder sortOrder)
            {
                Field = field;
                SortOrder = sortOrder;
            }
        }
    }
}
