/*
 * Hosts an HTML editor page inside an embedded WebBrowser so that a clip's HTML content can be
 * edited and written back to its model. The constructor checks the model and builds the controls.
 * It then stores the editor page path and the current culture name, and applies localized text.
 * The page is loaded only when Navigate is called. When the document finishes loading, the page
 * script is initialized with the culture name and given the clip's HTML. The page calls back
 * through ScriptManager to toggle the Save button and the source-mode notice, and ProcessData
 * reads the page's text and HTML to decide whether to update the clip.
 */
namespace VelriNia.Manager.Forms
{
    #region Using Directives

    using VelriNia.Common.Extensions;
    using VelriNia.Common.Managers;
    using VelriNia.Common.Types;
    using VelriNia.Localization;
    using VelriNia.Manager.Components;
    using VelriNia.Manager.Core;
    using VelriNia.Manager.Managers;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    #endregion Using Directives

    public class CKEditorWindow : ClipEditorBaseForm
    {
        #region Constructor

        /// <summary>
        /// Localization runs last so that it replaces the designer's default button and label
        /// texts.
        /// </summary>
        public CKEditorWindow(Models.ClipModel clipModel)
        {
            CheckClipModel(clipModel);
            InitializeComponent();
            InitializeControls();
            InitializeData(clipModel);
            ApplyCurrentLocalization();
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// When the title panel is visible, the notice is shown as its error message instead of in
        /// the label, reusing the label's localized text; false passes null to clear it.
        /// </summary>
        public void VisibleSaveInfoLabel(bool visible)
        {
            if (clipTitlePanel.Visible)
            {
                clipTitlePanel.SetErrorMessage(visible ? lblSaveInfoText.Text : null);
            }
            else
            {
                lblSaveInfoText.Visible = visible;
            }
        }

        public void EnableSaveButton(bool status)
        {
            btnSave.Enabled = status;
        }

        /// <summary>
        /// Throws with a two-line message of the localized error and the path when the editor page
        /// file is missing; DoEvents lets the control process pending messages right after
        /// navigation starts.
        /// </summary>
        public void Navigate()
        {
            if (!_cKEditorFilePath.FileExists())
            {
                throw new Exception(
                    new[]
                    {
                         Strings.FilePathIsInvalid,
                         _cKEditorFilePath
                    }.CreateMultiLineMessage());
            }
            else
            {
                webBrowser.Navigate(_cKEditorFilePath);
                Application.DoEvents();
            }
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void InitializeControls()
        {
            Load += ClipEditor_Load;

            FormClosing += ClipEditor_FormClosing;

            btnCancel.Click += btnCancel_Click;

            btnSave.Click += btnSave_Click;
            // Save starts disabled and is enabled only when the page reports a change through
            // ScriptManager.EditorContentChanged.
            btnSave.Enabled = false;

            lblSaveInfoText.Visible = false;

            // Page script reaches this object as window.external, which is how the editor calls
            // back into the form.
            webBrowser.ObjectForScripting = new ScriptManager(this);

            ActiveControl = btnCancel;
        }

        protected override void InitializeData(Models.ClipModel clipModel)
        {
            _cKEditorFilePath = FileManager.PathCombine(Settings.ApplicationDirectoryPath, CkEditorFolderName, CkEditorFileName);

            _clipModel = clipModel;

            // For example "en-US"; this name is passed to the page's initCKEditor call once the
            // document completes.
            _language = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
        }

        protected override void ApplyCurrentLocalization()
        {
            btnCancel.Text = Strings.Cancel;

            btnSave.Text = Strings.Save;

            lblSaveInfoText.Text = Strings.CKEditorSaveInfoText;
        }

        protected override void ProcessData()
        {
            // Plain text is checked first, and HTML is fetched only when that text has
            // non-whitespace characters; otherwise a warning is shown and DialogResult None keeps
            // the form open.
            string bodyText = (string)webBrowser.Document.InvokeScript("getBodyText");

            if (!string.IsNullOrWhiteSpace(bodyText))
            {
                string bodyHtml = (string)webBrowser.Document.InvokeScript("getBodyHtml");

                // The MD5-based hash and the HTML length are compared against clipboard history,
                // but only when the clip sits in the latest clip folder; a match shows a warning
                // and keeps the form open.
                string bodyHtmlHash = FileManager.GetUniqueHashCode(bodyHtml, _clipModel.EntryType, EntryCryptoProvider.Md5);

                string previewData = bodyText.Trim();

                if (_clipModel.ParentFolder.IsLatestClipFolder && ClipboardHistoryManager.IsIdenticalClipData(_clipModel, bodyHtmlHash, bodyHtml.Length))
                {
                    InformationManager.ShowMessageBox(Strings.TheSameDataAlreadyExist, this, MessageBoxIcon.Warning);
                    DialogResult = DialogResult.None;
                }
                else
                {
                    // The preview keeps the trimmed plain text, while the content keeps the raw
                    // HTML together with its length and hash.
                    _clipModel.UpdateContent(_clipModel.EntryType, previewData, bodyHtml, bodyHtml.Length, bodyHtmlHash, true);

                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                InformationManager.ShowMessageBox(Strings.DocumentIsEmpty, this, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
            }
        }

        #endregion Protected Methods

        #region Event Methods

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webBrowser.Document != null)
            {
                webBrowser.Document.InvokeScript("initCKEditor", new object[] { _language });

                // The clip's entry object is cast to string, so it must already hold HTML text.
                string htmlText = (string)_clipModel.EntryObject;

                webBrowser.Document.InvokeScript("setHtml", new object[] { htmlText });
            }
            else
            {
                InformationManager.ShowMessageBox(Strings.DocumentIsEmpty, this, MessageBoxIcon.Warning);
            }
        }

        #endregion Event Methods

        #region Component Designer Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(CKEditorWindow));
            btnCancel = new Button();
            btnSave = new Button();
            webBrowser = new WebBrowser();
            lblSaveInfoText = new Label();
            panelMainContainer = new Panel();
            clipTitlePanel = new ClipTitlePanel();
            panelMainContainer.SuspendLayout();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(10, 521);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.TabIndex = 38;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.DialogResult = DialogResult.OK;
            btnSave.Location = new System.Drawing.Point(719, 521);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 25);
            btnSave.TabIndex = 37;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            // 
            // webBrowser
            // 
            webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webBrowser.Location = new System.Drawing.Point(3, 0);
            webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser.Name = "webBrowser";
            webBrowser.Size = new System.Drawing.Size(798, 511);
            webBrowser.TabIndex = 40;
            webBrowser.DocumentCompleted += webBrowser_DocumentCompleted;
            // 
            // lblSaveInfoText
            // 
            lblSaveInfoText.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblSaveInfoText.Location = new System.Drawing.Point(313, 528);
            lblSaveInfoText.Name = "lblSaveInfoText";
            lblSaveInfoText.Size = new System.Drawing.Size(387, 13);
            lblSaveInfoText.TabIndex = 41;
            lblSaveInfoText.Text = "Please disable Source mode to save";
            lblSaveInfoText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelMainContainer
            // 
            panelMainContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelMainContainer.BackColor = System.Drawing.SystemColors.Window;
            panelMainContainer.Controls.Add(webBrowser);
            panelMainContainer.Location = new System.Drawing.Point(0, 0);
            panelMainContainer.Name = "panelMainContainer";
            panelMainContainer.Size = new System.Drawing.Size(804, 511);
            panelMainContainer.TabIndex = 43;
            // 
            // clipTitlePanel
            // 
            clipTitlePanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            clipTitlePanel.ClipTitleText = "";
            clipTitlePanel.Location = new System.Drawing.Point(188, 519);
            clipTitlePanel.Name = "clipTitlePanel";
            clipTitlePanel.Size = new System.Drawing.Size(529, 28);
            clipTitlePanel.TabIndex = 42;
            // 
            // CKEditorWindow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(804, 556);
            Controls.Add(panelMainContainer);
            Controls.Add(clipTitlePanel);
            Controls.Add(lblSaveInfoText);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(500, 400);
            Name = "CKEditorWindow";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "EditHtmlWindow";
            panelMainContainer.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.Label lblSaveInfoText;
        private ClipTitlePanel clipTitlePanel;
        private Panel panelMainContainer;
        #endregion Component Designer Generated Code

        #region Script Manager

        /// <summary>
        /// ComVisible is required for page script to call these methods; each one forwards the
        /// page's boolean to the form.
        /// </summary>
        [ComVisible(true)]
        public class ScriptManager
        {
            private readonly CKEditorWindow _form;

            public ScriptManager(CKEditorWindow form)
            {
                _form = form;
            }

            public void EditorContentChanged(bool status)
            {
                _form.EnableSaveButton(status);
            }

            public void SourceModeDisplayed(bool status)
            {
                _form.VisibleSaveInfoLabel(status);
            }
        }

        #endregion Script Manager

        /// <summary>
        /// These names are combined with the application directory, giving &lt;app
        /// dir&gt;\CKEditor\CKEditor.html.
        /// </summary>
        const string CkEditorFileName = "CKEditor.html";
        const string CkEditorFolderName = "CKEditor";
        string _cKEditorFilePath;
        string _language;
    }
}
