using System;
using System.IO;
using System.Windows.Forms;
using VelriNia.Manager.Dialogs.DialogHelpers;

namespace VelriNia.Manager.Dialogs
{
    /// <summary>
    /// Lets the user pick a folder. It opens in the initial directory when that exists; after OK,
    /// FileName holds the chosen folder's path. With showNewFolderButton the user can also create
    /// a folder from the dialog.
    /// </summary>
    public class SelectFolderDialog
    {
        public SelectFolderDialog(string title, string initialDirectory, bool showNewFolderButton)
        {
            Title = title;
            InitialDirectory = initialDirectory;
            ShowNewFolderButton = showNewFolderButton;
        }

        /// <summary>
        /// The text shown above the folder tree.
        /// </summary>
        public string Title { get; set; }

        public string InitialDirectory { get; set; }

        public bool ShowNewFolderButton { get; set; }

        /// <summary>
        /// The chosen folder, or null until a folder has been chosen with OK.
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// Shows the dialog owned by the window with the given handle (none for IntPtr.Zero).
        /// Returns true when a folder was chosen, false when the dialog was cancelled; a cancelled
        /// dialog leaves FileName as it was.
        /// </summary>
        public bool ShowDialog(IntPtr owner)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = Title ?? string.Empty;
                dialog.ShowNewFolderButton = ShowNewFolderButton;

                if (!string.IsNullOrEmpty(InitialDirectory) && Directory.Exists(InitialDirectory))
                {
                    dialog.SelectedPath = InitialDirectory;
                }

                var result = owner == IntPtr.Zero
                    ? dialog.ShowDialog()
                    : dialog.ShowDialog(new WindowWrapper(owner));

                if (result == DialogResult.OK && !string.IsNullOrEmpty(dialog.SelectedPath))
                {
                    FileName = dialog.SelectedPath;
                    return true;
                }

                return false;
            }
        }
    }
}
