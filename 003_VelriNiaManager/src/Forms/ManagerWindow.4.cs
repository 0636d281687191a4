/*
 * Moves clips from the latest-clips history into saved folders, resets the tree, list and search
 * controls, wires the clip collectors' background-worker events and wraps the confirmation
 * dialogs. SaveLatestClips asks for a target folder. If the folder is not in the loaded folder
 * tree, it writes the clips straight into it; otherwise it moves or copies them between folder
 * models while file watching is paused. ShowScreenshotWindow waits out the configured delay on a
 * worker thread, then on the UI thread builds the default screenshot option list and runs region
 * capture. The result goes either to the clipboard path or to a screen recording, and
 * GetUploadScreenshotOption supplies the upload entry for that option list.
 */
using VelriNia.Clouds;
using VelriNia.Common;
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Dialogs;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Forms;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.Pastebin;
using VelriNia.ScreenCapture;
using VelriNia.ScreenCapture.Forms;
using VelriNia.ScreenCapture.Managers;
using VelriNia.ScreenCapture.Recording;
using VelriNia.ScreenCapture.ScreenCaptureTypes;
using VelriNia.ScreenCapture.ScreenshotOptions;
using VelriNia.ScintillaDiff.Foldings;
using Svg;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using System.Windows.Threading;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Taskbar;
using mshtml;
using Newtonsoft.Json;
using H.Socket.IO;
using CoreWebView2 = Microsoft.Web.WebView2.Core.CoreWebView2;
using Encoding = System.Text.Encoding;
using File = System.IO.File;
using Timer = System.Windows.Forms.Timer;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using VelriNia.OCR;
using System.Runtime.InteropServices;
using VelriNia.Manager.Components;

namespace VelriNia.Manager.Forms
{
    public partial class ManagerWindow : Form
    {
        /// <summary>
        /// Writes one clip into the folder of folderClipModel under a readable file name built from
        /// the clip's title. The type used to build the name and the type passed to SaveClip are
        /// always the same value, so name and content agree on one type.
        /// </summary>
        private void CreateSavedClipFromClip(FolderClipModel folderClipModel, ClipModel clipModel)
        {
            string fileTitle = clipModel.GetTitle(false);

            // A File entry is saved as text when it is empty and as an image otherwise, because
            // file lists are not saved in their own type.
            if (clipModel.EntryType == EntryType.File)
            {
                // Example: an empty File clip gets EntryType.Text and a non-empty one gets
                // EntryType.Image. Both the name and SaveClip receive that type, while the clip's
                // EntryObject is passed as it is.
                EntryType newSavedClipType = clipModel.IsEmpty ? EntryType.Text : EntryType.Image;
                string newFullSavedPath = FileManager.CreateHumanReadableFileName(fileTitle, folderClipModel.FolderPath, newSavedClipType);

                FileManager.SaveClip(newFullSavedPath, newSavedClipType, clipModel.EntryObject);
            }
            else
            {
                string newFullSavedPath = FileManager.CreateHumanReadableFileName(fileTitle, folderClipModel.FolderPath, clipModel.EntryType);

                FileManager.SaveClip(newFullSavedPath, clipModel.EntryType, clipModel.EntryObject);
            }
        }

