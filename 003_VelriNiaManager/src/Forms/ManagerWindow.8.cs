/*
 * Handles the manager window's keyboard shortcuts, its first hidden show, and the click events of
 * its tray icon, menus, clip list columns and filter tree. Most handlers read the sender's
 * Checked, Tag or focus state and pass it to window methods such as UseSelectedClip,
 * CreateMergedClip or ShowManagerWindow. A shortcut is consumed only when the matching control has
 * focus and the selection fits; otherwise the key goes on to the base form. Tree nodes whose tag
 * is null are group headers whose children are built when they expand, and every right-click
 * builds a new context menu at the cursor. A balloon tip click uses the balloon's timeout value as
 * an action code and resets it to 3000 afterwards.
 */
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
using VelriNia.ScreenCapture.Recording;
using VelriNia.ScreenCapture.ScreenCaptureTypes;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FileManager = VelriNia.Common.Managers.FileManager;
using Strings = VelriNia.Localization.Strings;

namespace VelriNia.Manager.Forms
{
    public partial class ManagerWindow : Form
    {
        /// <summary>
        /// Catches shortcuts before the focused control sees them. Each case sets result only when
        /// it acted, and a false result hands the key to the base handler in the return statement,
        /// so controls still get every key the window leaves alone. For copy, merge and the paste
        /// formats, the called method's return value decides whether the key counts as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = false;

            switch (keyData)
            {
                // Keys values are combined flags, so Keys.C | Keys.Control matches only Ctrl+C;
                // Ctrl+Shift+C also carries the Shift bit and matches no case here.
                case Keys.C | Keys.Control: // Copy
                    result = CopySelectedClipData();
                    break;

                case Keys.B | Keys.Control: // Merge
                    // false is passed here, while the copy-all-clips menu item calls the same
                    // method with true.
                    result = CreateMergedClip(false);
                    break;

                case Keys.D | Keys.Control:
                    result = UseSelectedClip(UsageFormat.Default);
                    break;

                case Keys.F | Keys.Control:
                    result = UseSelectedClip(UsageFormat.Formatted);
                    break;

                case Keys.T | Keys.Control:
                    result = UseSelectedClip(UsageFormat.TextOnly);
                    break;

                case Keys.G | Keys.Control:
                    result = UseSelectedClip(UsageFormat.Normalized);
                    break;

                case Keys.L | Keys.Control: // Link
                    // Link needs all of: version 3.3 or higher, focus on the clip list, a current
                    // folder that is not the favorite folder, and exactly one selected item.
                    if (VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.V3_3) &&
                        listViewClipboardDataStore.Focused && !listViewClipboardDataStore.CurrentFolderClipModel.IsFavoriteClipFolder &&
                        listViewClipboardDataStore.SelectedItems.Count == 1)
                    {
                        // as gives null when the tag is not a ClipModel, and the null check then
                        // leaves result false; shortcut, protected and file clips are also left
                        // alone.
                        ClipModel clipModel = listViewClipboardDataStore.SelectedItems[0].Tag as ClipModel;
                        if (clipModel != null && !clipModel.IsShortcut && !clipModel.IsProtected && !clipModel.IsFile) // Cannot copy protected clips.
                        {
                            CreateShortcut(clipModel, true);
                            result = true;
                        }
                    }

                    break;

                case Keys.A | Keys.Control:
                    // Select-all acts only while the clip list has focus; anywhere else Ctrl+A
                    // stays unhandled here and goes to the base handler.
                    if (listViewClipboardDataStore.Focused)
                    {
                        SelectListViewClipboardDataStoreItems(true);
                        result = true;
                    }

                    break;

                case Keys.Q | Keys.Control:
                    result = UseSelectedClip(UsageFormat.PastePlainText);
                    break;

