/*
 * Holds helper methods of the manager window that close popup menus, apply localized labels to the
 * main menu, reload clip folders from disk, add or remove password protection on folders, track
 * clip renaming and create new clips. The long folder operations stop file system watching, clear
 * the affected part of the UI and do the heavy loading on a new background thread. That thread
 * restarts watching in a finally block and then hands the results back through
 * FormHelper.ExecuteOnMainThread, which rebuilds the tree and list views and shows any messages.
 * Work that must not overlap with clipboard handling runs under _locker with CallClipboardChanged
 * set to false until it is done.
 */
using VelriNia.Common.Exceptions;
using VelriNia.Common;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.GoogleAnalytics;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.Manager.Properties;
using Google.Cloud.Firestore;
using H.Socket.IO;
using H.WebSockets;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Management;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Cursor = System.Windows.Forms.Cursor;
using File = System.IO.File;
using MessageBox = System.Windows.Forms.MessageBox;
using Stream = System.IO.Stream;
using static VelriNia.Manager.Managers.ClipboardHistoryManager;

namespace VelriNia.Manager.Forms
{
    public partial class ManagerWindow
    {
        // Misc
        private void InitializeClipModelFileSizeByFilePaths(string uniqueHash, string[] filePaths)
        {
            // Computes the total size on a new background thread after a fixed 1000 ms pause, so
            // the caller returns at once. The clip is found again by its unique hash in
            // LatestRootFolder rather than through a held reference, so a clip that is no longer
            // in that folder is left alone. A size of zero or less is never written.
            new Thread(new ThreadStart(() =>
            {
                Thread.Sleep(1000);
                var filesize = FileManager.GetFileSizeByFilePaths(filePaths);
                if (filesize > 0)
                {
                    var clipModel = LatestRootFolder.Clips.FirstOrDefault(c => c.UniqueHash.Equals(uniqueHash));
                    if (clipModel != null)
                    {
                        clipModel.FileSize = filesize;
                    }
                }
            })).Start();
        }

        /// <summary>
        /// Closes the notify icon menu, the paste menu and the copy menu in that order, then asks
        /// GarbageCollectionManager for a full collection with this window and 0 as arguments.
        /// </summary>
        private void CloseAllPopupMenus()
        {
            NotifyIconContextMenuStripClose();
            PasteMenuWindowClose();
            CopyMenuWindowClose();
            GarbageCollectionManager.RunFullGarbageCollection(this, 0);
        }

        private void NotifyIconContextMenuStripClose()
        {
            if (notifyIcon.ContextMenuStrip != null)
            {
                notifyIcon.ContextMenuStrip.Close();
            }
        }

        private void PasteMenuWindowClose()
        {
            if (_pasteMenuWindow != null)
            {
                _pasteMenuWindow.Close();
            }
        }

        private void CopyMenuWindowClose()
        {
            // A copy menu whose type is TextCell is left open; a copy menu of any other type is
            // closed, and a null window is skipped.
            if (_copyMenuWindow != null && _copyMenuWindow.CopyMenu.MenuType != ContextMenuType.TextCell)
            {
                _copyMenuWindow.Close();
            }
        }

        /// <summary>
        /// Runs the search under _locker with CallClipboardChanged off, so clipboard changes are
        /// not handled while the tree filter and list are rebuilt. The flag is turned back on as
        /// soon as SearchClips returns. The cursor, focus and result message are restored later by
        /// a separate thread, after the lock has already been released.
        /// </summary>
        private void StartSearchClips()
        {
            lock (_locker)
            {
                CallClipboardChanged = false;
                ActiveControl = null;
                Cursor = Cursors.WaitCursor;
                InitializeStatusBar(Strings.Searching);

                ReloadTreeViewFilter();

                SearchClips();
                CallClipboardChanged = true;

                new Thread(new ThreadStart(() =>
                {
                    // Waits 300 ms, then runs the UI updates on the main thread, because controls
                    // must not be touched from this worker thread.
                    Thread.Sleep(300);
                    FormHelper.ExecuteOnMainThread(this, () =>
                    {
                        Cursor = Cursors.Default;
                        ActiveControl = textBoxSearch;
                        textBoxSearch.Focus();
                        // The count shown is the number of items in the list view after
                        // SearchClips, so it is the number of matches. The tooltip lists the file
                        // extensions that count as readable text.
                        var message = string.Format(Strings.FoundResults, listViewClipboardDataStore.Items.Count);
                        var toolTipText = string.Format(Strings.FoundResultsMessage, FileManager.GetSupportedFileExtensions(SupportedFileExtensions.ReadableText));
                        InitializeStatusBar(message, Resources.mainmenu_information, toolTipText);
                    });
                })).Start();
            }
        }

