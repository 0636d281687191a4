/*
 * Handles what happens when clips or folders are dropped onto a folder in the manager window.
 * Dropped clips are moved, copied, or pinned to the favorites folder as shortcuts, and any
 * problems are reported afterwards in one combined message. The file also covers balloon tips, the
 * notice bar, the settings overlay panel, screen-record setup, the always-on-top menu state,
 * opening shared folders online, number-to-words conversion, and placing a chosen clip on the
 * clipboard with optional Google document loading or translation. Clip moves and clipboard
 * placement both run under _locker. During a move, clipboard-change handling and file system
 * watching are paused, and the finally block restores them whether or not the move succeeds.
 */
using VelriNia.Common.Converters;
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Helpers;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TranslatorManager = VelriNia.Manager.Managers.TranslatorManager;

namespace VelriNia.Manager.Forms
{
    public partial class ManagerWindow : Form
    {
        #region Methods
        #region Private Methods

        #region Clip.MoveClipsToSelectedFolder()

        // Perform the move or copy operation.
        private void MoveClipsToSelectedFolder(FolderClipModel folderClipModelSender, FolderClipModel folderClipModelReceiver, DragEventArgs e)
        {
            // The protected-clip check comes before every other rule, so a protected clip is
            // refused even when the target is otherwise valid. In that case no files are touched.
            if (folderClipModelReceiver.IsFavoriteClipFolder && folderClipModelSender.IsProtected)
            {
                InformationManager.ShowMessageBox(Strings.ProtectedClipsCannotBePinnedMessage, this,
                    MessageBoxIcon.Asterisk, null, MessageBoxButtons.OK);
                return;
            }

            // Nothing happens when the target is the latest folder or the source
            // folder itself. Dropping onto these targets is silently ignored.
            if (
                folderClipModelReceiver.IsLatestClipFolder == false && 
                folderClipModelReceiver.ClipFolderType != ClipFolderType.LatestClipFolder && 
                folderClipModelReceiver.Equals(folderClipModelSender) == false
            )
            {
                // Dropping onto the favorites folder creates shortcuts for the selected clips
                // instead of moving files. The "already exists" warning is passed only when
                // exactly one clip is selected, so a multi-selection does not raise one message
                // box per duplicate.
                if (folderClipModelReceiver.IsFavoriteClipFolder)
                {
                    List<ClipModel> clipModels = listViewClipboardDataStore.SelectedClipModels;
                    int count = clipModels.Count;

                    if (count > 0)
                    {
                        foreach (ClipModel clipModel in clipModels)
                        {
                            CreateShortcut(clipModel, count == 1);
                        }
                    }
                }
                else
                {
                    // Both values are filled inside the lock and reported by ShowWarnings only
                    // after the lock is released. This keeps the modal message box from being
                    // shown while _locker is held.
                    bool fileTypeClipsAreCapturedToMove = false;
                    List<string> missingFolders = new List<string>();

                    lock (_locker)
                    {
                        try
                        {
                            // Clipboard-change handling and file system watching are paused for
                            // the length of the move. The finally block turns both back on, even
                            // when MoveClipModels throws.
                            CallClipboardChanged = false;

                            FileSystemManager.StopWatching();

                            Cursor = Cursors.WaitCursor;

                            List<ClipModel> clipModels = null;

                            // The drag payload decides which clips move. An EntryType selects
                            // every clip of that kind in the latest root folder; for example,
                            // dragging the Image group moves all image clips. A DateTime selects
                            // clips by day. With neither, the list view selection is used. An
                            // EntryType other than Text, Image or File leaves clipModels null, and
                            // nothing moves.
                            if (e.Data.GetDataPresent(typeof(EntryType)))
                            {
                                EntryType entryType = (EntryType)e.Data.GetData(typeof(EntryType));

                                switch (entryType)
                                {
                                    case EntryType.Text:
                                        clipModels = ClipboardHistoryManager.LatestRootFolder.Clips.Where(clip => clip.IsText).ToList();
                                        break;
                                    case EntryType.Image:
                                        clipModels = ClipboardHistoryManager.LatestRootFolder.Clips.Where(clip => clip.IsImage).ToList();
                                        break;
                                    case EntryType.File:
                                        clipModels = ClipboardHistoryManager.LatestRootFolder.Clips.Where(clip => clip.IsFile).ToList();
                                        break;
                                }

                            }
                            else if (e.Data.GetDataPresent(typeof(DateTime)))
                            {
                                var dateTime = (DateTime)e.Data.GetData(typeof(DateTime));
                                // Only the date part of each clip's time is compared, so a clip
                                // matches only when the dropped DateTime has a midnight time part.
                                clipModels = ClipboardHistoryManager.LatestRootFolder.Clips.Where(clip => clip.DateTime.Date == dateTime).ToList();
                            }
                            else
                            {
                                clipModels = listViewClipboardDataStore.SelectedClipModels;
                            }

                            if (clipModels != null && clipModels.Count > 0)
                            {
                                // In DragEventArgs.KeyState, bit 8 is the Ctrl key. A copy needs
                                // all three conditions: Ctrl held, the source allowing Copy, and
                                // the current effect being Copy. For example, Ctrl held with a
                                // source that allows only Move still gives a move.
                                bool controlKeyPressed = (e.KeyState & 8) == 8; // CTRL key pressed
                                bool allowedEffectIsCopy = (e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy;
                                bool copy = controlKeyPressed && allowedEffectIsCopy && e.Effect == DragDropEffects.Copy;

                                bool move = copy == false;

                                // The return value and the missingFolders list collected here are
                                // what ShowWarnings reports once the lock is released.
                                fileTypeClipsAreCapturedToMove = MoveClipModels(folderClipModelSender, folderClipModelReceiver, clipModels, move, ref missingFolders);
                            }
                        }
                        catch (Exception exc)
                        {
                            // The low 16 bits of HResult carry the Win32 error code, and 112 is
                            // the disk-full code. In that case a notification naming the target
                            // drive root is shown instead of the raw exception text.
                            if ((exc.HResult & 0xFFFF) == 0x70) // 0x70 = hex value of 112
                            {
                                string rootPath = FileManager.GetPathRoot(folderClipModelReceiver.FolderPath);
                                NotificationManager.ShowInformation(Settings.FullProductVersionName,
                                    string.Format(Strings.ThereIsNotEnoughSpaceOnDisk, rootPath), 2001);
                            }
                            else
                            {
                                // For any other error, the target's free space is checked. If
                                // there is enough space, the exception message is shown; if not,
                                // the same disk-full notification as above is used.
                                if (FileManager.IsAvailableSpace(folderClipModelReceiver.FolderPath, 1000))
                                {
                                    InformationManager.ShowMessageBox(exc.Message, this, MessageBoxIcon.Error, null, MessageBoxButtons.OK);
                                }
                                else
                                {
                                    string rootPath = FileManager.GetPathRoot(folderClipModelReceiver.FolderPath);
                                    NotificationManager.ShowInformation(Settings.FullProductVersionName,
                                        string.Format(Strings.ThereIsNotEnoughSpaceOnDisk, rootPath), 2001);
                                }
                            }
                        }
                        finally
                        {
                            Cursor = Cursors.Default;
                            FileSystemManager.StartWatching();
                            CallClipboardChanged = true;
                        }
                    }


                    ShowWarnings(fileTypeClipsAreCapturedToMove, missingFolders);
                }
            }
        }

        private void ShowWarnings(bool fileTypeClipsAreCapturedToMove, List<string> missingFolders)
        {
            string message = null;
            bool atLeastOneFolderIsMissing = missingFolders != null && missingFolders.Count > 0;

            if (fileTypeClipsAreCapturedToMove)
            {
                message = (atLeastOneFolderIsMissing ? "- " : string.Empty) + Strings.FileTypeClipsNotAllowedToMoveMessage;
            }

            if (atLeastOneFolderIsMissing)
            {
                // A null message means no file-clip warning came first, so the text starts empty
                // and no separator is added.
                if (message == null)
                {
                    message = string.Empty;
                }
                else
                {
                    message += Environment.NewLine + Environment.NewLine;
                }

                message += (fileTypeClipsAreCapturedToMove ? "- " : string.Empty) +
                    Strings.FoldersAreMissingMessage + ":" + Environment.NewLine;


                message += string.Join(Environment.NewLine, missingFolders);
            }

            if (message != null)
            {
                InformationManager.ShowMessageBox(message, this, MessageBoxIcon.Asterisk, null, MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Clip.MoveFolderToSelectedFolder()

        // Perform the move or copy operation.
        private void MoveFolderToSelectedFolder(FolderClipModel folderClipModelSender, FolderClipModel folderClipModelReceiver, bool moveFolder)
        {
            // The destination is the receiver folder plus the last segment of the sender's path.
            // For example, a sender folder named Notes dropped on folder B ends up as B\Notes. Any
            // failure is logged and shown in a message box with no owner window.
            try
            {
                string folderSender = folderClipModelSender.FolderPath;
                string folderSenderName = FileManager.GetFileName(folderSender);

                string destinationFolder = FileManager.PathCombine(folderClipModelReceiver.FolderPath, folderSenderName);

                if (moveFolder)
                {
                    FileManager.DirectoryMove(folderSender, destinationFolder);
                }
                else
                {
                    // Copying goes through DirectoryCopy with true as its third argument; moving
                    // is one DirectoryMove call.
                    FileManager.DirectoryCopy(folderSender, destinationFolder, true);
                }
            }
            catch (Exception exc)
            {
                Log.Error("ManagerWindow.MoveFolderToSelectedFolder() ==> Error: " + exc.Message, exc);

                InformationManager.ShowMessageBox(exc.Message, null, MessageBoxIcon.Error, null, MessageBoxButtons.OK);
            }
        }
        #endregion


        #region Balloon

        /// <summary>
        /// Shows the tip directly without calling SetData first. Note that its parameters run
        /// title, text, icon, timeout, while the private overloads take the timeout before the
        /// icon.
        /// </summary>
        public void ShowBalloon(string tipTitle, string tipText, ToolTipIcon tipIcon, int tipTimeout)
        {
            notifyIcon.ShowBalloonTip(tipTimeout, tipTitle, tipText, tipIcon);
        }
        /// <summary>
        /// The data is stored on notifyIcon before the balloon is shown. The text may contain HTML:
        /// it is stored as given and converted to plain text only for the balloon.
        /// </summary>
        private void ShowBalloonTip(string tipTitle, string tipText, int tipTimeout, ToolTipIcon tipIcon)
        {
            notifyIcon.SetData(tipTitle, tipText, tipTimeout);
            notifyIcon.ShowBalloonTip(tipTimeout, tipTitle, VelriNia.Helpers.Helpers.Html2PlainText(tipText), tipIcon);
        }

        private void ShowBalloonTip(string tipTitle, string tipText, int tipTimeout, ToolTipIcon tipIcon, NotifyIconStatus notifyIconStatusIcon)
        {
            // Same as the overload above, but it also passes a status icon to SetData, and tipText
            // goes to SetData twice.
            notifyIcon.SetData(tipText, tipTitle, tipText, notifyIconStatusIcon, tipTimeout);
            notifyIcon.ShowBalloonTip(tipTimeout, tipTitle, VelriNia.Helpers.Helpers.Html2PlainText(tipText), tipIcon);
        }
        #endregion
        /// <summary>
        /// The notice bar starts hidden. Its visibility is controlled only by the height of row 1
        /// of tableLayoutPanel (see ShowNoticeBar and HideNoticeBar).
        /// </summary>
        private void InitializeNoticeBar()
        {
            HideNoticeBar();
        }

        // Use an empty Panel for Settings page
        private void InitializeSettingsPanel()
        {
            // The panel takes its anchor, colour, border, position and size from
            // splitContainerMain so it can sit exactly over it. It starts hidden and is brought to
            // the front, so making it visible covers the main split view.
            _settingsPanel.Visible = false;
            _settingsPanel.Anchor = splitContainerMain.Anchor;
            _settingsPanel.BackColor = splitContainerMain.BackColor;
            _settingsPanel.BorderStyle = splitContainerMain.BorderStyle;
            _settingsPanel.Location = splitContainerMain.Location;
            _settingsPanel.Size = splitContainerMain.Size;
            _settingsPanel.AutoScroll = true;
            _settingsPanel.BringToFront();
        }

        /// <summary>
        /// Saves the clip on a separate thread into the folder shown by the foreground window,
        /// which is found from the given handle. If no existing folder is found, nothing is
        /// written. Errors are only logged, so the caller is never told whether the save worked.
        /// </summary>
        private void SaveClipModelAsFile(ClipModel clipModel, IntPtr handle)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    string folderPath = WinApiManager.GetForegroundFolderPath(handle);
                    if (FileManager.DirectoryExists(folderPath))
                    {
                        // A saved clip keeps a file name built from GetTitle(true). An unsaved
                        // clip gets a generated readable name from its plain title, capped by
                        // maximumFileNameLentgh at 50.
                        if (clipModel.Saved)
                        {
                            string filePath = FileManager.PathCombine(folderPath, clipModel.GetTitle(true));
                            FileManager.SaveClip(filePath, clipModel.EntryType, clipModel.EntryObject);
                        }
                        else
                        {
                            string filePath = FileManager.CreateHumanReadableFileName(clipModel.GetTitle(false), folderPath, clipModel.EntryType, maximumFileNameLentgh: 50);
                            FileManager.SaveClip(filePath, clipModel.EntryType, clipModel.EntryObject);
                        }
                    }
                }
                catch (Exception exc)
                {
                    Log.Error("ManagerWindow.SaveClipModelAsFile(): Error: " + exc.Message, exc);
                }
            });
            thread.Start();
        }
        #endregion

