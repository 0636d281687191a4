using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using VelriNia.Localization;

namespace VelriNia.Helpers
{
    /// <summary>
    /// Picture helpers of the watermark settings dialog: load a picture without locking its file,
    /// pick one with a file dialog, and draw a copy with a given transparency level.
    /// </summary>
    public static class ImageHelpers
    {
        /// <summary>The picture of the file as a bitmap of its own (the file stays unlocked).</summary>
        public static Image LoadImage(string filePath)
        {
            using (var stream = new MemoryStream(File.ReadAllBytes(filePath)))
            using (var image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        /// <summary>Lets the user pick a picture; null (and a null name) when cancelled.</summary>
        public static Image? LoadImageWithFileDialog(out string? fileName)
        {
            fileName = null;
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = Strings.Images + " (*.png, *.jpg, *.jpeg, *.gif, *.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp";
                openFileDialog.Multiselect = false;
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return null;
                fileName = openFileDialog.FileName;
                return LoadImage(fileName);
            }
        }

        /// <summary>A copy of the picture drawn with the given alpha (0 clear .. 255 opaque).</summary>
        public static Image SetAlpha(Image image, int alpha)
        {
            var result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            var colorMatrix = new ColorMatrix { Matrix33 = alpha / 255f };
            using (var attributes = new ImageAttributes())
            using (var graphics = Graphics.FromImage(result))
            {
                attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}