        /// <summary>
        /// Each localization method in this group only assigns Strings values to fixed menu items,
        /// so it can run again after a language change without other side effects.
        /// </summary>
        private void MainMenuWindowItemLocalization()
        {
            windowToolStripMenuItem.Text = Strings.Window;
            minimizeToTaskbarToolStripMenuItem.Text = Strings.MinimizeToTaskbar;
            minimizeToNotificationAreaToolStripMenuItem.Text = Strings.MinimizeToNotificationArea;
            exitApplicationToolStripMenuItem.Text = Strings.ExitApplication;
            alwaysOnTopToolStripMenuItem.Text = Strings.AlwaysOnTop;
        }

        private void MainMenuEditItemLocalization()
        {
            editToolStripMenuItem.Text = Strings.MenuEdit;
            clearLatestClipsToolStripMenuItem.Text = Strings.ClearLatestClips;
            saveLatestClipsToolStripMenuItem.Text = Strings.SaveLatestClips;
            forcedUpdateClipsToolStripMenuItem.Text = Strings.ForcedUpdateClips;
        }
        private void MainMenuViewItemLocalization()
        {
            viewToolStripMenuItem.Text = Strings.View;
            viewModeToolStripMenuItem.Text = Strings.ViewMode;
            detailsToolStripMenuItem.Text = Strings.Details;
            tilesToolStripMenuItem.Text = Strings.Tiles;
            useFriendlyTimeInGridToolStripMenuItem.Text = Strings.UseFriendlyTimeInGrid;
            displayFileExtensionsToolStripMenuItem.Text = Strings.DisplayFileExtensions;
            displayImageThumbnailsInsteadOfIconsToolStripMenuItem.Text = Strings.DisplayImageThumbnailsInsteadOfIcons;
            showLastClipContentToolStripMenuItem.Text = Strings.ShowLastClipContenText;
            showLastClipContentToolStripMenuItem.ToolTipText = Strings.ShowLastClipContenTooltip;
        }

        private void MainMenuOptionsItemLocalization()
        {
            optionsToolStripMenuItem.Text = Strings.Options;
            enabledToolStripMenuItem.Text = Strings.EnableClipboardMonitor;
            enabledToolStripMenuItem.ToolTipText = Strings.EnableClipboardMonitorTooltip;

            enableInstantPasteToolStripMenuItem.Text = Strings.EnableInstantPaste;
            enableInstantPasteToolStripMenuItem.ToolTipText = Strings.AutomaticallyPasteSelectedClipFromPasteMenu;
            EnableInstantPasteToolStripMenuItemLocalization();

            startScreenRecordingToolStripMenuItem.Text = Strings.ScreenRecording;
            toolStripMenuItemCompression0Percent.Text = Strings.NoCompression;
            toolStripMenuItemCompression25Percent.Text = Strings.LightCompression;
            toolStripMenuItemCompression50Percent.Text = Strings.Normalcompression;
            toolStripMenuItemCompression75Percent.Text = Strings.StrongCompression;
            toolStripMenuItemCompression100Percent.Text = Strings.HeavyCompression;
            simplifyFormattingToolStripMenuItem.Text = Strings.ToggleSimplifyFormattingOnOff;

            configurationToolStripMenuItem.Text = Strings.Configuration;
            importSettingsToolStripMenuItem.Text = Strings.ImportSettings;
            exportSettingsToolStripMenuItem.Text = Strings.ExportSettings;
        }