                case Keys.W | Keys.Control: // Create new clip using placeholders
                    // Available only in internal testing builds at version 3.6 or higher, with the
                    // list focused and exactly one item selected.
                    if (VersionsManager.InternalTesting && VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.V3_6) && listViewClipboardDataStore.Focused && listViewClipboardDataStore.SelectedItems.Count == 1)
                    {
                        // A direct cast is used here, so the tag has to be a ClipModel; only text
                        // clips go on to the placeholder window.
                        ClipModel clipModel = (ClipModel)listViewClipboardDataStore.SelectedItems[0].Tag;
                        if (clipModel.IsText)
                        {
                            CreateNewClipUsingPlaceholders(clipModel);
                            result = true;
                        }
                    }

                    break;

                // In the list, Escape clears the selection; in the search box it empties the text
                // and moves focus back to the list. With focus elsewhere the key is not consumed.
                case Keys.Escape:
                    if (listViewClipboardDataStore.Focused)
                    {
                        SelectListViewClipboardDataStoreItems(false);
                        result = true;
                    }
                    else if (textBoxSearch.Focused)
                    {
                        textBoxSearch.Clear();
                        listViewClipboardDataStore.Focus();
                        result = true;
                    }

                    break;

                // F2 renames a single selected clip unless its entry type is Gdoc, or renames the
                // selected tree folder unless it is the latest-clips folder. Each branch needs its
                // control to have focus.
                case Keys.F2: // Edit title
                    if (listViewClipboardDataStore.Focused)
                    {
                        if (listViewClipboardDataStore.SelectedItems.Count == 1)
                        {
                            ListViewItem listViewItem = listViewClipboardDataStore.SelectedItems[0];
                            ClipModel clipModel = listViewItem.Tag as ClipModel;

                            if (clipModel != null && clipModel.EntryType != EntryType.Gdoc)
                            {
                                ChangeClipModelTitle(listViewItem);
                                result = true;
                            }
                        }
                    }
                    else if (treeViewFilter.Focused && treeViewFilter.SelectedNode != null && treeViewFilter.SelectedNode.Tag is FolderClipModel && !((FolderClipModel)treeViewFilter.SelectedNode.Tag).IsLatestClipFolder)
                    {
                        StartRenameFolder(treeViewFilter);
                        result = true;
                    }

                    break;

                // Delete acts on whichever of the list or the tree has focus; result is set to
                // true even if nothing ends up deleted.
                case Keys.Delete: // Delete
                    if (listViewClipboardDataStore.Focused)
                    {
                        DeleteSelectedClips();
                        result = true;
                    }
                    else if (treeViewFilter.Focused)
                    {
                        DeleteFolder();
                        result = true;
                    }

