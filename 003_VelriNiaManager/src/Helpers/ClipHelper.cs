using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Localization;
using VelriNia.Manager.Managers;

namespace VelriNia.Manager.Helpers
{
    /// <summary>
    /// Work on a clip's text that ends in new clips rather than in a result for the caller.
    /// </summary>
    public static class ClipHelper
    {
        /// <summary>Time given to the clipboard history to take in one part before the next is set.</summary>
        private const int PartDelayMilliseconds = 300;

        /// <summary>
        /// Asks for a delimiter and splits the text by it; every non-empty part is put on the
        /// clipboard in turn, so the history gets one clip per part. The parts go in text order, so
        /// the last part ends on top; with <paramref name="reverseOrder"/> (Shift held) they go in
        /// reverse, so the first part ends on top. Returns the number of parts put on the clipboard.
        /// </summary>
        public static int SeparateTextBySpecificDelimiter(IWin32Window owner, string text, bool reverseOrder)
        {
            if (string.IsNullOrEmpty(text))
                return 0;

            string delimiter = AskDelimiter(owner);
            if (delimiter == null)
                return 0;
            if (delimiter.Length == 0)
            {
                MessageBox.Show(owner, Strings.TextDelimiterIsNotSpecifiedMessage, Strings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return 0;
            }

            var parts = SplitText(text, delimiter);
            if (reverseOrder)
                Array.Reverse(parts);

            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0)
                    Thread.Sleep(PartDelayMilliseconds);
                ClipboardManager.SetText(parts[i]);
            }
            return parts.Length;
        }

        /// <summary>The non-empty parts of the text between the delimiters; "\n" stands for a line break.</summary>
        internal static string[] SplitText(string text, string delimiter)
        {
            delimiter = delimiter.Replace("\\n", "\n").Replace("\\t", "\t");
            if (delimiter == "\n")
                text = text.Replace("\r\n", "\n");
            return text.Split(new[] { delimiter }, StringSplitOptions.RemoveEmptyEntries)
                .Where(part => !string.IsNullOrWhiteSpace(part))
                .ToArray();
        }

        /// <summary>The delimiter entered, or null when the dialog was cancelled.</summary>
        private static string AskDelimiter(IWin32Window owner)
        {
            using (var form = new Form
            {
                Text = Strings.TextDelimiterWindowTitle,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                ClientSize = new Size(340, 100),
            })
            {
                var label = new Label { Text = Strings.TextDelimiterWindowMessage, Location = new Point(12, 12), AutoSize = true };
                var textBox = new TextBox { Location = new Point(12, 34), Width = 316 };
                var buttonOk = new Button { Text = Strings.Ok, DialogResult = DialogResult.OK, Location = new Point(172, 66) };
                var buttonCancel = new Button { Text = Strings.Cancel, DialogResult = DialogResult.Cancel, Location = new Point(253, 66) };
                form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;
                return form.ShowDialog(owner) == DialogResult.OK ? textBox.Text : null;
            }
        }
    }
}
