namespace VelriNia.Manager.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class SettingsWindow : Form
    {
        #region Components

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlHotkeysExtension = new System.Windows.Forms.Panel();
            this.btnResetHotkeysToDefaults = new System.Windows.Forms.Button();
            this.tabControlSettings = new VelriNia.Manager.Components.CustomTabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.pnlGeneral = new System.Windows.Forms.Panel();
            this.lblPreviewClipTypes = new System.Windows.Forms.Label();
            this.comboBoxExPreviewClipTypes = new VelriNia.Manager.Components.ComboBoxEx();
            this.checkBoxShowFeatureNotifications = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayDeleteConfirmationDialog = new System.Windows.Forms.CheckBox();
            this.lblExitPrompt = new System.Windows.Forms.Label();
            this.comboBoxExitPrompt = new System.Windows.Forms.ComboBox();
            this.checkBoxStartupWithWindows = new System.Windows.Forms.CheckBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguages = new System.Windows.Forms.ComboBox();
            this.checkBoxRecoverClipboard = new System.Windows.Forms.CheckBox();
            this.checkBoxAudioMessage = new System.Windows.Forms.CheckBox();
            this.checkBoxCheckUpdatesStartup = new System.Windows.Forms.CheckBox();
            this.tabPageContent = new System.Windows.Forms.TabPage();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.comboBoxWhenUsingLatestClip = new System.Windows.Forms.ComboBox();
            this.lblWhenUsingLatestClip = new System.Windows.Forms.Label();
            this.radioButtonEditClip = new System.Windows.Forms.RadioButton();
            this.radioButtonUseClip = new System.Windows.Forms.RadioButton();
            this.lblMouseBehaviour = new System.Windows.Forms.Label();
            this.lblMaxNumberLatestClipsDescription = new System.Windows.Forms.Label();
            this.numericUpDownMaxNumberLatestClips = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnableImageTransparencyOnClipboard = new System.Windows.Forms.CheckBox();
            this.checkBoxCopyUsedSavedClipToLatestClips = new System.Windows.Forms.CheckBox();
            this.lblFileExtensions = new System.Windows.Forms.Label();
            this.comboBoxExFileExtensions = new VelriNia.Manager.Components.ComboBoxEx();
            this.checkBoxExcludeImageClipsSize = new System.Windows.Forms.CheckBox();
            this.checkBoxExcludeTextClipsSize = new System.Windows.Forms.CheckBox();
            this.numericUpDownExcludeImageClipsSize = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownExcludeTextClipsSize = new System.Windows.Forms.NumericUpDown();
            this.lblExcludeImageClipsFormat = new System.Windows.Forms.Label();
            this.lblExcludeTextClipsFormat = new System.Windows.Forms.Label();
            this.checkBoxIncludeTextInLatestClips = new System.Windows.Forms.CheckBox();
            this.checkBoxIncludeFileInLatestClips = new System.Windows.Forms.CheckBox();
            this.checkBoxIncludeImageInLatestClips = new System.Windows.Forms.CheckBox();
            this.tabPageHotKeys = new System.Windows.Forms.TabPage();
            this.pnlHotkeys = new System.Windows.Forms.Panel();
            this.lblEnableAllHotkeys = new System.Windows.Forms.Label();
            this.labelEnablePinnedHotKeys = new System.Windows.Forms.Label();
            this.textBoxEnablePinnedHotKeys = new System.Windows.Forms.TextBox();
            this.checkBoxEnablePinnedHotKeys = new System.Windows.Forms.CheckBox();
            this.labelPinnedClipsPopupHotkeys = new System.Windows.Forms.Label();
            this.textBoxGlobalContextMenuPinnedClipsHotKeys = new System.Windows.Forms.TextBox();
            this.labelScreenshots = new System.Windows.Forms.Label();
            this.checkBoxEnablePinnedClipsHotKeys = new System.Windows.Forms.CheckBox();
            this.textBoxGlobalScreenshotKeys = new System.Windows.Forms.TextBox();
            this.labelSimplifyFormatting = new System.Windows.Forms.Label();
            this.labelCreateNewBlankClip = new System.Windows.Forms.Label();
            this.labelOpenRecentClipInEditor = new System.Windows.Forms.Label();
            this.labelSaveRecentClipAsFile = new System.Windows.Forms.Label();
            this.labelShowActionMenu = new System.Windows.Forms.Label();
            this.labelShowTranslateMenu = new System.Windows.Forms.Label();
            this.checkBoxEnableScreenshotKeys = new System.Windows.Forms.CheckBox();
            this.textBoxSimplifyFormattingKeys = new System.Windows.Forms.TextBox();
            this.textBoxCreateNewBlankClipKeys = new System.Windows.Forms.TextBox();
            this.textBoxOpenRecentClipInEditorKeys = new System.Windows.Forms.TextBox();
            this.textBoxSaveRecentClipAsFileKeys = new System.Windows.Forms.TextBox();
            this.textBoxShowActionMenuKeys = new System.Windows.Forms.TextBox();
            this.textBoxShowTranslateMenuKeys = new System.Windows.Forms.TextBox();
            this.labelAttachToClipboard = new System.Windows.Forms.Label();
            this.checkBoxSimplifyFormattingKeys = new System.Windows.Forms.CheckBox();
            this.checkBoxCreateNewBlankClipKeys = new System.Windows.Forms.CheckBox();
            this.checkBoxOpenRecentClipInEditorKeys = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveRecentClipAsFileKeys = new System.Windows.Forms.CheckBox();
            this.checkBoxShowActionMenuKeys = new System.Windows.Forms.CheckBox();
            this.checkBoxShowTranslateMenuKeys = new System.Windows.Forms.CheckBox();
            this.textBoxAttachToClipboardKeys = new System.Windows.Forms.TextBox();
            this.checkBoxEnableAttachToClipboardKeys = new System.Windows.Forms.CheckBox();
            this.checkBoxScreenRecordGifKeys = new System.Windows.Forms.CheckBox();
            this.textBoxScreenRecordGifKeys = new System.Windows.Forms.TextBox();
            this.labelScreenRecordGif = new System.Windows.Forms.Label();
            this.checkBoxScreenRecordMp4Keys = new System.Windows.Forms.CheckBox();
            this.textBoxScreenRecordMp4Keys = new System.Windows.Forms.TextBox();
            this.labelScreenRecordMp4 = new System.Windows.Forms.Label();
            this.labelOpenGlobalContextMenu = new System.Windows.Forms.Label();
            this.textBoxOpenGlobalContextMenuKeys = new System.Windows.Forms.TextBox();
            this.checkBoxEnableOpenGlobalContextMenuKeys = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableAll = new System.Windows.Forms.CheckBox();
            this.tabPageFolders = new System.Windows.Forms.TabPage();
            this.pnlFolders = new System.Windows.Forms.Panel();
            this.lblConnectedFolders = new System.Windows.Forms.Label();
            this.lblAddNewFolder = new System.Windows.Forms.Label();
            this.listViewFolders = new VelriNia.Manager.Components.ListViewEx();
            this.pictureBoxSelectClipsFolder = new System.Windows.Forms.PictureBox();
            this.tabPageView = new System.Windows.Forms.TabPage();
            this.pnlView = new System.Windows.Forms.Panel();
            this.checkBoxShowEmojisInPasteMenu = new System.Windows.Forms.CheckBox();
            this.lblMaxNumberLatestClipsContextMenu = new System.Windows.Forms.Label();
            this.numericUpDownMaxNumberLatestClipsContextMenu = new System.Windows.Forms.NumericUpDown();
            this.lblMaximumSearchResultsInContextMenu = new System.Windows.Forms.Label();
            this.numericUpDownMaxNumberSearchResultsInContextMenu = new System.Windows.Forms.NumericUpDown();
            this.pictureBoxOverrideDPIInfo = new System.Windows.Forms.PictureBox();
            this.cmbOverrideHighDPIScaling = new System.Windows.Forms.ComboBox();
            this.chkOverrideHighDPIScaling = new System.Windows.Forms.CheckBox();
            this.pictureBoxUIFontSizeInfo = new System.Windows.Forms.PictureBox();
            this.lblUIFontSize = new System.Windows.Forms.Label();
            this.comboBoxUIFontSize = new System.Windows.Forms.ComboBox();
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayFileExtensions = new System.Windows.Forms.CheckBox();
            this.checkBoxUseFriendlyTimeInGrid = new System.Windows.Forms.CheckBox();
            this.checkBoxClipFileTypeContextMenu = new System.Windows.Forms.CheckBox();
            this.checkBoxClipSizeContextMenu = new System.Windows.Forms.CheckBox();
            this.tabPageScreenshots = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxScreenRecorMp4 = new System.Windows.Forms.GroupBox();
            this.groupBoxScreenRecordGif = new System.Windows.Forms.GroupBox();
            this.labelScreenRecordMp4DurationInSeconds = new System.Windows.Forms.Label();
            this.comboBoxScreenRecordCapturedAreaTransparent = new System.Windows.Forms.CheckBox();
            this.numericUpDownScreenRecordMp4DurationInSeconds = new System.Windows.Forms.NumericUpDown();
            this.comboBoxScreenRecordMp4Compression = new System.Windows.Forms.ComboBox();
            this.textBoxScreenRecordMp4OutputFileLocation = new System.Windows.Forms.TextBox();
            this.pictureBoxScreenRecordMp4OutputFileLocation = new System.Windows.Forms.PictureBox();
            this.comboBoxScreenRecordGifCompression = new System.Windows.Forms.ComboBox();
            this.labelScreenRecordGifDurationInSeconds = new System.Windows.Forms.Label();
            this.numericUpDownScreenRecordGifDurationInSeconds = new System.Windows.Forms.NumericUpDown();
            this.labelOutputGifFileLocation = new System.Windows.Forms.Label();
            this.labelApplyCompressionToReduceGifFileSze = new System.Windows.Forms.Label();
            this.labelApplyScalingToResizeOutputImage = new System.Windows.Forms.Label();
            this.labelOutputMP4FileLocation = new System.Windows.Forms.Label();
            this.labelApplyCompressionToReduceMP4FileSze = new System.Windows.Forms.Label();
            this.labelApplyScalingToChangeVideoResolution = new System.Windows.Forms.Label();
            this.textBoxScreenRecordGifOutputFileLocation = new System.Windows.Forms.TextBox();
            this.pictureBoxScreenRecordGifOutputFileLocation = new System.Windows.Forms.PictureBox();
            this.lblScreenRecording = new System.Windows.Forms.Label();
            this.checkBoxHideWindowBeforeScreenRecording = new System.Windows.Forms.CheckBox();
            this.lblImageTitleFormatTestResult = new System.Windows.Forms.Label();
            this.textBoxImageTitleFormat = new VelriNia.Manager.Components.TextBoxEx();
            this.pictureBoxImageTitleHelp = new System.Windows.Forms.PictureBox();
            this.lblImageTitleFormat = new System.Windows.Forms.Label();
            this.tabPageAppList = new System.Windows.Forms.TabPage();
            this.pnlAppList = new System.Windows.Forms.Panel();
            this.pictureBoxCreateNewRule = new System.Windows.Forms.PictureBox();
            this.lblCreateNewAppListItem = new System.Windows.Forms.Label();
            this.lvIgnoredApplications = new System.Windows.Forms.ListView();
            this.lblAppList = new System.Windows.Forms.Label();
            this.tabPageCopyMenuExtensions = new System.Windows.Forms.TabPage();
            this.groupBoxCopyMenuExtensions = new System.Windows.Forms.GroupBox();
            this.lblExtensionsWarning = new System.Windows.Forms.Label();
            this.pictureBoxCreateNewCopyMenuExtension = new System.Windows.Forms.PictureBox();
            this.pictureBoxRefreshCopyMenuExtensions = new System.Windows.Forms.PictureBox();
            this.lblCreateNewCopyMenuActionExtension = new System.Windows.Forms.Label();
            this.listViewCopyMenuActionExtensions = new System.Windows.Forms.ListView();
            this.checkBoxCopyMenuActionsShowDescriptions = new System.Windows.Forms.CheckBox();
            this.comboBoxScreenRecordMp4Resolution = new System.Windows.Forms.ComboBox();
            this.comboBoxScreenRecordGifResolution = new System.Windows.Forms.ComboBox();
            this.checkBoxSendGoogleAnalytics = new System.Windows.Forms.CheckBox();
            this.pnlHotkeysExtension.SuspendLayout();
            this.tabControlSettings.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.tabPageContent.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberLatestClips)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExcludeImageClipsSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExcludeTextClipsSize)).BeginInit();
            this.tabPageHotKeys.SuspendLayout();
            this.pnlHotkeys.SuspendLayout();
            this.tabPageFolders.SuspendLayout();
            this.pnlFolders.SuspendLayout();
            this.tabPageView.SuspendLayout();
            this.pnlView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberLatestClipsContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberSearchResultsInContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOverrideDPIInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUIFontSizeInfo)).BeginInit();
            this.tabPageScreenshots.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxScreenRecorMp4.SuspendLayout();
            this.groupBoxScreenRecordGif.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreenRecordMp4DurationInSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreenRecordGifDurationInSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenRecordMp4OutputFileLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenRecordGifOutputFileLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageTitleHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSelectClipsFolder)).BeginInit();
            this.tabPageAppList.SuspendLayout();
            this.pnlAppList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCreateNewRule)).BeginInit();
            this.tabPageCopyMenuExtensions.SuspendLayout();
            this.groupBoxCopyMenuExtensions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCreateNewCopyMenuExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefreshCopyMenuExtensions)).BeginInit();
            this.SuspendLayout();

            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(7, 123, 247);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnCancel.Location = new System.Drawing.Point(294, 403);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 28);
            this.btnCancel.TabIndex = 1000;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnSave
            //
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(7, 123, 247);
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(6, 106, 217);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(7, 123, 247);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(407, 403);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 28);
            this.btnSave.TabIndex = 1001;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // pnlHotkeysExtension
            //
            this.pnlHotkeysExtension.Controls.Add(this.btnResetHotkeysToDefaults);
            this.pnlHotkeysExtension.Location = new System.Drawing.Point(4, 403);
            this.pnlHotkeysExtension.Name = "pnlHotkeysExtension";
            this.pnlHotkeysExtension.Size = new System.Drawing.Size(280, 28);
            this.pnlHotkeysExtension.TabIndex = 1002;
            //
            // btnResetHotkeysToDefaults
            //
            this.btnResetHotkeysToDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetHotkeysToDefaults.BackColor = System.Drawing.Color.Transparent;
            this.btnResetHotkeysToDefaults.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnResetHotkeysToDefaults.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnResetHotkeysToDefaults.FlatAppearance.BorderSize = 0;
            this.btnResetHotkeysToDefaults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetHotkeysToDefaults.Image = Manager.Properties.Resources.reset_icon_20x20;
            this.btnResetHotkeysToDefaults.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnResetHotkeysToDefaults.Location = new System.Drawing.Point(0, 0);

            this.btnResetHotkeysToDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);

            this.btnResetHotkeysToDefaults.Name = "btnResetHotkeysToDefaults";
            this.btnResetHotkeysToDefaults.Size = new System.Drawing.Size(280, 28);
            this.btnResetHotkeysToDefaults.TabIndex = 407;
            this.btnResetHotkeysToDefaults.Text = "Reset default hotkey settings";
            this.btnResetHotkeysToDefaults.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnResetHotkeysToDefaults.AutoEllipsis = true;
            this.btnResetHotkeysToDefaults.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnResetHotkeysToDefaults.UseVisualStyleBackColor = false;
            this.btnResetHotkeysToDefaults.Click += new System.EventHandler(this.btnResetHotkeysToDefaults_Click);
            //
            // tabControlSettings
            //
            this.tabControlSettings.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControlSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlSettings.Controls.Add(this.tabPageGeneral);
            this.tabControlSettings.Controls.Add(this.tabPageContent);
            this.tabControlSettings.Controls.Add(this.tabPageHotKeys);
            this.tabControlSettings.Controls.Add(this.tabPageFolders);
            this.tabControlSettings.Controls.Add(this.tabPageView);
            this.tabControlSettings.Controls.Add(this.tabPageScreenshots);
            this.tabControlSettings.Controls.Add(this.tabPageAppList);
            this.tabControlSettings.Controls.Add(this.tabPageCopyMenuExtensions);
            this.tabControlSettings.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlSettings.ItemSize = new System.Drawing.Size(32, 98);
            this.tabControlSettings.Location = new System.Drawing.Point(0, 14);
            this.tabControlSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlSettings.Multiline = true;
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(532, 385);
            this.tabControlSettings.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlSettings.TabIndex = 0;
            this.tabControlSettings.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            //
            // tabPageGeneral
            //
            this.tabPageGeneral.BackColor = System.Drawing.Color.White;
            this.tabPageGeneral.Controls.Add(this.pnlGeneral);
            this.tabPageGeneral.Location = new System.Drawing.Point(102, 4);
            this.tabPageGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(426, 377);
            this.tabPageGeneral.TabIndex = 100;
            this.tabPageGeneral.Text = "General";
            //
            // pnlGeneral
            //
            this.pnlGeneral.Controls.Add(this.checkBoxSendGoogleAnalytics);
            this.pnlGeneral.Controls.Add(this.lblPreviewClipTypes);
            this.pnlGeneral.Controls.Add(this.comboBoxExPreviewClipTypes);
            this.pnlGeneral.Controls.Add(this.checkBoxShowFeatureNotifications);
            this.pnlGeneral.Controls.Add(this.checkBoxDisplayDeleteConfirmationDialog);
            this.pnlGeneral.Controls.Add(this.lblExitPrompt);
            this.pnlGeneral.Controls.Add(this.comboBoxExitPrompt);
            this.pnlGeneral.Controls.Add(this.checkBoxStartupWithWindows);
            this.pnlGeneral.Controls.Add(this.lblLanguage);
            this.pnlGeneral.Controls.Add(this.comboBoxLanguages);
            this.pnlGeneral.Controls.Add(this.checkBoxRecoverClipboard);
            this.pnlGeneral.Controls.Add(this.checkBoxAudioMessage);
            this.pnlGeneral.Controls.Add(this.checkBoxCheckUpdatesStartup);
            this.pnlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGeneral.Location = new System.Drawing.Point(0, 0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(426, 377);
            this.pnlGeneral.TabStop = false;
            //
            // lblPreviewClipTypes
            //
            this.lblPreviewClipTypes.AutoSize = true;
            this.lblPreviewClipTypes.Location = new System.Drawing.Point(11, 182);
            this.lblPreviewClipTypes.Name = "lblPreviewClipTypes";
            this.lblPreviewClipTypes.Size = new System.Drawing.Size(180, 13);
            this.lblPreviewClipTypes.TabIndex = 199;
            this.lblPreviewClipTypes.Text = "Clips that will be displayed in preview";
            //
            // comboBoxExPreviewClipTypes
            //
            this.comboBoxExPreviewClipTypes.CheckOnClick = true;
            this.comboBoxExPreviewClipTypes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBoxExPreviewClipTypes.DropDownHeight = 1;
            this.comboBoxExPreviewClipTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExPreviewClipTypes.FormattingEnabled = true;
            this.comboBoxExPreviewClipTypes.IntegralHeight = false;
            this.comboBoxExPreviewClipTypes.Location = new System.Drawing.Point(11, 201);
            this.comboBoxExPreviewClipTypes.Name = "comboBoxExPreviewClipTypes";
            this.comboBoxExPreviewClipTypes.Size = new System.Drawing.Size(280, 21);
            this.comboBoxExPreviewClipTypes.TabIndex = 123;
            this.comboBoxExPreviewClipTypes.Tooltip = null;
            this.comboBoxExPreviewClipTypes.ValueSeparator = ", ";
            this.comboBoxExPreviewClipTypes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            //
            // checkBoxShowFeatureNotifications
            //
            this.checkBoxShowFeatureNotifications.AutoSize = true;
            this.checkBoxShowFeatureNotifications.Location = new System.Drawing.Point(11, 126);
            this.checkBoxShowFeatureNotifications.Name = "checkBoxShowFeatureNotifications";
            this.checkBoxShowFeatureNotifications.Size = new System.Drawing.Size(148, 17);
            this.checkBoxShowFeatureNotifications.TabIndex = 118;
            this.checkBoxShowFeatureNotifications.Text = "Show feature notifications";
            this.checkBoxShowFeatureNotifications.UseVisualStyleBackColor = true;
            //
            // checkBoxDisplayDeleteConfirmationDialog
            //
            this.checkBoxDisplayDeleteConfirmationDialog.AutoSize = true;
            this.checkBoxDisplayDeleteConfirmationDialog.Location = new System.Drawing.Point(11, 103);
            this.checkBoxDisplayDeleteConfirmationDialog.Name = "checkBoxDisplayDeleteConfirmationDialog";
            this.checkBoxDisplayDeleteConfirmationDialog.Size = new System.Drawing.Size(183, 17);
            this.checkBoxDisplayDeleteConfirmationDialog.TabIndex = 117;
            this.checkBoxDisplayDeleteConfirmationDialog.Text = "Display delete confirmation dialog";
            this.checkBoxDisplayDeleteConfirmationDialog.UseVisualStyleBackColor = true;
            //
            // lblExitPrompt
            //
            this.lblExitPrompt.AutoSize = true;
            this.lblExitPrompt.Location = new System.Drawing.Point(11, 229);
            this.lblExitPrompt.Name = "lblExitPrompt";
            this.lblExitPrompt.Size = new System.Drawing.Size(174, 13);
            this.lblExitPrompt.TabIndex = 119;
            this.lblExitPrompt.Text = "Action when red X-button is clicked";
            //
            // comboBoxExitPrompt
            //
            this.comboBoxExitPrompt.BackColor = System.Drawing.Color.White;
            this.comboBoxExitPrompt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExitPrompt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExitPrompt.FormattingEnabled = true;
            this.comboBoxExitPrompt.Location = new System.Drawing.Point(11, 248);
            this.comboBoxExitPrompt.Name = "comboBoxExitPrompt";
            this.comboBoxExitPrompt.Size = new System.Drawing.Size(280, 21);
            this.comboBoxExitPrompt.TabIndex = 120;
            this.comboBoxExitPrompt.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            //
            // checkBoxStartupWithWindows
            //
            this.checkBoxStartupWithWindows.AutoSize = true;
            this.checkBoxStartupWithWindows.Location = new System.Drawing.Point(11, 11);
            this.checkBoxStartupWithWindows.Name = "checkBoxStartupWithWindows";
            this.checkBoxStartupWithWindows.Size = new System.Drawing.Size(129, 17);
            this.checkBoxStartupWithWindows.TabIndex = 113;
            this.checkBoxStartupWithWindows.Text = "Startup with Windows";
            this.checkBoxStartupWithWindows.UseVisualStyleBackColor = true;
            //
            // lblLanguage
            //
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(11, 276);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(55, 13);
            this.lblLanguage.TabIndex = 121;
            this.lblLanguage.Text = "Language";
            //
            // comboBoxLanguages
            //
            this.comboBoxLanguages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguages.FormattingEnabled = true;
            this.comboBoxLanguages.Location = new System.Drawing.Point(11, 295);
            this.comboBoxLanguages.Name = "comboBoxLanguages";
            this.comboBoxLanguages.Size = new System.Drawing.Size(280, 21);
            this.comboBoxLanguages.TabIndex = 122;
            this.comboBoxLanguages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
            //
            // checkBoxRecoverClipboard
            //
            this.checkBoxRecoverClipboard.AutoSize = true;
            this.checkBoxRecoverClipboard.Location = new System.Drawing.Point(11, 34);
            this.checkBoxRecoverClipboard.Name = "checkBoxRecoverClipboard";
            this.checkBoxRecoverClipboard.Size = new System.Drawing.Size(170, 17);
            this.checkBoxRecoverClipboard.TabIndex = 114;
            this.checkBoxRecoverClipboard.Text = "Recover clipboard after reboot";
            this.checkBoxRecoverClipboard.UseVisualStyleBackColor = true;
            //
            // checkBoxAudioMessage
            //
            this.checkBoxAudioMessage.AutoSize = true;
            this.checkBoxAudioMessage.Location = new System.Drawing.Point(11, 57);
            this.checkBoxAudioMessage.Name = "checkBoxAudioMessage";
            this.checkBoxAudioMessage.Size = new System.Drawing.Size(98, 17);
            this.checkBoxAudioMessage.TabIndex = 115;
            this.checkBoxAudioMessage.Text = "Audio message";
            this.checkBoxAudioMessage.UseVisualStyleBackColor = true;
            //
            // checkBoxCheckUpdatesStartup
            //
            this.checkBoxCheckUpdatesStartup.AutoSize = true;
            this.checkBoxCheckUpdatesStartup.Location = new System.Drawing.Point(11, 80);
            this.checkBoxCheckUpdatesStartup.Name = "checkBoxCheckUpdatesStartup";
            this.checkBoxCheckUpdatesStartup.Size = new System.Drawing.Size(163, 17);
            this.checkBoxCheckUpdatesStartup.TabIndex = 116;
            this.checkBoxCheckUpdatesStartup.Text = "Check for updates on startup";
            this.checkBoxCheckUpdatesStartup.UseVisualStyleBackColor = true;
            //
            // tabPageContent
            //
            this.tabPageContent.BackColor = System.Drawing.Color.White;
            this.tabPageContent.Controls.Add(this.pnlContent);
            this.tabPageContent.Location = new System.Drawing.Point(102, 4);
            this.tabPageContent.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageContent.Name = "tabPageContent";
            this.tabPageContent.Size = new System.Drawing.Size(426, 377);
            this.tabPageContent.TabIndex = 100;
            this.tabPageContent.Text = "Content";
            //
            // pnlContent
            //
            this.pnlContent.Controls.Add(this.comboBoxWhenUsingLatestClip);
            this.pnlContent.Controls.Add(this.lblWhenUsingLatestClip);
            this.pnlContent.Controls.Add(this.radioButtonEditClip);
            this.pnlContent.Controls.Add(this.radioButtonUseClip);
            this.pnlContent.Controls.Add(this.lblMouseBehaviour);
            this.pnlContent.Controls.Add(this.lblMaxNumberLatestClipsDescription);
            this.pnlContent.Controls.Add(this.numericUpDownMaxNumberLatestClips);
            this.pnlContent.Controls.Add(this.checkBoxEnableImageTransparencyOnClipboard);
            this.pnlContent.Controls.Add(this.checkBoxCopyUsedSavedClipToLatestClips);
            this.pnlContent.Controls.Add(this.lblFileExtensions);
            this.pnlContent.Controls.Add(this.comboBoxExFileExtensions);
            this.pnlContent.Controls.Add(this.checkBoxExcludeImageClipsSize);
            this.pnlContent.Controls.Add(this.checkBoxExcludeTextClipsSize);
            this.pnlContent.Controls.Add(this.numericUpDownExcludeImageClipsSize);
            this.pnlContent.Controls.Add(this.numericUpDownExcludeTextClipsSize);
            this.pnlContent.Controls.Add(this.lblExcludeImageClipsFormat);
            this.pnlContent.Controls.Add(this.lblExcludeTextClipsFormat);
            this.pnlContent.Controls.Add(this.checkBoxIncludeTextInLatestClips);
            this.pnlContent.Controls.Add(this.checkBoxIncludeFileInLatestClips);
            this.pnlContent.Controls.Add(this.checkBoxIncludeImageInLatestClips);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(426, 377);
            this.pnlContent.TabStop = false;
            //
            // comboBoxWhenUsingLatestClip
            //
            this.comboBoxWhenUsingLatestClip.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxWhenUsingLatestClip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWhenUsingLatestClip.FormattingEnabled = true;
            this.comboBoxWhenUsingLatestClip.Location = new System.Drawing.Point(11, 263);
            this.comboBoxWhenUsingLatestClip.Name = "comboBoxWhenUsingLatestClip";
            this.comboBoxWhenUsingLatestClip.Size = new System.Drawing.Size(280, 21);
            this.comboBoxWhenUsingLatestClip.TabIndex = 1024;
            this.comboBoxWhenUsingLatestClip.DrawItem += new System.Windows.Forms.DrawItemEventHandler(ComboBox_DrawItem);
            //
            // lblWhenUsingLatestClip
            //
            this.lblWhenUsingLatestClip.AutoSize = true;
            this.lblWhenUsingLatestClip.Location = new System.Drawing.Point(12, 244);
            this.lblWhenUsingLatestClip.Name = "lblWhenUsingLatestClip";
            this.lblWhenUsingLatestClip.Size = new System.Drawing.Size(120, 13);
            this.lblWhenUsingLatestClip.TabIndex = 1023;
            this.lblWhenUsingLatestClip.Text = "When using a latest clip";
            //
            // radioButtonEditClip
            //
            this.radioButtonEditClip.AutoSize = true;
            this.radioButtonEditClip.Location = new System.Drawing.Point(151, 219);
            this.radioButtonEditClip.Name = "radioButtonEditClip";
            this.radioButtonEditClip.Size = new System.Drawing.Size(63, 17);
            this.radioButtonEditClip.TabIndex = 1022;
            this.radioButtonEditClip.TabStop = true;
            this.radioButtonEditClip.Text = "Edit Clip";
            this.radioButtonEditClip.UseVisualStyleBackColor = true;
            //
            // radioButtonUseClip
            //
            this.radioButtonUseClip.AutoSize = true;
            this.radioButtonUseClip.Location = new System.Drawing.Point(12, 219);
            this.radioButtonUseClip.Name = "radioButtonUseClip";
            this.radioButtonUseClip.Size = new System.Drawing.Size(64, 17);
            this.radioButtonUseClip.TabIndex = 1021;
            this.radioButtonUseClip.TabStop = true;
            this.radioButtonUseClip.Text = "Use Clip";
            this.radioButtonUseClip.UseVisualStyleBackColor = true;
            //
            // lblMouseBehaviour
            //
            this.lblMouseBehaviour.AutoSize = true;
            this.lblMouseBehaviour.Location = new System.Drawing.Point(9, 202);
            this.lblMouseBehaviour.Name = "lblMouseBehaviour";
            this.lblMouseBehaviour.Size = new System.Drawing.Size(168, 13);
            this.lblMouseBehaviour.TabIndex = 1020;
            this.lblMouseBehaviour.Text = "Action when double clicking a clip";
            //
            // lblMaxNumberLatestClipsDescription
            //
            this.lblMaxNumberLatestClipsDescription.AutoSize = true;
            this.lblMaxNumberLatestClipsDescription.Location = new System.Drawing.Point(68, 176);
            this.lblMaxNumberLatestClipsDescription.Name = "lblMaxNumberLatestClipsDescription";
            this.lblMaxNumberLatestClipsDescription.Size = new System.Drawing.Size(135, 13);
            this.lblMaxNumberLatestClipsDescription.TabIndex = 1017;
            this.lblMaxNumberLatestClipsDescription.Text = "Maximum latest clips stored";
            //
            // numericUpDownMaxNumberLatestClips
            //
            this.numericUpDownMaxNumberLatestClips.Location = new System.Drawing.Point(11, 173);
            this.numericUpDownMaxNumberLatestClips.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.numericUpDownMaxNumberLatestClips.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numericUpDownMaxNumberLatestClips.Name = "numericUpDownMaxNumberLatestClips";
            this.numericUpDownMaxNumberLatestClips.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownMaxNumberLatestClips.TabIndex = 1016;
            this.numericUpDownMaxNumberLatestClips.Value = new decimal(new int[] {100, 0, 0, 0});
            this.numericUpDownMaxNumberLatestClips.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownMaxNumberLatestClips_KeyUp);
            //
            // checkBoxEnableImageTransparencyOnClipboard
            //
            this.checkBoxEnableImageTransparencyOnClipboard.AutoSize = true;
            this.checkBoxEnableImageTransparencyOnClipboard.Location = new System.Drawing.Point(11, 126);
            this.checkBoxEnableImageTransparencyOnClipboard.Name = "checkBoxEnableImageTransparencyOnClipboard";
            this.checkBoxEnableImageTransparencyOnClipboard.Size = new System.Drawing.Size(215, 17);
            this.checkBoxEnableImageTransparencyOnClipboard.TabIndex = 1014;
            this.checkBoxEnableImageTransparencyOnClipboard.Text = "Enable image transparency on clipboard";
            this.checkBoxEnableImageTransparencyOnClipboard.UseVisualStyleBackColor = true;
            //
            // checkBoxCopyUsedSavedClipToLatestClips
            //
            this.checkBoxCopyUsedSavedClipToLatestClips.AutoSize = true;
            this.checkBoxCopyUsedSavedClipToLatestClips.Location = new System.Drawing.Point(11, 149);
            this.checkBoxCopyUsedSavedClipToLatestClips.Name = "checkBoxCopyUsedSavedClipToLatestClips";
            this.checkBoxCopyUsedSavedClipToLatestClips.Size = new System.Drawing.Size(218, 17);
            this.checkBoxCopyUsedSavedClipToLatestClips.TabIndex = 1015;
            this.checkBoxCopyUsedSavedClipToLatestClips.Text = "Copy a used saved clip to the latest clips";
            this.checkBoxCopyUsedSavedClipToLatestClips.UseVisualStyleBackColor = true;
            //
            // lblFileExtensions
            //
            this.lblFileExtensions.AutoSize = true;
            this.lblFileExtensions.Location = new System.Drawing.Point(11, 291);
            this.lblFileExtensions.Name = "lblFileExtensions";
            this.lblFileExtensions.Size = new System.Drawing.Size(183, 13);
            this.lblFileExtensions.TabIndex = 1099;
            this.lblFileExtensions.Text = "Files that will be loaded as saved files";
            //
            // comboBoxExFileExtensions
            //
            this.comboBoxExFileExtensions.CheckOnClick = true;
            this.comboBoxExFileExtensions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBoxExFileExtensions.DropDownHeight = 1;
            this.comboBoxExFileExtensions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExFileExtensions.FormattingEnabled = true;
            this.comboBoxExFileExtensions.IntegralHeight = false;
            this.comboBoxExFileExtensions.Location = new System.Drawing.Point(11, 310);
            this.comboBoxExFileExtensions.Name = "comboBoxExFileExtensions";
            this.comboBoxExFileExtensions.Size = new System.Drawing.Size(280, 21);
            this.comboBoxExFileExtensions.TabIndex = 1013;
            this.comboBoxExFileExtensions.Tooltip = null;
            this.comboBoxExFileExtensions.ValueSeparator = ", ";
            this.comboBoxExFileExtensions.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            //
            // checkBoxExcludeImageClipsSize
            //
            this.checkBoxExcludeImageClipsSize.AutoSize = true;
            this.checkBoxExcludeImageClipsSize.Location = new System.Drawing.Point(23, 80);
            this.checkBoxExcludeImageClipsSize.Name = "checkBoxExcludeImageClipsSize";
            this.checkBoxExcludeImageClipsSize.Size = new System.Drawing.Size(153, 17);
            this.checkBoxExcludeImageClipsSize.TabIndex = 1009;
            this.checkBoxExcludeImageClipsSize.Text = "Exclude images larger than";
            this.checkBoxExcludeImageClipsSize.UseVisualStyleBackColor = true;
            this.checkBoxExcludeImageClipsSize.CheckedChanged += new System.EventHandler(this.checkBoxExcludeImageClipsSize_CheckedChanged);
            //
            // checkBoxExcludeTextClipsSize
            //
            this.checkBoxExcludeTextClipsSize.AutoSize = true;
            this.checkBoxExcludeTextClipsSize.Location = new System.Drawing.Point(23, 34);
            this.checkBoxExcludeTextClipsSize.Name = "checkBoxExcludeTextClipsSize";
            this.checkBoxExcludeTextClipsSize.Size = new System.Drawing.Size(153, 17);
            this.checkBoxExcludeTextClipsSize.TabIndex = 1005;
            this.checkBoxExcludeTextClipsSize.Text = "Exclude images larger than";
            this.checkBoxExcludeTextClipsSize.UseVisualStyleBackColor = true;
            this.checkBoxExcludeTextClipsSize.CheckedChanged += new System.EventHandler(this.checkBoxExcludeTextClipsSize_CheckedChanged);
            //
            // numericUpDownExcludeImageClipsSize
            //
            this.numericUpDownExcludeImageClipsSize.DecimalPlaces = 3;
            this.numericUpDownExcludeImageClipsSize.Increment = new decimal(new int[] {1, 0, 0, 65536});
            this.numericUpDownExcludeImageClipsSize.Location = new System.Drawing.Point(182, 79);
            this.numericUpDownExcludeImageClipsSize.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.numericUpDownExcludeImageClipsSize.Minimum = new decimal(new int[] {1, 0, 0, 196608});
            this.numericUpDownExcludeImageClipsSize.Name = "numericUpDownExcludeImageClipsSize";
            this.numericUpDownExcludeImageClipsSize.Size = new System.Drawing.Size(62, 20);
            this.numericUpDownExcludeImageClipsSize.TabIndex = 1010;
            this.numericUpDownExcludeImageClipsSize.Value = new decimal(new int[] {1, 0, 0, 0});
            //
            // numericUpDownExcludeTextClipsSize
            //
            this.numericUpDownExcludeTextClipsSize.DecimalPlaces = 3;
            this.numericUpDownExcludeTextClipsSize.Increment = new decimal(new int[] {1, 0, 0, 65536});
            this.numericUpDownExcludeTextClipsSize.Location = new System.Drawing.Point(183, 33);
            this.numericUpDownExcludeTextClipsSize.Maximum = new decimal(new int[] {100000, 0, 0, 0});
            this.numericUpDownExcludeTextClipsSize.Minimum = new decimal(new int[] {1, 0, 0, 196608});
            this.numericUpDownExcludeTextClipsSize.Name = "numericUpDownExcludeTextClipsSize";
            this.numericUpDownExcludeTextClipsSize.Size = new System.Drawing.Size(62, 20);
            this.numericUpDownExcludeTextClipsSize.TabIndex = 1006;
            this.numericUpDownExcludeTextClipsSize.Value = new decimal(new int[] {1, 0, 0, 0});
            //
            // lblExcludeImageClipsFormat
            //
            this.lblExcludeImageClipsFormat.AutoSize = true;
            this.lblExcludeImageClipsFormat.Location = new System.Drawing.Point(245, 83);
            this.lblExcludeImageClipsFormat.Name = "lblExcludeImageClipsFormat";
            this.lblExcludeImageClipsFormat.Size = new System.Drawing.Size(21, 13);
            this.lblExcludeImageClipsFormat.TabIndex = 1011;
            this.lblExcludeImageClipsFormat.Text = "KB";
            //
            // lblExcludeTextClipsFormat
            //
            this.lblExcludeTextClipsFormat.AutoSize = true;
            this.lblExcludeTextClipsFormat.Location = new System.Drawing.Point(247, 37);
            this.lblExcludeTextClipsFormat.Name = "lblExcludeTextClipsFormat";
            this.lblExcludeTextClipsFormat.Size = new System.Drawing.Size(21, 13);
            this.lblExcludeTextClipsFormat.TabIndex = 1007;
            this.lblExcludeTextClipsFormat.Text = "KB";
            //
            // checkBoxIncludeTextInLatestClips
            //
            this.checkBoxIncludeTextInLatestClips.AutoSize = true;
            this.checkBoxIncludeTextInLatestClips.Location = new System.Drawing.Point(11, 11);
            this.checkBoxIncludeTextInLatestClips.Name = "checkBoxIncludeTextInLatestClips";
            this.checkBoxIncludeTextInLatestClips.Size = new System.Drawing.Size(149, 17);
            this.checkBoxIncludeTextInLatestClips.TabIndex = 1004;
            this.checkBoxIncludeTextInLatestClips.Tag = "";
            this.checkBoxIncludeTextInLatestClips.Text = "Include text in Latest Clips";
            this.checkBoxIncludeTextInLatestClips.UseVisualStyleBackColor = true;
            this.checkBoxIncludeTextInLatestClips.CheckedChanged += new System.EventHandler(this.checkBoxIncludeTextInLatestClips_CheckedChanged);
            //
            // checkBoxIncludeFileInLatestClips
            //
            this.checkBoxIncludeFileInLatestClips.AutoSize = true;
            this.checkBoxIncludeFileInLatestClips.Location = new System.Drawing.Point(11, 103);
            this.checkBoxIncludeFileInLatestClips.Name = "checkBoxIncludeFileInLatestClips";
            this.checkBoxIncludeFileInLatestClips.Size = new System.Drawing.Size(150, 17);
            this.checkBoxIncludeFileInLatestClips.TabIndex = 1012;
            this.checkBoxIncludeFileInLatestClips.Text = "Include files in Latest Clips";
            this.checkBoxIncludeFileInLatestClips.UseVisualStyleBackColor = true;
            //
            // checkBoxIncludeImageInLatestClips
            //
            this.checkBoxIncludeImageInLatestClips.AutoSize = true;
            this.checkBoxIncludeImageInLatestClips.Location = new System.Drawing.Point(11, 57);
            this.checkBoxIncludeImageInLatestClips.Name = "checkBoxIncludeImageInLatestClips";
            this.checkBoxIncludeImageInLatestClips.Size = new System.Drawing.Size(165, 17);
            this.checkBoxIncludeImageInLatestClips.TabIndex = 1008;
            this.checkBoxIncludeImageInLatestClips.Text = "Include images in Latest Clips";
            this.checkBoxIncludeImageInLatestClips.UseVisualStyleBackColor = true;
            this.checkBoxIncludeImageInLatestClips.CheckedChanged += new System.EventHandler(this.checkBoxIncludeImageInLatestClips_CheckedChanged);
            //
            // tabPageHotKeys
            //
            this.tabPageHotKeys.BackColor = System.Drawing.Color.White;
            this.tabPageHotKeys.Controls.Add(this.pnlHotkeys);
            this.tabPageHotKeys.Location = new System.Drawing.Point(102, 4);
            this.tabPageHotKeys.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageHotKeys.Name = "tabPageHotKeys";
            this.tabPageHotKeys.Size = new System.Drawing.Size(426, 377);
            this.tabPageHotKeys.TabIndex = 300;
            this.tabPageHotKeys.Text = "Hotkeys";
            //
            // pnlHotkeys
            //
            this.pnlHotkeys.Controls.Add(this.lblEnableAllHotkeys);
            this.pnlHotkeys.Controls.Add(this.labelEnablePinnedHotKeys);
            this.pnlHotkeys.Controls.Add(this.textBoxEnablePinnedHotKeys);
            this.pnlHotkeys.Controls.Add(this.checkBoxEnablePinnedHotKeys);
            this.pnlHotkeys.Controls.Add(this.labelPinnedClipsPopupHotkeys);
            this.pnlHotkeys.Controls.Add(this.textBoxGlobalContextMenuPinnedClipsHotKeys);
            this.pnlHotkeys.Controls.Add(this.labelScreenshots);
            this.pnlHotkeys.Controls.Add(this.checkBoxEnablePinnedClipsHotKeys);
            this.pnlHotkeys.Controls.Add(this.textBoxGlobalScreenshotKeys);
            this.pnlHotkeys.Controls.Add(this.labelSimplifyFormatting);
            this.pnlHotkeys.Controls.Add(this.labelCreateNewBlankClip);
            this.pnlHotkeys.Controls.Add(this.labelOpenRecentClipInEditor);
            this.pnlHotkeys.Controls.Add(this.labelSaveRecentClipAsFile);
            this.pnlHotkeys.Controls.Add(this.labelShowActionMenu);
            this.pnlHotkeys.Controls.Add(this.labelShowTranslateMenu);
            this.pnlHotkeys.Controls.Add(this.checkBoxEnableScreenshotKeys);
            this.pnlHotkeys.Controls.Add(this.textBoxSimplifyFormattingKeys);
            this.pnlHotkeys.Controls.Add(this.textBoxCreateNewBlankClipKeys);
            this.pnlHotkeys.Controls.Add(this.textBoxOpenRecentClipInEditorKeys);
            this.pnlHotkeys.Controls.Add(this.textBoxSaveRecentClipAsFileKeys);
            this.pnlHotkeys.Controls.Add(this.textBoxShowActionMenuKeys);
            this.pnlHotkeys.Controls.Add(this.textBoxShowTranslateMenuKeys);
            this.pnlHotkeys.Controls.Add(this.labelAttachToClipboard);
            this.pnlHotkeys.Controls.Add(this.checkBoxSimplifyFormattingKeys);
            this.pnlHotkeys.Controls.Add(this.checkBoxCreateNewBlankClipKeys);
            this.pnlHotkeys.Controls.Add(this.checkBoxOpenRecentClipInEditorKeys);
            this.pnlHotkeys.Controls.Add(this.checkBoxSaveRecentClipAsFileKeys);
            this.pnlHotkeys.Controls.Add(this.checkBoxShowActionMenuKeys);
            this.pnlHotkeys.Controls.Add(this.checkBoxShowTranslateMenuKeys);
            this.pnlHotkeys.Controls.Add(this.textBoxAttachToClipboardKeys);
            this.pnlHotkeys.Controls.Add(this.checkBoxEnableAttachToClipboardKeys);
            this.pnlHotkeys.Controls.Add(this.labelOpenGlobalContextMenu);
            this.pnlHotkeys.Controls.Add(this.textBoxOpenGlobalContextMenuKeys);
            this.pnlHotkeys.Controls.Add(this.checkBoxEnableOpenGlobalContextMenuKeys);
            this.pnlHotkeys.Controls.Add(this.checkBoxEnableAll);
            this.pnlHotkeys.Controls.Add(this.checkBoxScreenRecordGifKeys);
            this.pnlHotkeys.Controls.Add(this.textBoxScreenRecordGifKeys);
            this.pnlHotkeys.Controls.Add(this.labelScreenRecordGif);
            this.pnlHotkeys.Controls.Add(this.checkBoxScreenRecordMp4Keys);
            this.pnlHotkeys.Controls.Add(this.textBoxScreenRecordMp4Keys);
            this.pnlHotkeys.Controls.Add(this.labelScreenRecordMp4);
            this.pnlHotkeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHotkeys.Location = new System.Drawing.Point(0, 0);
            this.pnlHotkeys.Name = "pnlHotkeys";
            this.pnlHotkeys.Size = new System.Drawing.Size(426, 377);
            this.pnlHotkeys.TabStop = false;
            //
            // lblEnableAllHotkeys
            //
            this.lblEnableAllHotkeys.AutoSize = true;
            this.lblEnableAllHotkeys.Location = new System.Drawing.Point(34, 11);
            this.lblEnableAllHotkeys.Name = "lblEnableAllHotkeys";
            this.lblEnableAllHotkeys.Size = new System.Drawing.Size(54, 13);
            this.lblEnableAllHotkeys.TabIndex = 455;
            this.lblEnableAllHotkeys.Text = "Enable All";
            //
            // labelEnablePinnedHotKeys
            //
            this.labelEnablePinnedHotKeys.AutoEllipsis = true;
            this.labelEnablePinnedHotKeys.Location = new System.Drawing.Point(134, 310);
            this.labelEnablePinnedHotKeys.Name = "labelEnablePinnedHotKeys";
            this.labelEnablePinnedHotKeys.Size = new System.Drawing.Size(280, 16);
            this.labelEnablePinnedHotKeys.TabIndex = 454;
            this.labelEnablePinnedHotKeys.Text = "Combinations for pinned clips";
            //
            // textBoxEnablePinnedHotKeys
            //
            this.textBoxEnablePinnedHotKeys.Location = new System.Drawing.Point(34, 306);
            this.textBoxEnablePinnedHotKeys.Name = "textBoxEnablePinnedHotKeys";
            this.textBoxEnablePinnedHotKeys.ReadOnly = true;
            this.textBoxEnablePinnedHotKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxEnablePinnedHotKeys.TabIndex = 453;
            this.textBoxEnablePinnedHotKeys.Text = "Ctrl+Shift+<Num>";
            //
            // checkBoxEnablePinnedHotKeys
            //
            this.checkBoxEnablePinnedHotKeys.AutoSize = true;
            this.checkBoxEnablePinnedHotKeys.Location = new System.Drawing.Point(11, 310);
            this.checkBoxEnablePinnedHotKeys.Name = "checkBoxEnablePinnedHotKeys";
            this.checkBoxEnablePinnedHotKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnablePinnedHotKeys.TabIndex = 452;
            this.checkBoxEnablePinnedHotKeys.UseVisualStyleBackColor = true;
            //
            // labelPinnedClipsPopupHotkeys
            //
            this.labelPinnedClipsPopupHotkeys.AutoEllipsis = true;
            this.labelPinnedClipsPopupHotkeys.Location = new System.Drawing.Point(134, 80);
            this.labelPinnedClipsPopupHotkeys.Name = "labelPinnedClipsPopupHotkeys";
            this.labelPinnedClipsPopupHotkeys.Size = new System.Drawing.Size(280, 16);
            this.labelPinnedClipsPopupHotkeys.TabIndex = 446;
            this.labelPinnedClipsPopupHotkeys.Text = "Show the pinned clips paste menu";
            //
            // textBoxGlobalContextMenuPinnedClipsHotKeys
            //
            this.textBoxGlobalContextMenuPinnedClipsHotKeys.Location = new System.Drawing.Point(34, 77);
            this.textBoxGlobalContextMenuPinnedClipsHotKeys.Name = "textBoxGlobalContextMenuPinnedClipsHotKeys";
            this.textBoxGlobalContextMenuPinnedClipsHotKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxGlobalContextMenuPinnedClipsHotKeys.TabIndex = 444;
            //
            // labelScreenshots
            //
            this.labelScreenshots.AutoEllipsis = true;
            this.labelScreenshots.Location = new System.Drawing.Point(134, 149);
            this.labelScreenshots.Name = "labelScreenshots";
            this.labelScreenshots.Size = new System.Drawing.Size(280, 16);
            this.labelScreenshots.TabIndex = 445;
            this.labelScreenshots.Text = "Take a screenshot";
            //
            // checkBoxEnablePinnedClipsHotKeys
            //
            this.checkBoxEnablePinnedClipsHotKeys.AutoSize = true;
            this.checkBoxEnablePinnedClipsHotKeys.Location = new System.Drawing.Point(11, 80);
            this.checkBoxEnablePinnedClipsHotKeys.Name = "checkBoxEnablePinnedClipsHotKeys";
            this.checkBoxEnablePinnedClipsHotKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnablePinnedClipsHotKeys.TabIndex = 436;
            this.checkBoxEnablePinnedClipsHotKeys.UseVisualStyleBackColor = true;
            //
            // textBoxGlobalScreenshotKeys
            //
            this.textBoxGlobalScreenshotKeys.Location = new System.Drawing.Point(34, 146);
            this.textBoxGlobalScreenshotKeys.Name = "textBoxGlobalScreenshotKeys";
            this.textBoxGlobalScreenshotKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxGlobalScreenshotKeys.TabIndex = 443;
            //
            // labelSimplifyFormatting
            //
            this.labelSimplifyFormatting.AutoEllipsis = true;
            this.labelSimplifyFormatting.Location = new System.Drawing.Point(134, 57);
            this.labelSimplifyFormatting.Name = "labelSimplifyFormatting";
            this.labelSimplifyFormatting.Size = new System.Drawing.Size(280, 16);
            this.labelSimplifyFormatting.TabIndex = 442;
            this.labelSimplifyFormatting.Text = "Toggle simplify formatting on/off";
            //
            // labelCreateNewBlankClip
            //
            this.labelCreateNewBlankClip.AutoEllipsis = true;
            this.labelCreateNewBlankClip.Location = new System.Drawing.Point(134, 172);
            this.labelCreateNewBlankClip.Name = "labelCreateNewBlankClip";
            this.labelCreateNewBlankClip.Size = new System.Drawing.Size(280, 16);
            this.labelCreateNewBlankClip.TabIndex = 441;
            this.labelCreateNewBlankClip.Text = "Create a new blank clip";
            //
            // labelOpenRecentClipInEditor
            //
            this.labelOpenRecentClipInEditor.AutoEllipsis = true;
            this.labelOpenRecentClipInEditor.Location = new System.Drawing.Point(134, 195);
            this.labelOpenRecentClipInEditor.Name = "labelOpenRecentClipInEditor";
            this.labelOpenRecentClipInEditor.Size = new System.Drawing.Size(280, 16);
            this.labelOpenRecentClipInEditor.TabIndex = 440;
            this.labelOpenRecentClipInEditor.Text = "Open recent clip in editor";
            //
            // labelSaveRecentClipAsFile
            //
            this.labelSaveRecentClipAsFile.AutoEllipsis = true;
            this.labelSaveRecentClipAsFile.Location = new System.Drawing.Point(134, 218);
            this.labelSaveRecentClipAsFile.Name = "labelSaveRecentClipAsFile";
            this.labelSaveRecentClipAsFile.Size = new System.Drawing.Size(280, 16);
            this.labelSaveRecentClipAsFile.TabIndex = 439;
            this.labelSaveRecentClipAsFile.Text = "Save recent clip as file";
            //
            // labelShowActionMenu
            //
            this.labelShowActionMenu.AutoEllipsis = true;
            this.labelShowActionMenu.Location = new System.Drawing.Point(134, 103);
            this.labelShowActionMenu.Name = "labelShowActionMenu";
            this.labelShowActionMenu.Size = new System.Drawing.Size(280, 16);
            this.labelShowActionMenu.TabIndex = 438;
            this.labelShowActionMenu.Text = "Show the actions menu";
            //
            // labelShowTranslateMenu
            //
            this.labelShowTranslateMenu.AutoEllipsis = true;
            this.labelShowTranslateMenu.Location = new System.Drawing.Point(134, 126);
            this.labelShowTranslateMenu.Name = "labelShowTranslateMenu";
            this.labelShowTranslateMenu.Size = new System.Drawing.Size(280, 16);
            this.labelShowTranslateMenu.TabIndex = 437;
            this.labelShowTranslateMenu.Text = "Show the translate menu";
            //
            // checkBoxEnableScreenshotKeys
            //
            this.checkBoxEnableScreenshotKeys.AutoSize = true;
            this.checkBoxEnableScreenshotKeys.Location = new System.Drawing.Point(11, 149);
            this.checkBoxEnableScreenshotKeys.Name = "checkBoxEnableScreenshotKeys";
            this.checkBoxEnableScreenshotKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableScreenshotKeys.TabIndex = 435;
            this.checkBoxEnableScreenshotKeys.UseVisualStyleBackColor = true;
            //
            // textBoxSimplifyFormattingKeys
            //
            this.textBoxSimplifyFormattingKeys.Location = new System.Drawing.Point(34, 54);
            this.textBoxSimplifyFormattingKeys.Name = "textBoxSimplifyFormattingKeys";
            this.textBoxSimplifyFormattingKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxSimplifyFormattingKeys.TabIndex = 432;
            //
            // textBoxCreateNewBlankClipKeys
            //
            this.textBoxCreateNewBlankClipKeys.Location = new System.Drawing.Point(34, 169);
            this.textBoxCreateNewBlankClipKeys.Name = "textBoxCreateNewBlankClipKeys";
            this.textBoxCreateNewBlankClipKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxCreateNewBlankClipKeys.TabIndex = 431;
            //
            // textBoxOpenRecentClipInEditorKeys
            //
            this.textBoxOpenRecentClipInEditorKeys.Location = new System.Drawing.Point(34, 192);
            this.textBoxOpenRecentClipInEditorKeys.Name = "textBoxOpenRecentClipInEditorKeys";
            this.textBoxOpenRecentClipInEditorKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxOpenRecentClipInEditorKeys.TabIndex = 433;
            //
            // textBoxSaveRecentClipAsFileKeys
            //
            this.textBoxSaveRecentClipAsFileKeys.Location = new System.Drawing.Point(34, 215);
            this.textBoxSaveRecentClipAsFileKeys.Name = "textBoxSaveRecentClipAsFileKeys";
            this.textBoxSaveRecentClipAsFileKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxSaveRecentClipAsFileKeys.TabIndex = 430;
            //
            // textBoxShowActionMenuKeys
            //
            this.textBoxShowActionMenuKeys.Location = new System.Drawing.Point(34, 100);
            this.textBoxShowActionMenuKeys.Name = "textBoxShowActionMenuKeys";
            this.textBoxShowActionMenuKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxShowActionMenuKeys.TabIndex = 429;
            //
            // textBoxShowTranslateMenuKeys
            //
            this.textBoxShowTranslateMenuKeys.Location = new System.Drawing.Point(34, 123);
            this.textBoxShowTranslateMenuKeys.Name = "textBoxShowTranslateMenuKeys";
            this.textBoxShowTranslateMenuKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxShowTranslateMenuKeys.TabIndex = 428;
            //
            // labelAttachToClipboard
            //
            this.labelAttachToClipboard.AutoEllipsis = true;
            this.labelAttachToClipboard.Location = new System.Drawing.Point(134, 241);
            this.labelAttachToClipboard.Name = "labelAttachToClipboard";
            this.labelAttachToClipboard.Size = new System.Drawing.Size(280, 16);
            this.labelAttachToClipboard.TabIndex = 434;
            this.labelAttachToClipboard.Text = "Toggle the clipboard monitor on/off";
            //
            // checkBoxSimplifyFormattingKeys
            //
            this.checkBoxSimplifyFormattingKeys.AutoSize = true;
            this.checkBoxSimplifyFormattingKeys.Location = new System.Drawing.Point(11, 57);
            this.checkBoxSimplifyFormattingKeys.Name = "checkBoxSimplifyFormattingKeys";
            this.checkBoxSimplifyFormattingKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSimplifyFormattingKeys.TabIndex = 426;
            this.checkBoxSimplifyFormattingKeys.UseVisualStyleBackColor = true;
            //
            // checkBoxScreenRecordGifKeys
            //
            this.checkBoxScreenRecordGifKeys.AutoSize = true;
            this.checkBoxScreenRecordGifKeys.Location = new System.Drawing.Point(11, 264);
            this.checkBoxScreenRecordGifKeys.Name = "checkBoxScreenRecordGifKeys";
            this.checkBoxScreenRecordGifKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxScreenRecordGifKeys.TabIndex = 426;
            this.checkBoxScreenRecordGifKeys.UseVisualStyleBackColor = true;
            //
            // textBoxScreenRecordGifKeys
            //
            this.textBoxScreenRecordGifKeys.Location = new System.Drawing.Point(34, 261);
            this.textBoxScreenRecordGifKeys.Name = "textBoxScreenRecordGifKeys";
            this.textBoxScreenRecordGifKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxScreenRecordGifKeys.TabIndex = 428;
            //
            // labelScreenRecordGif
            //
            this.labelScreenRecordGif.AutoEllipsis = true;
            this.labelScreenRecordGif.Location = new System.Drawing.Point(134, 264);
            this.labelScreenRecordGif.Name = "labelScreenRecordGif";
            this.labelScreenRecordGif.Size = new System.Drawing.Size(280, 16);
            this.labelScreenRecordGif.TabIndex = 434;
            this.labelScreenRecordGif.Text = "Screen recording (GIF image)";
            //
            // checkBoxScreenRecordMp4Keys
            //
            this.checkBoxScreenRecordMp4Keys.AutoSize = true;
            this.checkBoxScreenRecordMp4Keys.Location = new System.Drawing.Point(11, 287);
            this.checkBoxScreenRecordMp4Keys.Name = "checkBoxScreenRecordMp4Keys";
            this.checkBoxScreenRecordMp4Keys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxScreenRecordMp4Keys.TabIndex = 426;
            this.checkBoxScreenRecordMp4Keys.UseVisualStyleBackColor = true;
            //
            // textBoxScreenRecordMp4Keys
            //
            this.textBoxScreenRecordMp4Keys.Location = new System.Drawing.Point(34, 284);
            this.textBoxScreenRecordMp4Keys.Name = "textBoxScreenRecordMp4Keys";
            this.textBoxScreenRecordMp4Keys.Size = new System.Drawing.Size(98, 20);
            this.textBoxScreenRecordMp4Keys.TabIndex = 428;
            //
            // labelScreenRecordMp4
            //
            this.labelScreenRecordMp4.AutoEllipsis = true;
            this.labelScreenRecordMp4.Location = new System.Drawing.Point(134, 287);
            this.labelScreenRecordMp4.Name = "labelScreenRecordMp4";
            this.labelScreenRecordMp4.Size = new System.Drawing.Size(280, 16);
            this.labelScreenRecordMp4.TabIndex = 434;
            this.labelScreenRecordMp4.Text = "Screen recording (MP4 video)";
            //
            // checkBoxCreateNewBlankClipKeys
            //
            this.checkBoxCreateNewBlankClipKeys.AutoSize = true;
            this.checkBoxCreateNewBlankClipKeys.Location = new System.Drawing.Point(11, 172);
            this.checkBoxCreateNewBlankClipKeys.Name = "checkBoxCreateNewBlankClipKeys";
            this.checkBoxCreateNewBlankClipKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxCreateNewBlankClipKeys.TabIndex = 447;
            this.checkBoxCreateNewBlankClipKeys.UseVisualStyleBackColor = true;
            //
            // checkBoxOpenRecentClipInEditorKeys
            //
            this.checkBoxOpenRecentClipInEditorKeys.AutoSize = true;
            this.checkBoxOpenRecentClipInEditorKeys.Location = new System.Drawing.Point(11, 195);
            this.checkBoxOpenRecentClipInEditorKeys.Name = "checkBoxOpenRecentClipInEditorKeys";
            this.checkBoxOpenRecentClipInEditorKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOpenRecentClipInEditorKeys.TabIndex = 448;
            this.checkBoxOpenRecentClipInEditorKeys.UseVisualStyleBackColor = true;
            //
            // checkBoxSaveRecentClipAsFileKeys
            //
            this.checkBoxSaveRecentClipAsFileKeys.AutoSize = true;
            this.checkBoxSaveRecentClipAsFileKeys.Location = new System.Drawing.Point(11, 218);
            this.checkBoxSaveRecentClipAsFileKeys.Name = "checkBoxSaveRecentClipAsFileKeys";
            this.checkBoxSaveRecentClipAsFileKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSaveRecentClipAsFileKeys.TabIndex = 449;
            this.checkBoxSaveRecentClipAsFileKeys.UseVisualStyleBackColor = true;
            //
            // checkBoxShowActionMenuKeys
            //
            this.checkBoxShowActionMenuKeys.AutoSize = true;
            this.checkBoxShowActionMenuKeys.Location = new System.Drawing.Point(11, 103);
            this.checkBoxShowActionMenuKeys.Name = "checkBoxShowActionMenuKeys";
            this.checkBoxShowActionMenuKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxShowActionMenuKeys.TabIndex = 450;
            this.checkBoxShowActionMenuKeys.UseVisualStyleBackColor = true;
            //
            // checkBoxShowTranslateMenuKeys
            //
            this.checkBoxShowTranslateMenuKeys.AutoSize = true;
            this.checkBoxShowTranslateMenuKeys.Location = new System.Drawing.Point(11, 126);
            this.checkBoxShowTranslateMenuKeys.Name = "checkBoxShowTranslateMenuKeys";
            this.checkBoxShowTranslateMenuKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxShowTranslateMenuKeys.TabIndex = 451;
            this.checkBoxShowTranslateMenuKeys.UseVisualStyleBackColor = true;
            //
            // textBoxAttachToClipboardKeys
            //
            this.textBoxAttachToClipboardKeys.Location = new System.Drawing.Point(34, 238);
            this.textBoxAttachToClipboardKeys.Name = "textBoxAttachToClipboardKeys";
            this.textBoxAttachToClipboardKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxAttachToClipboardKeys.TabIndex = 427;
            //
            // checkBoxEnableAttachToClipboardKeys
            //
            this.checkBoxEnableAttachToClipboardKeys.AutoSize = true;
            this.checkBoxEnableAttachToClipboardKeys.Location = new System.Drawing.Point(11, 241);
            this.checkBoxEnableAttachToClipboardKeys.Name = "checkBoxEnableAttachToClipboardKeys";
            this.checkBoxEnableAttachToClipboardKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableAttachToClipboardKeys.TabIndex = 425;
            this.checkBoxEnableAttachToClipboardKeys.UseVisualStyleBackColor = true;
            //
            // labelOpenGlobalContextMenu
            //
            this.labelOpenGlobalContextMenu.AutoEllipsis = true;
            this.labelOpenGlobalContextMenu.Location = new System.Drawing.Point(134, 34);
            this.labelOpenGlobalContextMenu.Name = "labelOpenGlobalContextMenu";
            this.labelOpenGlobalContextMenu.Size = new System.Drawing.Size(280, 16);
            this.labelOpenGlobalContextMenu.TabIndex = 421;
            this.labelOpenGlobalContextMenu.Text = "Show the paste menu";
            //
            // textBoxOpenGlobalContextMenuKeys
            //
            this.textBoxOpenGlobalContextMenuKeys.Location = new System.Drawing.Point(34, 31);
            this.textBoxOpenGlobalContextMenuKeys.Name = "textBoxOpenGlobalContextMenuKeys";
            this.textBoxOpenGlobalContextMenuKeys.Size = new System.Drawing.Size(98, 20);
            this.textBoxOpenGlobalContextMenuKeys.TabIndex = 420;
            //
            // checkBoxEnableOpenGlobalContextMenuKeys
            //
            this.checkBoxEnableOpenGlobalContextMenuKeys.AutoSize = true;
            this.checkBoxEnableOpenGlobalContextMenuKeys.Location = new System.Drawing.Point(11, 34);
            this.checkBoxEnableOpenGlobalContextMenuKeys.Name = "checkBoxEnableOpenGlobalContextMenuKeys";
            this.checkBoxEnableOpenGlobalContextMenuKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableOpenGlobalContextMenuKeys.TabIndex = 419;
            this.checkBoxEnableOpenGlobalContextMenuKeys.UseVisualStyleBackColor = true;
            //
            // checkBoxEnableAll
            //
            this.checkBoxEnableAll.AutoSize = true;
            this.checkBoxEnableAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableAll.Location = new System.Drawing.Point(11, 11);
            this.checkBoxEnableAll.Name = "checkBoxEnableAll";
            this.checkBoxEnableAll.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableAll.TabIndex = 418;
            this.checkBoxEnableAll.UseVisualStyleBackColor = true;
            //
            // tabPageFolders
            //
            this.tabPageFolders.BackColor = System.Drawing.Color.White;
            this.tabPageFolders.Controls.Add(this.pnlFolders);
            this.tabPageFolders.Location = new System.Drawing.Point(102, 4);
            this.tabPageFolders.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageFolders.Name = "tabPageFolders";
            this.tabPageFolders.Size = new System.Drawing.Size(426, 377);
            this.tabPageFolders.TabIndex = 300;
            this.tabPageFolders.Text = "Folders";
            //
            // pnlFolders
            //
            this.pnlFolders.Controls.Add(this.lblConnectedFolders);
            this.pnlFolders.Controls.Add(this.lblAddNewFolder);
            this.pnlFolders.Controls.Add(this.listViewFolders);
            this.pnlFolders.Controls.Add(this.pictureBoxSelectClipsFolder);
            this.pnlFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFolders.Location = new System.Drawing.Point(0, 0);
            this.pnlFolders.Name = "pnlFolders";
            this.pnlFolders.Size = new System.Drawing.Size(426, 377);
            this.pnlFolders.TabStop = false;
            //
            // lblConnectedFolders
            //
            this.lblConnectedFolders.AutoSize = true;
            this.lblConnectedFolders.Location = new System.Drawing.Point(11, 11);
            this.lblConnectedFolders.Name = "lblConnectedFolders";
            this.lblConnectedFolders.Size = new System.Drawing.Size(93, 13);
            this.lblConnectedFolders.TabIndex = 407;
            this.lblConnectedFolders.Text = "Connected folders";
            //
            // lblAddNewFolder
            //
            this.lblAddNewFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAddNewFolder.Location = new System.Drawing.Point(137, 354);
            this.lblAddNewFolder.Name = "lblAddNewFolder";
            this.lblAddNewFolder.Size = new System.Drawing.Size(251, 16);
            this.lblAddNewFolder.TabIndex = 405;
            this.lblAddNewFolder.Text = "Add new folder";
            this.lblAddNewFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // listViewFolders
            //
            this.listViewFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewFolders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewFolders.CurrentFolderClipModel = null;
            this.listViewFolders.FullRowSelect = true;
            this.listViewFolders.GridLines = true;
            this.listViewFolders.HideSelection = false;
            this.listViewFolders.Location = new System.Drawing.Point(11, ListViewFoldersColumnMinWidth);
            this.listViewFolders.Name = "listViewFolders";
            this.listViewFolders.ShowItemToolTips = true;
            this.listViewFolders.Size = new System.Drawing.Size(405, 319);
            this.listViewFolders.TabIndex = 404;
            this.listViewFolders.UseCompatibleStateImageBehavior = false;
            this.listViewFolders.View = System.Windows.Forms.View.Details;
            this.listViewFolders.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listViewFolders_ColumnWidthChanging);
            this.listViewFolders.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewFolders_MouseClick);
            //
            // pictureBoxSelectClipsFolder
            //
            this.pictureBoxSelectClipsFolder.Location = new System.Drawing.Point(397, 360);
            this.pictureBoxSelectClipsFolder.Name = "pictureBoxSelectClipsFolder";
            this.pictureBoxSelectClipsFolder.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSelectClipsFolder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxSelectClipsFolder.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxSelectClipsFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSelectClipsFolder.Image = Manager.Properties.Resources.add_folder;
            this.pictureBoxSelectClipsFolder.TabStop = false;
            this.pictureBoxSelectClipsFolder.Click += new System.EventHandler(this.pictureBoxSelectClipsFolder_Click);
            //
            // tabPageView
            //
            this.tabPageView.BackColor = System.Drawing.Color.White;
            this.tabPageView.Controls.Add(this.pnlView);
            this.tabPageView.Location = new System.Drawing.Point(102, 4);
            this.tabPageView.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageView.Name = "tabPageView";
            this.tabPageView.Size = new System.Drawing.Size(426, 377);
            this.tabPageView.TabIndex = 500;
            this.tabPageView.Text = "View";
            //
            // pnlView
            //
            this.pnlView.Controls.Add(this.checkBoxShowEmojisInPasteMenu);
            this.pnlView.Controls.Add(this.lblMaxNumberLatestClipsContextMenu);
            this.pnlView.Controls.Add(this.numericUpDownMaxNumberLatestClipsContextMenu);
            this.pnlView.Controls.Add(this.lblMaximumSearchResultsInContextMenu);
            this.pnlView.Controls.Add(this.numericUpDownMaxNumberSearchResultsInContextMenu);
            this.pnlView.Controls.Add(this.pictureBoxOverrideDPIInfo);
            this.pnlView.Controls.Add(this.cmbOverrideHighDPIScaling);
            this.pnlView.Controls.Add(this.chkOverrideHighDPIScaling);
            this.pnlView.Controls.Add(this.pictureBoxUIFontSizeInfo);
            this.pnlView.Controls.Add(this.lblUIFontSize);
            this.pnlView.Controls.Add(this.comboBoxUIFontSize);
            this.pnlView.Controls.Add(this.checkBoxDisplayImageThumbnailsInsteadOfIcons);
            this.pnlView.Controls.Add(this.checkBoxDisplayFileExtensions);
            this.pnlView.Controls.Add(this.checkBoxUseFriendlyTimeInGrid);
            this.pnlView.Controls.Add(this.checkBoxClipFileTypeContextMenu);
            this.pnlView.Controls.Add(this.checkBoxClipSizeContextMenu);
            this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlView.Location = new System.Drawing.Point(0, 0);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(426, 377);
            this.pnlView.TabStop = false;
            //
            // checkBoxShowEmojisInPasteMenu
            //
            this.checkBoxShowEmojisInPasteMenu.AutoSize = true;
            this.checkBoxShowEmojisInPasteMenu.Location = new System.Drawing.Point(11, 126);
            this.checkBoxShowEmojisInPasteMenu.Name = "checkBoxShowEmojisInPasteMenu";
            this.checkBoxShowEmojisInPasteMenu.Size = new System.Drawing.Size(154, 17);
            this.checkBoxShowEmojisInPasteMenu.TabIndex = 1022;
            this.checkBoxShowEmojisInPasteMenu.Text = "Show emojis in paste menu";
            this.checkBoxShowEmojisInPasteMenu.UseVisualStyleBackColor = true;
            //
            // lblMaxNumberLatestClipsContextMenu
            //
            this.lblMaxNumberLatestClipsContextMenu.AutoSize = true;
            this.lblMaxNumberLatestClipsContextMenu.Location = new System.Drawing.Point(68, 159);
            this.lblMaxNumberLatestClipsContextMenu.Name = "lblMaxNumberLatestClipsContextMenu";
            this.lblMaxNumberLatestClipsContextMenu.Size = new System.Drawing.Size(199, 13);
            this.lblMaxNumberLatestClipsContextMenu.TabIndex = 1019;
            this.lblMaxNumberLatestClipsContextMenu.Text = "Maximum latest clips in the context menu";
            //
            // numericUpDownMaxNumberLatestClipsContextMenu
            //
            this.numericUpDownMaxNumberLatestClipsContextMenu.Location = new System.Drawing.Point(11, 156);
            this.numericUpDownMaxNumberLatestClipsContextMenu.Minimum = new decimal(new int[] {5, 0, 0, 0});
            this.numericUpDownMaxNumberLatestClipsContextMenu.Name = "numericUpDownMaxNumberLatestClipsContextMenu";
            this.numericUpDownMaxNumberLatestClipsContextMenu.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownMaxNumberLatestClipsContextMenu.TabIndex = 1018;
            this.numericUpDownMaxNumberLatestClipsContextMenu.Value = new decimal(new int[] {20, 0, 0, 0});
            this.numericUpDownMaxNumberLatestClipsContextMenu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownMaxNumberLatestClipsContextMenu_KeyUp);
            //
            // lblMaximumSearchResultsInContextMenu
            //
            this.lblMaximumSearchResultsInContextMenu.AutoSize = true;
            this.lblMaximumSearchResultsInContextMenu.Location = new System.Drawing.Point(68, 184);
            this.lblMaximumSearchResultsInContextMenu.Name = "lblMaximumSearchResultsInContextMenu";
            this.lblMaximumSearchResultsInContextMenu.Size = new System.Drawing.Size(197, 13);
            this.lblMaximumSearchResultsInContextMenu.TabIndex = 1019;
            this.lblMaximumSearchResultsInContextMenu.Text = "Maximum search results in context menu";
            //
            // numericUpDownMaxNumberSearchResultsInContextMenu
            //
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Location = new System.Drawing.Point(11, 181);
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Minimum = new decimal(new int[] {5, 0, 0, 0});
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Name = "numericUpDownMaxNumberSearchResultsInContextMenu";
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownMaxNumberSearchResultsInContextMenu.TabIndex = 1018;
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Value = new decimal(new int[] {5, 0, 0, 0});
            //
            // pictureBoxOverrideDPIInfo
            //
            this.pictureBoxOverrideDPIInfo.Image = Manager.Properties.Resources.info_help;
            this.pictureBoxOverrideDPIInfo.Location = new System.Drawing.Point(7, 251);
            this.pictureBoxOverrideDPIInfo.Name = "pictureBoxOverrideDPIInfo";
            this.pictureBoxOverrideDPIInfo.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxOverrideDPIInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxOverrideDPIInfo.TabStop = false;
            //
            // cmbOverrideHighDPIScaling
            //
            this.cmbOverrideHighDPIScaling.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOverrideHighDPIScaling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOverrideHighDPIScaling.FormattingEnabled = true;
            this.cmbOverrideHighDPIScaling.Location = new System.Drawing.Point(11, 280);
            this.cmbOverrideHighDPIScaling.Name = "cmbOverrideHighDPIScaling";
            this.cmbOverrideHighDPIScaling.Size = new System.Drawing.Size(280, 21);
            this.cmbOverrideHighDPIScaling.TabIndex = 514;
            this.cmbOverrideHighDPIScaling.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            //
            // chkOverrideHighDPIScaling
            //
            this.chkOverrideHighDPIScaling.AutoSize = true;
            this.chkOverrideHighDPIScaling.Location = new System.Drawing.Point(31, 247);
            this.chkOverrideHighDPIScaling.Name = "chkOverrideHighDPIScaling";
            this.chkOverrideHighDPIScaling.Size = new System.Drawing.Size(193, ListViewFoldersColumnMinWidth);
            this.chkOverrideHighDPIScaling.TabIndex = 513;
            this.chkOverrideHighDPIScaling.Text = "Override high DPI scaling behavior.\r\nScaling performed by:";
            this.chkOverrideHighDPIScaling.UseVisualStyleBackColor = true;
            //
            // pictureBoxUIFontSizeInfo
            //
            this.pictureBoxUIFontSizeInfo.Image = Manager.Properties.Resources.info_help;
            this.pictureBoxUIFontSizeInfo.Location = new System.Drawing.Point(7, 217);
            this.pictureBoxUIFontSizeInfo.Name = "pictureBoxUIFontSizeInfo";
            this.pictureBoxUIFontSizeInfo.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxUIFontSizeInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxUIFontSizeInfo.TabStop = false;
            //
            // lblUIFontSize
            //
            this.lblUIFontSize.BackColor = System.Drawing.Color.White;
            this.lblUIFontSize.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblUIFontSize.Location = new System.Drawing.Point(109, 216);
            this.lblUIFontSize.Name = "lblUIFontSize";
            this.lblUIFontSize.Size = new System.Drawing.Size(294, 22);
            this.lblUIFontSize.TabIndex = 510;
            this.lblUIFontSize.Text = "Font size in percentage (%)";
            this.lblUIFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // comboBoxUIFontSize
            //
            this.comboBoxUIFontSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxUIFontSize.FormattingEnabled = true;
            this.comboBoxUIFontSize.Location = new System.Drawing.Point(31, 217);
            this.comboBoxUIFontSize.Name = "comboBoxUIFontSize";
            this.comboBoxUIFontSize.Size = new System.Drawing.Size(72, 21);
            this.comboBoxUIFontSize.TabIndex = 512;
            this.comboBoxUIFontSize.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            //
            // checkBoxDisplayImageThumbnailsInsteadOfIcons
            //
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.AutoSize = true;
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.Location = new System.Drawing.Point(11, 103);
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.Name = "checkBoxDisplayImageThumbnailsInsteadOfIcons";
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.Size = new System.Drawing.Size(221, 17);
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.TabIndex = 509;
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.Text = "Display image thumbnails instead of icons";
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.UseVisualStyleBackColor = true;
            //
            // checkBoxDisplayFileExtensions
            //
            this.checkBoxDisplayFileExtensions.AutoSize = true;
            this.checkBoxDisplayFileExtensions.Location = new System.Drawing.Point(11, 80);
            this.checkBoxDisplayFileExtensions.Name = "checkBoxDisplayFileExtensions";
            this.checkBoxDisplayFileExtensions.Size = new System.Drawing.Size(129, 17);
            this.checkBoxDisplayFileExtensions.TabIndex = 508;
            this.checkBoxDisplayFileExtensions.Text = "Display file extensions";
            this.checkBoxDisplayFileExtensions.UseVisualStyleBackColor = true;
            //
            // checkBoxUseFriendlyTimeInGrid
            //
            this.checkBoxUseFriendlyTimeInGrid.AutoSize = true;
            this.checkBoxUseFriendlyTimeInGrid.Location = new System.Drawing.Point(11, 57);
            this.checkBoxUseFriendlyTimeInGrid.Name = "checkBoxUseFriendlyTimeInGrid";
            this.checkBoxUseFriendlyTimeInGrid.Size = new System.Drawing.Size(144, 17);
            this.checkBoxUseFriendlyTimeInGrid.TabIndex = 507;
            this.checkBoxUseFriendlyTimeInGrid.Text = "Use a friendly format time";
            this.checkBoxUseFriendlyTimeInGrid.UseVisualStyleBackColor = true;
            //
            // checkBoxClipFileTypeContextMenu
            //
            this.checkBoxClipFileTypeContextMenu.AutoSize = true;
            this.checkBoxClipFileTypeContextMenu.Location = new System.Drawing.Point(11, 11);
            this.checkBoxClipFileTypeContextMenu.Name = "checkBoxClipFileTypeContextMenu";
            this.checkBoxClipFileTypeContextMenu.Size = new System.Drawing.Size(197, 17);
            this.checkBoxClipFileTypeContextMenu.TabIndex = 504;
            this.checkBoxClipFileTypeContextMenu.Tag = "";
            this.checkBoxClipFileTypeContextMenu.Text = "Display Clip file type in context menu";
            this.checkBoxClipFileTypeContextMenu.UseVisualStyleBackColor = true;
            //
            // checkBoxClipSizeContextMenu
            //
            this.checkBoxClipSizeContextMenu.AutoSize = true;
            this.checkBoxClipSizeContextMenu.Location = new System.Drawing.Point(11, 34);
            this.checkBoxClipSizeContextMenu.Name = "checkBoxClipSizeContextMenu";
            this.checkBoxClipSizeContextMenu.Size = new System.Drawing.Size(179, 17);
            this.checkBoxClipSizeContextMenu.TabIndex = 505;
            this.checkBoxClipSizeContextMenu.Text = "Display Clip size in context menu";
            this.checkBoxClipSizeContextMenu.UseVisualStyleBackColor = true;
            //
            // tabPageScreenshots
            //
            this.tabPageScreenshots.BackColor = System.Drawing.Color.White;
            this.tabPageScreenshots.Controls.Add(this.panel1);
            this.tabPageScreenshots.Location = new System.Drawing.Point(102, 4);
            this.tabPageScreenshots.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageScreenshots.Name = "tabPageScreenshots";
            this.tabPageScreenshots.Size = new System.Drawing.Size(426, 377);
            this.tabPageScreenshots.TabIndex = 502;
            this.tabPageScreenshots.Text = "Screenshots";
            //
            // panel1
            //
            this.panel1.Controls.Add(this.groupBoxScreenRecorMp4);
            this.panel1.Controls.Add(this.groupBoxScreenRecordGif);
            this.panel1.Controls.Add(this.lblScreenRecording);
            this.panel1.Controls.Add(this.checkBoxHideWindowBeforeScreenRecording);
            this.panel1.Controls.Add(this.lblImageTitleFormatTestResult);
            this.panel1.Controls.Add(this.textBoxImageTitleFormat);
            this.panel1.Controls.Add(this.pictureBoxImageTitleHelp);
            this.panel1.Controls.Add(this.lblImageTitleFormat);
            this.panel1.Controls.Add(this.comboBoxScreenRecordCapturedAreaTransparent);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(426, 377);
            this.panel1.TabIndex = 5;
            //
            // labelScreenRecordMp4DurationInSeconds
            //
            this.labelScreenRecordMp4DurationInSeconds.AutoSize = true;
            this.labelScreenRecordMp4DurationInSeconds.Location = new System.Drawing.Point(60, 91);
            this.labelScreenRecordMp4DurationInSeconds.Name = "labelScreenRecordMp4DurationInSeconds";
            this.labelScreenRecordMp4DurationInSeconds.Size = new System.Drawing.Size(125, 13);
            this.labelScreenRecordMp4DurationInSeconds.TabIndex = 428;
            this.labelScreenRecordMp4DurationInSeconds.Text = "Max. duration in seconds";
            //
            // groupBoxScreenRecordGif
            //
            this.groupBoxScreenRecordGif.Controls.Add(this.labelApplyScalingToResizeOutputImage);
            this.groupBoxScreenRecordGif.Controls.Add(this.labelApplyCompressionToReduceGifFileSze);
            this.groupBoxScreenRecordGif.Controls.Add(this.labelOutputGifFileLocation);
            this.groupBoxScreenRecordGif.Controls.Add(this.comboBoxScreenRecordGifResolution);
            this.groupBoxScreenRecordGif.Controls.Add(this.textBoxScreenRecordGifOutputFileLocation);
            this.groupBoxScreenRecordGif.Controls.Add(this.pictureBoxScreenRecordGifOutputFileLocation);
            this.groupBoxScreenRecordGif.Controls.Add(this.numericUpDownScreenRecordGifDurationInSeconds);
            this.groupBoxScreenRecordGif.Controls.Add(this.labelScreenRecordGifDurationInSeconds);
            this.groupBoxScreenRecordGif.Controls.Add(this.comboBoxScreenRecordGifCompression);
            this.groupBoxScreenRecordGif.Location = new System.Drawing.Point(11, 132);
            this.groupBoxScreenRecordGif.Name = "groupBoxScreenRecordGif";
            this.groupBoxScreenRecordGif.Size = new System.Drawing.Size(376, 116);
            this.groupBoxScreenRecordGif.TabIndex = 430;
            this.groupBoxScreenRecordGif.TabStop = false;
            this.groupBoxScreenRecordGif.Text = "GIF files";
            //
            // groupBoxScreenRecorMp4
            //
            this.groupBoxScreenRecorMp4.Controls.Add(this.labelApplyScalingToChangeVideoResolution);
            this.groupBoxScreenRecorMp4.Controls.Add(this.labelApplyCompressionToReduceMP4FileSze);
            this.groupBoxScreenRecorMp4.Controls.Add(this.labelOutputMP4FileLocation);
            this.groupBoxScreenRecorMp4.Controls.Add(this.comboBoxScreenRecordMp4Resolution);
            this.groupBoxScreenRecorMp4.Controls.Add(this.textBoxScreenRecordMp4OutputFileLocation);
            this.groupBoxScreenRecorMp4.Controls.Add(this.pictureBoxScreenRecordMp4OutputFileLocation);
            this.groupBoxScreenRecorMp4.Controls.Add(this.labelScreenRecordMp4DurationInSeconds);
            this.groupBoxScreenRecorMp4.Controls.Add(this.comboBoxScreenRecordMp4Compression);
            this.groupBoxScreenRecorMp4.Controls.Add(this.numericUpDownScreenRecordMp4DurationInSeconds);
            this.groupBoxScreenRecorMp4.Location = new System.Drawing.Point(11, 255);
            this.groupBoxScreenRecorMp4.Name = "groupBoxScreenRecorMp4";
            this.groupBoxScreenRecorMp4.Size = new System.Drawing.Size(376, 116);
            this.groupBoxScreenRecorMp4.TabIndex = 431;
            this.groupBoxScreenRecorMp4.TabStop = false;
            this.groupBoxScreenRecorMp4.Text = "MP4 files";
            //
            // comboBoxScreenRecordCapturedAreaTransparent
            //
            this.comboBoxScreenRecordCapturedAreaTransparent.AutoSize = true;
            this.comboBoxScreenRecordCapturedAreaTransparent.Location = new System.Drawing.Point(11, 109);
            this.comboBoxScreenRecordCapturedAreaTransparent.Name = "comboBoxScreenRecordCapturedAreaTransparent";
            this.comboBoxScreenRecordCapturedAreaTransparent.Size = new System.Drawing.Size(178, 17);
            this.comboBoxScreenRecordCapturedAreaTransparent.TabIndex = 321;
            this.comboBoxScreenRecordCapturedAreaTransparent.Text = "Make captured area transparent";
            this.comboBoxScreenRecordCapturedAreaTransparent.UseVisualStyleBackColor = true;
            //
            // numericUpDownScreenRecordMp4DurationInSeconds
            //
            this.numericUpDownScreenRecordMp4DurationInSeconds.BackColor = System.Drawing.Color.White;
            this.numericUpDownScreenRecordMp4DurationInSeconds.Location = new System.Drawing.Point(7, 88);
            this.numericUpDownScreenRecordMp4DurationInSeconds.Name = "numericUpDownScreenRecordMp4DurationInSeconds";
            this.numericUpDownScreenRecordMp4DurationInSeconds.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownScreenRecordMp4DurationInSeconds.TabIndex = 429;
            //
            // comboBoxScreenRecordMp4Compression
            //
            this.comboBoxScreenRecordMp4Compression.BackColor = System.Drawing.Color.White;
            this.comboBoxScreenRecordMp4Compression.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxScreenRecordMp4Compression.FormattingEnabled = true;
            this.comboBoxScreenRecordMp4Compression.Location = new System.Drawing.Point(216, 37);
            this.comboBoxScreenRecordMp4Compression.Name = "comboBoxScreenRecordMp4Compression";
            this.comboBoxScreenRecordMp4Compression.Size = new System.Drawing.Size(153, 21);
            this.comboBoxScreenRecordMp4Compression.TabIndex = 427;
            this.comboBoxScreenRecordMp4Compression.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            //
            // textBoxScreenRecordMp4OutputFileLocation
            //
            this.textBoxScreenRecordMp4OutputFileLocation.BackColor = System.Drawing.Color.White;
            this.textBoxScreenRecordMp4OutputFileLocation.Location = new System.Drawing.Point(169, 13);
            this.textBoxScreenRecordMp4OutputFileLocation.Name = "textBoxScreenRecordMp4OutputFileLocation";
            this.textBoxScreenRecordMp4OutputFileLocation.ReadOnly = true;
            this.textBoxScreenRecordMp4OutputFileLocation.Size = new System.Drawing.Size(200, 20);
            this.textBoxScreenRecordMp4OutputFileLocation.TabIndex = 426;
            this.textBoxScreenRecordMp4OutputFileLocation.Text = "MP4 Output file location";
            //
            // pictureBoxScreenRecordMp4OutputFileLocation
            //
            this.pictureBoxScreenRecordMp4OutputFileLocation.Location = new System.Drawing.Point(144, 13);
            this.pictureBoxScreenRecordMp4OutputFileLocation.Name = "pictureBoxScreenRecordMp4OutputFileLocation";
            this.pictureBoxScreenRecordMp4OutputFileLocation.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxScreenRecordMp4OutputFileLocation.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxScreenRecordMp4OutputFileLocation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxScreenRecordMp4OutputFileLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxScreenRecordMp4OutputFileLocation.Image = Manager.Properties.Resources.select_folder;
            this.pictureBoxScreenRecordMp4OutputFileLocation.TabStop = false;
            this.pictureBoxScreenRecordMp4OutputFileLocation.Click += new System.EventHandler(this.pictureBoxScreenRecordMp4OutputFileLocation_Click);
            //
            // comboBoxScreenRecordGifCompression
            //
            this.comboBoxScreenRecordGifCompression.BackColor = System.Drawing.Color.White;
            this.comboBoxScreenRecordGifCompression.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxScreenRecordGifCompression.FormattingEnabled = true;
            this.comboBoxScreenRecordGifCompression.Location = new System.Drawing.Point(216, 37);
            this.comboBoxScreenRecordGifCompression.Name = "comboBoxScreenRecordGifCompression";
            this.comboBoxScreenRecordGifCompression.Size = new System.Drawing.Size(153, 21);
            this.comboBoxScreenRecordGifCompression.TabIndex = 423;
            this.comboBoxScreenRecordGifCompression.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            //
            // labelScreenRecordGifDurationInSeconds
            //
            this.labelScreenRecordGifDurationInSeconds.AutoSize = true;
            this.labelScreenRecordGifDurationInSeconds.Location = new System.Drawing.Point(60, 91);
            this.labelScreenRecordGifDurationInSeconds.Name = "labelScreenRecordGifDurationInSeconds";
            this.labelScreenRecordGifDurationInSeconds.Size = new System.Drawing.Size(125, 13);
            this.labelScreenRecordGifDurationInSeconds.TabIndex = 422;
            this.labelScreenRecordGifDurationInSeconds.Text = "Max. duration in seconds";
            //
            // numericUpDownScreenRecordGifDurationInSeconds
            //
            this.numericUpDownScreenRecordGifDurationInSeconds.Location = new System.Drawing.Point(7, 88);
            this.numericUpDownScreenRecordGifDurationInSeconds.Name = "numericUpDownScreenRecordGifDurationInSeconds";
            this.numericUpDownScreenRecordGifDurationInSeconds.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownScreenRecordGifDurationInSeconds.TabIndex = 421;
            //
            // labelOutputGifFileLocation
            //
            this.labelOutputGifFileLocation.AutoEllipsis = true;
            this.labelOutputGifFileLocation.Location = new System.Drawing.Point(5, 16);
            this.labelOutputGifFileLocation.Name = "labelOutputGifFileLocation";
            this.labelOutputGifFileLocation.Size = new System.Drawing.Size(138, 13);
            this.labelOutputGifFileLocation.TabIndex = 432;
            this.labelOutputGifFileLocation.Text = "Output file location";
            //
            // labelApplyCompressionToReduceGifFileSze
            //
            this.labelApplyCompressionToReduceGifFileSze.AutoEllipsis = true;
            this.labelApplyCompressionToReduceGifFileSze.Location = new System.Drawing.Point(4, 41);
            this.labelApplyCompressionToReduceGifFileSze.Name = "labelApplyCompressionToReduceGifFileSze";
            this.labelApplyCompressionToReduceGifFileSze.Size = new System.Drawing.Size(210, 13);
            this.labelApplyCompressionToReduceGifFileSze.TabIndex = 433;
            this.labelApplyCompressionToReduceGifFileSze.Text = "Apply compression to reduce the file size";
            //
            // labelApplyScalingToResizeOutputImage
            //
            this.labelApplyScalingToResizeOutputImage.AutoEllipsis = true;
            this.labelApplyScalingToResizeOutputImage.Location = new System.Drawing.Point(4, 66);
            this.labelApplyScalingToResizeOutputImage.Name = "labelApplyScalingToResizeOutputImage";
            this.labelApplyScalingToResizeOutputImage.Size = new System.Drawing.Size(210, 13);
            this.labelApplyScalingToResizeOutputImage.TabIndex = 434;
            this.labelApplyScalingToResizeOutputImage.Text = "Apply scaling to resize the output image";
            //
            // labelOutputMP4FileLocation
            //
            this.labelOutputMP4FileLocation.AutoEllipsis = true;
            this.labelOutputMP4FileLocation.Location = new System.Drawing.Point(5, 16);
            this.labelOutputMP4FileLocation.Name = "labelOutputMP4FileLocation";
            this.labelOutputMP4FileLocation.Size = new System.Drawing.Size(138, 13);
            this.labelOutputMP4FileLocation.TabIndex = 435;
            this.labelOutputMP4FileLocation.Text = "Output file location";
            //
            // labelApplyCompressionToReduceMP4FileSze
            //
            this.labelApplyCompressionToReduceMP4FileSze.AutoEllipsis = true;
            this.labelApplyCompressionToReduceMP4FileSze.Location = new System.Drawing.Point(4, 41);
            this.labelApplyCompressionToReduceMP4FileSze.Name = "labelApplyCompressionToReduceMP4FileSze";
            this.labelApplyCompressionToReduceMP4FileSze.Size = new System.Drawing.Size(210, 13);
            this.labelApplyCompressionToReduceMP4FileSze.TabIndex = 435;
            this.labelApplyCompressionToReduceMP4FileSze.Text = "Apply compression to reduce the file size";
            //
            // labelApplyScalingToChangeVideoResolution
            //
            this.labelApplyScalingToChangeVideoResolution.AutoEllipsis = true;
            this.labelApplyScalingToChangeVideoResolution.Location = new System.Drawing.Point(4, 66);
            this.labelApplyScalingToChangeVideoResolution.Name = "labelApplyScalingToChangeVideoResolution";
            this.labelApplyScalingToChangeVideoResolution.Size = new System.Drawing.Size(210, 13);
            this.labelApplyScalingToChangeVideoResolution.TabIndex = 435;
            this.labelApplyScalingToChangeVideoResolution.Text = "Apply scaling to change video resolution";
            //
            // textBoxScreenRecordGifOutputFileLocation
            //
            this.textBoxScreenRecordGifOutputFileLocation.BackColor = System.Drawing.Color.White;
            this.textBoxScreenRecordGifOutputFileLocation.Location = new System.Drawing.Point(169, 13);
            this.textBoxScreenRecordGifOutputFileLocation.Name = "textBoxScreenRecordGifOutputFileLocation";
            this.textBoxScreenRecordGifOutputFileLocation.ReadOnly = true;
            this.textBoxScreenRecordGifOutputFileLocation.Size = new System.Drawing.Size(200, 20);
            this.textBoxScreenRecordGifOutputFileLocation.TabIndex = 420;
            this.textBoxScreenRecordGifOutputFileLocation.Text = "GIF Output file location";
            //
            // pictureBoxScreenRecordGifOutputFileLocation
            //
            this.pictureBoxScreenRecordGifOutputFileLocation.Location = new System.Drawing.Point(144, 13);
            this.pictureBoxScreenRecordGifOutputFileLocation.Name = "pictureBoxScreenRecordGifOutputFileLocation";
            this.pictureBoxScreenRecordGifOutputFileLocation.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxScreenRecordGifOutputFileLocation.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxScreenRecordGifOutputFileLocation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxScreenRecordGifOutputFileLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxScreenRecordGifOutputFileLocation.Image = Manager.Properties.Resources.select_folder;
            this.pictureBoxScreenRecordGifOutputFileLocation.TabStop = false;
            this.pictureBoxScreenRecordGifOutputFileLocation.Click += new System.EventHandler(this.pictureBoxScreenRecordGifOutputFileLocation_Click);
            //
            // lblScreenRecording
            //
            this.lblScreenRecording.AutoSize = true;
            this.lblScreenRecording.Location = new System.Drawing.Point(8, 70);
            this.lblScreenRecording.Name = "lblScreenRecording";
            this.lblScreenRecording.Size = new System.Drawing.Size(93, 13);
            this.lblScreenRecording.TabIndex = 222;
            this.lblScreenRecording.Text = "Screen Recording";
            //
            // checkBoxHideWindowBeforeScreenRecording
            //
            this.checkBoxHideWindowBeforeScreenRecording.AutoSize = true;
            this.checkBoxHideWindowBeforeScreenRecording.Location = new System.Drawing.Point(11, 88);
            this.checkBoxHideWindowBeforeScreenRecording.Name = "checkBoxHideWindowBeforeScreenRecording";
            this.checkBoxHideWindowBeforeScreenRecording.Size = new System.Drawing.Size(213, 17);
            this.checkBoxHideWindowBeforeScreenRecording.TabIndex = 221;
            this.checkBoxHideWindowBeforeScreenRecording.Text = "Hide Window Before Screen Recording";
            this.checkBoxHideWindowBeforeScreenRecording.UseVisualStyleBackColor = true;
            //
            // lblImageTitleFormatTestResult
            //
            this.lblImageTitleFormatTestResult.AutoSize = true;
            this.lblImageTitleFormatTestResult.Location = new System.Drawing.Point(11, 48);
            this.lblImageTitleFormatTestResult.Name = "lblImageTitleFormatTestResult";
            this.lblImageTitleFormatTestResult.Size = new System.Drawing.Size(37, 13);
            this.lblImageTitleFormatTestResult.TabIndex = 220;
            this.lblImageTitleFormatTestResult.Text = "Result";
            //
            // textBoxImageTitleFormat
            //
            this.textBoxImageTitleFormat.BackColor = System.Drawing.Color.White;
            this.textBoxImageTitleFormat.DisplayMember = "DisplayMember";
            this.textBoxImageTitleFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.textBoxImageTitleFormat.DropDownHeight = 1;
            this.textBoxImageTitleFormat.FormattingEnabled = true;
            this.textBoxImageTitleFormat.IntegralHeight = false;
            this.textBoxImageTitleFormat.Location = new System.Drawing.Point(11, 25);
            this.textBoxImageTitleFormat.Name = "textBoxImageTitleFormat";
            this.textBoxImageTitleFormat.Size = new System.Drawing.Size(350, 21);
            this.textBoxImageTitleFormat.TabIndex = 218;
            this.textBoxImageTitleFormat.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            //
            // pictureBoxImageTitleHelp
            //
            this.pictureBoxImageTitleHelp.Image = Manager.Properties.Resources.info_help;
            this.pictureBoxImageTitleHelp.Location = new System.Drawing.Point(367, 25);
            this.pictureBoxImageTitleHelp.Name = "pictureBoxImageTitleHelp";
            this.pictureBoxImageTitleHelp.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxImageTitleHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxImageTitleHelp.TabIndex = 219;
            this.pictureBoxImageTitleHelp.TabStop = false;
            //
            // lblImageTitleFormat
            //
            this.lblImageTitleFormat.AutoSize = true;
            this.lblImageTitleFormat.Location = new System.Drawing.Point(11, 7);
            this.lblImageTitleFormat.Name = "lblImageTitleFormat";
            this.lblImageTitleFormat.Size = new System.Drawing.Size(87, 13);
            this.lblImageTitleFormat.TabIndex = 0;
            this.lblImageTitleFormat.Text = "Image title format";
            //
            // tabPageAppList
            //
            this.tabPageAppList.BackColor = System.Drawing.Color.White;
            this.tabPageAppList.Controls.Add(this.pnlAppList);
            this.tabPageAppList.Location = new System.Drawing.Point(102, 4);
            this.tabPageAppList.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageAppList.Name = "tabPageAppList";
            this.tabPageAppList.Size = new System.Drawing.Size(426, 377);
            this.tabPageAppList.TabIndex = 503;
            this.tabPageAppList.Text = "AppList";
            //
            // pnlAppList
            //
            this.pnlAppList.Controls.Add(this.pictureBoxCreateNewRule);
            this.pnlAppList.Controls.Add(this.lblCreateNewAppListItem);
            this.pnlAppList.Controls.Add(this.lvIgnoredApplications);
            this.pnlAppList.Controls.Add(this.lblAppList);
            this.pnlAppList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAppList.Location = new System.Drawing.Point(0, 0);
            this.pnlAppList.Name = "pnlAppList";
            this.pnlAppList.Size = new System.Drawing.Size(426, 377);
            this.pnlAppList.TabStop = false;
            //
            // pictureBoxCreateNewRule
            //
            this.pictureBoxCreateNewRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxCreateNewRule.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCreateNewRule.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxCreateNewRule.Image = Manager.Properties.Resources.add_rule;
            this.pictureBoxCreateNewRule.Location = new System.Drawing.Point(384, 351);
            this.pictureBoxCreateNewRule.Name = "pictureBoxCreateNewRule";
            this.pictureBoxCreateNewRule.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxCreateNewRule.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCreateNewRule.TabStop = false;
            this.pictureBoxCreateNewRule.Click += new System.EventHandler(this.pictureBoxCreateNewRule_Click);
            //
            // lblCreateNewAppListItem
            //
            this.lblCreateNewAppListItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCreateNewAppListItem.Location = new System.Drawing.Point(131, 350);
            this.lblCreateNewAppListItem.Name = "lblCreateNewAppListItem";
            this.lblCreateNewAppListItem.Size = new System.Drawing.Size(251, 22);
            this.lblCreateNewAppListItem.TabIndex = 410;
            this.lblCreateNewAppListItem.Text = "Create new rule";
            this.lblCreateNewAppListItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lvIgnoredApplications
            //
            this.lvIgnoredApplications.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                                                                                      | System.Windows.Forms.AnchorStyles.Left) 
                                                                                     | System.Windows.Forms.AnchorStyles.Right)));
            this.lvIgnoredApplications.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvIgnoredApplications.FullRowSelect = true;
            this.lvIgnoredApplications.GridLines = true;
            this.lvIgnoredApplications.HideSelection = false;
            this.lvIgnoredApplications.Location = new System.Drawing.Point(11, 34);
            this.lvIgnoredApplications.Margin = new System.Windows.Forms.Padding(2);
            this.lvIgnoredApplications.Name = "lvIgnoredApplications";
            this.lvIgnoredApplications.Size = new System.Drawing.Size(399, 313);
            this.lvIgnoredApplications.TabIndex = 408;
            this.lvIgnoredApplications.UseCompatibleStateImageBehavior = false;
            this.lvIgnoredApplications.View = System.Windows.Forms.View.Details;
            this.lvIgnoredApplications.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvIgnoredApplications_KeyUp);
            //
            // lblAppList
            //
            this.lblAppList.AutoSize = true;
            this.lblAppList.Location = new System.Drawing.Point(11, 11);
            this.lblAppList.Name = "lblAppList";
            this.lblAppList.Size = new System.Drawing.Size(102, 13);
            this.lblAppList.TabIndex = 0;
            this.lblAppList.Text = "Ignored applications";
            //
            // tabPageCopyMenuExtensions
            //
            this.tabPageCopyMenuExtensions.BackColor = System.Drawing.Color.White;
            this.tabPageCopyMenuExtensions.Controls.Add(this.groupBoxCopyMenuExtensions);
            this.tabPageCopyMenuExtensions.Location = new System.Drawing.Point(102, 4);
            this.tabPageCopyMenuExtensions.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageCopyMenuExtensions.Name = "tabPageCopyMenuExtensions";
            this.tabPageCopyMenuExtensions.Size = new System.Drawing.Size(426, 377);
            this.tabPageCopyMenuExtensions.TabIndex = 501;
            this.tabPageCopyMenuExtensions.Text = "Actions";
            //
            // groupBoxCopyMenuExtensions
            //
            this.groupBoxCopyMenuExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                                                                                            | System.Windows.Forms.AnchorStyles.Left) 
                                                                                           | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCopyMenuExtensions.Controls.Add(this.lblExtensionsWarning);
            this.groupBoxCopyMenuExtensions.Controls.Add(this.pictureBoxCreateNewCopyMenuExtension);
            this.groupBoxCopyMenuExtensions.Controls.Add(this.pictureBoxRefreshCopyMenuExtensions);
            this.groupBoxCopyMenuExtensions.Controls.Add(this.lblCreateNewCopyMenuActionExtension);
            this.groupBoxCopyMenuExtensions.Controls.Add(this.listViewCopyMenuActionExtensions);
            this.groupBoxCopyMenuExtensions.Controls.Add(this.checkBoxCopyMenuActionsShowDescriptions);
            this.groupBoxCopyMenuExtensions.Location = new System.Drawing.Point(8, 0);
            this.groupBoxCopyMenuExtensions.Name = "groupBoxCopyMenuExtensions";
            this.groupBoxCopyMenuExtensions.Size = new System.Drawing.Size(414, 374);
            this.groupBoxCopyMenuExtensions.TabIndex = 0;
            this.groupBoxCopyMenuExtensions.TabStop = false;
            this.groupBoxCopyMenuExtensions.Text = "Action settings";
            //
            // lblExtensionsWarning
            //
            this.lblExtensionsWarning.AutoSize = true;
            this.lblExtensionsWarning.Location = new System.Drawing.Point(92, 164);
            this.lblExtensionsWarning.Name = "lblExtensionsWarning";
            this.lblExtensionsWarning.Size = new System.Drawing.Size(234, 13);
            this.lblExtensionsWarning.TabIndex = 1;
            this.lblExtensionsWarning.Text = "Initialization... Wait a few seconds and try again.";
            //
            // pictureBoxCreateNewCopyMenuExtension
            //
            this.pictureBoxCreateNewCopyMenuExtension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxCreateNewCopyMenuExtension.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCreateNewCopyMenuExtension.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxCreateNewCopyMenuExtension.Image = Manager.Properties.Resources.add_rule;
            this.pictureBoxCreateNewCopyMenuExtension.Location = new System.Drawing.Point(381, 346);
            this.pictureBoxCreateNewCopyMenuExtension.Name = "pictureBoxCreateNewCopyMenuExtension";
            this.pictureBoxCreateNewCopyMenuExtension.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxCreateNewCopyMenuExtension.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCreateNewCopyMenuExtension.TabStop = false;
            this.pictureBoxCreateNewCopyMenuExtension.Click += new System.EventHandler(this.pictureBoxCreateNewCopyMenuExtension_Click);
            //
            // pictureBoxRefreshCopyMenuExtensions
            //
            this.pictureBoxRefreshCopyMenuExtensions.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRefreshCopyMenuExtensions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxRefreshCopyMenuExtensions.Image = Manager.Properties.Resources.refresh_actions;
            this.pictureBoxRefreshCopyMenuExtensions.Location = new System.Drawing.Point(10, 351);
            this.pictureBoxRefreshCopyMenuExtensions.Name = "pictureBoxRefreshCopyMenuExtensions";
            this.pictureBoxRefreshCopyMenuExtensions.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxRefreshCopyMenuExtensions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxRefreshCopyMenuExtensions.TabStop = false;
            this.pictureBoxRefreshCopyMenuExtensions.Click += new System.EventHandler(this.pictureBoxRefreshCopyMenuExtensions_Click);
            //
            // lblCreateNewCopyMenuActionExtension
            //
            this.lblCreateNewCopyMenuActionExtension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCreateNewCopyMenuActionExtension.Location = new System.Drawing.Point(128, 344);
            this.lblCreateNewCopyMenuActionExtension.Name = "lblCreateNewCopyMenuActionExtension";
            this.lblCreateNewCopyMenuActionExtension.Size = new System.Drawing.Size(251, 22);
            this.lblCreateNewCopyMenuActionExtension.TabIndex = 405;
            this.lblCreateNewCopyMenuActionExtension.Text = "Create a new action";
            this.lblCreateNewCopyMenuActionExtension.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // listViewCopyMenuActionExtensions
            //
            this.listViewCopyMenuActionExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                                                                                                   | System.Windows.Forms.AnchorStyles.Left) 
                                                                                                  | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewCopyMenuActionExtensions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewCopyMenuActionExtensions.CheckBoxes = true;
            this.listViewCopyMenuActionExtensions.FullRowSelect = true;
            this.listViewCopyMenuActionExtensions.GridLines = true;
            this.listViewCopyMenuActionExtensions.HideSelection = false;
            this.listViewCopyMenuActionExtensions.Location = new System.Drawing.Point(9, 40);
            this.listViewCopyMenuActionExtensions.Margin = new System.Windows.Forms.Padding(2);
            this.listViewCopyMenuActionExtensions.Name = "listViewCopyMenuActionExtensions";
            this.listViewCopyMenuActionExtensions.Size = new System.Drawing.Size(396, 301);
            this.listViewCopyMenuActionExtensions.TabIndex = 3;
            this.listViewCopyMenuActionExtensions.UseCompatibleStateImageBehavior = false;
            this.listViewCopyMenuActionExtensions.View = System.Windows.Forms.View.Details;
            //
            // checkBoxCopyMenuActionsShowDescriptions
            //
            this.checkBoxCopyMenuActionsShowDescriptions.AutoSize = true;
            this.checkBoxCopyMenuActionsShowDescriptions.Location = new System.Drawing.Point(9, 19);
            this.checkBoxCopyMenuActionsShowDescriptions.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxCopyMenuActionsShowDescriptions.Name = "checkBoxCopyMenuActionsShowDescriptions";
            this.checkBoxCopyMenuActionsShowDescriptions.Size = new System.Drawing.Size(182, 17);
            this.checkBoxCopyMenuActionsShowDescriptions.TabIndex = 2;
            this.checkBoxCopyMenuActionsShowDescriptions.Text = "Show descriptions for the actions";
            this.checkBoxCopyMenuActionsShowDescriptions.UseVisualStyleBackColor = true;
            //
            // comboBoxScreenRecordMp4Resolution
            //
            this.comboBoxScreenRecordMp4Resolution.BackColor = System.Drawing.Color.White;
            this.comboBoxScreenRecordMp4Resolution.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxScreenRecordMp4Resolution.FormattingEnabled = true;
            this.comboBoxScreenRecordMp4Resolution.Location = new System.Drawing.Point(216, 62);
            this.comboBoxScreenRecordMp4Resolution.Name = "comboBoxScreenRecordMp4Resolution";
            this.comboBoxScreenRecordMp4Resolution.Size = new System.Drawing.Size(153, 21);
            this.comboBoxScreenRecordMp4Resolution.TabIndex = 430;
            this.comboBoxScreenRecordMp4Resolution.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            //
            // comboBoxScreenRecordGifResolution
            //
            this.comboBoxScreenRecordGifResolution.BackColor = System.Drawing.Color.White;
            this.comboBoxScreenRecordGifResolution.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxScreenRecordGifResolution.FormattingEnabled = true;
            this.comboBoxScreenRecordGifResolution.Location = new System.Drawing.Point(216, 62);
            this.comboBoxScreenRecordGifResolution.Name = "comboBoxScreenRecordGifResolution";
            this.comboBoxScreenRecordGifResolution.Size = new System.Drawing.Size(153, 21);
            this.comboBoxScreenRecordGifResolution.TabIndex = 431;
            this.comboBoxScreenRecordGifResolution.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            //
            // checkBoxSendGoogleAnalytics
            //
            this.checkBoxSendGoogleAnalytics.AutoSize = true;
            this.checkBoxSendGoogleAnalytics.Location = new System.Drawing.Point(11, 149);
            this.checkBoxSendGoogleAnalytics.Name = "checkBoxSendGoogleAnalytics";
            this.checkBoxSendGoogleAnalytics.Size = new System.Drawing.Size(169, 17);
            this.checkBoxSendGoogleAnalytics.TabIndex = 200;
            this.checkBoxSendGoogleAnalytics.Text = "Send data to Google Analytics";
            this.checkBoxSendGoogleAnalytics.UseVisualStyleBackColor = true;
            //
            // SettingsWindow
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(530, 442);
            this.Controls.Add(this.pnlHotkeysExtension);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.settingsWindow_FormClosing);
            this.pnlHotkeysExtension.ResumeLayout(false);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            this.tabPageContent.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberLatestClips)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExcludeImageClipsSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExcludeTextClipsSize)).EndInit();
            this.tabPageHotKeys.ResumeLayout(false);
            this.pnlHotkeys.ResumeLayout(false);
            this.pnlHotkeys.PerformLayout();
            this.tabPageFolders.ResumeLayout(false);
            this.pnlFolders.ResumeLayout(false);
            this.pnlFolders.PerformLayout();
            this.tabPageView.ResumeLayout(false);
            this.pnlView.ResumeLayout(false);
            this.pnlView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberLatestClipsContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberSearchResultsInContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOverrideDPIInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUIFontSizeInfo)).EndInit();
            this.tabPageScreenshots.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxScreenRecorMp4.ResumeLayout(false);
            this.groupBoxScreenRecorMp4.PerformLayout();
            this.groupBoxScreenRecordGif.ResumeLayout(false);
            this.groupBoxScreenRecordGif.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreenRecordMp4DurationInSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreenRecordGifDurationInSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenRecordMp4OutputFileLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenRecordGifOutputFileLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageTitleHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSelectClipsFolder)).EndInit();
            this.tabPageAppList.ResumeLayout(false);
            this.pnlAppList.ResumeLayout(false);
            this.pnlAppList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCreateNewRule)).EndInit();
            this.tabPageCopyMenuExtensions.ResumeLayout(false);
            this.groupBoxCopyMenuExtensions.ResumeLayout(false);
            this.groupBoxCopyMenuExtensions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCreateNewCopyMenuExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefreshCopyMenuExtensions)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
