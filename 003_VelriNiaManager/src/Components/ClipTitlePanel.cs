using System.Drawing;
using System.Windows.Forms;
using VelriNia.Localization;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// The strip under an editor that holds the clip's title: a caption, the editable title and,
    /// to its right, a message in red (such as the save information) that SetErrorMessage shows or
    /// clears.
    /// </summary>
    public class ClipTitlePanel : Panel
    {
        private readonly Label _labelTitle;
        private readonly TextBox _textBoxClipTitle;
        private readonly Label _labelErrorMessage;

        public ClipTitlePanel()
        {
            SuspendLayout();

            _labelTitle = new Label
            {
                Name = "labelTitle",
                AutoSize = true,
                Dock = DockStyle.Left,
                Padding = new Padding(0, 6, 4, 0),
                Text = Strings.Title
            };

            _textBoxClipTitle = new TextBox
            {
                Name = "textBoxClipTitle",
                Dock = DockStyle.Fill
            };

            _labelErrorMessage = new Label
            {
                Name = "labelErrorMessage",
                AutoSize = true,
                Dock = DockStyle.Right,
                ForeColor = Color.Red,
                Padding = new Padding(4, 6, 0, 0),
                Visible = false
            };

            // Docked controls are laid out from the last added, so the fill comes first.
            Controls.Add(_textBoxClipTitle);
            Controls.Add(_labelErrorMessage);
            Controls.Add(_labelTitle);

            Padding = new Padding(0, 2, 0, 2);

            ResumeLayout(false);
            PerformLayout();
        }

        public string ClipTitleText
        {
            get => _textBoxClipTitle.Text;
            set => _textBoxClipTitle.Text = value;
        }

        /// <summary>
        /// Shows the message right of the title; null or empty hides it.
        /// </summary>
        public void SetErrorMessage(string errorMessage)
        {
            _labelErrorMessage.Text = errorMessage;
            _labelErrorMessage.Visible = !string.IsNullOrEmpty(errorMessage);
        }
    }
}
