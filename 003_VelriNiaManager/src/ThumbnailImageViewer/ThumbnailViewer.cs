/*
 * Builds a window that lays out one fixed-size tile per clip in a scrolling flow panel: a zoomed
 * picture box for a clip whose entry object is an image, otherwise a bordered label showing the
 * clip's title. The constructor filters the list and calls CreateThumbnail for each clip. Each
 * picture tile gets a tooltip and a double-click handler that opens a modal window showing that
 * same image object at its own size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager.Core;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.ThumbnailImageViewer
{
    /// <summary>
    /// Shows a folder's clips as thumbnails (onlyImages: only its images); a double click on a
    /// thumbnail opens the image at full size.
    /// </summary>
    public class ThumbnailViewer : Form
    {
        private static readonly Size ThumbnailSize = new Size(160, 120);

        public ThumbnailViewer(string folderName, List<ClipModel> clipModels, bool onlyImages)
        {
            Text = $"{folderName} - {Settings.FullProductName}";
            Size = new Size(900, 600);

            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            // With onlyImages false every clip passes; with it true only clips whose EntryType is
            // Image pass, in list order.
            foreach (ClipModel clipModel in clipModels.Where(c => !onlyImages || c.EntryType == EntryType.Image))
            {
                panel.Controls.Add(CreateThumbnail(clipModel));
            }

            Controls.Add(panel);
        }

        private static Control CreateThumbnail(ClipModel clipModel)
        {
            var toolTipText = clipModel.GetTitle(true);
            // The tile kind follows the entry object, not EntryType, so a clip marked Image whose
            // object is not an Image still gets a label.
            if (clipModel.EntryObject is Image image)
            {
                var pictureBox = new PictureBox
                {
                    Size = ThumbnailSize,
                    SizeMode = PictureBoxSizeMode.Zoom,
                    Image = image,
                    BorderStyle = BorderStyle.FixedSingle,
                    Cursor = Cursors.Hand
                };
                new ToolTip().SetToolTip(pictureBox, toolTipText);
                pictureBox.DoubleClick += (s, e) =>
                {
                    // The window opens at the image's own size and scrolls when it is smaller than
                    // the image; it is modal over the form holding the thumbnail and is disposed
                    // once closed.
                    using (var viewer = new Form { Text = toolTipText, ClientSize = image.Size, StartPosition = FormStartPosition.CenterParent, AutoScroll = true })
                    {
                        viewer.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.AutoSize });
                        viewer.ShowDialog(pictureBox.FindForm());
                    }
                };
                return pictureBox;
            }

            return new Label
            {
                Size = ThumbnailSize,
                Text = toolTipText,
                TextAlign = ContentAlignment.MiddleCenter,
                BorderStyle = BorderStyle.FixedSingle
            };
        }
    }
}