        /// <summary>
        /// Saves into a folder the user picks, taking either every clip of the latest root folder
        /// or only the clips selected in the list. Holding Control switches from copy to move. The
        /// result variable is never changed, so true is returned on every path, including when the
        /// dialog is cancelled or the folder is not supported.
        /// </summary>
        private bool SaveLatestClips(SelectFolderDialog selectFolderDialog, bool saveAllLatestClips)
        {
            bool result = true;
            string savedClipsFolder = null;

            // With saveAllLatestClips the whole latest root folder's clip list is used; otherwise
            // only the list view's current selection is saved.
            List<ClipModel> moveClips = saveAllLatestClips ? ClipboardHistoryManager.LatestRootFolder.Clips : listViewClipboardDataStore.SelectedClipModels;

            // ModifierKeys is read once, before the dialog opens. The Control state at the moment
            // of the command therefore decides copy versus move for the whole operation, and the
            // dialog title tells the user which mode applies.
            bool isCopyOption = (ModifierKeys != Keys.Control);

            selectFolderDialog.Title = isCopyOption ? Strings.SaveLatestClipsNote1 : Strings.SaveLatestClipsNote2;

            if (selectFolderDialog.ShowDialog(Handle))
            {
                // The picked path is turned into a full path before the support check and the
                // folder lookup, so both work on the same full path.
                savedClipsFolder = FileManager.GetFullPath(selectFolderDialog.FileName);

                // An unsupported folder ends in a warning message box and nothing is saved; the
                // root-folder flag returned by the check is not used here.
                if (FileManager.IsSupportedFolder(savedClipsFolder, out bool isSupportedRootFolder, false))
                {
                    // A null model means the folder is not part of the loaded folder tree, so the
                    // clips are written straight into it instead of being moved between folder
                    // models.
                    FolderClipModel folderClipModel = ClipboardHistoryManager.GetFolderClipModelByPath(savedClipsFolder);

                    if (folderClipModel == null)
                    {
                        // Save clips to a folder that has been not added yet
                        SaveSelectedLatestClipModels(moveClips, savedClipsFolder, isCopyOption);
                    }
                    else
                    {
                        // Watching is stopped so the file changes made by the move happen while
                        // the watcher is off. The finally block restores the cursor and resumes
                        // watching even if the move throws.
                        FileSystemManager.StopWatching();

                        Cursor = Cursors.WaitCursor;

                        bool hasConflictClips = false;
                        List<string> conflictClips = new List<string>();

                        try
                        {
                            // MoveClipModels receives conflictClips by ref and returns a flag.
                            // Both are passed to ShowWarnings only after the finally block, so any
                            // warning appears once watching has resumed.
                            hasConflictClips = MoveClipModels(ClipboardHistoryManager.LatestRootFolder, folderClipModel, moveClips, isCopyOption, ref conflictClips);

                            // When the current folder model is flagged IsFoundClipFolder, the
                            // search is run again so that list is rebuilt after the clips changed
                            // place.
                            if (listViewClipboardDataStore.CurrentFolderClipModel.IsFoundClipFolder)
                            {
                                StartSearchClips();
                            }
                        }
                        finally
                        {
                            Cursor = Cursors.Default;

                            FileSystemManager.StartWatching();
                        }

                        // Show possible warnings
                        ShowWarnings(hasConflictClips, conflictClips);
                    }
                }
                else
                {
                    InformationManager.ShowMessageBox(FileManager.CreateTypeIsNotSupportedMessage(Strings.FolderTypeIsNotSupported, savedClipsFolder), this, icon: MessageBoxIcon.Exclamation, buttons: MessageBoxButtons.OK);
                }
            }

            return result;
        }

        /// <summary>
        /// Refreshes the views after a folder change. A non-empty search box reruns the search;
        /// otherwise the tree and list are reset to the default position for folderClipModel.
        /// </summary>
        private void ReinitTreeViewAndListView(FolderClipModel folderClipModel)
        {
            if (textBoxSearch.Text.Length > 0)
            {
                StartSearchClips();
            }
            else
            {
                InitDefaultPositionFolderClipsControls(folderClipModel);
            }
        }

        /// <summary>
        /// Resets the clip history, then empties each control that shows it: tree, list, search box
        /// and status bar. Tags and the list's current folder model are cleared along with the
        /// visible content, and the full garbage collection runs last, after those references have
        /// been dropped.
        /// </summary>
        private void ClearAllData()
        {
            ClipboardHistoryManager.InitClipboardHistory();

            treeViewFilter.Tag = null;
            treeViewFilter.SelectedNode = null;
            treeViewFilter.Nodes.Clear();

            listViewClipboardDataStore.CurrentFolderClipModel = null;
            listViewClipboardDataStore.Items.Clear();

            textBoxSearch.Tag = null;
            textBoxSearch.Clear();

            InitializeStatusBar(null, null, null);

            GarbageCollectionManager.RunFullGarbageCollection();
        }

        /// <summary>
        /// Parses html with the MSHTML document object and returns the outer HTML of its body
        /// element. Returns null for null or empty input, when the parsed document has no body, or
        /// when the body's inner text is null.
        /// </summary>
        private string PrepareHtmlMarkup(string html)
        {
            string newHtml = null;

            if (!string.IsNullOrEmpty(html))
            {
                IHTMLDocument2 htmlDocument = new HTMLDocumentClass();

                // write loads the markup into the in-memory document, which builds the DOM that
                // body is read from below.
                htmlDocument.write(html);

                IHTMLDocument2 document2 = htmlDocument;

                if (!(document2.body is not { }) && document2.body.innerText is { })
                {
                    newHtml = document2.body.outerHTML;
                }
            }

            return newHtml;
        }

