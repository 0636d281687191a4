/*
 * Manages the folder, text-format, tab, primary-folder and hotkey parts of the configuration
 * window. Saved root folders are held in the form's _savedRootFolders list, and every add, edit,
 * rename or delete goes through it. Each change re-fills the folders list view and calls
 * SetFlag(true). New or edited folders are checked against every other root folder with
 * FileManager.CompareDirectories, so that no two folders are equal or nested. Hotkey text boxes
 * carry their GlobalHotKeysModel in Tag, which registration and font styling both read. The Save
 * and Cancel buttons decide whether the edited state is written to Settings or rolled back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
using VelriNia.Manager.Dialogs;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.Manager.Properties;
using Color = System.Drawing.Color;
using ComboBox = System.Windows.Forms.ComboBox;
using ListViewItem = System.Windows.Forms.ListViewItem;
using Message = System.Windows.Forms.Message;

namespace VelriNia.Manager.Forms
{
    public partial class ConfigurationWindow : Form
    {
        #region Folders

        #region Private methods

        /// <summary>
        /// Initialization of root folders for saved clips.
        /// </summary>
        private void InitSavedClipFolders()
        {
            // OrderBy is a stable sort, so folders with the same FolderType keep their relative
            // order from _savedRootFolders. ToList stores a new list in Settings rather than the
            // form's own list.
            Settings.Instance.SavedRootFolders = _savedRootFolders.OrderBy(folder => folder.FolderType).ToList();

            Settings.InitSavedRootFoldersSharedFolderType();
        }

        private ContextMenuStrip CreateListViewFoldersContextMenu(ListViewEx owner)
        {
            // Stays null unless the click hits a list item that carries a Tag, so the caller gets
            // no menu for clicks on empty space or on untagged rows.
            ContextMenuStrip result = null;
            // MousePosition is in screen coordinates and must be converted to the list view's
            // client coordinates before HitTest can find the item under the cursor.
            var point = owner.PointToClient(MousePosition);
            var info = owner.HitTest(point);

            if (info.Item != null && info.Item.Tag != null)
            {
                // Rows that have a Tag store their FolderData there, which gives the menu items
                // both the index and the path they act on.
                var folder = (FolderData)info.Item.Tag;
                result = new ContextMenuStrip();

                var renameRootFolderMenuItem = new ToolStripMenuItem
                {
                    Name = "renameRootFolderMenuItem",
                    Text = Strings.RenameFolder,
                    Tag = info.Item.Index,
                    Image = Resources.rename_folder_16x16,
                    Enabled = true
                };
                renameRootFolderMenuItem.ToolTipText = Strings.RenameRootFolderMessage;
                renameRootFolderMenuItem.Click += renameRootFolderMenuItem_Click;

                result.Items.Add(renameRootFolderMenuItem);

                var editRootFolderMenuItem = new ToolStripMenuItem
                {
                    Name = "editRootFolderMenuItem",
                    Text = Strings.EditFolder,
                    Tag = folder.FolderPath,
                    Image = Resources.edit_folder_16x16,
                    Enabled = FileManager.DirectoryExists(folder.FolderPath)
                };
                editRootFolderMenuItem.ToolTipText = Strings.ChangeRootFolderMessage;
                editRootFolderMenuItem.Click += editRootFolderMenuItem_Click;

                result.Items.Add(editRootFolderMenuItem);

                var disconnectRootFolderMenuItem = new ToolStripMenuItem
                {
                    Name = "disconnectRootFolderMenuItem",
                    Text = Strings.DisconnectFolder,
                    Image = Resources.delete_folder_16x16,
                    Enabled = true
                };
                disconnectRootFolderMenuItem.ToolTipText = Strings.DisconnectRootFolderMessage;
                disconnectRootFolderMenuItem.Click += disconnectRootFolderMenuItem_Click;

                result.Items.Add(disconnectRootFolderMenuItem);

                // The monitoring item is optional. The separator is added only together with it,
                // so a menu with no monitoring item does not end in a stray separator.
                var fileSystemMonitoringMenuItem = CreateFileSystemMonitoringMenuItem(folder.FolderPath);

                if (fileSystemMonitoringMenuItem != null)
                {
                    result.Items.Add(new ToolStripSeparator());
                    result.Items.Add(fileSystemMonitoringMenuItem);
                }
            }

            return result;
        }

        private ToolStripMenuItem CreateFileSystemMonitoringMenuItem(string folderPath)
        {
            // Returns null in three cases: the path is blank, ClipboardHistoryManager has no root
            // folder for it, or the monitor state comes back as null.
            ToolStripMenuItem result = null;

            if (!string.IsNullOrWhiteSpace(folderPath))
            {
                var folderClipModel = ClipboardHistoryManager.GetRootFolder(folderPath);

                if (folderClipModel != null)
                {
                    // Determine the creation of the "Enable Monitoring" menu option
                    // by testing if the folder represented by FolderClipModel has a FileSystemMonitor object
                    var folderFileSystemMonitorEnabled = FileSystemManager.IsFileSystemMonitorEnabled(
                        folderClipModel.Id);

                    // A null state means no monitoring choice can be offered for this folder, so
                    // no item is built. True and false pick between the Disable and Enable wording
                    // below.
                    if (folderFileSystemMonitorEnabled.HasValue)
                    {
                        result = new ToolStripMenuItem();
                        result.Name = "fileSystemMonitoringMenuItem";
                        result.Image = Resources.monitoring_16x16;
                        result.Enabled = true;

                        // Determine the text of the menu item using the parameter folderFileSystemMonitorEnabled
                        // that indicates if the FileSystemMonitor object exists for the folder represented by
                        // FolderClipModel
                        if (folderFileSystemMonitorEnabled.Value)
                        {
                            // When disabling, the Tag tuple holds only the folder Id, with a null
                            // path. When enabling, it also holds the path, which the click handler
                            // can use to start monitoring.
                            result.Tag = new Tuple<Guid, string>(
                                folderClipModel.Id,
                                null);
                            result.Text = Strings.DisableMonitoring;
                            result.ToolTipText = Strings.DisableFileSystemMonitoringMessage;
                        }
                        else
                        {
                            result.Tag = new Tuple<Guid, string>(
                                folderClipModel.Id,
                                folderPath);
                            result.Text = Strings.EnableMonitoring;
                            result.ToolTipText = Strings.EnableFileSystemMonitoringMessage;
                        }

                        result.Click += fileSystemMonitoringMenuItem_Click;
                    }
                }
            }

            return result;
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Returns a three-state result. True means rootFolderPath holds an accepted folder. False
        /// means the folder clashed with an existing one, so the caller may ask again. Null means
        /// the user cancelled, a background job is running, or the folder type is not supported.
        /// </summary>
        public static bool? AddRootFolder(
            Form form,
            List<string> savedRootFoldersPaths,
            out string rootFolderPath)
        {
            // Assigned first so that every return leaves the out parameter set. It stays null on
            // all results except true.
            rootFolderPath = null;

            if (form == null)
            {
                throw new ArgumentNullException(nameof(form));
            }

            // Adding a folder is refused while BackgroundWorkerManager reports busy. The message
            // is owned by Program.MainForm rather than by form.
            if (BackgroundWorkerManager.IsBusy)
            {
                InformationManager.ShowMessageBox(
                    Strings.BackgroundActionAsRunning,
                    Program.MainForm,
                    MessageBoxIcon.Information,
                    null);

                return null;
            }

            var folderBrowser = new SelectFolderDialog(Strings.AddNewFolder, null, true);

            if (folderBrowser.ShowDialog(form.Handle))
            {
                // The dialog result is normalized to a full path before it is compared, so equal
                // folders written in different forms can be detected.
                var selectedFolderPath = FileManager.GetFullPath(folderBrowser.FileName);

                if (FileManager.IsSupportedFolder(selectedFolderPath, out _, false))
                {
                    // The new path must be unrelated to every saved path. The first clash shows
                    // its message and returns false. Only a loop in which every comparison gives
                    // -1 reaches the success below.
                    foreach (var savedRootFolderPath in savedRootFoldersPaths)
                    {
                        int compareResult = FileManager.CompareDirectories(
                            savedRootFolderPath,
                            selectedFolderPath,
                            false);

                        // The messages tie each result to a case: 0 is the same folder, 1 is the
                        // new folder inside a saved one, and 2 is the new folder containing a
                        // saved one. The order of the case labels does not matter in C#, so -1
                        // falls to break even though it is listed after default.
                        switch (compareResult)
                        {
                            case 0:

                                InformationManager.ShowMessageBox(
                                    string.Format(Strings.FolderExists, selectedFolderPath),
                                    form,
                                    MessageBoxIcon.Exclamation);

                                return false;

                            case 1:

                                InformationManager.ShowMessageBox(
                                    Strings.NewFolderIsChild,
                                    form,
                                    MessageBoxIcon.Exclamation);

                                return false;

                            case 2:

                                InformationManager.ShowMessageBox(
                                    Strings.NewFolderIsRoot,
                                    form,
                                    MessageBoxIcon.Exclamation);

                                return false;

                            default:

                                // Any value other than -1, 0, 1 or 2 is treated as a broken
                                // contract and raised as an exception rather than silently
                                // accepted.
                                throw new Exception(string.Format(
                                    "CompareDirectories method cannot return the result with the value {0}.",
                                    compareResult));

                            case -1:

                                break;
                        }
                    }

                    rootFolderPath = selectedFolderPath;

                    // OK
                    return true;
                }

                // An unsupported folder shows its message and then falls through to return null.
                // This ends the caller's retry loop instead of asking again.
                InformationManager.ShowMessageBox(
                    FileManager.CreateTypeIsNotSupportedMessage(
                        Strings.FolderTypeIsNotSupported,
                        selectedFolderPath),
                    form,
                    MessageBoxIcon.Exclamation);
            }

            // Operations canceled by the user
            return null;
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Lets the user pick a replacement for an existing root folder. It checks the new path
        /// against all other root folders, then compares it with the folder being replaced to
        /// decide whether to offer copying its clips.
        /// </summary>
        private void EditRootFolder(string currentRootFolderPath)
        {
            // The dialog opens at the current folder path. A result is used only if the dialog was
            // confirmed and the chosen directory exists.
            var folderBrowser = new SelectFolderDialog(Strings.EditFolder, currentRootFolderPath, true);

            if (folderBrowser.ShowDialog(Handle) && FileManager.DirectoryExists(folderBrowser.FileName))
            {
                var newRootFolderPath = folderBrowser.FileName;

                if (FileManager.IsSupportedFolder(newRootFolderPath, out _, false))
                {
                    // The folder being edited is left out of this check, so choosing a path that
                    // relates only to it is handled by the second comparison below instead of
                    // being rejected here.
                    foreach (var folder in _savedRootFolders.Where(
                        rootFolder => !rootFolder.FolderPathEquals(currentRootFolderPath)))
                    {
                        int compareResult = FileManager.CompareDirectories(
                            folder.FolderPath,
                            newRootFolderPath,
                            false);

                        switch (compareResult)
                        {
                            case 0:

                                InformationManager.ShowMessageBox(
                                    string.Format(Strings.FolderExists, newRootFolderPath),
                                    this,
                                    MessageBoxIcon.Exclamation);

                                return;

                            case 1:

                                InformationManager.ShowMessageBox(
                                    Strings.NewFolderIsChild,
                                    this,
                                    MessageBoxIcon.Exclamation);

                                return;

                            case 2:

                                InformationManager.ShowMessageBox(
                                    Strings.NewFolderIsRoot,
                                    this,
                                    MessageBoxIcon.Exclamation);

                                return;

                            default:

                                throw new Exception(string.Format(
                                    "CompareDirectories method cannot return the result with the value {0}.",
                                    compareResult));

                            case -1:

                                break;
                        }
                    }

                    // First throws if no saved folder matches currentRootFolderPath. The caller
                    // must pass a path that is in _savedRootFolders, as the context menu's edit
                    // item does.
                    var currentRootFolder = _savedRootFolders.First(folder =>
                        folder.FolderPathEquals(currentRootFolderPath));

                    int compareNewRootFolder = FileManager.CompareDirectories(
                        currentRootFolder.FolderPath,
                        newRootFolderPath,
                        false);

                    // The new path is compared with the old one. If they are unrelated (-1), the
                    // user is asked whether to copy the existing clips. If they are nested (1 or
                    // 2), the folder is replaced without that question. If they are equal (0), the
                    // edit is rejected.
                    switch (compareNewRootFolder)
                    {
                        case -1:

                            if (InformationManager.ShowMessageBox(
                                Strings.CopyExistingClipsQuestion,
                                this,
                                MessageBoxIcon.Question,
                                Settings.FullProductName,
                                MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // Both folders are checked again right before the copy. If either
                                // has gone missing, the method returns and the saved folder is
                                // left unchanged.
                                if (!FileManager.DirectoryExists(currentRootFolder.FolderPath))
                                {
                                    InformationManager.ShowMessageBox(
                                        Strings.FolderDoesNotExist + Environment.NewLine + FileManager.RemoveAsLegacyPath(currentRootFolder.FolderPath),
                                        this,
                                        MessageBoxIcon.Exclamation);

                                    return;
                                }

                                if (!FileManager.DirectoryExists(newRootFolderPath))
                                {
                                    InformationManager.ShowMessageBox(
                                        Strings.FolderDoesNotExist + Environment.NewLine + FileManager.RemoveAsLegacyPath(newRootFolderPath),
                                        this,
                                        MessageBoxIcon.Exclamation);

                                    return;
                                }

                                // The wait cursor is reset in finally, so a failing copy still
                                // restores the normal cursor before the exception leaves the
                                // method.
                                Cursor = Cursors.WaitCursor;

                                try
                                {
                                    // Only media and text file extensions are passed to the copy,
                                    // so other files in the old folder are filtered by that list.
                                    var supportedFileExtensions = FileManager.GetSupportedFileExtensions(
                                        SupportedFileExtensions.MediaAll | SupportedFileExtensions.Text);

                                    FileManager.CopyDirectory(
                                        currentRootFolder.FolderPath,
                                        newRootFolderPath,
                                        true,
                                        false,
                                        supportedFileExtensions,
                                        true);
                                }
                                finally
                                {
                                    Cursor = Cursors.Default;
                                }
                            }

                            // Runs whether the user answered Yes or No. No only skips the copy,
                            // and the root folder is still switched to the new path.
                            ReplaceRootFolder(currentRootFolder, newRootFolderPath);

                            break;

                        case 0:

                            InformationManager.ShowMessageBox(
                                string.Format(Strings.FolderExists, newRootFolderPath),
                                this,
                                MessageBoxIcon.Exclamation);

                            return;

                        default:

                            throw new Exception(string.Format(
                                "CompareDirectories method cannot return the result with the value {0}.",
                                compareNewRootFolder));

                        // A nested old and new folder goes straight to replacement. The copy
                        // question is asked only in the -1 case above.
                        case 1:
                        case 2:

                            ReplaceRootFolder(currentRootFolder, newRootFolderPath);

                            break;
                    }
                }
                else
                {
                    InformationManager.ShowMessageBox(
                        FileManager.CreateTypeIsNotSupportedMessage(
                            Strings.FolderTypeIsNotSupported,
                            newRootFolderPath),
                        this,
                        MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Keeps the old folder's CustomName, so a user-given name survives a path change. List.Add
        /// appends, so the edited folder moves to the end of _savedRootFolders until the next sort.
        /// </summary>
        private void ReplaceRootFolder(FolderData currentRootFolder, string newRootFolderPath)
        {
            // Create a new saved folder
            var customName = currentRootFolder.CustomName;
            _savedRootFolders.Remove(currentRootFolder);
            _savedRootFolders.Add(new FolderData(
                customName,
                newRootFolderPath,
                ClipFolderType.SavedClipFolder));

            // The list view is rebuilt from _savedRootFolders and the form is flagged as changed.
            // Both happen only after the list itself is updated.
            InitListViewFolders();
            SetFlag(true);
        }

        private void DeleteFolders()
        {
            // Despite its name, this holds the FolderData objects from the selected rows' Tags,
            // not indices. Removal is done by object so it does not depend on list positions.
            var selectedIndices = listViewFolders.SelectedItems.Cast<ListViewItem>().Select(
                item => (FolderData)item.Tag).ToList();

            int initialCount = _savedRootFolders.Count;

            foreach (var folder in selectedIndices)
            {
                _savedRootFolders.Remove(folder);
            }

            // The view is rebuilt and the change flag set only if something was actually removed.
            // Pressing Delete with no selection, or with rows not found in the list, changes
            // nothing.
            if (initialCount > _savedRootFolders.Count)
            {
                InitListViewFolders();
                SetFlag(true);
            }
        }

        #endregion

        #endregion

        #region Text

        /// <summary>
        /// Previews the image-title format typed by the user. It formats a sample 800x600 image
        /// clip whose owner title is Strings.Manager and shows the result in the label.
        /// </summary>
        private void ApplyImageTitleFormatForTest()
        {
            try
            {
                // An empty or whitespace format clears the preview and its tooltip instead of
                // formatting a sample.
                if (string.IsNullOrWhiteSpace(textBoxImageTitleFormat.Text))
                {
                    lblImageTitleFormatTestResult.Text = string.Empty;
                    lblImageTitleFormatTestResult.ForeColor = SystemColors.ControlText;

                    toolTip.SetToolTip(lblImageTitleFormatTestResult, lblImageTitleFormatTestResult.Text);
                }
                else
                {
                    var sampleImageClipboardData = new ClipboardDataModel(
                        Common.Types.EntryType.Image,
                        null,
                        new System.Drawing.Bitmap(800, 600))
                    {
                        ClipboardOwnerTitle = Strings.Manager
                    };

                    var sampleImageTitle = ClipboardManager.GetClipImageTitle(
                        sampleImageClipboardData,
                        textBoxImageTitleFormat.Text,
                        false);

                    // The label shows the sample title in quotes after Strings.Sample, while the
                    // tooltip shows the bare title.
                    var sampleImageTitleDescription = string.Format(
                        "{0}: \"{1}\"",
                        Strings.Sample,
                        sampleImageTitle);

                    lblImageTitleFormatTestResult.Text = sampleImageTitleDescription;
                    lblImageTitleFormatTestResult.ForeColor = Color.SteelBlue;

                    toolTip.SetToolTip(lblImageTitleFormatTestResult, sampleImageTitle);
                }
            }
            catch (Exception)
            {
                lblImageTitleFormatTestResult.Text = Strings.InvalidImageTitleFormat;
                lblImageTitleFormatTestResult.ForeColor = Color.Red;

                toolTip.SetToolTip(lblImageTitleFormatTestResult, lblImageTitleFormatTestResult.Text);
            }
        }

        #endregion

        #region Tabs

        /// <summary>
        /// Maps tab indices 0 to 7 to their tab buttons, in order: General, Content, Hotkeys,
        /// Folders, View, Screenshots, AppList and Actions. Any other index throws
        /// ArgumentException before ForceActivate is reached.
        /// </summary>
        private void OpenTab(int tabIndex)
        {
            switch (tabIndex)
            {
                case 0:

                    InitializeTab(buttonTabGeneral);

                    break;

                case 1:

                    InitializeTab(buttonTabContent);

                    break;

                case 2:

                    InitializeTab(buttonTabHotkeys);

                    break;

                case 3:

                    InitializeTab(buttonTabFolders);

                    break;

                case 4:

                    InitializeTab(buttonTabView);

                    break;

                case 5:

                    InitializeTab(buttonTabScreenshots);

                    break;

                case 6:

                    InitializeTab(buttonTabAppList);

                    break;

                case 7:

                    InitializeTab(buttonTabActions);

                    break;

                default:

                    throw new ArgumentException("The 'tabIndex' has not been processed.");
            }

            this.ForceActivate(false);
        }

        #endregion

        #region Folder selection

        /// <summary>
        /// Lets the user pick a folder and writes it into textBox. The text box changes only if the
        /// dialog is confirmed, the folder exists and IsSupportedFolder accepts it. Otherwise it
        /// keeps its old value.
        /// </summary>
        private void SelectNewFolder(
            string title,
            string currentInitialDirectory,
            bool allFeatures,
            TextBox textBox)
        {
            // The dialog's starting folder is taken from FileManager.GetDirectoryName of the text
            // box's current value, not from the value itself.
            var folderBrowser = new SelectFolderDialog(
                title,
                FileManager.GetDirectoryName(currentInitialDirectory),
                allFeatures);

            if (folderBrowser.ShowDialog(Handle) && FileManager.DirectoryExists(folderBrowser.FileName))
            {
                var selectedFolderPath = folderBrowser.FileName;

                if (FileManager.IsSupportedFolder(selectedFolderPath, out _, true))
                {
                    textBox.Text = selectedFolderPath;
                }
                else
                {
                    InformationManager.ShowMessageBox(
                        FileManager.CreateTypeIsNotSupportedMessage(
                            Strings.FolderTypeIsNotSupported,
                            selectedFolderPath),
                        this,
                        MessageBoxIcon.Exclamation);
                }
            }
        }

        #endregion

        #region Other methods

        #region Private methods

        /// <summary>
        /// Owner-draws each combo box entry with the highlight colours for the selected row and
        /// white for others. The item text comes from its DisplayMember property when one is set,
        /// and from ToString otherwise.
        /// </summary>
        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A direct cast throws for a sender that is not a ComboBox, so this null check only
            // catches a null sender.
            var combo = (ComboBox)sender;

            if (combo == null)
            {
                return;
            }

            e.DrawBackground();

            Brush textBrush;
            Brush fillBrush;

            // Check if the item is selected, but prevent the drawing to occur if the state is
            // DrawItemState.ComboBoxEdit, which is received the first time the method is executed
            if ((e.State & DrawItemState.Selected) > 0 && (e.State & DrawItemState.ComboBoxEdit) == 0)
            {
                fillBrush = SystemBrushes.Highlight;
                textBrush = SystemBrushes.HighlightText;
            }
            else
            {
                fillBrush = System.Drawing.Brushes.White;
                textBrush = SystemBrushes.ControlText;
            }

            e.Graphics.FillRectangle(fillBrush, e.Bounds);

            string text;

            // A negative index is drawn with combo.Text. This happens when the edit area is
            // painted with no item behind it.
            if (e.Index >= 0 && combo.Items != null && combo.Items.Count > 0)
            {
                var item = combo.Items[e.Index];

                if (item != null)
                {
                    if (string.IsNullOrEmpty(combo.DisplayMember))
                    {
                        text = item.ToString();
                    }
                    else
                    {
                        try
                        {
                            // The DisplayMember property is read by reflection. A missing property
                            // or a null value throws here, and the catch then uses the item's
                            // ToString instead.
                            text = item.GetType().GetProperty(combo.DisplayMember).GetValue(item).ToString();
                        }
                        catch
                        {
                            text = item.ToString();
                        }
                    }
                }
                else
                {
                    text = null;
                }
            }
            else
            {
                text = combo.Text;
            }

            // Draw the item as string
            e.Graphics.DrawString(
                text,
                combo.Font,
                textBrush,
                e.Bounds);

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Sets up the primary-folder label only when a non-default primary folder path is set.
        /// Clicking the label opens a colour picker, and the table cell that holds the label is
        /// painted in the label's colour.
        /// </summary>
        private void InitPrimaryFolderOptions()
        {
            if (!Settings.Instance.IsDefaultPrimaryFolderPath)
            {
                lblPrimaryFolder.Font = new System.Drawing.Font(lblPrimaryFolder.Font, System.Drawing.FontStyle.Underline);
                lblPrimaryFolder.ForeColor = Color.Blue;
                lblPrimaryFolder.BackColor = TreeViewEx.PrimaryFolderTreeNodeBackColor;

                // Choosing a colour changes only the label's BackColor. Refreshing the panel makes
                // the CellPaint handler below repaint the label's cell in that colour.
                lblPrimaryFolder.MouseClick += delegate
                {
                    var colorDialog = new ColorDialog();
                    colorDialog.Color = TreeViewEx.PrimaryFolderTreeNodeBackColor;

                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        lblPrimaryFolder.BackColor = colorDialog.Color;
                        tableLayoutPanelTabFolders.Refresh();
                    }
                };

                // The panel's Tag stores the label's cell position, which tells CellPaint which
                // cell to fill with the label colour. Clearing Tag turns this off.
                tableLayoutPanelTabFolders.Tag = tableLayoutPanelTabFolders.GetCellPosition(lblPrimaryFolder);

                tableLayoutPanelTabFolders.CellPaint += delegate(
                    object sender,
                    TableLayoutCellPaintEventArgs e) {
                        // The Tag type check means that once DisplayPrimaryFolderOptions(false)
                        // sets Tag to null, every cell, including the label's, is painted with the
                        // panel's own BackColor.
                        if (tableLayoutPanelTabFolders.Tag is TableLayoutPanelCellPosition)
                        {
                            var cellPosition = (TableLayoutPanelCellPosition)tableLayoutPanelTabFolders.Tag;
                            if (cellPosition.Column == e.Column && e.Row == cellPosition.Row)
                            {
                                e.Graphics.FillRectangle(
                                    new System.Drawing.SolidBrush(lblPrimaryFolder.BackColor),
                                    e.CellBounds);

                                return;
                            }
                        }

                        e.Graphics.FillRectangle(
                            new System.Drawing.SolidBrush(tableLayoutPanelTabFolders.BackColor),
                            e.CellBounds);
                    };
            }

            // This runs whether or not a primary folder is set, so with the default path the
            // controls end up hidden and the panel Tag cleared.
            DisplayPrimaryFolderOptions(!Settings.Instance.IsDefaultPrimaryFolderPath);
        }

        private void DisplayPrimaryFolderOptions(bool displayControls)
        {
            if (displayControls)
            {
                // The bool in lblPrimaryFolder.Tag must be set before
                // InitializePrimaryFolderControls runs, because that method unboxes it directly.
                lblPrimaryFolder.Tag = true;

                pictureBoxRemovePrimaryFolder.Visible = true;

                lblPrimaryFolder.Visible = true;

                InitializePrimaryFolderControls();
            }
            else
            {
                pictureBoxRemovePrimaryFolder.Visible = false;

                lblPrimaryFolder.Visible = false;
                lblPrimaryFolder.Tag = false;
                toolTip.SetToolTip(lblPrimaryFolder, null);

                // Tag is cleared and the panel refreshed so the coloured primary-folder cell is
                // repainted with the normal background.
                tableLayoutPanelTabFolders.Tag = null;
                tableLayoutPanelTabFolders.Refresh();
            }
        }

        private void InitializePrimaryFolderControls()
        {
            // Expects lblPrimaryFolder.Tag to already hold a bool. Unboxing a null Tag would
            // throw, which is why DisplayPrimaryFolderOptions sets it first.
            if ((bool)lblPrimaryFolder.Tag)
            {
                toolTip.SetToolTip(pictureBoxRemovePrimaryFolder, Strings.CancelPrimaryFolder);

                // The label shows only the folder's file name. The full path appears in the
                // tooltip.
                var fileName = FileManager.GetFileName(Settings.Instance.PrimaryFolderPath);
                lblPrimaryFolder.Text = Strings.PrimaryFolder + ": " + fileName;

                toolTip.SetToolTip(lblPrimaryFolder,
                    Strings.ChangeBackgroundColorOfPrimaryFolder + " " +
                    Strings.FolderPath + ": " + Settings.Instance.PrimaryFolderPath);
            }
        }

        /// <summary>
        /// Stores the flag in the form's own Tag. The folder add, edit and delete paths call it
        /// with true after changing _savedRootFolders.
        /// </summary>
        private void SetFlag(bool flag)
        {
            Tag = flag;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="msg">A <see cref="Message"/>, passed by reference, that represents the window message to process.</param>
        /// <param name="keyData">One of the <see cref="Keys"/> values that represents the key to process.</param>
        /// <returns><code>true</code> if the keystroke was processed and consumed by the control; otherwise, <code>false</code> to allow further processing.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = false;

            // F2 and Delete are handled only while the folders list view has focus. Returning true
            // consumes the key. Otherwise base.ProcessCmdKey gets it, as it does for every other
            // key.
            switch (keyData)
            {
                case Keys.F2:

                    if (listViewFolders.Focused)
                    {
                        // Renaming needs exactly one selected row. With zero or several selected,
                        // F2 is passed on to the base handler.
                        if (listViewFolders.SelectedItems.Count == 1)
                        {
                            ChangeSavedClipFolderCustomName(listViewFolders.SelectedItems[0].Index);

                            result = true;
                        }
                    }

                    break;

                case Keys.Delete:

                    if (listViewFolders.Focused)
                    {
                        // Delete is consumed whenever the list has focus, even if nothing is
                        // selected and DeleteFolders removes nothing.
                        DeleteFolders();

                        result = true;
                    }

                    break;
            }

            return result || base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #endregion

        #region Event handling

        #region Folders events

        /// <summary>
        /// Hides the primary-folder controls and clears the coloured cell. This handler does not
        /// change Settings.Instance.PrimaryFolderPath.
        /// </summary>
        private void pictureBoxRemovePrimaryFolder_Click(object sender, EventArgs e)
        {
            DisplayPrimaryFolderOptions(false);
        }

        private void pictureBoxSelectClipsFolder_Click(object sender, EventArgs e)
        {
            // The favourite root folder is added to the comparison list, so a new saved folder may
            // not equal or be nested with it either, even though it is not in _savedRootFolders.
            var savedRootFoldersPaths = _savedRootFolders.Select(
                rootFolder => rootFolder.FolderPath).ToList();

            savedRootFoldersPaths.Add(ClipboardHistoryManager.FavoriteRootFolder.FolderPath);

            string rootFolderPath = null;
            bool? result;

            // The dialog is shown again after each rejection (false). The loop ends on success
            // (true) or on null, which covers cancel, busy and unsupported folder. For example,
            // picking an existing folder, then a new unrelated one, runs the loop twice and ends
            // with true.
            do
            {
                result = AddRootFolder(this, savedRootFoldersPaths, out rootFolderPath);

            } while (result.HasValue && !result.Value);


            if (result.HasValue && result.Value)
            {
                // OK
                var folderName = FileManager.GetFileName(rootFolderPath);
                _savedRootFolders.Add(new FolderData(
                    folderName,
                    rootFolderPath,
                    ClipFolderType.SavedClipFolder));

                InitListViewFolders();
                SetFlag(true);
            }
        }

        #endregion

        #region Screenshots events

        #region GIF

        private void pictureBoxScreenRecordGifOutputFileLocation_Click(object sender, EventArgs e)
        {
            // The current text box value is passed both as the starting location and as the
            // target, so a cancelled or rejected pick leaves the value unchanged.
            SelectNewFolder(Strings.SelectSavedFolder, textBoxScreenRecordGifOutputFileLocation.Text, true, textBoxScreenRecordGifOutputFileLocation);
        }

        #endregion

        #region MP4

        private void pictureBoxScreenRecordMp4OutputFileLocation_Click(object sender, EventArgs e)
        {
            SelectNewFolder(Strings.SelectSavedFolder, textBoxScreenRecordMp4OutputFileLocation.Text, true, textBoxScreenRecordMp4OutputFileLocation);
        }

        #endregion

        #endregion

        #region Interface Language

        private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            // SelectedItem must be a LanguageItem. Its CountryCode is applied right away with
            // false as the second argument.
            InitInterfaceLanguage(((LanguageItem)comboBox.SelectedItem).CountryCode, false);
        }

        #endregion

        #region Form buttons

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hotkeys and ignored apps are restored before resources are released and the form
            // closes. DialogResult is not set here, so a modal caller sees Cancel after Close.
            RestorePreviousGlobalHotKeys();
            RestorePreviousIgnoredApps();
            ReleaseResources();
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The form's SaveSettings runs before the static Settings.SaveSettings.
            // DialogResult.Yes is set before Close so the code that showed the window can tell a
            // save from a cancel.
            SaveSettings();
            Settings.SaveSettings();
            ReleaseResources();

            DialogResult = DialogResult.Yes;
            Close();
        }

        #endregion

        #region Global Keys Textbox Control Events

        private void ReInitializeGlobalKeys(CheckBox checkBox, TextBox textBox)
        {
            RegisterOrUnregisterGlobalHotKeys(
                checkBox, textBox);
        }

        private void RegisterOrUnregisterGlobalHotKeys(
            CheckBox checkBox,
            TextBox textBox)
        {
            // textBox.Tag must hold the GlobalHotKeysModel for this text box. Enabled follows the
            // check box, and Modified is set on every call, whether the hotkey is enabled or
            // disabled.
            var currentGlobalHotKeys = (GlobalHotKeysModel)textBox.Tag;
            currentGlobalHotKeys.Enabled = checkBox.Checked;
            currentGlobalHotKeys.Modified = true;

            if (currentGlobalHotKeys.Enabled)
            {
                // The pinned-clips text box is recognized by its control name. Its display text
                // replaces the Key3 name with NumbersKeysAbbreviation, because that hotkey covers
                // the whole numeric row.
                if (textBox.Name == "textBoxEnablePinnedHotKeys")
                {
                    textBox.Text = currentGlobalHotKeys
                        .GetHotKeysAsString(false, true)
                        .Replace(
                            currentGlobalHotKeys.Key3.ToString(),
                            currentGlobalHotKeys.NumbersKeysAbbreviation);

                    // Key1 and Key2 are combined with bitwise OR as the modifier mask. The same Id
                    // is registered once with each key in KeyboardManager.NumericKeys.
                    for (var i = 0; i < KeyboardManager.NumericKeys.Length; i++)
                    {
                        WinApiManager.RegisterHotKeys(
                            _managerWindowHandle,
                            currentGlobalHotKeys.Id,
                            (uint)(currentGlobalHotKeys.Key1 | currentGlobalHotKeys.Key2),
                            (uint)KeyboardManager.NumericKeys[i]);
                    }
                }
                else
                {
                    textBox.Text = currentGlobalHotKeys.GetHotKeysAsString(true, true);

                    // Register the global hotkeys
                    if (WinApiManager.RegisterHotKeys(
                        _managerWindowHandle,
                        currentGlobalHotKeys.Id,
                        (uint)(currentGlobalHotKeys.Key1 | currentGlobalHotKeys.Key2),
                        (uint)currentGlobalHotKeys.Key3))
                    {
                        currentGlobalHotKeys.RegistrationFailed = false;
                    }
                    else
                    {
                        currentGlobalHotKeys.RegistrationFailed = true;
                    }
                }
            }
            else
            {
                // Disabling the pinned hotkeys unregisters by the Id of
                // Settings.Instance.GlobalPinnedClipsHotKeys rather than by the text box's model.
                if (textBox.Name == "textBoxEnablePinnedHotKeys")
                {
                    for (var i = 0; i < KeyboardManager.NumericKeys.Length; i++)
                    {
                        // Unregister the global hotkeys
                        WinApiManager.UnregisterHotKeys(
                            _managerWindowHandle,
                            Settings.Instance.GlobalPinnedClipsHotKeys.Id);
                    }
                }
                else
                {
                    // Unregister the global hotkeys
                    WinApiManager.UnregisterHotKeys(
                        _managerWindowHandle,
                        currentGlobalHotKeys.Id);
                }

                // A disabled hotkey is never shown as failed, whatever its earlier registration
                // result.
                currentGlobalHotKeys.RegistrationFailed = false;
            }

            // Styling is refreshed last so it reflects the Enabled and RegistrationFailed values
            // set above.
            InitializeTextBoxFont(textBox);
        }

        /// <summary>
        /// Styles a hotkey text box from the GlobalHotKeysModel in its Tag. A failed registration
        /// shows red bold text with a warning tooltip. Otherwise the text is black regular with no
        /// tooltip.
        /// </summary>
        private void InitializeTextBoxFont(TextBox textBox)
        {
            var currentGlobalHotKeys = (GlobalHotKeysModel)textBox.Tag;

            if (currentGlobalHotKeys.RegistrationFailed)
            {
                toolTip.SetToolTip(
                    textBox,
                    Strings.RedHotkeysAreNotRegistered);

                textBox.ForeColor = Color.Red;
                // Both fonts are built from the form's Font, not the text box's, so each call
                // resets the text box to the form font in the chosen style.
                textBox.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                toolTip.SetToolTip(textBox, null);

                textBox.ForeColor = Color.Black;

                textBox.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Regular);
            }

            // The text box is enabled only while its hotkey is enabled, so a disabled hotkey
            // cannot be edited.
            textBox.Enabled = currentGlobalHotKeys.Enabled;
        }

        #endregion

        #endregion
    }
}
