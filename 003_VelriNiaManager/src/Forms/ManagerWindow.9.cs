/*
 * Event handlers for the clipboard manager window: list view sorting, a timed inline rename, two
 * background workers that load clips, the help walkthrough, view and settings toggles, Explorer
 * context menu registration, test-only menu items and global keyboard hook handling. Loading runs
 * in a chain: latestClipsCollector fills the latest clips and, when saved root folders exist, its
 * completion hands its warnings to LoadSavedClips, so savedClipsCollector finishes the load and
 * shows all warnings together. Each settings toggle follows one pattern: flip the menu check, stop
 * if it already matches the setting, then save the value and rebuild the tree and list views.
 * CallClipboardChanged becomes true only after the first latest-clips load, and the Ctrl key-up
 * handler requires it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.ScreenCapture.Forms;

namespace VelriNia.Manager.Forms
{
  public partial class ManagerWindow : Form
  {
    private void listViewClipboardDataStore_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      // This is a direct cast, so a sender of another type throws here instead of giving null; the
      // null check below only covers a null sender.
      ListViewEx lvex = (ListViewEx) sender;
      // With zero or one item there is nothing to reorder, and the Tag must carry the
      // FolderClipModel that the list shows.
      if (lvex == null || lvex.Tag == null || lvex.Items.Count <= 1) return;

      FolderClipModel folderClipModel = (FolderClipModel) lvex.Tag;
      // Column index maps to sort field: 0 title, 1 entry type, 2 date and time, 3 file size; any
      // other column throws.
      switch (e.Column)
      {
        case 0:
          folderClipModel.SortClips(ClipModel.Field.Title);
          break;
        case 1:
          folderClipModel.SortClips(ClipModel.Field.EntryType);
          break;
        case 2:
          folderClipModel.SortClips(ClipModel.Field.DateTime);
          break;
        case 3:
          folderClipModel.SortClips(ClipModel.Field.FileSize);
          break;
        default:
          throw new ArgumentOutOfRangeException("e.Column");
      }

      // The model is sorted first, then the list view is rebuilt from it, so the displayed order
      // follows the model's order.
      ReloadListViewClipboardData(folderClipModel);
    }

    private void listViewClipboardDataStore_MouseLeave(object sender, EventArgs e)
    {
      _clipToolTip?.Hide();
    }

    private void timerRenameClip_Tick(object sender, EventArgs e)
    {
      if (listViewClipboardDataStore.SelectedItems.Count == 1)
      {
        // The timer's Tag holds the index of the item when the rename was armed; the rename runs
        // only if exactly one item is selected and it is still at that index.
        ListViewItem lvi = listViewClipboardDataStore.SelectedItems[0];
        if ((int) ((Timer) sender).Tag == lvi.Index)
          ChangeClipModelTitle(lvi);
      }
    }

    private void latestClipsCollector_DoWork(object sender, DoWorkEventArgs e)
    {
      // Sets the worker thread's culture from the configured language code, so text built on this
      // thread uses the application's language.
      ThreadManager.SetCultureInfoForCurrentThread(Settings.Instance.LanguageCode);

      FileSystemManager.Clear();
      BackgroundWorker bw = sender as BackgroundWorker;
      // Recovery returns the warnings that are handed to the completion handler through e.Result.
      List<VelriNiaMessage> warningMessages = RecoveryLatestClips(bw, e);

      // Favorites are set up here only when there are no saved root folders; otherwise
      // savedClipsCollector_DoWork sets them up after it loads those folders.
      if (Settings.Instance.SavedRootFolders.Count == 0) InitFavoriteClips(bw);

      if (VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.V2024_04))
      {
        // Reads EmojiManager.Emojies and discards the value, so whatever work its getter does runs
        // on this worker thread and not on the UI thread.
        _ = EmojiManager.Emojies;
      }

      // !! NOTE : e.Result objekat će se koristiti unutar metode latestClipsCollector_RunWorkerCompleted
      e.Result = warningMessages;
    }

    private void latestClipsCollector_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      ShowBackgroundWorkerPanel((string) e.UserState);
    }

    private void latestClipsCollector_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // A cancelled run leaves the UI as it is and shows no warnings.
      if (e.Cancelled) return;
      if (IsFirstDownloadLatestClips)
      {
        IsFirstDownloadLatestClips = false;
        // The clipboard is checked only if the latest folder has room for at least one more clip:
        // with a maximum of 50, 48 clips gives 49 < 50 and the check runs, while 49 gives 50 < 50
        // and it is skipped. A clip added this way is moved into newest-first order by the date
        // sort.
        if (ClipboardHistoryManager.LatestRootFolder.Clips.Count + 1 < Settings.Instance.MaxNumberLatestClips)
          if (CheckClipboard()) ClipboardHistoryManager.LatestRootFolder.SortClips(ClipModel.Field.DateTime, SortOrder.Descending);
      }

      InitDefaultPositionFolderClipsControls();
      TextBoxSearchEnable(true);

      // From here on the Ctrl key-up hook may open the clip editor.
      CallClipboardChanged = true;
      Cursor = Cursors.Default;

      // Warnings taken from the latestClipsCollector - this reference must exist or it is impossible to show warnings
      List<VelriNiaMessage> warningMessages = e.Result as List<VelriNiaMessage>;
      // When saved folders exist, the warnings travel on to LoadSavedClips and the progress panel
      // stays up; savedClipsCollector_RunWorkerCompleted later hides it and shows the combined
      // warnings. Otherwise loading ends here.
      if (Settings.Instance.SavedRootFolders.Count > 0) LoadSavedClips(warningMessages);
      else
      {
        HideBackgroundWorkerPanel();

        RestoreClipEditorSession();

        SendGoogleAnalyticsCloudFoldersDataAndUsedClipsByTypes();

        if (warningMessages.Count > 0)
          new WarningsWindow(warningMessages).ShowDialog(this);
      }

      // Any command passed in from the Explorer context menu is handled only after the clips have
      // loaded.
      ProcessShellContextMenuCommand(ShellContextMenuCommand);
    }

    private void savedClipsCollector_DoWork(object sender, DoWorkEventArgs e)
    {
      ThreadManager.SetCultureInfoForCurrentThread(Settings.Instance.LanguageCode);

      BackgroundWorker bw = sender as BackgroundWorker;

      // The argument picks the mode: a warnings list means reload every saved root folder,
      // appending to that same list; a string means add the single folder at that path. For any
      // other argument the list starts empty.
      List<VelriNiaMessage> warningMessages = e.Argument is List<VelriNiaMessage> messages ? messages : new List<VelriNiaMessage>();

      try
      {
        // The folder count is taken before any change, so the block further down can tell whether
        // the set of saved folders changed.
        int savedRootFoldersNumber = Settings.Instance.SavedRootFolders.Count;
        if (e.Argument is List<VelriNiaMessage>)
        {
          // A full reload clears the in-memory saved folders first, so folders are not duplicated
          // when they are rebuilt from settings.
          ClipboardHistoryManager.SavedRootFolders.Clear();
          Settings.InitSavedRootFoldersSharedFolderType();

          foreach (FolderData folderData in Settings.Instance.SavedRootFolders)
          {
            // Cancellation is checked before each folder; a cancelled run reports an empty result.
            if (bw.CancellationPending)
            {
              e.Cancel = true;
              e.Result = new List<VelriNiaMessage>();
              return;
            }

            CreateSavedRootFolder(folderData, bw, e, warningMessages);
          }

          InitFavoriteClips(bw);
        }
        else if (e.Argument is string folderPath)
        {
          // A new folder is named after the last part of its path and is always created as a
          // shared clip folder; it is stored in settings only when CreateSavedRootFolder returns
          // true.
          FolderData folderData = new FolderData(FileManager.GetFileName(folderPath), folderPath, ClipFolderType.SharedClipFolder);
          if (CreateSavedRootFolder(folderData, bw, e, warningMessages))
          {
            Settings.Instance.AddSavedRootFolder(folderData);
            Settings.InitSavedRootFoldersSharedFolderType();
          }
        }

        // Settings are saved, and the shared folder type of each saved folder is set again, only
        // when the number of saved root folders differs from the count taken at the start.
        if (savedRootFoldersNumber != Settings.Instance.SavedRootFolders.Count)
        {
          Settings.SaveSavedRootFolders();

          foreach (FolderClipModel sharedFolderVersion in ClipboardHistoryManager.SavedRootFolders)
          {
            if (bw.CancellationPending)
            {
              e.Cancel = true;
              e.Result = new List<string>();
              return;
            }

            InitSharedFolderType(sharedFolderVersion);
          }
        }
      }
      catch (Exception ex)
      {
        // Any exception becomes an Error message in the warnings list, so the completion handler
        // still receives a list and shows it.
        warningMessages.Add(new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Error, ex.Message));
      }

      e.Result = warningMessages;
    }

    private void savedClipsCollector_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // Update or remove SharedFolders
      if (e.UserState == null) ReloadTreeViewFilter();
      else ShowBackgroundWorkerPanel((string) e.UserState);
    }

    private void savedClipsCollector_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Cancelled) return;
      // The views are rebuilt around the folder that the list view showed before the load.
      ReinitTreeViewAndListView(listViewClipboardDataStore.CurrentFolderClipModel);
      HideBackgroundWorkerPanel();
      TextBoxSearchEnable(true);

      RestoreClipEditorSession();

      SendGoogleAnalyticsCloudFoldersDataAndUsedClipsByTypes();

      // Warnings taken from the savedClipsCollector - this reference must exist or it is impossible to show warnings
      List<VelriNiaMessage> warningMessages = e.Result as List<VelriNiaMessage>;
      if (warningMessages.Count > 0)
        new WarningsWindow(warningMessages.OrderBy(em => em.Message).ToList()).ShowDialog(this);
    }

    private void showHelpWindowToolStripMenuItem_Click(object sender, EventArgs e)
    {
      HideNoticeBar();
      PrepareManagerWindow();

      // The window is reset to normal state and default size before its layout is measured for the
      // walkthrough.
      WindowState = FormWindowState.Normal;
      Width = _defaultWidth;
      Height = _defaultHeight;

      Rectangle popupWindowBounds = Screen.FromControl(this).Bounds;
      // Centres the window on its current screen: on a screen at X 0 and 1920 wide, a 1000-wide
      // window gets Left = 0 + (1920 - 1000) / 2 = 460.
      Left = popupWindowBounds.X + (popupWindowBounds.Width - Width) / 2;
      Top = popupWindowBounds.Y + (popupWindowBounds.Height - Height) / 2;

      splitContainerMain.SplitterDistance = _defaultSplitterDistance;
      SetListViewClipboardDataStoreFirstColumnWidth(listViewClipboardDataStore);

      // Latest and saved folder nodes are collapsed and shared folder nodes are expanded; nodes
      // without a FolderClipModel tag are skipped.
      foreach (object drive in treeViewFilter.Nodes)
      {
        if (!(drive is TreeNode node)) continue;
        if (!(node.Tag is FolderClipModel dix)) continue;
        switch (dix.ClipFolderType)
        {
          case ClipFolderType.LatestClipFolder:
          case ClipFolderType.SavedClipFolder:
            node.Collapse();
            break;

          case ClipFolderType.SharedClipFolder:
            node.Expand();
            break;
        }
      }

      // Each control position is turned into window client coordinates and moved down by the menu
      // strip height, giving the rectangles that the walkthrough overlay draws.
      int yDiff = mainMenuStrip.Height;
      // The window rectangle below is trimmed by the shadow width on the left, right and bottom
      // edges, but not on the top.
      int shadowOffset = WindowsAPICodePackManager.GetWindowShadowWidth(this);

      Point p1 = panelSearch.PointToScreen(Point.Empty);
      Point pf1 = PointToClient(p1);
      int x1 = pf1.X;
      int y1 = pf1.Y + yDiff;

      Point p2 = splitContainerMain.PointToScreen(Point.Empty);
      Point pf2 = PointToClient(p2);
      int x2 = splitContainerMain.Location.X;
      int y2 = pf2.Y + yDiff;

      Point p3 = statusStrip.PointToScreen(Point.Empty);
      Point pf3 = PointToClient(p3);

      ManagerWindowLayoutModel mwlm = new ManagerWindowLayoutModel(
        /*                    manager window */
        new Rectangle(Bounds.X + shadowOffset, Bounds.Y, Bounds.Width - shadowOffset * 2, Bounds.Height - shadowOffset),
        /* panelSearch       */
        new Rectangle(x1, y1, panelSearch.Bounds.Width, panelSearch.Bounds.Height),
        /* splitContainer    */
        new Rectangle(x2, y2, splitContainerMain.Bounds.Width, splitContainerMain.Bounds.Height),
        /* splitContainer1   */
        new Rectangle(x2, y2, splitContainerMain.Panel1.Width, splitContainerMain.Panel1.Height),
        /* splitContainer2   */
        new Rectangle(x2 + splitContainerMain.Panel1.Width, y2, splitContainerMain.Panel2.Width, splitContainerMain.Panel2.Height),
        /* panel2            */
        new Rectangle(pf3.X, pf3.Y, statusStrip.Bounds.Width, statusStrip.Bounds.Height));
      WalkthroughBackgroundWindow wbw = new WalkthroughBackgroundWindow(mwlm);
      wbw.ShowDialog(this);
    }

    #region *   Explorer ToolStrip Controls   *

    private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Details and Tiles act as a mutually exclusive pair: clicking the one already checked does
      // nothing, otherwise the other is unchecked.
      if (detailsToolStripMenuItem.CheckState == CheckState.Checked) return;
      detailsToolStripMenuItem.CheckState = CheckState.Checked;
      tilesToolStripMenuItem.CheckState = CheckState.Unchecked;

      // The view is switched only from Tile; any view other than Tile or Details throws.
      switch (listViewClipboardDataStore.View)
      {
        case View.Tile:
          // After a switch that lands in Details, the first column width is set again.
          if (listViewClipboardDataStore.SwitchListViewClipboardDataStoreView(Settings.Instance.DisplayFileExtensions) == View.Details)
            SetListViewClipboardDataStoreFirstColumnWidth(listViewClipboardDataStore);
          break;

        case View.Details:
          break;

        default:
          throw new Exception("View");
      }
    }

    private void tilesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (tilesToolStripMenuItem.CheckState == CheckState.Checked) return;
      tilesToolStripMenuItem.CheckState = CheckState.Checked;
      detailsToolStripMenuItem.CheckState = CheckState.Unchecked;

      // The view is switched only from Details; any view other than Tile or Details throws.
      switch (listViewClipboardDataStore.View)
      {
        case View.Tile:
          break;

        case View.Details:
          if (listViewClipboardDataStore.SwitchListViewClipboardDataStoreView(Settings.Instance.DisplayFileExtensions) == View.Details)
            SetListViewClipboardDataStoreFirstColumnWidth(listViewClipboardDataStore);
          break;

        default:
          throw new Exception("View");
      }
    }

    #endregion

    #region *   Settings DropDown ToolStrip Controls   *

    private void useFriendlyTimeInGridToolStripMenuItem_Click(object sender, EventArgs e)
    {
      bool newValue = !((ToolStripMenuItem) sender).Checked;
      ((ToolStripMenuItem) sender).Checked = newValue;

      // The menu check is flipped first; the setting is saved and the views rebuilt only when the
      // new value differs from the stored one.
      if (newValue == Settings.Instance.UseFriendlyTimeInGrid) return;
      Settings.Instance.UseFriendlyTimeInGrid = newValue;
      Settings.SaveUseFriendlyTimeInGridValue(Settings.Instance.UseFriendlyTimeInGrid);

      // Without a list view or a current folder there is nothing to redraw.
      if (listViewClipboardDataStore == null || listViewClipboardDataStore.CurrentFolderClipModel == null) return;
      ReinitTreeViewAndListView(listViewClipboardDataStore.CurrentFolderClipModel);
    }

    private void displayFileExtensionsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      bool newValue = !((ToolStripMenuItem) sender).Checked;
      ((ToolStripMenuItem) sender).Checked = newValue;

      if (newValue == Settings.Instance.DisplayFileExtensions) return;
      Settings.Instance.DisplayFileExtensions = newValue;
      Settings.SaveDisplayFileExtensionsValue(Settings.Instance.DisplayFileExtensions);

      if (listViewClipboardDataStore == null || listViewClipboardDataStore.CurrentFolderClipModel == null) return;
      ReinitTreeViewAndListView(listViewClipboardDataStore.CurrentFolderClipModel);
    }

    private void displayImageThumbnailsInsteadOfIconsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      bool newValue = !((ToolStripMenuItem) sender).Checked;
      ((ToolStripMenuItem) sender).Checked = newValue;

      if (newValue == Settings.Instance.DisplayImageThumbnailsInsteadOfIcons) return;
      Settings.Instance.DisplayImageThumbnailsInsteadOfIcons = newValue;
      Settings.SaveDisplayImageThumbnailsInsteadOfIconsValue(Settings.Instance.DisplayImageThumbnailsInsteadOfIcons);

      // Thumbnails only matter in Tile view, so in any other view the setting is saved and nothing
      // is rebuilt.
      if (listViewClipboardDataStore == null || listViewClipboardDataStore.View != View.Tile || listViewClipboardDataStore.CurrentFolderClipModel == null) return;
      ReinitTreeViewAndListView(listViewClipboardDataStore.CurrentFolderClipModel);
    }

    private void showLastClipContentToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        bool newValue = !((ToolStripMenuItem) sender).Checked;
        ((ToolStripMenuItem) sender).Checked = newValue;

        if (newValue == Settings.Instance.ShowLastClipContent) return;
        Settings.Instance.ShowLastClipContent = newValue;
        Settings.SaveShowLastClipContentValue(Settings.Instance.ShowLastClipContent);

        // Taskbar thumbnail features are switched on or off to match the new value, and the tray
        // icon data is refreshed with its status unchanged.
        WindowsAPICodePackManager.EnableTaskbarThumbnailFeatures(Settings.Instance.ShowLastClipContent);

        notifyIcon.SetData(string.Empty, NotifyIconStatus.Unchanged);

        if (Settings.Instance.ShowLastClipContent && WindowsAPICodePackManager.IsThumbnailAvailable)
        {
          // When the feature is on and thumbnails are available, a clip model is built from the
          // current clipboard contents so it can be matched against the newest stored clip.
          ClipboardDataModel clipboardDataModel = ClipboardManager.CreateClipboardDataModel();
          ClipModel clipModel = CreateClipModel(clipboardDataModel, false);
          if (clipModel != null)
          {
            ClipModel existingClipModel = ClipboardHistoryManager.LatestRootFolder.Clips.FirstOrDefault();
            // The thumbnail and tray text are set only when the newest latest clip has the same
            // unique hash, compared ignoring case; images pass EntryObject, other clips pass Data.
            if (existingClipModel != null && existingClipModel.UniqueHash.Equals(clipModel.UniqueHash, StringComparison.OrdinalIgnoreCase))
            {
              WindowsAPICodePackManager.SetIconicThumbnail(new ClipData(existingClipModel.FilePath, existingClipModel.IsImage ? existingClipModel.EntryObject : existingClipModel.Data));
              SetNotifyIconText(existingClipModel);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Errors are logged and not shown, so the menu check may already have changed even when
        // the update failed.
        Log.Error($"showLastClipContentToolStripMenuItem_Click(object, EventArgs) ==> Error message: {ex.Message}", ex);
      }
    }

    #endregion

    #region *   Changed NotifyIcon Status   *

    private void changeTrayIconToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Steps the tray icon through every NotifyIconStatus value in turn. The next status is built
      // from the index, wrapping to 0: with three values and the current one at index 2, the next
      // is 0.
      List<NotifyIconStatus> notifyIconStatuses = Enum.GetValues(typeof(NotifyIconStatus)).OfType<NotifyIconStatus>().ToList();
      NotifyIconStatus currentNotifyIconStatus = notifyIcon.GetData().NotifyIconStatus;
      for (int i = 0; i < notifyIconStatuses.Count; i++)
      {
        if (currentNotifyIconStatus != notifyIconStatuses[i]) continue;
        NotifyIconStatus newNotifyIconStatus = i + 1 < notifyIconStatuses.Count ? (NotifyIconStatus) (i + 1) : (NotifyIconStatus) 0;
        notifyIcon.SetData($"The current test status: {newNotifyIconStatus.ToString().ToUpper()}", newNotifyIconStatus);
      }
    }

    #endregion

    #region *   Register or UnRegister ShellMenu    *

    private void registerShellContextMenuToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        // Registration is tried only under an administrator account; otherwise a warning says why.
        if (SecurityManager.IsUserAdministrator())
        {
          ShellContextMenuManager scmm = new ShellContextMenuManager(Settings.ApplicationDirectoryPath);
          // The message box reports whether RegisterShellContextMenu returned true; exceptions are
          // logged only.
          if (scmm.RegisterShellContextMenu())
            InformationManager.ShowMessageBox("VelriNia commands have been added to the context menu of Windows Explorer with success.", this, MessageBoxIcon.Information);
          else
            InformationManager.ShowMessageBox("VelriNia commands have not been added to the context menu of Windows Explorer.", this, MessageBoxIcon.Warning);
        }
        else
          InformationManager.ShowMessageBox("To use this option, the VelriNia application must be running with Administrator permissions.", this, MessageBoxIcon.Warning);
      }
      catch (Exception ex)
      {
        Log.Error($"ManagerWindow.registerShellContextMenuToolStripMenuItem_Click() ==> Error: {ex.Message}", ex);
      }
    }

    private void unRegisterShellContextMenuToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        // Removal is tried only under an administrator account; otherwise a warning says why.
        if (SecurityManager.IsUserAdministrator())
        {
          ShellContextMenuManager scmm = new ShellContextMenuManager(Settings.ApplicationDirectoryPath);
          if (scmm.UnRegisterShellContextMenu())
            InformationManager.ShowMessageBox("VelriNia commands have been removed from the context menu of Windows Explorer with success.", this, MessageBoxIcon.Information);
          else
            InformationManager.ShowMessageBox("VelriNia commands have not been removed from the context menu of Windows Explorer.", this, MessageBoxIcon.Warning);
        }
        else
          InformationManager.ShowMessageBox("To use this option, the VelriNia application must be running with Administrator permissions.", this, MessageBoxIcon.Warning);
      }
      catch (Exception ex)
      {
        Log.Error($"ManagerWindow.registerShellContextMenuToolStripMenuItem_Click() ==> Error: {ex.Message}", ex);
      }
    }

    #endregion

    #region *   Internal testing   *

    private void enableDisableLogLevelDebugToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Looks for version.json on the user's desktop and passes its path to
      // UpdatesManager.CreateMessageTexts; if the file is absent, a warning explains where to get
      // it and where to put it.
      string versionJsonFullName = FileManager.PathCombine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "version.json");
      if (FileManager.FileExists(versionJsonFullName))
        UpdatesManager.CreateMessageTexts(versionJsonFullName);
      else
      {
        string message = "The 'version.json' file is missing on your desktop.";
        message += Environment.NewLine;
        message += "Click this <a href='https://updates.example/files/version.json'>link</a> to download 'version.json' file.";
        message += Environment.NewLine;
        message += "After that, put this file on the desktop and try agaian.";
        InformationManager.ShowVelriNiaMessageBox(this, Settings.FullProductName, message, MessageBoxIcon.Warning);
      }
    }

    private void enableDisableWindoMessagesLogging_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem tsmi = (ToolStripMenuItem) sender;
      // The menu check is set from the logger state after the toggle, so the two stay in step.
      DebugLogger.Instance.Enabled = !tsmi.Checked;
      tsmi.Checked = DebugLogger.Instance.Enabled;
    }

    private void showWindoMessagesLogging_Click(object sender, EventArgs e)
    {
      DebugLogger.Instance.LogDialog().ShowDialog();
    }

    #endregion

    private void KeyboardHook_KeyDown(object sender, KeyEventArgs e)
    {
      // The screenshot flag is cleared on every key down and set again only by a matching
      // PrintScreen press.
      ClipboardManager.IsTakeScreenshotFeatureStarted = false;

      switch (e.KeyCode)
      {
        case Keys.Snapshot:
          // The flag is set only for PrintScreen pressed with no modifiers, and only when global
          // screenshot keys are enabled, UndefinedModifiers is true and Key3 is PrintScreen.
          if (e.Modifiers != Keys.None || Settings.Instance.GlobalScreenshotKeys.Enabled == false || Settings.Instance.GlobalScreenshotKeys.UndefinedModifiers == false ||
              Settings.Instance.GlobalScreenshotKeys.Key3 != Keys.Snapshot) break;
          ClipboardManager.IsTakeScreenshotFeatureStarted = true;
          break;

        case Keys.Escape:
          CloseAllPopupMenus();
          // Escape closes all popup menus and every open region capture window that is not already
          // disposed.
          foreach (RegionCaptureForm rcf in this.GetOpenedForms<RegionCaptureForm>())
            if (rcf.IsDisposed == false) rcf.Close();
          break;

        case Keys.LControlKey:
        case Keys.RControlKey:
          // In internal testing builds, Ctrl pressed while Alt is held toggles _ignoreCopiedData,
          // and a balloon tip states whether the next copied data will be captured.
          if (VersionsManager.InternalTesting && e.Modifiers.HasFlag(Keys.Alt))
          {
            _ignoreCopiedData = !_ignoreCopiedData;
            notifyIcon.ShowBalloonTip(1000, Settings.FullProductName, _ignoreCopiedData ? "The next copied data will be ignored." : "The next copied data will be captured.",
              ToolTipIcon.Info);
          }
          break;
      }
    }

    private void KeyboardHook_KeyUp(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.LControlKey:
        case Keys.RControlKey:
          // Releasing Ctrl without Alt or Shift opens the selected clip for editing, but only
          // after the first load has set CallClipboardChanged and
          // WinApiManager.CheckTimeIntervalBetweenCalls(1, 300) returns true.
          if (e.Alt == false && e.Shift == false && CallClipboardChanged)
            if (WinApiManager.CheckTimeIntervalBetweenCalls(1, 300))
              EditSelectedClipModel();
          break;
      }
    }

    private void MouseHook_MouseDown(object sender, MouseEventArgs e)
    {
    }

    private void MouseHook_MouseUp(object sender, MouseEventArgs e)
    {
    }
  }
}