        #region Public Methods
        public void ShowNoticeBar()
        {
            // Row 1 of tableLayoutPanel holds the notice bar. A height of 30 shows it, and 0 (in
            // HideNoticeBar) collapses it.
            tableLayoutPanel.RowStyles[1].Height = 30;
        }
        public void HideNoticeBar()
        {
            tableLayoutPanel.RowStyles[1].Height = 0;
        }

        #region Screen Record

        private ScreenCapture.Recording.ScreenRecord CreateScreenRecord(ScreenCapture.Recording.ScreenRecordOutput screenRecordOutput, Rectangle selectedArea)
        {
            ScreenCapture.Recording.ScreenRecord screenRecord;
            // The recording starts from the Mp4 or Gif settings held in Settings.Instance, via
            // CreateCopy. Any other output value throws ArgumentException.
            switch (screenRecordOutput)
            {
                case ScreenCapture.Recording.ScreenRecordOutput.Mp4:
                    screenRecord = Settings.Instance.ScreenRecordMp4.CreateCopy();
                    break;
                case ScreenCapture.Recording.ScreenRecordOutput.Gif:
                    screenRecord = Settings.Instance.ScreenRecordGif.CreateCopy();
                    break;
                default:
                    throw new ArgumentException(nameof(ScreenCapture.Recording.ScreenRecordOutput));
            }

            // The name uses month, two-digit day, four-digit year and 24-hour time inside
            // parentheses. Hyphens replace the slashes and colons, which Windows does not allow in
            // file names.
            screenRecord.OutputFileName = (DateTime.Now.ToString("M-dd-yyyy (HH-mm-ss)"));
            screenRecord.ScreenRecordArea = selectedArea;
            return screenRecord;
        }