        /// <summary>
        /// Despite its name, this localizes the screenshots submenu. The last drop-down item gets
        /// the EnabledScreenshots label, and then each item whose Tag is an int is given a delay
        /// label. Because the loop runs afterwards, an int-tagged last item ends up with its delay
        /// label instead. Items whose tags are not ints are skipped.
        /// </summary>
        private void EnableInstantPasteToolStripMenuItemLocalization()
        {

            enabledScreenshotsToolStripMenuItem.Text = Strings.Screenshots;
            if (enabledScreenshotsToolStripMenuItem.DropDown.Items.Count > 0)
            {
                enabledScreenshotsToolStripMenuItem.DropDown.Items[enabledScreenshotsToolStripMenuItem.DropDown.Items.Count - 1].Text = Strings.EnabledScreenshots;
            }

            for (var i = 0; i < enabledScreenshotsToolStripMenuItem.DropDown.Items.Count; i++)
            {
                var toolStripItem = enabledScreenshotsToolStripMenuItem.DropDown.Items[i];
                var tag = toolStripItem.Tag;
                if (tag is int)
                {
                    // Tags 0 to 5 are the only ones handled. For example, tag 3 becomes "3 "
                    // followed by Strings.Seconds. Any other int tag reaches the default case and
                    // throws.
                    switch ((int)tag)
                    {
                        case 0:
                            toolStripItem.Text = Strings.NoDelay;
                            break;
                        case 1:
                            // One second uses the singular Strings.Second; two to five use
                            // Strings.Seconds.
                            toolStripItem.Text = $"{1} {Strings.Second}";
                            break;
                        case 2:
                            toolStripItem.Text = $"{2} {Strings.Seconds}";
                            break;
                        case 3:
                            toolStripItem.Text = $"{3} {Strings.Seconds}";
                            break;
                        case 4:
                            toolStripItem.Text = $"{4} {Strings.Seconds}";
                            break;
                        case 5:
                            toolStripItem.Text = $"{5} {Strings.Seconds}";
                            break;
                        default:
                            throw new Exception("seconds");
                    }
                }
            }
        }

        private void MainMenuVersionItemLocalization()
        {
            versionToolStripMenuItem.Text = Strings.MenuVersion;
            checkForUpdatesToolStripMenuItem.Text = Strings.CheckForUpdates;
            downloadLatestVersionToolStripMenuItem.Text = Strings.DownloadLatestVersion;
            restorePreviousVersionToolStripMenuItem.Text = Strings.RestorePreviousVersion;
            whatsNewToolStripMenuItem.Text = Strings.WhatsNew;
        }

        private void MainMenuContributeItemLocalization()
        {
            contributeToolStripMenuItem.Text = Strings.Contribute;
            donateToVelriNiaToolStripMenuItem.Text = Strings.PurchaseLicense;
            followUsOnFacebookToolStripMenuItem.Text = Strings.FollowUsOnFacebook;
            shareUsOnFacebookToolStripMenuItem.Text = Strings.ShareUsOnFacebook;
            reportAProblemToolStripMenuItem.Text = Strings.ReportAProblem;
            endUserLicenseAgreementToolStripMenuItem.Text = Strings.EndUserLicenseAgreement;
            makeADonationToolStripMenuItem.Text = Strings.MakeDonation;

            // The Contribute menu is found by position (index 5) and is checked against the label
            // just assigned at the top of this method, so a different item at that index is not
            // touched. The beta offer item is looked up by its name key and is renamed only if it
            // exists and is a drop-down item.
            if (mainMenuStrip.Items[5] is ToolStripDropDownItem contributeMenu && contributeMenu.Text.Equals(Strings.Contribute))
            {
                if (contributeMenu.DropDownItems.ContainsKey("JoinOurBetaTestOfferMenuItem"))
                {
                    if (contributeMenu.DropDownItems["JoinOurBetaTestOfferMenuItem"] is ToolStripDropDownItem joinOurBetaTestOfferMenuItem)
                    {
                        joinOurBetaTestOfferMenuItem.Text = Strings.JoinNewestJourney;
                    }
                }
            }
        }

        private void MainMenuHelpItemLocalization()
        {
            helpToolStripMenuItem.Text = Strings.Help;
            aboutVelriNiaToolStripMenuItem.Text = Strings.AboutVelriNia;
            visitOurWebsiteToolStripMenuItem.Text = Strings.VisitOurWebsite;
            allFeaturesToolStripMenuItem.Text = Strings.AllFeatures;
            documentationToolStripMenuItem.Text = Strings.UserManual;
            askAQuestionToolStripMenuItem.Text = Strings.AskQuestion;
            showIntroductionToolStripMenuItem.Text = Strings.ShowIntroduction;
            showHelpWindowToolStripMenuItem.Text = Strings.ShowWalkthrough;
        }

