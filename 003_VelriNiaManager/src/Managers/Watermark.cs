using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VelriNia.Common.Types;
using VelriNia.Manager.Properties;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// The watermark put on captured images: a text (font, colour, text) or a picture (file and
    /// size in percent, kept in the picture's int Tag), each with its own opacity (0-255) and
    /// position. WatermarksWindow edits a copy (CopyData) and writes it back with Update on save.
    /// </summary>
    public class Watermark : IDisposable
    {
        public const int DefaultImageSizeInPercent = 100;

        public class WatermarkTextData
        {
            public Font Font { get; set; }
            public Color Color { get; set; }
            public string Text { get; set; }
            public byte Opacity { get; set; }
            public WatermarkPosition Position { get; set; }
        }

        public class WatermarkImageData
        {
            /// <summary>The picture; its Tag holds the size in percent as an int.</summary>
            public Bitmap Image { get; set; }
            public string ImagePath { get; set; }
            public byte Opacity { get; set; }
            public WatermarkPosition Position { get; set; }
        }

        public Watermark()
        {
            ResetData();
        }

        public WatermarkType WatermarkType { get; private set; }

        public WatermarkTextData WatermarkText { get; private set; }

        public WatermarkImageData WatermarkImage { get; private set; }

        /// <summary>The opacity choices, key percent and label "n%" (10% .. 100%).</summary>
        public Dictionary<int, string> OpacityValues { get; } = Enumerable.Range(1, 10).Select(i => i * 10).ToDictionary(p => p, p => p + "%");

        /// <summary>The picture size choices, key percent and label "n%" (10% .. 200%).</summary>
        public Dictionary<int, string> PercentageValues { get; } = Enumerable.Range(1, 20).Select(i => i * 10).ToDictionary(p => p, p => p + "%");

        /// <summary>A deep copy: its font and picture are its own.</summary>
        public Watermark CopyData()
        {
            var copy = new Watermark();
            copy.Update(this);
            return copy;
        }

        /// <summary>Takes over the data of the given watermark as deep copies.</summary>
        public void Update(Watermark watermark)
        {
            if (watermark == null)
                throw new ArgumentNullException(nameof(watermark));
            if (ReferenceEquals(watermark, this))
                return;
            DisposeData();
            WatermarkType = watermark.WatermarkType;
            WatermarkText = new WatermarkTextData
            {
                Font = (Font)watermark.WatermarkText.Font.Clone(),
                Color = watermark.WatermarkText.Color,
                Text = watermark.WatermarkText.Text,
                Opacity = watermark.WatermarkText.Opacity,
                Position = watermark.WatermarkText.Position
            };
            WatermarkImage = new WatermarkImageData
            {
                Image = CloneImage(watermark.WatermarkImage.Image),
                ImagePath = watermark.WatermarkImage.ImagePath,
                Opacity = watermark.WatermarkImage.Opacity,
                Position = watermark.WatermarkImage.Position
            };
        }

        public void UpdateImage(Bitmap image, string imagePath)
        {
            if (image == null)
                throw new ArgumentNullException(nameof(image));
            if (!(image.Tag is int))
                image.Tag = DefaultImageSizeInPercent;
            if (!ReferenceEquals(WatermarkImage.Image, image))
                WatermarkImage.Image?.Dispose();
            WatermarkImage.Image = image;
            WatermarkImage.ImagePath = imagePath;
        }

        public void UpdateText(string text)
        {
            WatermarkText.Text = text;
        }

        public void UpdateText(string text, Font font, Color color)
        {
            WatermarkText.Text = text;
            WatermarkText.Font?.Dispose();
            WatermarkText.Font = (Font)font.Clone();
            WatermarkText.Color = color;
        }

        /// <summary>Sets the opacity of the current type (text or picture).</summary>
        public void UpdateOpacity(byte opacity)
        {
            if (WatermarkType == WatermarkType.Image)
                WatermarkImage.Opacity = opacity;
            else
                WatermarkText.Opacity = opacity;
        }

        /// <summary>Sets the position of the current type (text or picture).</summary>
        public void UpdatePosition(WatermarkPosition position)
        {
            if (WatermarkType == WatermarkType.Image)
                WatermarkImage.Position = position;
            else
                WatermarkText.Position = position;
        }

        public void UpdateImageSizeInPercent(int percent)
        {
            WatermarkImage.Image.Tag = percent;
        }

        public void UpdateWatermarkType(WatermarkType watermarkType)
        {
            WatermarkType = watermarkType;
        }

        /// <summary>Back to the defaults: the product name as text, bottom right, half opaque.</summary>
        public void ResetData()
        {
            DisposeData();
            WatermarkType = WatermarkType.Text;
            WatermarkText = new WatermarkTextData
            {
                Font = new Font(FontFamily.GenericSansSerif, 24f, FontStyle.Bold),
                Color = Color.White,
                Text = Core.Settings.ApplicationProductName,
                Opacity = 127,
                Position = WatermarkPosition.Bottom | WatermarkPosition.Right
            };
            Bitmap image = CloneImage(Resources.velrinia_watermark) ?? new Bitmap(64, 64);
            image.Tag = DefaultImageSizeInPercent;
            WatermarkImage = new WatermarkImageData
            {
                Image = image,
                ImagePath = null,
                Opacity = 127,
                Position = WatermarkPosition.Bottom | WatermarkPosition.Right
            };
        }

        public void Dispose()
        {
            DisposeData();
        }

        private void DisposeData()
        {
            WatermarkText?.Font?.Dispose();
            WatermarkImage?.Image?.Dispose();
        }

        private static Bitmap CloneImage(Bitmap image)
        {
            if (image == null)
                return null;
            var clone = (Bitmap)image.Clone();
            clone.Tag = image.Tag is int percent ? percent : DefaultImageSizeInPercent;
            return clone;
        }
    }

    /// <summary>Holds the watermark shared by every watermark window of this run.</summary>
    public static class WatermarkManager
    {
        public static Watermark Watermark { get; } = new Watermark();
    }
}