        #endregion

        #region Always on Top

        private void InitializeAlwaysOnTopState()
        {
            // Waits two seconds on a separate thread, then switches to the UI thread to read the
            // real always-on-top state. The menu item's CheckState is assigned only when it
            // differs from that state.
            new Thread(() =>
            {
                Thread.Sleep(2000);

                FormHelper.ExecuteOnMainThread(this, () =>
                {
                    CheckState cs = GetAlwaysOnTopState();

                    if (alwaysOnTopToolStripMenuItem.CheckState != cs)
                    {
                        alwaysOnTopToolStripMenuItem.CheckState = cs;
                    }
                });
            }).Start();

        }

        #endregion

        #region Open Online Logic

        /// <summary>
        /// Each cloud type resolves folderPath to something that can be opened and hands it to
        /// PreparingForExecution. Types that are not handled are only logged as a warning.
        /// </summary>
        private void OpenFolderOnline(SharedFolderType sharedFolderType, string folderPath)
        {
            switch (sharedFolderType)
            {
                case SharedFolderType.GoogleDriveView:
                    {
                        // The Google Drive lookup returns an error text and fills an array of
                        // links. An empty array is reported as a missing folder; otherwise every
                        // link is opened in turn.
                        string errorMessage = GoogleDriveManager.GetGoogleDriveResourceWebLink(SharedFolderType.GoogleDriveView, folderPath, out string[] googleDriveResourceWebLinks);
                        if (googleDriveResourceWebLinks.Length == 0)
                        {
                            InformationManager.ShowMessageBox(Strings.FolderDoesntExist, null, MessageBoxIcon.Exclamation, null, MessageBoxButtons.OK);
                        }
                        else if (googleDriveResourceWebLinks.Length >= 1)
                        {
                            foreach (var googleDriveResourceWebLink in googleDriveResourceWebLinks)
                            {
                                PreparingForExecution(googleDriveResourceWebLink, false, false);
                            }
                        }
                        else
                        {
                            InformationManager.ShowMessageBox(errorMessage, null, MessageBoxIcon.Exclamation, null, MessageBoxButtons.OK);
                        }
                    }
                    break;
                case SharedFolderType.GoogleDriveEdit:
                    {
                        string errorMessage = GoogleDriveManager.GetGoogleDriveResourceWebLink(SharedFolderType.GoogleDriveEdit, folderPath, out string[] googleDriveResourceWebLinks);
                        if (googleDriveResourceWebLinks.Length == 0)
                        {
                            InformationManager.ShowMessageBox(Strings.FolderDoesntExist, null, MessageBoxIcon.Exclamation, null, MessageBoxButtons.OK);
                        }
                        else if (googleDriveResourceWebLinks.Length >= 1)
                        {
                            foreach (var googleDriveResourceWebLink in googleDriveResourceWebLinks)
                            {
                                PreparingForExecution(googleDriveResourceWebLink, false, false);
                            }
                        }
                        else
                        {
                            InformationManager.ShowMessageBox(errorMessage, null, MessageBoxIcon.Exclamation, null, MessageBoxButtons.OK);
                        }
                    }
                    break;
                case SharedFolderType.OneDriveView:
                    {
                        // For OneDrive and Dropbox, a non-blank return value is an error text and
                        // is shown as is. A blank return means absoluteFolderPath was produced,
                        // and that path is opened.
                        string onlineWebLink = Clouds.Managers.CloudManager.CreateOneDriveViewFolderOnlineWebLink(folderPath, out string absoluteFolderPath);
                        if (string.IsNullOrWhiteSpace(onlineWebLink))
                        {
                            PreparingForExecution(absoluteFolderPath, false, false);
                        }
                        else
                        {
                            InformationManager.ShowMessageBox(onlineWebLink, null, MessageBoxIcon.Exclamation, null, MessageBoxButtons.OK);
                        }
                    }
                    break;
                case SharedFolderType.DropboxView:
                    {
                        string onlineWebLink = Clouds.Managers.CloudManager.CreateDropboxViewFolderOnlineWebLink(folderPath, out string absoluteFolderPath);
                        if (string.IsNullOrWhiteSpace(onlineWebLink))
                        {
                            PreparingForExecution(absoluteFolderPath, false, false);
                        }
                        else
                        {
                            InformationManager.ShowMessageBox(onlineWebLink, null, MessageBoxIcon.Exclamation, null, MessageBoxButtons.OK);
                        }
                    }
                    break;
                default:
                    Log.Warning("ManagerWindow.OpenFolderOnline() ==> 'sharedFolderType' is : " + sharedFolderType.ToString());
                    break;
            }
        }

