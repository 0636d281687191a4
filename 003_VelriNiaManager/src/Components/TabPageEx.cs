/*
 * Hosts an editor for one clip inside a tab page. It picks the editor from the clip's EntryType: a
 * rich-text editor for text-like entries, or a WebView2 that loads a local HTML editor page for
 * Html, Markdown and Image entries. Content goes into the web pages through script calls made
 * after each navigation completes, and comes back through script calls whose JSON results are
 * unwrapped. A change notification from either editor writes the content into the clip model and
 * passes it to the owning editor window, then briefly shows a thin progress strip. The same
 * readers also build unsaved copies for the clipboard and drive printing.
 */
#region Using Directives

using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Forms;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

#endregion

namespace VelriNia.Manager.Components
{
    /// <summary>
    ///     TabPage Control with RichTextBox
    /// </summary>
    [Serializable]
    public class TabPageEx : TabPage
    {
        #region Initialize private properties

        /// <summary>
        /// The clip being edited. Nearly every member dereferences it with "!", so it must stay set
        /// from construction until DisposeEx clears it. The Process methods change it in place,
        /// while the Get methods work on copies and leave it unchanged.
        /// </summary>
        private ClipModel? _clipModel;
        /// <summary>
        /// Height in pixels of the strip kept free at the bottom of the page for the save-status
        /// bar. Editors are sized this much shorter than the client area, and the bar sits in the
        /// gap.
        /// </summary>
        private const int bottomEmptySpace = 4;
        /// <summary>
        /// Set only for text-like entry types, while webView2 is set only for web-edited types.
        /// After InitizlizeEditor at most one of them is non-null, and CheckForChangesOnExit and
        /// the readers depend on which one that is.
        /// </summary>
        private EditorRtf? editorRtf;

        private WebView2? webView2;
        /// <summary>
        /// Created for each HTML print request to render the body HTML for the print preview, and
        /// disposed in DisposeEx.
        /// </summary>
        private WebBrowser? webBrowserPrinter;

        /// <summary>
        /// Combined with the application directory in WebView2Navigate to find the CKEditor page
        /// that both Html and Markdown clips load.
        /// </summary>
        private const string CkEditorFileName = "CKEditor.html";
        private const string CKEditor5FolderName = "CKEditor5";
        private const string _relativeCKEditor5FilePath = @"/CKEditor5/CKEditor.html";

        /// <summary>
        /// Names of JavaScript functions that the loaded pages must define. CreateJavaScriptMethod
        /// turns them into call expressions for ExecuteScriptAsync.
        /// </summary>
        private const string JavaScriptMethodNameInitCKEditor = "initCKEditor";
        private const string JavaScriptMethodNameGetBodyText = "getBodyText";
        private const string JavaScriptMethodNameGetBodyHtml = "getBodyHtml";
        private const string JavaScriptMethodNameSaveImage = "saveImage";
        private const string JavaScriptMethodNameSetHtml = "setHtml";
        private const string JavaScriptMethodNameInitMiniPaint = "initMiniPaint";
        private const string JavaScriptMethodNameInitImageEditor = "initImageEditor";
        private const string JavaScriptMethodNameCheckContentStateOnExit = "checkContentStateOnExit";

        /// <summary>
        /// Location of the image editor page under the application directory, used for Image clips.
        /// </summary>
        private const string ImageEditorFileName = "index.html";
        private const string ImageEditorFolderName = "ImageEditor";
        private const string _relativeImageEditorFilePath = @"/ImageEditor/index.html";

        /// <summary>
        /// Culture name of the current thread, for example "en-US", captured whenever a web editor
        /// is set up and passed to the page's init function.
        /// </summary>
        private string _language;

        /// <summary>
        /// Tooltip given to the CKEditor save button, built from the localized Save text plus the
        /// shortcut.
        /// </summary>
        private string _saveButtonTooltipText;

        /// <summary>
        /// Design size used for initial layout. Editors get 500x320, the progress bar sits at y=320
        /// with height 4, and the WebView2 minimum height is 324-16=308. Anchors then make the
        /// controls follow the real page size.
        /// </summary>
        private Size _clientSize = new Size(500, 324);

        /// <summary>
        /// Save-status bar and its timer. The System.Timers timer raises Elapsed on a thread-pool
        /// thread, so its handler marshals back to the UI thread.
        /// </summary>
        private ProgressBar? _progressBarSaveClipStatus;
        private Timer? _timerSaveClipStatus;

        /// <summary>
        /// Tray icon used only to show a balloon tip when a save fails with
        /// UnauthorizedAccessException.
        /// </summary>
        private NotifyIcon _notification = new NotifyIcon();

        /// <summary>
        /// Maximum caption length passed to GetUserFriendlyText when the tab text is built.
        /// </summary>
        private const int _titleLength = 25;
        private const string _mark = "*";

        #endregion

        #region Constructors & Destructor

        /// <summary>
        ///     Create new TabPage object
        /// </summary>
        public TabPageEx(ClipModel clipModel)
        {
            // The data must be set before the controls, because InitializeControls reads
            // _clipModel for the caption and to choose the editor.
            InitializeData(clipModel);
            InitializeControls();
        }

        #endregion

        #region Public methods

        /// <summary>
        ///     Get ClipModel object
        /// </summary>
        public ClipModel? ClipModel => _clipModel;

        /// <summary>
        ///     Get ClipModel FilePath property
        /// </summary>
        public string? ClipModelFilePath
        {
            // Returns null instead of throwing once DisposeEx has cleared the model.
            get
            {
                if (_clipModel != null)
                {
                    return _clipModel.FilePath;
                }

                return null;
            }
        }

        /// <summary>
        /// Indicates whether the save content is disabled. 'true' to disable, 'false' to enable.
        /// </summary>
        public bool DisableSaveContent { get; set; }
        
        /// <summary>
        /// Set by InitializeText only while the page sits inside a ClipEditorWindow. The web page's
        /// "InitializeText" message sets it to true.
        /// </summary>
        public bool UnsavedData { get; set; }

