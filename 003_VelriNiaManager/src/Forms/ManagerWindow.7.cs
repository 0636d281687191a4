/*
 * Handles clipboard-action and translation menu clicks, form closing, and the window's raw Windows
 * messages. A copy-menu click runs each selected clipboard entry through the chosen action on a
 * pool task, one entry at a time. While it runs, the tray icon timer and the indeterminate taskbar
 * state stay active. Each result is either written to the system clipboard or fed back in as a new
 * entry. WndProc sends clipboard updates to a worker STA thread, which reads the new clipboard
 * content, and turns global hotkeys into commands. CallClipboardChanged is the shared switch:
 * while it is false, clipboard updates and hotkeys are ignored.
 */
#region U S A G E S

using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.GoogleAnalytics;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.Pastebin;
using VelriNia.ScreenCapture;
using VelriNia.ScreenCapture.Recording;
using VelriNia.ScreenCapture.Shapes;
using VelriNia.ScintillaDiff;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Shell;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Svg;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Speech.Recognition;
using System.Speech.Synthesis;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using W = System.Windows;

#endregion

namespace VelriNia.Manager.Forms
{
  public partial class ManagerWindow : Form
  {
    #region  O T H E R

    #region  E V E N T S | M E T H O D S

    #region  L I G H T

    #region  Context Menu of Clipboard

    /// <summary>
    /// The sender must be a CopyMenuPopup, since the cast is unchecked. Popups close first, and a
    /// null event or null model list ends the handler silently.
    /// </summary>
    private async void CopyMenuActionClick(object sender, CustomEventArgs<CopyMenuAction> e)
    {
      CloseAllPopupMenus();

      if (e != null && e.EventData != null)
      {
        var clipboardDataModels = ((CopyMenuPopup)sender).ClipboardDataModels;
        if (clipboardDataModels != null)
        {
          CopyMenuAction copyMenuAction = e.EventData;

          // This early return happens before the timer and taskbar state are touched, so nothing
          // needs restoring.
          if (copyMenuAction.Mission != CopyMenuActionMission.Undefined && !WinApiManager.IsInternetAvailable())
          {
            NotificationManager.ShowInformation(Settings.FullProductName, Strings.InternetIsNotAvailable);
            return;
          }

          // The original icon is kept so it can be put back at the end. The progress timer gets a
          // separate bitmap copy through its Tag, and that copy is disposed at the end.
          Icon currentIcon = this.notifyIcon.Icon;
          Bitmap currentIconBitmap = new Bitmap(currentIcon.ToBitmap().Clone() as Bitmap) { Tag = 0 };
          this._timerActionProgress.Tag = currentIconBitmap;
          this._timerActionProgress.Start();

          TaskbarManager.SetState(this.Handle, TaskbarManager.TaskbarStates.Indeterminate);
          // The modifier keys held at click time are handed to CopyMenuManager before any action
          // runs.
          CopyMenuManager.KeepModifierKeys(ModifierKeys);

          // Entries are processed strictly in sequence because each one is awaited. Three entries
          // take at least 900 ms from the 300 ms pause alone.
          foreach (var clipboardDataModel in clipboardDataModels)
          {
            // ApplyCopyMenuAction runs on a thread-pool thread. The action's Execute and any retry
            // prompt it shows therefore run off the UI thread. An exception thrown there
            // resurfaces at this await.
            var event_result = await Task.Run(() =>
            {
              Thread.Sleep(300);
              ClipModel clipModel = new ClipModel(clipboardDataModel.EntryType) { Data = clipboardDataModel.EntryData, EntryObject = clipboardDataModel.EntryObject };

              return this.ApplyCopyMenuAction(copyMenuAction, clipModel);
            });

            // A non-null result only comes back when AttachToClipboard is on. Otherwise
            // ApplyCopyMenuAction has already stored the result itself and returned null.
            if (event_result != null)
            {
              this.CopyModifiedData(copyMenuAction, event_result);
            }
          }

          // The status bar reports the action as performed even if every entry produced null.
          this.InitializeStatusBar(string.Format(Strings.ActionHasBeenPerformed, copyMenuAction.Title));

          this._timerActionProgress.Stop();
          this.notifyIcon.Icon = currentIcon;
          currentIconBitmap.Dispose();
          TaskbarManager.SetState(this.Handle, TaskbarManager.TaskbarStates.NoProgress);
        }
      }
    }