        #endregion
        
        private void InitSharedFolderType(FolderClipModel folderClipModel)
        {
            // Copies the shared type from the saved root folder whose path matches by
            // FolderPathEquals. If none matches, the model's current SharedFolderType is left
            // unchanged.
            FolderData savedFolderData = Settings.Instance.SavedRootFolders.FirstOrDefault(folderData => folderData.FolderPathEquals(folderClipModel.FolderPath));
            if (savedFolderData != null)
            {
                folderClipModel.SharedFolderType = savedFolderData.SharedFolderType;
            }
        }

        private void ProgramExit(bool closeOpenedWindows = true)
        {
            if (closeOpenedWindows)
            {
                // Close all opened windows
                var openedForms = this.GetOpenedForms();
                foreach (var form in openedForms)
                {
                    // Clip editors get IgnoreConfirmation set to true before Close is called on
                    // them. Every other open form is simply closed.
                    if (form is ClipEditorWindow)
                    {
                        var clipEditorWindow = (ClipEditorWindow)form;
                        clipEditorWindow.IgnoreConfirmation = true;
                    }

                    form.Close();
                }
            }

            // The application exits through Program.Exit whether or not the other windows were
            // closed first.
            Program.Exit(false, false);
        }

        private void NumberToText(string number, bool translate)
        {
            // If the number cannot be turned into words (blank result), the method returns without
            // touching the clipboard.
            string translatedNumber = NumberToTextConverter.ConvertNumber(number);

            if (!string.IsNullOrWhiteSpace(translatedNumber))
            {
                // tData starts as NoContent. So any path without a successful translation
                // (translate off, app language already English, or no internet) falls through to
                // copying the English words.
                TranslatorManager.TranslatedData tData = new TranslatorManager.TranslatedData(System.Net.HttpStatusCode.NoContent, null);
                if (translate)
                {
                    // simple language -> advanced language translation example: "one thousand" -> "mila"
                    string sourceLanguageShortName = LanguageShortName.En.ToString().ToLower();
                    string destLanguageShortName = Settings.Instance.LanguageCode.ToLower();

                    if (destLanguageShortName != sourceLanguageShortName)
                    {
                        var sourceLanguage = TranslatorManager.GetLanguage(sourceLanguageShortName);
                        var destLanguage = TranslatorManager.GetLanguage(destLanguageShortName);

                        if (WinApiManager.IsInternetAvailable())
                        {
                            tData = TranslatorManager.Translate(translatedNumber, sourceLanguage, destLanguage);
                        }
                    }

                }

                if (tData.Status == System.Net.HttpStatusCode.OK)
                {
                    ClipboardManager.SetVelriNiaText(tData.Text);
                }
                else
                {
                    ClipboardManager.SetVelriNiaText(translatedNumber);
                }
            }
        }
        /// <summary>
        /// Creates a clip from the current clipboard contents, except file entries. It returns null
        /// when there is no data, when the data is a file, or when an exception occurs; exceptions
        /// are logged only.
        /// </summary>
        private ClipModel CreateClipModelFromClipboardData()
        {
            ClipModel clipModel = null;
            try
            {
                ClipboardDataModel clipboardDataModel = ClipboardManager.CreateClipboardDataModel();
                if (clipboardDataModel != null && clipboardDataModel.EntryType != EntryType.File)
                {
                    clipModel = CreateClipModel(clipboardDataModel, isScreenshot: false);
                }
            }
            catch (Exception exc)
            {
                Log.Error("ManagerWindow.CreateClipModelFromClipboardData() ==> Error message: " + exc.Message, exc);
            }

            return clipModel;
        }
        private void RelaunchApplication()
        {
            try
            {   
                // The same buttonData is used for the notice bar's OK button. Pressing it restarts
                // the application and then ends this process with exit code 0.
                NoticeBar.ButtonData buttonData = new NoticeBar.ButtonData(Strings.Ok, null, () => { Application.Restart(); Environment.Exit(0); });
                noticeBar.ShowNoticeBar(NoticeBarIconStatus.Error, null, Strings.DisplaySettingsChangedNotification, null, buttonData, buttonData2: null);
            }
            catch (Exception exc)
            {
                Log.Error("ManagerWindow.RelaunchApplication() ==> Error: " + exc.Message, exc);
            }
        }

