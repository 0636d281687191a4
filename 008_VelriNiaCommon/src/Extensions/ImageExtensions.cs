using System.Drawing;
using System.Drawing.Imaging;

using VelriNia.Common.Managers;

namespace VelriNia.Common.Extensions
{
    public static class ImageExtensions
    {
        /// <summary>
        /// The image as a PNG data URL ("data:image/png;base64,..."), to stand in an img src.
        /// </summary>
        public static string ImageToImageSrc(this Image image) =>
            FileManager.GetImageSrcDataByImageFormat(ImageFormat.Png, true) + FileManager.ImageToBase64String(image, ImageFormat.Png);

        /// <summary>
        /// The bit depth of the pixel format, with its channels when it names them, e.g.
        /// "32 bit (Argb)" or "8 bit (Indexed)".
        /// </summary>
        public static string ToUserFriendlyString(this PixelFormat pixelFormat)
        {
            int bits = Image.GetPixelFormatSize(pixelFormat);
            string name = pixelFormat.ToString();
            int index = name.IndexOf("bpp", System.StringComparison.Ordinal);
            string channels = index >= 0 ? name.Substring(index + 3) : string.Empty;
            return string.IsNullOrEmpty(channels) ? $"{bits} bit" : $"{bits} bit ({channels})";
        }
    }
}
