using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.ThumbnailImageViewer
{
    /// <summary>
    /// A dialog showing one picture under a title: the output image of a copy-menu action under
    /// test, or a watermark picture. Callers hand it their own copy of the picture, which the
    /// dialog owns and disposes when it closes.
    /// </summary>
    public class ImagePreview : Form
    {
        private readonly PictureBox pictureBox;

        public ImagePreview()
        {
            this.pictureBox = new PictureBox
            {
                Dock = DockStyle.Fill,
                SizeMode = PictureBoxSizeMode.Zoom,
                BackColor = SystemColors.Window
            };

            this.Controls.Add(this.pictureBox);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.KeyPreview = true;
            this.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            };
        }

        /// <summary>
        /// Shows the image under the title. The window is sized to the image, within the
        /// working area of the screen.
        /// </summary>
        public void SetImage(string title, Bitmap image)
        {
            this.Text = title;

            Image previous = this.pictureBox.Image;
            this.pictureBox.Image = image;
            previous?.Dispose();

            if (image != null)
            {
                Rectangle area = Screen.FromControl(this).WorkingArea;
                this.ClientSize = new Size(
                    System.Math.Max(200, System.Math.Min(image.Width, area.Width * 9 / 10)),
                    System.Math.Max(100, System.Math.Min(image.Height, area.Height * 9 / 10)));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.pictureBox.Image?.Dispose();
                this.pictureBox.Image = null;
            }

            base.Dispose(disposing);
        }
    }
}
