using System.Collections.Generic;

namespace VelriNia.Clouds.Managers
    {
    /// <summary>
    /// One Google Drive for desktop account read from the 'SyncTargets' registry data.
    /// </summary>
    public class GoogleDriveAccount
        {
        #region Properties

        public string AccountToken { get; set; }

        /// <summary>
        /// The drive letter the account is mounted on, e.g. "G:".
        /// </summary>
        public string MountPoint { get; set; }

        /// <summary>
        /// The account's local folders, e.g. "G:\My Drive".
        /// </summary>
        public List<string> FolderPaths { get; } = new List<string>();

        #endregion

        #region Methods

        /// <summary>
        /// An account is valid when it has its token and at least one local folder.
        /// </summary>
        public bool IsValid() => !string.IsNullOrWhiteSpace(AccountToken) && FolderPaths.Count != 0;

        #endregion
        }
    }
