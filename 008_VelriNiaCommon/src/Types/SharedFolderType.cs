namespace VelriNia.Common.Types;

/// <summary>
/// Defines the cloud service a saved root folder is shared through, and how it is opened online.
/// </summary>
public enum SharedFolderType
{
    /// <summary>
    /// Represents a folder that is not shared through a cloud service.
    /// </summary>
    None = 0,

    /// <summary>
    /// Represents a Google Drive folder.
    /// </summary>
    GoogleDrive = 1,

    /// <summary>
    /// Represents a Google Drive folder opened online for viewing.
    /// </summary>
    GoogleDriveView = 2,

    /// <summary>
    /// Represents a Google Drive folder opened online for editing.
    /// </summary>
    GoogleDriveEdit = 3,

    /// <summary>
    /// Represents a Google Photos folder.
    /// </summary>
    GooglePhotos = 4,

    /// <summary>
    /// Represents the shared drives (Team Drives) folder of Google Drive for desktop.
    /// </summary>
    GoogleDriveForDesktopTeamDrives = 5,

    /// <summary>
    /// Represents a OneDrive folder.
    /// </summary>
    OneDrive = 6,

    /// <summary>
    /// Represents a OneDrive folder opened online for viewing.
    /// </summary>
    OneDriveView = 7,

    /// <summary>
    /// Represents a Dropbox folder.
    /// </summary>
    Dropbox = 8,

    /// <summary>
    /// Represents a Dropbox folder opened online for viewing.
    /// </summary>
    DropboxView = 9,

    /// <summary>
    /// Represents a FileCloud folder.
    /// </summary>
    FileCloud = 10
}
