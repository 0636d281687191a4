/*
 * Holds the ManagerWindow methods for changing saved folders, editing clip titles, opening the
 * paste, pinned, copy and translate popup windows, and registering global hotkeys. Most actions
 * that copy or paste through the system clipboard first set the shared CallClipboardChanged flag
 * to false so the window's own clipboard writes are not recorded as new clips. Only later, often
 * after a delay on another thread, is the flag set back to true. Work that starts on a background
 * thread hands its UI steps to the main thread through FormHelper.ExecuteOnMainThread. Each hotkey
 * registration method unregisters its Id before registering again, and each reports a failure as a
 * warning message instead of throwing.
 */
using VelriNia.Common.Exceptions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.ScreenCapture.Recording;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Represents the main window of the VelriNia manager.
    /// </summary>
    public partial class ManagerWindow : Form
    {

        #region Methods

        /// <summary>
        /// Changes the folder path of the selected folder.
        /// </summary>
        /// <param name="parentFolderClipModel">The parent folder clip model.</param>
        /// <param name="folderClipModel">The folder clip model.</param>
        /// <param name="newFolderPath">The name new folder path.</param>
        /// <param name="errorMessages">The error messages.</param>
        /// <returns>The changed folder clip model or null.</returns>
        private FolderClipModel ChangeFolderClipModel(FolderClipModel parentFolderClipModel, FolderClipModel folderClipModel, string newFolderPath, ref List<VelriNiaMessage> errorMessages)
        {
            // The old model is taken out of the parent first and a fresh model is built for the
            // new path. The parent gains a child again only when that build succeeds. When it
            // fails, the method returns null.
            parentFolderClipModel.Folders.Remove(folderClipModel);

            // A protected folder keeps its own folder type and password. Any other folder is
            // rebuilt as a SavedClipFolder, whatever type it had before.
            var folderClip = folderClipModel.IsProtected
                             ? new FolderClip(newFolderPath, folderClipModel.ClipFolderType, folderClipModel.Password)
                             : new FolderClip(newFolderPath, ClipFolderType.SavedClipFolder);

            FolderClipModel newFolderClipModel = null;

            if (folderClipModel.IsProtected)
            {
                if (folderClipModel.ClipFolderType == ClipFolderType.UnlockedZipClipFolder)
                {
                    // Only unlocked zip folders are prepared through InitProtectedFolderClip.
                    // Other protected types get a new model without any file system setup here.
                    FileManager.InitProtectedFolderClip(folderClip);
                }

                newFolderClipModel = new FolderClipModel(folderClipModel.ClipFolderType, newFolderPath, parentFolderClipModel, null) { Password = folderClipModel.Password };
            }
            else
            {
                try
                {
                    // When InitClipFolder reports failure, the first entry in errorMessages is
                    // shown, so the call is expected to add at least one message before it returns
                    // false.
                    if (!FileManager.InitClipFolder(folderClip, Strings.MemorySizeOverflowExceptionMessage, Strings.FolderTypeIsNotSupported, errorMessages))
                    {
                        InformationManager.ShowMessageBox(errorMessages[0].FullMessage, this, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        newFolderClipModel = new FolderClipModel(folderClip.ClipFolderType, newFolderPath, parentFolderClipModel, null);
                    }
                }
                catch (SizeOverflowException ex)
                {
                    // A size overflow is reported to the user. Any other exception is only logged,
                    // and the method then returns null.
                    InformationManager.ShowMessageBox(ex.Message, this, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    Log.Error($"ManagerWindow.{nameof(ChangeFolderClipModel)}() ==> Error: {ex.Message}", ex);
                }
            }

            if (newFolderClipModel != null)
            {
                parentFolderClipModel.Folders.Add(newFolderClipModel);
                // Keeps the parent's children ordered by path with a case-insensitive compare. For
                // example, "b" and "A" end up as "A" then "b", whether the new folder was added at
                // the end or not.
                parentFolderClipModel.Folders.Sort((f1, f2) => string.Compare(f1.FolderPath, f2.FolderPath, true));

                // Map the renamed, duplicated or moved clip folder to clipboard history
                MapToClipboardHistory(folderClip, newFolderClipModel, errorMessages);
            }

            return newFolderClipModel;
        }

        /// <summary>
        /// Initialize the edit box for the title of the clip model.
        /// </summary>
        private void InitEditTitleTextBox()
        {
            // The edit box is a child of the list view, so the Location set in
            // ChangeClipModelTitle is in list view coordinates. It must exist before
            // ChangeClipModelTitle is called.
            _editBox = new System.Windows.Forms.TextBox();
            listViewClipboardDataStore.Controls.AddRange(new System.Windows.Forms.Control[] { _editBox });

            // Titles typed into the box are limited to 50 characters.
            _editBox.MaxLength = 50;
            _editBox.KeyPress += editBox_KeyPress;
            _editBox.LostFocus += editBox_LostFocus;
            _editBox.BackColor = Settings.Instance.EditListViewRowTextBoxBackColor;
            // Stays hidden until ChangeClipModelTitle sizes, places and shows it over a row.
            _editBox.Hide();
        }

        /// <summary>
        /// Changes the title of the specified row.
        /// </summary>
        /// <param name="row">The row.</param>
        private void ChangeClipModelTitle(ListViewItem row)
        {
            var titleSubItem = row.SubItems[0];

            // In WinForms the bounds of a row's first subitem span the whole row. Subtracting the
            // width of every other subitem leaves the width of the title column. For example, a
            // 500 pixel row with other columns of 200 and 100 gives a 200 pixel edit box.
            int minusWidth = titleSubItem.Bounds.Width;

            for (int i = 1; i < row.SubItems.Count; i++)
            {
                minusWidth -= row.SubItems[i].Bounds.Width;
            }

            _editBox.Size = new System.Drawing.Size(minusWidth, titleSubItem.Bounds.Height);
            _editBox.Location = new System.Drawing.Point(titleSubItem.Bounds.X, titleSubItem.Bounds.Y);

            _editBox.Show();

            ClipModel clipModel;

            // In the favorite folder the clip is found by the row's position, so the row order
            // must match the order of Clips. Other folders store the clip in the row's Tag.
            if (listViewClipboardDataStore.CurrentFolderClipModel.IsFavoriteClipFolder)
            {
                clipModel = listViewClipboardDataStore.CurrentFolderClipModel.Clips[row.Index];
            }
            else
            {
                clipModel = (ClipModel)row.Tag;
            }

            _editBox.Text = GetClipModelTitle(clipModel, false);
            _editBox.SelectAll();
            _editBox.Focus();

            // Clipboard change handling is switched off while the title is edited. This method
            // does not switch it back on.
            CallClipboardChanged = false;
        }

        /// <summary>
        /// Initialize the file system manager.
        /// </summary>
        private void InitFileSystemManager()
        {
            // Clears the manager's state before this window subscribes to its Monitor event.
            FileSystemManager.Clear();
            FileSystemManager.Monitor += FileSystemManager_Monitor;
        }

        /// <summary>
        /// Initialize the notification manager.
        /// </summary>
        private void InitNotificationManager()
        {
            NotificationManager.Monitor += NotificationManager_Monitor;
        }

        /// <summary>
        /// Initialize the rich text box converter.
        /// </summary>
        private void InitRichTextBoxConverter()
        {
            // Builds a hidden 30 by 20 rich text box on the form. It never takes tab focus and is
            // not shown to the user.
            this.richTextBoxConverter = new Components.RichTextBoxEx();
            this.richTextBoxConverter.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxConverter.Name = "richTextBoxConverter";
            this.richTextBoxConverter.Size = new System.Drawing.Size(30, 20);
            this.richTextBoxConverter.TabStop = false;
            this.richTextBoxConverter.Text = "";
            this.richTextBoxConverter.Visible = false;
            this.Controls.Add(this.richTextBoxConverter);
        }

        /// <summary>
        /// Initialize the web browser converter.
        /// </summary>
        private void InitRWebBrowserConverter()
        {
        }

        /// <summary>
        /// Initialize the clipboard manager.
        /// </summary>
        private void InitClipboardManager()
        {
            ClipboardManager.Monitor += ClipboardManager_Monitor;
        }

        /// <summary>
        /// Initialize the updates manager.
        /// </summary>
        private void InitUpdatesManager()
        {
            UpdatesManager.Monitor += UpdatesManager_Monitor;
        }

        /// <summary>
        /// Initialize the gif animator manager.
        /// </summary>
        private void InitGifAnimatorManager()
        {
            ScreenRecordManager.Monitor += ScreenRecordManager_Monitor;
        }

        /// <summary>
        /// Performs the action for the saved folder, eg: create, rename.
        /// </summary>
        /// <param name="newFolder">True if it's a new folder, otherwise false.</param>
        /// <param name="e">The edit event arguments.</param>
        /// <returns>True on success, otherwise false.</returns>
        private bool ActionSavedFolder(bool newFolder, NodeLabelEditEventArgs e)
        {
            // Clipboard handling and file watching are both paused while the folder is created or
            // renamed, so the window's own change does not come back as a clipboard or file system
            // event. Both are resumed in reverse order once the result is known.
            CallClipboardChanged = false;

            FileSystemManager.StopWatching();

            bool success = newFolder ? CreateSavedFolder(e) : RenameSavedFolder(e);

            FileSystemManager.StartWatching();

            CallClipboardChanged = true;

            return success;
        }

        /// <summary>
        /// Creates the paste menu window and pastes the second clip to the active window.
        /// </summary>
        private void CreatePasteMenuWindow()
        {
            // Nothing is shown when the latest folder is empty and there are no saved root
            // folders.
            if (ClipboardHistoryManager.LatestRootFolder.IsEmpty && ClipboardHistoryManager.SavedRootFolders.IsEmpty())
            {
                return;
            }

            // The choice of menu works like this. If a primary folder is set and found, a latest
            // folder gets the context-sensitive menu, and any other folder gets the plain menu,
            // but only if it has clips. If the primary folder is set but not found, the plain menu
            // is used. With no primary folder, an empty latest folder gives the plain menu and a
            // non-empty one gives the context-sensitive menu.
            if (Settings.Instance.PrimaryFolderPath != null)
            {
                var folderClipModel = ClipboardHistoryManager.GetFolderClipModelByPath(Settings.Instance.PrimaryFolderPath);

                if (folderClipModel != null)
                {
                    if (folderClipModel.IsLatestClipFolder)
                    {
                        ShowPasteMenuWindowWithContextSensitiveClips();
                    }
                    else
                    {
                        if (!folderClipModel.ClipsExist())
                        {
                            // When the primary folder has no clips, a notification is shown for
                            // 3000 ms and no menu window is created.
                            NotificationManager.ShowInformation($"{Settings.FullProductVersionName}", $"{Strings.PrimaryFolder}: {Strings.NoClips}", 3000, NotificationStatus.Information);

                            return;
                        }

                        ShowPasteMenuWindow();
                    }
                }
                else
                {
                    ShowPasteMenuWindow();
                }
            }
            else if (ClipboardHistoryManager.LatestRootFolder.Clips.Count == 0)
            {
                ShowPasteMenuWindow();
            }
            else
            {
                ShowPasteMenuWindowWithContextSensitiveClips();
            }

            // The active window is recorded before the menu is shown, while the target application
            // still has focus, so a paste can later go back to it.
            WinApiManager.RememberActiveWindow();

            _pasteMenuWindow.Show();
            // The handler is attached on each call to the newly created window. Earlier windows
            // keep their own subscriptions.
            _pasteMenuWindow.PasteMenu.SelectedClipModelToTop += PutSelectedClipModelToTop;

            void ShowPasteMenuWindow()
            {
                // Passing null as the first argument gives a menu without an application name.
                _pasteMenuWindow = new PasteMenuWindow(null, showPinnedClips: false);
            }

            void ShowPasteMenuWindowWithContextSensitiveClips()
            {
                // The current process id is passed along with the request for the active window's
                // title. The window handle and process id that come back are not used here.
                var activeApplicationTitle = WinApiManager.InitActiveApplicationData(ProcessManager.CurrentProcessId, out IntPtr activeWindowHandle, out uint activeProcessId);

                // When no usable title can be read, the plain menu is used instead.
                if (string.IsNullOrWhiteSpace(activeApplicationTitle))
                {
                    ShowPasteMenuWindow();

                    return;
                }

                // The title is put through PrepareFileName with a limit of 50 before it is passed
                // to the menu as the application name.
                var applicationName = FileManager.PrepareFileName(activeApplicationTitle, 50);

                _pasteMenuWindow = new PasteMenuWindow(applicationName, showPinnedClips: false);
            }
        }

        /// <summary>
        /// Creates the paste menu window and shows only pinned clips if they are found.
        /// </summary>
        private void CreatePinnedClipsMenuWindow()
        {
            // Unlike CreatePasteMenuWindow, this method makes no check for empty folders. It
            // always creates and shows the menu, asking for pinned clips only.
            _pasteMenuWindow = new PasteMenuWindow(null, showPinnedClips: true);

            WinApiManager.RememberActiveWindow();

            _pasteMenuWindow.Show();
            _pasteMenuWindow.PasteMenu.SelectedClipModelToTop += PutSelectedClipModelToTop;
        }

        /// <summary>
        /// Opens the paste menu window and pastes the second clip to the active window.
        /// </summary>
        /// <param name="reversePasteMenu">True if the menu has to be reversed, otherwise false.</param>
        private void OpenPasteMenuWindow(bool reversePasteMenu)
        {
            // The reverse flag is stored on ClipboardHistoryManager before either branch runs, so
            // the direct paste and the menu window both see it.
            ClipboardHistoryManager.ReversePasteMenu = reversePasteMenu;

            var clipModelFilePath = ClipboardHistoryManager.ClipModelFilePath;

            // When a clip file path is already set, that clip is pasted directly and no menu is
            // opened. If the path is set but no clip matches it, nothing happens.
            if (clipModelFilePath != null)
            {
                var clipModel = ClipboardHistoryManager.GetClipModelByPath(clipModelFilePath);

                if (clipModel != null)
                {
                    // The flag is cleared before SetClipboard so that putting an existing clip
                    // back on the clipboard is not recorded as a new entry.
                    CallClipboardChanged = false;

                    ClipboardManager.SetClipboard(clipModel, false);

                    (new Thread(() =>
                    {
                        try
                        {
                            if (Settings.Instance.HideWindowAfterClipWasSelected)
                            {
                                // Ctrl+V is sent only when the setting to hide the window after a
                                // selection is on. Otherwise the clip is just left on the
                                // clipboard.
                                WinApiManager.SendCtrlV();
                            }
                        }
                        finally
                        {
                            // Waits 500 ms before clipboard handling is switched back on, so any
                            // late clipboard notification caused by this paste still arrives while
                            // handling is off. The finally block restores the flag even if sending
                            // keys throws.
                            Thread.Sleep(500);

                            CallClipboardChanged = true;
                        }
                    })).Start();
                }
            }
            else
            {
                CreatePasteMenuWindow();
            }
        }

        /// <summary>
        /// Opens the paste menu window and pastes the second clip to the active window.
        /// </summary>
        private void OpenPinnedClipMenuWindow()
        {
            CreatePinnedClipsMenuWindow();
        }

        /// <summary>
        /// Shows the copy menu window.
        /// </summary>
        private void ShowCopyMenuWindow()
        {
            // The copy runs on a separate STA thread that uses the caller's culture. That thread
            // sleeps, sends Ctrl+C, and then hands the reading of the clipboard to the main
            // thread.
            var thread = new Thread(() =>
            {
                // Wait for Windows Explorer to act on the selected data
                Thread.Sleep(300);

                // Do not call the clipboard changed event, otherwise it will be duplicated
                CallClipboardChanged = false;

                // Simulates a copy in whatever application has focus, so the current selection
                // lands on the clipboard.
                WinApiManager.SendCtrlC();

                FormHelper.ExecuteOnMainThread(this, () =>
                {
                    // This sleep runs on the main thread and blocks the UI for 300 ms, which gives
                    // the clipboard time to fill before it is read.
                    Thread.Sleep(300);

                    try
                    {
                        NotificationManager.RefreshNotifications("HotkeyForCopyMenu");

                        var clipboardDataModel = ClipboardManager.CreateClipboardDataModel();

                        if (clipboardDataModel != null)
                        {
                            // For file entries, several selected paths come as a string array and
                            // go to the file overload. A file entry of any other shape opens no
                            // menu.
                            if (clipboardDataModel.EntryType == EntryType.File)
                            {
                                var filePaths = clipboardDataModel.EntryObject as string[];

                                // Explorer: Two or more files were selected
                                if (filePaths != null)
                                {
                                    ShowCopyMenuWindow(filePaths.ToList());
                                }
                            }
                            else
                            {
                                ShowCopyMenuWindow(clipboardDataModel);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"ManagerWindow.{nameof(ShowCopyMenuWindow)}() ==> Error: {ex.Message}", ex);
                    }
                    finally
                    {
                        // Clipboard handling is switched back on from a pool thread after 500 ms,
                        // so the UI thread is not blocked. This runs whether reading the clipboard
                        // worked or threw.
                        ThreadPool.QueueUserWorkItem(t =>
                        {
                            Thread.Sleep(500);

                            CallClipboardChanged = true;
                        });
                    }
                });
            })
            {
                CurrentCulture = CultureInfo.CurrentCulture
            };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Shows the copy menu window.
        /// </summary>
        /// <param name="clipModel">The clip model</param>
        /// <param name="pasteMenuWindowLocation">The location of the paste menu window.</param>
        private void ShowCopyMenuWindow(ClipModel clipModel, Point? pasteMenuWindowLocation)
        {
            // This variant sends no copy keys and leaves CallClipboardChanged alone. The clip's
            // own data is used, and the window is opened at the given location if there is one.
            var thread = new Thread(() =>
            {
                Thread.Sleep(300);

                FormHelper.ExecuteOnMainThread(this, () =>
                {
                    try
                    {
                        NotificationManager.RefreshNotifications("HotkeyForCopyMenu");

                        // Copies the entry type, data and entry object of the stored clip into a
                        // clipboard data model, which the copy menu accepts.
                        var clipboardDataModel = new ClipboardDataModel(clipModel.EntryType, clipModel.Data, clipModel.EntryObject);

                        ShowCopyMenuWindow(clipboardDataModel, pasteMenuWindowLocation);
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"ManagerWindow.{nameof(ShowCopyMenuWindow)}(ClipModel) ==> Error: {ex.Message}", ex);
                    }
                });
            })
            {
                CurrentCulture = CultureInfo.CurrentCulture
            };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Shows the copy menu window.
        /// </summary>
        /// <param name="clipboardDataModel">The clipboard data model.</param>
        /// <param name="location">The location of the paste menu window.</param>
        private void ShowCopyMenuWindow(ClipboardDataModel clipboardDataModel, Point? location = null)
        {
            // Wraps a single model in a one-item list so that all copy menus go through the list
            // overload.
            ShowCopyMenuWindow(new List<ClipboardDataModel> { clipboardDataModel }, location);
        }

        /// <summary>
        /// Shows the copy menu window.
        /// </summary>
        /// <param name="clipboardDataModels">The clipboard data models.</param>
        /// <param name="location">The location of the paste menu window.</param>
        private void ShowCopyMenuWindow(List<ClipboardDataModel> clipboardDataModels, Point? location = null)
        {
            // Clipboard data has to be present
            if (clipboardDataModels != null && clipboardDataModels.Count > 0)
            {
                // Close the previous copy menu window
                if (_copyMenuWindow != null && _copyMenuWindow.Visible)
                {
                    // Only one copy menu is kept. A visible earlier window is closed before a new
                    // one replaces it.
                    _copyMenuWindow.Close();
                    _copyMenuWindow = null;
                }

                _copyMenuWindow = new CopyMenuWindow(clipboardDataModels);

                if (location != null)
                {
                    // The same point is used for both the popup location and the window's own
                    // Location. Without a location, the window's default placement is used.
                    _copyMenuWindow.CopyMenuPopupScreenLocation = _copyMenuWindow.Location = location.Value;
                }

                _copyMenuWindow.Show();
                // The action handler is attached to each new window after it is shown.
                _copyMenuWindow.CopyMenu.CopyMenuActionClick += CopyMenuActionClick;
            }
        }

        /// <summary>
        /// Shows the copy menu window.
        /// </summary>
        /// <param name="filePaths">The file paths.</param>
        private void ShowCopyMenuWindow(List<string> filePaths)
        {
            // A null or empty list opens no window.
            if (filePaths != null && filePaths.Count > 0)
            {
                // Filter out by supported file extensions
                var supportedFilePaths = FileManager.GetSupportedFilePaths(filePaths);

                if (supportedFilePaths.Count > 0)
                {
                    // The extension is taken from the last dot in the first supported path. For
                    // example, a path ending in "b.txt" gives ".txt".
                    var firstIndex = supportedFilePaths[0].LastIndexOf('.'.ToString());

                    if (firstIndex == -1)
                    {
                        // A first path with no dot throws. Callers such as the parameterless
                        // ShowCopyMenuWindow catch and log this inside their try block.
                        throw new Exception($@"The first selected file is not valid. 'supportedFilePaths[0]': {supportedFilePaths[0]}");
                    }

                    var fileExtension = supportedFilePaths[0].Substring(firstIndex);

                    // Every path must end with the first file's extension. EndsWith is
                    // case-sensitive here, so ".txt" and ".TXT" count as different types and
                    // trigger the notification below.
                    if (!string.IsNullOrWhiteSpace(fileExtension) && supportedFilePaths.All(sfp => sfp.EndsWith(fileExtension)))
                    {
                        List<ClipboardDataModel> clipboardDataModels = new List<ClipboardDataModel>();

                        foreach (var supportedFilePath in supportedFilePaths)
                        {
                            var clip = FileManager.GetClip(supportedFilePath, true);

                            if (clip != null)
                            {
                                // Files that give no clip, or whose data is blank, are skipped. If
                                // every file is skipped, the list stays empty and the list
                                // overload shows nothing.
                                var data = GetDataFromClip(clip);

                                if (!string.IsNullOrWhiteSpace(data))
                                {
                                    clipboardDataModels.Add(new ClipboardDataModel(clip.EntryType, data, clip.EntryObject));
                                }
                            }
                        }

                        ShowCopyMenuWindow(clipboardDataModels);

                        return;
                    }

                    // This notification is reached only when the supported files do not share one
                    // extension.
                    NotificationManager.ShowInformation($"{Settings.FullProductName}", $"{Strings.FilesAreOfDifferentTypes}");
                }
            }
        }

        /// <summary>
        /// Shows the translate window.
        /// </summary>
        private void ShowTranslateMenuWindow()
        {
            NotificationManager.RefreshNotifications("TranslateClip");

            // Internet access is checked before anything is copied. Without it, only a warning box
            // is shown.
            if (WinApiManager.IsInternetAvailable())
            {
                (new Thread(() =>
                {
                    // Waits 300 ms before sending Ctrl+C, as the copy menu does. This thread is
                    // not set to STA.
                    Thread.Sleep(300);

                    // Do not call the clipboard changed event, otherwise it will be duplicated
                    CallClipboardChanged = false;

                    WinApiManager.SendCtrlC();

                    FormHelper.ExecuteOnMainThread(this, () =>
                    {
                        Thread.Sleep(300);

                        try
                        {
                            // Only string values are translated. Anything else becomes null
                            // through the cast, and then no window opens.
                            var clipboardDataValue = ClipboardManager.GetClipboardDataValue(false, 3) as string;

                            if (clipboardDataValue != null && !string.IsNullOrWhiteSpace(clipboardDataValue))
                            {
                                // Close the previous translate menu window
                                if (_translateMenuWindow != null && _translateMenuWindow.Visible)
                                {
                                    _translateMenuWindow.Close();
                                    _translateMenuWindow = null;
                                }

                                _translateMenuWindow = new TranslateMenuWindow(clipboardDataValue);
                                _translateMenuWindow.Show();
                                _translateMenuWindow.TranslateMenu.TranslateMenuActionClick += TranslateMenuActionClick;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"ManagerWindow.{nameof(ShowTranslateMenuWindow)}() ==> Error: {ex.Message}", ex);
                        }
                        finally
                        {
                            // Unlike the copy menu, this restores clipboard handling at once on
                            // the main thread, with no extra delay.
                            CallClipboardChanged = true;
                        }
                    });
                })).Start();
            }
            else
            {
                InformationManager.ShowMessageBox(Strings.InternetIsNotAvailable, this, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Registers global hotkeys for opening paste menu with formatting.
        /// </summary>
        /// <returns>The velrinia error message, otherwise null.</returns>
        private VelriNiaMessage RegisterPopupMenuWithFormattingHotKeys()
        {
            // Unregister the previous hotkeys for opening paste menu with formatting
            WinApiManager.UnregisterHotKeys(this.Handle, Settings.Instance.GlobalContextMenuKeys.Id);

            // Key1 and Key2 are OR'ed into the modifier argument and Key3 is the key itself. When
            // the setting is disabled, the hotkey is only unregistered and null is returned.
            if (Settings.Instance.GlobalContextMenuKeys.Enabled && !WinApiManager.RegisterHotKeys(this.Handle,
                    Settings.Instance.GlobalContextMenuKeys.Id,
                    (uint)Settings.Instance.GlobalContextMenuKeys.Key1 | (uint)Settings.Instance.GlobalContextMenuKeys.Key2,
                    (uint)Settings.Instance.GlobalContextMenuKeys.Key3))
            {
                // On failure, InitializeHotKeysRegistration is called for these settings before
                // the warning is logged. The warning message is returned instead of being shown,
                // and null means success or disabled.
                InitializeHotKeysRegistration(Settings.Instance.GlobalContextMenuKeys, true);

                var hotKeysAsString = Settings.Instance.GlobalContextMenuKeys.GetHotKeysAsString(true, false);

                Log.Warning($"{nameof(ManagerWindow)}.{nameof(RegisterPopupMenuWithFormattingHotKeys)} => Failed to register hotkeys ({hotKeysAsString}).");

                return new VelriNiaMessage(
                    VelriNiaMessage.VelriNiaMessageType.Warning,
                    string.Format(Strings.ErrorRegisterGlobalHotkeys, hotKeysAsString, Strings.OpenPasteMenuWithFormatting),
                    hotKeysAsString,
                    VelriNiaMessage.TextType.RegisterHotKey);
            }

            return null;
        }

        /// <summary>
        /// Registers global hotkeys for taking screen recording gif image.
        /// </summary>
        /// <returns>The velrinia error message, otherwise null.</returns>
        private VelriNiaMessage RegisterScreenRecordingGif()
        {
            // Unregister the previous hotkeys for taking screen recording gif image
            WinApiManager.UnregisterHotKeys(this.Handle, Settings.Instance.GlobalScreenRecordingGifKeys.Id);

            // Uses the same unregister-then-register pattern as the paste menu hotkeys. Here the
            // settings and message text are for GIF screen recording.
            if (Settings.Instance.GlobalScreenRecordingGifKeys.Enabled && !WinApiManager.RegisterHotKeys(this.Handle,
                    Settings.Instance.GlobalScreenRecordingGifKeys.Id,
                    (uint)Settings.Instance.GlobalScreenRecordingGifKeys.Key1 | (uint)Settings.Instance.GlobalScreenRecordingGifKeys.Key2,
                    (uint)Settings.Instance.GlobalScreenRecordingGifKeys.Key3))
            {
                // A failed registration is passed to InitializeHotKeysRegistration and returned as
                // a warning message. It is not thrown.
                InitializeHotKeysRegistration(Settings.Instance.GlobalScreenRecordingGifKeys, true);

                var hotKeysAsString = Settings.Instance.GlobalScreenRecordingGifKeys.GetHotKeysAsString(true, false);

                Log.Warning($"{nameof(ManagerWindow)}.{nameof(RegisterScreenRecordingGif)} => Failed to register hotkeys ({hotKeysAsString}).");

                return new VelriNiaMessage(
                    VelriNiaMessage.VelriNiaMessageType.Warning,
                    string.Format(Strings.ErrorRegisterGlobalHotkeys, hotKeysAsString, Strings.ScreenRecordingGifImage),
                    hotKeysAsString,
                    VelriNiaMessage.TextType.RegisterHotKey);
            }

            return null;
        }

        /// <summary>
        /// Registers global hotkeys for taking screen recording mp4 video.
        /// </summary>
        /// <returns>The velrinia error message, otherwise null.</returns>
        private VelriNiaMessage RegisterScreenRecordingMp4()
        {
            // Unregister the previous hotkeys for taking screen recording mp4 video
            WinApiManager.UnregisterHotKeys(this.Handle, Settings.Instance.GlobalScreenRecordingMp4Keys.Id);

            // Uses the same pattern for MP4 screen recording, with its own Id in the settings.
            if (Settings.Instance.GlobalScreenRecordingMp4Keys.Enabled && !WinApiManager.RegisterHotKeys(this.Handle,
                    Settings.Instance.GlobalScreenRecordingMp4Keys.Id,
                    (uint)Settings.Instance.GlobalScreenRecordingMp4Keys.Key1 | (uint)Settings.Instance.GlobalScreenRecordingMp4Keys.Key2,
                    (uint)Settings.Instance.GlobalScreenRecordingMp4Keys.Key3))
            {
                // On failure, the settings are handed to InitializeHotKeysRegistration and a
                // warning naming the MP4 recording action is returned.
                InitializeHotKeysRegistration(Settings.Instance.GlobalScreenRecordingMp4Keys, true);

                var hotKeysAsString = Settings.Instance.GlobalScreenRecordingMp4Keys.GetHotKeysAsString(true, false);

                Log.Warning($"{nameof(ManagerWindow)}.{nameof(RegisterScreenRecordingMp4)} => Failed to register hotkeys ({hotKeysAsString}).");

                return new VelriNiaMessage(
                    VelriNiaMessage.VelriNiaMessageType.Warning,
                    string.Format(Strings.ErrorRegisterGlobalHotkeys, hotKeysAsString, Strings.ScreenRecordingMp4Video),
                    hotKeysAsString,
                    VelriNiaMessage.TextType.RegisterHotKey);
            }

            return null;
        }

        /// <summary>
        /// Registers global hotkeys for pinned items.
        /// </summary>
        /// <returns>The velrinia error message, otherwise null.</returns>
        private List<VelriNiaMessage> RegisterPinnedItemsHotKeys()
        {
            // Unlike the single hotkey methods, this returns a list that is never null. An empty
            // list means every key was registered or the feature is disabled.
            var messages = new List<VelriNiaMessage>();

            // All earlier pinned clip hotkeys are removed before registering again, so changed
            // settings do not leave old combinations behind.
            UnRegisterPinnedItemsHotKeys();

            if (Settings.Instance.GlobalPinnedClipsHotKeys.Enabled)
            {
                for (int i = 0; i < KeyboardManager.NumericKeys.Length; i++)
                {
                    // One hotkey is registered for each entry in NumericKeys. All of them use the
                    // same Id and the same Key1 and Key2 modifiers, and Key3 from the settings is
                    // not used as the key.
                    if (!WinApiManager.RegisterHotKeys(this.Handle,
                            Settings.Instance.GlobalPinnedClipsHotKeys.Id,
                            (uint)Settings.Instance.GlobalPinnedClipsHotKeys.Key1 | (uint)Settings.Instance.GlobalPinnedClipsHotKeys.Key2,
                            (uint)KeyboardManager.NumericKeys[i]))
                    {
                        // The message text replaces the name of Key3 with the loop index i. The
                        // index i is not the value taken from NumericKeys.
                        var hotKeysAsString = Settings.Instance.GlobalPinnedClipsHotKeys.GetHotKeysAsString(false).Replace(Settings.Instance.GlobalPinnedClipsHotKeys.Key3.ToString(), i.ToString());

                        Log.Warning($"{nameof(ManagerWindow)}.{nameof(RegisterPinnedItemsHotKeys)} => Failed to register hotkeys {hotKeysAsString}");

                        // Each failed key adds its own warning, so several failures give several
                        // messages.
                        messages.Add(new VelriNiaMessage(
                            VelriNiaMessage.VelriNiaMessageType.Warning,
                            string.Format(Strings.ErrorRegisterGlobalHotkeys, hotKeysAsString, Strings.PinnedClips),
                            hotKeysAsString,
                            VelriNiaMessage.TextType.RegisterHotKey));
                    }
                }
            }

            return messages;
        }

        /// <summary>
        /// Unregisters global hotkeys for pinned items.
        /// </summary>
        private void UnRegisterPinnedItemsHotKeys()
        {
            // One unregister call is made per numeric key, which matches the number of
            // registrations RegisterPinnedItemsHotKeys makes under this Id.
            for (int i = 0; i < KeyboardManager.NumericKeys.Length; i++)
            {
                WinApiManager.UnregisterHotKeys(this.Handle, Settings.Instance.GlobalPinnedClipsHotKeys.Id);
            }
        }

        /// <summary>
        /// Registers global hotkeys for opening paste menu without formatting.
        /// </summary>
        /// <returns>The velrinia error message, otherwise null.</returns>
        private VelriNiaMessage RegisterPopupMenuWithoutFormattingHotKeys()
        {
            // Unregister the previous hotkeys for opening paste menu without formatting
            WinApiManager.UnregisterHotKeys(this.Handle, Settings.Instance.GlobalContextMenu2Keys.Id);

            // Uses the same pattern for the paste menu without formatting, with its own Id in the
            // settings.
            if (Settings.Instance.GlobalContextMenu2Keys.Enabled && !WinApiManager.RegisterHotKeys(this.Handle,
                    Settings.Instance.GlobalContextMenu2Keys.Id,
                    (uint)Settings.Instance.GlobalContextMenu2Keys.Key1 | (uint)Settings.Instance.GlobalContextMenu2Keys.Key2,
                    (uint)Settings.Instance.GlobalContextMenu2Keys.Key3))
            {
                // On failure, the settings are handed to InitializeHotKeysRegistration before a
                // warning naming the paste-without-formatting action is returned.
                InitializeHotKeysRegistration(Settings.Instance.GlobalContextMenu2Keys, true);

                var hotKeysAsString = Settings.Instance.GlobalContextMenu2Keys.GetHotKeysAsString(true, false);

                Log.Warning($"{nameof(ManagerWindow)}.{nameof(RegisterPopupMenuWithoutFormattingHotKeys)} => Failed to register hotkeys ({hotKeysAsString}).");

                return new VelriNiaMessage(
                    VelriNiaMessage.VelriNiaMessageType.Warning,
                    string.Format(Strings.ErrorRegisterGlobalHotkeys, hotKeysAsString, Strings.OpenPasteMenuWithoutFormatting),
                    hotKeysAsString,
                    VelriNiaMessage.TextType.RegisterHotKey);
            }

            return null;
        }

        /// <summary>
        /// Registers global hotkeys for opening the paste menu with pinned clips.
        /// </summary>
        /// <returns>The velrinia error message, otherwise null.</returns>
        private VelriNiaMessage RegisterPopupMenuPinnedClipsHotKeys()
        {
            // Unregister the previously saved global hotkeys for opening the paste menu with pinned clips
            WinApiManager.UnregisterHotKeys(this.Handle, Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Id);

            // Uses the same pattern for the hotkey that opens the pinned clips menu. It is
            // separate from the per-digit pinned hotkeys above.
            if (Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Enabled && !WinApiManager.RegisterHotKeys(this.Handle,
                    Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Id,
                    (uint)Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key1 | (uint)Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key2,
                    (uint)Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key3))
            {
                // On failure, the settings are handed to InitializeHotKeysRegistration and a
                // warning naming the open pinned clips action is returned. Null means success or
                // disabled.
                InitializeHotKeysRegistration(Settings.Instance.GlobalContextMenuPinnedClipsHotKeys, true);

                var hotKeysAsString = Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.GetHotKeysAsString(true, false);

                Log.Warning($"{nameof(ManagerWindow)}.{nameof(RegisterPopupMenuPinnedClipsHotKeys)} => Failed to register hotkeys ({hotKeysAsString}).");

                return new VelriNiaMessage(
                    VelriNiaMessage.VelriNiaMessageType.Warning,
                    string.Format(Strings.ErrorRegisterGlobalHotkeys, hotKeysAsString, Strings.OpenPinnedClips),
                    hotKeysAsString,
                    VelriNiaMessage.TextType.RegisterHotKey);
            }

            return null;
        }

        #endregion
    }
}
