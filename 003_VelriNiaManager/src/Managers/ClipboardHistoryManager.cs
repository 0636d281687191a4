/*
 * Keeps the in-memory clipboard history as one shared static model: latest clips, a favorites
 * root, a found-clips folder and the saved root folders. The model is built from settings when the
 * class is first used. New clipboard content is written to a file by SaveLatestClip and placed at
 * the top of the latest list by AddOrRewriteClipModel. That list is rebuilt on each change, capped
 * at MaxNumberLatestClips, and the new clip's file is saved on a thread-pool thread. Other methods
 * look clips and folders up by path, delete, reorder, search, filter and merge clips. Most of them
 * keep each clip's Key equal to its index, which CheckClipModelKeysOrder verifies in internal
 * testing builds.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Models;

#endregion

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// Every member is static, so all callers share one ClipboardHistory model, and several methods
    /// hand file and thumbnail work to thread-pool threads that touch the same clip objects.
    /// </summary>
    public static class ClipboardHistoryManager
    {
        #region variables

        /// <summary>
        /// Body text for generated fake clips; each fake entry gets it with a "[n] " ordinal in
        /// front, for example "[3] " followed by this text for the third clip of a type.
        /// </summary>
        private const string TestData = "Test data is data which has been specifically identified for use in tests, typically of a computer program. Some data may be used in a confirmatory way, typically to verify that a given set of input to a given function produces some expected result.";

        /// <summary>
        /// Backing field for ClipModelFilePath; it holds a path only until the next read of that
        /// property.
        /// </summary>
        private static string _clipModelFilePath;
        private static readonly object _locker;

        /// <summary>
        /// Application names used only when a latest image clip fails with an IOException: if the
        /// clip's title ends with one of them (case-insensitive), the error is logged but not
        /// rethrown.
        /// </summary>
        private static readonly List<string> _applications;

        #endregion

        #region constructors

        /// <summary>
        /// Runs once, before the first access to any static member, so Settings.Instance must
        /// already be usable when anything in this class is first touched. The fields are set
        /// before InitClipboardHistory, which builds the model from the configured folder names.
        /// </summary>
        static ClipboardHistoryManager()
        {
            _locker = new();
            _applications = new() { "Screen Snipping", "Snipping Tool", "Greenshot" };

            InitClipboardHistory();
        }

        #endregion

        #region properties

        /// <summary>
        /// The single shared model; every public folder property below reads through it, so
        /// replacing it with InitClipboardHistory changes what they return.
        /// </summary>
        private static ClipboardHistoryModel ClipboardHistory { get; set; }

        public static FolderClipModel LatestRootFolder => ClipboardHistory.LatestRootFolder;

        public static FolderClipModel FoudClipsFolder => ClipboardHistory.FoudClipsFolder;

        public static List<FolderClipModel> SavedRootFolders => ClipboardHistory.SavedRootFolders;

        public static FolderClipModel FavoriteRootFolder => ClipboardHistory.FavoriteRootFolder;

        /// <summary>
        /// FindAll builds a new list on each read, so adding to or removing from the result does
        /// not change SavedRootFolders.
        /// </summary>
        public static List<FolderClipModel> MissingSavedRootFolders => ClipboardHistory.SavedRootFolders.FindAll(srf => srf.IsMissingClipFolder);

        /// <summary>
        /// Counts clips per entry type over the latest root and every saved root, recursing into
        /// all subfolders; favorites and the found-clips folder are not counted. Example: latest
        /// holds two Text clips and one Image, one saved root holds one Text clip, giving {Text: 3,
        /// Image: 1}. Types with no clips get no key at all.
        /// </summary>
        public static Dictionary<EntryType, int> UsedClipsByTypes
        {
            get
            {
                List<EntryType> entryTypes = GetEntryTypes(LatestRootFolder);
                entryTypes.AddRange(GetEntryTypes(SavedRootFolders));

                return entryTypes.GroupBy(entryType => entryType).ToDictionary(entryType => entryType.Key, entryType => entryType.Count());
            }
        }

        /// <summary>
        /// Uses the second item of the tuple from CountEntities over all saved roots;
        /// FilteringClipModelsToMove starts its running limit check from this value.
        /// </summary>
        public static int CountSavedClips => SavedRootFolders.CountEntities().Item2;

        public static bool ReversePasteMenu { get; set; }

        /// <summary>
        /// Read-once value: the getter hands back the stored path and clears it, so a second read
        /// returns null until the setter is called again.
        /// </summary>
        public static string ClipModelFilePath
        {
            get
            {
                string temp = _clipModelFilePath;
                // NOTE: After reading, we nulling a value.
                _clipModelFilePath = null;

                return temp;
            }
            set => _clipModelFilePath = value;
        }

        /// <summary>
        /// Set to true just before the private SaveLatestClip overload writes the file and back to
        /// false after it returns, so it reads true only while a latest clip is being written.
        /// </summary>
        public static bool IsClipInUse { get; private set; }

        #endregion

        #region public methods

        /// <summary>
        /// Builds a fresh model from the latest and favorite folder names in settings and drops the
        /// previous one, with all its folders and clips.
        /// </summary>
        public static void InitClipboardHistory() => ClipboardHistory = new(Settings.Instance.LatestClipsFolderName, Settings.Instance.FavoriteClipsFolderName);

        /// <summary>
        /// Returns true if folderClipModel is the parent itself or has it somewhere up its
        /// ParentFolder chain; a null on either side gives false. Example: for a chain A &gt; B
        /// &gt; C, asking about parent A and folder C checks C, then B, then A, and returns true at
        /// A.
        /// </summary>
        public static bool IsTheSameFolderOrSubFolder(FolderClipModel parentFolderClipModel, FolderClipModel folderClipModel)
        {
            if (parentFolderClipModel == null || folderClipModel == null)
            {
                return false;
            }

            if (folderClipModel.Equals(parentFolderClipModel))
            {
                return true;
            }

            // The walk stops when ParentFolder is null, that is, after the root of the tree has
            // been compared.
            for (FolderClipModel currentFolderClipModel = folderClipModel.ParentFolder; currentFolderClipModel != null; currentFolderClipModel = currentFolderClipModel.ParentFolder)
            {
                if (currentFolderClipModel.Equals(parentFolderClipModel))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Starts from the folder's direct subfolders and passes folder =&gt; folder.Folders as the
        /// child selector, so the folder's own IsProtected flag is not consulted, only those of the
        /// folders under it.
        /// </summary>
        public static bool ContainsProtectedFolder(FolderClipModel folderClipModel) => FileManager.SelectAll(folderClipModel.Folders, folder => folder.Folders).ToList().Any(subFolderClipModel => subFolderClipModel.IsProtected);

        /// <summary>
        /// Resolves a path in a fixed order: the latest root, then the favorites root, then an
        /// exact match among saved roots, and finally a descent through a saved root's subfolders.
        /// A null or whitespace path returns null.
        /// </summary>
        public static FolderClipModel GetFolderClipModelByPath(string folderClipModelPath)
        {
            if (string.IsNullOrWhiteSpace(folderClipModelPath))
            {
                return null;
            }

            if (ClipboardHistory.LatestRootFolder.FolderPathEquals(folderClipModelPath))
            {
                return ClipboardHistory.LatestRootFolder;
            }

            if (ClipboardHistory.FavoriteRootFolder.FolderPathEquals(folderClipModelPath))
            {
                return ClipboardHistory.FavoriteRootFolder;
            }

            FolderClipModel folderClipModel = ClipboardHistory.SavedRootFolders.FirstOrDefault(folder => folder.FolderPathEquals(folderClipModelPath));
            if (folderClipModel == null)
            {
                // NOTE: Adding a backslash at the end is needed to correctly search for a saved root folder.
                //       Exampe (because we do not need equality - we need occurence):
                //       FolderPath = C:\Checking\One\
                //       folderClipModelPath = C:\Checking\One\Two, 
                //       so !folderPath.Equals(folderClipModelPath) but folderClipModelPath.Contains(folderPath).

                string folderPathToCompare = folderClipModelPath.AddBackslashAtTheEnd();

                // The descent picks the saved root whose path contains the target, then at each
                // level picks the child folder whose path contains it, until a child equals the
                // target. Example: root C:\A\ and target C:\A\B\C go to child C:\A\B\, then to
                // C:\A\B\C, which equals the target and is returned. If no child matches at some
                // level, the result is null, not the nearest ancestor.
                folderClipModel = ClipboardHistory.SavedRootFolders.FirstOrDefault(folder => folderPathToCompare.ContainsFolderPath(folder.FolderPath));
                while (folderClipModel != null)
                {
                    folderClipModel = folderClipModel.Folders.FirstOrDefault(folder => folderPathToCompare.ContainsFolderPath(folder.FolderPath));
                    if (folderClipModel == null || folderClipModel.FolderPathEquals(folderClipModelPath))
                    {
                        break;
                    }
                }
            }

            return folderClipModel;
        }

        /// <summary>
        /// Only the folder's direct clips are searched, not its subfolders. The long-path prefix is
        /// removed from the argument only when it is there, but removed from every stored clip path
        /// before the case-insensitive comparison, so both forms of a path match.
        /// </summary>
        public static ClipModel GetClipModelByPath(FolderClipModel folderClipModel, string clipModelPath)
        {
            if (folderClipModel == null || string.IsNullOrWhiteSpace(clipModelPath))
            {
                return null;
            }

            if (clipModelPath.StartsWith(@"\\?\"))
            {
                clipModelPath = clipModelPath.RemoveAsLegacyPath();
            }

            return folderClipModel.Clips.FirstOrDefault(clip => clipModelPath.Equals(clip.FilePath.RemoveAsLegacyPath(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns the instance actually stored in the folder that Equals the given clip, which can
        /// be a different object than the argument; null if either argument is null or nothing
        /// matches.
        /// </summary>
        public static ClipModel GetOriginalClipModel(FolderClipModel folderClipModel, ClipModel clipModel)
        {
            if (folderClipModel != null && clipModel != null)
            {
                foreach (ClipModel clip in folderClipModel.Clips)
                {
                    if (clip.Equals(clipModel))
                    {
                        return clip;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Chooses the merge by the strongest type present. A null or empty list gives null and a
        /// single clip is copied. If any clip is Html, the result is an Html merge; otherwise any
        /// Rtf or Image clip gives an Rtf merge; otherwise the clips are merged as plain text.
        /// Example: [Text, Image] goes to the Rtf merge, [Text, Html, Image] goes to the Html
        /// merge.
        /// </summary>
        public static ClipModel CreateMergedClipModel(List<ClipModel> relatedClipModels)
        {
            ClipModel clipModel = null;
            if (relatedClipModels is not { Count: > 0 })
            {
                return clipModel;
            }

            if (relatedClipModels.Count == 1)
            {
                // The single-clip copy trims Data but assigns the same EntryObject reference, so
                // the new clip and the source share that object.
                clipModel = new(relatedClipModels[0].EntryType)
                {
                    Data = string.IsNullOrWhiteSpace(relatedClipModels[0].Data) ? string.Empty : relatedClipModels[0].Data.Trim(),
                    EntryObject = relatedClipModels[0].EntryObject
                };
            }
            else if (relatedClipModels.Any(c => c.EntryType == EntryType.Html))
            {
                clipModel = CreateHtmlMergedClipModel(relatedClipModels);
            }
            else if (relatedClipModels.Any(c => c.EntryType == EntryType.Rtf || c.EntryType == EntryType.Image))
            {
                clipModel = CreateRtfMergedClipModel(relatedClipModels);
            }
            else if (relatedClipModels.Any(c => c.EntryType == EntryType.Image))
            {
                clipModel = CreateRtfMergedClipModel(relatedClipModels);
            }
            else
            {
                clipModel = CreateTextMergedClipModel(relatedClipModels);
            }

            return clipModel;
        }

        /// <summary>
        /// Splits the path into its directory, resolves that directory with
        /// GetFolderClipModelByPath and looks for the clip among that folder's direct clips. Any
        /// failed step gives null, and the long-path prefix is stripped first so the directory
        /// lookup sees a plain path.
        /// </summary>
        public static ClipModel GetClipModelByPath(string clipModelPath)
        {
            ClipModel clipModel = null;
            if (!string.IsNullOrWhiteSpace(clipModelPath))
            {
                if (clipModelPath.StartsWith(@"\\?\"))
                {
                    clipModelPath = clipModelPath.RemoveAsLegacyPath();
                }

                string folderPath = FileManager.GetDirectoryName(clipModelPath);
                if (!string.IsNullOrWhiteSpace(folderPath))
                {
                    FolderClipModel folderClipModel = GetFolderClipModelByPath(folderPath);
                    if (folderClipModel != null)
                    {
                        clipModel = GetClipModelByPath(folderClipModel, clipModelPath);
                    }
                }
            }

            return clipModel;
        }

        /// <summary>
        /// Only the upper bound is checked here: an index equal to or above the count is logged as
        /// fatal and thrown as ArgumentException. A negative index reaches the list indexer, which
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static ClipModel GetClipModel(FolderClipModel folderClipModel, int clipModelIndex)
        {
            if (folderClipModel.Clips.Count <= clipModelIndex)
            {
                string message = $"ClipboardHistoryManager.GetClipModel(): Access an element of a collection with an index that is outside its bounds. Folder path: {folderClipModel.FolderPath}, number of clips: {folderClipModel.Clips.Count}, current index: {clipModelIndex}.";
                Log.Fatal(message);

                throw new ArgumentException(message, nameof(clipModelIndex));
            }

            return folderClipModel.Clips[clipModelIndex];
        }

        /// <summary>
        /// Latest clips are first dropped from the found-clips folder, then the latest list is
        /// emptied, and finally the files in the latest clips folder are deleted on the calling
        /// thread.
        /// </summary>
        public static void DeleteLatestClips()
        {
            ClipboardHistory.FoudClipsFolder.Clips.RemoveAll(clipModel => clipModel.ParentFolder.IsLatestClipFolder);

            ClipboardHistory.LatestRootFolder.Clips.Clear();

            FileManager.DeleteAllFiles(Settings.Instance.LatestClipsFolderName, true);
        }

        /// <summary>
        /// Adds the folder, starts a file-system monitor keyed by the folder's Id, then sorts all
        /// saved roots by FolderPath ignoring case. Example: C:\b, C:\A and C:\c end up as C:\A,
        /// C:\b, C:\c. Settings are not written here, unlike in RemoveSavedRootFolder.
        /// </summary>
        public static void AddSavedRootFolder(FolderClipModel savedRootFolder)
        {
            SavedRootFolders.Add(savedRootFolder);

            // NOTE: We need start monitoring this folder
            FileSystemManager.AddFileSystemMonitor(savedRootFolder.Id, savedRootFolder.FolderPath);

            // NOTE: Sort ascending by FolderPath
            SavedRootFolders.Sort((f1, f2) => string.Compare(f1.FolderPath, f2.FolderPath, true));
        }

        /// <summary>
        /// Undoes AddSavedRootFolder in this order: stop the monitor for the folder's Id, remove
        /// the folder from the model, remove the settings entry whose path matches and save the
        /// saved-root list in settings.
        /// </summary>
        public static void RemoveSavedRootFolder(FolderClipModel savedRootFolder)
        {
            // NOTE: We need stop monitoring this folder
            FileSystemManager.RemoveFileSystemMonitor(savedRootFolder.Id);

            SavedRootFolders.Remove(savedRootFolder);
            FolderData folderData = Settings.Instance.SavedRootFolders.Find(folder => folder.FolderPathEquals(savedRootFolder.FolderPath));
            Settings.Instance.RemoveSavedRootFolder(folderData);
            Settings.SaveSavedRootFolders();
        }

        /// <summary>
        /// Exact path match among saved roots only; subfolders, the latest root and the favorites
        /// root are not considered, and no match gives null.
        /// </summary>
        public static FolderClipModel GetRootFolder(string folderPath) => SavedRootFolders.FirstOrDefault(folder => folder.FolderPathEquals(folderPath));

        /// <summary>
        /// Removes every clip whose Key is in clipModelKeys and returns their file paths; an empty
        /// key list or no match gives an empty list and changes nothing. No file is deleted here.
        /// After removal the keys are renumbered so each Key equals its index again, and the
        /// taskbar thumbnail is refreshed for the removed paths when available.
        /// </summary>
        public static IEnumerable<string> DeleteClipModels(FolderClipModel folderClipModel, List<int> clipModelKeys)
        {
            List<string> filePaths = new();
            if (clipModelKeys.Count > 0)
            {
                filePaths = folderClipModel.Clips.Where(clipModel => clipModelKeys.Contains(clipModel.Key)).Select(clipModel => clipModel.FilePath).ToList();
                if (filePaths.Count > 0)
                {
                    folderClipModel.Clips.RemoveAll(clipModel =>
                    {
                        if (clipModelKeys.Contains(clipModel.Key))
                        {
                            // A shortcut clip holds in EntryObject the ClipModel it points to;
                            // removing the shortcut clears IsPinned on that target clip.
                            if (clipModel.IsShortcut)
                            {
                                ((ClipModel)clipModel.EntryObject).IsPinned = false;
                            }

                            return true;
                        }

                        return false;
                    });

                    folderClipModel.RestoreKeys();

                    // NOTE: We need to update iconic thumbnail
                    if (WindowsAPICodePackManager.IsThumbnailAvailable)
                    {
                        WindowsAPICodePackManager.UpdateIconicThumbnail(filePaths);
                    }
                }
            }

            return filePaths;
        }

        public static string FindFavoriteClipPathByTargetPath(string targetFilePath)
        {
            if (string.IsNullOrWhiteSpace(nameof(targetFilePath)))
            {
                throw new ArgumentNullException(nameof(targetFilePath));
            }

            string favoriteClipFilePath = null;

            // Every favorite clip is expected to hold a ClipModel in EntryObject, because the cast
            // here throws InvalidCastException otherwise. The result is the favorite's own file
            // path, not the target's.
            ClipModel shortcutClipModel = FavoriteRootFolder.Clips.FirstOrDefault(c => ((ClipModel)c.EntryObject).FilePath.Equals(targetFilePath, StringComparison.OrdinalIgnoreCase));
            if (shortcutClipModel != null)
            {
                favoriteClipFilePath = shortcutClipModel.FilePath;
            }

            return favoriteClipFilePath;
        }

        /// <summary>
        /// Removes the clip from its own ParentFolder and renumbers that folder's keys; a null clip
        /// does nothing, and the clip's file is left on disk. Callers that refresh the thumbnail
        /// themselves pass ignoreIconicThumbnail as true.
        /// </summary>
        public static void DeleteClipModel(ClipModel clipModel, bool ignoreIconicThumbnail = false)
        {
            if (clipModel != null)
            {
                if (clipModel.IsShortcut)
                {
                    ((ClipModel)clipModel.EntryObject).IsPinned = false;
                }

                FolderClipModel folderClipModel = clipModel.ParentFolder;
                folderClipModel.Clips.Remove(clipModel);
                folderClipModel.RestoreKeys();

                // NOTE: We need to update iconic thumbnail
                if (WindowsAPICodePackManager.IsThumbnailAvailable && !ignoreIconicThumbnail)
                {
                    WindowsAPICodePackManager.UpdateIconicThumbnail(clipModel.FilePath);
                }
            }
        }

        /// <summary>
        /// Only the first favorite pointing at the target is removed, through DeleteClipModel,
        /// which also unpins the target, renumbers keys and updates the thumbnail. Returns the
        /// removed favorite's path, or null if none matched.
        /// </summary>
        public static string DeleteFavoriteClipModel(string targetFilePath)
        {
            if (string.IsNullOrWhiteSpace(nameof(targetFilePath)))
            {
                throw new ArgumentNullException(nameof(targetFilePath));
            }

            string filePath = null;

            ClipModel favorite = FavoriteRootFolder.Clips.FirstOrDefault(c => ((ClipModel)c.EntryObject).FilePath.Equals(targetFilePath, StringComparison.OrdinalIgnoreCase));
            if (favorite != null)
            {
                filePath = favorite.FilePath;
                DeleteClipModel(favorite);
            }

            return filePath;
        }

        /// <summary>
        /// Applies DeleteFavoriteClipModel to each path and collects only the paths of favorites
        /// actually removed; targets with no favorite are skipped, and a null sequence throws
        /// ArgumentNullException.
        /// </summary>
        public static List<string> DeleteFavoriteClipModels(IEnumerable<string> targetFilePaths)
        {
            if (targetFilePaths == null)
            {
                throw new ArgumentNullException(nameof(targetFilePaths));
            }

            List<string> filePaths = new();
            foreach (string targetFilePath in targetFilePaths)
            {
                string filePath = DeleteFavoriteClipModel(targetFilePath);
                if (filePath != null)
                {
                    filePaths.Add(filePath);
                }
            }

            return filePaths;
        }

        public static IEnumerable<string> DeleteFavoriteClipModelsByFolderPath(string folderPath)
        {
            if (folderPath == null)
            {
                throw new ArgumentNullException(nameof(folderPath));
            }

            // Matches favorites whose target path starts with folderPath, ignoring case; an empty
            // folderPath matches every favorite, so all of them are removed.
            List<int> keys = FavoriteRootFolder.Clips.Where(fc => ((ClipModel)fc.EntryObject).FilePath.StartsWith(folderPath, StringComparison.OrdinalIgnoreCase)).Select(fc => fc.Key).ToList();

            return DeleteClipModels(FavoriteRootFolder, keys);
        }

        /// <summary>
        /// Detaches the folder from its parent's Folders list only; roots have no ParentFolder and
        /// return false, and nothing changes on disk.
        /// </summary>
        public static bool DeleteFolderClipModel(FolderClipModel folderClipModel)
        {
            bool successfulDeletion = false;
            if (folderClipModel != null && folderClipModel.ParentFolder != null)
            {
                successfulDeletion = folderClipModel.ParentFolder.Folders.Remove(folderClipModel);
            }

            return successfulDeletion;
        }

        /// <summary>
        /// Adds a new latest clip or handles a duplicate, returning Updated when a clip was
        /// inserted, Changed when an existing clip moved to the top, and Unchanged otherwise. A
        /// null clip throws ArgumentException.
        /// </summary>
        public static CollectionsStatus AddOrRewriteClipModel(ClipModel clipModel)
        {
            if (clipModel == null)
            {
                throw new ArgumentException(Strings.InvalidParameter, nameof(clipModel));
            }

            CollectionsStatus collectionsStatus = CollectionsStatus.Unchanged;

            // With the Clone action, non-file clips skip the duplicate lookup and are always
            // inserted as new; for every other case, IdenticalClipData searches the latest clips
            // by type, hash and size.
            ClipModel sameClipModel = Settings.Instance.WhenUsingLatestClipAction == WhenUsingLatestClipActions.Clone && !clipModel.IsFile
                                          ? null
                                          : IdenticalClipData(LatestRootFolder.Clips, clipModel.EntryType, clipModel.Data, clipModel.UniqueHash, clipModel.FileSize);
            if (sameClipModel == null)
            {
                // Below the limit the new clip is put at index 0 and every older clip shifts by
                // one. Example: with a limit of 50 and 10 clips, an 11-slot list is built with the
                // new clip at key 0 and old keys 0 to 9 becoming 1 to 10.
                if (LatestRootFolder.Clips.Count < Settings.Instance.MaxNumberLatestClips)
                {
                    CreateLatestClipsCollection(clipModel, LatestRootFolder.Clips.Count + 1);
                    collectionsStatus = CollectionsStatus.Updated;
                }
                else
                {
                    // At the limit, the last unpinned clip is the one evicted. If every clip is
                    // pinned, nothing is added, the user is notified, and the status stays
                    // Unchanged.
                    int lastUnpinnedLatestClipIndex = LatestRootFolder.Clips.FindLastIndex(c => !c.IsPinned);
                    if (lastUnpinnedLatestClipIndex == -1)
                    {
                        // The culture is set on this thread first so the localized message is
                        // looked up in the configured language.
                        ThreadManager.SetCultureInfoForCurrentThread(Settings.Instance.LanguageCode);

                        NotificationManager.ShowInformation(Settings.FullProductName, Strings.AllLatestClipsArePinnedMessage);
                    }
                    else
                    {
                        // Example with a limit of 5 and keys 0 to 4 where index 3 is the last
                        // unpinned clip: the new clip takes key 0, old 0, 1 and 2 become 1, 2 and
                        // 3, old 3 is dropped with its file deletion queued, and old 4 keeps key
                        // 4.
                        CreateLatestClipsCollection(clipModel, Settings.Instance.MaxNumberLatestClips, lastUnpinnedLatestClipIndex);
                        collectionsStatus = CollectionsStatus.Updated;
                    }
                }
            }
            else
            {
                // Reached only when a duplicate was found. With Clone this can happen only for
                // file clips, because the lookup is skipped for every other type, and a found file
                // duplicate is left where it is.
                switch (Settings.Instance.WhenUsingLatestClipAction)
                {
                    case WhenUsingLatestClipActions.Stay:
                    {
                        break;
                    }
                    case WhenUsingLatestClipActions.Move:
                    {
                        // NOTE: We need to move the "ClipModel" to top of "LatestRootFolder.Clips" collection.
                        if (sameClipModel.Key > 0)
                        {
                            // Skipped when the duplicate already has Key 0, so a clip already on
                            // top leaves the status Unchanged.
                            MoveLatestClipModel(sameClipModel);

                            collectionsStatus = CollectionsStatus.Changed;

                            if (WindowsAPICodePackManager.IsThumbnailAvailable)
                            {
                                // The thumbnail refresh runs on a thread-pool thread after the
                                // default one-second delay.
                                SetIconicThumbnail(sameClipModel, true);
                            }
                        }

                        break;
                    }
                    case WhenUsingLatestClipActions.Clone:
                    {
                        if (!clipModel.IsFile)
                        {
                            throw new ArgumentException($"If the 'WhenUsingLatestClipActions' value is 'Clone', we allow creating duplicates of existing clips if does not FILE type. clipModel.EntryType: {clipModel.EntryType.ToString()}");
                        }

                        break;
                    }
                }
            }

            // The key-order check runs only in internal testing builds and only after the list
            // actually changed.
            if (VersionsManager.InternalTesting && collectionsStatus != CollectionsStatus.Unchanged)
            {
                CheckClipModelKeysOrder("AddClipModel", LatestRootFolder.Clips);
            }

            return collectionsStatus;
        }

        public static void AddClipModel(FolderClipModel folderClipModel, string data, Clip clip)
        {
            // The new clip gets the current clip count as its key, so it is appended at the end
            // before SortClips reorders the folder. It is marked as saved and not modified.
            ClipModel clipModel = new(folderClipModel.Clips.Count, data, clip.EntryType, clip.FilePath, clip.FileSize, clip.DateTime, clip.UniqueHash, clip.EntryObject, modified: false, saved: true, parentFolder: folderClipModel);
            folderClipModel.Clips.Add(clipModel);

            folderClipModel.SortClips();

            if (VersionsManager.InternalTesting)
            {
                // The check after sorting expects every Key to equal its index again.
                CheckClipModelKeysOrder("AddClipModel", folderClipModel.Clips);
            }
        }

        /// <summary>
        /// Unlike AddClipModels, this overload does not set ParentFolder; the clip is added as the
        /// caller built it and then the folder is re-sorted.
        /// </summary>
        public static void AddClipModel(FolderClipModel folderClipModel, ClipModel clipModel)
        {
            folderClipModel.Clips.Add(clipModel);

            folderClipModel.SortClips();

            if (VersionsManager.InternalTesting)
            {
                CheckClipModelKeysOrder("AddClipModel", folderClipModel.Clips);
            }
        }

        /// <summary>
        /// Each clip gets this folder as ParentFolder before it is added, and the folder is sorted
        /// once at the end rather than once per clip.
        /// </summary>
        public static void AddClipModels(FolderClipModel folderClipModel, IEnumerable<ClipModel> clipModels)
        {
            foreach (ClipModel clipModel in clipModels)
            {
                // NOTE: We need to set "ParentFolder".
                clipModel.ParentFolder = folderClipModel;

                folderClipModel.Clips.Add(clipModel);
            }

            folderClipModel.SortClips();

            if (VersionsManager.InternalTesting)
            {
                CheckClipModelKeysOrder("AddClipModels", folderClipModel.Clips);
            }
        }

        /// <summary>
        /// A null source or keyword throws ArgumentException rather than ArgumentNullException. An
        /// empty keyword means no filter and counts every clip, because IsMatch itself returns
        /// false for an empty keyword.
        /// </summary>
        public static int GetCountFoundClipModels(this IEnumerable<ClipModel> source, string keyword)
        {
            if (source == null)
            {
                throw new ArgumentException(Strings.InvalidParameter, nameof(source));
            }

            if (keyword == null)
            {
                throw new ArgumentException(Strings.InvalidParameter, nameof(keyword));
            }

            if (keyword.Length == 0)
            {
                return source.Count();
            }

            return source.Count(clipModel => IsMatch(clipModel, keyword));
        }

        /// <summary>
        /// The same rules as GetCountFoundClipModels. An empty keyword returns the source
        /// unchanged; otherwise the filter is lazy, so IsMatch and the search settings are applied
        /// only when the result is enumerated.
        /// </summary>
        public static IEnumerable<ClipModel> GetFoundClipModels(this IEnumerable<ClipModel> source, string keyword)
        {
            if (source == null)
            {
                throw new ArgumentException(Strings.InvalidParameter, nameof(source));
            }

            if (keyword == null)
            {
                throw new ArgumentException(Strings.InvalidParameter, nameof(keyword));
            }

            if (keyword.Length == 0)
            {
                return source;
            }

            return source.Where(clipModel => IsMatch(clipModel, keyword));
        }

        /// <summary>
        /// Tries three sources in turn and stops at the first hit: the title (when not empty, with
        /// or without file extensions as set), then Data, both with the configured search options,
        /// then the file extension ignoring case. A null clip or an empty keyword gives false.
        /// </summary>
        public static bool IsMatch(ClipModel clipModel, string keyword)
        {
            if (clipModel == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(keyword))
            {
                return false;
            }

            bool isMatch = false;
            if (!clipModel.IsTitleEmpty)
            {
                isMatch = clipModel.GetTitle(Settings.Instance.DisplayFileExtensions).Contains(keyword, Settings.Instance.ClipsSearchOptions);
            }

            if (!isMatch)
            {
                isMatch = clipModel.Data.Contains(keyword, Settings.Instance.ClipsSearchOptions);
            }

            if (!isMatch)
            {
                string extension = FileManager.GetExtension(clipModel.FilePath);
                if (!string.IsNullOrWhiteSpace(extension))
                {
                    // A keyword starting with "*" is matched against the extension with "*" in
                    // front, so a wildcard pattern can hit. Example: if the extension comes back
                    // as ".png", keyword "*.pn" matches "*.png", and keyword "pn" matches ".png"
                    // directly.
                    isMatch = keyword.StartsWith("*")
                                  ? $@"*{extension}".Contains(keyword, StringComparison.OrdinalIgnoreCase)
                                  : extension.Contains(keyword, StringComparison.OrdinalIgnoreCase);
                }
            }

            return isMatch;
        }

        /// <summary>
        /// True when at least one clip matches; an empty list gives false.
        /// </summary>
        public static bool IsMatch(List<ClipModel> clipModels, string keyword) => clipModels.Any(clipModel => IsMatch(clipModel, keyword));

        /// <summary>
        /// Moves one clip within the folder's list. MoveUp needs an index above 0 and MoveDown an
        /// index below the last, because the neighbour is read by index and the indexer throws
        /// otherwise. Keys are renumbered afterwards except in the found-clips folder. Returns
        /// whether the moved clip, located by FilePath, now sits at index 0; for example, MoveToTop
        /// gives true.
        /// </summary>
        public static bool ReInitClipModels(FolderClipModel folderClipModel, int clipModelIndex, TypeDirection typeDirection)
        {
            ClipModel selectedClipModel = folderClipModel.Clips[clipModelIndex];

            switch (typeDirection)
            {
                case TypeDirection.MoveToTop:
                {
                    folderClipModel.Clips.RemoveAt(clipModelIndex);
                    folderClipModel.Clips.Insert(0, selectedClipModel);
                    break;
                }
                case TypeDirection.MoveUp:
                {
                    ClipModel previousClipModel = folderClipModel.Clips[clipModelIndex - 1];
                    folderClipModel.Clips[clipModelIndex - 1] = selectedClipModel;
                    folderClipModel.Clips[clipModelIndex] = previousClipModel;
                    break;
                }
                case TypeDirection.MoveDown:
                {
                    ClipModel nextClipModel = folderClipModel.Clips[clipModelIndex + 1];
                    folderClipModel.Clips[clipModelIndex + 1] = selectedClipModel;
                    folderClipModel.Clips[clipModelIndex] = nextClipModel;
                    break;
                }
                case TypeDirection.MoveToBottom:
                {
                    folderClipModel.Clips.RemoveAt(clipModelIndex);
                    folderClipModel.Clips.Add(selectedClipModel);
                    break;
                }
            }

            if (!folderClipModel.IsFoundClipFolder)
            {
                // NOTE: We need to reinitialize clip model keys.
                folderClipModel.RestoreKeys();

                if (VersionsManager.InternalTesting)
                {
                    CheckClipModelKeysOrder("ReInitClipModels", folderClipModel.Clips);
                }
            }

            return folderClipModel.Clips.FindIndex(c => c.FilePath == selectedClipModel.FilePath) == 0;
        }

        /// <summary>
        /// Picks the clips that may move into the receiver, in input order. File clips are skipped
        /// unless saveEntryTypeFile is set. A clip from the receiver itself is skipped when the
        /// receiver already has that path. Unsaved clips count against MaxNumberSavedClips, while
        /// already saved clips always pass. Example: a limit of 100 with 98 saved and three unsaved
        /// clips lets the first two through and skips the third.
        /// </summary>
        public static List<ClipModel> FilteringClipModelsToMove(FolderClipModel folderClipModelReceiver, IEnumerable<ClipModel> clipModels, bool saveEntryTypeFile)
        {
            int countSavedClips = CountSavedClips;
            List<ClipModel> clipModelsToMove = new();
            foreach (ClipModel clipModelToMove in clipModels)
            {
                if (clipModelToMove.EntryType == EntryType.File && !saveEntryTypeFile)
                {
                    continue;
                }

                if (clipModelToMove.ParentFolder.Equals(folderClipModelReceiver) && folderClipModelReceiver.Clips.Any(clipModel => clipModel.FilePath.Equals(clipModelToMove.FilePath, StringComparison.OrdinalIgnoreCase)))
                {
                    continue;
                }

                if (!clipModelToMove.Saved)
                {
                    if (Settings.Instance.MaxNumberSavedClips <= countSavedClips)
                    {
                        continue;
                    }

                    clipModelsToMove.Add(clipModelToMove);
                    // The running count makes each accepted unsaved clip use up one slot of the
                    // limit for the clips after it.
                    countSavedClips++;
                }
                else
                {
                    clipModelsToMove.Add(clipModelToMove);
                }
            }

            return clipModelsToMove;
        }

        /// <summary>
        ///     Saves the clip in physical file. Works only with the latest clips.
        ///     This method is called BEFORE AddOrRewriteClipModel(...).
        /// </summary>
        /// <param name="clipModel">Clip model.</param>
        public static void SaveLatestClip(ClipModel clipModel)
        {
            // The thumbnail is queued before the file-type check, so file clips also get a
            // thumbnail even though no file is written for them.
            if (WindowsAPICodePackManager.IsThumbnailAvailable)
            {
                SetIconicThumbnail(clipModel, true);
            }

            // NOTE: We don't save to a file EntryType.File items.
            if (clipModel.EntryType == EntryType.File)
            {
                return;
            }

            string fileNameWithExtension = null;
            string newFileName = null;
            string filePath;
            // A clip that already has a FilePath is written back to that path; otherwise a new
            // name is generated in the latest clips folder, and only images use their title in it.
            if (string.IsNullOrWhiteSpace(clipModel.FilePath))
            {
                // NOTE: The data is not coming from saved root folders, so there is not yet a physical file...
                if (clipModel.IsImage)
                {
                    // NOTE: Note the Clipboard title for Image.
                    fileNameWithExtension = clipModel.GetTitle(true);
                    if (string.IsNullOrWhiteSpace(fileNameWithExtension))
                    {
                        // NOTE: Can't use only the file name (without extensoin),
                        //       because titlebar has a character count limit.
                        filePath = FileManager.PathCombine(Settings.Instance.LatestClipsFolderName, FileManager.CreateEncryptedFileName(clipModel.EntryType));
                    }
                    else
                    {
                        filePath = FileManager.PathCombine(Settings.Instance.LatestClipsFolderName, FileManager.CreateEncryptedFileName(clipModel.EntryType, fileNameWithExtension));
                        // On a name collision a " (n)" suffix is added, counting up until an
                        // unused file name is found.
                        if (FileManager.FileExists(filePath))
                        {
                            int indexOfPrefix = 1;
                            // A title already ending in a single digit in parentheses continues
                            // from that digit. Example: "shot (3)" gives prefix "3", is cut to
                            // "shot" and tries "shot (4)" next. A plain "shot" starts at 1 and
                            // tries "shot (2)". Two-digit suffixes such as "(12)" are not
                            // recognised here.
                            if (fileNameWithExtension.Length > 3 && fileNameWithExtension[fileNameWithExtension.Length - 1] == ')' && fileNameWithExtension[fileNameWithExtension.Length - 3] == '(')
                            {
                                string prefix = fileNameWithExtension[fileNameWithExtension.Length - 2].ToString();
                                int prefixValue = -1;
                                if (int.TryParse(prefix, out prefixValue) && prefixValue != -1)
                                {
                                    // NOTE: We chnage 'indexOfPrefix' value we seti.e. ' (2).png'.
                                    indexOfPrefix = prefixValue;

                                    const int numberOfCharacterForClear = 3;
                                    fileNameWithExtension = fileNameWithExtension.Substring(0, fileNameWithExtension.Length - numberOfCharacterForClear).Trim();
                                }
                            }

                            // The generated name including its suffix is capped at this length.
                            // Example: with " (4)" (4 characters), the title is truncated to 46
                            // characters before the suffix is added.
                            const int maxNumberOfCharacters = 50;
                            // NOTE: One iteration is REQUIRED.
                            do
                            {
                                string prefix = $@" ({++indexOfPrefix})";
                                newFileName = fileNameWithExtension.Truncate(maxNumberOfCharacters - prefix.Length) + prefix;
                                filePath = FileManager.PathCombine(Settings.Instance.LatestClipsFolderName, FileManager.CreateEncryptedFileName(clipModel.EntryType, newFileName));
                            } while (FileManager.FileExists(filePath));
                        }
                    }
                }
                else
                {
                    filePath = FileManager.PathCombine(Settings.Instance.LatestClipsFolderName, FileManager.CreateEncryptedFileName(clipModel.EntryType));
                }
            }
            else
            {
                filePath = clipModel.FilePath;
            }

            // IsClipInUse brackets only the actual write, not the name generation above.
            IsClipInUse = true;
            SaveLatestClip(clipModel, filePath, fileNameWithExtension, newFileName);
            IsClipInUse = false;

            // The clip's path is updated only after the write has returned, so a failed write
            // leaves the clip pointing at its previous path.
            clipModel.UpdateFilePath(filePath);
        }

        /// <summary>
        /// Rewrites the clip's existing file with its current type and content; there is no name
        /// generation, thumbnail or retry handling as in SaveLatestClip.
        /// </summary>
        public static void SaveConvertedLatestClip(ClipModel clipModel) => FileManager.SaveLatestClip(clipModel.FilePath, clipModel.EntryType, clipModel.EntryObject);

        /// <summary>
        /// Wraps IdenticalClipData for a folder's clips; types outside that method's list, such as
        /// Gdoc, never count as identical.
        /// </summary>
        public static bool IsIdenticalClipData(FolderClipModel folderClipModel, EntryType entryType, string data, string uniqueHash, long fileSize) => IdenticalClipData(folderClipModel.Clips, entryType, data, uniqueHash, fileSize) != null;

        /// <summary>
        /// Looks for another clip in the same parent folder with the same type, hash and size.
        /// Clips without a path, and the clip itself (recognised by an ordinal, case-sensitive path
        /// comparison), are skipped.
        /// </summary>
        public static bool IsIdenticalClipData(ClipModel clipModel, string uniqueHash, long fileSize) =>
            clipModel.ParentFolder.Clips.Any(clip => clip.FilePath != null && !clip.FilePath.Equals(clipModel.FilePath) && clip.Equals(clipModel.EntryType, uniqueHash, fileSize));

        // NOTE: This method is used in the Drag and drop operations and merge text/image clips.
        public static bool IsIdenticalClipData(List<ClipModel> clipModels, EntryType entryType, string data, string uniqueHash, bool deleteDuplicates)
        {
            bool identicalClipData = false;

            switch (entryType)
            {
                case EntryType.Text:
                case EntryType.UnicodeText:
                {
                    // A Text or UnicodeText value counts as a duplicate when any text, Rtf or Html
                    // clip has exactly the same Data, ordinally compared. A plain-text copy of an
                    // existing rich clip is therefore recognised as already present.
                    identicalClipData = clipModels.Any(clipModel => (clipModel.EntryType == EntryType.Text || clipModel.EntryType == EntryType.UnicodeText || clipModel.EntryType == EntryType.Rtf || clipModel.EntryType == EntryType.Html) && clipModel.Data.Equals(data, StringComparison.Ordinal));
                    break;
                }
                case EntryType.Rtf:
                case EntryType.Html:
                {
                    // Rtf and Html are compared by UniqueHash against clips of the same type only.
                    identicalClipData = clipModels.Any(clipModel => clipModel.EntryType == entryType && clipModel.UniqueHash.Equals(uniqueHash));
                    // When no rich duplicate exists and deleteDuplicates is set, plain Text and
                    // UnicodeText clips with the same Data are removed from the passed list
                    // itself, so the caller's list is changed.
                    if (!identicalClipData && deleteDuplicates)
                    {
                        // NOTE: We need to delete identical "Text" and "UnicodeText" clips.
                        List<ClipModel> textClipModels = clipModels.Where(clipModel => (clipModel.EntryType == EntryType.Text || clipModel.EntryType == EntryType.UnicodeText) && clipModel.Data.Equals(data)).ToList();
                        if (textClipModels.Count > 0)
                        {
                            foreach (ClipModel textClipModel in textClipModels)
                            {
                                clipModels.Remove(textClipModel);
                            }

                            // NOTE: We need to recalculate clip model keys.
                            int newKey = 0;
                            // Renumbering restores Key == index on the passed list. Example: keys
                            // 0, 1, 2 with the clip at 1 removed become 0, 1.
                            clipModels.ForEach(clipModel => clipModel.Key = newKey++);
                        }
                    }

                    break;
                }
                // File clips and any type not listed fall through every case and return false.
                case EntryType.CommaSeparatedValue:
                case EntryType.Image:
                case EntryType.Gdoc:
                {
                    identicalClipData = clipModels.Any(clipModel => clipModel.EntryType == entryType && clipModel.UniqueHash.Equals(uniqueHash));
                    break;
                }
            }

            return identicalClipData;
        }

        /// <summary>
        /// Column 0 is title, 1 is type, 2 is date and 3 is size. Any other column leaves the order
        /// but still renumbers keys. The folder's own sorter does the work, so the order is kept
        /// by the folder and applied again when clips are added to it.
        /// </summary>
        public static void SortClips(FolderClipModel folderClipModel, int columnIndex, SortOrder sortOrder)
        {
            switch (columnIndex)
            {
                case 0:
                {
                    folderClipModel.SortClips(ClipModel.Field.Title, sortOrder);
                    break;
                }
                case 1:
                {
                    folderClipModel.SortClips(ClipModel.Field.EntryType, sortOrder);
                    break;
                }
                case 2:
                {
                    folderClipModel.SortClips(ClipModel.Field.DateTime, sortOrder);
                    break;
                }
                case 3:
                {
                    folderClipModel.SortClips(ClipModel.Field.FileSize, sortOrder);
                    break;
                }
            }

            // The found-clips folder keeps its keys as they are; every other folder is renumbered
            // after the sort.
            if (!folderClipModel.IsFoundClipFolder)
            {
                folderClipModel.RestoreKeys();

                if (VersionsManager.InternalTesting)
                {
                    CheckClipModelKeysOrder("SortClips", folderClipModel.Clips);
                }
            }
        }

        /// <summary>
        /// Adds to the counters already in folderClipModelContent, so a caller must start from zero
        /// or gets a running total. The folder passed in is not counted itself, only its clips and
        /// subfolders, recursively. Example: a folder with 2 clips and one subfolder holding 3
        /// clips adds 5 clips and 1 folder.
        /// </summary>
        public static void InitFolderClipModelContent(FolderClipModelContent folderClipModelContent, FolderClipModel folderClipModel)
        {
            folderClipModelContent.ClipModelsCount += folderClipModel.Clips.Count;
            folderClipModelContent.FolderClipModelsCount += folderClipModel.Folders.Count;

            foreach (FolderClipModel subFolderClipModel in folderClipModel.Folders)
            {
                InitFolderClipModelContent(folderClipModelContent, subFolderClipModel);
            }
        }

        /// <summary>
        /// Keeps the first count clips and drops the rest, pinned or not; the kept clips retain
        /// their keys because they stay in their positions. Example: 10 clips with count 7 keep
        /// indexes 0 to 6 and queue the deletion of 3 files. Nothing happens when the list is
        /// already at or below count.
        /// </summary>
        public static void TruncateLatestClipsCollection(int count)
        {
            if (LatestRootFolder.Clips.Count > count)
            {
                List<ClipModel> temp = new(count);
                List<string> filePaths = new();

                foreach (ClipModel clipModel in LatestRootFolder.Clips)
                {
                    if (temp.Count == count)
                    {
                        filePaths.Add(clipModel.FilePath);
                    }
                    else
                    {
                        temp.Add(clipModel);
                    }
                }

                LatestRootFolder.Clips = temp;

                if (filePaths.Count > 0)
                {
                    // The file deletion runs on a thread-pool thread, so the method returns before
                    // the files are gone.
                    ThreadPool.QueueUserWorkItem(thread => { FileManager.DeleteAllFilesByPaths(filePaths, true); });
                }
            }
        }

        /// <summary>
        /// Gdoc has source text only when it is not empty; file and other types have none.
        /// </summary>
        public static bool HasSourceText(ClipModel clipModel)
        {
            // File clips and any unlisted type keep false.
            bool hasSourceText = false;
            switch (clipModel.EntryType)
            {
                case EntryType.Text:
                case EntryType.Rtf:
                case EntryType.UnicodeText:
                case EntryType.CommaSeparatedValue:
                case EntryType.Html:
                case EntryType.Image:
                {
                    hasSourceText = true;
                    break;
                }
                case EntryType.Gdoc:
                {
                    hasSourceText = !clipModel.IsEmpty;
                    break;
                }
            }

            return hasSourceText;
        }

        /// <summary>
        /// Returns the text behind a clip. Text, CSV and UnicodeText use the string in EntryObject.
        /// Rtf and Html use Data, and Image uses its title without the extension. An empty Gdoc
        /// gives an empty string, while File and any other type throw ArgumentException, which
        /// matches the types HasSourceText rejects.
        /// </summary>
        public static string GetSourceText(ClipModel clipModel)
        {
            string sourceText = null;
            switch (clipModel.EntryType)
            {
                case EntryType.Text:
                case EntryType.CommaSeparatedValue:
                case EntryType.UnicodeText:
                {
                    sourceText = (string)clipModel.EntryObject;
                    break;
                }
                case EntryType.Rtf:
                {
                    sourceText = clipModel.Data;
                    break;
                }
                case EntryType.Html:
                {
                    sourceText = clipModel.Data;
                    break;
                }
                case EntryType.Image:
                {
                    sourceText = clipModel.GetTitle(false);
                    break;
                }
                case EntryType.Gdoc:
                {
                    sourceText = clipModel.IsEmpty ? string.Empty : clipModel.Data;
                    break;
                }
                default:
                {
                    throw new ArgumentException($"{nameof(clipModel)}.{nameof(clipModel.EntryType)}");
                }
            }

            return sourceText;
        }

        /// <summary>
        /// Dispatches on the runtime type of filter. An EntryType picks text, image or file clips;
        /// a ContentType picks clips whose Urls or Emails list is not null. A string matches the
        /// source application name, and a two-string tuple matches Item2 against
        /// ContextSensitiveAppData. A DateTime matches clips from that calendar day. A null filter
        /// or any value not handled returns the input unchanged.
        /// </summary>
        public static IEnumerable<ClipModel> GetFilteredClipModels(IEnumerable<ClipModel> clipModels, object filter)
        {
            if (filter != null)
            {
                Type type = filter.GetType();
                if (type.IsEnum)
                {
                    // Enums are told apart by type name; only Text, Image and File of EntryType
                    // filter anything, and other EntryType values fall through to return every
                    // clip.
                    if (type.Name == typeof(EntryType).Name)
                    {
                        switch ((EntryType)filter)
                        {
                            case EntryType.Text:
                            {
                                return clipModels.Where(clip => clip.IsText);
                            }
                            case EntryType.Image:
                            {
                                return clipModels.Where(clip => clip.IsImage);
                            }
                            case EntryType.File:
                            {
                                return clipModels.Where(clip => clip.IsFile);
                            }
                        }
                    }
                    else if (type.Name == typeof(ContentType).Name)
                    {
                        switch ((ContentType)filter)
                        {
                            case ContentType.Url:
                            {
                                return clipModels.Where(clip => clip.Urls != null);
                            }
                            case ContentType.Email:
                            {
                                return clipModels.Where(clip => clip.Emails != null);
                            }
                        }
                    }
                }
                else if (type.IsClass && type.Name == typeof(string).Name)
                {
                    return clipModels.Where(clip => clip.SourceApplicationName == (string)filter);
                }
                else if (type.IsClass && type.Name == typeof(Tuple<string, string>).Name)
                {
                    return clipModels.Where(clip => clip.ContextSensitiveAppData == ((Tuple<string, string>)filter).Item2);
                }
                else if (type.IsValueType && !type.IsPrimitive && type.Name == typeof(DateTime).Name)
                {
                    // The clip's date part is compared with the whole filter value, so a filter
                    // with a time other than midnight matches no clip.
                    return clipModels.Where(clip => clip.DateTime.Date == (DateTime)filter);
                }
            }

            return clipModels;
        }
        #endregion

        /// <summary>
        /// Any stops at the first match, so a favorite with a null EntryObject or a target with a
        /// null FilePath throws only if it is reached before a matching favorite.
        /// </summary>
        public static bool FavoriteClipExists(string targetPath)
        {
            return FavoriteRootFolder.Clips.Any(fc =>
            {
                if (fc.EntryObject == null)
                {
                    throw new Exception(string.Format("ERROR 1: Favorite clip content is null. Favorite clip title: {0}", fc.GetTitle(true)));
                }

                if (((ClipModel)fc.EntryObject).FilePath == null)
                {
                    throw new Exception(string.Format("ERROR 2: The file path is null in the target clip. Favorite clip title: {0}, Target clip title: {1}", fc.GetTitle(true), ((ClipModel)fc.EntryObject).GetTitle(true)));
                }

                return ((ClipModel)fc.EntryObject).FilePath.Equals(targetPath, StringComparison.OrdinalIgnoreCase);
            });
        }

        /// <summary>
        /// Finds the latest clip whose TemporaryFilePath equals the argument, ignoring case; null
        /// or whitespace input gives null.
        /// </summary>
        public static ClipModel GetLinkedLatestClip(string temporaryFilePath)
        {
            if (string.IsNullOrWhiteSpace(temporaryFilePath))
            {
                return null;
            }

            return LatestRootFolder.Clips.FirstOrDefault(c => temporaryFilePath.Equals(c.TemporaryFilePath, StringComparison.OrdinalIgnoreCase));
        }

        public static List<ClipModel> CreateFakeClipModels(bool saveClips, bool latestClips, uint totalNumberOfClips = 5, string folderPath = null)
        {
            // Accepts 5 to 1000 clips; other values throw ArgumentNullException with the message
            // in the parameter-name slot. When latestClips is false a folder path is required even
            // if saveClips is also false.
            if (totalNumberOfClips is < 5 or > 1000)
            {
                throw new ArgumentNullException("'totalNumberOfClips' has incorrect value.");
            }

            if (!latestClips && string.IsNullOrWhiteSpace(folderPath))
            {
                throw new ArgumentNullException("'folderPath' is null or empty.");
            }

            // Five types share the total equally and the remainder is dropped. Example: 12 gives 2
            // per type, 10 clips in all.
            uint numberOfClipsPerType = totalNumberOfClips / 5;

            return CreateFakeClipModels(
                numberOfClipsPerType, // unicodeTextClips
                numberOfClipsPerType, // rtfClips
                numberOfClipsPerType, // htmlClips
                numberOfClipsPerType, // csvFakeClipModels
                numberOfClipsPerType, // imageClips
                saveClips,
                latestClips,
                folderPath);
        }

        #region private methods

        /// <summary>
        /// Gdoc and unlisted types are never treated as duplicates and get null.
        /// </summary>
        private static ClipModel IdenticalClipData(ICollection<ClipModel> clipModels, EntryType entryType, string data, string uniqueHash, long fileSize)
        {
            // The first clip in the collection that equals the given type, hash and size is
            // returned; the comparison itself is done by ClipModel.Equals.
            ClipModel identicalClipModel = null;
            switch (entryType)
            {
                case EntryType.Text:
                case EntryType.UnicodeText:
                case EntryType.Rtf:
                case EntryType.Html:
                case EntryType.CommaSeparatedValue:
                case EntryType.Image:
                case EntryType.File:
                {
                    identicalClipModel = clipModels.FirstOrDefault(clipModel => clipModel.Equals(entryType, uniqueHash, fileSize));
                    break;
                }
            }

            return identicalClipModel;
        }

        /// <summary>
        /// Writes a latest clip, with one retry for images. On the first attempt EntryObject is
        /// written as is. If that throws a non-IO exception for an image, a second call writes a
        /// clone of the image, and only when no file exists at the path yet; for other types, and
        /// on a failed retry, the error is logged and rethrown wrapped. An IOException does not
        /// lead to the retry.
        /// </summary>
        private static void SaveLatestClip(ClipModel clipModel, string filePath, string fileName, string newFileName, bool firstAttempt = true)
        {
            try
            {
                if (firstAttempt)
                {
                    FileManager.SaveLatestClip(filePath, clipModel.EntryType, clipModel.EntryObject);
                }
                else if (clipModel.EntryObject is Image image && !FileManager.FileExists(filePath))
                {
                    // NOTE: The second attempt saves a copy of the image.
                    FileManager.SaveLatestClip(filePath, clipModel.EntryType, image.Clone());
                }
            }
            catch (IOException ioException)
            {
                // NOTE: 112 is the Win32 "disk full" error code.
                const int errorDiskFull = 112;
                // The low 16 bits of an HRESULT carry the Win32 code. Example: 0x80070070 masked
                // with 0xFFFF is 0x70, which is 112, so this branch shows a notification and
                // swallows the error.
                if ((ioException.HResult & 0xFFFF) == errorDiskFull)
                {
                    string pathRoot = FileManager.GetPathRoot(filePath);
                    NotificationManager.ShowInformation(Settings.FullProductVersionName, string.Format(Strings.ThereIsNotEnoughSpaceOnDisk, pathRoot), 2001, NotificationStatus.Error);
                }
                else
                {
                    // For images, other IO errors are only logged when the file already exists at
                    // the path, or when the title ends with one of the listed application names,
                    // compared in lower case; every other case is rethrown wrapped.
                    bool ignoreException = clipModel.IsImage && (FileManager.FileExists(filePath) || !string.IsNullOrWhiteSpace(fileName) && _applications.Any(application => fileName.ToLower().EndsWith(application.ToLower())));
                    // The log details include the names WinApiManager.GetFileHolderNames returns
                    // for the path, next to the attempt flag, type, size and both names.
                    string details = $"firstAttempt: {firstAttempt}, clipModel.EntryType: {clipModel.EntryType}, clipModel.FileSize: {FileManager.BytesToString(clipModel.FileSize)}, fileName: {fileName}, newFileName: {newFileName}, ignoreException: {ignoreException}, fileHolderNames: {string.Join(", ", WinApiManager.GetFileHolderNames(filePath))}, filePath: {filePath}";
                    string message = $"Error (IOException) - {ioException.Message}, {details}";
                    Log.Error($"ClipboardHistoryManager.SaveLatestClip(ClipModel, string, string, string, bool): {message}", ioException);

                    if (!ignoreException)
                    {
                        throw new Exception(message, ioException);
                    }
                }
            }
            catch (Exception exception)
            {
                // An exception thrown inside the IOException handler above is not caught here,
                // because a catch block only handles exceptions from its own try.
                string details = $"firstAttempt: {firstAttempt}, clipModel.EntryType: {clipModel.EntryType}, clipModel.FileSize: {FileManager.BytesToString(clipModel.FileSize)}, fileName: {fileName}, newFileName: {newFileName}, filePath: {filePath}";
                string message = $"Error (Exception) - {exception.Message}, {details}";
                Log.Error($"ClipboardHistoryManager.SaveLatestClip(ClipModel, string, string, string, bool): {message}", exception);

                if (firstAttempt && clipModel.IsImage)
                {
                    SaveLatestClip(clipModel, filePath, fileName, newFileName, false);
                }
                else
                {
                    throw new Exception(message, exception);
                }
            }
        }

        /// <summary>
        /// Builds the requested number of fake clips per type, all with key 0 and the latest root
        /// as parent. They are written either as latest clips or as files in folderPath, depending
        /// on the flags. The list capacity is the sum of the five counts.
        /// </summary>
        private static List<ClipModel> CreateFakeClipModels(uint unicodeTextClips, uint rtfClips, uint htmlClips, uint csvClips, uint imageClips, bool saveClips, bool latestClips, string folderPath = null)
        {
            List<ClipModel> clipModels = new((int)(unicodeTextClips + rtfClips + htmlClips + csvClips + imageClips));

            // NOTE: Unicode text.
            EntryType entryType = EntryType.UnicodeText;
            for (var i = 0; i < unicodeTextClips; i++)
            {
                string entryData = $"[{i + 1}] {TestData}";
                // string.Copy gives EntryObject its own string instance holding the same text as
                // Data.
                string entryObject = string.Copy(entryData);
                ClipModel clipModel = CreateFakeClipModel(0, entryType, entryData, entryObject);
                clipModels.Add(clipModel);
            }

            // NOTE: Rich Text Format.
            EntryType rtfEntryType = EntryType.Rtf;

            const string wordPad10Beginning = @"{\rtf1\ansi\ansicpg1252\deff0\nouicompat\deflang1033{\fonttbl{\f0\fnil\fcharset0 Microsoft Sans Serif;}}
{\*\generator Riched20 10.0.17763}\viewkind4\uc1
\pard\f0\fs16\";
            const string noteWord10Beginning = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Microsoft Sans Serif;}}
\viewkind4\uc1\pard\f0\fs16\";
            // The RTF header depends on Settings.UseRichEdit50; each fake RTF entry object is that
            // header, the entry text and a closing brace.
            string richText20Beginning = Settings.UseRichEdit50 ? wordPad10Beginning : noteWord10Beginning;

            for (var i = 0; i < rtfClips; i++)
            {
                string entryData = $"[{i + 1}] {TestData}";
                string entryObject = richText20Beginning + entryData + "}";
                ClipModel clipModel = CreateFakeClipModel(0, rtfEntryType, entryData, entryObject);
                clipModels.Add(clipModel);
            }

            // NOTE: HyperText Markup Language
            EntryType htmlEntryType = EntryType.Html;
            for (var i = 0; i < htmlClips; i++)
            {
                string entryData = $"[{i + 1}] {TestData}";
                string entryObject = $"<p>{entryData}</p>";
                ClipModel clipModel = CreateFakeClipModel(0, htmlEntryType, entryData, entryObject);
                clipModels.Add(clipModel);
            }

            // NOTE: Comma separated values (CSV).
            EntryType csvEntryType = EntryType.CommaSeparatedValue;
            // Example for the third CSV clip: "[3] Column1, Column2, Column3", a line break, then
            // "Data3, Data3, Data3".
            string csvData = @"[{0}] Column1, Column2, Column3" + Environment.NewLine + @"Data{1}, Data{2}, Data{3}";
            for (var i = 0; i < csvClips; i++)
            {
                int ordinal = i + 1;
                string entryData = string.Format(csvData, ordinal, ordinal, ordinal, ordinal);
                string entryObject = string.Copy(entryData);
                ClipModel clipModel = CreateFakeClipModel(0, csvEntryType, entryData, entryObject);
                clipModels.Add(clipModel);
            }

            // NOTE: Image.
            EntryType imageEntryType = EntryType.Image;
            const string imageData = @"[{0}] Image {1}x{2}";
            // Each fake image is 2 pixels larger than the previous one, so the first is 302×302
            // and the second 304×304.
            var itemSize = 300;
            for (var i = 0; i < imageClips; i++)
            {
                itemSize += 2;
                Image image = FileManager.CreateTestImage(itemSize, itemSize);
                string entryData = string.Format(imageData, i + 1, image.Width, image.Height);
                ClipModel clipModel = CreateFakeClipModel(0, imageEntryType, entryData, image);
                clipModels.Add(clipModel);
            }

            if (latestClips)
            {
                // NOTE: Save LATEST clips.
                foreach (ClipModel clipModel in clipModels)
                {
                    // Latest fakes go through the public SaveLatestClip on this thread, one after
                    // another, so thumbnails and file names are produced as for real clips.
                    SaveLatestClip(clipModel);
                }
            }
            else if (saveClips)
            {
                if (string.IsNullOrWhiteSpace(folderPath))
                {
                    throw new ArgumentNullException("'folderPath' is null or empty.");
                }

                // NOTE: Save SAVED clips.
                foreach (ClipModel clipModel in clipModels)
                {
                    // NOTE: We need to check the path to the file.
                    FileManager.SaveClip(FileManager.PathCombine(folderPath, clipModel.Data.RemoveLineEndings().Truncate(50)) + "." + FileManager.GetFileExtensionByEntryType(clipModel.EntryType), clipModel.EntryType, clipModel.EntryObject);
                }
            }

            return clipModels;
        }

        /// <summary>
        /// Every fake clip has an empty hash, size 0, the current time and the latest root as
        /// parent, even when it is later written to another folder, and it starts as unsaved and
        /// not modified.
        /// </summary>
        public static ClipModel CreateFakeClipModel(int key, EntryType entryType, string entryData, object entryObject) =>
            new(entryType)
            {
                Key = key,
                IsAlien = false,
                ContextSensitiveAppData = null,
                Data = entryData,
                DateTime = DateTime.Now,
                DummyTitle = null,
                Duplicate = false,
                EntryObject = entryObject,
                FileSize = 0,
                Modified = false,
                ParentFolder = LatestRootFolder,
                Saved = false,
                TranslatedData = null,
                UniqueHash = "",
                Url = null,
                UsageFormat = UsageFormat.Text
            };

        /// <summary>
        /// Collects entry types depth-first: this folder's clips first, then each subfolder in
        /// turn.
        /// </summary>
        private static List<EntryType> GetEntryTypes(FolderClipModel folderClipModel)
        {
            List<EntryType> entryTypes = folderClipModel.Clips.Select(clipModel => clipModel.EntryType).ToList();
            foreach (FolderClipModel subFolderClipModel in folderClipModel.Folders)
            {
                entryTypes.AddRange(GetEntryTypes(subFolderClipModel));
            }

            return entryTypes;
        }

        /// <summary>
        /// Concatenates the depth-first type lists of each root in order.
        /// </summary>
        private static IEnumerable<EntryType> GetEntryTypes(IEnumerable<FolderClipModel> folderClipModels)
        {
            List<EntryType> entryTypes = new();
            foreach (FolderClipModel folderClipModel in folderClipModels)
            {
                List<EntryType> folderEntryTypes = GetEntryTypes(folderClipModel);
                entryTypes.AddRange(folderEntryTypes);
            }

            return entryTypes;
        }

        /// <summary>
        ///     This method creates a "Html" and "Text" clip model combined from "ClipModels".
        ///     This method has a specific purpose (see MergeRecentClips(bool) method).
        /// </summary>
        /// <param name="relatedClipModels">List of ClipModels.</param>
        /// <returns>"Html" and "Text" clip model combined from "ClipModels".</returns>
        private static ClipModel CreateHtmlMergedClipModel(List<ClipModel> relatedClipModels)
        {
            // Builds a plain-text version and an HTML version side by side. Items are separated by
            // a blank line in the text and by a line break element in the HTML, and both
            // separators are added only between items, not after the last one.
            string textSeparator = Environment.NewLine + Environment.NewLine;
            const string htmlLineBreaker = @"<br />";

            string mergedText = string.Empty;
            string mergedHtml = string.Empty;

            for (var i = 0; i < relatedClipModels.Count; i++)
            {
                EntryType entryType = relatedClipModels[i].EntryType;

                switch (entryType)
                {
                    case EntryType.Text:
                    case EntryType.UnicodeText:
                    case EntryType.CommaSeparatedValue:
                    {
                        mergedText += relatedClipModels[i].Data;
                        // Text-like items wrap the raw string from EntryObject in a paragraph.
                        // Example: Text "a" followed by Html with Data "b" gives text "a", a blank
                        // line, "b", and HTML "<p>a</p><br /><p>…</p>", where the second paragraph
                        // holds the Html clip's EntryObject.
                        mergedHtml += $@"<p>{(string)relatedClipModels[i].EntryObject}</p>";

                        if (i + 1 < relatedClipModels.Count)
                        {
                            mergedText += textSeparator;
                            mergedHtml += htmlLineBreaker;
                        }

                        break;
                    }
                    case EntryType.Rtf:
                    {
                        mergedText += relatedClipModels[i].Data;
                        // Rtf items contribute their Data to both versions instead of their RTF
                        // markup.
                        mergedHtml += $@"<p>{relatedClipModels[i].Data}</p>";

                        if (i + 1 < relatedClipModels.Count)
                        {
                            mergedText += textSeparator;
                            mergedHtml += htmlLineBreaker;
                        }

                        break;
                    }
                    case EntryType.Html:
                    {
                        mergedText += relatedClipModels[i].Data;
                        mergedHtml += $@"<p>{(string)relatedClipModels[i].EntryObject}</p>";

                        if (i + 1 < relatedClipModels.Count)
                        {
                            mergedText += textSeparator;
                            mergedHtml += htmlLineBreaker;
                        }

                        break;
                    }
                    case EntryType.Image:
                    {
                        mergedText += relatedClipModels[i].Data;
                        // Images are embedded through ImageToImageSrc as the img source and
                        // contribute their Data to the plain text.
                        mergedHtml += $@"<p><img src='{((Image)relatedClipModels[i].EntryObject).ImageToImageSrc()}' /></p>";

                        if (i + 1 < relatedClipModels.Count)
                        {
                            mergedText += textSeparator;
                            mergedHtml += htmlLineBreaker;
                        }

                        break;
                    }
                    default:
                    {
                        // Items of other types are logged and skipped; they add nothing to either
                        // version.
                        Log.Warning($"ClipboardHistoryManager.CreateHtmlMergedClipModel(List<ClipModel>) => WARNING: (relatedClipModel.EntryType == {relatedClipModels[i].EntryType.ToString()})");
                        break;
                    }
                }
            }

            ClipModel clipModel = null;
            // If no item produced any HTML the result is null.
            if (!string.IsNullOrWhiteSpace(mergedHtml))
            {
                clipModel = new(EntryType.Html)
                {
                    Data = string.IsNullOrWhiteSpace(mergedText) ? string.Empty : mergedText.Trim(),
                    EntryObject = mergedHtml.Trim()
                };
            }

            return clipModel;
        }

        /// <summary>
        ///     This method creates a "Rtf" and "Text" clip model combined from "ClipModels".
        ///     This method has a specific purpose (see MergeRecentClips(bool) method).
        /// </summary>
        /// <param name="relatedClipModels">List of ClipModels.</param>
        /// <returns>"Rtf" and "Text" clip model combined from "ClipModels".</returns>
        private static ClipModel CreateRtfMergedClipModel(List<ClipModel> relatedClipModels)
        {
            // Builds one RTF document through RichTextBoxCreator: text items are inserted as text,
            // Rtf items as RTF and images as images, with a blank line between items. Unlike the
            // other two merges this one always returns a clip. Its Data comes from the creator's
            // Text and its EntryObject from its Rtf.
            string textSeparator = Environment.NewLine + Environment.NewLine;

            RichTextBoxCreator richTextBoxCreator = new();
            for (var i = 0; i < relatedClipModels.Count; i++)
            {
                EntryType entryType = relatedClipModels[i].EntryType;

                switch (entryType)
                {
                    case EntryType.Text:
                    case EntryType.UnicodeText:
                    case EntryType.CommaSeparatedValue:
                    {
                        richTextBoxCreator.InsertTextAsRtf((string)relatedClipModels[i].EntryObject);
                        if (i + 1 < relatedClipModels.Count)
                        {
                            richTextBoxCreator.InsertTextAsRtf(textSeparator);
                        }

                        break;
                    }
                    case EntryType.Rtf:
                    {
                        richTextBoxCreator.InsertRtf((string)relatedClipModels[i].EntryObject);
                        if (i + 1 < relatedClipModels.Count)
                        {
                            richTextBoxCreator.InsertTextAsRtf(textSeparator);
                        }

                        break;
                    }
                    case EntryType.Image:
                    {
                        richTextBoxCreator.InsertImage((Image)relatedClipModels[i].EntryObject);
                        if (i + 1 < relatedClipModels.Count)
                        {
                            richTextBoxCreator.InsertTextAsRtf(textSeparator);
                        }

                        break;
                    }
                    default:
                    {
                        // Html items land here when this method is reached with them, and they are
                        // logged and skipped like any other unlisted type.
                        Log.Warning($"ClipboardHistoryManager.CreateTextRtfClipModel(List<ClipModel>) => WARNING: (relatedClipModel.EntryType == {relatedClipModels[i].EntryType.ToString()})");
                        break;
                    }
                }
            }

            return new(EntryType.Rtf)
            {
                Data = richTextBoxCreator.Text,
                EntryObject = richTextBoxCreator.Rtf
            };
        }

        /// <summary>
        ///     This method creates a "Text" clip model combined from "ClipModels".
        ///     This method has a specific purpose (see MergeRecentClips(bool) method).
        /// </summary>
        /// <param name="relatedClipModels">List of ClipModels.</param>
        /// <returns>"Text" clip model combined from "ClipModels".</returns>
        private static ClipModel CreateTextMergedClipModel(List<ClipModel> relatedClipModels)
        {
            // Joins the EntryObject strings of text, UnicodeText and CSV items with a blank line
            // between them; other types are logged and skipped. The trimmed result becomes a
            // UnicodeText clip whose Data is its own copy of that string, and an empty or
            // whitespace result gives null.
            string textSeparator = Environment.NewLine + Environment.NewLine;

            string mergedText = string.Empty;
            for (var i = 0; i < relatedClipModels.Count; i++)
            {
                EntryType entryType = relatedClipModels[i].EntryType;
                if (entryType == EntryType.Text || entryType == EntryType.UnicodeText || entryType == EntryType.CommaSeparatedValue)
                {
                    mergedText += (string)relatedClipModels[i].EntryObject;
                    if (i + 1 < relatedClipModels.Count)
                    {
                        mergedText += textSeparator;
                    }
                }
                else
                {
                    Log.Warning($"ClipboardHistoryManager.CreateTextMergedClipModel(List<ClipModel>) => WARNING: (relatedClipModel.EntryType == {relatedClipModels[i].EntryType.ToString()})");
                }
            }

            ClipModel clipModel = null;
            if (!string.IsNullOrWhiteSpace(mergedText))
            {
                clipModel = new(EntryType.UnicodeText) { EntryObject = mergedText.Trim() };
                clipModel.Data = string.Copy((string)clipModel.EntryObject);
            }

            return clipModel;
        }

        private static void CreateLatestClipModel(ClipModel clipModel)
        {
            // The capacity grows by one only while the list is below the limit. The new clip goes
            // first and older clips follow with renumbered keys until the limit is reached; each
            // older clip past it has its file deletion queued, with no check of pinning. Example:
            // with a limit of 3 and 3 clips, old 0 and 1 become keys 1 and 2, and old 2 is
            // dropped.
            List<ClipModel> newLatestClipsCollection = new(LatestRootFolder.Clips.Count +
                                                           (LatestRootFolder.Clips.Count + 1 <= Settings.Instance.MaxNumberLatestClips ? 1 : 0))
            {
                clipModel
            };

            foreach (ClipModel oldClipModel in LatestRootFolder.Clips)
            {
                if (newLatestClipsCollection.Count == Settings.Instance.MaxNumberLatestClips)
                {
                    string filePath = oldClipModel.FilePath;
                    ThreadPool.QueueUserWorkItem(thread => { FileManager.SafeDeleteFile(filePath, true); });
                }
                else
                {
                    oldClipModel.Key = newLatestClipsCollection.Count;
                    newLatestClipsCollection.Add(oldClipModel);
                }
            }

            InitializeLatestClipsCollection(newLatestClipsCollection, clipModel);
        }

        /// <summary>
        /// The list reference is swapped in before the save is queued, so the new clip is visible
        /// at index 0 at once, while its file write and its UpdateFilePath call happen later on a
        /// thread-pool thread.
        /// </summary>
        private static void InitializeLatestClipsCollection(List<ClipModel> newLatestClipsCollection, ClipModel clipModel)
        {
            LatestRootFolder.Clips = newLatestClipsCollection;
            LatestRootFolder.ResetClipSortOrder();

            ThreadPool.QueueUserWorkItem(thread => { SaveLatestClip(clipModel); });
        }

        private static void CreateLatestClipsCollection(ClipModel clipModel, int capacity)
        {
            // Prepends the new clip and shifts every old clip's key by one without dropping
            // anything; the caller checks the limit before calling, and capacity is only the
            // list's initial capacity.
            List<ClipModel> newLatestClipsCollection = new(capacity)
            {
                clipModel
            };

            foreach (ClipModel oldClipModel in LatestRootFolder.Clips)
            {
                oldClipModel.Key = newLatestClipsCollection.Count;
                newLatestClipsCollection.Add(oldClipModel);
            }

            InitializeLatestClipsCollection(newLatestClipsCollection, clipModel);
        }

        private static void CreateLatestClipsCollection(ClipModel clipModel, int capacity, int lastUnpinnedLatestClipIndex)
        {
            List<ClipModel> newLatestClipsCollection = new(capacity)
            {
                clipModel
            };

            for (var index = 0; index < LatestRootFolder.Clips.Count; index++)
            {
                ClipModel oldClipModel = LatestRootFolder.Clips[index];
                // Only the clip at the eviction index is dropped here, and its file deletion is
                // queued with the path captured in a local for the thread.
                if (index == lastUnpinnedLatestClipIndex)
                {
                    string filePath = oldClipModel.FilePath;
                    ThreadPool.QueueUserWorkItem(thread => { FileManager.SafeDeleteFile(filePath, true); });
                }
                else
                {
                    // Once the new list is full the loop stops, and any remaining old clips are
                    // left out of the list without a file deletion being queued.
                    if (newLatestClipsCollection.Count + 1 > Settings.Instance.MaxNumberLatestClips)
                    {
                        break;
                    }

                    oldClipModel.Key = newLatestClipsCollection.Count;
                    newLatestClipsCollection.Add(oldClipModel);
                }
            }

            InitializeLatestClipsCollection(newLatestClipsCollection, clipModel);
        }

        private static void MoveLatestClipModel(ClipModel clipModel)
        {
            // The moved clip gets key 0 and the others keep their relative order with keys 1 and
            // up. Example: keys 0, 1, 2, 3 with the clip at 2 moved give old 2, 0, 1, 3 as keys 0
            // to 3.
            List<ClipModel> newLatestClipsCollection = new(LatestRootFolder.Clips.Count);

            clipModel.Key = 0;
            newLatestClipsCollection.Add(clipModel);

            LatestRootFolder.Clips.Remove(clipModel);
            foreach (ClipModel oldClipModel in LatestRootFolder.Clips)
            {
                oldClipModel.Key = newLatestClipsCollection.Count;
                newLatestClipsCollection.Add(oldClipModel);
            }

            LatestRootFolder.Clips = newLatestClipsCollection;
            LatestRootFolder.ResetClipSortOrder();
        }

        private static void SetIconicThumbnail(ClipModel clipModel, bool executeInThread = false, int delay = 1000)
        {
            // On a thread-pool thread an unhandled exception would end the process, so the
            // threaded path catches and logs every error instead.
            if (executeInThread)
            {
                ThreadPool.QueueUserWorkItem(thread =>
                {
                    try
                    {
                        // NOTE: We need to wait a few milliseconds because the "thread" won't be able to get the clip's image (if it's an image).
                        if (delay > 0)
                        {
                            System.Threading.Thread.Sleep(delay);
                        }

                        SetIconicThumbnail(clipModel);
                    }
                    catch (Exception exception)
                    {
                        Log.Error($"ClipboardHistoryManager.SetIconicThumbnail(ClipModel, bool, int): {exception.Message}", exception);
                    }

                    return;
                });
            }
            else
            {
                SetIconicThumbnail(clipModel);
            }
        }

        /// <summary>
        /// Walks the list and throws on the first clip whose Key differs from its index, whose Data
        /// is null, or whose title is empty or whitespace after truncation to 10 characters.
        /// Example: keys 0, 1, 3 fail at index 2.
        /// </summary>
        public static void CheckClipModelKeysOrder(string methodName, List<ClipModel> clipModels)
        {
            for (var keyOrder = 0; keyOrder < clipModels.Count; keyOrder++)
            {
                if (keyOrder != clipModels[keyOrder].Key)
                {
                    throw new Exception($"Error is in the clips collection (Index != Key). This error had occurred after work of the \"{methodName}\" method.");
                }

                if (clipModels[keyOrder].Data == null)
                {
                    throw new Exception($@"Error is in the clips collection (Data == null). This error had occurred after work of the ""{methodName}"" method.");
                }

                if (string.IsNullOrWhiteSpace(clipModels[keyOrder].GetTitle(true).Truncate(10, true)) && keyOrder < clipModels.Count)
                {
                    ClipModel clipModel = clipModels[keyOrder];
                    if (clipModel != null)
                    {
                        throw new Exception($"Title cannot be NULL or empty. File path : {clipModel.FilePath} Key: {clipModel.Key} Folder name: {clipModel.ParentFolder.FolderName}");
                    }
                }
            }
        }

        /// <summary>
        ///     OS Windows 7: Sets an icon instead of the proportionally reduced window preview this library uses.
        /// </summary>
        internal static void SetIconicThumbnail(ClipModel clip)
        {
            // A null clip clears the thumbnail; otherwise the thumbnail gets the clip's path plus
            // the image object for images, or the Data text for every other type.
            if (clip == null)
            {
                WindowsAPICodePackManager.SetIconicThumbnail(null);
            }
            else
            {
                ClipData clipData = new(clip.FilePath, clip.IsImage ? clip.EntryObject : clip.Data);
                WindowsAPICodePackManager.SetIconicThumbnail(clipData);
            }
        }
        #endregion
    }
}
