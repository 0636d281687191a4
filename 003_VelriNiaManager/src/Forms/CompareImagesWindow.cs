/*
 * Compares two equally sized images pixel by pixel and shows the result as three stacked layers:
 * image 1, image 2 and a mask that is transparent except where the images differ. The comparison
 * runs on a worker thread when the window loads, and again whenever a new difference colour is
 * picked; it fills the mask and the difference count, then builds the first composite. Each track
 * bar sets one layer's alpha. Scrolling re-arms a one-shot timer, and its callback rebuilds the
 * composite on the UI thread.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Helpers;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Display the differences between two images.
    /// </summary>
    public partial class CompareImagesWindow : Form
    {
        /// <summary>
        /// Copy of the first image; the mask and every composite take their size from it.
        /// </summary>
        private Bitmap _image1;

        private Bitmap _image2;

        /// <summary>
        /// Mask from the last comparison, holding _differenceColor at differing pixels and
        /// transparency elsewhere; replaced on each comparison.
        /// </summary>
        private Bitmap _imageResult;

        private Color _differenceColor = Color.Gold;

        /// <summary>
        /// Count of differing pixels from the last comparison; zero disables the sliders and colour
        /// picker.
        /// </summary>
        private int _differences;

        /// <summary>
        /// One-shot timer created disarmed; each scroll restarts its 500 ms countdown, so a quick
        /// series of scrolls yields one redraw after the last move.
        /// </summary>
        private System.Threading.Timer _trackBarImageTimer;

        public CompareImagesWindow(Image image1, Image image2)
        {
            InitializeComponent();

            // Throws when the sizes differ, so construction fails before any localization is
            // applied.
            InitializeMembers(image1, image2);
            InitializeControls();
            ApplyCurrentLocalization();
        }

        private void InitializeMembers(Image image1, Image image2)
        {
            if (image1.Width == image2.Width && image1.Height == image2.Height)
            {
                // new Bitmap(image) copies the pixels, so later changes to the caller's images do
                // not affect the comparison.
                _image1 = (Bitmap)new Bitmap(image1).Clone();
                _image2 = (Bitmap)new Bitmap(image2).Clone();

                // Due time and period of -1 leave the timer stopped until InitializeResultImage
                // arms it.
                _trackBarImageTimer = new System.Threading.Timer(c => UpdateImageResult(), null, -1, -1);
            }
            else
            {
                throw new Exception(Strings.ImagesAreDifferentMesssage);
            }
        }

        private void InitializeControls()
        {
            // The window cannot be made smaller than its designed size.
            MinimumSize = Size;

            InitializeGroupBoxDifferences();
        }

        private void ApplyCurrentLocalization()
        {
            Text = Strings.CompareTwoImages;
            labelMessage.Text = Strings.PleaseWait;

            groupBoxImage1.Text = Strings.Image + " 1";
            groupBoxImage2.Text = Strings.Image + " 2";
            groupBoxDifferences.Text = Strings.Differences;

            new ToolTip().SetToolTip(pictureBoxColorDialog, Strings.ChangeColorOfDifferences);
        }

        /// <summary>
        /// Paints each pixel whose Color values differ, compared as strings, into a new mask and
        /// counts it. For a 100x50 image, 5000 pixel pairs are checked and the count can reach
        /// 5000.
        /// </summary>
        private Bitmap CompareImages(Bitmap firstImage, Bitmap secondImage)
        {
            Bitmap resultImage = null;

            if (firstImage.Width == secondImage.Width && firstImage.Height == secondImage.Height)
            {
                _differences = 0;

                // 32-bit ARGB cleared to transparent lets unchanged pixels show the layers beneath
                // when the mask is drawn on top.
                resultImage = new Bitmap(firstImage.Width, firstImage.Height, PixelFormat.Format32bppArgb);

                using (Graphics graphics = Graphics.FromImage(resultImage))
                {
                    graphics.Clear(Color.Transparent);
                }

                string firstPixel;
                string secondPixel;

                // The outer loop walks columns (x = j) and the inner loop walks rows (y = i).
                for (int j = 0; j < firstImage.Width; j++)
                {
                    for (int i = 0; i < firstImage.Height; i++)
                    {
                        firstPixel = firstImage.GetPixel(j, i).ToString();
                        secondPixel = secondImage.GetPixel(j, i).ToString();

                        if (firstPixel != secondPixel)
                        {
                            resultImage.SetPixel(j, i, _differenceColor);
                            _differences++;
                        }
                    }
                }
            }
            else
            {
                throw new Exception(Strings.ImagesAreDifferentMesssage);
            }

            return resultImage;
        }

        /// <summary>
        /// Returns a copy whose alpha channel is scaled by alpha/255 while RGB stays unchanged. At
        /// 255 opaque pixels stay opaque; at 128 they get alpha of about 128; at 0 the layer
        /// vanishes.
        /// </summary>
        private Bitmap SetImageTransparency(Bitmap originalImage, int alpha)
        {
            Bitmap transparentImage = new Bitmap(originalImage.Width, originalImage.Height);
            ColorMatrix colorMatrix = new ColorMatrix(
                new float[][]
                {
                    new float[] {1, 0, 0, 0, 0},
                    new float[] {0, 1, 0, 0, 0},
                    new float[] {0, 0, 1, 0, 0},
                    new float[] {0, 0, 0, (float)alpha / 255, 0},
                    new float[] {0, 0, 0, 0, 1},
                });

            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            Rectangle rectangle = new Rectangle(0, 0, transparentImage.Width, transparentImage.Height);

            using (Graphics graphics = Graphics.FromImage(transparentImage))
            {
                graphics.DrawImage(originalImage, rectangle, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, GraphicsUnit.Pixel, imageAttributes);
            }

            return transparentImage;
        }

        /// <summary>
        /// Layers are drawn in order, each over the previous one. With all three at 255, image 2
        /// hides image 1 wherever it is opaque, and the mask covers only differing pixels.
        /// </summary>
        private Bitmap CreateImage(int image1Alpha, int image2Alpha, int imageResultAlpha)
        {
            // Initialize image.
            Bitmap resultImage = new Bitmap(_image1.Width, _image1.Height);

            // First layer.
            Bitmap firstLayer = SetImageTransparency(_image1, image1Alpha);

            using (Graphics graphics = Graphics.FromImage(resultImage))
            {
                graphics.DrawImage(firstLayer, 0, 0, firstLayer.Width, firstLayer.Height);
            }

            // Second layer.
            Bitmap secondLayer = SetImageTransparency(_image2, image2Alpha);

            using (Graphics graphics = Graphics.FromImage(resultImage))
            {
                graphics.DrawImage(secondLayer, 0, 0, secondLayer.Width, secondLayer.Height);
            }

            // Third layer.
            Bitmap thirdLayer = SetImageTransparency(_imageResult, imageResultAlpha);

            using (Graphics graphics = Graphics.FromImage(resultImage))
            {
                graphics.DrawImage(thirdLayer, 0, 0, thirdLayer.Width, thirdLayer.Height);
            }

            return resultImage;
        }

        private void InitializeResultImage()
        {
            // Fires once after 500 ms with no repeat; a new call before then restarts the wait.
            _trackBarImageTimer.Change(500, -1);
        }

        private void UpdateImageResult()
        {
            // The timer callback runs off the UI thread, so reading the track bars and setting the
            // picture box are marshalled to the main thread.
            FormHelper.ExecuteOnMainThread(this, () =>
            {
                pictureBoxImageResult.Image = CreateImage(trackBarImage1.Value, trackBarImage2.Value, trackBarImageResult.Value);
            });
        }

        private bool SetColorOfDifferences()
        {
            bool result = false;

            // The fixed dialog size is used to centre it on the screen that holds this window; on
            // a 1920x1080 screen this gives 960-112=848 and 540-165=375.
            int colorDialogWidth = 224;
            int colorDialogHeight = 331;

            Rectangle screen = Screen.FromHandle(Handle).Bounds;

            int colorDialogX = screen.Width / 2 - colorDialogWidth / 2;
            int colorDialogY = screen.Height / 2 - colorDialogHeight / 2;

            ColorDialogEx colorDialogEx = new ColorDialogEx(colorDialogX, colorDialogY, Strings.ChangeColorOfDifferences)
            {
                Color = _differenceColor
            };

            // Returns true only when the user confirms a colour that differs from the current one,
            // so cancelling or re-picking the same colour avoids a new comparison.
            if (colorDialogEx.ShowDialog(this) == DialogResult.OK && _differenceColor != colorDialogEx.Color)
            {
                _differenceColor = colorDialogEx.Color;
                result = true;
            }

            return result;
        }

        private void InitializeGroupBoxDifferences()
        {
            // Centres the group box horizontally; with a 684-pixel client width and a 200-pixel
            // box, x is 342-100=242.
            int x = ClientSize.Width / 2 - groupBoxDifferences.Width / 2;

            groupBoxDifferences.Location = new Point(x, groupBoxDifferences.Location.Y);
        }

        /// <summary>
        /// Resets all sliders to fully opaque, shows the wait message, and runs the comparison and
        /// first composite on a new thread.
        /// </summary>
        private void CompareImages()
        {
            // Hide PictureBox Image.
            pictureBoxImageResult.Visible = false;

            // Set labelMessage Location.
            labelMessage.Location = new Point(ClientSize.Width / 2 - labelMessage.Width / 2, ClientSize.Height / 2 - labelMessage.Height / 2 - 30);
            labelMessage.Visible = true;

            groupBoxDifferences.Text = Strings.Differences;

            // Initialize imageResult and Image.
            trackBarImage1.Value = trackBarImage1.Maximum;
            trackBarImage2.Value = trackBarImage2.Maximum;
            trackBarImageResult.Value = trackBarImageResult.Maximum;

            // Alpha values are read here on the UI thread and captured by the worker, which
            // therefore never touches the track bars.
            int image1Alpha = trackBarImage1.Value;
            int image2Alpha = trackBarImage2.Value;
            int imageResult = trackBarImageResult.Value;

            Thread thread = new Thread(() =>
            {
                // Sets _imageResult before CreateImage uses it as the third layer.
                _imageResult = CompareImages(_image1, _image2);

                Bitmap image = CreateImage(image1Alpha, image2Alpha, imageResult);

                FormHelper.ExecuteOnMainThread(this, () =>
                {
                    pictureBoxImageResult.Image = image;

                    labelMessage.Visible = false;
                    pictureBoxImageResult.Visible = true;

                    // With no differences, the sliders and colour picker are disabled.
                    if (_differences == 0)
                    {
                        Text = Strings.ImagesAreIdentical;
                        groupBoxDifferences.Text = Strings.Differences;

                        pictureBoxColorDialog.Enabled = false;

                        trackBarImage1.Enabled = false;
                        trackBarImage2.Enabled = false;
                        trackBarImageResult.Enabled = false;
                    }
                    else
                    {
                        Text = Strings.CompareTwoImages;
                        groupBoxDifferences.Text = Strings.Differences + " (" + _differences + ")";
                    }
                });
            });

            thread.Start();
        }

        private void CompareImagesWindow_Load(object sender, EventArgs e)
        {
            CompareImages();
        }

        // Handle trackBarImage1.Scroll event.
        private void trackBarImage1_Scroll(object sender, EventArgs e)
        {
            InitializeResultImage();
        }

        // Handle trackBarImage2.Scroll event.
        private void trackBarImage2_Scroll(object sender, EventArgs e)
        {
            InitializeResultImage();
        }

        // Handle trackBarImageResult.Scroll event.
        private void trackBarImageResult_Scroll(object sender, EventArgs e)
        {
            InitializeResultImage();
        }

        // Handle pictureBoxColorDialog.Click event.
        private void pictureBoxColorDialog_Click(object sender, EventArgs e)
        {
            // A full comparison is needed because the colour is baked into the mask pixels.
            if (SetColorOfDifferences())
            {
                CompareImages();
            }
        }

        // Handle the CompareImagesWindow.Resize event.
        private void CompareImagesWindow_Resize(object sender, EventArgs e)
        {
            // Keeps the differences group box centred as the client width changes.
            InitializeGroupBoxDifferences();
        }
    }
}
