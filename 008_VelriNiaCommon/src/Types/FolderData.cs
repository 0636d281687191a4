using System;
using System.IO;

namespace VelriNia.Common.Types
{
    /// <summary>
    /// A root folder of saved clips as the settings keep it: the user's name for it, its path, its
    /// folder type and the cloud service that shares it.
    /// </summary>
    public class FolderData
    {
        /// <summary>
        /// The Win32 prefix for long paths, which may stand in front of a stored path.
        /// </summary>
        private const string Win32PathPrefix = @"\\?\";

        public FolderData(string customName, string folderPath, ClipFolderType folderType)
        {
            CustomName = customName;
            FolderPath = folderPath;
            FolderType = folderType;
        }

        /// <summary>
        /// The name the user gave the folder; empty or null when the folder shows its own name.
        /// </summary>
        public string CustomName { get; set; }

        public string FolderPath { get; private set; }

        public ClipFolderType FolderType { get; private set; }

        /// <summary>
        /// Set from the folder's location by Settings.InitSavedRootFoldersSharedFolderType.
        /// </summary>
        public SharedFolderType SharedFolderType { get; set; }

        /// <summary>
        /// The custom name when there is one, otherwise the last segment of the path.
        /// </summary>
        public string FolderName => !string.IsNullOrWhiteSpace(CustomName) ? CustomName : Path.GetFileName(TrimPath(FolderPath));

        /// <summary>
        /// Compares the paths without the long-path prefix and a trailing separator, ignoring case.
        /// </summary>
        public bool FolderPathEquals(string folderPath)
        {
            if (FolderPath == null || folderPath == null)
            {
                return false;
            }

            return TrimPath(FolderPath).Equals(TrimPath(folderPath), StringComparison.OrdinalIgnoreCase);
        }

        private static string TrimPath(string path)
        {
            if (path == null)
            {
                return null;
            }

            if (path.StartsWith(Win32PathPrefix, StringComparison.Ordinal))
            {
                path = path.Substring(Win32PathPrefix.Length);
            }

            // A root such as "C:\" or "/" keeps its separator.
            var trimmed = path.TrimEnd('\\', '/');
            return trimmed.Length == 0 || trimmed.EndsWith(":") ? path : trimmed;
        }
    }
}