        /// <summary>
        /// Reloads one folder from disk. reinitTreeViewAndListView has three states. True rebuilds
        /// the views with this folder selected. False rebuilds them with no folder. Null leaves
        /// them as they are, which happens for a favorites folder below the Pro version or after an
        /// exception. The status bar shows Done unless a folder was loaded, in which case it shows
        /// that folder's path.
        /// </summary>
        private void RefreshFolder(FolderClipModel folderClipModel)
        {
            var errorMessages = new List<VelriNiaMessage>();
            string errorMessage = null;
            var statusBarMessage = Strings.Done;
            bool? reinitTreeViewAndListView = null;

            // Watching stays off until the finally block on the worker thread, so changes this
            // refresh makes on disk are not handled as external edits.
            FileSystemManager.StopWatching();

            Cursor = Cursors.WaitCursor;
            InitializeStatusBar(Strings.Refreshing);

            // The selected node's Tag and children are cleared, and the list is emptied, before
            // the model is disposed, so the UI no longer refers to the old clips.
            if (treeViewFilter.SelectedNode != null)
            {
                treeViewFilter.SelectedNode.Tag = null;
                treeViewFilter.SelectedNode.Nodes.Clear();
                treeViewFilter.SelectedNode = null;
            }
            listViewClipboardDataStore.CurrentFolderClipModel = null;
            listViewClipboardDataStore.Items.Clear();
            folderClipModel.Dispose();
            GarbageCollectionManager.RunFullGarbageCollection();

            new Thread(new ThreadStart(() =>
            {
                try
                {
                    // A favorites folder is rebuilt only on Pro or higher versions. On lower
                    // versions nothing is reloaded, no error is set and the views are left
                    // unchanged.
                    if (folderClipModel.IsFavoriteClipFolder)
                    {
                        if (VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.VelriNiaPro))
                        {
                            InitFavoriteClipModels(null);
                            reinitTreeViewAndListView = true;
                        }
                    }
                    else
                    {
                        FolderClip folderClip = null;
                        var hasFolderClip = false;

                        // A protected folder is reopened with its stored folder type and password.
                        // If that fails, a "type not supported" message is built for its path.
                        if (folderClipModel.IsProtected)
                        {
                            folderClip = new FolderClip(folderClipModel.FolderPath, folderClipModel.ClipFolderType, folderClipModel.Password);
                            hasFolderClip = FileManager.InitProtectedFolderClip(folderClip);
                            if (!hasFolderClip)
                            {
                                errorMessage = FileManager.CreateTypeIsNotSupportedMessage(Strings.FolderTypeIsNotSupported, folderClipModel.FolderPath);
                            }
                        }
                        else
                        {
                            // An unprotected folder must exist on disk and is always loaded as a
                            // SharedClipFolder. Load problems are collected in errorMessages, and
                            // on failure the first entry becomes the single message shown to the
                            // user.
                            if (FileManager.DirectoryExists(folderClipModel.FolderPath))
                            {
                                folderClip = new FolderClip(folderClipModel.FolderPath, ClipFolderType.SharedClipFolder, null);
                                hasFolderClip = FileManager.InitClipFolder(folderClip, Strings.MemorySizeOverflowExceptionMessage, Strings.ThisFolderTypeIsNotSupported, errorMessages);
                                if (!hasFolderClip)
                                {
                                    errorMessage = errorMessages[0].FullMessage;
                                }
                                else
                                {
                                    // After a successful load, a shared folder has its shared type
                                    // settings synced again, its missing mark cleared, and a file
                                    // system monitor added again under its Id.
                                    if (folderClipModel.IsSharedClipFolder)
                                    {
                                        Settings.InitSavedRootFoldersSharedFolderType();
                                        InitSharedFolderType(folderClipModel);
                                        folderClipModel.UnmarkAsMissing();
                                        FileSystemManager.AddFileSystemMonitor(folderClipModel.Id, folderClipModel.FolderPath);
                                    }
                                }
                            }
                            else
                            {
                                // When the directory is gone, a shared folder is kept but marked
                                // missing, and its monitor is cleared. Any folder type gets a
                                // "does not exist" message with its path passed through
                                // RemoveAsLegacyPath.
                                if (folderClipModel.IsSharedClipFolder)
                                {
                                    folderClipModel.MarkAsMissing();
                                    FileSystemManager.ClearFileSystemMonitor(folderClipModel.Id);
                                }
                                errorMessage = Strings.FolderDoesNotExist + Environment.NewLine + FileManager.RemoveAsLegacyPath(folderClipModel.FolderPath);
                            }
                        }

                        if (hasFolderClip)
                        {
                            MapToClipboardHistory(folderClip, folderClipModel, errorMessages);
                            reinitTreeViewAndListView = true;
                            statusBarMessage = folderClipModel.FolderPath;
                        }
                        else
                        {
                            // If loading failed, a non-shared folder model is removed from the
                            // history, while a shared one is kept. In both cases the views are
                            // rebuilt with no folder selected.
                            if (!folderClipModel.IsSharedClipFolder)
                            {
                                ClipboardHistoryManager.DeleteFolderClipModel(folderClipModel);
                            }
                            reinitTreeViewAndListView = false;
                        }
                    }
                }
                catch (SizeOverflowException ex)
                {
                    errorMessage = ex.Message;
                }
                catch (Exception ex)
                {
                    Log.Error("ManagerWindow.RefreshFolder(FolderClipModel) ==> Error: " + ex.Message, ex);
                }
                finally
                {
                    // Restarting in finally ends the StopWatching call made before the thread
                    // started, even when loading threw.
                    FileSystemManager.StartWatching();
                }

                // The locals assigned on this worker thread are read here only after all the work
                // above has finished, because this call comes last on the same thread.
                FormHelper.ExecuteOnMainThread(this, () =>
                {
                    InitializeStatusBar(statusBarMessage);
                    Cursor = Cursors.Default;
                    if (reinitTreeViewAndListView != null)
                    {
                        if (reinitTreeViewAndListView.Value)
                        {
                            ReinitTreeViewAndListView(folderClipModel);
                        }
                        else
                        {
                            ReinitTreeViewAndListView(null);
                        }
                    }
                    // A single errorMessage takes precedence over the list. When InitClipFolder
                    // failed, errorMessage is errorMessages[0], so the warnings window is not also
                    // shown.
                    if (errorMessage != null)
                    {
                        InformationManager.ShowMessageBox(errorMessage, this, MessageBoxIcon.Warning);
                    }
                    else if (errorMessages.Count > 0)
                    {
                        new WarningsWindow(errorMessages).ShowDialog(this);
                    }
                });
            })).Start();
        }

