using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Helpers;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// The product's own message box: an optional icon, the text, and the buttons of one
    /// MessageBoxButtons choice with localized captions. Each button closes the box with its own
    /// DialogResult, as MessageBox does.
    /// </summary>
    public class VelriNiaMessageBox : Form
    {
        private readonly PictureBox _pictureBoxIcon;
        private readonly LinkLabelEx _labelText;
        private readonly FlowLayoutPanel _panelButtons;

        public VelriNiaMessageBox()
        {
            SuspendLayout();

            _pictureBoxIcon = new PictureBox
            {
                Name = "pictureBoxIcon",
                SizeMode = PictureBoxSizeMode.AutoSize,
                Margin = new Padding(12, 12, 8, 0),
                Visible = false
            };

            _labelText = new LinkLabelEx
            {
                Name = "labelText",
                AutoSize = true,
                MaximumSize = new Size(460, 0),
                Margin = new Padding(4, 16, 12, 12)
            };

            _panelButtons = new FlowLayoutPanel
            {
                Name = "panelButtons",
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                Dock = DockStyle.Fill,
                Margin = new Padding(12, 0, 12, 10)
            };

            var tableLayoutPanel = new TableLayoutPanel
            {
                ColumnCount = 2,
                RowCount = 2,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill
            };
            tableLayoutPanel.Controls.Add(_pictureBoxIcon, 0, 0);
            tableLayoutPanel.Controls.Add(_labelText, 1, 0);
            tableLayoutPanel.Controls.Add(_panelButtons, 0, 1);
            tableLayoutPanel.SetColumnSpan(_panelButtons, 2);

            Controls.Add(tableLayoutPanel);

            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            Name = "VelriNiaMessageBox";

            SetButtonsState(MessageBoxButtons.OK);
            FormHelper.InitializeFontFamily(this);

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Plain text: addresses in it are not made links (see SetLinkedTextContent).
        /// </summary>
        public string TextContent
        {
            get => _labelText.Text;
            set
            {
                _labelText.Text = value;
                _labelText.Links.Clear();
            }
        }

        /// <summary>
        /// Shows the text with every web address in it as a link, as LinkedMessageBox does.
        /// </summary>
        public void SetLinkedTextContent(string text)
        {
            LinkLabelEx.InitializeLinks(_labelText, text);
        }

        /// <summary>
        /// Null hides the icon place, so the text starts at the left edge.
        /// </summary>
        public Bitmap ContentIcon
        {
            get => _pictureBoxIcon.Image as Bitmap;
            set
            {
                _pictureBoxIcon.Image = value;
                _pictureBoxIcon.Visible = value != null;
            }
        }

        /// <summary>
        /// Replaces the buttons with those of the given choice, in the order MessageBox shows
        /// them. The first is the default button; the one that means "cancel" answers Escape.
        /// </summary>
        public void SetButtonsState(MessageBoxButtons buttons)
        {
            var results = new List<DialogResult>();

            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    results.Add(DialogResult.OK);
                    break;
                case MessageBoxButtons.OKCancel:
                    results.AddRange(new[] { DialogResult.OK, DialogResult.Cancel });
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    results.AddRange(new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore });
                    break;
                case MessageBoxButtons.YesNoCancel:
                    results.AddRange(new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel });
                    break;
                case MessageBoxButtons.YesNo:
                    results.AddRange(new[] { DialogResult.Yes, DialogResult.No });
                    break;
                case MessageBoxButtons.RetryCancel:
                    results.AddRange(new[] { DialogResult.Retry, DialogResult.Cancel });
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buttons));
            }

            foreach (Control control in _panelButtons.Controls)
            {
                control.Dispose();
            }
            _panelButtons.Controls.Clear();

            AcceptButton = null;
            CancelButton = null;

            // The panel flows right to left, so the buttons are added from the last to the first.
            for (var i = results.Count - 1; i >= 0; i--)
            {
                var button = new Button
                {
                    Name = "button" + results[i],
                    DialogResult = results[i],
                    Text = GetButtonText(results[i]),
                    AutoSize = true,
                    MinimumSize = new Size(75, 25),
                    TabIndex = i
                };
                _panelButtons.Controls.Add(button);

                if (i == 0)
                {
                    AcceptButton = button;
                }

                if (results[i] == DialogResult.Cancel || results.Count == 1)
                {
                    CancelButton = button;
                }
            }
        }

        private static string GetButtonText(DialogResult dialogResult)
        {
            switch (dialogResult)
            {
                case DialogResult.OK: return Strings.Ok;
                case DialogResult.Cancel: return Strings.Cancel;
                case DialogResult.Abort: return Strings.Abort;
                case DialogResult.Retry: return Strings.Retry;
                case DialogResult.Ignore: return Strings.Ignore;
                case DialogResult.Yes: return Strings.Yes;
                case DialogResult.No: return Strings.No;
                default: return dialogResult.ToString();
            }
        }
    }
}