    /// <summary>
    /// Returns the action's result only in attach-to-clipboard mode. Otherwise the result is
    /// inserted as a new entry and the method returns null. It also returns null for a null action,
    /// no internet, null data, a cancelled retry, a null or DBNull result, or any exception inside
    /// the try. Unknown entry or action types throw, and those throws sit outside the try.
    /// </summary>
    private object ApplyCopyMenuAction(CopyMenuAction copyMenuAction, ClipModel clipModel)
    {
      if (copyMenuAction != null)
      {
        // The check is repeated here because this runs once per entry, and the connection can drop
        // between entries.
        if (copyMenuAction.Mission != CopyMenuActionMission.Undefined && !WinApiManager.IsInternetAvailable())
        {
          NotificationManager.ShowInformation(Settings.FullProductName, Strings.InternetIsNotAvailable);
          return null;
        }

        object data;

        switch (copyMenuAction.ActionType)
        {
          case CopyMenuActionTypes.Basic:
          case CopyMenuActionTypes.Custom:
            // File, text and image entries pass their object form. RTF, HTML and Gdoc pass their
            // string data.
            switch (clipModel.EntryType)
            {
              case EntryType.File:
              case EntryType.Text:
              case EntryType.UnicodeText:
              case EntryType.Image:
                data = clipModel.EntryObject;
                break;

              case EntryType.Rtf:
              case EntryType.Html:
              case EntryType.Gdoc:
                data = clipModel.Data;
                break;

              default:
                throw new Exception("'clipModel.EntryType'");
            }

            if (data != null)
            {
              try
              {
                EntryType entryType = clipModel.EntryType;

                // Conversion is only tried when the action does not accept this type directly but
                // CopyMenuManager reports some supported type as compatible.
                if ((!copyMenuAction.SupportedEntryTypes.Contains(entryType)) && CopyMenuManager.IsEntryTypeCompatible(copyMenuAction.SupportedEntryTypes, entryType))
                {
                  bool isEntryCompatible = false; object modifiedData = null;

                  // Supported types are tried in array order, and the first successful cast wins.
                  // For supported types [Text, Html] and an Rtf entry, Html is only tried if the
                  // cast to Text fails. If no cast succeeds, the original data goes through
                  // unchanged.
                  for (int i = 0; i < copyMenuAction.SupportedEntryTypes.Length && (!isEntryCompatible); i++)
                  {
                    isEntryCompatible = CopyMenuManager.CastEntryData(data: data, sourceEntryType: clipModel.EntryType, targetEntryType: copyMenuAction.SupportedEntryTypes[i], out modifiedData);
                  }

                  if (isEntryCompatible)
                  {
                    data = modifiedData;
                  }
                }

                object actionResultData = null; bool tryToRetry = false;

                // A string result starting with the retry marker means the action failed. Every
                // occurrence of the marker is removed to get the detail text. Retry runs Execute
                // again with the same data, and Cancel leaves the result null.
                do
                {
                  actionResultData = copyMenuAction.Execute(data);

                  if (actionResultData is string actionResult && actionResult.StartsWith("TryToRetry:"))
                  {
                    string additionalInformation = actionResult.Replace("TryToRetry:", string.Empty);
                    // Produces the generic message, a blank line, the "additional information"
                    // label with a colon, and the detail on the next line.
                    string errorMessage = string.Format("{0}{1}{1}{2}:{1}{3}", Strings.SomethingWentWrongPleaseTryAgain, Environment.NewLine, Strings.AdditionalInformation, additionalInformation);
                    actionResultData = null; tryToRetry = MessageBox.Show(errorMessage, Settings.FullProductName, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry;
                  }
                  else
                  {
                    tryToRetry = false;
                  }
                }
                while (tryToRetry);

                // Usage is counted and the menu re-sorted after the loop whether the result is
                // null or cancelled. An exception from Execute jumps past this step.
                copyMenuAction.UpdateUsages();
                CopyMenuManager.SortCopyMenuActions();

                // Check non-null and non-empty data
                if (actionResultData != null && actionResultData != DBNull.Value)
                {
                  if ((Settings.Instance.AttachToClipboard))
                    return actionResultData;

                  // The output type comes from OutputEntryType when set, else from the source
                  // entry type. Image results are copied into a new Bitmap, and anything else is
                  // treated as a string. A result of the other kind makes the Bitmap constructor
                  // or string.Copy throw, and the catch below logs that.
                  ClipboardDataModel clipboardDataModel = (copyMenuAction.OutputEntryType.HasValue ? copyMenuAction.OutputEntryType.Value : clipModel.EntryType) == EntryType.Image ? new ClipboardDataModel(EntryType.Image, null, new Bitmap(actionResultData as Image)) : new ClipboardDataModel(EntryType.Text, string.Copy(actionResultData as string), string.Copy(actionResultData as string));

                  if (clipboardDataModel != null)
                  {
                    // The result is handed to the two-argument ClipboardChanged with sequence
                    // number 0 instead of a real clipboard sequence number.
                    ClipboardChanged(clipboardDataModel, 0);
                  }
                }
              }
              catch (Exception ex)
              {
                Log.Error(string.Format("ManagerWindow.ApplyCopyMenuAction(CopyMenuAction, ClipModel) ==> Error: {0}", ex.Message), ex);
              }
            }
            break;

          default:
            throw new ArgumentException("copyMenuAction.CopyMenuActionType");
        }
      }

      return null;
    }