        // Static methodss
        #region Speech Methods
        public static void SpeeshText(string text)
        {
            // Null or empty text does nothing. Playback starts before ShowDialog, and the call
            // blocks until the player window is closed.
            if (!string.IsNullOrEmpty(text))
            {
                Text2SpeechPlayer player = new Text2SpeechPlayer(false);
                player.PlayText(text);
                player.ShowDialog();
            }
        }
        #endregion

        public static void OpenFolder(string folderPath, bool fileSystem)
        {
            // Opens the path through PreparingForExecution, passing fileSystem as given and false
            // as the third argument.
            PreparingForExecution(folderPath, fileSystem, false);
        }

        public static void CreateShortcut(ClipModel clipModel, bool showWarning)
        {
            // All three checks throw before anything is created: a null clip, a blank file path,
            // or a file that does not exist on disk.
            if (clipModel == null)
            {
                throw new ArgumentNullException(nameof(clipModel));
            }
            if (string.IsNullOrWhiteSpace(clipModel.FilePath))
            {
                throw new ArgumentException("File path is null or empty. Clip information - " + clipModel.GetInfo(true, false));
            }
            if (FileManager.FileExists(clipModel.FilePath) == false)
            {
                throw new ArgumentException("File does not exist: " + clipModel.FilePath);
            }

            // A shortcut is created only if no favorite already exists for this file path. It goes
            // into the favorite root folder, points at the file's short path name, and its name is
            // the clip title capped at 50 characters.
            if (ClipboardHistoryManager.FavoriteClipExists(clipModel.FilePath) == false)
            {
                string comment = "Created by " + Settings.FullProductVersionName;
                string filePath = FileManager.GetShortPathName(clipModel.FilePath);
                string shortcutFileName = FileManager.PrepareFileName(clipModel.GetTitle(false), maximumFileNameLentgh: 50);

                ShortcutManager.CreateShortcutFile(ClipboardHistoryManager.FavoriteRootFolder.FolderPath, filePath, shortcutFileName, comment);
            }
            else if (showWarning)
            {
                // Uses Program.MainForm as the owner because this is a static method with no
                // window instance of its own.
                InformationManager.ShowMessageBox(Strings.ShortcutAlreadyExists, Program.MainForm, MessageBoxIcon.Asterisk, null, MessageBoxButtons.OK);
            }
        }

