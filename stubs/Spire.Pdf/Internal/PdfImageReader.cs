// Stand-in for the Spire.PDF library (not served here): reads the image objects of a page that
// PDFsharp has loaded back into System.Drawing images. Covers JPEG (DCTDecode) and 8-bit RGB or
// gray samples (unfiltered or FlateDecode, with an optional soft mask), which is what PDFsharp
// writes; other images are left out.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

using PdfSharp.Pdf;

namespace Spire.Pdf.Internal
{
    internal static class PdfImageReader
    {
        public static List<Image> ReadImages(PdfPage page)
        {
            List<Image> images = new List<Image>();
            PdfDictionary resources = page.Elements.GetDictionary("/Resources");
            PdfDictionary objects = resources?.Elements.GetDictionary("/XObject");
            if (objects == null)
            {
                return images;
            }

            foreach (string key in objects.Elements.Keys)
            {
                PdfDictionary item = objects.Elements.GetDictionary(key);
                if (item != null && item.Elements.GetName("/Subtype") == "/Image")
                {
                    Image image = ReadImage(item);
                    if (image != null)
                    {
                        images.Add(image);
                    }
                }
            }
            return images;
        }

        private static Image ReadImage(PdfDictionary item)
        {
            if (item.Stream == null)
            {
                return null;
            }

            List<string> filters = GetFilters(item);
            if (filters.Count == 1 && filters[0] == "/DCTDecode")
            {
                using (MemoryStream stream = new MemoryStream(item.Stream.Value))
                using (Image jpeg = Image.FromStream(stream))
                {
                    return new Bitmap(jpeg);
                }
            }

            int width = item.Elements.GetInteger("/Width");
            int height = item.Elements.GetInteger("/Height");
            int components = GetComponents(item);
            byte[] samples = GetSamples(item, filters);
            if (width <= 0 || height <= 0 || components == 0 || item.Elements.GetInteger("/BitsPerComponent") != 8
                || samples == null || samples.Length < width * height * components)
            {
                return null;
            }

            // The soft mask, if any, gives the alpha of each pixel.
            byte[] alpha = null;
            PdfDictionary mask = item.Elements.GetDictionary("/SMask");
            if (mask != null && mask.Stream != null
                && mask.Elements.GetInteger("/Width") == width && mask.Elements.GetInteger("/Height") == height
                && mask.Elements.GetInteger("/BitsPerComponent") == 8)
            {
                alpha = GetSamples(mask, GetFilters(mask));
                if (alpha != null && alpha.Length < width * height)
                {
                    alpha = null;
                }
            }

            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                byte[] row = new byte[width * 4];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int pixel = y * width + x;
                        int source = pixel * components;
                        byte red = samples[source];
                        byte green = components == 3 ? samples[source + 1] : red;
                        byte blue = components == 3 ? samples[source + 2] : red;
                        row[x * 4] = blue;
                        row[x * 4 + 1] = green;
                        row[x * 4 + 2] = red;
                        row[x * 4 + 3] = alpha != null ? alpha[pixel] : (byte)255;
                    }
                    Marshal.Copy(row, 0, IntPtr.Add(data.Scan0, y * data.Stride), row.Length);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }

        private static List<string> GetFilters(PdfDictionary item)
        {
            List<string> filters = new List<string>();
            PdfItem filter = item.Elements["/Filter"];
            if (filter is PdfSharp.Pdf.Advanced.PdfReference reference)
            {
                filter = reference.Value;
            }
            if (filter is PdfName name)
            {
                filters.Add(name.Value);
            }
            else if (filter is PdfArray array)
            {
                foreach (PdfItem element in array.Elements)
                {
                    if (element is PdfName elementName)
                    {
                        filters.Add(elementName.Value);
                    }
                }
            }
            return filters;
        }

        private static byte[] GetSamples(PdfDictionary item, List<string> filters)
        {
            if (filters.Count == 0)
            {
                return item.Stream.Value;
            }
            if (filters.TrueForAll(f => f == "/FlateDecode" || f == "/Fl"))
            {
                return item.Stream.UnfilteredValue;
            }
            return null;
        }

        /// <summary>
        /// Samples per pixel: 3 for RGB, 1 for gray, 0 for colour spaces not read here.
        /// </summary>
        private static int GetComponents(PdfDictionary item)
        {
            PdfItem space = item.Elements["/ColorSpace"];
            if (space is PdfSharp.Pdf.Advanced.PdfReference reference)
            {
                space = reference.Value;
            }
            if (space is PdfName name)
            {
                return name.Value == "/DeviceRGB" ? 3 : name.Value == "/DeviceGray" ? 1 : 0;
            }
            if (space is PdfArray array && array.Elements.Count == 2 && array.Elements.GetName(0) == "/ICCBased")
            {
                PdfDictionary profile = array.Elements.GetDictionary(1);
                int count = profile != null ? profile.Elements.GetInteger("/N") : 0;
                return count == 3 || count == 1 ? count : 0;
            }
            return 0;
        }
    }
}