    /// <summary>
    /// Writes an action result to the system clipboard. OutputEntryType picks the format: Image,
    /// Html, or plain text for any other value. Without it, the result is written as an image if
    /// the action supports images, else as text. Blank or whitespace-only text is skipped, while
    /// the image branches expect an Image.
    /// </summary>
    private void CopyModifiedData(CopyMenuAction copyMenuAction, object modifiedData)
    {
      if (copyMenuAction.OutputEntryType != null)
      {
        switch (copyMenuAction.OutputEntryType)
        {
          case EntryType.Image:
            ClipboardManager.SetImage(new Bitmap(modifiedData as Image));
            break;

          case EntryType.Html:
            string modifiedHtmlText = modifiedData as string;

            if (!string.IsNullOrWhiteSpace(modifiedHtmlText))
            {
              ClipboardManager.SetHtmlIntoClipboard(string.Copy(modifiedHtmlText));
            }
            break;

          default:
            string modifiedText = modifiedData as string;

            if (!string.IsNullOrWhiteSpace(modifiedText))
            {
              ClipboardManager.SetText(string.Copy(modifiedText));
            }
            break;
        }
      }
      else if (copyMenuAction.SupportedEntryTypes.Contains(EntryType.Image))
      {
        ClipboardManager.SetImage(new Bitmap(modifiedData as Image));
      }
      else
      {
        string modifiedText = modifiedData as string;

        if (!string.IsNullOrWhiteSpace(modifiedText))
        {
          ClipboardManager.SetText(string.Copy(modifiedText));
        }
      }
    }

    /// <summary>
    /// Passes no source language and records usage. An OK status copies the translation to the
    /// clipboard. NotImplemented shows the returned text as an error balloon, any other status
    /// shows it as a warning, and both balloons last 3000 ms.
    /// </summary>
    private void TranslateMenuActionClick(TranslatorManager.Language language, string sourceText)
    {
      this.CloseAllPopupMenus();

      if (WinApiManager.IsInternetAvailable())
      {
        TranslatorManager.TranslatedData translatedData = TranslatorManager.Translate(text: sourceText, sourceLanguage: null, targetLanguage: language, saveUsage: true);

        if (translatedData.Status == HttpStatusCode.OK)
        {
          ClipboardManager.SetText(translatedData.Text);
        }
        else if (translatedData.Status == HttpStatusCode.NotImplemented)
        {
          ShowBalloon(Settings.FullProductName, translatedData.Text, ToolTipIcon.Error, 3000);
        }
        else
        {
          ShowBalloon(Settings.FullProductName, translatedData.Text, ToolTipIcon.Warning, 3000);
        }
      }
      else
      {
        // Without internet nothing is translated, and a message box owned by this window explains
        // why.
        InformationManager.ShowMessageBox(text: Strings.InternetIsNotAvailable,
                         owner: this,
                         icon: MessageBoxIcon.Exclamation);
      }
    }
    #endregion

    #region  Event | Form Closing

