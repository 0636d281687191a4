using System;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Common.Extensions;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// A preview of a clip shown beside its item in a menu: the clip's text, or its image scaled
    /// to fit. It shows without taking the focus from the menu and hides when the menu closes.
    /// It needs the clip models and compiles once they do.
    /// </summary>
    public class ClipToolTipPopup : IDisposable
    {
        private const int MaximumTextLength = 1000;
        private static readonly Size MaximumSize = new Size(400, 300);

        private readonly ContextMenuStrip _owner;
        private readonly PopupForm _form;

        public ClipToolTipPopup(ContextMenuStrip owner)
        {
            _owner = owner;
            _form = new PopupForm();

            _owner.Closed += (s, e) => Hide();
            _owner.Disposed += (s, e) => Dispose();
        }

        /// <summary>
        /// Shows the preview of the item's clip: beside the menu at the item's height, or, with
        /// useToolStripMenuItemIconLocation, just under the item's icon. An item without a clip
        /// hides the preview.
        /// </summary>
        public void Show(ToolStripMenuItem toolStripMenuItem, bool useToolStripMenuItemIconLocation)
        {
            if (!(toolStripMenuItem?.Tag is ClipModel clipModel) || toolStripMenuItem.Owner == null)
            {
                Hide();
                return;
            }

            _form.SetContent(clipModel.IsImage ? clipModel.EntryObject as Image : null,
                clipModel.IsImage ? null : clipModel.Data?.Truncate(MaximumTextLength, true), MaximumSize);

            var menu = toolStripMenuItem.Owner;
            var itemBounds = menu.RectangleToScreen(toolStripMenuItem.Bounds);
            var location = useToolStripMenuItemIconLocation
                ? new Point(itemBounds.Left + 20, itemBounds.Bottom)
                : new Point(menu.Bounds.Right + 2, itemBounds.Top);

            // Kept on the screen that holds the menu: a preview that would leave it on the right
            // goes to the menu's left instead.
            var screen = Screen.FromPoint(itemBounds.Location).WorkingArea;
            if (location.X + _form.Width > screen.Right)
            {
                location.X = Math.Max(screen.Left, menu.Bounds.Left - _form.Width - 2);
            }

            if (location.Y + _form.Height > screen.Bottom)
            {
                location.Y = Math.Max(screen.Top, screen.Bottom - _form.Height);
            }

            _form.Location = location;

            if (!_form.Visible)
            {
                _form.Show();
            }

            _form.BringToFront();
        }

        public void Hide()
        {
            if (!_form.IsDisposed && _form.Visible)
            {
                _form.Hide();
            }
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private class PopupForm : Form
        {
            private readonly Label _label;
            private readonly PictureBox _pictureBox;

            public PopupForm()
            {
                _label = new Label { AutoSize = true, Padding = new Padding(4), BackColor = SystemColors.Info, ForeColor = SystemColors.InfoText };
                _pictureBox = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BackColor = SystemColors.Info };

                Controls.Add(_label);
                Controls.Add(_pictureBox);

                BackColor = SystemColors.Info;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
            }

            protected override bool ShowWithoutActivation => true;

            public void SetContent(Image image, string text, Size maximumSize)
            {
                if (image != null)
                {
                    var scale = Math.Min(1D, Math.Min((double)maximumSize.Width / image.Width, (double)maximumSize.Height / image.Height));
                    _pictureBox.Image = image;
                    _pictureBox.Bounds = new Rectangle(1, 1, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
                    _pictureBox.Visible = true;
                    _label.Visible = false;
                    ClientSize = new Size(_pictureBox.Width + 2, _pictureBox.Height + 2);
                }
                else
                {
                    _label.MaximumSize = maximumSize;
                    _label.Text = text ?? string.Empty;
                    _label.Location = new Point(1, 1);
                    _label.Visible = true;
                    _pictureBox.Visible = false;
                    _pictureBox.Image = null;
                    ClientSize = new Size(_label.PreferredSize.Width + 2, _label.PreferredSize.Height + 2);
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }
    }
}