        /// <summary>
        /// Reloads every saved root folder. On the UI thread, each root first has its folders and
        /// clips deleted and its shared type evaluated again. The loading then runs on a worker
        /// thread. All problems are gathered into one list, and the views are rebuilt with no
        /// selection if at least one root loaded.
        /// </summary>
        private void UpdateRootFolders(List<FolderClipModel> savedRootFolders)
        {
            List<VelriNiaMessage> errorMessages = new List<VelriNiaMessage>();

            FileSystemManager.StopWatching();

            Cursor = Cursors.WaitCursor;
            InitializeStatusBar(Strings.UpdatingFolders);

            Settings.InitSavedRootFoldersSharedFolderType();
            foreach (var savedRootFolder in savedRootFolders)
            {
                savedRootFolder.DeleteFoldersAndClips();
                InitSharedFolderType(savedRootFolder);
            }

            GarbageCollectionManager.RunFullGarbageCollection();

            new Thread(new ThreadStart(() =>
            {
                var reinitTreeViewAndListView = false;

                try
                {
                    // The SizeOverflowException catch sits outside this loop, so an overflow stops
                    // the loop and any remaining roots are not loaded.
                    foreach (FolderClipModel rootFolder in savedRootFolders)
                    {
                        FolderClip folderClip = null;
                        var hasFolderClip = false;

                        if (FileManager.DirectoryExists(rootFolder.FolderPath))
                        {
                            folderClip = new FolderClip(rootFolder.FolderPath, ClipFolderType.SharedClipFolder, null);
                            hasFolderClip = FileManager.InitClipFolder(folderClip, Strings.MemorySizeOverflowExceptionMessage, Strings.ThisFolderTypeIsNotSupported, errorMessages);
                            if (hasFolderClip && rootFolder.IsSharedClipFolder)
                            {
                                rootFolder.UnmarkAsMissing();
                                FileSystemManager.AddFileSystemMonitor(rootFolder.Id, rootFolder.FolderPath);
                            }
                        }
                        else
                        {
                            // A root folder that no longer exists only has its monitor cleared
                            // here, not a missing mark, and it adds a Warning entry with its path.
                            if (rootFolder.IsSharedClipFolder)
                            {
                                FileSystemManager.ClearFileSystemMonitor(rootFolder.Id);
                            }
                            errorMessages.Add(new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Warning, Strings.FolderDoesNotExist, rootFolder.FolderPath));
                        }

                        if (hasFolderClip)
                        {
                            MapToClipboardHistory(folderClip, rootFolder, errorMessages);
                            reinitTreeViewAndListView = true;
                        }
                    }
                }
                catch (SizeOverflowException ex)
                {
                    // An overflow is added to the list as a CriticalError, so it appears in the
                    // warnings window and not in a message box.
                    errorMessages.Add(new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.CriticalError, ex.Message));
                }
                catch (Exception ex)
                {
                    Log.Error("ManagerWindow.UpdateRootFolders(List<FolderClipModel>) ==> Error: " + ex.Message, ex);
                }
                finally
                {
                    FileSystemManager.StartWatching();
                }

                FormHelper.ExecuteOnMainThread(this, () =>
                {
                    InitializeStatusBar(Strings.Done);
                    Cursor = Cursors.Default;
                    if (reinitTreeViewAndListView)
                    {
                        ReinitTreeViewAndListView(null);
                    }

                    if (errorMessages.Count > 0)
                    {
                        new WarningsWindow(errorMessages).ShowDialog(this);
                    }
                });
            })).Start();
        }

        /// <summary>
        /// textBoxSearch.Tag holds the folder last shown for the search; if it holds something
        /// else, the as cast turns it into null. The tag is cleared when IsTheSameFolderOrSubFolder
        /// reports a match between the given folder and that stored folder.
        /// </summary>
        private void ClearTextBoxSearchPreviousShownFolder(FolderClipModel folderClipModel)
        {
            var previousFolderClipModel = textBoxSearch.Tag as FolderClipModel;
            if (IsTheSameFolderOrSubFolder(folderClipModel, previousFolderClipModel))
            {
                textBoxSearch.Tag = null;
            }
        }

        /// <summary>
        /// Asks for the password until it matches or the user leaves the dialog. The previous
        /// result is passed to ShowDialog: null on the first try and false after a wrong password.
        /// Any result other than Yes cancels the prompt. On a match, the model becomes an
        /// UnlockedZipClipFolder and keeps the entered password; the method returns true only in
        /// that case.
        /// </summary>
        private bool EnterProtectedFolderPassword(FolderClipModel folderClipModel)
        {
            var folderPasswordWindow = new FolderPasswordWindow(folderClipModel.FolderName);
            bool? isPasswordMatch = null;
            while (isPasswordMatch != true)
            {
                if (folderPasswordWindow.ShowDialog(this, isPasswordMatch) == DialogResult.Yes)
                {
                    isPasswordMatch = FileManager.CheckProtectedFolderPassword(folderClipModel.FolderPath, folderPasswordWindow.Password);
                }
                else
                {
                    isPasswordMatch = false;
                    break;
                }
            }

            if (isPasswordMatch == true)
            {
                folderClipModel.ClipFolderType = ClipFolderType.UnlockedZipClipFolder;
                folderClipModel.Password = folderPasswordWindow.Password;
            }
            return isPasswordMatch == true;
        }

        /// <summary>
        /// Removes protection under _locker, with clipboard handling and watching turned off.
        /// FileManager.DeleteFolderProtection returns the path of the unprotected folder, which is
        /// then loaded as a shared folder. If the load fails, the model is deleted and the views
        /// are rebuilt with no selection. Otherwise the model takes the new type and path, loses
        /// its password and children, and is loaded again.
        /// </summary>
        private void DeleteFolderProtection(FolderClipModel folderClipModel)
        {
            List<VelriNiaMessage> errorMessages = new List<VelriNiaMessage>();
            string errorMessage = null;

            lock (_locker)
            {
                CallClipboardChanged = false;
                FileSystemManager.StopWatching();
                Cursor = Cursors.WaitCursor;

                try
                {
                    var folderPath = FileManager.DeleteFolderProtection(folderClipModel.FolderPath, folderClipModel.Password);

                    var folderClip = new FolderClip(folderPath, ClipFolderType.SharedClipFolder, null);
                    var hasFolderClip = FileManager.InitClipFolder(folderClip, Strings.MemorySizeOverflowExceptionMessage, Strings.ThisFolderTypeIsNotSupported, errorMessages);
                    if (!hasFolderClip)
                    {
                        errorMessage = errorMessages[0].FullMessage;
                        ClipboardHistoryManager.DeleteFolderClipModel(folderClipModel);
                        ReinitTreeViewAndListView(null);
                    }
                    else
                    {
                        folderClipModel.ClipFolderType = ClipFolderType.SharedClipFolder;
                        folderClipModel.Password = null;
                        folderClipModel.UpdateFolderPath(folderPath);
                        folderClipModel.DeleteFoldersAndClips();

                        var node = treeViewFilter.GetTreeNode(folderClipModel);
                        UpdateFolderClipModel(folderClipModel, node, folderClip);
                    }
                }
                catch (SizeOverflowException ex)
                {
                    errorMessage = ex.Message;
                }
                catch (Exception ex)
                {
                    Log.Error("ManagerWindow.DeleteFolderProtection() ==> Error: " + ex.Message, ex);
                }
                finally
                {
                    Cursor = Cursors.Default;
                    FileSystemManager.StartWatching();
                    CallClipboardChanged = true;
                }
            }

            // Messages are shown after the lock is released, so the modal dialog does not hold
            // _locker while it is open.
            if (errorMessage != null)
            {
                InformationManager.ShowMessageBox(errorMessage, this, MessageBoxIcon.Warning);
            }
            else if (errorMessages.Count > 0)
            {
                new WarningsWindow(errorMessages).ShowDialog(this);
            }
        }

        /// <summary>
        /// Protects a folder under _locker, with clipboard handling and watching turned off. The
        /// entered password is stored on the model before FileManager.LockFolder is called, and
        /// LockFolder returns the new folder path through folder. After a cancel, the stored
        /// password is reset to null.
        /// </summary>
        private void LockSavedFolder(FolderClipModel folderClipModel, TreeNode node)
        {
            lock (_locker)
            {
                CallClipboardChanged = false;
                FileSystemManager.StopWatching();
                var folderPasswordWindow = new FolderPasswordWindow(folderClipModel.FolderName, true);
                bool? passwordOk = null;
                string folder = null;
                while (passwordOk != true)
                {
                    if (folderPasswordWindow.ShowDialog(this, passwordOk) == DialogResult.Yes)
                    {
                        folderClipModel.Password = folderPasswordWindow.Password;
                        passwordOk = FileManager.LockFolder(folderClipModel.FolderPath, folderClipModel.Password, out folder);
                    }
                    else
                    {
                        passwordOk = false;
                        break;
                    }
                }

                if (passwordOk == true)
                {
                    Cursor = Cursors.WaitCursor;
                    // After locking, the folder is treated as an unlocked protected folder at its
                    // new path with the password just set. Its old content is cleared and then
                    // read again through InitProtectedFolderClip.
                    folderClipModel.ClipFolderType = ClipFolderType.UnlockedZipClipFolder;
                    folderClipModel.UpdateFolderPath(folder);

                    folderClipModel.DeleteFoldersAndClips();
                    var folderClip = new FolderClip(folderClipModel.FolderPath, folderClipModel.ClipFolderType, folderClipModel.Password);
                    FileManager.InitProtectedFolderClip(folderClip);
                    UpdateFolderClipModel(folderClipModel, node, folderClip);
                    Cursor = Cursors.Default;
                }
                else
                {
                    folderClipModel.Password = null;
                }
                FileSystemManager.StartWatching();
                CallClipboardChanged = true;
            }
        }

        /// <summary>
        /// The folder's clips are cleared before the password is asked for, so a cancel or a failed
        /// load still leaves the model empty. The views are updated only when the protected folder
        /// loads successfully.
        /// </summary>
        private void UnlockProtectedFolder(FolderClipModel folderClipModel, TreeNode node)
        {
            folderClipModel.DeleteFoldersAndClips();

            var passwordOk = EnterProtectedFolderPassword(folderClipModel);
            if (passwordOk)
            {
                Cursor = Cursors.WaitCursor;

                var folderClip = new FolderClip(folderClipModel.FolderPath, folderClipModel.ClipFolderType, folderClipModel.Password);
                var hasFolderClip = FileManager.InitProtectedFolderClip(folderClip);
                if (hasFolderClip)
                {
                    UpdateFolderClipModel(folderClipModel, node, folderClip);
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Maps the loaded folder into the history model and rebuilds the views with this folder
        /// selected before any warnings are shown.
        /// </summary>
        private void UpdateFolderClipModel(FolderClipModel folderClipModel, TreeNode node, FolderClip folderClip)
        {
            var errorMessages = new List<VelriNiaMessage>();
            MapToClipboardHistory(folderClip, folderClipModel, errorMessages);

            ReinitTreeViewAndListView(folderClipModel);

            if (errorMessages.Count > 0)
            {
                // For a protected folder, each Warning or Error entry is replaced by a new message
                // built only from its type, message and data.
                if (folderClipModel.IsProtected)
                {
                    for (var i = 0; i < errorMessages.Count; i++)
                    {
                        if (errorMessages[i].DataType == VelriNiaMessage.TextType.Warning ||
                            errorMessages[i].DataType == VelriNiaMessage.TextType.Error)
                        {
                            errorMessages[i] = new VelriNiaMessage(errorMessages[i].MessageType, errorMessages[i].Message, errorMessages[i].Data);
                        }
                    }
                }

                // The warnings window is opened from a new thread that passes it back to the UI
                // thread, not directly inside this call.
                new Thread(new ThreadStart(() =>
                {
                    FormHelper.ExecuteOnMainThread(this, () =>
                    {
                        new WarningsWindow(errorMessages).ShowDialog(this);
                    });
                })).Start();
            }
        }

        /// <summary>
        /// Requires a selected node whose Tag is a FolderClipModel, since the cast throws
        /// otherwise. The label is reset to the model's FolderName before editing starts, so the
        /// editor opens on that name.
        /// </summary>
        private void StartRenameFolder(TreeView treeView)
        {
            treeView.SelectedNode.Text = ((FolderClipModel)treeView.SelectedNode.Tag).FolderName;
            treeView.LabelEdit = true;
            treeView.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Rename is triggered by two calls with the same index. The first call stores the index in
        /// the timer's Tag, and a second call with the same index starts the timer. For example,
        /// index 4 followed by index 4 starts it, while 4 followed by 7 only stores 7. Passing -1
        /// clears the tag and stops a running timer. Tag is unboxed as an int, so it must already
        /// hold one, for example from an earlier call with -1.
        /// </summary>
        private void InitTimerRenameClip(int index = -1)
        {
            lock (_locker)
            {
                if (index == -1)
                {
                    _timerRenameClip.Tag = -1;
                    if (_timerRenameClip.Enabled)
                    {
                        _timerRenameClip.Stop();
                    }
                }
                else
                {
                    if ((int)_timerRenameClip.Tag == index)
                    {
                        _timerRenameClip.Start();
                    }
                    else
                    {
                        _timerRenameClip.Tag = index;
                    }
                }
            }
        }

        /// <summary>
        /// The new clip exists only in memory, with the chosen extension, until the editor window
        /// handles it.
        /// </summary>
        private void CreateNewClip(FolderClipModel folderClipModel, EntryType entryType, string fileExtension)
        {
            var clipModel = CreateDummyClipModel(entryType, folderClipModel);
            clipModel.SelectedFileExtension = fileExtension;
            OpenClipEditorWindow(clipModel);
        }

        /// <summary>
        /// The entry object comes from FileManager and depends on Settings.UseRichEdit50. An image
        /// clip gets a default name made of the current time in the yyyy-MM-dd HH.mm.ss format
        /// followed by its size, such as "800x600" for an 800 by 600 image. Other entry types get
        /// an empty string. ParentFolder links the clip to the folder it is created in.
        /// </summary>
        private ClipModel CreateDummyClipModel(EntryType entryType, FolderClipModel folderClipModel)
        {
            var entryObject = FileManager.CreateEntryObjectByEntryType(entryType, Settings.UseRichEdit50);
            var data = entryType == EntryType.Image ? $"{DateTime.Now:yyyy-MM-dd HH'.'mm'.'ss} {((Image)entryObject).Width}x{((Image)entryObject).Height}" : string.Empty;
            var clipModel = new ClipModel(entryType)
            {
                DummyTitle = Strings.Untitled,
                Data = data,
                EntryObject = entryObject,
                ParentFolder = folderClipModel
            };
            return clipModel;
        }
    }
}