    /// <summary>
    /// CloseAppAction decides whether closing exits, minimizes to tray, or asks first.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
      switch (Settings.Instance.CloseAppAction)
      {
        case CloseAppActions.Prompt:
          // Yes exits and No minimizes to tray while cancelling the close. With "remember"
          // checked, the choice is stored as the new CloseAppAction and saved, so later closes
          // skip the prompt. Any other result leaves e.Cancel as it was.
          DialogResult dialogResult = this.OpenConfirmationWindow(Strings.Confirmation, Strings.ExitPromptMessage, Strings.RememberAction, out bool rememberAction);

          if (dialogResult == DialogResult.Yes)
          {
            if (rememberAction)
            {
              Settings.Instance.CloseAppAction = CloseAppActions.ExitApplication;
              Settings.SaveCloseAppActionValue(Settings.Instance.CloseAppAction);
            }

            this.ProgramExit(true);
          }
          else if (dialogResult == DialogResult.No)
          {
            if (rememberAction)
            {
              Settings.Instance.CloseAppAction = CloseAppActions.MinimizeToTray;
              Settings.SaveCloseAppActionValue(Settings.Instance.CloseAppAction);
            }

            this.MinimizeManagerWindow(true);
            e.Cancel = true;
          }
          break;

        case CloseAppActions.ExitApplication:
          this.ProgramExit(true);
          break;

        case CloseAppActions.MinimizeToTray:
          this.MinimizeManagerWindow(true);
          e.Cancel = true;
          break;
      }
    }

    #endregion

    #region  Event | Windows Messages

    /// <summary>
    /// Every message is logged first. Once ApplicationCrash is set, all custom handling is skipped
    /// and messages go straight to the base class. Cases that return keep the message from
    /// base.WndProc, while cases that break pass it on.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      DebugLogger.Instance.Log(m);

