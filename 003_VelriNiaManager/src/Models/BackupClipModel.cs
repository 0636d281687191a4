using System;

namespace VelriNia.Manager.Models
{
    /// <summary>
    /// Represents a backup of a clipboard entry.
    /// </summary>
    public class BackupClipModel
    {
        /// <summary>
        /// Creates a new <see cref="BackupClipModel"/>.
        /// </summary>
        /// <param name="targetFilePath">A full file path of the original clip.</param>
        /// <param name="targetFolderPath">A full folder path of the original clip.</param>
        /// <param name="backupFilePath">A full file path of this backup.</param>
        public BackupClipModel(string targetFilePath, string targetFolderPath, string backupFilePath)
        {
            // The backup path may be empty only when both the target file path and the target
            // folder path are given. With a backup path present, either target may be empty.
            if (string.IsNullOrWhiteSpace(targetFilePath) && string.IsNullOrWhiteSpace(backupFilePath))
            {
                throw new ArgumentNullException($"The '{nameof(targetFilePath)}' and '{nameof(backupFilePath)}' parameters cannot be empty at the same time. " +
                    $"'{nameof(targetFilePath)}': {targetFilePath}, " +
                    $"'{nameof(backupFilePath)}' :{backupFilePath}");
            }

            if (string.IsNullOrWhiteSpace(targetFolderPath) && string.IsNullOrWhiteSpace(backupFilePath))
            {
                throw new ArgumentNullException($"The '{nameof(targetFolderPath)}' and '{nameof(backupFilePath)}' parameters cannot be empty at the same time. " +
                    $"'{nameof(targetFolderPath)}': {targetFolderPath}, " +
                    $"'{nameof(backupFilePath)}' :{backupFilePath}");
            }

            // Values are stored exactly as passed. Comparison normalizes them later, so the stored
            // strings keep their original case and spacing.
            TargetFilePath = targetFilePath;
            TargetFolderPath = targetFolderPath;
            BackupFilePath = backupFilePath;
        }

        /// <summary>
        /// A full file path of the original clip.
        /// </summary>
        public string TargetFilePath { get; set; }

        /// <summary>
        /// A full folder path of the original clip.
        /// </summary>
        public string TargetFolderPath { get; set; }

        /// <summary>
        /// A full file path of this backup.
        /// </summary>
        public string BackupFilePath { get; set; }

        /// <summary>
        /// Creates a <see cref="HashCode"/> value based on the data contained in this instance.
        /// <see cref="BackupFilePath"/> - it indicates that this instance actually reflects the data of a backup.
        /// <see cref="TargetFilePath"/> - it shows where this backup should be restored, if it was, it indicates a clip, not a folder.
        /// <see cref="TargetFolderPath"/> - it shows where this backup should be restored, if it was, it indicates a folder, not a clip.
        /// </summary>
        /// <returns>Returns a hash value.</returns>
        private int CreateHashCode()
        {
            // Each path is normalized the same way as in Equals (null becomes empty, then trimmed
            // and lower-cased), so equal instances get equal hashes.
            string targetFilePath = TargetFilePath == null ? string.Empty : TargetFilePath.Trim().ToLower();
            string targetFolderPath = TargetFolderPath == null ? string.Empty : TargetFolderPath.Trim().ToLower();
            string backupFilePath = BackupFilePath == null ? string.Empty : BackupFilePath.Trim().ToLower();
            // XOR ignores order. Swapping two field values keeps the hash, and two fields that
            // normalize to the same string cancel each other out. Equals still compares field by
            // field.
            return targetFilePath.GetHashCode() ^ targetFolderPath.GetHashCode() ^ backupFilePath.GetHashCode();
        }

        /// <summary>
        /// Determines whether a given object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object that is compared to the current object.</param>
        /// <returns>Returns true if the object is equal to the current object..</returns>
        public override bool Equals(object obj)
        {

            // The types must match exactly, so an instance of a derived type never equals a base
            // instance.
            if (obj != null && this.GetType() == obj.GetType())
            {
                BackupClipModel model = (BackupClipModel)obj;

                // Comparison ignores case and surrounding whitespace, and null equals empty. For
                // example, " Clip.TXT" matches "clip.txt".
                string targetFilePath = TargetFilePath == null ? string.Empty : TargetFilePath.Trim().ToLower();
                string modelTargetFilePath = model.TargetFilePath == null ? string.Empty : model.TargetFilePath.Trim().ToLower();
                if (targetFilePath == modelTargetFilePath)
                {
                    string targetFolderPath = TargetFolderPath == null ? string.Empty : TargetFolderPath.Trim().ToLower();
                    string modelTargetFolderPath = model.TargetFolderPath == null ? string.Empty : model.TargetFolderPath.Trim().ToLower();
                    if (targetFolderPath == modelTargetFolderPath)
                    {
                        string backupFilePath = BackupFilePath == null ? string.Empty : BackupFilePath.Trim().ToLower();
                        string modelBackupFilePath = model.BackupFilePath == null ? string.Empty : model.BackupFilePath.Trim().ToLower();
                        if (backupFilePath == modelBackupFilePath)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A value of the hash.
        /// </summary>
        /// <returns>Returns the hash code for this <see cref="HashCode"/> value.</returns>
        public override int GetHashCode()
        {
            return CreateHashCode();
        }

        /// <summary>
        /// Converts this instance to a string.
        /// </summary>
        /// <returns>Returns the converted <see cref="BackupClipModel"/> to a string.</returns>
        public override string ToString()
        {
            // The number printed is the normalized hash, so equal instances print the same value.
            return $"{nameof(BackupClipModel)}: {CreateHashCode()}, " +
                $"{nameof(TargetFilePath)} - {TargetFilePath}, " +
                $"{nameof(TargetFolderPath)} - {TargetFolderPath}, " +
                $"{nameof(BackupFilePath)} - {BackupFilePath}";
        }
    }
}
