/*
 * Builds a multi-line description of an image clip: date taken, date modified, pixel dimensions,
 * file type and size. It also copies images by redrawing them onto a fresh bitmap. The date taken
 * comes from the image's property items, where one property ID is tried and a second is used as a
 * fallback.
 */
using VelriNia.Common.Managers;
using VelriNia.Manager.Models;
using VelriNia.Common.Log;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using VelriNia.Localization;
using System;

namespace VelriNia.Manager.Managers
{
    public static class ImageManager
    {
        #region Public Methods

        public static string GetImageMetada(ClipModel clipModel)
        {
            // This stays null for a non-image entry. Because C# concatenation treats null as
            // empty, the first += simply starts the text. If an exception occurs partway, the text
            // built so far is returned.
            string image = null;

            try
            {
                if (clipModel.EntryType == Common.Types.EntryType.Image)
                {
                    // If EntryObject is not an Image, the cast throws, the catch block logs the
                    // error and the method returns null.
                    var img = (Image)clipModel.EntryObject;

                    var dateTaken = CreateImageMetadaDateTaken(img, 0x9003, ": ");
                    if (dateTaken == null)
                    {
                        dateTaken = CreateImageMetadaDateTaken(img, 0x0132, ": ");
                    }

                    if (dateTaken != null)
                    {
                        image += dateTaken;
                        image += Environment.NewLine;
                    }

                    image += Strings.DateModified + ": " + clipModel.DateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    image += Environment.NewLine;

                    // The float width and height are printed with default formatting, for example
                    // "640 x 480".
                    image += Strings.Dimensions + ": " + img.PhysicalDimension.Width.ToString() + " x " + img.PhysicalDimension.Height.ToString();
                    image += Environment.NewLine;

                    image += Strings.FileType + ": " + FileManager.GetImageFormatByFileName(clipModel.FilePath).ToString().ToUpper() + " " + Strings.Image;
                    image += Environment.NewLine;
                    image += Strings.Size + ": " + FileManager.BytesToString(clipModel.FileSize);
                }
                else
                {
                    Log.Warning("ImageManager.GetImageMetada() ==> Incorrect clipModel.EntryType: " + clipModel.EntryType.ToString());
                }
            }
            catch (Exception ex)
            {
                Log.Error("ImageManager.GetImageMetada() ==> Error: " + ex.Message, ex);
            }

            return image;
        }

        /// <summary>
        /// Creates a Bitmap copy from another Bitmap.
        /// </summary>
        /// <param name="originalImage">The original bitmap.</param>
        /// <returns>The new Bitmap.</returns>
        public static Bitmap CreateCopy(Bitmap originalImage)
        {
            // The cast always succeeds because the Image overload always builds a new Bitmap.
            return (Bitmap)CreateCopy((Image)originalImage);
        }

        /// <summary>
        /// Creates a Bitmap copy from another Bitmap.
        /// </summary>
        /// <param name="originalImage">The original bitmap.</param>
        /// <returns>The new Bitmap.</returns>
        public static Image CreateCopy(Image originalImage)
        {
            // The new bitmap uses the default 32-bit ARGB format. Redrawing copies only pixels, so
            // property items such as the date-taken metadata are not carried over.
            var bitmap = new Bitmap(originalImage.Width, originalImage.Height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                var rectangle = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                // Passing both rectangles in pixels copies the image one pixel to one pixel,
                // whatever resolution the source has.
                graphics.DrawImage(originalImage, rectangle, rectangle, GraphicsUnit.Pixel);
            }

            return bitmap;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Returns null when the image has no property with this ID. The value is text with
        /// trailing NUL characters, such as "YYYY:MM:DD hh:mm:ss". It is split at the space, and
        /// only the date part has its colons replaced, giving "YYYY-MM-DD hh:mm:ss". A value
        /// without a space throws at values[1], and the caller's catch handles that exception.
        /// </summary>
        private static string CreateImageMetadaDateTaken(Image image, int propertyItemId, string imageMetadaSeparator)
        {
            string result = null;

            var dateTaken = image.PropertyItems.FirstOrDefault(i => i.Id == propertyItemId);
            if (dateTaken != null)
            {
                var value = Encoding.UTF8.GetString(dateTaken.Value);
                var values = value.Replace("\0", string.Empty).Trim().Split(' ');

                var date = values[0].Trim().Replace(":", "-");
                var time = values[1].Trim();

                result = Strings.DateTaken + imageMetadaSeparator + date + " " + time;
            }

            return result;
        }

        #endregion // Private Methods
    }
}
