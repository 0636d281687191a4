using System.Collections.Generic;

using VelriNia.Common.Types;

namespace VelriNia.Common.Managers
{
    public static partial class FileManager
    {
        /// <summary>
        /// Reads the folder's clips and subfolders into folderClip. A file or subfolder that cannot
        /// be read adds a warning to errorMessages; when the folder itself is missing or not
        /// supported, a warning is added and false returned.
        /// </summary>
        /// <exception cref="Exceptions.SizeOverflowException">The clips would not fit into the free memory.</exception>
        public static bool InitClipFolder(FolderClip folderClip, string memorySizeOverflowExceptionMessage, string folderTypeIsNotSupportedMessage, List<VelriNiaMessage> errorMessages)
        {
            return InitClipFolder(
                folderClip,
                memorySizeOverflowExceptionMessage,
                folderTypeIsNotSupportedMessage,
                (message, path) => errorMessages.Add(new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Warning, message, RemoveAsLegacyPath(path))));
        }
    }
}
