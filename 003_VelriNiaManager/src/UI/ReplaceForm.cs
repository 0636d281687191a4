/*
 * Builds a fixed, always-on-top dialog with two text boxes and OK and Cancel buttons at absolute
 * positions. The caller shows it modally and, on OK, reads FindText and ReplaceText. An empty
 * replacement is allowed, while an empty find text keeps the dialog open and marks the box with an
 * error.
 */
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Localization;

namespace VelriNia.Manager.UI
{
    /// <summary>
    /// Asks what to find and what to put in its place (empty to remove it), for the copy-menu action
    /// "Remove or replace character/string". OK is accepted only with a text to find.
    /// </summary>
    public class ReplaceForm : Form
    {
        private readonly TextBox textBoxFind;
        private readonly TextBox textBoxReplace;
        private readonly ErrorProvider errorProvider;

        public ReplaceForm()
        {
            Text = Strings.AppName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(360, 150);

            var labelFind = new Label { Text = Strings.TextToFind, Location = new Point(12, 12), AutoSize = true };
            textBoxFind = new TextBox { Location = new Point(12, 32), Width = 320 };
            var labelReplace = new Label { Text = Strings.ReplaceWith, Location = new Point(12, 60), AutoSize = true };
            textBoxReplace = new TextBox { Location = new Point(12, 80), Width = 320 };
            // Clicking sets the form's DialogResult to OK before the Click handlers run, and that
            // is what closes the modal dialog.
            var buttonOk = new Button { Text = Strings.Ok, DialogResult = DialogResult.OK, Location = new Point(176, 114) };
            var buttonCancel = new Button { Text = Strings.Cancel, DialogResult = DialogResult.Cancel, Location = new Point(257, 114) };
            errorProvider = new ErrorProvider(this);
            Controls.AddRange(new Control[] { labelFind, textBoxFind, labelReplace, textBoxReplace, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            // Escape returns Cancel without running the check below; Enter goes through buttonOk
            // just like a click.
            CancelButton = buttonCancel;

            buttonOk.Click += (sender, e) =>
            {
                if (string.IsNullOrEmpty(textBoxFind.Text))
                {
                    errorProvider.SetError(textBoxFind, Strings.TextToFind);
                    // Resetting to None after the button has already set OK cancels the close, so
                    // ShowDialog keeps waiting.
                    DialogResult = DialogResult.None;
                }
            };
        }

        public string FindText => textBoxFind.Text;

        public string ReplaceText => textBoxReplace.Text;
    }
}
