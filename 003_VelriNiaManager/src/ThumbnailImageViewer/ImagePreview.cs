using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.ThumbnailImageViewer
{
    /// <summary>
    /// A dialog showing one picture at its size (scrolling when larger than the screen allows),
    /// titled with the text given. Owns the picture given to it and disposes it on close.
    /// </summary>
    public class ImagePreview : Form
    {
        private readonly PictureBox _pictureBox;

        public ImagePreview()
        {
            _pictureBox = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Location = Point.Empty };
            AutoScroll = true;
            StartPosition = FormStartPosition.CenterScreen;
            ShowIcon = false;
            ShowInTaskbar = false;
            KeyPreview = true;
            Controls.Add(_pictureBox);
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        public void SetImage(string title, Bitmap image)
        {
            Text = title;
            _pictureBox.Image?.Dispose();
            _pictureBox.Image = image;
            Rectangle area = Screen.FromControl(this).WorkingArea;
            ClientSize = new Size(Math.Min(image.Width, area.Width * 9 / 10), Math.Min(image.Height, area.Height * 9 / 10));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _pictureBox.Image?.Dispose();
            base.Dispose(disposing);
        }
    }
}