        private void PutSelectedClipModelToTop(ClipModel clipModel, TranslatorManager.Language language)
        {
            // Picks what to do from the clip's UsageFormat. In the SaveToDisk and Paste cases, the
            // format is reset to PutTop before the save or paste-menu step.
            switch (clipModel.UsageFormat)
            {
                case UsageFormat.SaveToDisk:
                    {
                        clipModel.UsageFormat = UsageFormat.PutTop;
                        // The save runs on another thread. The Saved check below therefore uses
                        // the clip's state at the moment of the call, not the result of this save.
                        SaveClipModelAsFile(clipModel, Handle);
                        // Works only with saved clips
                        if (clipModel.Saved && FileManager.FileExists(clipModel.FilePath))
                        {
                            // For a clip that already has a file on disk, a new File clip holding
                            // a copy of that path is put on the clipboard, so the file itself is
                            // offered.
                            ClipModel cm = new ClipModel(EntryType.File);
                            cm.EntryObject = new string[] { string.Copy(clipModel.FilePath) };
                            PutSelectedClipModelToTop(cm, language, numberOfTemporaryLogRecords, Settings.Instance.HideWindowAfterClipWasSelected);
                        }
                        else
                        {
                            CloseAllPopupMenus();
                        }
                    }
                    break;
                case UsageFormat.Paste:
                    {
                        clipModel.UsageFormat = UsageFormat.PutTop;

                        // Keeps the current state of the Paste menu window.
                        Point? copyMenuWindowLocation = _pasteMenuWindow != null ? _pasteMenuWindow.PasteMenu.Location : (Point?)null;
                        CloseAllPopupMenus();
                        
                        // Create Paste menu window with the lists of columns separated by pressing the tab key (curve stroke).
                        ShowCopyMenuWindow(clipModel, copyMenuWindowLocation);
                    }
                    break;
                default:
                    // Every other format goes straight to the full overload, with the hide-window
                    // setting from Settings.Instance.
                    PutSelectedClipModelToTop(clipModel, language, numberOfTemporaryLogRecords, Settings.Instance.HideWindowAfterClipWasSelected);
                    break;
            }
        }

