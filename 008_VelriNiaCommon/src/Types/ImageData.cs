namespace VelriNia.Common.Types
{
    /// <summary>
    /// The stored size and the hash of an image (see FileManager.ConvertImageToImageData).
    /// </summary>
    public class ImageData
    {
        public ImageData(long fileSize, string uniqueHash)
        {
            FileSize = fileSize;
            UniqueHash = uniqueHash;
        }

        /// <summary>The size in bytes of the image stored as PNG.</summary>
        public long FileSize { get; }

        public string UniqueHash { get; }
    }
}
