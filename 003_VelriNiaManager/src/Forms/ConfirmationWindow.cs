/*
 * Builds a modal yes/no dialog entirely in code. A two-column table holds the question icon and
 * the message in its first row, the optional check box in its second, and a right-to-left button
 * row spanning both columns in its third. The constructor fills every text from its arguments and
 * hides the check box when no remember text is given. It then localizes the button captions and
 * applies the program font before layout resumes. Callers read the result of ShowDialog and then
 * RememberAction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Localization;
using VelriNia.Manager.Helpers;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Asks a yes/no question. Yes closes with DialogResult.Yes, No (or Escape) with
    /// DialogResult.No. With a remember text a check box is shown under the message, and
    /// RememberAction tells whether the user ticked it.
    /// </summary>
    public class ConfirmationWindow : Form
    {
        /// <summary>
        /// The table has two columns and three rows and lays out every other control; the form
        /// sizes itself to this table.
        /// </summary>
        private readonly TableLayoutPanel _tableLayoutPanel;
        private readonly PictureBox _pictureBoxIcon;
        private readonly Label _labelMessage;
        private readonly CheckBox _checkBoxRememberAction;
        private readonly FlowLayoutPanel _panelButtons;
        /// <summary>
        /// Fixed at construction. RememberAction ignores the check box's Checked state unless this
        /// is true.
        /// </summary>
        private readonly bool _showRememberAction;

        public ConfirmationWindow(string title, string message, string rememberActionText)
        {
            // Layout is held while the controls are built and added, so the table and the form
            // size themselves once at the end instead of after every change.
            SuspendLayout();

            // The DialogResult on each button closes the modal dialog with that result, so no
            // click handler is needed. TabIndex puts Yes before No.
            ButtonYes = new Button { Name = "buttonYes", DialogResult = DialogResult.Yes, AutoSize = true, MinimumSize = new Size(75, 25), TabIndex = 1 };
            ButtonNo = new Button { Name = "buttonNo", DialogResult = DialogResult.No, AutoSize = true, MinimumSize = new Size(75, 25), TabIndex = 2 };

            _pictureBoxIcon = new PictureBox
            {
                Image = SystemIcons.Question.ToBitmap(),
                SizeMode = PictureBoxSizeMode.AutoSize,
                Margin = new Padding(10, 10, 10, 0)
            };

            // A maximum width of 400 with height 0 lets the auto-sized label wrap long messages at
            // 400 pixels and grow downward without limit.
            _labelMessage = new Label
            {
                Name = "labelMessage",
                AutoSize = true,
                MaximumSize = new Size(400, 0),
                Margin = new Padding(0, 14, 10, 10)
            };

            _checkBoxRememberAction = new CheckBox
            {
                Name = "checkBoxRememberAction",
                AutoSize = true,
                Margin = new Padding(0, 0, 10, 10),
                TabIndex = 3
            };

            // Right-to-left flow places the first control added at the right edge.
            _panelButtons = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                Dock = DockStyle.Fill,
                Margin = new Padding(10, 0, 10, 10)
            };
            // No is added first, so it ends up rightmost with Yes to its left.
            _panelButtons.Controls.Add(ButtonNo);
            _panelButtons.Controls.Add(ButtonYes);

            _tableLayoutPanel = new TableLayoutPanel
            {
                ColumnCount = 2,
                RowCount = 3,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill
            };
            _tableLayoutPanel.Controls.Add(_pictureBoxIcon, 0, 0);
            _tableLayoutPanel.Controls.Add(_labelMessage, 1, 0);
            _tableLayoutPanel.Controls.Add(_checkBoxRememberAction, 1, 1);
            // Column 0 of row 2 with a span of 2 lets the button row stretch under both the icon
            // and the message.
            _tableLayoutPanel.Controls.Add(_panelButtons, 0, 2);
            _tableLayoutPanel.SetColumnSpan(_panelButtons, 2);

            Controls.Add(_tableLayoutPanel);

            // Enter triggers Yes and Escape triggers No.
            AcceptButton = ButtonYes;
            CancelButton = ButtonNo;
            AutoScaleMode = AutoScaleMode.Font;
            // Auto-sizing with GrowAndShrink makes the form fit its content, and FixedDialog
            // removes the resize border.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ConfirmationWindow";

            Text = title;
            _labelMessage.Text = message;

            // Without a remember text there is nothing to remember, so the check box is left out.
            _showRememberAction = !string.IsNullOrEmpty(rememberActionText);
            // The text is set even when empty; the Visible flag alone decides whether the box
            // appears.
            _checkBoxRememberAction.Text = rememberActionText;
            _checkBoxRememberAction.Visible = _showRememberAction;

            // Runs after every control has been added and the title and message are set. It only
            // replaces the two button captions.
            ApplyCurrentLocalization();
            FormHelper.InitializeFontFamily(this);

            // ResumeLayout(false) skips the pending layout, and PerformLayout then lays everything
            // out once with all values in place.
            ResumeLayout(false);
            PerformLayout();
        }

        public Button ButtonYes { get; }

        public Button ButtonNo { get; }

        /// <summary>
        /// True when the remember check box was shown and ticked.
        /// </summary>
        public bool RememberAction => _showRememberAction && _checkBoxRememberAction.Checked;

        private void ApplyCurrentLocalization()
        {
            // Only the button captions come from localized strings; the title and the message are
            // the caller's.
            ButtonYes.Text = Strings.Yes;
            ButtonNo.Text = Strings.No;
        }
    }
}
