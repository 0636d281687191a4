using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// Builds one rich text document from pieces added at its end: plain text, RTF and images.
    /// </summary>
    public class RichTextBoxCreator
    {
        private readonly RichTextBox _richTextBox = new RichTextBox();

        /// <summary>The document as plain text.</summary>
        public string Text => _richTextBox.Text;

        /// <summary>The document as RTF.</summary>
        public string Rtf => _richTextBox.Rtf;

        /// <summary>Adds plain text at the end of the document.</summary>
        public void InsertTextAsRtf(string text)
        {
            MoveToEnd();
            _richTextBox.SelectedText = text ?? string.Empty;
        }

        /// <summary>Adds an RTF document's content, with its formatting, at the end of the document.</summary>
        public void InsertRtf(string rtf)
        {
            MoveToEnd();
            _richTextBox.SelectedRtf = rtf;
        }

        /// <summary>Adds the image (as a PNG picture) at the end of the document.</summary>
        public void InsertImage(Image image)
        {
            byte[] bytes;
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                bytes = stream.ToArray();
            }

            // The picture's size for display is given in twips (1/1440 inch).
            int widthTwips = (int)(image.Width * 1440 / (image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f));
            int heightTwips = (int)(image.Height * 1440 / (image.VerticalResolution > 0 ? image.VerticalResolution : 96f));

            var rtf = new StringBuilder(@"{\rtf1\ansi{\pict\pngblip");
            rtf.Append(@"\picw").Append(image.Width).Append(@"\pich").Append(image.Height);
            rtf.Append(@"\picwgoal").Append(widthTwips).Append(@"\pichgoal").Append(heightTwips).Append(' ');
            foreach (byte b in bytes)
            {
                rtf.Append(b.ToString("x2"));
            }

            rtf.Append("}}");

            InsertRtf(rtf.ToString());
        }

        private void MoveToEnd()
        {
            _richTextBox.SelectionStart = _richTextBox.TextLength;
            _richTextBox.SelectionLength = 0;
        }
    }
}