      if (!(Program.ApplicationCrash))
      {
        // This message comes from a second instance being started. Its WParam and LParam carry a
        // shell context-menu command to run after the window is shown.
        if (m.Msg == WinApiManager.WmVelriNiaShow)
        {
          Log.Trace("ManagerWindow.WndProc: This message was created when the user tried to run the same application.");
          this.ShowManagerWindow();
          this.ProcessShellContextMenuCommand((uint)m.WParam, (uint)m.LParam);
          return;
        }

        switch (m.Msg)
        {
          case 0x0011: // WM_QUERYENDSESSION

            Log.Info("ManagerWindow.WndProc: This message was created when the user performed the computer shutdown (logoff, shutdown, or reboot).");
            this.ProgramExit(true);
            break;

          // A display change relaunches the whole application instead of adjusting layout in
          // place.
          case 0x007E: // WM_DISPLAYCHANGE
            this.RelaunchApplication();
            break;

          case WinApiManager.WmDWMSendIconicThumbnail: // 0x323
            if (WindowsAPICodePackManager.IsDesktopWindowManagerReady)
            {
              // LParam packs the requested thumbnail size, per the DWM message format: high word
              // for width, low word for height. With little-endian bytes, 0x00C80190 gives high =
              // 0x0190 = 400 (bytes 0-1) and low = 0x00C8 = 200 (bytes 2-3). The call below is
              // then SetIconicThumbnail(200, 400).
              int width = m.LParam.ToInt32();
              short high = System.BitConverter.ToInt16(System.BitConverter.GetBytes(width), 0);
              short low = System.BitConverter.ToInt16(System.BitConverter.GetBytes(width), 2);

              WindowsAPICodePackManager.SetIconicThumbnail(low, high);
            }
            else
            {
              return;
            }
            break;

          case WinApiManager.WmDWMSendIconicLivePreviewBitmap: // 0x326
            if (WindowsAPICodePackManager.IsDesktopWindowManagerReady)
            {
              // A minimized window is restored first so ClientRectangle gives real dimensions for
              // the preview.
              if (WindowState == FormWindowState.Minimized)
              {
                WindowState = FormWindowState.Normal;
              }

              WindowsAPICodePackManager.SetIconicPreviewThumbnail(previewThumbnailWidth: this.ClientRectangle.Width, previewThumbnailHeight: this.ClientRectangle.Height);
            }
            else
            {
              return;
            }
            break;

          case WinApiManager.WmDWMColorizationColorChanged: // 0x320
            if (WindowsManager.IsWindows8OrGreater)
            {
              // Set WindowTitleBarSystemColor
              Color systemColor = RegistryManager.GetActiveWindowTitleBarSystemColor();
              // The panel is repainted only when the system color is applied and has changed.
              // Otherwise a changed color is just stored.
              if (Settings.ApplyWindowTitleBarSystemColor && Settings.WindowTitleBarSystemColor != systemColor)
              {
                Settings.WindowTitleBarSystemColor = systemColor;
                this.tableLayoutPanel.Refresh();
              }
              else if (Settings.WindowTitleBarSystemColor != systemColor)
              {
                Settings.WindowTitleBarSystemColor = systemColor;
              }
            }
            break;

          case 0x0219: // WM_DEVICECHANGE
            // Arrival and removal both pass LParam, the device broadcast header, to
            // CheckRootFolders. The false argument marks removal.
            switch ((int)m.WParam)
            {
              case 0x8000: // DBT_DEVICEARRIVAL
                this.CheckRootFolders(m.LParam);
                break;

              case 0x8004: // DBT_DEVICEREMOVECOMPLETE
                this.CheckRootFolders(m.LParam, false);
                break;
            }
            break;

          case WinApiManager.WmClipboardUpdate: // 0x031D
            // In internal-testing builds, _ignoreCopiedData skips exactly one update and then
            // resets itself. In other builds every update is handled. Clipboard updates never
            // reach base.WndProc.
            if (VersionsManager.InternalTesting)
            {
              if (this._ignoreCopiedData)
              {
                this._ignoreCopiedData = false;
                return;
              }
              else
              {
                this.ClipboardChanged();
              }
            }
            else
            {
              this.ClipboardChanged();
            }
            return;

          case 0x0312: // WM_HOTKEY
            // Hotkeys are dropped while CallClipboardChanged is false, for example during a
            // pinned-clip paste.
            if (CallClipboardChanged)
            {
              try
              {
                // WM_HOTKEY puts the virtual key in the high word of LParam and the modifier flags
                // in the low word. LParam 0x00410006 gives key 0x41 (Keys.A) and modifier value 6.
                Keys key = (Keys)(((int)(m.LParam) >> 16) & 0xffff);
                ModifierKeys modifier = (ModifierKeys)((int)(m.LParam) & 0xffff);

                // The modifier must equal Key1|Key2 exactly and the key must equal Key3. Branches
                // are checked in order, so if two settings share a combination, the earlier one
                // wins.
                if (modifier == (Settings.Instance.GlobalScreenshotKeys.Key1 | Settings.Instance.GlobalScreenshotKeys.Key2)
                      && key == Settings.Instance.GlobalScreenshotKeys.Key3)
                {
                  this.ShowScreenshotWindow();
                }
                else if (modifier == (Settings.Instance.GlobalContextMenuKeys.Key1 | Settings.Instance.GlobalContextMenuKeys.Key2)
                      && key == Settings.Instance.GlobalContextMenuKeys.Key3)
                {
                  NotificationManager.RefreshNotifications("HotkeyForContextMenu");
                  this.OpenPasteMenuWindow(false);
                }
                else if (modifier == (Settings.Instance.GlobalContextMenu2Keys.Key1 | Settings.Instance.GlobalContextMenu2Keys.Key2)
                      && key == Settings.Instance.GlobalContextMenu2Keys.Key3)
                {
                  this.OpenPasteMenuWindow(true);
                }
                else if (modifier == (Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key1 | Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key2)
                      && key == Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Key3)
                {
                  this.OpenPinnedClipMenuWindow();
                }
                else if (modifier == (Settings.Instance.GlobalAttachToClipboardKeys.Key1 | Settings.Instance.GlobalAttachToClipboardKeys.Key2)
                      && key == Settings.Instance.GlobalAttachToClipboardKeys.Key3)
                {
                  this.InitAttachToClipboardState(Settings.Instance.AttachToClipboard);
                }
                else if (modifier == (Settings.Instance.GlobalSimplifyFormattingKeys.Key1 | Settings.Instance.GlobalSimplifyFormattingKeys.Key2)
                      && key == Settings.Instance.GlobalSimplifyFormattingKeys.Key3)
                {
                  this.InitSimplifyFormattingState(Settings.Instance.SimplifyFormatting);
                }
                else if (modifier == (Settings.Instance.GlobalCreateNewBlankClipKeys.Key1 | Settings.Instance.GlobalCreateNewBlankClipKeys.Key2)
                      && key == Settings.Instance.GlobalCreateNewBlankClipKeys.Key3)
                {
                  this.CreateNewBlankClip();
                }
                else if (modifier == (Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key1 | Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key2)
                      && key == Settings.Instance.GlobalOpenRecentClipInEditorKeys.Key3)
                {
                  this.OpenRecentClipInEditor();
                }
                else if (modifier == (Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key1 | Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key2)
                      && key == Settings.Instance.GlobalSaveRecentClipAsFileKeys.Key3)
                {
                  this.SaveRecentClipAsFile();
                }
                else if (modifier == (Settings.Instance.GlobalShowActionMenuKeys.Key1 | Settings.Instance.GlobalShowActionMenuKeys.Key2)
                      && key == Settings.Instance.GlobalShowActionMenuKeys.Key3)
                {
                  WinApiManager.SendKeyUp(key1: Settings.Instance.GlobalShowActionMenuKeys.Key1, key2: Settings.Instance.GlobalShowActionMenuKeys.Key2, key3: Settings.Instance.GlobalShowActionMenuKeys.Key3);
                  this.ShowCopyMenuWindow();
                }
                else if (modifier == (Settings.Instance.GlobalShowTranslateMenuKeys.Key1 | Settings.Instance.GlobalShowTranslateMenuKeys.Key2)
                      && key == Settings.Instance.GlobalShowTranslateMenuKeys.Key3)
                {
                  WinApiManager.SendKeyUp(key1: Settings.Instance.GlobalShowTranslateMenuKeys.Key1, key2: Settings.Instance.GlobalShowTranslateMenuKeys.Key2, key3: Settings.Instance.GlobalShowTranslateMenuKeys.Key3);
                  this.ShowTranslateMenuWindow();
                }
                else if (modifier == (Settings.Instance.GlobalScreenRecordingGifKeys.Key1 | Settings.Instance.GlobalScreenRecordingGifKeys.Key2)
                      && key == Settings.Instance.GlobalScreenRecordingGifKeys.Key3)
                {
                  // Recording reuses the menu click handler with a throwaway item whose Tag
                  // carries the output format.
                  this.startScreenRecordingToolStripMenuItem_Click(new ToolStripMenuItem() { Tag = ScreenRecordOutput.Gif }, EventArgs.Empty);
                }
                else if (modifier == (Settings.Instance.GlobalScreenRecordingMp4Keys.Key1 | Settings.Instance.GlobalScreenRecordingMp4Keys.Key2)
                      && key == Settings.Instance.GlobalScreenRecordingMp4Keys.Key3)
                {
                  this.startScreenRecordingToolStripMenuItem_Click(new ToolStripMenuItem() { Tag = ScreenRecordOutput.Mp4 }, EventArgs.Empty);
                }
                else if (modifier == (VelriNia.Common.Types.ModifierKeys.Control | VelriNia.Common.Types.ModifierKeys.Shift) && KeyboardManager.NumericKeys.Contains(key))
                {
                  this.HandlePinnedHotkey(key);
                }
              }
              catch (Exception hotKeyEx)
              {
                Log.Error("ManagerWindow.WndProc() => case WinApiManager.WmHotKeys - An error was generated: " + hotKeyEx.Message, hotKeyEx);
              }
            }
            return;

          case WinApiManager.WmCreate:
            // Registers the window for WM_CLIPBOARDUPDATE. On failure the error is only logged,
            // and no clipboard updates will arrive.
            if (!WinApiManager.AddClipboardListener(this.Handle))
            {
              Log.Error("The window hadn't been added to the system-maintained clipboard format listener list.");
            }
            return;

          case WinApiManager.WmDestroy: // 0x0002
            // Unregistering failures are logged with the last Win32 error. The notifier and
            // cryptography resources are released either way.
            if (!WinApiManager.RemoveClipboardListener(this.Handle))
            {
              int errorCode = WinApiManager.GetLastWin32Error();
              Log.Warning(message: string.Format("WinApiManager.RemoveClipboardListener(): The window hadn't been removed from the system-maintained clipboard format listener list. Last Win32 error code - {0}.", errorCode));
            }
            ClipboardManager.DestroyClipboardNotifier();
            CryptographyManager.ReleaseResources();
            return;

          case 0x0010: // WM_CLOSE
            // A WM_CLOSE carrying this exact WParam ends the process at once with
            // Environment.Exit, bypassing OnClosing. Any other WM_CLOSE goes to the base class and
            // the normal closing path.
            if (m.WParam == new IntPtr(268380317))
            {
              Log.Info("App is being closed on request of uninstaller");
              Environment.Exit(0);
              return;
            }
            break;

          default:
            break;
        }
      }
      else
      {
        Log.Trace("ManagerWindow.WndProc: Program.ApplicationCrash = TRUE.");
      }

