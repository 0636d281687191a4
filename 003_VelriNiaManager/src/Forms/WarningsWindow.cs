using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Helpers;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Lists the messages collected by a longer job (folder loading, hotkey registration), one row
    /// each with the icon of its severity, its text and the data it is about. Close ends it with
    /// DialogResult.OK.
    /// </summary>
    public class WarningsWindow : Form
    {
        private readonly List<VelriNiaMessage> _messages;
        private readonly Form _ownerWindow;
        private readonly ListView _listViewMessages;
        private readonly Button _buttonClose;

        /// <summary>
        /// The caption defaults to the localized "Warning". The owner window is used only for
        /// placing the dialog over it, for callers that show it from another thread without an
        /// owner.
        /// </summary>
        public WarningsWindow(List<VelriNiaMessage> messages, string caption = null, Form ownerWindow = null)
        {
            _messages = messages ?? new List<VelriNiaMessage>();
            _ownerWindow = ownerWindow;

            SuspendLayout();

            var imageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            imageList.Images.Add(VelriNiaMessage.VelriNiaMessageType.Information.ToString(), SystemIcons.Information.ToBitmap());
            imageList.Images.Add(VelriNiaMessage.VelriNiaMessageType.Warning.ToString(), SystemIcons.Warning.ToBitmap());
            imageList.Images.Add(VelriNiaMessage.VelriNiaMessageType.Error.ToString(), SystemIcons.Error.ToBitmap());
            imageList.Images.Add(VelriNiaMessage.VelriNiaMessageType.CriticalError.ToString(), SystemIcons.Hand.ToBitmap());

            _listViewMessages = new ListView
            {
                Name = "listViewMessages",
                View = View.Details,
                FullRowSelect = true,
                HeaderStyle = ColumnHeaderStyle.Nonclickable,
                MultiSelect = false,
                ShowItemToolTips = true,
                SmallImageList = imageList,
                Dock = DockStyle.Fill
            };
            _listViewMessages.Columns.Add("columnMessage", string.Empty, 380);
            _listViewMessages.Columns.Add("columnData", string.Empty, 200);

            _buttonClose = new Button
            {
                Name = "buttonClose",
                DialogResult = DialogResult.OK,
                Size = new Size(75, 25),
                Anchor = AnchorStyles.Right
            };

            var panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 37 };
            _buttonClose.Location = new Point(panelButtons.Width - _buttonClose.Width - 8, 6);
            panelButtons.Controls.Add(_buttonClose);
            panelButtons.Resize += (s, e) => _buttonClose.Left = panelButtons.Width - _buttonClose.Width - 8;

            Controls.Add(_listViewMessages);
            Controls.Add(panelButtons);

            AcceptButton = _buttonClose;
            CancelButton = _buttonClose;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(600, 260);
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = _ownerWindow == null ? FormStartPosition.CenterParent : FormStartPosition.Manual;
            Name = "WarningsWindow";

            Text = string.IsNullOrEmpty(caption) ? Strings.Warning : caption;
            ApplyCurrentLocalization();
            InitializeMessages();
            FormHelper.InitializeFontFamily(this);

            ResumeLayout(false);
        }

        /// <summary>
        /// The messages in the order they are listed.
        /// </summary>
        public IReadOnlyList<VelriNiaMessage> Messages => _messages;

        private void ApplyCurrentLocalization()
        {
            _listViewMessages.Columns[0].Text = Strings.Warning;
            _listViewMessages.Columns[1].Text = Strings.Details;
            _buttonClose.Text = Strings.Close;
        }

        private void InitializeMessages()
        {
            _listViewMessages.BeginUpdate();

            foreach (var message in _messages)
            {
                // The callers remove empty results before showing the window; a null left in the
                // list has nothing to show.
                if (message == null) continue;

                var item = new ListViewItem(message.Message ?? string.Empty, message.MessageType.ToString())
                {
                    Tag = message,
                    ToolTipText = message.FullMessage
                };
                item.SubItems.Add(message.Data ?? string.Empty);
                _listViewMessages.Items.Add(item);
            }

            _listViewMessages.EndUpdate();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (_ownerWindow != null)
            {
                // Centred over the window it reports for, even though it is shown without an owner.
                var ownerBounds = _ownerWindow.Bounds;
                Location = new Point(ownerBounds.X + (ownerBounds.Width - Width) / 2, ownerBounds.Y + (ownerBounds.Height - Height) / 2);
            }

            base.OnLoad(e);
        }
    }
}