        /// <summary>
        /// Each call adds another subscription to all six events, so a second call would make every
        /// handler run twice per event.
        /// </summary>
        private void InitializeBackgroundWorkerManager()
        {
            BackgroundWorkerManager.LatestClipsCollector.DoWork += latestClipsCollector_DoWork;
            BackgroundWorkerManager.LatestClipsCollector.ProgressChanged += latestClipsCollector_ProgressChanged;
            BackgroundWorkerManager.LatestClipsCollector.RunWorkerCompleted += latestClipsCollector_RunWorkerCompleted;

            BackgroundWorkerManager.SavedClipsCollector.DoWork += savedClipsCollector_DoWork;
            BackgroundWorkerManager.SavedClipsCollector.ProgressChanged += savedClipsCollector_ProgressChanged;
            BackgroundWorkerManager.SavedClipsCollector.RunWorkerCompleted += savedClipsCollector_RunWorkerCompleted;
        }

        private void TextBoxSearchEnable(bool enable)
        {
            if (textBoxSearch.Enabled != enable)
            {
                textBoxSearch.Enabled = enable;
            }
        }

        private void SaveNodeStates()
        {
            treeViewFilter.SaveNodeStates();
        }

        /// <summary>
        /// Reopens an editor for each clip returned by the restored editor session, in the order
        /// returned; an empty list opens nothing.
        /// </summary>
        private void RestoreClipEditorSession()
        {
            List<ClipModel> clipModels = ClipEditorManager.RestoreSession();

            foreach (ClipModel clipModel in clipModels)
            {
                EditClipModel(clipModel);
            }
        }

        /// <summary>
        /// Short form with the default confirmation title and no remember-action text; the remember
        /// flag is discarded.
        /// </summary>
        private DialogResult OpenConfirmationWindow(string message)
        {
            return OpenConfirmationWindow(Strings.Confirmation, message, null, out bool rememberAction);
        }

        /// <summary>
        /// Shows a modal ConfirmationWindow owned by this form. The user's remember choice is read
        /// after ShowDialog returns, whatever button closed the window, and is handed back through
        /// rememberAction.
        /// </summary>
        private DialogResult OpenConfirmationWindow(string title, string message, string rememberActionText, out bool rememberAction)
        {
            ConfirmationWindow confirmationWindow = new ConfirmationWindow(title, message, rememberActionText);
            DialogResult result = confirmationWindow.ShowDialog(this);

            rememberAction = confirmationWindow.RememberAction;

            return result;
        }

