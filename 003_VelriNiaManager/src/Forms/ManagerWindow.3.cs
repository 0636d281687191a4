/*
 * Registers the window's global hotkeys from Settings.Instance, opens clips in an external
 * application and writes edits back into the history, and sets up DPI-dependent sizes, font
 * scaling, the warnings dialog and the tray icon text. Each Register*Keys helper unregisters its
 * model's Id, registers it again if enabled, and returns a VelriNiaMessage on failure or null
 * otherwise. RegisterHotkeys gathers these results and ShowWarningsWindow shows the non-null ones
 * once the form is shown. OpenApplication hands its write-back to the UI thread and runs it under
 * _locker. InitializeMembers has to run before InitScalingManager, because it sets
 * BasicDefaultFontSize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.Manager.Properties;
using H.Socket.IO;
using Newtonsoft.Json;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Class that respesents a ManagerWindow.
    /// </summary>
    public partial class ManagerWindow : Form
    {
        #region Methods

        #region Hotkey Registration Helpers
        /// <summary>
        /// Unregisters first so a changed key combination replaces the old one under the same Id.
        /// Key1 and Key2 are OR-ed into the modifier flags and Key3 is passed as the key. Unlike
        /// most helpers below, this one also mirrors the combination into the menu item's shortcut
        /// text, and clears that text when disabled.
        /// </summary>
        private VelriNiaMessage RegisterAttachToClipboardKeys()
        {
            var result = WinApiManager.UnregisterHotKeys(Handle, Settings.Instance.GlobalAttachToClipboardKeys.Id);

            if (Settings.Instance.GlobalAttachToClipboardKeys.Enabled)
            {
                enabledToolStripMenuItem.ShortcutKeyDisplayString = Settings.Instance.GlobalAttachToClipboardKeys.GetHotKeysAsString(true, false);

                // On failure the model is flagged with RegistrationFailed and an error message
                // carrying the key text is returned, but the menu shortcut text set just above
                // stays in place.
                if (!(WinApiManager.RegisterHotKeys(Handle, Settings.Instance.GlobalAttachToClipboardKeys.Id, (uint)Settings.Instance.GlobalAttachToClipboardKeys.Key1 | (uint)Settings.Instance.GlobalAttachToClipboardKeys.Key2, (uint)Settings.Instance.GlobalAttachToClipboardKeys.Key3)))
                {
                    InitializeHotKeysRegistration(Settings.Instance.GlobalAttachToClipboardKeys, true);

                    var fullHotKeysAsString = Settings.Instance.GlobalAttachToClipboardKeys.GetHotKeysAsString(true, false);
                    Log.Warning($"ManagerWindow.{nameof(RegisterAttachToClipboardKeys)} => Failed to register hotkeys ({fullHotKeysAsString}).");

                    return new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Error, string.Format(Strings.ErrorRegisterAttachToClipboardHotKeys, fullHotKeysAsString), fullHotKeysAsString);
                }
            }
            else
            {
                // Disabled hotkeys show no shortcut text on the menu item; the unregister call
                // above has already released any earlier registration.
                enabledToolStripMenuItem.ShortcutKeyDisplayString = null;
            }

            return null;
        }
        /// <summary>
        /// Follows the same unregister, register and report steps as RegisterAttachToClipboardKeys,
        /// but it updates the simplify-formatting menu item. It formats the error with the shared
        /// global-hotkeys template and the localized action name.
        /// </summary>
        private VelriNiaMessage RegisterSimplifyFormattingKeys()
        {
            var result = WinApiManager.UnregisterHotKeys(Handle, Settings.Instance.GlobalSimplifyFormattingKeys.Id);

            if (Settings.Instance.GlobalSimplifyFormattingKeys.Enabled)
            {
                simplifyFormattingToolStripMenuItem.ShortcutKeyDisplayString = Settings.Instance.GlobalSimplifyFormattingKeys.GetHotKeysAsString(true, false);

                if (!(WinApiManager.RegisterHotKeys(Handle, Settings.Instance.GlobalSimplifyFormattingKeys.Id, (uint)Settings.Instance.GlobalSimplifyFormattingKeys.Key1 | (uint)Settings.Instance.GlobalSimplifyFormattingKeys.Key2, (uint)Settings.Instance.GlobalSimplifyFormattingKeys.Key3)))
                {
                    InitializeHotKeysRegistration(Settings.Instance.GlobalSimplifyFormattingKeys, true);

                    var fullHotKeysAsString = Settings.Instance.GlobalSimplifyFormattingKeys.GetHotKeysAsString(true, false);
                    Log.Warning($"ManagerWindow.{nameof(RegisterSimplifyFormattingKeys)} => Failed to register hotkeys ({fullHotKeysAsString}).");

                    return new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Error, string.Format(Strings.ErrorRegisterGlobalHotkeys, fullHotKeysAsString, Strings.ToggleSimplifyFormattingOnOff), fullHotKeysAsString);
                }
            }
            else
            {
                simplifyFormattingToolStripMenuItem.ShortcutKeyDisplayString = null;
            }
            return null;
        }
        /// <summary>
        /// Unregisters, then registers only when enabled. This helper and the next three touch no
        /// menu item, so a disabled setting simply leaves the Id unregistered and returns null.
        /// </summary>
        private VelriNiaMessage RegisterCreateNewBlankClipKeys()
        {
            var result = WinApiManager.UnregisterHotKeys(Handle, Settings.Instance.GlobalCreateNewBlankClipKeys.Id);

            if (Settings.Instance.GlobalCreateNewBlankClipKeys.Enabled)
            {
                if (!(WinApiManager.RegisterHotKeys(Handle, Settings.Instance.GlobalCreateNewBlankClipKeys.Id, (uint)Settings.Instance.GlobalCreateNewBlankClipKeys.Key1 | (uint)Settings.Instance.GlobalCreateNewBlankClipKeys.Key2, (uint)Settings.Instance.GlobalCreateNewBlankClipKeys.Key3)))
                {
                    InitializeHotKeysRegistration(Settings.Instance.GlobalCreateNewBlankClipKeys, true);

                    var fullHotKeysAsString = Settings.Instance.GlobalCreateNewBlankClipKeys.GetHotKeysAsString(true, false);
                    Log.Warning($"ManagerWindow.{nameof(RegisterCreateNewBlankClipKeys)} => Failed to register hotkeys ({fullHotKeysAsString}).");

                    // The second format argument names the action, so one shared template serves
                    // every global hotkey failure.
                    return new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Error, string.Format(Strings.ErrorRegisterGlobalHotkeys, fullHotKeysAsString, Strings.CreateNewBlankClip), fullHotKeysAsString);
                }
            }
            return null;
        }
        /// <summary>
        /// Same pattern as RegisterCreateNewBlankClipKeys, with the open-recent-clip-in-editor
        /// action name in the error text.
        /// </summary>
        private VelriNiaMessage RegisterOpenRecentClipInEditorKeys()
        {
            var result = WinApiManager.UnregisterHotKeys(Handle, Settings.Instance.GlobalOpenRecentClipInEditorKeys.Id);

            if (Settings.Instance.GlobalOpenRecentClipInEditorKeys.Enabled)
            {
                if (!(WinApiManager.RegisterHotKeys(Handle, Settings.Instance.GlobalOpenRecentClipInEditorKeys.Id, (uint)Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key1 | (uint)Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key2, (uint)Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key3)))
                {
                    InitializeHotKeysRegistration(Settings.Instance.GlobalOpenRecentClipInEditorKeys, true);

                    var fullHotKeysAsString = Settings.Instance.GlobalOpenRecentClipInEditorKeys.GetHotKeysAsString(true, false);
                    Log.Warning($"ManagerWindow.{nameof(RegisterOpenRecentClipInEditorKeys)} => Failed to register hotkeys ({fullHotKeysAsString}).");

                    return new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Error, string.Format(Strings.ErrorRegisterGlobalHotkeys, fullHotKeysAsString, Strings.OpenRecentClipInEditor), fullHotKeysAsString);
                }
            }
            return null;
        }
        /// <summary>
        /// Same pattern as RegisterCreateNewBlankClipKeys, with the save-recent-clip-as-file action
        /// name in the error text.
        /// </summary>
        private VelriNiaMessage RegisterSaveRecentClipAsFileKeys()
        {
            var result = WinApiManager.UnregisterHotKeys(Handle, Settings.Instance.GlobalSaveRecentClipAsFileKeys.Id);

            if (Settings.Instance.GlobalSaveRecentClipAsFileKeys.Enabled)
            {
                if (!(WinApiManager.RegisterHotKeys(Handle, Settings.Instance.GlobalSaveRecentClipAsFileKeys.Id, (uint)Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key1 | (uint)Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key2, (uint)Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key3)))
                {
                    InitializeHotKeysRegistration(Settings.Instance.GlobalSaveRecentClipAsFileKeys, true);

                    var fullHotKeysAsString = Settings.Instance.GlobalSaveRecentClipAsFileKeys.GetHotKeysAsString(true, false);
                    Log.Warning($"ManagerWindow.{nameof(RegisterSaveRecentClipAsFileKeys)} => Failed to register hotkeys ({fullHotKeysAsString}).");

                    return new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Error, string.Format(Strings.ErrorRegisterGlobalHotkeys, fullHotKeysAsString, Strings.SaveRecentClipAsFile), fullHotKeysAsString);
                }
            }
            return null;
        }
        /// <summary>
        /// Same pattern as RegisterCreateNewBlankClipKeys, with the show-actions-menu name in the
        /// error text.
        /// </summary>
        private VelriNiaMessage RegisterShowActionMenuKeys()
        {
            var result = WinApiManager.UnregisterHotKeys(Handle, Settings.Instance.GlobalShowActionMenuKeys.Id);

            if (Settings.Instance.GlobalShowActionMenuKeys.Enabled)
            {
                if (!(WinApiManager.RegisterHotKeys(Handle, Settings.Instance.GlobalShowActionMenuKeys.Id, (uint)Settings.Instance.GlobalShowActionMenuKeys.Key1 | (uint)Settings.Instance.GlobalShowActionMenuKeys.Key2, (uint)Settings.Instance.GlobalShowActionMenuKeys.Key3)))
                {
                    InitializeHotKeysRegistration(Settings.Instance.GlobalShowActionMenuKeys, true);

                    var fullHotKeysAsString = Settings.Instance.GlobalShowActionMenuKeys.GetHotKeysAsString(true, false);
                    Log.Warning($"ManagerWindow.{nameof(RegisterShowActionMenuKeys)} => Failed to register hotkeys ({fullHotKeysAsString}).");

                    return new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Error, string.Format(Strings.ErrorRegisterGlobalHotkeys, fullHotKeysAsString, Strings.ShowActionsMenu), fullHotKeysAsString);
                }
            }
            return null;
        }
        /// <summary>
        /// Same pattern as RegisterCreateNewBlankClipKeys, with the show-translate-menu name in the
        /// error text.
        /// </summary>
        private VelriNiaMessage RegisterShowTranslateMenuKeys()
        {
            var result = WinApiManager.UnregisterHotKeys(Handle, Settings.Instance.GlobalShowTranslateMenuKeys.Id);

            if (Settings.Instance.GlobalShowTranslateMenuKeys.Enabled)
            {
                if (!(WinApiManager.RegisterHotKeys(Handle, Settings.Instance.GlobalShowTranslateMenuKeys.Id, (uint)Settings.Instance.GlobalShowTranslateMenuKeys.Key1 | (uint)Settings.Instance.GlobalShowTranslateMenuKeys.Key2, (uint)Settings.Instance.GlobalShowTranslateMenuKeys.Key3)))
                {
                    InitializeHotKeysRegistration(Settings.Instance.GlobalShowTranslateMenuKeys, true);

                    var fullHotKeysAsString = Settings.Instance.GlobalShowTranslateMenuKeys.GetHotKeysAsString(true, false);
                    Log.Warning($"ManagerWindow.{nameof(RegisterShowTranslateMenuKeys)} => Failed to register hotkeys ({fullHotKeysAsString}).");

                    return new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Error, string.Format(Strings.ErrorRegisterGlobalHotkeys, fullHotKeysAsString, Strings.ShowTranslateMenu), fullHotKeysAsString);
                }
            }
            return null;
        }
        /// <summary>
        /// Takes one of two paths. With UndefinedModifiers set, it only tests whether a bare
        /// PrintScreen can be registered and reports a warning if it cannot. Otherwise it registers
        /// the configured combination like the other helpers and reports an error on failure.
        /// </summary>
        private VelriNiaMessage RegisterScreenshotHotKeys()
        {
            var result = WinApiManager.UnregisterHotKeys(Handle, Settings.Instance.GlobalScreenshotKeys.Id);

            if (Settings.Instance.GlobalScreenshotKeys.Enabled)
            {
                if (Settings.Instance.GlobalScreenshotKeys.UndefinedModifiers)
                {
                    // The probe uses a fixed temporary Id with no modifiers. OR-ing Keys.None
                    // (zero) leaves just PrintScreen. On success the probe is removed at once, so
                    // on this path no hotkey stays registered under the model's own Id.
                    if (WinApiManager.RegisterHotKeys(Handle, 1234567890, 0, (uint)Keys.PrintScreen | (uint)Keys.None | (uint)Keys.None))
                    {
                        WinApiManager.UnregisterHotKeys(Handle, 1234567890);
                    }
                    else
                    {
                        // A failed probe flags the model and returns a Warning, not an Error, and
                        // logs nothing, unlike the configured-combination branch.
                        InitializeHotKeysRegistration(Settings.Instance.GlobalScreenshotKeys, true);

                        var fullHotKeysAsString = Settings.Instance.GlobalScreenshotKeys.GetHotKeysAsString(true, false);
                        return new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Warning, string.Format(Strings.WarningRegisterScreenshotHotKeys, fullHotKeysAsString), fullHotKeysAsString);
                    }
                }
                else
                {
                    if (!(WinApiManager.RegisterHotKeys(Handle, Settings.Instance.GlobalScreenshotKeys.Id, (uint)Settings.Instance.GlobalScreenshotKeys.Key1 | (uint)Settings.Instance.GlobalScreenshotKeys.Key2, (uint)Settings.Instance.GlobalScreenshotKeys.Key3)))
                    {
                        InitializeHotKeysRegistration(Settings.Instance.GlobalScreenshotKeys, true);

                        var fullHotKeysAsString = Settings.Instance.GlobalScreenshotKeys.GetHotKeysAsString(true, false);
                        Log.Warning($"ManagerWindow.{nameof(RegisterScreenshotHotKeys)} => Failed to register hotkeys ({fullHotKeysAsString}).");

                        return new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Error, string.Format(Strings.ErrorRegisterScreenshotHotKeys, fullHotKeysAsString), fullHotKeysAsString);
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Records the registration outcome on the model. Every caller in this part passes true
        /// after a failed registration; nothing here resets the flag when a later registration
        /// succeeds.
        /// </summary>
        private void InitializeHotKeysRegistration(Models.GlobalHotKeysModel globalHotKeysModel, bool fail)
        {
            globalHotKeysModel.RegistrationFailed = fail;
        }
        #endregion

        #region Keyboard Hook

        /// <summary>
        /// Installs the keyboard hook only if the hook object exists; when _keyboardWindowsHook is
        /// null the call does nothing.
        /// </summary>
        private void SetWindowsHooks()
        {
            if (_keyboardWindowsHook != null)
            {
                _keyboardWindowsHook.SetWindowsHook();
            }
        }
        /// <summary>
        /// Counterpart of SetWindowsHooks with the same null guard, so calling it without a hook
        /// object is harmless.
        /// </summary>
        private void UnhookWindowsHooks()
        {
            if (_keyboardWindowsHook != null)
            {
                _keyboardWindowsHook.UnhookWindowsHook();
            }
        }
        #endregion

        #region Application Methods
        /// <summary>
        /// Opens a clip in its associated application. Protected or unsaved clips are first written
        /// to a temporary file, and the timestamp returned by SaveClip is kept for comparison.
        /// </summary>
        private void OpenApplication(ClipModel clipModel)
        {
            var filePath = clipModel.FilePath;
            var isTemplary = false;
            DateTime previousDateTime = DateTime.MinValue;
            if (clipModel.IsProtected || !clipModel.Saved)
            {
                filePath = FileManager.CreateTemporaryFilePath(clipModel.EntryType);

                previousDateTime = FileManager.SaveClip(filePath, clipModel.EntryType, clipModel.EntryObject);
                isTemplary = true;
            }

            // After this returns, a temporary file whose re-read DateTime differs from the saved
            // one counts as edited, and only then is the history updated.
            var processStarted = ApplicationManager.OpenApplication(filePath, clipModel.EntryType);
            if (processStarted && isTemplary)
            {
                var clip = FileManager.GetClip(filePath, false);
                if (!(clip.DateTime.Equals(previousDateTime)))
                {
                    var folderClipModel = ClipboardHistoryManager.GetFolderClipModelByPath(clipModel.ParentFolder.FolderPath);
                    if (folderClipModel != null)
                    {
                        var clipToUpdate = ClipboardHistoryManager.GetClipModelByPath(folderClipModel, clipModel.FilePath);
                        // Skips the update if the target clip is gone, or if the folder already
                        // holds a clip with the same EntryType and UniqueHash. This stops an edit
                        // from creating duplicate content.
                        if ((clipToUpdate != null) && !(folderClipModel.Clips.Any(cl => cl.EntryType == clip.EntryType && cl.UniqueHash.Equals(clip.UniqueHash))))
                        {
                            // The model and list-view changes run on the UI thread under _locker.
                            // Clipboard-change handling and file watching are switched off first,
                            // so the app's own writes are not picked up as new clipboard or file
                            // events.
                            FormHelper.ExecuteOnMainThread(this, () =>
                            {
                                lock (_locker)
                                {
                                    CallClipboardChanged = false;
                                    FileSystemManager.StopWatching();

                                    // Latest-clip folder: the clip is updated in memory with
                                    // DateTime.Now and saved on a thread-pool thread, so the UI
                                    // thread does not wait on disk.
                                    if (folderClipModel.IsLatestClipFolder)
                                    {
                                        var fullText = GetDataFromClip(clip);
                                        clipToUpdate.UpdateContent(clip.EntryType, fullText, clip.EntryObject, clip.FileSize, clip.UniqueHash, false, DateTime.Now);

                                        ThreadPool.QueueUserWorkItem((thread) =>
                                        {
                                            ClipboardHistoryManager.SaveLatestClip(clipToUpdate);
                                        });
                                    }
                                    else
                                    {
                                        // Protected folder: the change is written through the
                                        // general protected folder's archive with its password,
                                        // and that save's timestamp becomes the clip's time. A
                                        // locked archive file makes the update fail with a warning
                                        // box. Folders that are neither latest nor protected are
                                        // not updated on this path.
                                        if (folderClipModel.IsProtected)
                                        {
                                            var latestFolder = clipToUpdate.ParentFolder.GetGeneralProtectedFolder();
                                            if (FileManager.IsFileLocked(latestFolder.FolderPath))
                                            {
                                                InformationManager.ShowMessageBox(string.Format(Strings.ClipHasFailedToUpdateBecauseFileIsInUse, latestFolder.FolderPath), this, MessageBoxIcon.Warning, Settings.FullProductName);
                                            }
                                            else
                                            {
                                                var savedDateTime = FileManager.UpdateProtectedClip(latestFolder.FolderPath, latestFolder.Password, clipToUpdate.FilePath, clipToUpdate.EntryType, clip.EntryObject);

                                                string fullText = GetDataFromClip(clip);
                                                clipToUpdate.UpdateContent(clip.EntryType, fullText, clip.EntryObject, clip.FileSize, clip.UniqueHash, false, savedDateTime);
                                            }
                                        }
                                    }
                                    // The list is reloaded only when the edited folder is the one
                                    // on display. A clip whose Key is 0 is also pushed back to the
                                    // system clipboard.
                                    if (folderClipModel.Equals(listViewClipboardDataStore.CurrentFolderClipModel))
                                    {
                                        ReloadListViewClipboardData(folderClipModel, true);
                                        if (clipToUpdate.Key == 0)
                                        {
                                            ClipboardManager.SetClipboard(clipToUpdate, false);
                                        }
                                    }
                                }
                            });
                        }
                    }
                }
                // Deletes the temporary copy once the edit check is done. This runs only when the
                // process started and a temporary file was made; the UI-thread update above has
                // already captured the clip it re-read.
                FileManager.SafeDeleteFile(filePath, true);
            }
        }


        #endregion

        /// <summary>
        /// Caches the window handle, default size and splitter position for later restore, takes
        /// the list font size as the base for scaling, and picks item heights and icon sizes from
        /// the horizontal DPI.
        /// </summary>
        private void InitializeMembers()
        {
            _handle = Handle;
            _defaultWidth = Width;
            _defaultHeight = Height;
            _defaultSplitterDistance = splitContainerMain.SplitterDistance;
            _keysConverter = new KeysConverter();

            BasicDefaultFontSize = listViewClipboardDataStore.Font.Size;
            IsFirstDownloadLatestClips = true;

            using (Graphics g = CreateGraphics())
            {
                _currentDpi = g.DpiX;
            }
            // DPI buckets go upward. For example, DpiX 144 fails the checks at and below 120 and
            // matches the 144 bucket, giving tree items 36 px high, 24x24 filter icons and 18x18
            // list icons. Anything above 240 reuses the 240 sizes.
            if (_currentDpi <= _defaultDpi)
            {
                _treeViewFilterItemHeight = 24;
                _treeViewFilterImageSize = new Size(16, 16);

                _listViewClipboardDataStoreImageSize = new Size(16, 16);
            }
            else if (_currentDpi <= 120)
            {
                _treeViewFilterItemHeight = 30;
                _treeViewFilterImageSize = new Size(16, 16);

                _listViewClipboardDataStoreImageSize = new Size(16, 16);
            }
            else if (_currentDpi <= 144)
            {
                _treeViewFilterItemHeight = 36;
                _treeViewFilterImageSize = new Size(24, 24);

                _listViewClipboardDataStoreImageSize = new Size(18, 18);
            }
            else if (_currentDpi <= 168)
            {
                _treeViewFilterItemHeight = 42;
                _treeViewFilterImageSize = new Size(24, 24);

                _listViewClipboardDataStoreImageSize = new Size(20, 20);
            }
            else if (_currentDpi <= 192)
            {
                _treeViewFilterItemHeight = 48;
                _treeViewFilterImageSize = new Size(32, 32);

                _listViewClipboardDataStoreImageSize = new Size(22, 22);
            }
            else if (_currentDpi <= 240)
            {
                _treeViewFilterItemHeight = 54;
                _treeViewFilterImageSize = new Size(32, 32);

                _listViewClipboardDataStoreImageSize = new Size(24, 24);
            }
            else
            {
                _treeViewFilterItemHeight = 54;
                _treeViewFilterImageSize = new Size(32, 32);

                _listViewClipboardDataStoreImageSize = new Size(24, 24);
            }
        }
        /// <summary>
        /// Gives each control its base font size for ScalingManager, then applies them all at once.
        /// The tray icon also receives BasicDefaultFontSize + 1, which InitializeMembers must have
        /// set first.
        /// </summary>
        private void InitScalingManager()
        {
            ScalingManager.AddControl(mainMenuStrip, 11);
            ScalingManager.AddControl(textBoxSearch, 12);
            ScalingManager.AddControl(treeViewFilter, 14);
            ScalingManager.AddControl(listViewClipboardDataStore, 14);
            ScalingManager.AddControl(statusStrip, 10.5f);
            ScalingManager.AddControl(notifyIcon, 11, BasicDefaultFontSize + 1);

            ScalingManager.UpdateFontSize();
        }
        /// <summary>
        /// Subscribes to restart requests before registering hotkeys, so a restart raised during
        /// setup is still handled.
        /// </summary>
        private void InitializeSettings()
        {
            Settings.Instance.RestartRequested += Settings_RestartRequested;
            RegisterHotkeys();
        }

        /// <summary>
        /// EventData1 chooses both the message, recommended or required restart, and the flag
        /// passed to RestartApplication.
        /// </summary>
        private void Settings_RestartRequested(object sender, CustomEventArgs<string, bool> e)
        {
            RestartApplication(e.EventData1 ? Strings.SettingsRequestedRecommened : Strings.SettingsRequestedRestart, e.EventData1);
        }

        /// <summary>
        /// Calls each registration helper in a fixed order and collects the result of every one,
        /// nulls included. Pinned items can add several messages, hence AddRange.
        /// </summary>
        public void RegisterHotkeys()
        {
            var registerHotKeysMessages = new List<VelriNiaMessage>();
            registerHotKeysMessages.Add(RegisterPopupMenuWithFormattingHotKeys());

            registerHotKeysMessages.Add(RegisterPopupMenuWithoutFormattingHotKeys());
            registerHotKeysMessages.Add(RegisterPopupMenuPinnedClipsHotKeys());

            #region Clipboard

            registerHotKeysMessages.Add(RegisterAttachToClipboardKeys());
            registerHotKeysMessages.Add(RegisterSimplifyFormattingKeys());
            registerHotKeysMessages.Add(RegisterCreateNewBlankClipKeys());
            registerHotKeysMessages.Add(RegisterOpenRecentClipInEditorKeys());
            registerHotKeysMessages.Add(RegisterSaveRecentClipAsFileKeys());
            registerHotKeysMessages.Add(RegisterShowActionMenuKeys());
            registerHotKeysMessages.Add(RegisterShowTranslateMenuKeys());
            #endregion

            #region Screenshots
            registerHotKeysMessages.Add(RegisterScreenshotHotKeys());
            #endregion

            #region Screen Recording
            registerHotKeysMessages.Add(RegisterScreenRecordingGif());
            registerHotKeysMessages.Add(RegisterScreenRecordingMp4());
            #endregion

            #region Pinned Items
            registerHotKeysMessages.AddRange(RegisterPinnedItemsHotKeys());
            #endregion



            // The warnings are shown from the form's Shown event, not right away, so they appear
            // once the main window is visible.
            Shown += (s, e) =>
            {
                ShowWarningsWindow(registerHotKeysMessages);
            };
        }

        /// <summary>
        /// Drops the null entries, which stand for successful registrations, and opens the warnings
        /// dialog only when a message remains. This changes the list passed in.
        /// </summary>
        private void ShowWarningsWindow(List<VelriNiaMessage> registerHotKeysMessages)
        {
            registerHotKeysMessages.RemoveAll(item => item == null);
            if (registerHotKeysMessages.Count > 0)
            {
                // The dialog runs modally on its own thread, so the main window stays responsive.
                // That thread is set to STA, which WinForms dialogs need.
                var thread = new Thread(() =>
                {
                    try
                    {
                        // The thread starts with the caller's culture. It switches to the
                        // configured language only when the names differ, so the dialog text
                        // follows the user's language setting.
                        if (!(Thread.CurrentThread.CurrentCulture.Name.Equals(Settings.Instance.LanguageCode)))
                        {
                            ThreadManager.SetCultureInfoForCurrentThread(Settings.Instance.LanguageCode);
                        }
                        new WarningsWindow(registerHotKeysMessages, null, this) { ShowInTaskbar = true }.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"ManagerWindow.{nameof(ShowWarningsWindow)}() ==> Error: " + ex.Message, ex);
                    }
                })
                {
                    CurrentCulture = CultureInfo.CurrentCulture
                };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
        }

        /// <summary>
        /// Selecting marks every item. Deselecting works only when something is selected, and only
        /// then resets the rename timer with -1, so clicking empty space with nothing selected has
        /// no side effect.
        /// </summary>
        private void SelectListViewClipboardDataStoreItems(bool selected)
        {
            if (selected)
            {
                listViewClipboardDataStore.Items.OfType<ListViewItem>().ToList().ForEach(item => item.Selected = true);
            }
            else
            {
                if (listViewClipboardDataStore.SelectedItems.Count > 0)
                {
                    listViewClipboardDataStore.Items.OfType<ListViewItem>().ToList().ForEach(item => item.Selected = false);
                    InitTimerRenameClip(-1);
                }
            }
        }

        /// <summary>
        /// Moves or copies clips between folders. It does nothing when the receiver is the
        /// latest-clip folder, by either check, when the receiver equals the sender, or when the
        /// clip list is null or empty.
        /// </summary>
        private bool MoveClipModels(FolderClipModel folderClipModelSender, FolderClipModel folderClipModelReceiver, List<ClipModel> clipModels, bool deleteOriginalClips, ref List<string> missingFolders)
        {
            var refreshUnlockedProtectedFolderClipModel = false;
            if (!folderClipModelReceiver.IsLatestClipFolder && (folderClipModelReceiver.ClipFolderType != ClipFolderType.LatestClipFolder) && !folderClipModelReceiver.Equals(folderClipModelSender))
            {
                if (clipModels != null && clipModels.Count > 0)
                {
                    refreshUnlockedProtectedFolderClipModel = false;
                    // Filters the clips against the receiver first. Folders reported as not moved
                    // then have their clip counters recomputed. missingFolders is passed by
                    // reference so the caller collects folders that could not be found.
                    var filteredClipModels = ClipboardHistoryManager.FilteringClipModelsToMove(folderClipModelReceiver, clipModels, true);
                    var notMovedFolders = MovingClipModels(folderClipModelSender, folderClipModelReceiver, filteredClipModels, deleteOriginalClips, ref missingFolders);
                    foreach (var notMovedFolder in notMovedFolders)
                    {
                        ChangeClipsCounter(notMovedFolder);
                    }

                    // Reloads the sender's list, since moved clips leave that view when
                    // deleteOriginalClips is set.
                    ReloadListViewClipboardData(folderClipModelSender, true);
                }
            }
            return refreshUnlockedProtectedFolderClipModel;
        }

        /// <summary>
        /// Builds the tray icon text on a background thread, and only when ShowLastClipContent is
        /// on; otherwise the existing text is left unchanged.
        /// </summary>
        private void SetNotifyIconText(ClipModel clipModel)
        {
            if (Settings.Instance.ShowLastClipContent)
            {
                new Thread(new ThreadStart(() =>
                {
                    try
                    {
                        if (clipModel == null)
                        {
                            notifyIcon.SetData(string.Empty);
                        }
                        else
                        {

                            var fileSize = FileManager.BytesToString(clipModel.FileSize);
                            // Text has the form "[localized type - size] title" and is passed
                            // through GetUserFriendlyText(45) before use. The title honours the
                            // DisplayFileExtensions setting.
                            var text = $"[{clipModel.EntryType.GetLocalizedName()} - {fileSize}] {clipModel.GetTitle(Settings.Instance.DisplayFileExtensions, null)}".GetUserFriendlyText(45);
                            notifyIcon.SetData(text);
                        }
                    }
                    catch
                    {
                        // Any failure while formatting falls back to an empty tray text, so the
                        // thread never ends with an unhandled exception from this block.
                        notifyIcon.SetData(string.Empty);
                    }

                })).Start();
            }
        }

        #endregion Methods
    }
}