        /// <summary>
        ///     Initialize the text of the clip in the tab control
        /// </summary>
        public void InitializeText(bool useMark = false)
        {
            // Parent is the tab control and Parent.Parent is its form. Outside a ClipEditorWindow
            // the flag keeps its current value.
            if (Parent != null && Parent.Parent is ClipEditorWindow)
            {
                UnsavedData = useMark;
            }

            Text = GetPreparedClipModelTitle(_titleLength);

            // Only clips already saved to a file show their path as a tooltip; unsaved clips get
            // an empty tooltip.
            ToolTipText = _clipModel!.Saved ? _clipModel.FilePath : string.Empty;
        }
        
        /// <summary>
        /// Only checks that pathAndQuery parses as a Uri of the given kind, and otherwise uses it
        /// in log messages. The file actually loaded is chosen from the clip's EntryType and must
        /// exist under the application directory. Every failure is logged and rethrown as an
        /// Exception, so it reaches InitizlizeEditor and from there the constructor.
        /// </summary>
        private void WebView2Navigate(string pathAndQuery, UriKind uriKind)
        {
            if (Uri.TryCreate(pathAndQuery, uriKind, out Uri uri))
            {
                string? workingDirectory = Settings.ApplicationDirectoryPath;

                try
                {
                    string? fullFilePath = null;

                    switch (_clipModel!.EntryType)
                    {
                        case EntryType.Html:
                        case EntryType.Markdown:
                            // Html and Markdown share the same CKEditor page and differ only in
                            // their tab icon.
                            fullFilePath = FileManager.PathCombine(workingDirectory, CKEditor5FolderName, CkEditorFileName);
                            break;

                        case EntryType.Image:
                            fullFilePath = FileManager.PathCombine(workingDirectory, ImageEditorFolderName, ImageEditorFileName);
                            break;

                        default:
                            throw new ArgumentException($"{nameof(_clipModel)}.{nameof(_clipModel.EntryType)}");
                    }

                    if (File.Exists(fullFilePath))
                    {
                        // Setting Source to the absolute local file Uri starts the load. When it
                        // finishes, the NavigationCompleted handler attached in InitializeWebView2
                        // pushes the clip content into the page.
                        webView2!.Source = new Uri(fullFilePath);
                    }
                    else
                    {
                        throw new FileNotFoundException($"File does not exist. File path: {fullFilePath}");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error($"{nameof(TabPageEx)}().{nameof(WebView2Navigate)}(string, UriKind) ==> Error: {ex.Message}, workingDirectory: {workingDirectory}, uri.LocalPath: {uri.LocalPath}, pathAndQuery: {pathAndQuery}", ex);
                    throw new Exception(ex.Message, ex);
                }
            }
            else
            {
                string text = $"{nameof(TabPageEx)}.{nameof(WebView2Navigate)}(string, UriKind) ==> 'Uri' was not created. uriKind [{uriKind}], pathAndQuery [{pathAndQuery}]";
                Log.Error(text, null);
                throw new Exception(text);
            }

            // Pumps pending window messages so the control can act on the new Source before this
            // method returns. This line is reached only when no exception was thrown.
            Application.DoEvents();
        }

        /// <summary>
        ///     Release resources this object and any objects this object holds a reference to
        /// </summary>
        public void DisposeEx()
        {
            // Releases whichever editors exist, then the clip model, and disposes the page itself
            // last. Afterwards _clipModel is null, so no member that dereferences it may be called
            // again.
            if (editorRtf != null)
            {
                editorRtf.DisposeEx(false);
            }

            if (webView2 != null)
            {
                webView2.Dispose();
            }

            if (webBrowserPrinter != null)
            {
                webBrowserPrinter.Dispose();
            }

            _clipModel!.Dispose();
            _clipModel = null;

            Dispose();
        }

        /// <summary>
        /// Asks whichever editor exists for its state on exit. For the web editor the script result
        /// is JSON: a returned string "true" arrives as "\"true\"", DeserializeObject&lt;string&gt;
        /// unwraps it to "true", and bool.TryParse turns it into true. A missing result or
        /// non-boolean text counts as false. The method throws when neither editor exists.
        /// </summary>
        public async Task<bool> CheckForChangesOnExit()
        {
            bool? result = null;

            if (editorRtf != null)
            {
                result = editorRtf.CheckContentStateOnExit();
            }
#pragma warning disable CS0252
            else if (webView2 != null)
            {
                string? methodCheckContentStateOnExit = CreateJavaScriptMethod(JavaScriptMethodNameCheckContentStateOnExit);
                string documentState = await webView2.ExecuteScriptAsync(methodCheckContentStateOnExit);

                // ExecuteScriptAsync returns the text "null" when the script yields null or
                // undefined.
                if (string.IsNullOrWhiteSpace(documentState) || documentState == "null")
                {
                    result = false;
                }
                else
                {
                    string? documentStateTemp = JsonConvert.DeserializeObject<string>(documentState);

                    if (!string.IsNullOrWhiteSpace(documentStateTemp) && bool.TryParse(documentStateTemp, out bool data))
                    {
                        result = data;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
#pragma warning restore CS0252

            if (result == null)
            {
                throw new Exception("There is no active control.");
            }

            return result.Value;
        }

        /// <summary>
        /// Replaces the model and refreshes only the caption and tooltip. The editor keeps its
        /// current content; ReInitizlizeEditor or UpdateEditorEntry reloads it.
        /// </summary>
        public void Update(ClipModel clipModel)
        {
            _clipModel = clipModel;
            InitializeText();
        }

        /// <summary>
        /// Builds a copy of the current editor state with GetClipFromActualState and puts it on the
        /// clipboard, leaving _clipModel unchanged. WhenUsingLatestClipAction is forced to Stay
        /// during the copy. A background thread restores the old value after one second, and the
        /// finally block ensures this also happens after a failure or a null result.
        /// </summary>
        public async void CopyClip()
        {
            WhenUsingLatestClipActions currentWhenUsingLatestClipAction = Settings.Instance.WhenUsingLatestClipAction;
            Settings.Instance.WhenUsingLatestClipAction = WhenUsingLatestClipActions.Stay;

            try
            {
                var clipModel = await GetClipFromActualState();
                if (clipModel != null)
                {
                    // The UsageFormat change applies to the copy only, not to the edited model.
                    clipModel.UsageFormat = UsageFormat.Unknown;
                    ClipboardManager.SetClipboard(clipModel, true);
                }
            }
            catch (Exception ex)
            {
                string clipInfo = $"_clipModel.EntryType: {_clipModel!.EntryType}, _clipModel.FileSize: {FileManager.BytesToString(_clipModel.FileSize)}, fileName: {_clipModel.GetTitle(false)}, filePath: {_clipModel.FilePath}";
                string exceptionMessage = $"Error - {ex.Message}, {clipInfo}";
                Log.Error($"{nameof(TabPageEx)}.{nameof(CopyClip)}() ==> Error: {exceptionMessage}", ex);
            }
            finally
            {
                new Thread(() =>
                {
                    Thread.Sleep(1000);
                    Settings.Instance.WhenUsingLatestClipAction = currentWhenUsingLatestClipAction;
                }).Start();
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// F2 opens the rename box of the owning tab control. The cast requires Parent to be a
        /// TabControlEx, and returning true stops further handling of the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Rename Tab Page
            if (keyData == Keys.F2)
            {
                ((TabControlEx.TabControlEx)Parent).ShowTextBoxRenameTabPage(this);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Private methods

        private void InitializeData(ClipModel clipModel)
        {
            _clipModel = clipModel;
            _saveButtonTooltipText = Strings.Save + " [Ctrl+S]";
        }

        /// <summary>
        /// Layout is suspended while sizing and adding children. The caption is set before the
        /// editor is built, and the progress bar is added after the editor.
        /// </summary>
        private void InitializeControls()
        {
            SuspendLayout();
            ClientSize = _clientSize;
            InitializeText();
            InitizlizeEditor();
            InitializeSaveClipStatusControls();
            Controls.Add(_progressBarSaveClipStatus);
            ResumeLayout(false);
        }

        /// <summary>
        /// The caption comes from the clip title shortened by GetUserFriendlyText to titleLength,
        /// which is 25 by default.
        /// </summary>
        private string? GetPreparedClipModelTitle(int titleLength = 25) => _clipModel!.GetTitle(false)!.GetUserFriendlyText(titleLength, false);

        /// <summary>
        /// Removes and disposes whichever editor exists so that a different kind can be built for
        /// the new model, for example when an entry changes from Text to Html. The caption and
        /// progress bar are left untouched.
        /// </summary>
        public void ReInitizlizeEditor(ClipModel clipModel)
        {
            // Remove controls (EditorRtf, WebView2)
            if (editorRtf != null)
            {
                Controls.Remove(editorRtf);
                editorRtf.DisposeEx(false);
                editorRtf = null;
            }

            if (webView2 != null)
            {
                Controls.Remove(webView2);
                webView2.Dispose();
                webView2 = null;
            }

            _clipModel = clipModel;
            InitizlizeEditor();
        }

        /// <summary>
        /// Builds the editor for the EntryType and sets ImageIndex: 0 for plain-text types, 1 for
        /// Rtf and Html, 2 for Markdown and 3 for Image. Any other type throws ArgumentException.
        /// Text-like content is loaded at once, while web editors only start navigation and get
        /// their content later in the NavigationCompleted handlers.
        /// </summary>
        private void InitizlizeEditor()
        {
            switch (_clipModel!.EntryType)
            {
                case EntryType.Text:
                case EntryType.Rtf:
                case EntryType.CommaSeparatedValue:
                case EntryType.UnicodeText:
                    InitializeEditorRtf();
                    Controls.Add(editorRtf);

                    // Rtf keeps the formatting buttons and loads RTF markup. Text, UnicodeText and
                    // CSV hide the formatting buttons and load plain text. The word wrap option is
                    // read from a separate setting for each editor type.
                    if (_clipModel.EntryType == EntryType.Rtf)
                    {
                        editorRtf.DocumentRtf = (string)_clipModel.EntryObject!;
                        editorRtf.InitializeControls(EditorType.Rtf, Settings.Instance.RtfEditorWordWrapOption);
                        ImageIndex = 1;
                    }
                    else
                    {
                        editorRtf.HideFormatTextButtons();
                        editorRtf.DocumentText = (string)_clipModel.EntryObject!;
                        editorRtf.InitializeControls(EditorType.Text, Settings.Instance.TextEditorWordWrapOption);
                        ImageIndex = 0;
                    }
                    break;

                case EntryType.Html:
                case EntryType.Markdown:
                    // Captured here so that the NavigationCompleted handler can pass it to
                    // initCKEditor.
                    _language = Thread.CurrentThread.CurrentCulture.Name;
                    ImageIndex = _clipModel.EntryType == EntryType.Html ? 1 : 2;

                    InitializeWebView2();
                    Controls.Add(webView2);
                    WebView2Navigate(_relativeCKEditor5FilePath, UriKind.Relative);

                    break;

                case EntryType.Image:
                    _language = Thread.CurrentThread.CurrentCulture.Name;
                    ImageIndex = 3;

                    // The image editor path carries the culture as a query, giving for example
                    // "/ImageEditor/index.html?lang=en-US". WebView2Navigate only validates this
                    // string as a relative Uri.
                    string query = $"lang={_language}";

                    InitializeWebView2();
                    Controls.Add(webView2);
                    string filePathRelative = $"{_relativeImageEditorFilePath}?{query}";
                    WebView2Navigate(filePathRelative, UriKind.Relative);
                    break;

                default:
                    throw new ArgumentException(Strings.InvalidParameter, "clipModel");
            }
        }

        /// <summary>
        /// Reloads the existing editor from _clipModel without creating any controls. This requires
        /// that the editor built earlier still matches the EntryType: text types need editorRtf and
        /// web types need webView2. For web types the new navigation fires the NavigationCompleted
        /// handler attached at creation, and that handler sends the content again.
        /// </summary>
        public void UpdateEditorEntry()
        {
            switch (_clipModel!.EntryType)
            {
                case EntryType.Text:
                case EntryType.Rtf:
                case EntryType.CommaSeparatedValue:
                case EntryType.UnicodeText:
                    if (_clipModel.EntryType == EntryType.Rtf)
                    {
                        editorRtf.DocumentRtf = (string)_clipModel.EntryObject!;
                        ImageIndex = 1;
                    }
                    else
                    {
                        editorRtf.DocumentText = (string)_clipModel.EntryObject!;
                        ImageIndex = 0;
                    }
                    break;

                case EntryType.Html:
                case EntryType.Markdown:
                    _language = Thread.CurrentThread.CurrentCulture.Name;
                    ImageIndex = _clipModel.EntryType == EntryType.Html ? 1 : 2;
                    
                    WebView2Navigate(_relativeCKEditor5FilePath, UriKind.Relative);
                    break;

                case EntryType.Image:
                    _language = Thread.CurrentThread.CurrentCulture.Name;
                    ImageIndex = 3;

                    string query = $"lang={_language}";
                    string filePathRelative = $"{_relativeImageEditorFilePath}?{query}";
                    WebView2Navigate(filePathRelative, UriKind.Relative);
                    break;

                default:
                    throw new ArgumentException(Strings.InvalidParameter, "clipModel");
            }
        }

        /// <summary>
        /// With the default client size the editor is 500x320 at the top left, leaving the 4-pixel
        /// strip for the progress bar.
        /// </summary>
        private void InitializeEditorRtf()
        {
            editorRtf = new EditorRtf();
            editorRtf.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            editorRtf.Location = new Point(0, 0);
            editorRtf.Size = new Size(_clientSize.Width, _clientSize.Height - bottomEmptySpace);
            // A save in the editor (Save button, Ctrl+S) saves the clip, as the web editor's message does.
            editorRtf.EditorContentChanged += (s, e) => EditorContentChanged();
        }

        /// <summary>
        /// Because this method is async void it runs synchronously up to the await, so the caller
        /// goes on to add the control and set Source while CoreWebView2 initialization proceeds.
        /// BeginInit and EndInit bracket the property setup. The environment uses the user-data
        /// folder named in settings, and passing null as the browser folder selects the installed
        /// runtime.
        /// </summary>
        private async void InitializeWebView2()
        {
            webView2 = new WebView2();
            ((System.ComponentModel.ISupportInitialize) webView2).BeginInit();
            webView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webView2.Location = new Point(0, 0);
            webView2.Name = "webView2";
            // With the default size the minimum height is 324-16=308.
            webView2.MinimumSize = new Size(_clientSize.Width, _clientSize.Height - 16);
            webView2.Size = new Size(_clientSize.Width, _clientSize.Height - bottomEmptySpace);
            webView2.TabStop = false;
            webView2.WebMessageReceived += WebView2_WebMessageReceived;
            // Moving focus into the web content closes any open context menu of the page.
            webView2.GotFocus += (s, e) =>
            {
                CloseContextMenuStrip();
            };

            // One NavigationCompleted handler is attached per web entry type, so the matching init
            // script runs after the load.
            switch (_clipModel!.EntryType)
            {
                case EntryType.Html:
                case EntryType.Markdown:
                    webView2.NavigationCompleted += WebView2_HtmlNavigationCompleted;
                    break;

                case EntryType.Image:
                    webView2.NavigationCompleted += WebView2_ImageEditorNavigationCompleted;
                    break;
            }

            ((System.ComponentModel.ISupportInitialize) webView2).EndInit();

            var env = CoreWebView2Environment.CreateAsync(null, Settings.Instance.WebView2EnvironmentFolderName).Result;
            await webView2.EnsureCoreWebView2Async(env);
        }

        /// <summary>
        /// The bar stays hidden until a save. With Step 200 and the ProgressBar default Maximum of
        /// 100, a single PerformStep fills it, because the value is clamped at the maximum. The
        /// timer fires every 600 ms; timerSaveClipStatus_Elapsed shows the sequence.
        /// </summary>
        private void InitializeSaveClipStatusControls()
        {
            _progressBarSaveClipStatus = new ProgressBar();
            _progressBarSaveClipStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _progressBarSaveClipStatus.Location = new Point(0, _clientSize.Height - bottomEmptySpace);
            _progressBarSaveClipStatus.Margin = new Padding(0);
            _progressBarSaveClipStatus.Name = "progressBarSaveClipStatus";
            _progressBarSaveClipStatus.Size = new Size(_clientSize.Width, bottomEmptySpace);
            _progressBarSaveClipStatus.Step = 200;
            _progressBarSaveClipStatus.TabStop = false;
            _progressBarSaveClipStatus.Visible = false;

            _timerSaveClipStatus = new Timer(600);
            _timerSaveClipStatus.Elapsed += timerSaveClipStatus_Elapsed;
        }

        /// <summary>
        /// Shows a balloon tip from the tray icon for timeout milliseconds, 5000 by default. The
        /// icon is made visible and stays visible afterwards.
        /// </summary>
        private void ShowNotifyIconBalloonTip(string? balloonTipTitle, string? balloonTipText, int timeout = 5000)
        {
            _notification.Visible = true;
            _notification.Icon = SystemIcons.Information;
            _notification.BalloonTipTitle = balloonTipTitle;
            _notification.BalloonTipText = balloonTipText;
            _notification.ShowBalloonTip(timeout);
        }

        #endregion

        /// <summary>
        /// Shared entry point for change notifications: the EditorRtf event and the
        /// "EditorContentChanged" web message. Setting DisableSaveContent to true skips the save
        /// entirely.
        /// </summary>
        public void EditorContentChanged()
        {
            if (!DisableSaveContent)
            {
                SaveContentChanges();
            }
        }

        /// <summary>
        /// Returns a copy of _clipModel that holds the current editor content. Html, Rtf and Image
        /// have their own readers, and every other type goes through GetTextClipData, which reads
        /// editorRtf. Blank text or blank Rtf gives null, and any exception is logged and also
        /// gives null.
        /// </summary>
        public async Task<ClipModel?> GetClipFromActualState()
        {
            try
            {
                switch (_clipModel!.EntryType)
                {
                    case EntryType.Html:
                        return await GetHtmlClipData();
                    case EntryType.Rtf:
                        return GetRtfClipData();
                    case EntryType.Image:
                        return await GetImageClipData();

                    default:
                        return GetTextClipData();
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(TabPageEx)}.{nameof(GetClipFromActualState)}() ==> Error: {ex.Message}", ex);
            }

            return null;
        }

        /// <summary>
        /// Updates the clip model with the current editor content.
        /// </summary>
        /// <returns>
        /// True if content was saved.
        /// False if content was not saved.
        /// </returns>
        public async Task<bool> UpdateClipModelData()
        {
            if (_clipModel == null)
            {
                return false;
            }

            // Uses the same dispatch as GetClipFromActualState, but the Process methods write into
            // _clipModel and forward it to the editor window. False means nothing was saved, for
            // example because the content was blank.
            switch (_clipModel.EntryType)
            {
                case EntryType.Html:
                    return await ProcessHtmlData(false);

                case EntryType.Rtf:
                    return ProcessRtfData();

                case EntryType.Image:
                    return await ProcessImageData(false);

                default:
                    return ProcessTextData();
            }
        }

        /// <summary>
        /// Returns the plain text of the current content. Html text comes from the page's
        /// getBodyText, Image returns the stored Data unchanged, and every other type returns the
        /// editor text with line feeds converted to CR LF.
        /// </summary>
        public async Task<string> GetData()
        {
            string? text = null;
            
            switch (_clipModel!.EntryType)
            {
                case EntryType.Html:
                    string? methodGetBodyText = CreateJavaScriptMethod(JavaScriptMethodNameGetBodyText);
                    string bodyTextString = await webView2!.ExecuteScriptAsync(methodGetBodyText);
                    // The JSON string result is deserialized, which removes the surrounding quotes
                    // and unescapes characters.
                    text = JsonConvert.DeserializeObject<string>(bodyTextString);
                    
                    break;

                case EntryType.Rtf:
                    // For example, "a\nb" becomes "a\r\nb".
                    text = editorRtf!.DocumentText.Replace("\n", "\r\n");
                    
                    break;

                case EntryType.Image:
                    text = _clipModel.Data;
                    
                    break;

                default:
                    text = editorRtf!.DocumentText.Replace("\n", "\r\n");
                    
                    break;
            }
            return text;
        }

        /// <summary>
        /// Runs on the UI thread through InvokeIfRequired, because the editors and the web view are
        /// accessed there. A successful save starts the status timer. UnauthorizedAccessException
        /// produces a balloon tip that names the clip as not editable; any other exception is only
        /// logged together with the clip details.
        /// </summary>
        public void SaveContentChanges()
        {
            this.InvokeIfRequired(new MethodInvoker(async () =>
            {
                try
                {
                    if (await UpdateClipModelData())
                    {
                        _timerSaveClipStatus.Start();
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Error($"{nameof(TabPageEx)}.{nameof(SaveContentChanges)}() UnauthorizedAccessException ==> Error: {ex.Message}", ex);

                    string message = ex.Message.RemoveWin32PathPrefix(); // Remove \\?\
                    string title = Strings.ThisClipCannotBeEdited + Environment.NewLine + message;
                    ShowNotifyIconBalloonTip(Settings.FullProductName, title);
                }
                catch (Exception ex)
                {
                    string clipInfo = $"_clipModel.EntryType: {_clipModel.EntryType}, _clipModel.FileSize: {FileManager.BytesToString(_clipModel.FileSize)}, fileName: {_clipModel.GetTitle(false)}, filePath: {_clipModel.FilePath}";
                    string exceptionMessage = $"Error - {ex.Message}, {clipInfo}";
                    Log.Error($"{nameof(TabPageEx)}.{nameof(SaveContentChanges)}() Exception ==> Error: {exceptionMessage}", ex);
                }
            }));
        }

        /// <summary>
        /// Runs after every in-place content update. An untitled dummy clip that has text is given
        /// a title from that text through PrepareFileName with length 50. Modified is set to true,
        /// and goes back to false once a ClipEditorWindow grandparent has received the model;
        /// outside such a window it stays true.
        /// </summary>
        private void UpdateClipModel()
        {
            if (_clipModel!.IsDummy && _clipModel.DummyTitle == Strings.Untitled && !string.IsNullOrWhiteSpace(_clipModel.Data))
            {
                _clipModel.DummyTitle = FileManager.PrepareFileName(_clipModel.Data, 50);
            }

            InitializeText();
            _clipModel.Modified = true;

            if (Parent != null)
            {
                var form = Parent.Parent as ClipEditorWindow;
                if (form is ClipEditorWindow clipEditorWindow)
                {
                    clipEditorWindow.UpdateClipModel(this, _clipModel);
                    _clipModel.Modified = false;
                }
            }
        }

        #region Private methods - update Model content

        /// <summary>
        /// Applies the same computation as ProcessTextData, but to a Copy of the model.
        /// Whitespace-only text gives null. The size is the character count of the converted text,
        /// so "a\nb" becomes "a\r\nb" with size 4. The text serves both as Data and as the entry
        /// object.
        /// </summary>
        private ClipModel? GetTextClipData()
        {
            ClipModel? clipModel = null;

            string text = editorRtf!.DocumentText.Replace("\n", "\r\n");

            if (!string.IsNullOrWhiteSpace(text))
            {
                string uniqueHash = FileManager.GetUniqueHashCode(text, _clipModel!.EntryType);
                int fileSize = text.Length;

                clipModel = _clipModel.Copy();
                clipModel.UpdateContent(_clipModel.EntryType, text, text, fileSize, uniqueHash, true, null);
            }

            return clipModel;
        }

        /// <summary>
        /// Writes the editor text into _clipModel and notifies the window. Returns false, leaving
        /// the model untouched, when the text is blank.
        /// </summary>
        private bool ProcessTextData()
        {
            bool result = false;
            string text = editorRtf!.DocumentText.Replace("\n", "\r\n");

            if (!string.IsNullOrWhiteSpace(text))
            {
                string uniqueHash = FileManager.GetUniqueHashCode(text, _clipModel!.EntryType);
                int fileSize = text.Length;

                _clipModel.UpdateContent(_clipModel.EntryType, text, text, fileSize, uniqueHash, true, null);
                UpdateClipModel();
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Whether the content counts as empty is judged from the plain text, while the hash and
        /// the size come from the RTF markup. Returns null when the plain text is blank.
        /// </summary>
        private ClipModel? GetRtfClipData()
        {
            ClipModel? clipModel;

            if (!string.IsNullOrWhiteSpace(editorRtf!.DocumentText))
            {
                string uniqueHash = FileManager.GetUniqueHashCode(editorRtf.DocumentRtf, _clipModel!.EntryType);

                clipModel = _clipModel.Copy();
                clipModel.UpdateContent(_clipModel.EntryType, editorRtf.DocumentText, editorRtf.DocumentRtf, editorRtf.DocumentRtf.Length, uniqueHash, true, null);
            }
            else
            {
                clipModel = null;
            }

            return clipModel;
        }

        /// <summary>
        /// The in-place counterpart of GetRtfClipData. It saves only when the plain text is not
        /// blank, and then notifies the window through UpdateClipModel.
        /// </summary>
        private bool ProcessRtfData()
        {
            bool result = false;

            if (!string.IsNullOrWhiteSpace(editorRtf!.DocumentText))
            {
                string uniqueHash = FileManager.GetUniqueHashCode(editorRtf.DocumentRtf, _clipModel!.EntryType);

                _clipModel.UpdateContent(_clipModel.EntryType, editorRtf.DocumentText, editorRtf.DocumentRtf, editorRtf.DocumentRtf.Length, uniqueHash, true, null);
                UpdateClipModel();
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Makes two script calls: the trimmed plain text becomes Data, and the HTML becomes the
        /// entry object, provides the hash and gives its length as the size. The result is a copy,
        /// and _clipModel is not changed.
        /// </summary>
        private async Task<ClipModel?> GetHtmlClipData()
        {
            string? method = CreateJavaScriptMethod(JavaScriptMethodNameGetBodyText);
            string bodyTextString = await webView2!.ExecuteScriptAsync(method);
            string? bodyText = JsonConvert.DeserializeObject<string>(bodyTextString);

            method = CreateJavaScriptMethod(JavaScriptMethodNameGetBodyHtml);
            string bodyHtmlString = await webView2.ExecuteScriptAsync(method);
            string? bodyHtml = JsonConvert.DeserializeObject<string>(bodyHtmlString);
            string uniqueHash = FileManager.GetUniqueHashCode(bodyHtml, _clipModel!.EntryType);
            string text = bodyText.Trim();

            var clipModelTemp = _clipModel.Copy();
            clipModelTemp.UpdateContent(_clipModel.EntryType, text, bodyHtml, bodyHtml.Length, uniqueHash, true, null);

            return clipModelTemp;
        }

        /// <summary>
        /// Saves only when the body text is not blank. With print set to true the model stays
        /// untouched, and the HTML is instead loaded into a new WebBrowser that opens a print
        /// preview. A true result then means only that the preview was started.
        /// </summary>
        private async Task<bool> ProcessHtmlData(bool print)
        {
            bool result = false;
            string? method = CreateJavaScriptMethod(JavaScriptMethodNameGetBodyText);
            string bodyTextString = await webView2!.ExecuteScriptAsync(method);
            string? bodyText = JsonConvert.DeserializeObject<string>(bodyTextString);

            if (!string.IsNullOrWhiteSpace(bodyText))
            {
                method = CreateJavaScriptMethod(JavaScriptMethodNameGetBodyHtml);
                string bodyHtmlString = await webView2.ExecuteScriptAsync(method);
                string? bodyHtml = JsonConvert.DeserializeObject<string>(bodyHtmlString);
                if (print)
                {
                    try
                    {
                        webBrowserPrinter = new WebBrowser();
                        webBrowserPrinter.DocumentCompleted += (s, e) =>
                        {
                            try
                            {
                                ((WebBrowser)s).ShowPrintPreviewDialog();
                            }
                            catch (Exception ex)
                            {
                                Log.Error($"{nameof(TabPageEx)}.ProcessImageData() DocumentCompleted ==> Error: {ex.Message}", ex);
                                InformationManager.ShowMessageBox(ex.Message, FormHelper.GetParentForm(this));
                            }

                        };
                        // Setting DocumentText starts the load, and DocumentCompleted fires later,
                        // so the preview appears after this method has returned.
                        webBrowserPrinter.DocumentText = bodyHtml;

                        result = true;
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"{nameof(TabPageEx)}.{nameof(ProcessHtmlData)}() Print ==> Error: {ex.Message}", ex);
                        InformationManager.ShowMessageBox(ex.Message, FormHelper.GetParentForm(this));
                    }
                }
                else
                {
                    string uniqueHash = FileManager.GetUniqueHashCode(bodyHtml, _clipModel!.EntryType);
                    string text = bodyText.Trim();

                    _clipModel.UpdateContent(_clipModel.EntryType, text, bodyHtml, bodyHtml.Length, uniqueHash, true, null);
                    UpdateClipModel();
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// The page's saveImage returns a data URL. The prefix that GetImageSrcDataByImageFormat
        /// gives for the clip's format (PNG when there is no file path) is cut off by its length,
        /// and the rest is decoded from Base64. The copy keeps Data and gets the new image, size
        /// and hash.
        /// </summary>
        private async Task<ClipModel> GetImageClipData()
        {
            string? method = CreateJavaScriptMethod(JavaScriptMethodNameSaveImage);
            string imageString = await webView2!.ExecuteScriptAsync(method);
            string? imageDataString = JsonConvert.DeserializeObject<string>(imageString);
            string supportedImageFormatString = FileManager.GetImageSrcDataByImageFormat(string.IsNullOrWhiteSpace(_clipModel!.FilePath) ? ImageFormat.Png : FileManager.GetImageFormatByFileName(_clipModel.FilePath), true);
            // Only the length of the prefix is used, so the page must return a data URL whose
            // prefix is exactly that long.
            Image? image = FileManager.Base64StringToImage(imageDataString.Substring(supportedImageFormatString.Length));
            ImageData imageData = FileManager.ConvertImageToImageData(image);

            var clipModelTemp = _clipModel.Copy();
            clipModelTemp.UpdateContent(_clipModel.EntryType, _clipModel.Data, image, imageData.FileSize, imageData.UniqueHash, true, null);

            return clipModelTemp;
        }

        /// <summary>
        /// Decodes the image in the same way as GetImageClipData. It then either prints it or
        /// stores it in _clipModel and notifies the window.
        /// </summary>
        private async Task<bool> ProcessImageData(bool print)
        {
            bool result = false;
            string method = CreateJavaScriptMethod(JavaScriptMethodNameSaveImage);
            string imageString = await webView2!.ExecuteScriptAsync(method);
            string? imageDataString = JsonConvert.DeserializeObject<string>(imageString);
            string supportedImageFormatString = FileManager.GetImageSrcDataByImageFormat(string.IsNullOrWhiteSpace(_clipModel!.FilePath) ? ImageFormat.Png : FileManager.GetImageFormatByFileName(_clipModel.FilePath), true);
            Image? image = FileManager.Base64StringToImage(imageDataString.Substring(supportedImageFormatString.Length));

            if (print)
            {
                try
                {
                    Bitmap bitmap = new Bitmap(image);

                    PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
                    PrintDocument printDocument = new PrintDocument();
                    printDocument.PrintPage += (s, e) =>
                    {
                        try
                        {
                            // MarginBounds is copied, and one side is shrunk so the image keeps
                            // its aspect ratio inside the margins. A 2000x1000 bitmap (ratio 2) in
                            // 650x900 margins (about 0.72) is wider than the box, so its height
                            // becomes 1000/2000*650 = 325 and it is drawn at 650x325.
                            System.Drawing.Rectangle m = e.MarginBounds;

                            if ((double) bitmap.Width / (double) bitmap.Height > (double) m.Width / (double) m.Height)
                            {
                                m.Height = (int) (bitmap.Height / (double) bitmap.Width * m.Width);
                            }
                            else
                            {
                                m.Width = (int) (bitmap.Width / (double) bitmap.Height * m.Height);
                            }

                            e.Graphics.DrawImage(bitmap, m);
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"{nameof(TabPageEx)}.ProcessImageData() PrintPage ==> Error: {ex.Message}", ex);
                            InformationManager.ShowMessageBox(ex.Message, FormHelper.GetParentForm(this));
                        }

                    };
                    printPreviewDialog.Document = printDocument;
                    // The modal preview is shown first, then the print dialog, and the document
                    // prints only when that dialog returns OK. The result is true whether or not
                    // anything was printed.
                    printPreviewDialog.ShowDialog();

                    PrintDialog pd = new PrintDialog();
                    pd.AllowCurrentPage = true;
                    pd.Document = printDocument;

                    if (pd.ShowDialog() == DialogResult.OK)
                    {
                        printDocument.Print();
                    }

                    result = true;
                }
                catch (Exception ex)
                {
                    Log.Error($"{nameof(TabPageEx)}.ProcessImageData() Print ==> Error: {ex.Message}", ex);
                    InformationManager.ShowMessageBox(ex.Message, FormHelper.GetParentForm(this));
                }
            }
            else
            {
                // Size and hash come from ConvertImageToImageData, while Data is kept as it was.
                ImageData imageData = FileManager.ConvertImageToImageData(image);
                _clipModel.UpdateContent(_clipModel.EntryType, _clipModel.Data, image, imageData.FileSize, imageData.UniqueHash, true, null);
                UpdateClipModel();

                result = true;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Closes the page's context menu, if one is assigned.
        /// </summary>
        private void CloseContextMenuStrip()
        {
            if (ContextMenuStrip != null)
            {
                ContextMenuStrip.Close();
            }
        }

        #region WebView2 methods

        /// <summary>
        /// Runs after every load of the CKEditor page, including reloads started by
        /// UpdateEditorEntry, so the editor is initialized and the content is sent again each time.
        /// The init call passes the culture and the save tooltip, and setHtml then loads the clip's
        /// HTML.
        /// </summary>
        private async void WebView2_HtmlNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (webView2.CoreWebView2 == null)
            {
                throw new NullReferenceException($"{nameof(webView2)}.CoreWebView2");
            }

            if (webView2.CoreWebView2.Settings == null)
            {
                throw new NullReferenceException($"{nameof(webView2)}.CoreWebView2.Settings");
            }

            if (webView2.CoreWebView2.Settings.IsScriptEnabled)
            {
#pragma warning disable CS8632
                string? methodInitCKEditor = CreateJavaScriptMethod(JavaScriptMethodNameInitCKEditor, new[] { _language, _saveButtonTooltipText });
#pragma warning restore CS8632

                await webView2.ExecuteScriptAsync(methodInitCKEditor);

                string? bodyText = (string?)_clipModel!.EntryObject;

                if (_clipModel.IsDummy && string.IsNullOrWhiteSpace(bodyText))
                {
#pragma warning disable CS8632
                    bodyText = "\t";// Default value contains a tab.
#pragma warning restore CS8632
                }

                // Serializing to JSON produces an escaped JavaScript string literal, so quotes and
                // line breaks in the HTML keep the call valid. CreateJavaScriptMethod is not used
                // here because it wraps arguments in single quotes without escaping.
                string? bodyTextJson = JsonConvert.SerializeObject(bodyText);
                string? bodyTextJsonParameter = $"setHtml({bodyTextJson});";

                await webView2.ExecuteScriptAsync(bodyTextJsonParameter);
            }
            else
            {
                InformationManager.ShowMessageBox("JavaScript is disabled.", FormHelper.GetParentForm(this));
            }
        }

        /// <summary>
        /// Sends the image as a data URL made of the format prefix plus Base64. Dummy clips are
        /// encoded as PNG, and other clips use the format derived from their file name. The
        /// arguments are, in order: culture, the literal "true", the data URL, width, height and
        /// title.
        /// </summary>
        private async void WebView2_ImageEditorNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (webView2.CoreWebView2 == null)
            {
                throw new NullReferenceException($"{nameof(webView2)}.CoreWebView2");
            }

            if (webView2.CoreWebView2.Settings == null)
            {
                throw new NullReferenceException($"{nameof(webView2)}.CoreWebView2.Settings");
            }

            if (webView2.CoreWebView2.Settings.IsScriptEnabled)
            {
                Image image = (Image) _clipModel!.EntryObject!;
                // Apostrophes are removed because CreateJavaScriptMethod places each argument
                // between single quotes.
                string imageTitle = _clipModel.GetTitle(false).Replace(@"'", string.Empty);
                ImageFormat imageFormat = _clipModel.IsDummy ? ImageFormat.Png : FileManager.GetImageFormatByFileName(_clipModel.FilePath);
                string imageFormatStringSrc = FileManager.GetImageSrcDataByImageFormat(imageFormat, true);
                string imageString = FileManager.ImageToBase64String(image, imageFormat);
                string imageData = imageFormatStringSrc + imageString;

                string? methodInitImageEditor = CreateJavaScriptMethod(JavaScriptMethodNameInitImageEditor, new[] { _language, "true", imageData, image.Width.ToString(), image.Height.ToString(), imageTitle });

                await webView2.ExecuteScriptAsync(methodInitImageEditor);
            }
            else
            {
                InformationManager.ShowMessageBox("JavaScript is disabled.", FormHelper.GetParentForm(this));
            }
        }

        /// <summary>
        /// The pages post plain string messages, and any text not listed here is ignored. The print
        /// messages call the Process methods with print set to true, so the model is not changed.
        /// </summary>
        private async void WebView2_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            string message = e.TryGetWebMessageAsString();

            switch (message)
            {
                case "EditorContentChanged":
                    EditorContentChanged();
                    break;

                case "PrintHtml":
                    await ProcessHtmlData(true);
                    break;

                case "PrintImage":
                    await ProcessImageData(true);
                    break;


                case "CopyClip":
                    CopyClip();
                    break;

                case "InitializeText":
                    InitializeText(true);
                    break;
            }
        }
        #endregion

        #region Timer events

        /// <summary>
        /// Runs on a thread-pool thread and marshals its work to the bar's UI thread. The first
        /// tick at 600 ms shows the bar and steps its value from 0 to the maximum of 100. The
        /// second tick at 1200 ms finds the value at the maximum, hides the bar, resets it to 0 and
        /// stops the timer. Ticks are skipped while the page has no parent or the bar is disposed.
        /// </summary>
        private void timerSaveClipStatus_Elapsed(object? sender, ElapsedEventArgs e)
        {
            if (Parent != null && !_progressBarSaveClipStatus.IsDisposed)
            {
                _progressBarSaveClipStatus.InvokeIfRequired(new MethodInvoker(() =>
                {
                    if (!_progressBarSaveClipStatus.Visible)
                    {
                        _progressBarSaveClipStatus.Visible = true;
                    }

                    if (_progressBarSaveClipStatus.Value < 0)
                    {
                        throw new Exception($"'{nameof(_progressBarSaveClipStatus)}.{nameof(_progressBarSaveClipStatus.Value)}' cannot be less than 0.");
                    }

                    if (_progressBarSaveClipStatus.Value < _progressBarSaveClipStatus.Maximum)
                    {
                        _progressBarSaveClipStatus.PerformStep();
                    }
                    else if (_progressBarSaveClipStatus.Value >= _progressBarSaveClipStatus.Maximum)
                    {
                        _progressBarSaveClipStatus.Visible = false;
                        _progressBarSaveClipStatus.Value = 0;

                        ((Timer?)sender)?.Stop();
                    }
                }));
            }
        }

        #endregion

        /// <summary>
        /// Overload that always appends a semicolon, so the result is a complete statement.
        /// </summary>
        private string? CreateJavaScriptMethod(string methodName, params string?[] parameters)
        {
            return CreateJavaScriptMethod(methodName, true, parameters);
        }

        /// <summary>
        /// Builds the text of a call expression. Without parameters it returns "name()". Otherwise
        /// each non-blank parameter is wrapped in single quotes and followed by ", " unless it is
        /// the last one, and blank parameters are skipped. For example, ("initCKEditor", true,
        /// "en-US", "Save [Ctrl+S]") gives "initCKEditor('en-US', 'Save [Ctrl+S]');". Values must
        /// not contain a single quote, which would end the literal.
        /// </summary>
        private string? CreateJavaScriptMethod(string methodName, bool addSemicolon, params string?[] parameters)
        {
            string? javaScriptMethod;

            if (parameters == null || parameters.Length == 0)
            {
                javaScriptMethod = methodName + "()";
            }
            else
            {
                string parametersString = string.Empty;

                for (int i = 0; i < parameters.Length; i++)
                {
                    string? param = parameters[i];

                    if (!string.IsNullOrWhiteSpace(param))
                    {
                        parametersString += "'" + param + "'";

                        if (i + 1 < parameters.Length)
                        {
                            parametersString += ", ";
                        }
                    }
                }

                javaScriptMethod = methodName + "(" + parametersString + ")";
            }

            if (addSemicolon)
            {
                javaScriptMethod += ";";
            }

            return javaScriptMethod;
        }
    }
}