        /// <summary>
        /// Asks before a delete only while DisplayDeleteConfirmationDialog is on; when it is off
        /// the result is Yes without any dialog. If the user answers Yes and ticks the remember
        /// option, the setting is turned off and saved, so later deletes skip the dialog. A No or
        /// any other answer leaves the setting unchanged even if the box was ticked.
        /// </summary>
        private DialogResult ShowDeleteConfirmationDialog(string message, string rememberActionText)
        {
            DialogResult result = DialogResult.None;

            if (Core.Settings.Instance.DisplayDeleteConfirmationDialog)
            {
                result = OpenConfirmationWindow(Strings.Confirmation, message, rememberActionText, out bool rememberAction);
                if (result == DialogResult.Yes && rememberAction && Core.Settings.Instance.DisplayDeleteConfirmationDialog)
                {
                    Core.Settings.Instance.DisplayDeleteConfirmationDialog = false;
                    Core.Settings.SaveDisplayDeleteConfirmationDialogValue(Core.Settings.Instance.DisplayDeleteConfirmationDialog);
                }
            }
            else
            {
                result = DialogResult.Yes;
            }

            return result;
        }
        /// <summary>
        /// Starts an interactive region capture only when image clip creation is not ignored,
        /// screenshots are enabled and no RegionCaptureForm is open. A background thread waits out
        /// the delay, then all capture work runs on the UI thread.
        /// </summary>
        private void ShowScreenshotWindow()
        {
            if (!ManagerWindow.IgnoreImageClipCreation && Core.Settings.Instance.EnableScreenshots && !this.AreOpenedForms<RegionCaptureForm>())
            {
                NotificationManager.RefreshNotifications("HotkeyForScreenshot");

                // Delay, language code and window handle are read on the calling thread before the
                // worker thread starts, so the thread and the later recording use those captured
                // values.
                int delay = GetCurrentScreenshotDelay();
                string languageCode = Core.Settings.Instance.LanguageCode;

                IntPtr osWindowHandle = _handle;

                new Thread(() =>
                {
                    DisplayDelay(osWindowHandle, delay);

                    FormHelper.ExecuteOnMainThread(this, () =>
                    {
                        // prevContext stays zero unless the DPI context is changed below, and the
                        // finally block restores the old context only in that case.
                        IntPtr prevContext = IntPtr.Zero;

                        try
                        {
                            IntPtr currentContext = HighDPIScalingManager.GetThreadDpiAwarenessContext();
                            // If the awareness of the thread's current context is not 2, the
                            // thread is switched to the context -3 for the capture, and the
                            // original context is kept for restoring.
                            if (HighDPIScalingManager.GetAwarenessFromDpiAwarenessContext(currentContext) != 2)
                            {
                                HighDPIScalingManager.SetThreadDpiAwarenessContext((HighDPIScalingManager.DPI_AWARENESS_CONTEXT)new IntPtr(-3));
                                prevContext = currentContext;
                            }

                            DpiScaling keepVirtualScreens = HighDPIScalingManager.KeepVirtualScreens();

                            // Only the first open watermarks window is closed before capturing.
                            List<WatermarksWindow> watermarksWindows = this.GetOpenedForms<WatermarksWindow>();
                            if (watermarksWindows.Count > 0)
                            {
                                watermarksWindows[0].Close();
                            }

                            // The menu item is re-enabled after the finally block. An exception
                            // inside the try still reaches that line, because the catch logs it
                            // and does not rethrow.
                            enabledScreenshotsToolStripMenuItem.Enabled = false;

                            // Cursor.Hide is paired with Cursor.Show in the finally block, so the
                            // cursor comes back even when capture throws.
                            Cursor.Hide();

                            int contourDetectionVersion = ContourDetectionVersion;

                            // A stored option set with no entry for key U, which is the upload
                            // option, is cleared so the whole list is rebuilt below. For example,
                            // if no upload action was available at the last build, U was left out,
                            // and the list is rebuilt on each capture until an upload option can
                            // be created.
                            if (TaskSettings.DefaultTaskSettings.CaptureSettingsReference.SurfaceOptions.ScreenshotOptions.Options.FirstOrDefault(opt => opt.Key == Keys.U) == null)
                            {
                                TaskSettings.DefaultTaskSettings.CaptureSettingsReference.SurfaceOptions.ScreenshotOptions.Options.Clear();
                            }

                            // The rebuilt list keeps a fixed order: apply, editor and save as
                            // file, then extract text and upload when those services exist, then
                            // the remaining options, each bound to the key shown.
                            if (TaskSettings.DefaultTaskSettings.CaptureSettingsReference.SurfaceOptions.ScreenshotOptions.Options.Count == 0)
                            {
                                List<ScreenshotOption> screenshotOptions = new List<ScreenshotOption>();

                                screenshotOptions.Add(new ScreenshotOption(Strings.ScreenshotApplyAction, Keys.A));
                                screenshotOptions.Add(new ScreenshotOption(Strings.ScreenshotOpenEditor, Keys.E));
                                screenshotOptions.Add(new ScreenshotOption(Strings.ScreenshotSaveAsFile, Keys.F));

                                // Image OCR copy-menu actions become id/title pairs for the
                                // extract-text option.
                                List<KeyValuePair<int, string>> copyMenuActions = CopyMenuManager.GetCopyMenuAction(CopyMenuActionMission.ImageOCRService).Select(i => new KeyValuePair<int, string>(i.Id, i.Title)).ToList();

                                var ocrSpaceServiceOption = copyMenuActions.FirstOrDefault(cma => cma.Value.Contains("ocr.space", StringComparison.OrdinalIgnoreCase));
                                // FirstOrDefault on a list of KeyValuePair returns the default
                                // pair (0, null) when nothing matches. Comparing with a new
                                // default pair therefore tells whether the named service was
                                // found, and a found entry is moved to the front of the list.
                                if (!ocrSpaceServiceOption.Equals(new KeyValuePair<int, string>()))
                                {
                                    copyMenuActions.Remove(ocrSpaceServiceOption);
                                    copyMenuActions.Insert(0, ocrSpaceServiceOption);
                                }

                                // The extract-text option is added only when at least one OCR
                                // action exists.
                                if (copyMenuActions.Count > 0)
                                {
                                    screenshotOptions.Add(new ScreenshotOption(Strings.ScreenshotExtractText, Keys.T, copyMenuActions));
                                }

                                ScreenshotOption uploadScreenshotOption = GetUploadScreenshotOption();
                                if (uploadScreenshotOption != null)
                                {
                                    screenshotOptions.Add(uploadScreenshotOption);
                                }

                                screenshotOptions.Add(new ScreenshotOption(Strings.HideCursor, Keys.C, false));
                                screenshotOptions.Add(new ScreenshotOption(Strings.Metadata, Keys.M, false));

                                // The contour detection and margin options are offered only when
                                // contourDetectionVersion is greater than zero.
                                if (contourDetectionVersion > 0)
                                {
                                    screenshotOptions.Add(new ScreenshotOption(Strings.ContourDetection, Keys.O, true));

                                    if (contourDetectionVersion > 0)
                                    {
                                        screenshotOptions.Add(new ScreenshotOption(Strings.EnableMargins, Keys.B, false));
                                    }
                                }

                                screenshotOptions.Add(new ScreenshotOption(Strings.Watermark, Keys.W, false));
                                screenshotOptions.Add(new ScreenshotOption(Strings.Coordinates, Keys.X, true));
                                screenshotOptions.Add(new ScreenshotOption(Strings.AdvancedSelection, Keys.S, false));

                                TaskSettings.DefaultTaskSettings.CaptureSettingsReference.SurfaceOptions.ScreenshotOptions = new ScreenshotOptions(screenshotOptions);
                            }

                            // Sets the screenshot title from the window-based clip title, the
                            // configured title format and the whole virtual screen size. For
                            // example, with two side-by-side 1920x1080 monitors the width passed
                            // is 3840 and the height 1080.
                            if (TaskSettings.DefaultTaskSettings.CaptureSettingsReference.SurfaceOptions.ScreenshotOptions != null)
                            {
                                string clipTitle = WinApiManager.CreateScreenshotTitle();
                                Size screenSize = SystemInformation.VirtualScreen.Size;
                                List<string> titleFormats = Manager.Core.Settings.ScreenshotTitleFormats.Keys.ToList();
                                string imageName = Strings.Image;

                                TitleData titleData = new TitleData(clipTitle, Core.Settings.Instance.ImageTitleFormat, titleFormats, imageName);

                                TaskSettings.DefaultTaskSettings.CaptureSettingsReference.SurfaceOptions.ScreenshotOptions.Title =
                                    ScreenCaptureManager.GetClipImageTitle(titleData.Title, screenSize.Width, screenSize.Height, titleData.TitleFormat, titleData.TitleFormats, titleData.ImageName);
                                TaskSettings.DefaultTaskSettings.CaptureSettingsReference.SurfaceOptions.ScreenshotOptions.TitleData = titleData;
                            }

                            // Call the base class method
                            ImageInfo imageInfo = ((CaptureBase)new CaptureRegion()).Capture(true, false, keepVirtualScreens, HotkeyType.RegionCapture,
                                contourDetectionVersion, saveContourDetectionDebugImages.Checked, ApplyMargins2Contour);

                            // The wait cursor is reset as soon as capture returns, whatever the
                            // capture produced.
                            Cursor = Cursors.Default;

                            // A null imageInfo means nothing is used or recorded; only the cleanup
                            // in finally and the menu re-enable follow.
                            if (imageInfo != null)
                            {
                                // Clipboard output hands the image to UseCapturedScreenshot. Any
                                // other output must be MP4 or GIF and starts a screen recording of
                                // the selected area.
                                if (imageInfo.ScreenshotOptions.SelectedAreaOutput == RegionOutput.Clipboard)
                                {
                                    // Set image clipboard
                                    if (imageInfo.Image != null)
                                    {
                                        // Use threads not to not share an image between clipboard and processing and disposable issues
                                        new Thread(() =>
                                        {
                                            // On this helper thread, invalid file-name characters
                                            // in the window title and the screenshot title are
                                            // replaced with underscores. UseCapturedScreenshot
                                            // then runs back on the UI thread.
                                            if (!string.IsNullOrWhiteSpace(imageInfo.WindowTitle) && FileManager.CheckFileNameHasInvalidChars(imageInfo.WindowTitle, out _))
                                            {
                                                imageInfo.WindowTitle = FileManager.ReplaceInvalidFileNameChars(imageInfo.WindowTitle, "_");
                                            }

                                            if (!string.IsNullOrWhiteSpace(imageInfo.ScreenshotOptions.Title) && FileManager.CheckFileNameHasInvalidChars(imageInfo.ScreenshotOptions.Title, out _))
                                            {
                                                imageInfo.ScreenshotOptions.Title = FileManager.ReplaceInvalidFileNameChars(imageInfo.ScreenshotOptions.Title, "_");
                                            }

                                            FormHelper.ExecuteOnMainThread(this, () => UseCapturedScreenshot(imageInfo));
                                        }).Start();
                                    }
                                }
                                else
                                {
                                    ScreenRecordOutput startRecordingOutputType;

                                    switch (imageInfo.ScreenshotOptions.SelectedAreaOutput)
                                    {
                                        case RegionOutput.Mp4:
                                            startRecordingOutputType = ScreenRecordOutput.Mp4;
                                            break;
                                        case RegionOutput.Gif:
                                            startRecordingOutputType = ScreenRecordOutput.Gif;
                                            break;
                                        default:
                                            // Any other output value throws here; the catch below
                                            // logs it, so no recording starts.
                                            throw new ArgumentException("imageInfo.ScreenshotOptions.ScreenOutput");
                                    }

                                    ScreenRecord screenRecord = CreateScreenRecord(startRecordingOutputType, imageInfo.ScreenshotOptions.SelectedArea.Rectangle);

                                    // The recording's file name is the screenshot title with
                                    // invalid characters removed, not replaced as on the clipboard
                                    // path. A null title leaves OutputFileName unchanged.
                                    if (imageInfo.ScreenshotOptions.Title != null)
                                    {
                                        screenRecord.OutputFileName = FileManager.RemoveInvalidFileNameChars(imageInfo.ScreenshotOptions.Title);
                                    }

                                    ((CaptureBase)new CaptureRegion()).StartScreenRecording(screenRecord, Core.Settings.Instance.AppDpiScaling, false, Core.Settings.Instance.CapturedAreaTransparentValue,
                                        languageCode, ScreenRecordStartMethod.Manually, null);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors are only logged, not shown to the user; the finally block
                            // still restores the DPI context and the cursor.
                            Log.Error($"ManagerWindow.{nameof(ShowScreenshotWindow)}() ==> Error: " + ex.Message, ex);
                        }
                        finally
                        {
                            if (prevContext != IntPtr.Zero)
                            {
                                HighDPIScalingManager.SetThreadDpiAwarenessContext(prevContext);
                            }

                            Cursor.Show();
                        }

                        enabledScreenshotsToolStripMenuItem.Enabled = true;
                    });
                }).Start();
            }
        }

        /// <summary>
        /// Builds the upload option bound to key U from the image upload copy-menu actions, with
        /// the named service moved to the front. Returns null while the copy-menu actions loader is
        /// busy or when no upload action exists. In that case the caller's list has no U entry and
        /// is rebuilt on the next capture.
        /// </summary>
        private ScreenshotOption GetUploadScreenshotOption()
        {
            ScreenshotOption uploadScreenshotOption;

            if (!CopyMenuManager.CopyMenuActionsLoaderIsBusy)
            {
                List<KeyValuePair<int, string>> copyMenuActions = new List<KeyValuePair<int, string>>(CopyMenuManager.GetCopyMenuAction(CopyMenuActionMission.ImageUploadService).Select(i => new KeyValuePair<int, string>(i.Id, i.Title)));

                if (copyMenuActions.Count > 0)
                {
                    var imgurOption = copyMenuActions.FirstOrDefault(cma => cma.Value.Contains("Imgur", StringComparison.OrdinalIgnoreCase));
                    if (!imgurOption.Equals(new KeyValuePair<int, string>()))
                    {
                        copyMenuActions.Remove(imgurOption);
                        copyMenuActions.Insert(0, imgurOption);
                    }

                    uploadScreenshotOption = new ScreenshotOption(Strings.ScreenshotUploadImage, Keys.U, copyMenuActions);
                }
                else
                {
                    uploadScreenshotOption = null;
                }
            }
            else
            {
                uploadScreenshotOption = null;
            }

            return uploadScreenshotOption;
        }
    }
}
