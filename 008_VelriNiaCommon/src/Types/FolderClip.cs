using System.Collections.Generic;

namespace VelriNia.Common.Types
{
    /// <summary>
    /// A folder of clips as read from disk (a plain folder, or a password-protected ".lock"
    /// container and the folders inside it), with its clips and subfolders.
    /// </summary>
    public class FolderClip
    {
        public FolderClip(string folderPath, ClipFolderType clipFolderType, string password = null)
        {
            FolderPath = folderPath;
            ClipFolderType = clipFolderType;
            Password = password;
            Clips = new List<Clip>();
            Folders = new List<FolderClip>();
        }

        public string FolderPath { get; }

        public ClipFolderType ClipFolderType { get; set; }

        /// <summary>The password of a protected folder; null for the others.</summary>
        public string Password { get; }

        public List<Clip> Clips { get; }

        public List<FolderClip> Folders { get; }
    }
}
