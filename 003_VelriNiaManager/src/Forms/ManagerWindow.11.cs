/*
 * Part of the main window class. The Load handler runs start-up in a fixed order and ends by
 * starting the background load of clips; Shown then hides the window for a hidden start. Clipboard
 * changes arriving on other threads update the history under a lock, then marshal the counter,
 * list and tray icon updates to the UI thread, as the file system, notification and update events
 * do. The other handlers serve the folder tree and the clip list, and they rename, copy or move
 * clip files on disk. Most of them share the history manager's folder models and the folder the
 * list currently shows.
 */
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.Manager.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileManager = VelriNia.Common.Managers.FileManager;
using Strings = VelriNia.Localization.Strings;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// The start-up of the window (Load, Shown, FormClosing), the loading of the clips, the status
    /// bar and the window's show/minimize, and the handlers the Designer and the menus wire.
    /// </summary>
    public partial class ManagerWindow : Form
    {
        /// <summary>
        /// A single shared editor window; a new one is made on demand once the user has closed and
        /// disposed it.
        /// </summary>
        private ClipEditorWindow _clipEditorWindow;

        /// <summary>
        /// Downloads the content of an empty Google Drive document clip. Google Drive cannot be
        /// reached (see GoogleDriveManager), so the request fails and the clip stays empty.
        /// </summary>
        private bool LoadGoogleDriveDocument(ref ClipModel clipModel, bool showError)
        {
            // The warning is only logged when the caller asks for errors. The clip is never
            // changed and the result is always false.
            if (showError)
                Log.Warning("ManagerWindow.LoadGoogleDriveDocument: " + GoogleDriveManager.NotAvailableMessage);
            return false;
        }

        #region Start-up
        /// <summary>
        /// Puts the menus' texts in the current UI language. At start-up the stored language is
        /// made the thread's language first; the settings dialog has set it already.
        /// </summary>
        internal void ApplyCurrentLocalization(bool atStartup)
        {
            if (atStartup)
                ThreadManager.SetCultureInfoForCurrentThread(Settings.Instance.LanguageCode);
            MainMenuWindowItemLocalization();
            MainMenuEditItemLocalization();
            MainMenuViewItemLocalization();
            MainMenuOptionsItemLocalization();
            MainMenuVersionItemLocalization();
            MainMenuContributeItemLocalization();
            MainMenuHelpItemLocalization();
        }

        private void ManagerWindow_Load(object sender, EventArgs e)
        {
            // The members, converters and background worker, clipboard, file system, notification,
            // update and animation managers are set up first, before settings are read or the UI
            // is localized.
            InitializeMembers();
            InitRichTextBoxConverter();
            InitEditTitleTextBox();
            InitializeBackgroundWorkerManager();
            InitClipboardManager();
            InitFileSystemManager();
            InitNotificationManager();
            InitUpdatesManager();
            InitGifAnimatorManager();

            // The stored UI language is applied on every start (the first run sets it in Program).
            ApplyCurrentLocalization(true);

            // Scaling, settings, menus, notice bar, settings panel and state icons are initialized
            // after the menu texts are localized.
            InitScalingManager();
            InitializeSettings();
            InitDelayToolStripMenuItems(null);
            InitializeViewToolStripMenuItem();
            InitializeTextSizeToolStripMenuItem();
            InitializeNoticeBar();
            InitializeSettingsPanel();
            InitializeAlwaysOnTopState();
            InitializeAppStateIcons();

            // A stored window position is optional; without one the size and position from the
            // designer stay. A stored state of 1 means maximized, and any other value means
            // normal.
            WindowLocation windowLocation = Settings.Instance.WindowLocation;
            if (windowLocation != null)
            {
                InitWindowLocation(windowLocation.State == 1 ? FormWindowState.Maximized : FormWindowState.Normal, windowLocation.Area, windowLocation.FoldersTreeWidth);
            }

            // The hooks are set only after the window and its managers exist; FormClosing removes
            // them again.
            SetWindowsHooks();
            InitializeStatusBar(null, null, null);

            // Marks start-up as done just before the clips start loading.
            IsInitialized = true;

            // The load runs asynchronously, so Load returns before any clip is in the list.
            LoadAllClips();
        }

        private void ManagerWindow_Shown(object sender, EventArgs e)
        {
            // The tree of folders is rebuilt once the window is first shown.
            ReloadTreeViewFilter();

            // A hidden start keeps the window in the notification area.
            if (_hiddenStart)
            {
                MinimizeManagerWindow(true);
            }
        }

        private void ManagerWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the close has already been cancelled, nothing is saved and the hooks stay in
            // place, because the window keeps running.
            if (!e.Cancel)
            {
                SaveNodeStates();
                UnhookWindowsHooks();
            }
        }

        /// <summary>
        /// Loads the latest clips (then the saved folders) on the background workers; clipboard
        /// changes are taken again once the latest clips are in place.
        /// </summary>
        private void LoadAllClips()
        {
            // A second call while the worker runs is ignored; RunWorkerAsync on a busy
            // BackgroundWorker would throw InvalidOperationException.
            if (BackgroundWorkerManager.LatestClipsCollector.IsBusy)
            {
                return;
            }

            // Clipboard notifications are switched off, search is disabled and a wait cursor is
            // shown while the history is rebuilt.
            CallClipboardChanged = false;
            TextBoxSearchEnable(false);
            Cursor = Cursors.WaitCursor;

            // The history is reset before the worker starts filling it.
            ClipboardHistoryManager.InitClipboardHistory();
            BackgroundWorkerManager.LatestClipsCollector.RunWorkerAsync();
        }

        private void LoadSavedClips(List<VelriNiaMessage> warningMessages)
        {
            // Skipped while an earlier load is still running. The warnings gathered so far are
            // handed to the worker as its argument.
            if (!BackgroundWorkerManager.SavedClipsCollector.IsBusy)
            {
                BackgroundWorkerManager.SavedClipsCollector.RunWorkerAsync(warningMessages);
            }
        }

        /// <summary>
        /// Reads the latest clips back from their folder (on the latest-clips worker).
        /// </summary>
        private List<VelriNiaMessage> RecoveryLatestClips(BackgroundWorker bw, DoWorkEventArgs e)
        {
            var warningMessages = new List<VelriNiaMessage>();
            FolderClipModel latestRootFolder = ClipboardHistoryManager.LatestRootFolder;

            // bw may be null; the method then runs without progress reports and without
            // cancellation.
            bw?.ReportProgress(0, Strings.PleaseWait);

            // On a first run the folder is created and nothing is read, so the returned list holds
            // no warnings.
            if (!Directory.Exists(latestRootFolder.FolderPath))
            {
                Directory.CreateDirectory(latestRootFolder.FolderPath);
                return warningMessages;
            }

            var folderClip = new FolderClip(latestRootFolder.FolderPath, ClipFolderType.LatestClipFolder);
            try
            {
                // InitClipFolder fills folderClip from disk. On false nothing is added, and only
                // the warnings it wrote into the list are returned.
                if (FileManager.InitClipFolder(folderClip, Strings.MemorySizeOverflowExceptionMessage, Strings.FolderTypeIsNotSupported, warningMessages))
                {
                    foreach (Clip clip in folderClip.Clips)
                    {
                        // A cancel request stops adding clips, but the clips already added are
                        // still sorted and truncated.
                        if (bw != null && bw.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        ClipboardHistoryManager.AddClipModel(latestRootFolder, GetDataFromClip(clip), clip);
                    }

                    // Sorted newest first, so the truncation that follows works on a list ordered
                    // from the newest clip to the oldest.
                    latestRootFolder.SortClips(ClipModel.Field.DateTime, SortOrder.Descending);
                    ClipboardHistoryManager.TruncateLatestClipsCollection(Settings.Instance.MaxNumberLatestClips);
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading is logged and turned into a warning for the folder.
                // Clips added before it stay in the history.
                Log.Error($"{nameof(ManagerWindow)}.{nameof(RecoveryLatestClips)}() ==> Error: {ex.Message}", ex);
                warningMessages.Add(new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Warning, ex.Message, latestRootFolder.FolderPath));
            }

            return warningMessages;
        }

        /// <summary>
        /// Reads one saved root folder and adds it to the clipboard history. False when the folder
        /// could not be read; the reason is added to warningMessages.
        /// </summary>
        private bool CreateSavedRootFolder(FolderData folderData, BackgroundWorker bw, DoWorkEventArgs e, List<VelriNiaMessage> warningMessages)
        {
            // The folder path serves as the progress text.
            bw?.ReportProgress(0, folderData.FolderPath);

            var rootFolder = new FolderClipModel(folderData.FolderType, folderData.FolderPath, null, folderData.CustomName) { SharedFolderType = folderData.SharedFolderType };
            // A missing folder still goes into the history, marked as missing, so it stays in the
            // tree. No file monitor is started for it, and false is returned.
            if (!FileManager.DirectoryExists(folderData.FolderPath))
            {
                rootFolder.MarkAsMissing();
                ClipboardHistoryManager.AddSavedRootFolder(rootFolder);
                warningMessages.Add(new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Warning, Strings.FolderDoesNotExist, folderData.FolderPath));
                return false;
            }

            var folderClip = new FolderClip(folderData.FolderPath, folderData.FolderType);
            try
            {
                // A folder that cannot be read is not added to the history at all, unlike a
                // missing one.
                if (!FileManager.InitClipFolder(folderClip, Strings.MemorySizeOverflowExceptionMessage, Strings.ThisFolderTypeIsNotSupported, warningMessages))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(ManagerWindow)}.{nameof(CreateSavedRootFolder)}() ==> Error: {ex.Message}", ex);
                warningMessages.Add(new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Warning, ex.Message, folderData.FolderPath));
                return false;
            }

            // The whole tree is mapped before the root joins the history, and a file monitor is
            // started only for a folder that was read.
            MapToClipboardHistory(folderClip, rootFolder, warningMessages);
            ClipboardHistoryManager.AddSavedRootFolder(rootFolder);
            FileSystemManager.AddFileSystemMonitor(rootFolder.Id, rootFolder.FolderPath);

            return true;
        }

        /// <summary>
        /// Copies a folder read from disk (its clips and sub-folders) into the model of the history.
        /// </summary>
        private void MapToClipboardHistory(FolderClip folderClip, FolderClipModel folderClipModel, List<VelriNiaMessage> errorMessages)
        {
            foreach (Clip clip in folderClip.Clips)
            {
                // A failing clip is reported with its file path and skipped; the rest of the
                // folder is still mapped.
                try
                {
                    ClipboardHistoryManager.AddClipModel(folderClipModel, GetDataFromClip(clip), clip);
                }
                catch (Exception ex)
                {
                    errorMessages.Add(new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Warning, ex.Message, clip.FilePath));
                }
            }

            foreach (FolderClip subFolderClip in folderClip.Folders)
            {
                // Each sub-folder model keeps the password read from disk and is linked to its
                // parent model.
                var subFolderClipModel = new FolderClipModel(subFolderClip.ClipFolderType, subFolderClip.FolderPath, folderClipModel) { Password = subFolderClip.Password };
                folderClipModel.Folders.Add(subFolderClipModel);

                // The recursion is as deep as the folder nesting on disk.
                MapToClipboardHistory(subFolderClip, subFolderClipModel, errorMessages);
            }
        }

        /// <summary>
        /// Takes what the clipboard holds at start as the newest clip. True when a clip was added.
        /// </summary>
        private bool CheckClipboard()
        {
            // While the program is detached from the clipboard, nothing is taken at start.
            if (!Settings.Instance.AttachToClipboard)
            {
                return false;
            }

            ClipboardDataModel clipboardDataModel = ClipboardManager.CreateClipboardDataModel();
            if (clipboardDataModel == null)
            {
                return false;
            }

            ClipModel clipModel = CreateClipModel(clipboardDataModel);
            // Also false when adding leaves the history unchanged (status Unchanged).
            return clipModel != null && ClipboardHistoryManager.AddOrRewriteClipModel(clipModel) != CollectionsStatus.Unchanged;
        }
        #endregion

        #region Clipboard
        /// <summary>
        /// A new clipboard content (from WndProc's reader thread or the program itself): it becomes
        /// the newest latest clip, and the list and tray icon show it.
        /// </summary>
        private void ClipboardChanged(ClipboardDataModel clipboardDataModel, uint sequenceNumber)
        {
            // The clip is built and added on the calling thread; controls are only touched inside
            // ExecuteOnMainThread below.
            ClipModel clipModel = CreateClipModel(clipboardDataModel, ClipboardManager.IsVelriNiaScreenshot);
            if (clipModel == null)
            {
                return;
            }

            CollectionsStatus collectionsStatus;
            // The lock serializes this history update with any other code that locks _locker.
            lock (_locker)
            {
                collectionsStatus = ClipboardHistoryManager.AddOrRewriteClipModel(clipModel);
            }

            // The sequence number is only used in this trace record.
            Log.Trace($"{nameof(ManagerWindow)}.{nameof(ClipboardChanged)}: sequence number {sequenceNumber}, {collectionsStatus}.");

            // This handler may run off the UI thread, so the counter, list and tray icon are
            // updated through ExecuteOnMainThread.
            FormHelper.ExecuteOnMainThread(this, () =>
            {
                if (collectionsStatus != CollectionsStatus.Unchanged)
                {
                    FolderClipModel latestRootFolder = ClipboardHistoryManager.LatestRootFolder;
                    ChangeClipsCounter(latestRootFolder);
                    // The list is reloaded only when it shows the latest clips or no folder yet.
                    // While the user browses another folder, that view stays and only the counter
                    // changes.
                    if (listViewClipboardDataStore.CurrentFolderClipModel == null || listViewClipboardDataStore.CurrentFolderClipModel.IsLatestClipFolder)
                    {
                        ReloadListViewClipboardData(latestRootFolder);
                    }
                }

                // The tray icon shows the new clip's title even when the history status is
                // Unchanged.
                notifyIcon.SetData(clipModel.GetTitle(true), NotifyIconStatus.Normal);
            });
        }

        private void ClipboardManager_Monitor(object sender, ErrorEventArgs e)
        {
            // GetException may return null, hence the null-conditional access on its message.
            Log.Error($"{nameof(ManagerWindow)}.{nameof(ClipboardManager_Monitor)}: {e.GetException()?.Message}", e.GetException());
        }

        /// <summary>
        /// Every change event reloads all saved root folders, not only the one whose files changed.
        /// </summary>
        private void FileSystemManager_Monitor(object sender, FileSystemEventArgs e)
        {
            // A watched folder changed on disk: its clips are read again.
            FormHelper.ExecuteOnMainThread(this, () => UpdateRootFolders(ClipboardHistoryManager.SavedRootFolders));
        }

        /// <summary>
        /// The balloon uses the notice's own title, text and timeout, always with the information
        /// icon.
        /// </summary>
        private void NotificationManager_Monitor(object sender, NotificationData e)
        {
            // A notice of the program is shown as the tray icon's balloon.
            FormHelper.ExecuteOnMainThread(this, () => ShowBalloon(e.Title, e.Text, ToolTipIcon.Info, e.Timeout));
        }

        /// <summary>
        /// Update messages and screen-recording messages both go to the status bar with its default
        /// information image.
        /// </summary>
        private void UpdatesManager_Monitor(object sender, UpdatesEventArgs e)
        {
            FormHelper.ExecuteOnMainThread(this, () => InitializeStatusBar(e.Message));
        }

        private void ScreenRecordManager_Monitor(object sender, ScreenCapture.Models.ScreenRecordEventArgs e)
        {
            FormHelper.ExecuteOnMainThread(this, () => InitializeStatusBar(e.Message));
        }
        #endregion

        #region Window
        public void ShowManagerWindow()
        {
            // Showing, restoring and activating are separate steps, so the window comes forward
            // whether it was hidden, minimized or behind other windows.
            if (!Visible)
            {
                Show();
            }

            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            // The taskbar button is always turned on again here.
            ShowInTaskbar = true;
            Activate();
        }

        /// <summary>
        /// Minimizes the window: to the notification area (hidden) or to the taskbar.
        /// </summary>
        public void MinimizeManagerWindow(bool toNotificationArea)
        {
            // Hiding removes the window from view without minimizing it; ShowManagerWindow brings
            // it back from either state.
            if (toNotificationArea)
            {
                Hide();
            }
            else
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Shows a text in the status bar and returns the text shown before.
        /// </summary>
        public string InitializeStatusBar(string text)
        {
            return InitializeStatusBar(text, Resources.mainmenu_information, null);
        }

        public string InitializeStatusBar(string text, Image image, string toolTipText)
        {
            // Captured before the change, so a caller can put the previous text back later.
            string previousText = toolStripStatusLabelText.Text;

            // A null text clears both the label and the image, while an empty string clears the
            // text but keeps the image.
            toolStripStatusLabelText.Text = text ?? string.Empty;
            toolStripStatusLabelText.ToolTipText = toolTipText;
            toolStripStatusLabelImage.Image = text == null ? null : image;

            return previousText;
        }

        private void ShowBackgroundWorkerPanel(string text)
        {
            lblBackgroundWorkerMessage.Text = text;
            panelBackgroundWorker.Visible = true;
        }

        private void HideBackgroundWorkerPanel()
        {
            panelBackgroundWorker.Visible = false;
        }

        private void ShowSettingsWindow(int tabIndex)
        {
            // The dialog gets the current screenshot delay and this window's handle; the using
            // block disposes it once it closes.
            using (var configurationWindow = new ConfigurationWindow(tabIndex, GetCurrentScreenshotDelay(), Handle))
            {
                configurationWindow.ShowDialog(this);
            }
        }

        private void ShowWindowAboutApplication()
        {
            // Shows the product name and the version on two lines.
            InformationManager.ShowMessageBox($"{Settings.FullProductName}{Environment.NewLine}{Settings.FullProductVersionName}", this, MessageBoxIcon.Information);
        }

        private void RestartApplication(string message, bool recommended)
        {
            // A recommended restart skips the question; otherwise the user must answer Yes.
            if (recommended || OpenConfirmationWindow(message) == DialogResult.Yes)
            {
                // Application.Restart starts a new instance, then Environment.Exit(0) ends this
                // process with exit code 0.
                Application.Restart();
                Environment.Exit(0);
            }
        }
        #endregion

        #region List of clips
        /// <summary>
        /// Fills the list with the clips of a folder; keepSelection keeps the selected rows.
        /// </summary>
        private void ReloadListViewClipboardData(FolderClipModel folderClipModel, bool keepSelection = false)
        {
            // Selected rows are remembered by index, so after the reload the same positions are
            // selected, whatever clips now sit there.
            int[] selectedIndices = keepSelection ? listViewClipboardDataStore.SelectedIndices.Cast<int>().ToArray() : new int[0];

            listViewClipboardDataStore.BeginUpdate();
            // The columns are created only on the first load of the list.
            if (listViewClipboardDataStore.Columns.Count == 0)
            {
                // The columns in the order the column click sorts by: title, type, date, size.
                listViewClipboardDataStore.Columns.Add(Strings.ColumnNameTitle, 300);
                listViewClipboardDataStore.Columns.Add(Strings.ColumnNameType, 100);
                listViewClipboardDataStore.Columns.Add(Strings.ColumnNameDateTime, 140);
                listViewClipboardDataStore.Columns.Add(Strings.ColumnNameFileSize, 80);
            }

            // The list remembers which folder it shows; ClipboardChanged reads this to decide
            // whether to reload.
            listViewClipboardDataStore.CurrentFolderClipModel = folderClipModel;
            listViewClipboardDataStore.Items.Clear();
            foreach (ClipModel clipModel in folderClipModel.Clips)
            {
                // The Tag links each row to its model, and the selection helpers read the model
                // back from it.
                var item = new ListViewItem(clipModel.GetTitle(Settings.Instance.DisplayFileExtensions)) { Tag = clipModel };
                item.SubItems.Add(clipModel.EntryType.GetLocalizedName());
                // With UseFriendlyTimeInGrid the short "g" date and time pattern is used;
                // otherwise the default DateTime format is used.
                item.SubItems.Add(Settings.Instance.UseFriendlyTimeInGrid ? clipModel.DateTime.ToString("g") : clipModel.DateTime.ToString());
                item.SubItems.Add(FileManager.BytesToString(clipModel.FileSize));
                listViewClipboardDataStore.Items.Add(item);
            }

            // Indices past the new end are dropped. For example, with rows 3 and 7 selected before
            // and 5 clips now, only row 3 is selected again.
            foreach (int index in selectedIndices.Where(i => i < listViewClipboardDataStore.Items.Count))
            {
                listViewClipboardDataStore.Items[index].Selected = true;
            }

            listViewClipboardDataStore.EndUpdate();
            // The first column is sized after EndUpdate, once the items are in.
            SetListViewClipboardDataStoreFirstColumnWidth(listViewClipboardDataStore);
            ChangeClipsCounter(folderClipModel);
        }

        /// <summary>
        /// The folder's node in the tree shows its number of clips.
        /// </summary>
        private void ChangeClipsCounter(FolderClipModel folderClipModel)
        {
            // A folder that has no node in the tree is skipped.
            TreeNode treeNode = treeViewFilter.GetTreeNode(folderClipModel);
            if (treeNode != null)
            {
                treeViewFilter.InitNode(treeNode, Settings.CreateTreeNodeText(folderClipModel.FolderName, folderClipModel.Clips.Count));
            }
        }

        /// <summary>
        /// Selects the latest clips folder and shows its clips (or the given folder's).
        /// </summary>
        private void InitDefaultPositionFolderClipsControls(FolderClipModel folderClipModel = null)
        {
            // Without an argument, the latest clips folder is used.
            folderClipModel ??= ClipboardHistoryManager.LatestRootFolder;

            ReloadTreeViewFilter(folderClipModel);
            ReloadListViewClipboardData(folderClipModel);
        }

        private void SetListViewClipboardDataStoreFirstColumnWidth(ListView listView)
        {
            // Only the details view has columns to size.
            if (listView.View == View.Details && listView.Columns.Count > 0)
            {
                listView.Columns[0].Width = GetFirstColumnWidth(listView);
            }
        }

        /// <summary>
        /// The first column takes what the other columns leave of the list's width.
        /// </summary>
        private int GetFirstColumnWidth(ListView listView)
        {
            int otherColumnsWidth = listView.Columns.Cast<ColumnHeader>().Skip(1).Sum(c => c.Width);
            // For example, a client width of 700 with other columns of 100+140+80=320 gives 380; a
            // width of 300 would give -20, which is raised to 50.
            return Math.Max(50, listView.ClientSize.Width - otherColumnsWidth);
        }

        private string GetClipModelTitle(ClipModel clipModel, bool withFileExtension)
        {
            return clipModel.GetTitle(withFileExtension);
        }
        #endregion

        #region Shell context menu
        /// <summary>
        /// A second copy of the program handed its command on: the command id in wParam and the
        /// number of file paths, which travel through the settings, in lParam.
        /// </summary>
        private void ProcessShellContextMenuCommand(uint commandId, uint numberOfFilePaths)
        {
            // Without file paths nothing happens, and the stored paths are left as they are.
            if (numberOfFilePaths == 0)
            {
                return;
            }

            // The stored paths are read and cleared at once, so the same paths are not handled
            // twice.
            string[] filePaths = Settings.GetReceivedFilePaths();
            Settings.SaveReceivedFilePaths(null);

            ProcessShellContextMenuCommand(new ShellContextMenuCommand(commandId, filePaths));
        }

        private void ProcessShellContextMenuCommand(ShellContextMenuCommand shellContextMenuCommand)
        {
            // A command without paths does nothing, so even command 1 needs at least one path to
            // show the window.
            if (shellContextMenuCommand?.FilePaths == null || shellContextMenuCommand.FilePaths.Length == 0)
            {
                return;
            }

            // The pending command property is cleared before the command runs.
            ShellContextMenuCommand = null;

            switch (shellContextMenuCommand.CommandId)
            {
                // Command 0 opens each readable file in the clip editor; a path that gives no clip
                // is skipped.
                case 0:
                    foreach (string filePath in shellContextMenuCommand.FilePaths)
                    {
                        Clip clip = FileManager.GetClip(filePath, true);
                        if (clip != null)
                        {
                            OpenClipEditorWindow(CreateClipModel(clip, GetDataFromClip(clip), true, null));
                        }
                    }
                    break;

                // Command 1 only brings the window forward.
                case 1:
                    ShowManagerWindow();
                    break;

                // Any other command id is logged as a warning.
                default:
                    Log.Warning($"{nameof(ManagerWindow)}.{nameof(ProcessShellContextMenuCommand)}: command {shellContextMenuCommand.CommandId} is not implemented.");
                    break;
            }
        }
        #endregion

        #region Editor
        private void OpenClipEditorWindow(ClipModel clipModel)
        {
            // A closed editor window has been disposed, so it is replaced by a new one.
            if (_clipEditorWindow == null || _clipEditorWindow.IsDisposed)
            {
                _clipEditorWindow = new ClipEditorWindow(this);
            }

            // An editor already open for the clip is reused; otherwise a new editor is added to
            // the window.
            if (!_clipEditorWindow.FindEditor(clipModel))
            {
                _clipEditorWindow.AddEditor(clipModel);
            }

            _clipEditorWindow.Show();
            _clipEditorWindow.Activate();
        }

        private void EditClipModel(ClipModel clipModel) => OpenClipEditorWindow(clipModel);

        private void EditSelectedClipModel()
        {
            // Only the first selected row is edited.
            if (listViewClipboardDataStore.SelectedItems.Count > 0 && listViewClipboardDataStore.SelectedItems[0].Tag is ClipModel clipModel)
            {
                EditClipModel(clipModel);
            }
        }

        private void OpenRecentClipInEditor()
        {
            // Takes the first clip of the latest clips folder; with an empty folder nothing opens.
            ClipModel clipModel = ClipboardHistoryManager.LatestRootFolder.Clips.FirstOrDefault();
            if (clipModel != null)
            {
                EditClipModel(clipModel);
            }
        }

        private void CreateNewBlankClip()
        {
            CreateNewClip(ClipboardHistoryManager.LatestRootFolder, EntryType.Text, ".txt");
        }
        #endregion

        #region Opening paths
        /// <summary>
        /// Opens a path or web address with the program the system gives it.
        /// </summary>
        public static void PreparingForExecution(string path, bool fileSystem = false, bool runAsAdministrator = false)
        {
            ExecutePath(path, fileSystem, runAsAdministrator);
        }

        public static void ExecutePath(string path, bool fileSystem, bool runAsAdministrator)
        {
            // Null, empty or blank paths are ignored.
            if (string.IsNullOrWhiteSpace(path))
            {
                return;
            }

            try
            {
                // Shell execution lets the system choose the program for a file, folder or web
                // address, and the runas verb asks for elevation.
                var startInfo = new ProcessStartInfo(path) { UseShellExecute = true };
                if (runAsAdministrator)
                {
                    startInfo.Verb = "runas";
                }

                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                // Failures, such as a declined elevation prompt or a path the system cannot open,
                // are only logged.
                Log.Error($"{nameof(ManagerWindow)}.{nameof(ExecutePath)}({path}) ==> Error: {ex.Message}", ex);
            }
        }
        #endregion

        #region Tree of folders
        /// <summary>
        /// Null when no node is selected or the selected node holds no folder model.
        /// </summary>
        private FolderClipModel SelectedFolderClipModel => treeViewFilter.SelectedNode?.Tag as FolderClipModel;

        private void treeViewFilterContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // The context menu is detached from the tree once it closes.
            treeViewFilter.ContextMenuStrip = null;
        }

        private void treeViewFilter_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only saved folders (not the roots the program owns) can be renamed.
            if (!(e.Node.Tag is FolderClipModel folderClipModel) || folderClipModel.IsLatestClipFolder || folderClipModel.IsFavoriteClipFolder || folderClipModel.IsFoundClipFolder)
            {
                e.CancelEdit = true;
            }
        }

        private void treeViewFilter_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A node without a path yet is a folder just created by "Create folder".
            bool newFolder = e.Node.Tag is FolderClipModel folderClipModel && !FileManager.DirectoryExists(folderClipModel.FolderPath);
            if (!ActionSavedFolder(newFolder, e))
            {
                e.CancelEdit = true;
            }
        }

        private void treeViewFilter_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only saved sub-folders can be dragged; root folders and the program's own folders
            // cannot.
            if (e.Item is TreeNode treeNode && treeNode.Tag is FolderClipModel folderClipModel && folderClipModel.IsSavedClipFolder && folderClipModel.ParentFolder != null)
            {
                DoDragDrop(treeNode, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Creates the folder named in the edited label beside the selected folder's clips.
        /// </summary>
        private bool CreateSavedFolder(NodeLabelEditEventArgs e)
        {
            // The label is trimmed, and blank names or names with invalid characters fail without
            // a message.
            if (!(e.Node.Tag is FolderClipModel folderClipModel) || string.IsNullOrWhiteSpace(e.Label) || FileManager.CheckFileNameHasInvalidChars(e.Label.Trim(), out _))
            {
                return false;
            }

            // The new path lies in the parent folder and is built from the trimmed label.
            string folderPath = Path.Combine(folderClipModel.ParentFolder.FolderPath, e.Label.Trim());
            // An existing folder of that name is reported and the label edit fails.
            if (FileManager.DirectoryExists(folderPath))
            {
                InformationManager.ShowMessageBox(string.Format("{0}: {1}", Strings.CreateFolder, folderPath), this, MessageBoxIcon.Warning);
                return false;
            }

            // The directory is created on disk before the model takes the new path.
            Directory.CreateDirectory(folderPath);
            folderClipModel.UpdateFolderPath(folderPath);
            return true;
        }

        private void createFolderItem_Click(object sender, EventArgs e)
        {
            // A selected folder is required; it becomes the parent of the new one.
            FolderClipModel parentFolderClipModel = SelectedFolderClipModel;
            if (parentFolderClipModel == null)
            {
                return;
            }

            // The new folder gets a path once its name is typed (AfterLabelEdit).
            var folderClipModel = new FolderClipModel(ClipFolderType.SavedClipFolder, Path.Combine(parentFolderClipModel.FolderPath, Guid.NewGuid().ToString("N")), parentFolderClipModel);
            // The model joins its parent under a path named by a GUID without hyphens. No such
            // folder exists, so AfterLabelEdit treats the node as a new folder.
            parentFolderClipModel.Folders.Add(folderClipModel);

            TreeViewEx.CreateChildNode(out TreeNode treeNode, folderClipModel);
            treeViewFilter.SelectedNode.Nodes.Add(treeNode);
            treeViewFilter.SelectedNode = treeNode;
            // Label editing starts at once; AfterLabelEdit then either creates the folder or
            // cancels the edit.
            treeNode.BeginEdit();
        }

        private void renameFolderItem_Click(object sender, EventArgs e) => StartRenameFolder(treeViewFilter);

        private void deleteFolderItem_Click(object sender, EventArgs e) => DeleteFolder();

        private void DeleteFolder()
        {
            FolderClipModel folderClipModel = SelectedFolderClipModel;
            // The latest and pinned folders cannot be deleted.
            if (folderClipModel == null || folderClipModel.IsLatestClipFolder || folderClipModel.IsFavoriteClipFolder)
            {
                return;
            }

            // A shared folder is asked about as a disconnect. With delete confirmations turned
            // off, nothing is asked.
            if (Settings.Instance.DisplayDeleteConfirmationDialog && OpenConfirmationWindow(folderClipModel.IsSharedClipFolder ? Strings.DisconnectFolder : Strings.DeleteFolder) != DialogResult.Yes)
            {
                return;
            }

            // The monitor, the history and the stored list of roots are all updated and the
            // settings are saved, so the root does not come back on the next start.
            if (folderClipModel.ParentFolder == null)
            {
                // A root folder is only disconnected: its files stay on disk.
                FileSystemManager.RemoveFileSystemMonitor(folderClipModel.Id);
                ClipboardHistoryManager.RemoveSavedRootFolder(folderClipModel);
                Settings.Instance.SavedRootFolders.RemoveAll(folderData => folderData.FolderPathEquals(folderClipModel.FolderPath));
                Settings.SaveSavedRootFolders();
            }
            else if (FileManager.DirectoryExists(folderClipModel.FolderPath))
            {
                // A sub-folder is deleted from disk with all its contents before its model is
                // removed. A sub-folder already gone from disk stays in the history.
                Directory.Delete(folderClipModel.FolderPath, true);
                ClipboardHistoryManager.DeleteFolderClipModel(folderClipModel);
            }

            // The tree is rebuilt in every case, even when nothing was deleted.
            ReloadTreeViewFilter();
        }

        private void emptyFolderItem_Click(object sender, EventArgs e)
        {
            if (SelectedFolderClipModel != null)
            {
                EmptyFolder(SelectedFolderClipModel);
            }
        }

        /// <summary>
        /// Deletes every clip of a folder (the latest clips, or unpins all pinned clips).
        /// </summary>
        private void EmptyFolder(FolderClipModel folderClipModel)
        {
            // The latest clips are deleted through their own path in the history manager.
            if (folderClipModel.IsLatestClipFolder)
            {
                ClipboardHistoryManager.DeleteLatestClips();
            }
            else
            {
                // The keys are copied to a list first, so the folder's clip collection can change
                // while the clips are deleted; the result is enumerated with ToList and discarded.
                ClipboardHistoryManager.DeleteClipModels(folderClipModel, folderClipModel.Clips.Select(c => c.Key).ToList()).ToList();
            }

            ReloadListViewClipboardData(folderClipModel);
            ChangeClipsCounter(folderClipModel);
        }

        private void openFolderItem_Click(object sender, EventArgs e)
        {
            if (SelectedFolderClipModel != null)
            {
                OpenFolder(SelectedFolderClipModel.FolderPath, true);
            }
        }

        private void refreshFolderItem_Click(object sender, EventArgs e)
        {
            if (SelectedFolderClipModel != null)
            {
                RefreshFolder(SelectedFolderClipModel);
            }
        }

        private void viewFolderOnlineItem_Click(object sender, EventArgs e)
        {
            FolderClipModel folderClipModel = SelectedFolderClipModel;
            if (folderClipModel != null)
            {
                // The online type is taken from the root folder, where it was set when the saved
                // root was read; sub-folder models are created without it.
                OpenFolderOnline(folderClipModel.GetRootFolder().SharedFolderType, folderClipModel.FolderPath);
            }
        }

        private void lockFolderItem_Click(object sender, EventArgs e)
        {
            if (SelectedFolderClipModel != null)
            {
                LockSavedFolder(SelectedFolderClipModel, treeViewFilter.SelectedNode);
            }
        }

        private void unlockFolderItem_Click(object sender, EventArgs e)
        {
            if (SelectedFolderClipModel != null)
            {
                UnlockProtectedFolder(SelectedFolderClipModel, treeViewFilter.SelectedNode);
            }
        }

        private void protectFolderItem_Click(object sender, EventArgs e)
        {
            // A password must be entered first; only then is the folder locked.
            if (SelectedFolderClipModel != null && EnterProtectedFolderPassword(SelectedFolderClipModel))
            {
                LockSavedFolder(SelectedFolderClipModel, treeViewFilter.SelectedNode);
            }
        }

        private void deleteFolderProtectionItem_Click(object sender, EventArgs e)
        {
            if (SelectedFolderClipModel != null)
            {
                DeleteFolderProtection(SelectedFolderClipModel);
            }
        }

        private void primaryFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedFolderClipModel != null)
            {
                // The path is stored in the settings object and through SaveDefaultSavedFolder,
                // and the tree is then rebuilt around this folder.
                Settings.Instance.PrimaryFolderPath = SelectedFolderClipModel.FolderPath;
                Settings.SaveDefaultSavedFolder(SelectedFolderClipModel.FolderPath);
                ReloadTreeViewFilter(SelectedFolderClipModel);
            }
        }

        private void saveLatestClipsItem_Click(object sender, EventArgs e) => ShowSelectSavedFolderWindow(true);

        private void clearLatestClipsItem_Click(object sender, EventArgs e) => EmptyFolder(ClipboardHistoryManager.LatestRootFolder);

        private void CreateCollapseAllNodesItem(ContextMenuStrip contextMenuStrip)
        {
            var collapseAllNodesItem = new ToolStripMenuItem { Name = "CollapseAllNodesItem", Text = Strings.CollapseAllNodes };
            collapseAllNodesItem.Click += (s, e) => treeViewFilter.CollapseAll();
            contextMenuStrip.Items.Add(collapseAllNodesItem);
        }

        /// <summary>
        /// Any shared type other than None counts as online.
        /// </summary>
        private static bool IsOnlineFolder(SharedFolderType sharedFolderType) => sharedFolderType != SharedFolderType.None;

        /// <summary>
        /// A drive arrived or was removed: the saved folders on it are read again.
        /// </summary>
        private void CheckRootFolders(IntPtr lParam, bool arrival = true)
        {
            // All saved roots are read again, whichever drive arrived or was removed.
            UpdateRootFolders(ClipboardHistoryManager.SavedRootFolders);
        }
        #endregion

        #region List of clips: mouse and keys
        /// <summary>
        /// The model of the first selected row, or null.
        /// </summary>
        private ClipModel SelectedClipModel => listViewClipboardDataStore.SelectedItems.Count > 0 ? listViewClipboardDataStore.SelectedItems[0].Tag as ClipModel : null;

        private void listViewClipboardDataStore_DoubleClick(object sender, EventArgs e) => UseSelectedClip(UsageFormat.Default);

        private void listViewClipboardDataStore_MouseClick(object sender, MouseEventArgs e)
        {
            // A second click on the selected row starts renaming its clip (see InitTimerRenameClip).
            if (e.Button == MouseButtons.Left && listViewClipboardDataStore.SelectedItems.Count == 1)
            {
                // The index of the single selected row goes to the timer; MouseDown passes -1
                // instead for other buttons and repeated clicks.
                InitTimerRenameClip(listViewClipboardDataStore.SelectedItems[0].Index);
            }
        }

        private void listViewClipboardDataStore_MouseDown(object sender, MouseEventArgs e)
        {
            // A press of any button but the left one, or a multiple click, passes -1 instead of a
            // row index.
            if (e.Button != MouseButtons.Left || e.Clicks > 1)
            {
                InitTimerRenameClip(-1);
            }
        }

        /// <summary>
        /// Puts the selected clip on the clipboard in the given form and pastes it where the user was.
        /// </summary>
        private bool UseSelectedClip(UsageFormat usageFormat)
        {
            ClipModel clipModel = SelectedClipModel;
            if (clipModel == null)
            {
                return false;
            }

            // The default form, and any clip that is not text, go through
            // PutSelectedClipModelToTop; the other forms of a text clip only set the clipboard
            // text.
            if (usageFormat == UsageFormat.Default || !clipModel.IsText)
            {
                PutSelectedClipModelToTop(clipModel, null, numberOfTemporaryLogRecords, Settings.Instance.HideWindowAfterClipWasSelected);
            }
            else
            {
                // The flag is cleared around the program's own clipboard write and set to true
                // afterward, whatever its value was before.
                CallClipboardChanged = false;
                ClipboardManager.SetText(usageFormat == UsageFormat.TextOnly ? clipModel.Data : clipModel.Data);
                CallClipboardChanged = true;
            }

            return true;
        }

        private bool CopySelectedClipData()
        {
            ClipModel clipModel = SelectedClipModel;
            // Copies only while the list has the focus; otherwise it returns false.
            if (clipModel == null || !listViewClipboardDataStore.Focused)
            {
                return false;
            }

            CallClipboardChanged = false;
            ClipboardManager.SetClipboard(clipModel);
            CallClipboardChanged = true;
            return true;
        }

        /// <summary>
        /// Joins the selected clips into one new latest clip.
        /// </summary>
        private bool CreateMergedClip(bool allClips)
        {
            // With allClips every row of the list is taken, otherwise only the selection; rows
            // without a model are dropped.
            List<ClipModel> clipModels = (allClips ? listViewClipboardDataStore.Items.Cast<ListViewItem>() : listViewClipboardDataStore.SelectedItems.Cast<ListViewItem>())
                .Select(i => i.Tag as ClipModel).Where(c => c != null).ToList();
            // At least two clips are needed to merge. True is returned even when the merge gives
            // no clip.
            if (clipModels.Count < 2)
            {
                return false;
            }

            ClipModel mergedClipModel = ClipboardHistoryManager.CreateMergedClipModel(clipModels);
            if (mergedClipModel != null)
            {
                ClipboardManager.SetClipboard(mergedClipModel, true);
            }

            return true;
        }

        private void DeleteSelectedClips()
        {
            FolderClipModel folderClipModel = SelectedFolderClipModel;
            // Rows without a model map to -1 and are filtered out.
            List<int> keys = listViewClipboardDataStore.SelectedItems.Cast<ListViewItem>().Select(i => (i.Tag as ClipModel)?.Key ?? -1).Where(k => k >= 0).ToList();
            // Both a folder selected in the tree and selected rows are required.
            if (folderClipModel == null || keys.Count == 0)
            {
                return;
            }

            // With delete confirmations on, any answer but Yes cancels the deletion.
            if (Settings.Instance.DisplayDeleteConfirmationDialog && ShowDeleteConfirmationDialog(Strings.DeleteClipsConfirmation, Strings.RememberAction) != DialogResult.Yes)
            {
                return;
            }

            ClipboardHistoryManager.DeleteClipModels(folderClipModel, keys).ToList();
            ReloadListViewClipboardData(folderClipModel);
        }

        private void SearchClips()
        {
            string keyword = textBoxSearch.Text;
            // On each search the FoudClipsFolder is refilled from the latest clips and from every
            // clip of every saved root and its sub-folders that matches the keyword.
            FolderClipModel foundClipsFolder = ClipboardHistoryManager.FoudClipsFolder;
            foundClipsFolder.Clips = ClipboardHistoryManager.LatestRootFolder.Clips
                .Concat(ClipboardHistoryManager.SavedRootFolders.SelectMany(f => FileManager.SelectAll(new[] { f }, x => x.Folders)).SelectMany(f => f.Clips))
                .GetFoundClipModels(keyword).ToList();

            ReloadListViewClipboardData(foundClipsFolder);
            // The status bar tells whether anything was found.
            InitializeStatusBar(foundClipsFolder.Clips.Count > 0 ? Strings.TextWasFound : Strings.TextWasNotFound);
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            // Clearing the search box returns to the latest clips folder.
            if (string.IsNullOrEmpty(textBoxSearch.Text))
            {
                InitDefaultPositionFolderClipsControls();
            }
            else
            {
                StartSearchClips();
            }
        }

        private void pictureBoxSearchIcon_Click(object sender, EventArgs e) => textBoxSearch.Focus();

        private void splitContainerMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            SetListViewClipboardDataStoreFirstColumnWidth(listViewClipboardDataStore);
        }

        private void splitContainerMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click on the splitter puts it back where it was at start.
            splitContainerMain.SplitterDistance = _defaultSplitterDistance;
        }

        private void editBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ends the edit by moving the focus to the list, which lets the LostFocus
            // handler save the title. Escape clears the Tag first, so LostFocus then saves
            // nothing.
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                listViewClipboardDataStore.Focus();
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                e.Handled = true;
                _editBox.Tag = null;
                _editBox.Visible = false;
            }
        }

        private void editBox_LostFocus(object sender, EventArgs e)
        {
            // The title is saved only while the box is visible, holds a clip in its Tag and has
            // non-blank text; the box is hidden in every case.
            if (_editBox.Visible && _editBox.Tag is ClipModel clipModel && !string.IsNullOrWhiteSpace(_editBox.Text))
            {
                SaveNewClipTitle(_editBox.Text.Trim(), clipModel, this);
            }

            _editBox.Visible = false;
        }
        #endregion

        #region New clips
        /// <summary>
        /// New clips go to the selected folder, or to the latest clips folder when no folder is
        /// selected.
        /// </summary>
        private void plainTextDocumentMenuItem_Click(object sender, EventArgs e) => CreateNewClip(SelectedFolderClipModel ?? ClipboardHistoryManager.LatestRootFolder, EntryType.Text, ".txt");

        private void additionalPlainTextDocumentMenuItem_Click(object sender, EventArgs e)
        {
            // The file extension comes from the menu item's Tag, or .txt when it has none.
            string fileExtension = (sender as ToolStripItem)?.Tag as string ?? ".txt";
            CreateNewClip(SelectedFolderClipModel ?? ClipboardHistoryManager.LatestRootFolder, EntryType.Text, fileExtension);
        }

        private void richTextDocumentMenuItem_Click(object sender, EventArgs e) => CreateNewClip(SelectedFolderClipModel ?? ClipboardHistoryManager.LatestRootFolder, EntryType.Rtf, ".rtf");

        private void htmlDocumentMenuItem_Click(object sender, EventArgs e) => CreateNewClip(SelectedFolderClipModel ?? ClipboardHistoryManager.LatestRootFolder, EntryType.Html, ".html");

        private void imageMenuItem_Click(object sender, EventArgs e) => CreateNewClip(SelectedFolderClipModel ?? ClipboardHistoryManager.LatestRootFolder, EntryType.Image, ".png");

        private void googleDocumentMenuItem_Click(object sender, EventArgs e) => PreparingForExecution("https://docs.google.com/document/create");

        private void clipModelMenuItem_Click(object sender, EventArgs e)
        {
            if ((sender as ToolStripItem)?.Tag is ClipModel clipModel)
            {
                EditClipModel(clipModel);
            }
        }

        private void ContextMenuItemClipModel_MouseEnter(object sender, EventArgs e) { }

        private void ContextMenuItemClipModel_MouseMove(object sender, MouseEventArgs e) { }

        /// <summary>
        /// Hides the tool tip only if one has been created.
        /// </summary>
        private void ContextMenuItemClipModel_MouseLeave(object sender, EventArgs e) => _clipToolTipPopup?.Hide();
        #endregion

        #region Menu states
        /// <summary>
        /// Checked only when a stored window position exists and the window is on top.
        /// </summary>
        private CheckState GetAlwaysOnTopState() => Settings.Instance.WindowLocation != null && TopMost ? CheckState.Checked : CheckState.Unchecked;

        private CheckState GetEnableScreenshotsState() => Settings.Instance.EnableScreenshots ? CheckState.Checked : CheckState.Unchecked;

        /// <summary>
        /// Stores the value in the settings, then updates the menu check and the state icons.
        /// </summary>
        public void InitAttachToClipboardState(bool attachToClipboard)
        {
            Settings.Instance.AttachToClipboard = attachToClipboard;
            enabledToolStripMenuItem.Checked = attachToClipboard;
            InitializeAppStateIcons();
        }

        private void InitHideWindowAfterClipWasSelectedState(bool hideWindowAfterClipWasSelected)
        {
            Settings.Instance.HideWindowAfterClipWasSelected = hideWindowAfterClipWasSelected;
            enableInstantPasteToolStripMenuItem.Checked = hideWindowAfterClipWasSelected;
        }

        public void InitSimplifyFormattingState(bool simplifyFormatting)
        {
            Settings.Instance.SimplifyFormatting = simplifyFormatting;
            simplifyFormattingToolStripMenuItem.Checked = simplifyFormatting;
            InitializeAppStateIcons();
        }

        private void SimplifyFormattingState(bool simplifyFormatting) => InitSimplifyFormattingState(simplifyFormatting);
        #endregion

        #region Help and contribute menus
        private void openLogFileLocationToolStripMenuItem_Click(object sender, EventArgs e) => OpenFolder(Path.GetDirectoryName(Settings.Instance.LogFileFullName), true);

        private void reportAProblemToolStripMenuItem_Click(object sender, EventArgs e) => new ExceptionReporterWindow().ShowDialog(this);

        /// <summary>
        /// Shows the current Windows user name and whether that user is in the built-in
        /// Administrators role.
        /// </summary>
        private void showPrincipalRolesInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
            InformationManager.ShowMessageBox($"{principal.Identity.Name}: {principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator)}", this, MessageBoxIcon.Information);
        }

        private void runFirstWindowNextTime_Click(object sender, EventArgs e) => Settings.FirstAppRun = true;

        /// <summary>
        /// Settings adjusts the web address to the UI language before it is opened.
        /// </summary>
        private void donateToVelriNiaToolStripMenuItem_Click(object sender, EventArgs e) => PreparingForExecution(Settings.PreparedUrlAccordingToAppUILanguage("https://www.product.example/donate"));

        private void makeADonationToolStripMenuItem_Click(object sender, EventArgs e) => PreparingForExecution(Settings.PreparedUrlAccordingToAppUILanguage("https://www.product.example/donate"));

        private void shareUsOnFacebookToolStripMenuItem_Click(object sender, EventArgs e) => PreparingForExecution("https://www.facebook.com/sharer/sharer.php?u=https://www.product.example");

        private void followUsOnFacebookToolStripMenuItem_Click(object sender, EventArgs e) => PreparingForExecution("https://www.facebook.com/");

        private void googleDriveInformation_Click(object sender, EventArgs e) => PreparingForExecution(Settings.PreparedUrlAccordingToAppUILanguage("https://www.product.example/documentation"));

        private void OpenJoinOurBetaTestOfferUrl() => PreparingForExecution(Settings.PreparedUrlAccordingToAppUILanguage("https://www.product.example/beta"));

        private void DisableJoinOurBetaTestOfferNotfications() => HideNoticeBar();

        /// <summary>
        /// Only writes a debug log record with the number of saved roots and the count of used
        /// clips per type.
        /// </summary>
        private void SendGoogleAnalyticsCloudFoldersDataAndUsedClipsByTypes()
        {
            Log.Debug($"{nameof(ManagerWindow)}: saved folders {ClipboardHistoryManager.SavedRootFolders.Count}, clips by types {string.Join(", ", ClipboardHistoryManager.UsedClipsByTypes.Select(p => p.Key + "=" + p.Value))}.");
        }
        #endregion

        #region Clip titles
        /// <summary>
        /// Renames the clip's file after a new title: a saved clip's file takes the title as its
        /// name, a latest clip keeps the title inside its encrypted file name.
        /// </summary>
        public bool SaveNewClipTitle(string title, ClipModel clipModel, IWin32Window owner)
        {
            // Blank titles, clips without a path and files missing on disk are refused.
            if (string.IsNullOrWhiteSpace(title) || clipModel?.FilePath == null || !FileManager.FileExists(clipModel.FilePath))
            {
                return false;
            }

            // A saved clip gets the title prepared with a limit of 50 plus its old extension, so a
            // title on a .txt file still ends in .txt. A latest clip gets an encrypted name built
            // from its entry type and the title.
            string fileName = clipModel.Saved
                ? FileManager.PrepareFileName(title.Trim(), 50) + FileManager.GetExtension(clipModel.FilePath)
                : FileManager.CreateEncryptedFileName(clipModel.EntryType, title.Trim());
            // The file stays in its folder; only its name changes.
            string newFilePath = Path.Combine(Path.GetDirectoryName(clipModel.FilePath), fileName);

            // An existing file of the target name is reported and never overwritten.
            if (FileManager.FileExists(newFilePath))
            {
                InformationManager.ShowMessageBox(string.Format("{0}: {1}", Strings.RenameFolder, newFilePath), owner, MessageBoxIcon.Warning);
                return false;
            }

            try
            {
                File.Move(clipModel.FilePath, newFilePath);
                // The model takes the new path only after the move has succeeded.
                clipModel.UpdateFilePath(newFilePath);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(ManagerWindow)}.{nameof(SaveNewClipTitle)}() ==> Error: {ex.Message}", ex);
                InformationManager.ShowMessageBox(ex.Message, owner, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// A clip opened from outside the history (a file given to the program) is renamed in place.
        /// </summary>
        public bool SaveNewAlienClipTitle(string title, ClipModel clipModel, IWin32Window owner)
        {
            // Saved is forced to true for the call so the file takes the title as its name, and
            // the finally block restores it even if renaming throws.
            bool saved = clipModel.Saved;
            clipModel.Saved = true;
            try
            {
                return SaveNewClipTitle(title, clipModel, owner);
            }
            finally
            {
                clipModel.Saved = saved;
            }
        }

        /// <summary>
        /// An editor tab dragged out of the clip editor gets a clip editor window of its own.
        /// </summary>
        public void CreateClipEditorWindow(TabPageEx editor)
        {
            // Each dragged-out tab gets a new window, separate from the shared one in
            // _clipEditorWindow.
            var clipEditorWindow = new ClipEditorWindow(this);
            clipEditorWindow.AddEditor(editor);
            clipEditorWindow.Show();
        }
        #endregion

        #region Pinned clips and moving clips
        /// <summary>
        /// Reads the pinned (favorite) clips back from their folder.
        /// </summary>
        private void InitFavoriteClipModels(BackgroundWorker worker)
        {
            FolderClipModel favoriteRootFolder = ClipboardHistoryManager.FavoriteRootFolder;
            // On a first run the folder is created and nothing is read.
            if (!Directory.Exists(favoriteRootFolder.FolderPath))
            {
                Directory.CreateDirectory(favoriteRootFolder.FolderPath);
                return;
            }

            worker?.ReportProgress(0, favoriteRootFolder.FolderName);

            var errorMessages = new List<VelriNiaMessage>();
            var folderClip = new FolderClip(favoriteRootFolder.FolderPath, ClipFolderType.FavoriteClipFolder);
            if (FileManager.InitClipFolder(folderClip, Strings.MemorySizeOverflowExceptionMessage, Strings.FolderTypeIsNotSupported, errorMessages))
            {
                // The pinned clips are cleared only once the folder has been read, so a failed
                // read keeps the clips already in the model.
                favoriteRootFolder.Clips.Clear();
                MapToClipboardHistory(folderClip, favoriteRootFolder, errorMessages);
            }

            // These warnings are only logged, never shown to the user.
            foreach (VelriNiaMessage message in errorMessages)
            {
                Log.Warning($"{nameof(ManagerWindow)}.{nameof(InitFavoriteClipModels)}: {message.FullMessage}");
            }
        }

        /// <summary>
        /// Copies (or moves) the clips' files into the receiving folder and its model. Returns the
        /// folders whose counters must be refreshed; folders that no longer exist go to missingFolders.
        /// </summary>
        private List<FolderClipModel> MovingClipModels(FolderClipModel folderClipModelSender, FolderClipModel folderClipModelReceiver, List<ClipModel> clipModels, bool deleteOriginalClips, ref List<string> missingFolders)
        {
            // The receiver is always in the result, even when nothing was copied.
            var changedFolders = new List<FolderClipModel> { folderClipModelReceiver };
            // A missing receiver is recorded, with the list created on first use, and nothing is
            // copied.
            if (!FileManager.DirectoryExists(folderClipModelReceiver.FolderPath))
            {
                (missingFolders ??= new List<string>()).Add(folderClipModelReceiver.FolderPath);
                return changedFolders;
            }

            foreach (ClipModel clipModel in clipModels)
            {
                // Clips without a file on disk are skipped.
                if (clipModel.FilePath == null || !FileManager.FileExists(clipModel.FilePath))
                {
                    continue;
                }

                // Saved clips keep their file name. Latest clips get a name prepared from their
                // title without extension, limited to 50, with their own extension added.
                string fileName = clipModel.Saved
                    ? Path.GetFileName(clipModel.FilePath)
                    : FileManager.PrepareFileName(clipModel.GetTitle(false), 50) + FileManager.GetExtension(clipModel.FilePath);
                string targetFilePath = Path.Combine(folderClipModelReceiver.FolderPath, fileName);
                // An existing file of that name is never overwritten; the clip is skipped, and it
                // is not deleted even when moving.
                if (FileManager.FileExists(targetFilePath))
                {
                    continue;
                }

                // The new model is built from the copied file but takes the data of the old model.
                File.Copy(clipModel.FilePath, targetFilePath);
                Clip clip = FileManager.GetClip(targetFilePath, true);
                if (clip != null)
                {
                    ClipboardHistoryManager.AddClipModel(folderClipModelReceiver, clipModel.Data, clip);
                }

                // When moving, the original model is deleted through the history manager after its
                // file has been copied.
                if (deleteOriginalClips)
                {
                    ClipboardHistoryManager.DeleteClipModel(clipModel);
                }
            }

            // The sender joins the result only when moving, because copying leaves its clips
            // unchanged.
            if (deleteOriginalClips)
            {
                changedFolders.Add(folderClipModelSender);
            }

            return changedFolders;
        }
        #endregion
    }
}
