using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// A message box, shown like MessageBox.Show, whose web addresses in the text can be clicked
    /// (the product's own message box with its text given as links).
    /// </summary>
    public static class LinkedMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        /// <summary>
        /// Centred on the owner when one is given, otherwise on the screen.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var messageBox = new VelriNiaMessageBox())
            {
                messageBox.Text = caption;
                messageBox.SetLinkedTextContent(text);
                messageBox.SetButtonsState(buttons);
                messageBox.ContentIcon = GetIcon(icon)?.ToBitmap();

                if (owner == null)
                {
                    messageBox.StartPosition = FormStartPosition.CenterScreen;
                    return messageBox.ShowDialog();
                }

                messageBox.StartPosition = FormStartPosition.CenterParent;
                return messageBox.ShowDialog(owner);
            }
        }

        /// <summary>
        /// The system icon MessageBox shows for each choice (several choices share one value);
        /// None shows no icon.
        /// </summary>
        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }
    }
}
