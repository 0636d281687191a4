using VelriNia.Common.Types;
using VelriNia.Localization;
using System.Collections.Generic;

namespace VelriNia.Manager.Models
{
    /// <summary>
    /// Represents a model for storing clips. It allows you to display the history of clipboard entries.
    /// </summary>
    public class ClipboardHistoryModel
    {
        /// <summary>
        /// Creates a new <see cref="ClipboardHistoryModel"/>.
        /// </summary>
        /// <param name="latestRootFolderPath">A full path of the folder where all the 'latest' clips will be kept.</param>
        /// <param name="favoriteRootFolderPath">A full path of the folder where all the 'favorite' (pinned) clips will be kept.</param>
        public ClipboardHistoryModel(string latestRootFolderPath, string favoriteRootFolderPath)
        {
            // Each root folder has a null parent and takes its display name from localized
            // resources.
            LatestRootFolder = new FolderClipModel(ClipFolderType.LatestClipFolder, latestRootFolderPath, null, Strings.LatestClips);
            // Search results get a fixed descriptive text instead of a real folder path.
            FoudClipsFolder = new FolderClipModel(ClipFolderType.FoundClipFolder, "A fake path to pass a check in the constructor. This path will not be used.", null, Strings.FoundClips);
            // Saved roots start empty, and nothing in this class adds to the list.
            SavedRootFolders = new List<FolderClipModel>();
            FavoriteRootFolder = new FolderClipModel(ClipFolderType.FavoriteClipFolder, favoriteRootFolderPath, null, Strings.PinnedClips);
        }

        /// <summary>
        /// Gets a model of the main folder (parent to all)
        /// for temporary clipboard entries, with content that is not taken care of "by hand".
        /// For example, the application has automatically saved it to the clipboard.
        /// </summary>
        public FolderClipModel LatestRootFolder { get; private set; }

        /// <summary>
        /// Gets a model of the main folder (parent to all) for temporary clipboard entries, that was found by user in "search mode".
        /// </summary>
        public FolderClipModel FoudClipsFolder { get; private set; }

        /// <summary>
        /// Gets a collection of models of the main "saved" folders (default + custom).
        /// </summary>
        public List<FolderClipModel> SavedRootFolders { get; private set; }

        /// <summary>
        /// Gets a model of the main folder (parent to all) for entries that can be put "for long", so-called "favorites" or "pinned" clips.
        /// </summary>
        public FolderClipModel FavoriteRootFolder { get; private set; }
    }
}
