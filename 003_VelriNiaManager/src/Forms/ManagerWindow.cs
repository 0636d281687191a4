/*
 * Builds clip models from clipboard captures or from clips on disk, saves clips to files in
 * formats the user picks, and renames folders of saved clips. A capture enters through the first
 * CreateClipModel overload, which works out a size and a hash for each entry type and copies the
 * entry through CreateEntryObject. It then disposes the capture and returns the clip tagged with
 * the latest root folder. The save paths write through FileManager and the office, PDF and HTML
 * converters. After a save into a tab, a worker thread reloads the clip and hands the tab swap
 * back to the UI thread. Renaming moves the folder on disk first and only then rebuilds its model
 * through ChangeFolderClipModel. CallClipboardChanged is cleared while the folder dialog runs.
 */
using VelriNia.Common.Exceptions;
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Dialogs;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using VelriNia.Manager.Converters;
using VelriNia.Manager.Components.TabControlEx;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// VelriNia management window form.
    /// </summary>
    public partial class ManagerWindow : Form
    {
        #region Members
        /// <summary>
        /// 96 is the Windows baseline DPI, the value at 100% display scaling.
        /// </summary>
        private const float _defaultDpi = 96f;

        // Locks the rename timer's tag and the clip collections changed from worker threads.
        private readonly object _locker = new object();

        private System.Windows.Forms.TextBox _editBox;
        private PasteMenuWindow _pasteMenuWindow;
        private CopyMenuWindow _copyMenuWindow;
        private TranslateMenuWindow _translateMenuWindow;
        private ScreenRecordingWindow _screenRecordingWindow;
        private LogListWindow _logListWindow;
        private readonly Panel _settingsPanel = new Panel();
        /// <summary>
        /// Fires every 700 ms while enabled; its Tag holds an int and starts at -1.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timerRenameClip = new System.Windows.Forms.Timer { Interval = 700, Tag = -1 };
        /// <summary>
        /// Every 150 ms while enabled it runs timerActionProgress_Tick. That handler expects a
        /// Bitmap in this Tag whose own Tag is an int step, so one full turn of four steps takes
        /// 600 ms.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timerActionProgress = new System.Windows.Forms.Timer { Interval = 150 };
        private KeyboardWindowsHook _keyboardWindowsHook;
        private ClipToolTipPopup _clipToolTip;
        private ClipToolTipPopup _clipToolTipPopup;
        private RichTextBoxEx richTextBoxConverter;
        private KeysConverter _keysConverter;
        private bool _showTooltip;
        private bool _ignoreCopiedData;
        private bool _hiddenStart;
        private IntPtr _handle;
        private int _defaultWidth;
        private int _defaultHeight;
        private int _defaultSplitterDistance;
        private float _currentDpi;
        private int _treeViewFilterItemHeight;
        private Size _treeViewFilterImageSize;
        private Size _listViewClipboardDataStoreImageSize;
        // The delay (ms) before the target window gets the focus back for a paste.
        private int numberOfTemporaryLogRecords = 450;

        /// <summary>Set while the program itself writes the clipboard, so that change is not taken as a new clip.</summary>
        public static bool IgnoreImageClipCreation { get; set; }

        /// <summary>False while the window itself changes the clipboard; ClipboardChanged then ignores the change.</summary>
        public bool CallClipboardChanged { get; set; } = true;

        /// <summary>Start without showing the window (-hide, or it was hidden at the last exit).</summary>
        public bool HiddenStart { get => _hiddenStart; set => _hiddenStart = value; }

        /// <summary>A command from the shell context menu given on the command line, run once the clips are loaded.</summary>
        public ShellContextMenuCommand ShellContextMenuCommand { get; set; }

        /// <summary>
        /// Reads and writes the main split container's splitter distance directly, so setting it
        /// moves the splitter at once. WinForms throws if the value falls outside the range the
        /// panel minimum sizes allow.
        /// </summary>
        public int FoldersTreeWidth
        {
            get => splitContainerMain.SplitterDistance;
            set => splitContainerMain.SplitterDistance = value;
        }

        public float BasicDefaultFontSize { get; private set; }
        public bool IsFirstDownloadLatestClips { get; private set; }
        public bool IsInitialized { get; private set; }
        public bool AlwaysOnTopState { get; private set; }

        /// <summary>The contour detection the region capture uses (0 off, 1 or 2); set from the debug menu.</summary>
        public int ContourDetectionVersion { get; set; } = 2;

        /// <summary>Whether a detected contour gets the capture margin around it.</summary>
        public bool ApplyMargins2Contour { get; set; } = true;
        #endregion

        /// <summary>
        /// InitializeComponent must run first so the designer controls exist. The two timers are
        /// wired here rather than in the designer, and the settings panel is then added to the
        /// form's controls.
        /// </summary>
        public ManagerWindow()
        {
            InitializeComponent();

            _timerRenameClip.Tick += timerRenameClip_Tick;
            _timerActionProgress.Tick += timerActionProgress_Tick;
            Controls.Add(_settingsPanel);
        }

        private void timerActionProgress_Tick(object sender, EventArgs e)
        {
            // Turns the tray icon a quarter round on each tick while an action runs.
            if (!(_timerActionProgress.Tag is Bitmap bitmap))
            {
                // With no bitmap in the timer's Tag the tick does nothing, so the tray icon keeps
                // whatever icon it last showed.
                return;
            }

            // The step cycles 0, 1, 2, 3, 0. For example, a stored 3 becomes (3 + 1) % 4 = 0, so
            // this frame is drawn unrotated. The cast requires the bitmap's Tag to already hold an
            // int.
            int step = ((int)bitmap.Tag + 1) % 4;
            bitmap.Tag = step;
            // Each frame is rotated on a clone, so the source bitmap never turns and the number of
            // quarter turns always equals step.
            using (var frame = (Bitmap)bitmap.Clone())
            {
                for (int i = 0; i < step; i++)
                {
                    frame.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }

                // The icon is made from an HICON of the rotated frame before the clone is disposed
                // at the end of the using block.
                notifyIcon.Icon = Icon.FromHandle(frame.GetHicon());
            }
        }

        #region ListViewClipboardDataStore
        /// <summary>
        /// Creates a new clip model from clipboardData.
        /// </summary>
        /// <param name="clipboardData">The data from the clipboard.</param>
        /// <returns>Returns the created clip model.</returns>
        private ClipModel CreateClipModel(ClipboardDataModel clipboardData, bool isScreenshot = false)
        {
            // A null capture gives the default value instead of a clip. The same holds for a
            // capture without an entry object, checked next.
            if (clipboardData is null)
            {
                Log.Debug("ManagerWindow.CreateClipModel(ClipboardDataModel, bool): clipboardData is null.");
                return default;
            }

            if (clipboardData.EntryObject is null)
            {
                Log.Debug("ManagerWindow.CreateClipModel(ClipboardDataModel, bool): clipboardData.EntryObject is null. EntryType: " + clipboardData.EntryType);
                return default;
            }

            // The size and hash are filled in by the entry type below, and they stay 0 and null
            // for types the switch does not list.
            ClipModel clipModel = default;
            long entryObjectFileSize = 0;
            string entryObjectUniqueHashCode = default;

            // Entry types with no case here, such as Shortcut, leave the size at zero and the
            // hash null. string.Copy below then throws on that null hash.
            switch (clipboardData.EntryType)
            {
                case EntryType.Text:
                case EntryType.Html:
                case EntryType.UnicodeText:
                case EntryType.CommaSeparatedValue:
                    // For text-like entries the size is the character count of the string, not a
                    // byte count. A 12-character string gives 12.
                    entryObjectFileSize = ((string)clipboardData.EntryObject).Length;
                    entryObjectUniqueHashCode = FileManager.GetUniqueHashCode(clipboardData.EntryObject, clipboardData.EntryType, EntryCryptoProvider.Md5);
                    break;

                case EntryType.Rtf:
                    // RichEdit50 does not require the control to convert the rich format.
                    if (!Core.Settings.UseRichEdit50)
                    {
                        // The RTF is round-tripped through the converter RichTextBox, which must
                        // be used on the thread that owns it. Calls from a worker thread are
                        // therefore marshalled with Invoke, and the entry object is replaced with
                        // the control's normalised RTF.
                        if (richTextBoxConverter.InvokeRequired)
                        {
                            richTextBoxConverter.Invoke((MethodInvoker)(() =>
                            {
                                richTextBoxConverter.Rtf = (string)clipboardData.EntryObject;
                                clipboardData.EntryObject = richTextBoxConverter.Rtf;
                            }));
                        }
                        else
                        {
                            richTextBoxConverter.Rtf = (string)clipboardData.EntryObject;
                            clipboardData.EntryObject = richTextBoxConverter.Rtf;
                        }
                    }

                    // The size is taken after the optional round trip, so it counts the normalised
                    // RTF rather than the captured text.
                    entryObjectFileSize = ((string)clipboardData.EntryObject).Length;
                    // A hash already carried by the capture is reused, and one is computed with
                    // MD5 only when none was supplied.
                    entryObjectUniqueHashCode = clipboardData.EntryObjectUniqueHashCode is null ? FileManager.GetUniqueHashCode(clipboardData.EntryObject, clipboardData.EntryType, EntryCryptoProvider.Md5) : clipboardData.EntryObjectUniqueHashCode;
                    break;

                case EntryType.Image:
                    Image clipImage = (Image)clipboardData.EntryObject;

                    // A capture with no title gets one built from the image title format setting,
                    // cut to 50 characters. An existing title is rewritten only for screenshots.
                    if (clipboardData.EntryData is null)
                    {
                        clipboardData.EntryData = ClipboardManager.GetClipImageTitle(clipboardData, Core.Settings.Instance.ImageTitleFormat, isScreenshot).Truncate(50, false);
                    }
                    else
                    {
                        if (isScreenshot)
                        {
                            clipboardData.EntryData = ClipboardManager.CheckImageTitle(clipboardData.EntryData);
                        }
                    }

                    // Both size and hash of an image come from its converted image data, not from
                    // the in-memory bitmap.
                    ImageData imageData = FileManager.ConvertImageToImageData(clipImage);

                    entryObjectFileSize = imageData.FileSize;
                    entryObjectUniqueHashCode = imageData.UniqueHash;
                    break;

                case EntryType.File:
                    // File entries keep a size of 0 here. When the entry object is a string array,
                    // a clone of the paths goes to InitializeClipModelFileSizeByFilePaths together
                    // with the hash, so later changes to the capture's array do not reach it.
                    entryObjectUniqueHashCode = FileManager.GetUniqueHashCode(clipboardData.EntryObject, clipboardData.EntryType, EntryCryptoProvider.Md5);
                    entryObjectFileSize = 0;

                    if (clipboardData.EntryObject is string[] items)
                    {
                        string[] paths = (string[])items.Clone();
                        InitializeClipModelFileSizeByFilePaths(entryObjectUniqueHashCode, paths);
                    }
                    break;
            }

            // Create ClipModel object;
            if (!string.IsNullOrWhiteSpace(clipboardData.EntryData))
            {
                // A clip is built only when the title text is not blank. Otherwise the method logs
                // and returns the default value, while the capture is still disposed below.
                clipModel = new ClipModel(clipboardData.EntryType)
                {
                    Key = 0,
                    Data = string.Copy(clipboardData.EntryData),
                    FileSize = entryObjectFileSize,
                    DateTime = DateTime.Now,
                    UniqueHash = string.Copy(entryObjectUniqueHashCode),
                    EntryObject = CreateEntryObject(clipboardData),
                    ParentFolder = ClipboardHistoryManager.LatestRootFolder
                };

                // Each source application field is copied only when present, so a capture with no
                // source leaves the clip's fields unset.
                if (!(clipboardData.SourceApplicationFilePath is null))
                {
                    clipModel.SourceApplicationFilePath = string.Copy(clipboardData.SourceApplicationFilePath);
                }

                if (!(clipboardData.SourceApplicationIcon is null))
                {
                    // The icon is cloned, not referenced, because clipboardData is disposed before
                    // this method returns.
                    clipModel.SourceApplicationIcon = (Image)clipboardData.SourceApplicationIcon.Clone();
                }

                if (!(clipboardData.SourceApplicationName is null))
                {
                    clipModel.SourceApplicationName = string.Copy(clipboardData.SourceApplicationName);
                }
            }
            else
            {
                Log.Debug("ManagerWindow.CreateClipModel(ClipboardDataModel, bool) 'clipModel' has not been created. 'clipboardData.EntryData' is null or empty. EntryType: " + clipboardData.EntryType);
            }

            // Disposal happens on every path that gets past the two null checks, whether or not a
            // clip was made. Callers must not use clipboardData after this call.
            clipboardData.Dispose();
            return clipModel;
        }

        /// <summary>
        /// Create a replica clip model from clip model.
        /// </summary>
        /// <param name="clip">The clip model.</param>
        /// <param name="data">The data from the clip model.</param>
        /// <param name="saved">If true the clip model will assign to the saved folder otherwise to the latest folder.</param>
        /// <param name="folderClipModel">The parent folder.</param>
        /// <returns>Returns the replica clip model.</returns>
        private ClipModel CreateClipModel(Clip clip, string data, bool saved, FolderClipModel folderClipModel)
        {
            object entryObject;
            // Each case gives the replica its own entry object: strings are copied, an image is
            // redrawn into a new Bitmap, and each file path is copied into a new array.
            switch (clip.EntryType)
            {
                case EntryType.Text:
                case EntryType.Html:
                case EntryType.Rtf:
                case EntryType.UnicodeText:
                case EntryType.CommaSeparatedValue:
                    entryObject = string.Copy((string)clip.EntryObject);
                    break;

                case EntryType.Image:
                    entryObject = new Bitmap((Image)clip.EntryObject);
                    break;

                case EntryType.File:
                    string[] files = ((string[])clip.EntryObject);
                    entryObject = new string[files.Length];

                    for (int i = 0; i < files.Length; i++)
                    {
                        ((string[])entryObject)[i] = string.Copy(files[i]);
                    }
                    break;

                default:
                    // Any entry type outside the listed cases throws instead of producing a
                    // replica with no entry object.
                    throw new ArgumentException("ManagerWindow.CreateClipModel(Clip, string, bool, FolderClipModel) => This clip type has not handled. EntryType: " + clip.EntryType);
            }

            // The key is the parent folder's current clip count, so a folder holding 3 clips gives
            // the replica key 3. Null data, file path or hash stay null instead of being copied.
            return new ClipModel(
                folderClipModel.Clips.Count,
                data is null ? null : string.Copy(data),
                clip.EntryType,
                clip.FilePath is null ? null : string.Copy(clip.FilePath),
                clip.FileSize,
                clip.DateTime,
                clip.UniqueHash is null ? null : string.Copy(clip.UniqueHash),
                entryObject,
                modified: false,
                saved: saved,
                folderClipModel);
        }

        /// <summary>
        /// Create clip entry object.
        /// </summary>
        /// <param name="clipboardData">The data from the clipboard.</param>
        /// <returns>Returns the clip entry object.</returns>
        private object CreateEntryObject(ClipboardDataModel clipboardData)
        {
            // Builds the entry object the first CreateClipModel overload stores, so the clip holds
            // copies that outlive the capture's disposal.
            object entryObject;
            switch (clipboardData.EntryType)
            {
                case EntryType.Text:
                case EntryType.Html:
                case EntryType.Rtf:
                case EntryType.UnicodeText:
                case EntryType.CommaSeparatedValue:
                    entryObject = string.Copy((string)clipboardData.EntryObject);
                    break;

                case EntryType.Image:
                    Image clipImage = (Image)clipboardData.EntryObject;
                    // The new Bitmap takes over the source image's Tag, which a plain Bitmap copy
                    // would not carry.
                    entryObject = new Bitmap(clipImage) { Tag = clipImage.Tag };
                    break;

                case EntryType.File:
                    string[] files = ((string[])clipboardData.EntryObject);
                    entryObject = new string[files.Length];

                    for (int i = 0; i < files.Length; i++)
                    {
                        ((string[])entryObject)[i] = string.Copy(files[i]);
                    }
                    break;

                default:
                    // Unlisted types, such as Shortcut, throw here. A capture of such a type with
                    // a non-blank title fails in the first overload as well.
                    throw new ArgumentException("ManagerWindow.CreateEntryObject(ClipboardDataModel) => This clipboardData type has not handled. EntryType: " + clipboardData.EntryType);
            }

            return entryObject;
        }

        /// <summary>
        /// Create temporary file.
        /// </summary>
        /// <param name="clipModel">The clip model.</param>
        /// <param name="deleteExistingFile">If true delete existing file.</param>
        /// <param name="ignoreClipTitle">If true do not use the clip title.</param>
        /// <param name="useUniqueSuffix">If true add unique to file title.</param>
        /// <returns>Returns the created temporary file path.</returns>
        private string CreateTemporaryFile(ClipModel clipModel, bool deleteExistingFile = true, bool ignoreClipTitle = false, bool useUniqueSuffix = false)
        {
            // One DateTime value feeds both the timestamp text and the tick suffix, so they
            // describe the same instant.
            DateTime now = DateTime.Now;
            // The time uses dots instead of colons because colons are not allowed in Windows file
            // names. With useUniqueSuffix a space and the tick count are added, and the extension
            // is taken from the clip's file path.
            string defaultTitle = (now.ToString("yyyy-MM-dd HH'.'mm'.'ss") + (useUniqueSuffix ? " " + now.Ticks : string.Empty) + FileManager.GetExtension(clipModel.FilePath));
            // The clip's own title is used unless ignoreClipTitle is set, and the timestamp title
            // is the fallback passed to GetTitle.
            string clipTitle = ignoreClipTitle ? defaultTitle : clipModel.GetTitle(true, defaultTitle);

            string tempFilePath = FileManager.PathCombine(Core.Settings.Instance.TempFolderName, clipTitle);
            // The monitor for this exact path is removed before the file is deleted and written
            // again.
            FileSystemManager.RemoveSpecificFileSystemMonitor(tempFilePath);

            // When deleteExistingFile is false, any file already at this path is left for SaveClip
            // to deal with.
            if (deleteExistingFile)
            {
                FileManager.SafeDeleteFile(tempFilePath, true);
            }

            // The returned path is the file just written in the temp folder from the settings.
            FileManager.SaveClip(tempFilePath, clipModel.EntryType, clipModel.EntryObject);
            return tempFilePath;
        }

        /// <summary>
        /// Shows the folder selection window.
        /// </summary>
        /// <param name="saveAllLatestClips">If true moves all the latest clips to the selected folder.</param>
        private void ShowSelectSavedFolderWindow(bool saveAllLatestClips)
        {
            // Does nothing when the latest root folder holds no clips.
            if (!ClipboardHistoryManager.LatestRootFolder.IsEmpty)
            {
                // Clipboard change handling is switched off for the whole dialog loop and switched
                // back on after it.
                CallClipboardChanged = false;
                // One dialog instance is reused, and the loop below calls SaveLatestClips again
                // until it returns true.
                SelectFolderDialog selectFolderDialog = new SelectFolderDialog(Strings.SelectSavedFolder, null, true);

                while (!SaveLatestClips(selectFolderDialog, saveAllLatestClips)) ;
                CallClipboardChanged = true;
            }
        }

        /// <summary>
        /// Saves selected latest clip models to the specified folder path.
        /// </summary>
        /// <param name="clipModels">List of latest clip models.</param>
        /// <param name="folderPath">Folder path</param>
        /// <param name="deleteOriginalClips">If true deletes the latest clips and decreases the latest clip items.</param>
        private void SaveSelectedLatestClipModels(List<ClipModel> clipModels, string folderPath, bool deleteOriginalClips)
        {
            // The wait cursor stays until the end of the method, since per-clip failures are
            // caught inside the loop.
            Cursor = Cursors.WaitCursor;

            List<int> deletableLatestClipModels = new List<int>();

            foreach (ClipModel clipModel in clipModels)
            {
                try
                {
                    // Each clip is written under a readable name of at most 50 characters built
                    // from its title, inside folderPath.
                    FileManager.SaveClip(FileManager.CreateHumanReadableFileName(GetClipModelTitle(clipModel, true), folderPath, clipModel.EntryType, 50), clipModel.EntryType, clipModel.EntryObject);

                    // An original is deleted and its key collected only after its copy was saved.
                    // A clip whose save threw keeps its file and stays in the list, because the
                    // catch skips it.
                    if (deleteOriginalClips)
                    {
                        FileManager.FileDelete(clipModel.FilePath, true);
                        deletableLatestClipModels.Add(clipModel.Key);
                    }
                }
                catch
                {
                    // ignored
                }
            }

            // The latest folder model and the views are refreshed only when at least one original
            // was removed.
            if (deletableLatestClipModels.Count > 0)
            {
                ClipboardHistoryManager.DeleteClipModels(ClipboardHistoryManager.LatestRootFolder, deletableLatestClipModels);
                // When the list shows search results, the search runs again, so removed clips drop
                // out of the results. Otherwise the tree and list are rebuilt from the latest root
                // folder.
                if (listViewClipboardDataStore.CurrentFolderClipModel.IsFoundClipFolder) 
                {
                    StartSearchClips();
                }
                else
                {
                    ReinitTreeViewAndListView(ClipboardHistoryManager.LatestRootFolder);
                }
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Saves a selected clip from the latest clips as file.
        /// </summary>
        private void SaveRecentClipAsFile()
        {
            // The first clip of the latest folder is offered for saving, and an empty folder does
            // nothing.
            if (ClipboardHistoryManager.LatestRootFolder.Clips.Count > 0)
            {
                // No tab page is passed, so the tab replacement after the save is skipped.
                SaveSelectedClipModel(ClipboardHistoryManager.LatestRootFolder.Clips[0], null, this);
            }
        }

        /// <summary>
        /// Saves one clip through a Save As dialog, converting it to the format chosen by the file
        /// name's extension. When tabPage is given and the file exists afterwards, the tab is later
        /// swapped for one that shows the saved file.
        /// </summary>
        public void SaveSelectedClipModel(ClipModel clipModel, TabPageEx tabPage, IWin32Window owner)
        {
            // File clips are not handled here and return without showing a dialog.
            if (clipModel.EntryType != EntryType.File)
            {
                string defaultFileName = FileManager.PrepareFileName(GetClipModelTitle(clipModel, true), 50);
                int filterIndex = 1;
                // The filter and its starting index depend on the clip's type, and the helper can
                // change filterIndex through the ref argument.
                string filter = LocalizationManager.GetSaveFileDialogFilter(clipModel.EntryType, ref filterIndex);

                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Title = Strings.SaveAs.Replace("...", string.Empty),
                    Filter = filter,
                    FilterIndex = filterIndex,
                    RestoreDirectory = true,
                    FileName = defaultFileName
                };

                if (saveFileDialog.ShowDialog(owner) == DialogResult.OK)
                {
                    // The dialog's stream opens the chosen file before any converter runs, so the
                    // file exists even if conversion fails later.
                    using (FileStream fileStream = (FileStream)saveFileDialog.OpenFile())
                    {
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            bool saved = false;
                            // The type of the chosen target file, worked out from its path,
                            // selects the branch inside each clip type.
                            EntryType fileType = FileManager.GetEntryTypeByFilePath(saveFileDialog.FileName);

                            switch (clipModel.EntryType)
                            {
                                case EntryType.Text:
                                case EntryType.UnicodeText:
                                case EntryType.CommaSeparatedValue:
                                    switch (fileType)
                                    {
                                        case EntryType.Rtf:
                                            // Plain text saved as RTF is converted with the shared
                                            // RichTextBox and written through the open stream.
                                            FileManager.SaveTextFile(ClipTypeConverter.ConvertTextToRtf(richTextBoxConverter, (string)clipModel.EntryObject), fileStream);
                                            saved = true;
                                            break;

                                        case EntryType.Html:
                                            // Branches that write by file name close the dialog's
                                            // stream first so the converter can open the same file
                                            // itself.
                                            fileStream.Close();
                                            string htmlMarkup = ClipTypeConverter.ConvertTextToHtml((string)clipModel.EntryObject);
                                            FileManager.SaveClip(saveFileDialog.FileName, fileType, htmlMarkup);
                                            saved = true;
                                            break;

                                        case EntryType.Docx:
                                            fileStream.Close();
                                            MicrosoftOfficeManager.CreateWordDocxDocument(saveFileDialog.FileName, clipModel.EntryType, clipModel.EntryObject);
                                            break;

                                        case EntryType.Odt:
                                            fileStream.Close();
#pragma warning disable CA1416
                                            OpenOfficeManager.CreateOpenOfficeDocument(saveFileDialog.FileName, EntryType.Text, clipModel.EntryObject);
#pragma warning restore CA1416
                                            saved = true;
                                            break;

                                        case EntryType.Pdf:
                                            fileStream.Close();
                                            PdfManager.CreatePdfDocument(saveFileDialog.FileName, clipModel.EntryType, clipModel.EntryObject);
                                            saved = true;
                                            break;

                                        default:
                                            FileManager.SaveTextFile((string)clipModel.EntryObject, fileStream);
                                            saved = true;
                                            break;
                                    }
                                    break;

                                case EntryType.Rtf:
                                    switch (fileType)
                                    {
                                        case EntryType.Rtf:
                                            FileManager.SaveTextFile((string)clipModel.EntryObject, fileStream);
                                            saved = true;
                                            break;

                                        case EntryType.Html:
                                            fileStream.Close();
                                            // An RTF clip saved as HTML, ODT or plain text is
                                            // written from its Data string, not from the RTF
                                            // markup in the entry object.
                                            string html = ClipTypeConverter.ConvertTextToHtml(clipModel.Data);
                                            FileManager.SaveClip(saveFileDialog.FileName, fileType, html);
                                            saved = true;
                                            break;

                                        case EntryType.Docx:
                                            fileStream.Close();
                                            MicrosoftOfficeManager.CreateWordDocxDocument(saveFileDialog.FileName, clipModel.EntryType, clipModel.EntryObject);
                                            saved = true;
                                            break;

                                        case EntryType.Odt:
                                            fileStream.Close();
#pragma warning disable CA1416
                                            OpenOfficeManager.CreateOpenOfficeDocument(saveFileDialog.FileName, EntryType.Text, clipModel.Data);
#pragma warning restore CA1416
                                            saved = true;
                                            break;

                                        case EntryType.Pdf:
                                            fileStream.Close();
                                            PdfManager.CreatePdfDocument(saveFileDialog.FileName, clipModel.EntryType, clipModel.EntryObject);
                                            saved = true;
                                            break;

                                        default:
                                            FileManager.SaveTextFile(clipModel.Data, fileStream);
                                            saved = true;
                                            break;
                                    }
                                    break;

                                case EntryType.Html:
                                    switch (fileType)
                                    {
                                        case EntryType.Rtf:
                                            // An HTML clip saved as RTF converts its Data text,
                                            // not the HTML markup.
                                            FileManager.SaveTextFile(ClipTypeConverter.ConvertTextToRtf(richTextBoxConverter, clipModel.Data), fileStream);
                                            saved = true;
                                            break;

                                        case EntryType.Html:
                                            fileStream.Close();
                                            FileManager.SaveClip(saveFileDialog.FileName, fileType, (string)clipModel.EntryObject);
                                            saved = true;
                                            break;

                                        case EntryType.Docx:
                                            fileStream.Close();
                                            try
                                            {
                                                // The markup is prepared before the Word conversion,
                                                // and any failure is wrapped so the HTML-specific
                                                // handler below shows its own message.
                                                string htmlMarkup = PrepareHtmlMarkup((string)clipModel.EntryObject);
                                                MicrosoftOfficeManager.CreateWordDocxDocument(saveFileDialog.FileName, clipModel.EntryType, htmlMarkup);
                                                saved = true;
                                            }
                                            catch (Exception error)
                                            {
                                                throw new HtmlConverterInvalidOperationException(error.Message, error);
                                            }
                                            break;

                                        case EntryType.Odt:
                                            fileStream.Close();
#pragma warning disable CA1416
                                            OpenOfficeManager.CreateOpenOfficeDocument(saveFileDialog.FileName, EntryType.Text, clipModel.Data);
#pragma warning restore CA1416
                                            saved = true;
                                            break;

                                        case EntryType.Pdf:
                                            fileStream.Close();
                                            PdfManager.CreatePdfDocument(saveFileDialog.FileName, clipModel.EntryType, clipModel.EntryObject);
                                            saved = true;
                                            break;

                                        default:
                                            FileManager.SaveTextFile(clipModel.Data, fileStream);
                                            saved = true;
                                            break;
                                    }
                                    break;

                                case EntryType.Image:
                                    switch (fileType)
                                    {
                                        // An image saved under an image extension is written
                                        // through the open stream.
                                        case EntryType.Image:
                                            FileManager.SaveImage(saveFileDialog.FileName, (Image)clipModel.EntryObject, fileStream);
                                            saved = true;
                                            break;

                                        case EntryType.Docx:
                                            fileStream.Close();
                                            MicrosoftOfficeManager.CreateWordDocxDocument(saveFileDialog.FileName, clipModel.EntryType, clipModel.EntryObject);
                                            saved = true;
                                            break;

                                        case EntryType.Odt:
                                            fileStream.Close();
#pragma warning disable CA1416
                                            OpenOfficeManager.CreateOpenOfficeDocument(saveFileDialog.FileName, clipModel.EntryType, clipModel.EntryObject);
#pragma warning restore CA1416
                                            saved = true;
                                            break;

                                        case EntryType.Pdf:
                                            fileStream.Close();
                                            PdfManager.CreatePdfDocument(saveFileDialog.FileName, clipModel.EntryType, clipModel.EntryObject);
                                            saved = true;
                                            break;

                                        // Other target types for an image fall through with saved
                                        // still false, so no tab replacement follows.
                                        default:
                                            break;
                                    }
                                    break;
                            }

                            string savedClipFilePath = saveFileDialog.FileName;

                            // A tab is swapped only after a save that set saved, whose file is
                            // found on disk, and only when a tab page was passed in.
                            if (saved && FileManager.FileExists(savedClipFilePath) && !(tabPage is null))
                            {
                                // When the target directory is not a folder the history manager
                                // knows, the saved file is loaded directly as a clip with no
                                // parent folder.
                                if (ClipboardHistoryManager.GetFolderClipModelByPath(FileManager.GetDirectoryName(savedClipFilePath)) is null)
                                {
                                    // unhandled clip
                                    Thread thread = new Thread(() =>
                                    {
                                        // The worker waits one second before reading the new file,
                                        // then builds the model off the UI thread.
                                        Thread.Sleep(1000);

                                        Clip clip = FileManager.GetClip(savedClipFilePath, false);
                                        if (!(clip is null))
                                        {
                                            string data = GetDataFromClip(clip);

                                            if (!(data is null))
                                            {
                                                // The loaded model is marked saved with key 0 and
                                                // keeps the source clip's IsAlien flag.
                                                ClipModel unhandledClipModel = new ClipModel(
                                                    0,
                                                    data,
                                                    clip.EntryType,
                                                    clip.FilePath,
                                                    clip.FileSize,
                                                    clip.DateTime,
                                                    clip.UniqueHash,
                                                    clip.EntryObject,
                                                    modified: false,
                                                    saved: true,
                                                    null)
                                                {
                                                    IsAlien = clipModel.IsAlien
                                                };

                                                if (!(unhandledClipModel is null))
                                                {
                                                    // The tab swap runs on the UI thread, because tab
                                                    // controls must not be changed from this worker.
                                                    FormHelper.ExecuteOnMainThread(this, () =>
                                                    {
                                                        TabControlEx tabControlEx = (TabControlEx)tabPage.Parent;
                                                        TabPageEx page = new TabPageEx(unhandledClipModel);
                                                        tabControlEx.ReplaceTabPage(tabPage, page);
                                                    });
                                                }
                                            }
                                        }
                                    });

                                    thread.Start();
                                }
                                else
                                {
                                    //handled clip
                                    Thread thread = new Thread(() =>
                                    {
                                        Thread.Sleep(1000);
                                        // For a known folder, the clip model is looked up by the
                                        // saved path after the same one-second wait. No swap
                                        // happens if it is not found.
                                        ClipModel newClipModel = ClipboardHistoryManager.GetClipModelByPath(saveFileDialog.FileName);

                                        if (!(newClipModel is null))
                                        {
                                            FormHelper.ExecuteOnMainThread(this, () =>
                                            {
                                                TabControlEx tabControlEx = (TabControlEx)tabPage.Parent;
                                                TabPageEx page = new TabPageEx(newClipModel);
                                                tabControlEx.ReplaceTabPage(tabPage, page);
                                            });
                                        }
                                    });

                                    thread.Start();
                                }
                            }
                        }
                        catch (HtmlConverterInvalidOperationException error)
                        {
                            // An HTML conversion failure shows a message but does not delete the
                            // target file, unlike the two handlers below.
                            Cursor = Cursors.Default;
                            Log.Error("ManagerWindow.SaveSelectedClipModel()[HtmlConverterInvalidOperationException] ==> Error: " + error.Message, error);
                            InformationManager.ShowMessageBox(Strings.HtmlConverterInvalidOperationErrorMessage, this, MessageBoxIcon.Error);
                        }
                        catch (PdfConverterInvalidOperationException error)
                        {
                            Cursor = Cursors.Default;
                            Log.Error("ManagerWindow.SaveSelectedClipModel()[PdfConverterInvalidOperationException] ==> Error: " + error.Message, error);
                            // After a PDF failure the partly written target file is deleted before
                            // the error is shown.
                            FileManager.SafeDeleteFile(saveFileDialog.FileName, true);
                            InformationManager.ShowMessageBox(Strings.PdfConverterInvalidOperationErrorMessage, this, MessageBoxIcon.Error);
                        }
                        catch (Exception error)
                        {

                            Cursor = Cursors.Default;
                            Log.Error("ManagerWindow.SaveSelectedClipModel()[Exception] ==> Error: " + error.Message, error);
                            FileManager.SafeDeleteFile(saveFileDialog.FileName, true);

                            // COMException
                            // HResult = 0x80070070: There is not enough space on the disk.
                            if ((error.HResult & 0xFFFF) == 112)
                            {
                                // Masking with 0xFFFF keeps the low word of the HRESULT, so
                                // 0x80070070 gives 0x70, which is 112. The notice then names the
                                // root of the target path.
                                string root = FileManager.GetPathRoot(saveFileDialog.FileName);
                                NotificationManager.ShowInformation(Core.Settings.FullProductVersionName, string.Format(Strings.ThereIsNotEnoughSpaceOnDisk, root));
                            }
                            else
                            {
                                // For other errors, free space at the target is checked against
                                // the clip's FileSize, and only when it suffices is the raw error
                                // message shown.
                                if (!FileManager.IsAvailableSpace(saveFileDialog.FileName, clipModel.FileSize))
                                {
                                    string root = FileManager.GetPathRoot(saveFileDialog.FileName);
                                    NotificationManager.ShowInformation(Core.Settings.FullProductVersionName, string.Format(Strings.ThereIsNotEnoughSpaceOnDisk, root));
                                }
                                else
                                {
                                    InformationManager.ShowMessageBox(error.Message, this, MessageBoxIcon.Error);
                                }
                            }
                        }
                        finally
                        {
                            // The cursor is reset and the stream closed on every path, including
                            // the branches that already closed the stream.
                            Cursor = Cursors.Default;
                            if (!(fileStream is null))
                            {
                                fileStream.Close();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region TreeViewSavedFolders

        /// <summary>
        /// Renames selected saved folder.
        /// </summary>
        /// <param name="e">The <see cref="NodeLabelEditEventArgs"/> instance containing the event data.</param>
        /// <returns>Returns true if the folder has been renamed.</returns>
        private bool RenameSavedFolder(NodeLabelEditEventArgs e)
        {
            // Stays false unless a rename fully succeeds, including the case where the folder
            // model could not be rebuilt.
            var renamed = false;

            // A node without a folder model, or a blank label, is ignored and reports no rename.
            if (!(e.Node.Tag is null) && !string.IsNullOrWhiteSpace(e.Label))
            {
                FolderClipModel folderClipModel = (FolderClipModel)e.Node.Tag;
                var customFolderName = e.Label.Trim();

                // A shared folder is not moved on disk; only its display name changes and is
                // stored in the saved root folder settings.
                if (folderClipModel.IsSharedClipFolder)
                {
                    // Names up to 50 characters are accepted. "Archive" has 7 characters and is
                    // stored, while a 51-character name gives a warning.
                    if (customFolderName.Length <= 50)
                    {
                        folderClipModel.SetCustomFolderName(customFolderName);

                        // The settings entry is matched by folder path and updated before the
                        // whole list is saved.
                        Core.Settings.Instance.SavedRootFolders.Find(folder => folder.FolderPathEquals(folderClipModel.FolderPath)).CustomName = customFolderName;
                        Core.Settings.SaveSavedRootFolders();
                        renamed = true;
                    }
                    else
                    {
                        InformationManager.ShowMessageBox(string.Format(Strings.CustomFolderNameEmptyOrTooLongMessage, 50), this, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // Other folders are renamed on disk inside their parent's path.
                    FolderClipModel parentTreeViewFolder = folderClipModel.ParentFolder;
                    if (folderClipModel.IsProtected)
                    {
                        // A protected folder keeps its suffix in the new name, so renaming it to
                        // "Work" targets "Work.lock".
                        customFolderName += ".lock";
                    }
                    string destinationFolderPath = FileManager.PathCombine(parentTreeViewFolder.FolderPath, customFolderName);

                    // An existing target blocks the rename only when it is a different folder. The
                    // same path in another letter case passes, because the comparison ignores
                    // case.
                    if (!folderClipModel.FolderPath.Equals(destinationFolderPath, StringComparison.OrdinalIgnoreCase) && FileManager.DirectoryExists(destinationFolderPath))
                    {
                        Cursor = Cursors.Default;
                        InformationManager.ShowMessageBox(string.Format(Strings.FolderExists, destinationFolderPath), this, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        string errorMessage = null;
                        bool result = false;

                        // Protected folders use their own rename routine, and the messages go back
                        // through errorMessage.
                        if (folderClipModel.IsProtected)
                        {
                            result = FileManager.RenameProtectedDirectory(folderClipModel.FolderPath, destinationFolderPath, ref errorMessage);
                        }
                        else
                        {
                            // When old and new paths differ only in letter case, a direct rename
                            // would not change the name. The folder is therefore first moved to
                            // the new path plus a GUID and then to the new path.
                            if (folderClipModel.FolderPath.Equals(destinationFolderPath, StringComparison.OrdinalIgnoreCase))
                            {
                                var tempFolderPath = destinationFolderPath + Guid.NewGuid().ToString("N");

                                // The second step runs only if the first succeeded. A failed
                                // second step leaves the folder under the temporary name.
                                if (FileManager.RenameDirectory(folderClipModel.FolderPath, tempFolderPath, ref errorMessage))
                                {
                                    result = FileManager.RenameDirectory(tempFolderPath, destinationFolderPath, ref errorMessage);
                                }
                            }
                            else
                            {
                                result = FileManager.RenameDirectory(folderClipModel.FolderPath, destinationFolderPath, ref errorMessage);
                            }
                        }

                        if (result)
                        {
                            List<VelriNiaMessage> warnings = new List<VelriNiaMessage>();
                            // The folder model is rebuilt for the new path, and any problems found
                            // are collected in warnings.
                            FolderClipModel mergedFolderClipModel = ChangeFolderClipModel(parentTreeViewFolder, folderClipModel, destinationFolderPath, ref warnings);

                            // When no model comes back, the old folder model is removed and the
                            // node's tag cleared, and the method reports no rename.
                            if (mergedFolderClipModel is null)
                            {
                                ClipboardHistoryManager.DeleteFolderClipModel(folderClipModel);
                                e.Node.Tag = null;
                            }
                            else
                            {
                                // Favourite entries under the old path are removed, and the files
                                // those calls return are deleted, before the node takes the
                                // rebuilt model.
                                FileManager.DeleteAllFilesByPaths(ClipboardHistoryManager.DeleteFavoriteClipModelsByFolderPath(folderClipModel.FolderPath), true);
                                e.Node.Tag = mergedFolderClipModel;

                                // Warnings are shown in a modal window, and the rename still
                                // counts as done.
                                if (warnings.Count > 0)
                                {
                                    Cursor = Cursors.Default;
                                    WarningsWindow warningsWindow = new WarningsWindow(warnings);
                                    warningsWindow.ShowDialog(this);
                                }

                                renamed = true;
                            }
                        }
                        else
                        {
                            InformationManager.ShowMessageBox(errorMessage, this, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            // True tells the caller the node label can keep the new text.
            return renamed;
        }


        #endregion
    }
}