      base.WndProc(ref m);
    }

    #endregion

    /// <summary>
    /// When changes are handled, the clipboard is read on a new thread so the message loop is not
    /// blocked. When they are not, and the app is detached from the clipboard, only the state icons
    /// are refreshed.
    /// </summary>
    private void ClipboardChanged()
    {
      if (this.HandleClipboardChanges())
      {
        Thread thread = new Thread(() =>
        {
          uint sequenceNumber = WinApiManager.GetLastClipboardSequenceNumber();

          // Work continues only when UpdateClipboardSequenceNumber accepts the number just read. A
          // null model, or one copied from an ignored application, resets the tray icon to normal
          // with empty text.
          if (ClipboardManager.UpdateClipboardSequenceNumber(sequenceNumber))
          {
            ClipboardDataModel clipboardDataModel = ClipboardManager.CreateClipboardDataModel();

            if (clipboardDataModel != null && !IgnoredApplicationsManager.Instance.ContainsApp(clipboardDataModel.SourceApplicationFilePath))
            {
              this.ClipboardChanged(clipboardDataModel, sequenceNumber);
            }
            else
            {
              this.notifyIcon.SetData(string.Empty, NotifyIconStatus.Normal);
            }
          }
        });
        // Clipboard access in WinForms needs a single-threaded apartment, so the thread is made
        // STA before it starts.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
      }
      else if (!Settings.Instance.AttachToClipboard)
      {
        this.InitializeAppStateIcons();
      }
    }