                    break;
            }


            // The || short-circuits, so base.ProcessCmdKey runs only when no case above handled
            // the key.
            return result || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Lets the window start hidden. The first call after _hiddenStart is set is forced to
        /// false and the flag is cleared, so only that one show request is swallowed; every later
        /// call passes its value through.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (_hiddenStart)
            {
                _hiddenStart = false;

                // When the form is being shown without a handle, the handle is created anyway, so
                // the native window exists for later calls that need it while the base call below
                // keeps the form invisible.
                if (!IsHandleCreated & value)
                {
                     CreateHandle();
                }

                base.SetVisibleCore(false);
            }
            else
            {
                base.SetVisibleCore(value);
            }
        }

        #region ToolStripMenu events

        private void takeScreenshot_Click(object sender, EventArgs e)
        {
            // The item's Tag has to hold a Rectangle. The cursor goes to half its width and half
            // its height, for example (960, 540) for a 1920x1080 rectangle, before the screenshot
            // window opens.
            Rectangle rect = (Rectangle)((ToolStripMenuItem)sender).Tag;
            Cursor.Position = new Point(rect.Width / 2, rect.Height / 2);

            ShowScreenshotWindow();
        }

        private void attachToClipboard_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            // Passes the item's Checked state as it reads after the click;
            // enabledToolStripMenuItem_Click does the same.
            InitAttachToClipboardState(toolStripMenuItem.Checked);
        }

        private void hideWindowAfterClipWasSelected_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            // Same call as enableInstantPasteToolStripMenuItem_Click.
            InitHideWindowAfterClipWasSelectedState(toolStripMenuItem.Checked);
        }

        private void simplifyFormatting_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            // Same call as simplifyFormattingToolStripMenuItem_Click.
            SimplifyFormattingState(toolStripMenuItem.Checked);
        }

        private void about_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            // The item is disabled before the call and enabled again once
            // ShowWindowAboutApplication returns.
            toolStripMenuItem.Enabled = false;
            ShowWindowAboutApplication();
            toolStripMenuItem.Enabled = true;
        }

        private void settings_Click(object sender, EventArgs e)
        {
            // Same call, with the same -1 argument, as configurationToolStripMenuItem_Click.
            ShowSettingsWindow(-1);
        }

        private void manager_Click(object sender, EventArgs e)
        {
            ShowManagerWindow();
        }

        /// <summary>
        /// Displaying a Manager window after clicking two times on icon in tray.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowManagerWindow();
        }

        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            // When GetData returns null for this icon nothing happens, and the timeout is not
            // reset either.
            NotifyIconData data = ((NotifyIcon)sender).GetData();
            if (data != null)
            {
                string message = data.BalloonTipText;

                // With empty or whitespace text no action runs, but the timeout below is still
                // reset.
                if (!string.IsNullOrWhiteSpace(message))
                {
                    // The timeout field doubles as an action code set when the balloon was shown;
                    // a value matching no case does nothing.
                    switch (data.BalloonTipTimeout)
                    {
                        case 2001: // Open record location
                            // Starts explorer.exe with the path returned for
                            // SpecialFolder.MyComputer.
                            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                            Process.Start("explorer.exe", folderPath);
                            break;

                        case 3002: // Open record file
                            // Splitting on the characters of NewLine ('\r' and '\n' on Windows)
                            // leaves empty entries between them, which the Where drops. The
                            // message has to have exactly three non-empty lines, and only the
                            // third is read.
                            string[] lines = message.Split(Environment.NewLine.ToArray()).Where(line => !string.IsNullOrEmpty(line)).ToArray();
                            if (lines.Length == 3)
                            {
                                // The third line is split on ':' and trimmed, and must give
                                // exactly two parts, the first equal to the localized
                                // Strings.FileName label. For "<label>: rec01.gif" the parts are
                                // the label and "rec01.gif"; a name that itself holds ':' gives
                                // three parts and nothing opens.
                                string[] parts = lines[2].Split(':').Select(part => part.Trim()).Where(part => !string.IsNullOrEmpty(part)).ToArray();
                                if (parts.Length == 2 && parts[0].Equals(Strings.FileName))
                                {
                                    string fileName = parts[1];
                                    // A name ending in "GIF" in any letter case, such as
                                    // rec01.gif, is looked for in the GIF output folder; every
                                    // other name is looked for in the MP4 output folder.
                                    string filePath = fileName.EndsWith("GIF", StringComparison.OrdinalIgnoreCase)
                                                          ? FileManager.PathCombine(Settings.Instance.ScreenRecordGif.OutputFileLocation, fileName)
                                                          : FileManager.PathCombine(Settings.Instance.ScreenRecordMp4.OutputFileLocation, fileName);
                                    // The file is opened only if it still exists at that path;
                                    // otherwise the click does nothing.
                                    if (FileManager.FileExists(filePath))
                                    {
                                        ExecutePath(filePath, true, false);
                                    }
                                }
                            }

                            break;

                        case 3003: // Show application
                            HideNoticeBar();
                            ShowManagerWindow();
                            // Hides the notice bar, brings the window up, then starts an update
                            // check.
                            UpdatesManager.CheckForUpdates();
                            break;

                        case 3004: // Restart
                            // Application.Restart starts a new instance and asks this one to
                            // close; Environment.Exit(0) then ends this process at once, without
                            // waiting for the normal close.
                            Application.Restart();
                            Environment.Exit(0);
                            break;

                        case 3005: // Join our beta test offer
                            HideNoticeBar();
                            // Offer notifications are turned off before the offer page opens, so
                            // the offer balloon is not raised again.
                            DisableJoinOurBetaTestOfferNotfications();
                            OpenJoinOurBetaTestOfferUrl();
                            break;
                    }
                }

                // 3000 matches no case above, so a later click on this icon does nothing unless a
                // new code is set when the next balloon is shown.
                data.BalloonTipTimeout = 3000;
            }
        }

        private void notifyIcon_BalloonTipClosed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Column 0 is kept between GetFirstColumnWidth and 2000 pixels; columns 1 to 3 are locked;
        /// any column past index 3 resizes freely. For example, with a minimum of 64, a drag to 40
        /// is set back to 64 and cancelled.
        /// </summary>
        private void listViewClipboardDataStore_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            int allowedWidth;
            switch (e.ColumnIndex)
            {
                case 0: // Thumbnail
                    allowedWidth = GetFirstColumnWidth((ListView)sender);
                    if (e.NewWidth < allowedWidth)
                    {
                        e.NewWidth = allowedWidth; // Min width.
                        e.Cancel = true;
                    }
                    else if (e.NewWidth > 2000)
                    {
                        e.NewWidth = 2000; // Max width.
                        e.Cancel = true;
                    }

                    break;

                case 1: // Type
                case 2: // Date
                case 3: // Clip Length
                    // Sets NewWidth back to the column's current Width and cancels, so dragging
                    // never changes the type, date or length columns.
                    e.NewWidth = ((ListView)sender).Columns[e.ColumnIndex].Width;
                    e.Cancel = true;
                    break;
            }
        }

        private void minimizeToTaskbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MinimizeManagerWindow(false);
        }

        private void minimizeToNotificationAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MinimizeManagerWindow(true);
        }

        private void exitApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProgramExit(true);
        }

        private void clearLatestClipsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // EmptyFolder is skipped when the latest root folder is already empty.
            if (!ClipboardHistoryManager.LatestRootFolder.IsEmpty)
            {
                EmptyFolder(ClipboardHistoryManager.LatestRootFolder);
            }
        }

        private void saveLatestClipsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSelectSavedFolderWindow(true);
        }

        private void forcedUpdateClipsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A reload is refused while any background worker is busy; the user gets a message and
            // the data stays as it is.
            if (BackgroundWorkerManager.IsBusy)
            {
                InformationManager.ShowMessageBox(Strings.BackgroundActionAsRunning, this, MessageBoxIcon.Asterisk);
                return;
            }

            // Node states are kept before ClearAllData empties the data, then LoadAllClips fills
            // it again; the order matters, since states taken after the clear would be of an empty
            // tree.
            treeViewFilter.KeepLastNodeStates();
            ClearAllData();
            LoadAllClips();
        }

        private void enabledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            InitAttachToClipboardState(toolStripMenuItem.Checked);
        }

        private void enableInstantPasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            InitHideWindowAfterClipWasSelectedState(toolStripMenuItem.Checked);
        }

        private void simplifyFormattingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            SimplifyFormattingState(toolStripMenuItem.Checked);
        }

        private void enabledScreenshotsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            // Toggles by hand: the new value is the inverse of Checked and goes to the item, the
            // in-memory settings and SaveEnableScreenshotsValue, in that order; the delay items
            // are then enabled or disabled to match.
            bool enableScreenshots = !toolStripMenuItem.Checked;
            toolStripMenuItem.Checked = enableScreenshots;
            Settings.Instance.EnableScreenshots = enableScreenshots;
            Settings.SaveEnableScreenshotsValue(enableScreenshots);
            EnableDisableDelayInSecondsItems(toolStripMenuItem);
        }

        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSettingsWindow(-1);
        }

        private void startScreenRecordingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item is disabled at once below, so a second click is ignored by this check;
            // nothing in this method enables it again.
            if (startScreenRecordingToolStripMenuItem.Enabled)
            {
                ToolStripMenuItem toolStripMenu = (ToolStripMenuItem)sender;
                startScreenRecordingToolStripMenuItem.Enabled = false;

                // Settings values and the window handle are read on the UI thread and copied into
                // locals that the worker thread captures.
                bool hideWindowBeforeScreenRecording = Settings.Instance.HideWindowBeforeScreenRecording;

                if (hideWindowBeforeScreenRecording)
                {
                    WindowState = FormWindowState.Minimized;
                }

                // The sender's Tag has to hold a ScreenRecordOutput; Rectangle.Empty is passed as
                // the region.
                ScreenRecord currentScreenRecord = CreateScreenRecord((ScreenRecordOutput)toolStripMenu.Tag, Rectangle.Empty);

                int delay = GetCurrentScreenshotDelay();
                string languageCode = Settings.Instance.LanguageCode;
                IntPtr handle = _handle;

                // Waiting happens on a separate thread, so the UI thread stays free during the
                // countdown or pause.
                new Thread(() =>
                           {
                               // With a delay above zero, DisplayDelay shows it using the captured
                               // handle; with no delay but a minimized window, a fixed 300 ms
                               // pause is used; with neither, capture starts at once.
                               if (delay > 0)
                               {
                                   DisplayDelay(handle, delay);
                               }
                               else if (hideWindowBeforeScreenRecording)
                               {
                                   Thread.Sleep(millisecondsTimeout: 300);
                               }

                               // Capture goes back to the main thread through
                               // FormHelper.ExecuteOnMainThread; the cursor is hidden while
                               // StartScreenRecording runs and shown again after it returns.
                               FormHelper.ExecuteOnMainThread(this, () =>
                               {
                                   Cursor.Hide();
                                   new CaptureRegion().StartScreenRecording(currentScreenRecord, Settings.Instance.AppDpiScaling, false, Settings.Instance.CapturedAreaTransparentValue, languageCode);
                                   Cursor.Show();
                               });
                           }).Start();
            }
        }

        private void delayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitDelayToolStripMenuItems(sender);
        }

        private void importSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportSettings();
        }

        private void exportSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportSettings();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdatesManager.CheckForUpdates();
        }

        private void downloadLatestVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdatesManager.DownloadUpdates();
        }

        private void restorePreviousVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(@"Not implemented yet.");
        }

        private void whatsNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The page opens only when internet access is available; its address is adjusted for
            // the UI language and given the latest version anchor before PreparingForExecution.
            if (WinApiManager.IsInternetAvailable())
            {
                PreparingForExecution(UpdatesManager.AddLastVelriNiaVersionAnchor(Settings.PreparedUrlAccordingToAppUILanguage("https://www.product.example/whats-new")));
            }
            else
            {
                InformationManager.ShowMessageBox(Strings.InternetIsNotAvailable, this, MessageBoxIcon.Exclamation);
            }
        }

        private void aboutVelriNiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWindowAboutApplication();
        }

        private void visitOurWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the documentation and license pages, this address, like the features and FAQ
            // pages, is adjusted for the UI language first.
            PreparingForExecution(Settings.PreparedUrlAccordingToAppUILanguage("https://www.product.example"));
        }

        private void allFeaturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreparingForExecution(Settings.PreparedUrlAccordingToAppUILanguage("https://www.product.example/all-features"));
        }

        private void documentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreparingForExecution("https://www.product.example/documentation");
        }

        private void askAQuestionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreparingForExecution(Settings.PreparedUrlAccordingToAppUILanguage("https://www.product.example/faq"));
        }

        private void endUserLicenseAgreementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreparingForExecution("https://www.product.example/end-user-license-agreement");
        }

        private void showIntroductionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WinApiManager.IsInternetAvailable())
            {
                // pas stays true unless the WebView2 check below fails, and only then does the
                // window open.
                bool pas = true;

                // With the WebView2 engine, the introduction needs the WebView2 runtime. If the
                // runtime is missing, an information box shows instead of the window.
                if (WebViewManager.InstalledEdgeEngine == WebViewInstallType.WebView2 && !WebViewManager.IsMicrosoftEdgeWebView2RuntimeInstalled())
                {
                    pas = false;
                    InformationManager.ShowVelriNiaMessageBox(this, Settings.FullProductName, Strings.MicrosoftEdgeWebView2RuntimeInformation, MessageBoxIcon.Information);
                }

                if (pas)
                {
                    // The introduction window is shown modally with this form as owner and
                    // disposed once ShowDialog returns.
                    ApplicationWindow applicationWindow = new ApplicationWindow();
                    applicationWindow.ShowDialog(this);
                    applicationWindow.Dispose();
                }
            }
            else
            {
                InformationManager.ShowMessageBox(Strings.InternetIsNotAvailable, this, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #region TreeView - Filter events

        /// <summary>
        /// Creating filter.
        /// </summary>
        private void treeViewFilter_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ((TreeView)sender).SelectedNode = e.Node;

            // The node's Tag decides the handling: a FolderClipModel is a folder, null is a group
            // header, and anything else, such as an app-source string, is a filter node under a
            // group.
            FolderClipModel folderClipModel;
            switch (e.Node.Tag)
            {
                case FolderClipModel _: // Folders
                    {
                        folderClipModel = (FolderClipModel)e.Node.Tag;
                        _ = listViewClipboardDataStore.CurrentFolderClipModel;
                        // Every click on a folder, left or right, first reloads the clip list with
                        // that folder; a right-click then chooses a menu by where it landed.
                        ReloadListViewClipboardData(folderClipModel);
                        switch (e.Button)
                        {
                            case MouseButtons.Left: break;
                            case MouseButtons.Right:
                                {
                                    TreeViewHitTestLocations where = e.Node.TreeView.HitTest(e.Location).Location;
                                    // A right-click on the indent or the blank area to the right
                                    // of the label gives the general menu; on the node itself it
                                    // gives the folder's own menu.
                                    if (where == TreeViewHitTestLocations.Indent || where == TreeViewHitTestLocations.RightOfLabel) // Indent
                                    {
                                        CreateGeneralTreeViewFilterContextMenu();
                                    }
                                    else
                                    {
                                        CreateTreeViewFilterContextMenu(e.Node);
                                    }

                                    break;
                                }
                        }

                        break;
                    }

                // Group headers do not reload the list; a right-click shows the general menu only
                // on the indent or the area right of the label, and nothing on the label.
                case null:
                    {
                        switch (e.Button)
                        {
                            case MouseButtons.Left: break;
                            case MouseButtons.Right:
                                {
                                    TreeViewHitTestLocations where = e.Node.TreeView.HitTest(e.Location).Location;
                                    if (where == TreeViewHitTestLocations.Indent || where == TreeViewHitTestLocations.RightOfLabel) // Indent
                                    {
                                        CreateGeneralTreeViewFilterContextMenu();
                                    }

                                    break;
                                }
                        }

                        break;
                    }

                default:
                    {
                        switch (e.Button)
                        {
                            case MouseButtons.Left:
                                // FindFolderClipModel gets the folder for a filter node, and the
                                // list is reloaded with it for both left and right clicks.
                                FolderClipModel fcm = ((TreeViewEx)sender).FindFolderClipModel(e.Node);
                                ReloadListViewClipboardData(fcm);
                                break;
                            case MouseButtons.Right:
                                FolderClipModel fcm1 = ((TreeViewEx)sender).FindFolderClipModel(e.Node);
                                ReloadListViewClipboardData(fcm1);

                                TreeViewHitTestLocations where = e.Node.TreeView.HitTest(e.Location).Location;
                                if (where == TreeViewHitTestLocations.Indent || where == TreeViewHitTestLocations.RightOfLabel) // Indent
                                {
                                    CreateGeneralTreeViewFilterContextMenu();
                                }
                                else
                                {
                                    // On the label, only nodes whose tag is a string get the
                                    // copy-all-clips menu; other tag types get no menu.
                                    if (e.Node.Tag is string appSource)
                                    {
                                        CreateCopyAllClipsTreeViewFilterContextMenu(appSource);
                                    }
                                }

                                break;
                        }

                        break;
                    }
            }
        }

        private void treeViewFilter_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // NodeMouseClick fires only on nodes, so a right-click on empty tree space is
                // caught here and given the general menu.
                if (((TreeViewEx)sender).GetNodeAt(e.Location) == null)
                {
                    CreateGeneralTreeViewFilterContextMenu();
                }
            }
        }

        /// <summary>
        /// Lazy creating of child nodes after expanding parent nodes.
        /// </summary>
        private void treeViewFilter_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Header nodes are matched by their localized text to choose how children are built,
            // and the current search text is passed as the filter; a header whose text matches
            // none of the four gets no children here.
            if (e.Node.Tag == null)
            {
                if (e.Node.Text == Strings.TreeNodeTextByDate)
                {
                    treeViewFilter.CreateNodesByDate(e.Node, textBoxSearch.Text);
                }
                else if (e.Node.Text == Strings.TreeNodeTextByAppSource)
                {
                    treeViewFilter.CreateNodesByAppSource(e.Node, textBoxSearch.Text, imageListTreeViewFilter);
                }
                else if (e.Node.Text == Strings.TreeNodeTextByType)
                {
                    treeViewFilter.CreateNodesByType(e.Node, textBoxSearch.Text);
                }
                else if (e.Node.Text == Strings.TreeNodeTextByContent)
                {
                    treeViewFilter.CreateNodesByContext(e.Node, textBoxSearch.Text);
                }
            }
            else if (e.Node.Tag is FolderClipModel && ((FolderClipModel)e.Node.Tag).IsLatestClipFolder)
            {
                // The latest-clips folder gets its filter group nodes when it is expanded.
                treeViewFilter.CreateFilterGroupsNodes(e.Node);
            }
        }

        private void CreateCopyAllClipsItem(ToolStrip treeViewFilterContextMenuStrip, string appSource)
        {
            // The Tag stores the app source, but copyAllClipsItem_Click calls
            // CreateMergedClip(true) without reading it.
            ToolStripMenuItem copyAllClipsItem = new ToolStripMenuItem
                                                 {
                                                     Tag = appSource,
                                                     Name = "copyAllClipsItem",
                                                     Text = Strings.CopyAllClips,
                                                     Image = Resources.files_icon
                                                 };
            copyAllClipsItem.Click += copyAllClipsItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(copyAllClipsItem);
        }

        private void CreateAddNewRootSharedFolderItem(ToolStrip treeViewFilterContextMenuStrip)
        {
            ToolStripMenuItem addNewRootSharedFolderItem = new ToolStripMenuItem
                                                       {
                                                           Name = "addNewRootSharedFolderItem",
                                                           Text = Strings.AddRootFolder,
                                                           Image = Resources.folder_new
                                                       };
            addNewRootSharedFolderItem.Click += addNewRootSharedFolderItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(addNewRootSharedFolderItem);
        }

        private void CreateCopyAllClipsTreeViewFilterContextMenu(string appSource)
        {
            // A new ContextMenuStrip is built on each right-click; its font is made from
            // BasicDefaultFontSize, then sized through SetFontSize with 11f, and it opens at the
            // cursor.
            ContextMenuStrip treeViewFilterContextMenu = new ContextMenuStrip();
            treeViewFilterContextMenu.Font = ScalingManager.CreateNewFont(treeViewFilterContextMenu.Font, BasicDefaultFontSize);
            ScalingManager.SetFontSize(treeViewFilterContextMenu, 11f, treeViewFilterContextMenu.Font.Size);
            CreateCopyAllClipsItem(treeViewFilterContextMenu, appSource);
            treeViewFilterContextMenu.Show(Cursor.Position);
        }

        private void CreateGeneralTreeViewFilterContextMenu()
        {
            ContextMenuStrip treeViewFilterContextMenu = new ContextMenuStrip();
            treeViewFilterContextMenu.Font = ScalingManager.CreateNewFont(treeViewFilterContextMenu.Font, BasicDefaultFontSize);
            ScalingManager.SetFontSize(treeViewFilterContextMenu, 11f, treeViewFilterContextMenu.Font.Size);
            CreateAddNewRootSharedFolderItem(treeViewFilterContextMenu);
            CreateExpandAllNodesItem(treeViewFilterContextMenu);
            CreateCollapseAllNodesItem(treeViewFilterContextMenu);
            treeViewFilterContextMenu.Show(Cursor.Position);
        }

        private void copyAllClipsItem_Click(object sender, EventArgs e)
        {
            CreateMergedClip(true);
        }

        private void addNewRootSharedFolderItem_Click(object sender, EventArgs e)
        {
            // Paths of the roots already saved are passed on to AddRootFolder along with this
            // window.
            List<string> currentRootFolderPaths = Settings.Instance.SavedRootFolders.Select(rootFolder => rootFolder.FolderPath).ToList();
            string newRootFolderPath = null;

            bool? resul;
            // AddRootFolder is called again while it returns false; null or true ends the loop,
            // and only true loads the new root.
            do
            {
                resul = ConfigurationWindow.AddRootFolder(this, currentRootFolderPaths, out newRootFolderPath);
            } while (resul.HasValue && !resul.Value);

            if (resul.HasValue && resul.Value) LoadRootFolderAsync(newRootFolderPath);
        }

        private void LoadRootFolderAsync(string rootFolderPath)
        {
            // The folder has to exist on disk; otherwise a message is shown and nothing loads.
            if (FileManager.DirectoryExists(rootFolderPath))
            {
                // Folder was added to database, now try to collect all data.
                if (BackgroundWorkerManager.SavedClipsCollector.IsBusy)
                {
                    InformationManager.ShowMessageBox(Strings.BackgroundActionAsRunning, this, MessageBoxIcon.Exclamation);
                    return;
                }

                treeViewFilter.KeepLastNodeStates();

                // Node states are kept first, then the collector starts with the path as its
                // argument; this method returns at once and the collection runs on the worker.
                BackgroundWorkerManager.SavedClipsCollector.RunWorkerAsync(rootFolderPath);
            }
            else
            {
                InformationManager.ShowMessageBox(Strings.FolderDoesNotExist, this, MessageBoxIcon.Exclamation);
            }
        }

        private void CreateExpandAllChildNodesItem(ToolStrip treeViewFilterContextMenuStrip)
        {
            ToolStripMenuItem expandAllChildNodesItem = new ToolStripMenuItem
                                                        {
                                                            Name = "expandAllChildNodesItem",
                                                            Text = Strings.ExpandChildNodes,
                                                            Image = Resources.collapsed_node
                                                        };
            expandAllChildNodesItem.Click += expandAllChildNodesItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(expandAllChildNodesItem);
        }

        private void expandAllChildNodesItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedTreeNode = treeViewFilter.SelectedNode;
            // Expands the selected node and all its descendants; does nothing when no node is
            // selected.
            selectedTreeNode?.ExpandAll();
        }

        private void CreateCollapseAllChildNodesItem(ToolStrip treeViewFilterContextMenuStrip)
        {
            ToolStripMenuItem collapseAllChildNodesItem = new ToolStripMenuItem
                                                          {
                                                              Name = "collapseAllChildNodesItem",
                                                              Text = Strings.CollapseChildNodes,
                                                              Image = Resources.extended_node
                                                          };
            collapseAllChildNodesItem.Click += collapseAllChildNodesItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(collapseAllChildNodesItem);
        }

        private void collapseAllChildNodesItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedTreeNode = treeViewFilter.SelectedNode;
            // Does nothing when no node is selected.
            selectedTreeNode?.Collapse();
        }

        private void CreateExpandAllNodesItem(ToolStrip treeViewFilterContextMenuStrip)
        {
            ToolStripMenuItem expandAllNodesItem = new ToolStripMenuItem
                                                   {
                                                       Name = "expandAllNodesItem",
                                                       Text = Strings.ExpandAllNodes,
                                                       Image = Resources.collapsed_node
                                                   };
            expandAllNodesItem.Click += expandAllNodesItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(expandAllNodesItem);
        }

        private void expandAllNodesItem_Click(object sender, EventArgs e)
        {
            // Expands every node in the filter tree, not only the selected one.
            treeViewFilter.ExpandAll();
        }

        #endregion
    }
}
