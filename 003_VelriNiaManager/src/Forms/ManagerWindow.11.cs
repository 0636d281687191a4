using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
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
        private ClipEditorWindow _clipEditorWindow;

        #region Start-up
        private void ManagerWindow_Load(object sender, EventArgs e)
        {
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
            ThreadManager.SetCultureInfoForCurrentThread(Settings.Instance.LanguageCode);
            MainMenuWindowItemLocalization();
            MainMenuEditItemLocalization();
            MainMenuViewItemLocalization();
            MainMenuOptionsItemLocalization();
            MainMenuVersionItemLocalization();
            MainMenuContributeItemLocalization();
            MainMenuHelpItemLocalization();

            InitScalingManager();
            InitializeSettings();
            InitDelayToolStripMenuItems(null);
            InitializeViewToolStripMenuItem();
            InitializeTextSizeToolStripMenuItem();
            InitializeNoticeBar();
            InitializeSettingsPanel();
            InitializeAlwaysOnTopState();
            InitializeAppStateIcons();

            WindowLocation windowLocation = Settings.Instance.WindowLocation;
            if (windowLocation != null)
            {
                InitWindowLocation(windowLocation.State == 1 ? FormWindowState.Maximized : FormWindowState.Normal, windowLocation.Area, windowLocation.FoldersTreeWidth);
            }

            SetWindowsHooks();
            InitializeStatusBar(null, null, null);

            IsInitialized = true;

            LoadAllClips();
        }

        private void ManagerWindow_Shown(object sender, EventArgs e)
        {
            ReloadTreeViewFilter();

            // A hidden start keeps the window in the notification area.
            if (_hiddenStart)
            {
                MinimizeManagerWindow(true);
            }
        }

        private void ManagerWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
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
            if (BackgroundWorkerManager.LatestClipsCollector.IsBusy)
            {
                return;
            }

            CallClipboardChanged = false;
            TextBoxSearchEnable(false);
            Cursor = Cursors.WaitCursor;

            ClipboardHistoryManager.InitClipboardHistory();
            BackgroundWorkerManager.LatestClipsCollector.RunWorkerAsync();
        }

        private void LoadSavedClips(List<VelriNiaMessage> warningMessages)
        {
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

            bw?.ReportProgress(0, Strings.PleaseWait);

            if (!Directory.Exists(latestRootFolder.FolderPath))
            {
                Directory.CreateDirectory(latestRootFolder.FolderPath);
                return warningMessages;
            }

            var folderClip = new FolderClip(latestRootFolder.FolderPath, ClipFolderType.LatestClipFolder);
            try
            {
                if (FileManager.InitClipFolder(folderClip, Strings.MemorySizeOverflowExceptionMessage, Strings.FolderTypeIsNotSupported, warningMessages))
                {
                    foreach (Clip clip in folderClip.Clips)
                    {
                        if (bw != null && bw.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        ClipboardHistoryManager.AddClipModel(latestRootFolder, GetDataFromClip(clip), clip);
                    }

                    latestRootFolder.SortClips(ClipModel.Field.DateTime, SortOrder.Descending);
                    ClipboardHistoryManager.TruncateLatestClipsCollection(Settings.Instance.MaxNumberLatestClips);
                }
            }
            catch (Exception ex)
            {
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
            bw?.ReportProgress(0, folderData.FolderPath);

            var rootFolder = new FolderClipModel(folderData.ClipFolderType, folderData.FolderPath, null, folderData.Name);
            if (!FileManager.DirectoryExists(folderData.FolderPath))
            {
                rootFolder.MarkAsMissing();
                ClipboardHistoryManager.AddSavedRootFolder(rootFolder);
                warningMessages.Add(new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Warning, Strings.FolderDoesNotExist, folderData.FolderPath));
                return false;
            }

            var folderClip = new FolderClip(folderData.FolderPath, folderData.ClipFolderType);
            try
            {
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
                var subFolderClipModel = new FolderClipModel(subFolderClip.ClipFolderType, subFolderClip.FolderPath, folderClipModel) { Password = subFolderClip.Password };
                folderClipModel.Folders.Add(subFolderClipModel);

                MapToClipboardHistory(subFolderClip, subFolderClipModel, errorMessages);
            }
        }

        /// <summary>
        /// Takes what the clipboard holds at start as the newest clip. True when a clip was added.
        /// </summary>
        private bool CheckClipboard()
        {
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
            ClipModel clipModel = CreateClipModel(clipboardDataModel, ClipboardManager.IsVelriNiaScreenshot);
            if (clipModel == null)
            {
                return;
            }

            CollectionsStatus collectionsStatus;
            lock (_locker)
            {
                collectionsStatus = ClipboardHistoryManager.AddOrRewriteClipModel(clipModel);
            }

            Log.Trace($"{nameof(ManagerWindow)}.{nameof(ClipboardChanged)}: sequence number {sequenceNumber}, {collectionsStatus}.");

            FormHelper.ExecuteOnMainThread(this, () =>
            {
                if (collectionsStatus != CollectionsStatus.Unchanged && treeViewFilter.SelectedNode?.Tag is FolderClipModel folderClipModel && folderClipModel.IsLatestClipFolder)
                {
                    ReloadListViewClipboardData(folderClipModel);
                }

                notifyIcon.SetData(clipModel.GetTitle(true), NotifyIconStatus.Normal);
            });
        }

        private void ClipboardManager_Monitor(object sender, ActionCommandEventArgs e)
        {
            Log.Trace($"{nameof(ManagerWindow)}.{nameof(ClipboardManager_Monitor)}: {e.ActionCommand}");
        }

        private void FileSystemManager_Monitor(object sender, ActionCommandEventArgs e)
        {
            // A watched folder changed on disk: its clips are read again.
            FormHelper.ExecuteOnMainThread(this, () => UpdateRootFolders());
        }

        private void NotificationManager_Monitor(object sender, ActionCommandEventArgs e)
        {
            FormHelper.ExecuteOnMainThread(this, ShowManagerWindow);
        }

        private void UpdatesManager_Monitor(object sender, ActionCommandEventArgs e)
        {
            FormHelper.ExecuteOnMainThread(this, () => InitializeStatusBar(e.Message));
        }

        private void ScreenRecordManager_Monitor(object sender, ActionCommandEventArgs e)
        {
            FormHelper.ExecuteOnMainThread(this, () => InitializeStatusBar(e.Message));
        }
        #endregion

        #region Window
        public void ShowManagerWindow()
        {
            if (!Visible)
            {
                Show();
            }

            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            ShowInTaskbar = true;
            Activate();
        }

        /// <summary>
        /// Minimizes the window: to the notification area (hidden) or to the taskbar.
        /// </summary>
        public void MinimizeManagerWindow(bool toNotificationArea)
        {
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
            string previousText = toolStripStatusLabelText.Text;

            toolStripStatusLabelText.Text = text ?? string.Empty;
            toolStripStatusLabelText.ToolTipText = toolTipText;
            toolStripStatusLabelImage.Image = text == null ? null : image;

            return previousText;
        }

        private void ShowBackgroundWorkerPanel(string text)
        {
            labelBackgroundWorker.Text = text;
            panelBackgroundWorker.Visible = true;
        }

        private void HideBackgroundWorkerPanel()
        {
            panelBackgroundWorker.Visible = false;
        }

        private void ShowSettingsWindow(int tabIndex)
        {
            using (var configurationWindow = new ConfigurationWindow(tabIndex, GetCurrentScreenshotDelay(), Handle))
            {
                configurationWindow.ShowDialog(this);
            }
        }

        private void ShowWindowAboutApplication()
        {
            InformationManager.ShowMessageBox($"{Settings.FullProductName}{Environment.NewLine}{Settings.FullProductVersionName}", this, MessageBoxIcon.Information);
        }

        private void RestartApplication(string message, bool recommended)
        {
            if (recommended || OpenConfirmationWindow(message) == DialogResult.Yes)
            {
                Program.Restart();
            }
        }
        #endregion

        #region List of clips
        /// <summary>
        /// Fills the list with the clips of a folder; keepSelection keeps the selected rows.
        /// </summary>
        private void ReloadListViewClipboardData(FolderClipModel folderClipModel, bool keepSelection = false)
        {
            int[] selectedIndices = keepSelection ? listViewClipboardDataStore.SelectedIndices.Cast<int>().ToArray() : new int[0];

            listViewClipboardDataStore.BeginUpdate();
            listViewClipboardDataStore.Items.Clear();
            foreach (ClipModel clipModel in folderClipModel.Clips)
            {
                var item = new ListViewItem(clipModel.GetTitle(Settings.Instance.DisplayFileExtensions)) { Tag = clipModel };
                item.SubItems.Add(Settings.Instance.UseFriendlyTimeInGrid ? clipModel.DateTime.ToString("g") : clipModel.DateTime.ToString());
                item.SubItems.Add(FileManager.BytesToString(clipModel.FileSize));
                listViewClipboardDataStore.Items.Add(item);
            }

            foreach (int index in selectedIndices.Where(i => i < listViewClipboardDataStore.Items.Count))
            {
                listViewClipboardDataStore.Items[index].Selected = true;
            }

            listViewClipboardDataStore.EndUpdate();
            SetListViewClipboardDataStoreFirstColumnWidth(listViewClipboardDataStore);
            ChangeClipsCounter(folderClipModel);
        }

        private void ChangeClipsCounter(FolderClipModel folderClipModel)
        {
            InitializeStatusBar(string.Format("{0}: {1}", folderClipModel.FolderName, folderClipModel.Clips.Count));
        }

        /// <summary>
        /// Selects the latest clips folder and shows its clips (or the given folder's).
        /// </summary>
        private void InitDefaultPositionFolderClipsControls(FolderClipModel folderClipModel = null)
        {
            folderClipModel ??= ClipboardHistoryManager.LatestRootFolder;

            ReloadTreeViewFilter(folderClipModel);
            ReloadListViewClipboardData(folderClipModel);
        }

        private void SetListViewClipboardDataStoreFirstColumnWidth(ListView listView)
        {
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
            if (numberOfFilePaths == 0)
            {
                return;
            }

            string[] filePaths = Settings.GetReceivedFilePaths();
            Settings.SaveReceivedFilePaths(null);

            ProcessShellContextMenuCommand(new ShellContextMenuCommand(commandId, filePaths));
        }

        private void ProcessShellContextMenuCommand(ShellContextMenuCommand shellContextMenuCommand)
        {
            if (shellContextMenuCommand?.FilePaths == null || shellContextMenuCommand.FilePaths.Length == 0)
            {
                return;
            }

            ShellContextMenuCommand = null;

            switch (shellContextMenuCommand.CommandId)
            {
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

                case 1:
                    ShowManagerWindow();
                    break;

                default:
                    InformationManager.ShowMessageBox(Strings.NotImplementedYet, this, MessageBoxIcon.Information);
                    break;
            }
        }
        #endregion

        #region Editor
        private void OpenClipEditorWindow(ClipModel clipModel)
        {
            if (_clipEditorWindow == null || _clipEditorWindow.IsDisposed)
            {
                _clipEditorWindow = new ClipEditorWindow(this);
            }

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
            if (listViewClipboardDataStore.SelectedItems.Count > 0 && listViewClipboardDataStore.SelectedItems[0].Tag is ClipModel clipModel)
            {
                EditClipModel(clipModel);
            }
        }

        private void OpenRecentClipInEditor()
        {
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
            if (string.IsNullOrWhiteSpace(path))
            {
                return;
            }

            try
            {
                var startInfo = new ProcessStartInfo(path) { UseShellExecute = true };
                if (runAsAdministrator)
                {
                    startInfo.Verb = "runas";
                }

                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(ManagerWindow)}.{nameof(ExecutePath)}({path}) ==> Error: {ex.Message}", ex);
            }
        }
        #endregion
    }
}