    /// <summary>
    /// Returns false while CallClipboardChanged is off and true whenever attached to the clipboard.
    /// When detached, it is true only if the clipboard holds this application's screenshot. The two
    /// listed exception types are logged and give false.
    /// </summary>
    private bool HandleClipboardChanges()
    {
      if (this.CallClipboardChanged)
      {
        if (Settings.Instance.AttachToClipboard)
          return true;

        try
        {
          return ClipboardManager.IsVelriNiaScreenshot;
        }
        catch (ThreadStateException threadEx)
        {
          Log.Error("ManagerWindow.HandleClipboardChanges(): ThreadStateException => " + threadEx.Message);
        }
        catch (ExternalException extEx)
        {
          Log.Error(string.Format("ManagerWindow.HandleClipboardChanges(): ExternalException => Error code: {0}, Message: {1}", extEx.ErrorCode, extEx.Message));
        }
      }

      return false;
    }

    private void HandlePinnedHotkey(Keys key)
    {
      // The key's position in NumericKeys is matched against each favorite clip's Key. A key at
      // index 2 selects the favorite whose Key is 2.
      int digitalKeyIndex = Array.IndexOf(KeyboardManager.NumericKeys, key);

      if (digitalKeyIndex >= 0)
      {
        ClipModel hit = ClipboardHistoryManager.FavoriteRootFolder.Clips.FirstOrDefault(clip => clip.Key == digitalKeyIndex) as ClipModel;

        if (hit != null)
        {
          // The favorite's EntryObject is the ClipModel that is actually moved to the top, with
          // its usage format set to ShowTimes.
          ClipModel item = ((ClipModel)hit.EntryObject); item.UsageFormat = UsageFormat.ShowTimes;

          this.PutSelectedClipModelToTop(item, null, 450, Settings.Instance.HideWindowAfterClipWasSelected);

          // Clipboard updates and hotkeys stay ignored for about 1.5 s: 500 ms before Ctrl+V and
          // 1000 ms after. This keeps the clipboard change from putting the clip on top and
          // pasting it from being handled as a new copy.
          CallClipboardChanged = false;

          Thread thread = new Thread(() =>
          {
            Thread.Sleep(500); WinApiManager.SendCtrlV(); Thread.Sleep(1000);
            CallClipboardChanged = true;
          })
          { CurrentCulture = CultureInfo.CurrentCulture };

          // Ctrl+V is sent from a separate STA thread that carries the current culture, so the
          // sleeps do not block the UI thread.
          thread.SetApartmentState(ApartmentState.STA);
          thread.Start();
        }
      }
    }

    #endregion  L I G H T

    #endregion  E V E N T S | M E T H O D S

    #endregion  O T H E R
  }
}