        /// <summary>
        /// googleDocRequestIsOk acts as the single go-ahead flag for the whole method. Failed
        /// Google document loading or failed translation leaves it false, and then the clipboard
        /// and search box are left untouched.
        /// </summary>
        private void PutSelectedClipModelToTop(ClipModel clipModel, TranslatorManager.Language language, int wndFocusDelay, bool hideWindowAfterClipWasSelected)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (clipModel != null)
                {
                    bool googleDocRequestIsOk = false;
                    // An empty Google document clip is loaded only for PutTop or Max, and only
                    // when online. Offline, such a clip does nothing apart from closing the popup
                    // menus. Other formats go ahead without loading.
                    if (clipModel.EntryType == EntryType.Gdoc && clipModel.IsEmpty == true)
                    {
                        if (clipModel.UsageFormat == UsageFormat.PutTop || clipModel.UsageFormat == UsageFormat.Max)
                        {
                            if (WinApiManager.IsInternetAvailable())
                            {
                                googleDocRequestIsOk = LoadGoogleDriveDocument(ref clipModel, true);
                            }
                        }
                        else
                        {
                            googleDocRequestIsOk = true;
                        }
                    }
                    else
                    {
                        googleDocRequestIsOk = true;
                    }

                    if (googleDocRequestIsOk)
                    {
                        TranslatorManager.TranslatedData tData = new TranslatorManager.TranslatedData(System.Net.HttpStatusCode.NoContent, null);
                        // Translation runs only when a language is given and the clip is text. A
                        // NotImplemented reply shows an error balloon, any other failure shows a
                        // warning balloon, and being offline aborts without a message.
                        if (language != null && clipModel.IsText == true)
                        {
                            if (WinApiManager.IsInternetAvailable())
                            {
                                tData = TranslatorManager.Translate(ClipboardHistoryManager.GetSourceText(clipModel), null, language, true);
                                if (tData.Status == System.Net.HttpStatusCode.OK)
                                {
                                    clipModel.TranslatedData = tData.Text;
                                }
                                else
                                {
                                    if (tData.Status == System.Net.HttpStatusCode.NotImplemented)
                                    {
                                        googleDocRequestIsOk = false;
                                        ShowBalloon(Settings.FullProductName, tData.Text, ToolTipIcon.Error, 3000);
                                    }
                                    else
                                    {
                                        googleDocRequestIsOk = false;
                                        ShowBalloon(Settings.FullProductName, tData.Text, ToolTipIcon.Warning, 3000);
                                    }
                                }
                            }
                            else
                            {
                                googleDocRequestIsOk = false;
                            }
                        }
                        else if (clipModel.UsageFormat == UsageFormat.Note)
                        {
                            // For a Note clip with a title, the history manager's
                            // ClipModelFilePath is set to the clip's file path, or to null when
                            // that path is blank.
                            if (clipModel.IsTitleEmpty == false)
                            {
                                ClipboardHistoryManager.ClipModelFilePath = string.IsNullOrWhiteSpace(clipModel.FilePath) ? null : clipModel.FilePath;
                            }
                        }

                        if (googleDocRequestIsOk)
                        {
                            lock (_locker)
                            {
                                // A search box that is not in its default state is cleared, and
                                // its Tag reset, before the clip is used.
                                if (textBoxSearch.IsDefaultState == false)
                                {
                                    textBoxSearch.Tag = null;
                                    textBoxSearch.Clear();
                                }

                                // When the manager window is itself the active window, the clip is
                                // not put on the clipboard. Instead, if the current folder is a
                                // shared or saved folder other than the latest folder, a saved
                                // clip is created there.
                                if (WinApiManager.IsVelriNiaManagerActiveWindow(Handle))
                                {
                                    FolderClipModel childFolderClipModel = listViewClipboardDataStore.CurrentFolderClipModel;
                                    if (childFolderClipModel.IsLatestClipFolder == false && (childFolderClipModel.IsSharedClipFolder == true || childFolderClipModel.IsSavedClipFolder == true))
                                    {
                                        CreateSavedClipFromClip(childFolderClipModel, clipModel);
                                    }
                                }
                                else
                                {
                                    // Get image metadata
                                    if (clipModel.UsageFormat == UsageFormat.Max && clipModel.EntryType == EntryType.Image)
                                    {
                                        string imageData = ImageManager.GetImageMetada(clipModel);
                                        if (string.IsNullOrWhiteSpace(imageData))
                                        {
                                            ClipboardManager.SetClipboard(clipModel);
                                        }
                                        else
                                        {
                                            clipModel.UsageFormat = UsageFormat.PutTop;
                                            ClipModel cm = new ClipModel(EntryType.Text);
                                            cm.Data = string.Copy(imageData);
                                            cm.EntryObject = string.Copy(imageData);
                                            ClipboardManager.SetClipboard(cm);
                                        }
                                    }
                                    else
                                    {
                                        ClipboardManager.SetClipboard(clipModel);
                                    }

                                    // The clipboard data is sent to the active window only when
                                    // the hide-after-select option is passed as true.
                                    if (hideWindowAfterClipWasSelected)
                                    {
                                        WinApiManager.SendClipboardDataToActiveWindow(Handle);
                                    }
                                }
                            }
                            // tData can only be OK when translation ran, and translation runs only
                            // with a non-null language, so language.Name is always available here.
                            if (tData.Status == System.Net.HttpStatusCode.OK)
                            {
                                InitializeStatusBar(string.Format(Strings.TextHasAlreadyBeenTraslatedMessage, language.Name));
                            }
                        }
                    }
                }
            }
            finally
            {
                // The cursor is reset even on an exception. CloseAllPopupMenus comes after the
                // finally block, so it runs only when no exception escapes.
                Cursor = Cursors.Default;
            }
            CloseAllPopupMenus();
        }
        #endregion
        #endregion
    }
}
