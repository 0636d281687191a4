/*
 * Builds the settings dialog: a left column of tab buttons beside one container that stacks each
 * tab's panel, with Save and Cancel returning Yes or Cancel as DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using VelriNia.Common;
using VelriNia.Manager.Helpers;

using VelriNia.ScreenCapture;
using Google.Cloud.Firestore;
using VelriNia.Manager.Components;
using System.ComponentModel;
using System.Media;
using VelriNia.Localization;
using System.Linq.Expressions;

namespace VelriNia.Manager.Forms
{
    public partial class ConfigurationWindow : Form
    {
        #region Initialize...

        /// <summary>
        /// Containers suspend layout while their controls are configured and resume at the end, so
        /// tables do not re-lay out after each property change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelMainContainer = new System.Windows.Forms.TableLayoutPanel();
            this.buttonTabActions = new System.Windows.Forms.Button();
            this.btnResetHotkeysToDefaults = new System.Windows.Forms.Button();
            this.buttonTabAppList = new System.Windows.Forms.Button();
            this.buttonTabScreenshots = new System.Windows.Forms.Button();
            this.buttonTabView = new System.Windows.Forms.Button();
            this.buttonTabHotkeys = new System.Windows.Forms.Button();
            this.buttonTabFolders = new System.Windows.Forms.Button();
            this.buttonTabContent = new System.Windows.Forms.Button();
            this.buttonTabGeneral = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelTabContainer = new System.Windows.Forms.Panel();
            this.panelTabActions = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTabActions = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxRefreshCopyMenuExtensions = new System.Windows.Forms.PictureBox();
            this.listViewCopyMenuActionExtensions = new System.Windows.Forms.ListView();
            this.checkBoxCopyMenuActionsShowDescriptions = new System.Windows.Forms.CheckBox();
            this.pictureBoxCreateNewCopyMenuExtension = new System.Windows.Forms.PictureBox();
            this.lblCreateNewCopyMenuActionExtension = new System.Windows.Forms.Label();
            this.panelTabGeneral = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTabGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxStartupWithWindows = new System.Windows.Forms.CheckBox();
            this.checkBoxRecoverClipboard = new System.Windows.Forms.CheckBox();
            this.checkBoxAudioMessage = new System.Windows.Forms.CheckBox();
            this.checkBoxCheckUpdatesStartup = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayDeleteConfirmationDialog = new System.Windows.Forms.CheckBox();
            this.checkBoxShowFeatureNotifications = new System.Windows.Forms.CheckBox();
            this.checkBoxSendGoogleAnalytics = new System.Windows.Forms.CheckBox();
            this.lblPreviewClipTypes = new System.Windows.Forms.Label();
            this.comboBoxExPreviewClipTypes = new VelriNia.Manager.Components.ComboBoxEx();
            this.lblExitPrompt = new System.Windows.Forms.Label();
            this.comboBoxExitPrompt = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguages = new System.Windows.Forms.ComboBox();
            this.panelTabContent = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTabContent = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxIncludeTextInLatestClips = new System.Windows.Forms.CheckBox();
            this.checkBoxIncludeImageInLatestClips = new System.Windows.Forms.CheckBox();
            this.checkBoxIncludeFileInLatestClips = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableImageTransparencyOnClipboard = new System.Windows.Forms.CheckBox();
            this.checkBoxCopyUsedSavedClipToLatestClips = new System.Windows.Forms.CheckBox();
            this.numericUpDownMaxNumberLatestClips = new System.Windows.Forms.NumericUpDown();
            this.lblMaxNumberLatestClipsDescription = new System.Windows.Forms.Label();
            this.lblMouseBehaviour = new System.Windows.Forms.Label();
            this.radioButtonUseClip = new System.Windows.Forms.RadioButton();
            this.radioButtonEditClip = new System.Windows.Forms.RadioButton();
            this.lblWhenUsingLatestClip = new System.Windows.Forms.Label();
            this.comboBoxWhenUsingLatestClip = new System.Windows.Forms.ComboBox();
            this.lblFileExtensions = new System.Windows.Forms.Label();
            this.comboBoxExFileExtensions = new VelriNia.Manager.Components.ComboBoxEx();
            this.panelTabHotkeys = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTabHotkeys = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxSimplifyFormattingKeys = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableOpenGlobalContextMenuKeys = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableOpenGlobalContextMenu2Keys = new System.Windows.Forms.CheckBox();
            this.lblEnableAllHotkeys = new System.Windows.Forms.Label();
            this.textBoxOpenGlobalContextMenuKeys = new System.Windows.Forms.TextBox();
            this.textBoxOpenGlobalContextMenu2Keys = new System.Windows.Forms.TextBox();
            this.labelOpenGlobalContextMenu = new System.Windows.Forms.Label();
            this.labelOpenGlobalContextMenu2 = new System.Windows.Forms.Label();
            this.textBoxSimplifyFormattingKeys = new System.Windows.Forms.TextBox();
            this.labelSimplifyFormatting = new System.Windows.Forms.Label();
            this.checkBoxEnablePinnedClipsHotKeys = new System.Windows.Forms.CheckBox();
            this.textBoxGlobalContextMenuPinnedClipsHotKeys = new System.Windows.Forms.TextBox();
            this.labelPinnedClipsPopupHotkeys = new System.Windows.Forms.Label();
            this.checkBoxShowActionMenuKeys = new System.Windows.Forms.CheckBox();
            this.textBoxShowActionMenuKeys = new System.Windows.Forms.TextBox();
            this.labelShowActionMenu = new System.Windows.Forms.Label();
            this.checkBoxShowTranslateMenuKeys = new System.Windows.Forms.CheckBox();
            this.textBoxShowTranslateMenuKeys = new System.Windows.Forms.TextBox();
            this.labelShowTranslateMenu = new System.Windows.Forms.Label();
            this.checkBoxEnableScreenshotKeys = new System.Windows.Forms.CheckBox();
            this.textBoxGlobalScreenshotKeys = new System.Windows.Forms.TextBox();
            this.labelScreenshots = new System.Windows.Forms.Label();
            this.checkBoxCreateNewBlankClipKeys = new System.Windows.Forms.CheckBox();
            this.textBoxCreateNewBlankClipKeys = new System.Windows.Forms.TextBox();
            this.labelCreateNewBlankClip = new System.Windows.Forms.Label();
            this.checkBoxOpenRecentClipInEditorKeys = new System.Windows.Forms.CheckBox();
            this.textBoxOpenRecentClipInEditorKeys = new System.Windows.Forms.TextBox();
            this.labelOpenRecentClipInEditor = new System.Windows.Forms.Label();
            this.checkBoxSaveRecentClipAsFileKeys = new System.Windows.Forms.CheckBox();
            this.textBoxSaveRecentClipAsFileKeys = new System.Windows.Forms.TextBox();
            this.labelSaveRecentClipAsFile = new System.Windows.Forms.Label();
            this.checkBoxEnableAttachToClipboardKeys = new System.Windows.Forms.CheckBox();
            this.textBoxAttachToClipboardKeys = new System.Windows.Forms.TextBox();
            this.labelAttachToClipboard = new System.Windows.Forms.Label();
            this.checkBoxScreenRecordGifKeys = new System.Windows.Forms.CheckBox();
            this.textBoxScreenRecordGifKeys = new System.Windows.Forms.TextBox();
            this.labelScreenRecordGif = new System.Windows.Forms.Label();
            this.checkBoxScreenRecordMp4Keys = new System.Windows.Forms.CheckBox();
            this.textBoxScreenRecordMp4Keys = new System.Windows.Forms.TextBox();
            this.labelScreenRecordMp4 = new System.Windows.Forms.Label();
            this.checkBoxEnablePinnedHotKeys = new System.Windows.Forms.CheckBox();
            this.textBoxEnablePinnedHotKeys = new System.Windows.Forms.TextBox();
            this.labelEnablePinnedHotKeys = new System.Windows.Forms.Label();
            this.checkBoxEnableAll = new System.Windows.Forms.CheckBox();
            this.panelTabView = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTabView = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxClipFileTypeContextMenu = new System.Windows.Forms.CheckBox();
            this.checkBoxClipSizeContextMenu = new System.Windows.Forms.CheckBox();
            this.checkBoxUseFriendlyTimeInGrid = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayFileExtensions = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons = new System.Windows.Forms.CheckBox();
            this.numericUpDownMaxNumberLatestClipsContextMenu = new System.Windows.Forms.NumericUpDown();
            this.lblMaxNumberLatestClipsContextMenu = new System.Windows.Forms.Label();
            this.numericUpDownMaxNumberSearchResultsInContextMenu = new System.Windows.Forms.NumericUpDown();
            this.lblMaximumSearchResultsInContextMenu = new System.Windows.Forms.Label();
            this.pictureBoxUIFontSizeInfo = new System.Windows.Forms.PictureBox();
            this.comboBoxUIFontSize = new System.Windows.Forms.ComboBox();
            this.lblUIFontSize = new System.Windows.Forms.Label();
            this.checkBoxShowEmojisInPasteMenu = new System.Windows.Forms.CheckBox();
            this.checkBoxActivateSearchBarInPasteMenu = new System.Windows.Forms.CheckBox();
            this.cmbOverrideHighDPIScaling = new System.Windows.Forms.ComboBox();
            this.pictureBoxOverrideDPIInfo = new System.Windows.Forms.PictureBox();
            this.chkOverrideHighDPIScaling = new System.Windows.Forms.CheckBox();
            this.checkBoxResetMainWindowLocation = new System.Windows.Forms.CheckBox();
            this.panelTabAppList = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTabAppList = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxCreateNewRule = new System.Windows.Forms.PictureBox();
            this.lblCreateNewAppListItem = new System.Windows.Forms.Label();
            this.lvIgnoredApplications = new System.Windows.Forms.ListView();
            this.lblAppList = new System.Windows.Forms.Label();
            this.panelTabFolders = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTabFolders = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxRemovePrimaryFolder = new System.Windows.Forms.PictureBox();
            this.pictureBoxSelectClipsFolder = new System.Windows.Forms.PictureBox();
            this.lblPrimaryFolder = new System.Windows.Forms.Label();
            this.lblAddNewFolder = new System.Windows.Forms.Label();
            this.listViewFolders = new VelriNia.Manager.Components.ListViewEx();
            this.lblConnectedFolders = new System.Windows.Forms.Label();
            this.panelTabScreenshots = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTabScreenshots = new System.Windows.Forms.TableLayoutPanel();
            this.lblImageTitleFormat = new System.Windows.Forms.Label();
            this.textBoxImageTitleFormat = new VelriNia.Manager.Components.TextBoxEx();
            this.pictureBoxImageTitleHelp = new System.Windows.Forms.PictureBox();
            this.lblImageTitleFormatTestResult = new System.Windows.Forms.Label();
            this.lblScreenRecording = new System.Windows.Forms.Label();
            this.checkBoxHideWindowBeforeScreenRecording = new System.Windows.Forms.CheckBox();
            this.comboBoxScreenRecordCapturedAreaTransparent = new System.Windows.Forms.CheckBox();
            this.groupBoxScreenRecordGif = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelScreenRecordGif = new System.Windows.Forms.TableLayoutPanel();
            this.labelScreenRecordGifDurationInSeconds = new System.Windows.Forms.Label();
            this.numericUpDownScreenRecordGifDurationInSeconds = new System.Windows.Forms.NumericUpDown();
            this.labelApplyScalingToResizeOutputImage = new System.Windows.Forms.Label();
            this.labelApplyCompressionToReduceGifFileSze = new System.Windows.Forms.Label();
            this.labelOutputGifFileLocation = new System.Windows.Forms.Label();
            this.textBoxScreenRecordGifOutputFileLocation = new System.Windows.Forms.TextBox();
            this.pictureBoxScreenRecordGifOutputFileLocation = new System.Windows.Forms.PictureBox();
            this.comboBoxScreenRecordGifCompression = new System.Windows.Forms.ComboBox();
            this.comboBoxScreenRecordGifResolution = new System.Windows.Forms.ComboBox();
            this.groupBoxScreenRecorMp4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelScreenRecorMp4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelScreenRecordMp4DurationInSeconds = new System.Windows.Forms.Label();
            this.numericUpDownScreenRecordMp4DurationInSeconds = new System.Windows.Forms.NumericUpDown();
            this.labelApplyScalingToChangeVideoResolution = new System.Windows.Forms.Label();
            this.labelApplyCompressionToReduceMP4FileSze = new System.Windows.Forms.Label();
            this.labelOutputMP4FileLocation = new System.Windows.Forms.Label();
            this.pictureBoxScreenRecordMp4OutputFileLocation = new System.Windows.Forms.PictureBox();
            this.textBoxScreenRecordMp4OutputFileLocation = new System.Windows.Forms.TextBox();
            this.comboBoxScreenRecordMp4Compression = new System.Windows.Forms.ComboBox();
            this.comboBoxScreenRecordMp4Resolution = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelExcludeText = new System.Windows.Forms.Panel();
            this.panelExcludeImage = new System.Windows.Forms.Panel();
            this.panelMaxNumberLatestClips = new System.Windows.Forms.Panel();
            this.panelScreenRecordGifDurationInSeconds = new System.Windows.Forms.Panel();
            this.panelScreenRecordMp4DurationInSeconds = new System.Windows.Forms.Panel();
            this.panelMaxNumberLatestClipsContextMenu = new System.Windows.Forms.Panel();
            this.panelMaxNumberSearchResultsInContextMenu = new System.Windows.Forms.Panel();
            this.checkBoxExcludeTextClipsSize = new System.Windows.Forms.CheckBox();
            this.numericUpDownExcludeTextClipsSize = new System.Windows.Forms.NumericUpDown();
            this.lblExcludeTextClipsFormat = new System.Windows.Forms.Label();
            this.checkBoxExcludeImageClipsSize = new System.Windows.Forms.CheckBox();
            this.numericUpDownExcludeImageClipsSize = new System.Windows.Forms.NumericUpDown();
            this.lblExcludeImageClipsFormat = new System.Windows.Forms.Label();
            this.tableLayoutPanelMainContainer.SuspendLayout();
            this.panelTabContainer.SuspendLayout();
            this.panelTabActions.SuspendLayout();
            this.tableLayoutPanelTabActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefreshCopyMenuExtensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCreateNewCopyMenuExtension)).BeginInit();
            this.panelTabGeneral.SuspendLayout();
            this.tableLayoutPanelTabGeneral.SuspendLayout();
            this.panelTabContent.SuspendLayout();
            this.tableLayoutPanelTabContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberLatestClips)).BeginInit();
            this.panelTabHotkeys.SuspendLayout();
            this.tableLayoutPanelTabHotkeys.SuspendLayout();
            this.panelTabView.SuspendLayout();
            this.tableLayoutPanelTabView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberLatestClipsContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberSearchResultsInContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUIFontSizeInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOverrideDPIInfo)).BeginInit();
            this.panelTabAppList.SuspendLayout();
            this.tableLayoutPanelTabAppList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCreateNewRule)).BeginInit();
            this.panelTabFolders.SuspendLayout();
            this.tableLayoutPanelTabFolders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRemovePrimaryFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSelectClipsFolder)).BeginInit();
            this.panelTabScreenshots.SuspendLayout();
            this.tableLayoutPanelTabScreenshots.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageTitleHelp)).BeginInit();
            this.groupBoxScreenRecordGif.SuspendLayout();
            this.tableLayoutPanelScreenRecordGif.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreenRecordGifDurationInSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenRecordGifOutputFileLocation)).BeginInit();
            this.groupBoxScreenRecorMp4.SuspendLayout();
            this.tableLayoutPanelScreenRecorMp4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreenRecordMp4DurationInSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenRecordMp4OutputFileLocation)).BeginInit();
            this.panelExcludeText.SuspendLayout();
            this.panelExcludeImage.SuspendLayout();
            this.panelMaxNumberLatestClips.SuspendLayout();
            this.panelScreenRecordGifDurationInSeconds.SuspendLayout();
            this.panelScreenRecordMp4DurationInSeconds.SuspendLayout();
            this.panelMaxNumberLatestClipsContextMenu.SuspendLayout();
            this.panelMaxNumberSearchResultsInContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExcludeTextClipsSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExcludeImageClipsSize)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMainContainer
            // 
            this.tableLayoutPanelMainContainer.ColumnCount = 5;
            this.tableLayoutPanelMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanelMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanelMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanelMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelMainContainer.Controls.Add(this.buttonTabActions, 0, 8);
            this.tableLayoutPanelMainContainer.Controls.Add(this.btnResetHotkeysToDefaults, 0, 16);
            this.tableLayoutPanelMainContainer.Controls.Add(this.buttonTabAppList, 0, 7);
            this.tableLayoutPanelMainContainer.Controls.Add(this.buttonTabScreenshots, 0, 6);
            this.tableLayoutPanelMainContainer.Controls.Add(this.buttonTabView, 0, 5);
            this.tableLayoutPanelMainContainer.Controls.Add(this.buttonTabHotkeys, 0, 3);
            this.tableLayoutPanelMainContainer.Controls.Add(this.buttonTabFolders, 0, 4);
            this.tableLayoutPanelMainContainer.Controls.Add(this.buttonTabContent, 0, 2);
            this.tableLayoutPanelMainContainer.Controls.Add(this.buttonTabGeneral, 0, 1);
            this.tableLayoutPanelMainContainer.Controls.Add(this.btnSave, 3, 16);
            this.tableLayoutPanelMainContainer.Controls.Add(this.btnCancel, 2, 16);
            this.tableLayoutPanelMainContainer.Controls.Add(this.panelTabContainer, 1, 1);
            this.tableLayoutPanelMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMainContainer.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMainContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMainContainer.Name = "tableLayoutPanelMainContainer";
            this.tableLayoutPanelMainContainer.RowCount = 18;
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMainContainer.Size = new System.Drawing.Size(624, 501);
            this.tableLayoutPanelMainContainer.TabIndex = 0;
            // 
            // buttonTabActions
            // 
            this.buttonTabActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTabActions.Location = new System.Drawing.Point(0, 220);
            this.buttonTabActions.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTabActions.Name = ConfigurationWindow.buttonNameActions;
            this.buttonTabActions.Size = new System.Drawing.Size(140, 30);
            this.buttonTabActions.TabIndex = 410;
            this.buttonTabActions.Text = "Actions";
            this.buttonTabActions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTabActions.UseVisualStyleBackColor = true;
            // 
            // btnResetHotkeysToDefaults
            // 
            this.tableLayoutPanelMainContainer.SetColumnSpan(this.btnResetHotkeysToDefaults, 2);
            this.btnResetHotkeysToDefaults.Location = new System.Drawing.Point(3, 460);
            this.btnResetHotkeysToDefaults.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnResetHotkeysToDefaults.Name = ConfigurationWindow.buttonNameResetHotkeysToDefaults;
            this.btnResetHotkeysToDefaults.Size = new System.Drawing.Size(300, 28);
            this.btnResetHotkeysToDefaults.TabIndex = 408;
            this.btnResetHotkeysToDefaults.Text = "Reset default hotkey settings";
            this.btnResetHotkeysToDefaults.UseVisualStyleBackColor = false;
            this.btnResetHotkeysToDefaults.Click += new System.EventHandler(this.btnResetHotkeysToDefaults_Click);
            // 
            // buttonTabAppList
            // 
            this.buttonTabAppList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTabAppList.Location = new System.Drawing.Point(0, 190);
            this.buttonTabAppList.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTabAppList.Name = ConfigurationWindow.buttonNameAppList;
            this.buttonTabAppList.Size = new System.Drawing.Size(140, 30);
            this.buttonTabAppList.TabIndex = 7;
            this.buttonTabAppList.Text = "App List";
            this.buttonTabAppList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTabAppList.UseVisualStyleBackColor = true;
            // 
            // buttonTabScreenshots
            // 
            this.buttonTabScreenshots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTabScreenshots.Location = new System.Drawing.Point(0, 160);
            this.buttonTabScreenshots.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTabScreenshots.Name = ConfigurationWindow.buttonNameScreenshots;
            this.buttonTabScreenshots.Size = new System.Drawing.Size(140, 30);
            this.buttonTabScreenshots.TabIndex = 6;
            this.buttonTabScreenshots.Text = "Screenshots";
            this.buttonTabScreenshots.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTabScreenshots.UseVisualStyleBackColor = true;
            // 
            // buttonTabView
            // 
            this.buttonTabView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTabView.Location = new System.Drawing.Point(0, 130);
            this.buttonTabView.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTabView.Name = ConfigurationWindow.buttonNameView;
            this.buttonTabView.Size = new System.Drawing.Size(140, 30);
            this.buttonTabView.TabIndex = 5;
            this.buttonTabView.Text = "View";
            this.buttonTabView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTabView.UseVisualStyleBackColor = true;
            // 
            // buttonTabHotkeys
            // 
            this.buttonTabHotkeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTabHotkeys.Location = new System.Drawing.Point(0, 70);
            this.buttonTabHotkeys.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTabHotkeys.Name = ConfigurationWindow.buttonNameHotkeys;
            this.buttonTabHotkeys.Size = new System.Drawing.Size(140, 30);
            this.buttonTabHotkeys.TabIndex = 3;
            this.buttonTabHotkeys.Text = "Hotkeys";
            this.buttonTabHotkeys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTabHotkeys.UseVisualStyleBackColor = true;
            // 
            // buttonTabFolders
            // 
            this.buttonTabFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTabFolders.Location = new System.Drawing.Point(0, 100);
            this.buttonTabFolders.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTabFolders.Name = ConfigurationWindow.buttonNameFolders;
            this.buttonTabFolders.Size = new System.Drawing.Size(140, 30);
            this.buttonTabFolders.TabIndex = 4;
            this.buttonTabFolders.Text = "Folders";
            this.buttonTabFolders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTabFolders.UseVisualStyleBackColor = true;
            // 
            // buttonTabContent
            // 
            this.buttonTabContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTabContent.Location = new System.Drawing.Point(0, 40);
            this.buttonTabContent.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTabContent.Name = ConfigurationWindow.buttonNameContent;
            this.buttonTabContent.Size = new System.Drawing.Size(140, 30);
            this.buttonTabContent.TabIndex = 2;
            this.buttonTabContent.Text = "Content";
            this.buttonTabContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTabContent.UseVisualStyleBackColor = true;
            // 
            // buttonTabGeneral
            // 
            this.buttonTabGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTabGeneral.Location = new System.Drawing.Point(0, 10);
            this.buttonTabGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTabGeneral.Name = ConfigurationWindow.buttonNameGeneral;
            this.buttonTabGeneral.Size = new System.Drawing.Size(140, 30);
            this.buttonTabGeneral.TabIndex = 1;
            this.buttonTabGeneral.Text = "General";
            this.buttonTabGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTabGeneral.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnSave.Location = new System.Drawing.Point(485, 463);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 28);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(369, 463);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 28);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panelTabContainer
            // 
            this.panelTabContainer.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelMainContainer.SetColumnSpan(this.panelTabContainer, 3);
            this.panelTabContainer.Controls.Add(this.panelTabActions);
            this.panelTabContainer.Controls.Add(this.panelTabGeneral);
            this.panelTabContainer.Controls.Add(this.panelTabContent);
            this.panelTabContainer.Controls.Add(this.panelTabHotkeys);
            this.panelTabContainer.Controls.Add(this.panelTabView);
            this.panelTabContainer.Controls.Add(this.panelTabAppList);
            this.panelTabContainer.Controls.Add(this.panelTabFolders);
            this.panelTabContainer.Controls.Add(this.panelTabScreenshots);
            this.panelTabContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTabContainer.Location = new System.Drawing.Point(140, 10);
            this.panelTabContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelTabContainer.Name = "panelTabContainer";
            this.tableLayoutPanelMainContainer.SetRowSpan(this.panelTabContainer, 14);
            this.panelTabContainer.Size = new System.Drawing.Size(482, 420);
            this.panelTabContainer.TabIndex = 409;
            // 
            // panelTabActions
            // 
            this.panelTabActions.Controls.Add(this.tableLayoutPanelTabActions);
            this.panelTabActions.Location = new System.Drawing.Point(457, 355);
            this.panelTabActions.BackgroundImage = VelriNia.Manager.Properties.Resources.please_wait_icon;
            this.panelTabActions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelTabActions.Name = "panelTabActions";
            this.panelTabActions.Size = new System.Drawing.Size(418, 55);
            this.panelTabActions.TabIndex = 6;
            // 
            // tableLayoutPanelTabActions
            // 
            this.tableLayoutPanelTabActions.ColumnCount = 3;
            this.tableLayoutPanelTabActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabActions.Controls.Add(this.pictureBoxRefreshCopyMenuExtensions, 0, 2);
            this.tableLayoutPanelTabActions.Controls.Add(this.listViewCopyMenuActionExtensions, 0, 1);
            this.tableLayoutPanelTabActions.Controls.Add(this.checkBoxCopyMenuActionsShowDescriptions, 0, 0);
            this.tableLayoutPanelTabActions.Controls.Add(this.pictureBoxCreateNewCopyMenuExtension, 2, 2);
            this.tableLayoutPanelTabActions.Controls.Add(this.lblCreateNewCopyMenuActionExtension, 1, 2);
            this.tableLayoutPanelTabActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTabActions.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTabActions.Name = "tableLayoutPanelTabActions";
            this.tableLayoutPanelTabActions.RowCount = 3;
            this.tableLayoutPanelTabActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabActions.Size = new System.Drawing.Size(418, 55);
            this.tableLayoutPanelTabActions.TabIndex = 0;
            // 
            // pictureBoxRefreshCopyMenuExtensions
            // 
            this.pictureBoxRefreshCopyMenuExtensions.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRefreshCopyMenuExtensions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxRefreshCopyMenuExtensions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxRefreshCopyMenuExtensions.Image = VelriNia.Manager.Properties.Resources.refresh_actions;
            this.pictureBoxRefreshCopyMenuExtensions.Location = new System.Drawing.Point(3, 28);
            this.pictureBoxRefreshCopyMenuExtensions.Name = "pictureBoxRefreshCopyMenuExtensions";
            this.pictureBoxRefreshCopyMenuExtensions.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRefreshCopyMenuExtensions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxRefreshCopyMenuExtensions.TabIndex = 5;
            this.pictureBoxRefreshCopyMenuExtensions.TabStop = false;
            this.pictureBoxRefreshCopyMenuExtensions.Click += new System.EventHandler(this.pictureBoxRefreshCopyMenuExtensions_Click);
            // 
            // listViewCopyMenuActionExtensions
            // 
            this.listViewCopyMenuActionExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewCopyMenuActionExtensions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewCopyMenuActionExtensions.CheckBoxes = true;
            this.tableLayoutPanelTabActions.SetColumnSpan(this.listViewCopyMenuActionExtensions, 3);
            this.listViewCopyMenuActionExtensions.FullRowSelect = true;
            this.listViewCopyMenuActionExtensions.GridLines = true;
            this.listViewCopyMenuActionExtensions.HideSelection = false;
            this.listViewCopyMenuActionExtensions.Location = new System.Drawing.Point(2, 30);
            this.listViewCopyMenuActionExtensions.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.listViewCopyMenuActionExtensions.Name = "listViewCopyMenuActionExtensions";
            this.listViewCopyMenuActionExtensions.Size = new System.Drawing.Size(414, 1);
            this.listViewCopyMenuActionExtensions.TabIndex = 4;
            this.listViewCopyMenuActionExtensions.UseCompatibleStateImageBehavior = false;
            this.listViewCopyMenuActionExtensions.View = System.Windows.Forms.View.Details;
            // 
            // checkBoxCopyMenuActionsShowDescriptions
            // 
            this.checkBoxCopyMenuActionsShowDescriptions.AutoSize = true;
            this.tableLayoutPanelTabActions.SetColumnSpan(this.checkBoxCopyMenuActionsShowDescriptions, 3);
            this.checkBoxCopyMenuActionsShowDescriptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxCopyMenuActionsShowDescriptions.Location = new System.Drawing.Point(7, 3);
            this.checkBoxCopyMenuActionsShowDescriptions.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.checkBoxCopyMenuActionsShowDescriptions.Name = "checkBoxCopyMenuActionsShowDescriptions";
            this.checkBoxCopyMenuActionsShowDescriptions.Size = new System.Drawing.Size(408, 24);
            this.checkBoxCopyMenuActionsShowDescriptions.TabIndex = 3;
            this.checkBoxCopyMenuActionsShowDescriptions.Text = "Show descriptions for the actions";
            this.checkBoxCopyMenuActionsShowDescriptions.UseVisualStyleBackColor = true;
            // 
            // pictureBoxCreateNewCopyMenuExtension
            // 
            this.pictureBoxCreateNewCopyMenuExtension.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCreateNewCopyMenuExtension.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxCreateNewCopyMenuExtension.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxCreateNewCopyMenuExtension.Image = VelriNia.Manager.Properties.Resources.add_rule;
            this.pictureBoxCreateNewCopyMenuExtension.Location = new System.Drawing.Point(391, 28);
            this.pictureBoxCreateNewCopyMenuExtension.Name = "pictureBoxCreateNewCopyMenuExtension";
            this.pictureBoxCreateNewCopyMenuExtension.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxCreateNewCopyMenuExtension.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCreateNewCopyMenuExtension.TabIndex = 6;
            this.pictureBoxCreateNewCopyMenuExtension.TabStop = false;
            this.pictureBoxCreateNewCopyMenuExtension.Click += new System.EventHandler(this.pictureBoxCreateNewCopyMenuExtension_Click);
            // 
            // lblCreateNewCopyMenuActionExtension
            // 
            this.lblCreateNewCopyMenuActionExtension.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreateNewCopyMenuActionExtension.Location = new System.Drawing.Point(30, 25);
            this.lblCreateNewCopyMenuActionExtension.Margin = new System.Windows.Forms.Padding(0);
            this.lblCreateNewCopyMenuActionExtension.Name = "lblCreateNewCopyMenuActionExtension";
            this.lblCreateNewCopyMenuActionExtension.Size = new System.Drawing.Size(358, 30);
            this.lblCreateNewCopyMenuActionExtension.TabIndex = 406;
            this.lblCreateNewCopyMenuActionExtension.Text = "Create a new action";
            this.lblCreateNewCopyMenuActionExtension.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelTabGeneral
            // 
            this.panelTabGeneral.Controls.Add(this.tableLayoutPanelTabGeneral);
            this.panelTabGeneral.Location = new System.Drawing.Point(460, 5);
            this.panelTabGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.panelTabGeneral.Name = "panelTabGeneral";
            this.panelTabGeneral.Size = new System.Drawing.Size(426, 25);
            this.panelTabGeneral.TabIndex = 0;
            this.panelTabGeneral.TabStop = true;
            // 
            // tableLayoutPanelTabGeneral
            // 
            this.tableLayoutPanelTabGeneral.ColumnCount = 1;
            this.tableLayoutPanelTabGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabGeneral.Controls.Add(this.checkBoxStartupWithWindows, 0, 0);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.checkBoxRecoverClipboard, 0, 1);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.checkBoxAudioMessage, 0, 2);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.checkBoxCheckUpdatesStartup, 0, 3);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.checkBoxDisplayDeleteConfirmationDialog, 0, 4);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.checkBoxShowFeatureNotifications, 0, 5);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.checkBoxSendGoogleAnalytics, 0, 6);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.lblPreviewClipTypes, 0, 7);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.comboBoxExPreviewClipTypes, 0, 8);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.lblExitPrompt, 0, 9);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.comboBoxExitPrompt, 0, 10);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.lblLanguage, 0, 11);
            this.tableLayoutPanelTabGeneral.Controls.Add(this.comboBoxLanguages, 0, 12);
            this.tableLayoutPanelTabGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTabGeneral.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTabGeneral.Name = "tableLayoutPanelTabGeneral";
            this.tableLayoutPanelTabGeneral.RowCount = 14;
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabGeneral.Size = new System.Drawing.Size(426, 25);
            this.tableLayoutPanelTabGeneral.TabIndex = 0;
            // 
            // checkBoxStartupWithWindows
            // 
            this.checkBoxStartupWithWindows.AutoSize = true;
            this.checkBoxStartupWithWindows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxStartupWithWindows.Location = new System.Drawing.Point(10, 5);
            this.checkBoxStartupWithWindows.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxStartupWithWindows.Name = "checkBoxStartupWithWindows";
            this.checkBoxStartupWithWindows.Size = new System.Drawing.Size(413, 25);
            this.checkBoxStartupWithWindows.TabIndex = 114;
            this.checkBoxStartupWithWindows.Text = "Startup with Windows";
            this.checkBoxStartupWithWindows.UseVisualStyleBackColor = true;
            // 
            // checkBoxRecoverClipboard
            // 
            this.checkBoxRecoverClipboard.AutoSize = true;
            this.checkBoxRecoverClipboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxRecoverClipboard.Location = new System.Drawing.Point(10, 35);
            this.checkBoxRecoverClipboard.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxRecoverClipboard.Name = "checkBoxRecoverClipboard";
            this.checkBoxRecoverClipboard.Size = new System.Drawing.Size(413, 25);
            this.checkBoxRecoverClipboard.TabIndex = 115;
            this.checkBoxRecoverClipboard.Text = "Recover clipboard after reboot";
            this.checkBoxRecoverClipboard.UseVisualStyleBackColor = true;
            // 
            // checkBoxAudioMessage
            // 
            this.checkBoxAudioMessage.AutoSize = true;
            this.checkBoxAudioMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxAudioMessage.Location = new System.Drawing.Point(10, 65);
            this.checkBoxAudioMessage.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxAudioMessage.Name = "checkBoxAudioMessage";
            this.checkBoxAudioMessage.Size = new System.Drawing.Size(413, 25);
            this.checkBoxAudioMessage.TabIndex = 116;
            this.checkBoxAudioMessage.Text = "Audio message";
            this.checkBoxAudioMessage.UseVisualStyleBackColor = true;
            // 
            // checkBoxCheckUpdatesStartup
            // 
            this.checkBoxCheckUpdatesStartup.AutoSize = true;
            this.checkBoxCheckUpdatesStartup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxCheckUpdatesStartup.Location = new System.Drawing.Point(10, 95);
            this.checkBoxCheckUpdatesStartup.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxCheckUpdatesStartup.Name = "checkBoxCheckUpdatesStartup";
            this.checkBoxCheckUpdatesStartup.Size = new System.Drawing.Size(413, 25);
            this.checkBoxCheckUpdatesStartup.TabIndex = 117;
            this.checkBoxCheckUpdatesStartup.Text = "Check for updates on startup";
            this.checkBoxCheckUpdatesStartup.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayDeleteConfirmationDialog
            // 
            this.checkBoxDisplayDeleteConfirmationDialog.AutoSize = true;
            this.checkBoxDisplayDeleteConfirmationDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxDisplayDeleteConfirmationDialog.Location = new System.Drawing.Point(10, 125);
            this.checkBoxDisplayDeleteConfirmationDialog.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxDisplayDeleteConfirmationDialog.Name = "checkBoxDisplayDeleteConfirmationDialog";
            this.checkBoxDisplayDeleteConfirmationDialog.Size = new System.Drawing.Size(413, 25);
            this.checkBoxDisplayDeleteConfirmationDialog.TabIndex = 118;
            this.checkBoxDisplayDeleteConfirmationDialog.Text = "Display delete confirmation dialog";
            this.checkBoxDisplayDeleteConfirmationDialog.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowFeatureNotifications
            // 
            this.checkBoxShowFeatureNotifications.AutoSize = true;
            this.checkBoxShowFeatureNotifications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowFeatureNotifications.Location = new System.Drawing.Point(10, 155);
            this.checkBoxShowFeatureNotifications.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxShowFeatureNotifications.Name = "checkBoxShowFeatureNotifications";
            this.checkBoxShowFeatureNotifications.Size = new System.Drawing.Size(413, 25);
            this.checkBoxShowFeatureNotifications.TabIndex = 119;
            this.checkBoxShowFeatureNotifications.Text = "Show feature notifications";
            this.checkBoxShowFeatureNotifications.UseVisualStyleBackColor = true;
            // 
            // checkBoxSendGoogleAnalytics
            // 
            this.checkBoxSendGoogleAnalytics.AutoSize = true;
            this.checkBoxSendGoogleAnalytics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxSendGoogleAnalytics.Location = new System.Drawing.Point(10, 155);
            this.checkBoxSendGoogleAnalytics.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxSendGoogleAnalytics.Name = "checkBoxSendGoogleAnalytics";
            this.checkBoxSendGoogleAnalytics.Size = new System.Drawing.Size(413, 25);
            this.checkBoxSendGoogleAnalytics.TabIndex = 119;
            this.checkBoxSendGoogleAnalytics.Text = "Send data to Google Analytics";
            this.checkBoxSendGoogleAnalytics.UseVisualStyleBackColor = true;
            // 
            // lblPreviewClipTypes
            // 
            this.lblPreviewClipTypes.AutoSize = true;
            this.lblPreviewClipTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPreviewClipTypes.Location = new System.Drawing.Point(10, 194);
            this.lblPreviewClipTypes.Margin = new System.Windows.Forms.Padding(10, 14, 3, 3);
            this.lblPreviewClipTypes.Name = "lblPreviewClipTypes";
            this.lblPreviewClipTypes.Size = new System.Drawing.Size(413, 13);
            this.lblPreviewClipTypes.TabIndex = 200;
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
            this.comboBoxExPreviewClipTypes.Location = new System.Drawing.Point(10, 213);
            this.comboBoxExPreviewClipTypes.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBoxExPreviewClipTypes.Name = "comboBoxExPreviewClipTypes";
            this.comboBoxExPreviewClipTypes.Size = new System.Drawing.Size(280, 23);
            this.comboBoxExPreviewClipTypes.TabIndex = 201;
            this.comboBoxExPreviewClipTypes.Tooltip = null;
            this.comboBoxExPreviewClipTypes.ValueSeparator = ", ";
            this.comboBoxExPreviewClipTypes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            // 
            // lblExitPrompt
            // 
            this.lblExitPrompt.AutoSize = true;
            this.lblExitPrompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExitPrompt.Location = new System.Drawing.Point(10, 254);
            this.lblExitPrompt.Margin = new System.Windows.Forms.Padding(10, 14, 3, 3);
            this.lblExitPrompt.Name = "lblExitPrompt";
            this.lblExitPrompt.Size = new System.Drawing.Size(413, 13);
            this.lblExitPrompt.TabIndex = 202;
            this.lblExitPrompt.Text = "Action when red X-button is clicked";
            // 
            // comboBoxExitPrompt
            // 
            this.comboBoxExitPrompt.BackColor = System.Drawing.Color.White;
            this.comboBoxExitPrompt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExitPrompt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExitPrompt.FormattingEnabled = true;
            this.comboBoxExitPrompt.Location = new System.Drawing.Point(10, 273);
            this.comboBoxExitPrompt.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBoxExitPrompt.Name = "comboBoxExitPrompt";
            this.comboBoxExitPrompt.Size = new System.Drawing.Size(280, 23);
            this.comboBoxExitPrompt.TabIndex = 203;
            this.comboBoxExitPrompt.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLanguage.Location = new System.Drawing.Point(10, 314);
            this.lblLanguage.Margin = new System.Windows.Forms.Padding(10, 14, 3, 3);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(413, 13);
            this.lblLanguage.TabIndex = 204;
            this.lblLanguage.Text = "Language";
            // 
            // comboBoxLanguages
            // 
            this.comboBoxLanguages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguages.FormattingEnabled = true;
            this.comboBoxLanguages.Location = new System.Drawing.Point(10, 333);
            this.comboBoxLanguages.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBoxLanguages.Name = "comboBoxLanguages";
            this.comboBoxLanguages.Size = new System.Drawing.Size(280, 23);
            this.comboBoxLanguages.TabIndex = 205;
            this.comboBoxLanguages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
            // 
            // panelTabContent
            // 
            this.panelTabContent.BackColor = System.Drawing.Color.White;
            this.panelTabContent.Controls.Add(this.tableLayoutPanelTabContent);
            this.panelTabContent.Location = new System.Drawing.Point(15, 5);
            this.panelTabContent.Margin = new System.Windows.Forms.Padding(0);
            this.panelTabContent.Name = "panelTabContent";
            this.panelTabContent.Size = new System.Drawing.Size(398, 402);
            this.panelTabContent.TabIndex = 1;
            this.panelTabContent.TabStop = true;
            // 
            // tableLayoutPanelTabContent
            // 
            this.tableLayoutPanelTabContent.ColumnCount = 8;
            this.tableLayoutPanelTabContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelTabContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabContent.Controls.Add(this.checkBoxIncludeTextInLatestClips, 0, 0);
            this.tableLayoutPanelTabContent.Controls.Add(this.checkBoxIncludeImageInLatestClips, 0, 2);
            this.tableLayoutPanelTabContent.Controls.Add(this.checkBoxIncludeFileInLatestClips, 0, 4);
            this.tableLayoutPanelTabContent.Controls.Add(this.checkBoxEnableImageTransparencyOnClipboard, 0, 5);
            this.tableLayoutPanelTabContent.Controls.Add(this.checkBoxCopyUsedSavedClipToLatestClips, 0, 6);
            this.tableLayoutPanelTabContent.Controls.Add(this.panelMaxNumberLatestClips, 0, 7);
            this.tableLayoutPanelTabContent.Controls.Add(this.lblMaxNumberLatestClipsDescription, 2, 7);
            this.tableLayoutPanelTabContent.Controls.Add(this.lblMouseBehaviour, 0, 8);
            this.tableLayoutPanelTabContent.Controls.Add(this.radioButtonUseClip, 0, 9);
            this.tableLayoutPanelTabContent.Controls.Add(this.radioButtonEditClip, 5, 9);
            this.tableLayoutPanelTabContent.Controls.Add(this.lblWhenUsingLatestClip, 0, 10);
            this.tableLayoutPanelTabContent.Controls.Add(this.comboBoxWhenUsingLatestClip, 0, 11);
            this.tableLayoutPanelTabContent.Controls.Add(this.lblFileExtensions, 0, 12);
            this.tableLayoutPanelTabContent.Controls.Add(this.comboBoxExFileExtensions, 0, 13);
            this.tableLayoutPanelTabContent.Controls.Add(this.panelExcludeText, 1, 1);
            this.tableLayoutPanelTabContent.Controls.Add(this.panelExcludeImage, 1, 3);
            this.tableLayoutPanelTabContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTabContent.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTabContent.Name = "tableLayoutPanelTabContent";
            this.tableLayoutPanelTabContent.RowCount = 15;
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelTabContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabContent.Size = new System.Drawing.Size(398, 402);
            this.tableLayoutPanelTabContent.TabIndex = 0;
            // 
            // checkBoxIncludeTextInLatestClips
            // 
            this.checkBoxIncludeTextInLatestClips.AutoSize = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.checkBoxIncludeTextInLatestClips, 8);
            this.checkBoxIncludeTextInLatestClips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxIncludeTextInLatestClips.Location = new System.Drawing.Point(10, 5);
            this.checkBoxIncludeTextInLatestClips.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxIncludeTextInLatestClips.Name = "checkBoxIncludeTextInLatestClips";
            this.checkBoxIncludeTextInLatestClips.Size = new System.Drawing.Size(257, 25);
            this.checkBoxIncludeTextInLatestClips.TabIndex = 1005;
            this.checkBoxIncludeTextInLatestClips.Tag = "";
            this.checkBoxIncludeTextInLatestClips.Text = "Include text in Latest Clips";
            this.checkBoxIncludeTextInLatestClips.UseVisualStyleBackColor = true;
            this.checkBoxIncludeTextInLatestClips.CheckedChanged += new System.EventHandler(this.checkBoxIncludeTextInLatestClips_CheckedChanged);
            // 
            // checkBoxIncludeImageInLatestClips
            // 
            this.checkBoxIncludeImageInLatestClips.AutoSize = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.checkBoxIncludeImageInLatestClips, 8);
            this.checkBoxIncludeImageInLatestClips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxIncludeImageInLatestClips.Location = new System.Drawing.Point(10, 65);
            this.checkBoxIncludeImageInLatestClips.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxIncludeImageInLatestClips.Name = "checkBoxIncludeImageInLatestClips";
            this.checkBoxIncludeImageInLatestClips.Size = new System.Drawing.Size(257, 25);
            this.checkBoxIncludeImageInLatestClips.TabIndex = 1009;
            this.checkBoxIncludeImageInLatestClips.Text = "Include images in Latest Clips";
            this.checkBoxIncludeImageInLatestClips.UseVisualStyleBackColor = true;
            this.checkBoxIncludeImageInLatestClips.CheckedChanged += new System.EventHandler(this.checkBoxIncludeImageInLatestClips_CheckedChanged);
            // 
            // checkBoxIncludeFileInLatestClips
            // 
            this.checkBoxIncludeFileInLatestClips.AutoSize = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.checkBoxIncludeFileInLatestClips, 8);
            this.checkBoxIncludeFileInLatestClips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxIncludeFileInLatestClips.Location = new System.Drawing.Point(10, 125);
            this.checkBoxIncludeFileInLatestClips.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxIncludeFileInLatestClips.Name = "checkBoxIncludeFileInLatestClips";
            this.checkBoxIncludeFileInLatestClips.Size = new System.Drawing.Size(257, 25);
            this.checkBoxIncludeFileInLatestClips.TabIndex = 1013;
            this.checkBoxIncludeFileInLatestClips.Text = "Include files in Latest Clips";
            this.checkBoxIncludeFileInLatestClips.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableImageTransparencyOnClipboard
            // 
            this.checkBoxEnableImageTransparencyOnClipboard.AutoSize = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.checkBoxEnableImageTransparencyOnClipboard, 8);
            this.checkBoxEnableImageTransparencyOnClipboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxEnableImageTransparencyOnClipboard.Location = new System.Drawing.Point(10, 155);
            this.checkBoxEnableImageTransparencyOnClipboard.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxEnableImageTransparencyOnClipboard.Name = "checkBoxEnableImageTransparencyOnClipboard";
            this.checkBoxEnableImageTransparencyOnClipboard.Size = new System.Drawing.Size(257, 25);
            this.checkBoxEnableImageTransparencyOnClipboard.TabIndex = 1015;
            this.checkBoxEnableImageTransparencyOnClipboard.Text = "Enable image transparency on clipboard";
            this.checkBoxEnableImageTransparencyOnClipboard.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyUsedSavedClipToLatestClips
            // 
            this.checkBoxCopyUsedSavedClipToLatestClips.AutoSize = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.checkBoxCopyUsedSavedClipToLatestClips, 8);
            this.checkBoxCopyUsedSavedClipToLatestClips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxCopyUsedSavedClipToLatestClips.Location = new System.Drawing.Point(10, 185);
            this.checkBoxCopyUsedSavedClipToLatestClips.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxCopyUsedSavedClipToLatestClips.Name = "checkBoxCopyUsedSavedClipToLatestClips";
            this.checkBoxCopyUsedSavedClipToLatestClips.Size = new System.Drawing.Size(257, 25);
            this.checkBoxCopyUsedSavedClipToLatestClips.TabIndex = 1016;
            this.checkBoxCopyUsedSavedClipToLatestClips.Text = "Copy a used saved clip to the latest clips";
            this.checkBoxCopyUsedSavedClipToLatestClips.UseVisualStyleBackColor = true;
            // 
            // numericUpDownMaxNumberLatestClips
            // 
            this.numericUpDownMaxNumberLatestClips.Location = new System.Drawing.Point(8, 4);
            this.numericUpDownMaxNumberLatestClips.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numericUpDownMaxNumberLatestClips.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMaxNumberLatestClips.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxNumberLatestClips.Name = "numericUpDownMaxNumberLatestClips";
            this.numericUpDownMaxNumberLatestClips.Size = new System.Drawing.Size(44, 22);
            this.numericUpDownMaxNumberLatestClips.TabIndex = 1017;
            this.numericUpDownMaxNumberLatestClips.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownMaxNumberLatestClips.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownMaxNumberLatestClips_KeyUp);
            // 
            // panelMaxNumberLatestClips
            // 
            this.tableLayoutPanelTabContent.SetColumnSpan(this.panelMaxNumberLatestClips, 2);
            this.panelMaxNumberLatestClips.Controls.Add(this.numericUpDownMaxNumberLatestClips);
            this.panelMaxNumberLatestClips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMaxNumberLatestClips.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.panelMaxNumberLatestClips.Location = new System.Drawing.Point(0, 0);
            this.panelMaxNumberLatestClips.Name = "panelMaxNumberLatestClips";
            this.panelMaxNumberLatestClips.Size = new System.Drawing.Size(60, 30);
            this.panelMaxNumberLatestClips.TabIndex = 1903;
            // 
            // lblMaxNumberLatestClipsDescription
            // 
            this.lblMaxNumberLatestClipsDescription.AutoSize = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.lblMaxNumberLatestClipsDescription, 5);
            this.lblMaxNumberLatestClipsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaxNumberLatestClipsDescription.Location = new System.Drawing.Point(63, 218);
            this.lblMaxNumberLatestClipsDescription.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblMaxNumberLatestClipsDescription.Name = "lblMaxNumberLatestClipsDescription";
            this.lblMaxNumberLatestClipsDescription.Size = new System.Drawing.Size(204, 19);
            this.lblMaxNumberLatestClipsDescription.TabIndex = 1018;
            this.lblMaxNumberLatestClipsDescription.Text = "Maximum latest clips stored";
            // 
            // lblMouseBehaviour
            // 
            this.lblMouseBehaviour.AutoSize = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.lblMouseBehaviour, 8);
            this.lblMouseBehaviour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMouseBehaviour.Location = new System.Drawing.Point(8, 254);
            this.lblMouseBehaviour.Margin = new System.Windows.Forms.Padding(8, 14, 3, 0);
            this.lblMouseBehaviour.Name = "lblMouseBehaviour";
            this.lblMouseBehaviour.Size = new System.Drawing.Size(259, 16);
            this.lblMouseBehaviour.TabIndex = 1021;
            this.lblMouseBehaviour.Text = "Action when double clicking a clip";
            // 
            // radioButtonUseClip
            // 
            this.radioButtonUseClip.AutoSize = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.radioButtonUseClip, 5);
            this.radioButtonUseClip.Location = new System.Drawing.Point(10, 273);
            this.radioButtonUseClip.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.radioButtonUseClip.Name = "radioButtonUseClip";
            this.radioButtonUseClip.Size = new System.Drawing.Size(67, 17);
            this.radioButtonUseClip.TabIndex = 1022;
            this.radioButtonUseClip.TabStop = true;
            this.radioButtonUseClip.Text = "Use Clip";
            this.radioButtonUseClip.UseVisualStyleBackColor = true;
            // 
            // radioButtonEditClip
            // 
            this.radioButtonEditClip.AutoSize = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.radioButtonEditClip, 3);
            this.radioButtonEditClip.Location = new System.Drawing.Point(153, 273);
            this.radioButtonEditClip.Name = "radioButtonEditClip";
            this.radioButtonEditClip.Size = new System.Drawing.Size(68, 17);
            this.radioButtonEditClip.TabIndex = 1023;
            this.radioButtonEditClip.TabStop = true;
            this.radioButtonEditClip.Text = "Edit Clip";
            this.radioButtonEditClip.UseVisualStyleBackColor = true;
            // 
            // lblWhenUsingLatestClip
            // 
            this.lblWhenUsingLatestClip.AutoSize = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.lblWhenUsingLatestClip, 8);
            this.lblWhenUsingLatestClip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWhenUsingLatestClip.Location = new System.Drawing.Point(8, 300);
            this.lblWhenUsingLatestClip.Margin = new System.Windows.Forms.Padding(8, 6, 3, 0);
            this.lblWhenUsingLatestClip.Name = "lblWhenUsingLatestClip";
            this.lblWhenUsingLatestClip.Size = new System.Drawing.Size(259, 18);
            this.lblWhenUsingLatestClip.TabIndex = 1024;
            this.lblWhenUsingLatestClip.Text = "When using a latest clip";
            // 
            // comboBoxWhenUsingLatestClip
            // 
            this.tableLayoutPanelTabContent.SetColumnSpan(this.comboBoxWhenUsingLatestClip, 8);
            this.comboBoxWhenUsingLatestClip.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxWhenUsingLatestClip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWhenUsingLatestClip.FormattingEnabled = true;
            this.comboBoxWhenUsingLatestClip.Location = new System.Drawing.Point(10, 319);
            this.comboBoxWhenUsingLatestClip.Margin = new System.Windows.Forms.Padding(10, 1, 1, 1);
            this.comboBoxWhenUsingLatestClip.Name = "comboBoxWhenUsingLatestClip";
            this.comboBoxWhenUsingLatestClip.Size = new System.Drawing.Size(280, 23);
            this.comboBoxWhenUsingLatestClip.TabIndex = 1025;
            this.comboBoxWhenUsingLatestClip.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            // 
            // lblFileExtensions
            // 
            this.lblFileExtensions.AutoSize = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.lblFileExtensions, 8);
            this.lblFileExtensions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFileExtensions.Location = new System.Drawing.Point(8, 348);
            this.lblFileExtensions.Margin = new System.Windows.Forms.Padding(8, 6, 3, 0);
            this.lblFileExtensions.Name = "lblFileExtensions";
            this.lblFileExtensions.Size = new System.Drawing.Size(259, 18);
            this.lblFileExtensions.TabIndex = 1100;
            this.lblFileExtensions.Text = "Files that will be loaded as saved files";
            // 
            // comboBoxExFileExtensions
            // 
            this.comboBoxExFileExtensions.CheckOnClick = true;
            this.tableLayoutPanelTabContent.SetColumnSpan(this.comboBoxExFileExtensions, 8);
            this.comboBoxExFileExtensions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBoxExFileExtensions.DropDownHeight = 1;
            this.comboBoxExFileExtensions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExFileExtensions.FormattingEnabled = true;
            this.comboBoxExFileExtensions.IntegralHeight = false;
            this.comboBoxExFileExtensions.Location = new System.Drawing.Point(10, 367);
            this.comboBoxExFileExtensions.Margin = new System.Windows.Forms.Padding(10, 1, 1, 1);
            this.comboBoxExFileExtensions.Name = "comboBoxExFileExtensions";
            this.comboBoxExFileExtensions.Size = new System.Drawing.Size(280, 23);
            this.comboBoxExFileExtensions.TabIndex = 1101;
            this.comboBoxExFileExtensions.Tooltip = null;
            this.comboBoxExFileExtensions.ValueSeparator = ", ";
            this.comboBoxExFileExtensions.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            // 
            // panelTabHotkeys
            // 
            this.panelTabHotkeys.BackColor = System.Drawing.Color.White;
            this.panelTabHotkeys.Controls.Add(this.tableLayoutPanelTabHotkeys);
            this.panelTabHotkeys.Location = new System.Drawing.Point(457, 90);
            this.panelTabHotkeys.Margin = new System.Windows.Forms.Padding(0);
            this.panelTabHotkeys.Name = "panelTabHotkeys";
            this.panelTabHotkeys.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panelTabHotkeys.Size = new System.Drawing.Size(405, 25);
            this.panelTabHotkeys.TabIndex = 2;
            this.panelTabHotkeys.TabStop = true;
            // 
            // tableLayoutPanelTabHotkeys
            // 
            this.tableLayoutPanelTabHotkeys.ColumnCount = 3;
            this.tableLayoutPanelTabHotkeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelTabHotkeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanelTabHotkeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxEnableAll, 0, 0);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.lblEnableAllHotkeys, 1, 0);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxEnableOpenGlobalContextMenuKeys, 0, 1);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxOpenGlobalContextMenuKeys, 1, 1);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelOpenGlobalContextMenu, 2, 1);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxEnableOpenGlobalContextMenu2Keys, 0, 2);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxOpenGlobalContextMenu2Keys, 1, 2);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelOpenGlobalContextMenu2, 2, 2);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxSimplifyFormattingKeys, 0, 3);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxSimplifyFormattingKeys, 1, 3);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelSimplifyFormatting, 2, 3);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxEnablePinnedClipsHotKeys, 0, 4);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxGlobalContextMenuPinnedClipsHotKeys, 1, 4);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelPinnedClipsPopupHotkeys, 2, 4);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxShowActionMenuKeys, 0, 5);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxShowActionMenuKeys, 1, 5);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelShowActionMenu, 2, 5);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxShowTranslateMenuKeys, 0, 6);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxShowTranslateMenuKeys, 1, 6);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelShowTranslateMenu, 2, 6);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxEnableScreenshotKeys, 0, 7);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxGlobalScreenshotKeys, 1, 7);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelScreenshots, 2, 7);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxCreateNewBlankClipKeys, 0, 8);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxCreateNewBlankClipKeys, 1, 8);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelCreateNewBlankClip, 2, 8);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxOpenRecentClipInEditorKeys, 0, 9);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxOpenRecentClipInEditorKeys, 1, 9);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelOpenRecentClipInEditor, 2, 9);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxSaveRecentClipAsFileKeys, 0, 10);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxSaveRecentClipAsFileKeys, 1, 10);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelSaveRecentClipAsFile, 2, 10);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxEnableAttachToClipboardKeys, 0, 11);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxAttachToClipboardKeys, 1, 11);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelAttachToClipboard, 2, 11);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxScreenRecordGifKeys, 0, 12);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxScreenRecordGifKeys, 1, 12);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelScreenRecordGif, 2, 12);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxScreenRecordMp4Keys, 0, 13);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxScreenRecordMp4Keys, 1, 13);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelScreenRecordMp4, 2, 13);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.checkBoxEnablePinnedHotKeys, 0, 14);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.textBoxEnablePinnedHotKeys, 1, 14);
            this.tableLayoutPanelTabHotkeys.Controls.Add(this.labelEnablePinnedHotKeys, 2, 14);
            this.tableLayoutPanelTabHotkeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTabHotkeys.Location = new System.Drawing.Point(0, 4);
            this.tableLayoutPanelTabHotkeys.Name = "tableLayoutPanelTabHotkeys";
            this.tableLayoutPanelTabHotkeys.RowCount = 16;
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTabHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabHotkeys.Size = new System.Drawing.Size(405, 21);
            this.tableLayoutPanelTabHotkeys.TabIndex = 0;
            // 
            // checkBoxSimplifyFormattingKeys
            // 
            this.checkBoxSimplifyFormattingKeys.AutoSize = true;
            this.checkBoxSimplifyFormattingKeys.Location = new System.Drawing.Point(10, 62);
            this.checkBoxSimplifyFormattingKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxSimplifyFormattingKeys.Name = "checkBoxSimplifyFormattingKeys";
            this.checkBoxSimplifyFormattingKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSimplifyFormattingKeys.TabIndex = 460;
            this.checkBoxSimplifyFormattingKeys.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableOpenGlobalContextMenuKeys
            // 
            this.checkBoxEnableOpenGlobalContextMenuKeys.AutoSize = true;
            this.checkBoxEnableOpenGlobalContextMenuKeys.Location = new System.Drawing.Point(10, 34);
            this.checkBoxEnableOpenGlobalContextMenuKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxEnableOpenGlobalContextMenuKeys.Name = "checkBoxEnableOpenGlobalContextMenuKeys";
            this.checkBoxEnableOpenGlobalContextMenuKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableOpenGlobalContextMenuKeys.TabIndex = 457;
            this.checkBoxEnableOpenGlobalContextMenuKeys.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableOpenGlobalContextMenu2Keys
            // 
            this.checkBoxEnableOpenGlobalContextMenu2Keys.AutoSize = true;
            this.checkBoxEnableOpenGlobalContextMenu2Keys.Location = new System.Drawing.Point(10, 34);
            this.checkBoxEnableOpenGlobalContextMenu2Keys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxEnableOpenGlobalContextMenu2Keys.Name = "checkBoxEnableOpenGlobalContextMenu2Keys";
            this.checkBoxEnableOpenGlobalContextMenu2Keys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableOpenGlobalContextMenu2Keys.TabIndex = 457;
            this.checkBoxEnableOpenGlobalContextMenu2Keys.UseVisualStyleBackColor = true;
            // 
            // lblEnableAllHotkeys
            // 
            this.lblEnableAllHotkeys.AutoSize = true;
            this.tableLayoutPanelTabHotkeys.SetColumnSpan(this.lblEnableAllHotkeys, 2);
            this.lblEnableAllHotkeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEnableAllHotkeys.Location = new System.Drawing.Point(33, 6);
            this.lblEnableAllHotkeys.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblEnableAllHotkeys.Name = "lblEnableAllHotkeys";
            this.lblEnableAllHotkeys.Size = new System.Drawing.Size(369, 19);
            this.lblEnableAllHotkeys.TabIndex = 456;
            this.lblEnableAllHotkeys.Text = "Enable All";
            // 
            // textBoxOpenGlobalContextMenuKeys
            // 
            this.textBoxOpenGlobalContextMenuKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOpenGlobalContextMenuKeys.Location = new System.Drawing.Point(33, 31);
            this.textBoxOpenGlobalContextMenuKeys.Name = "textBoxOpenGlobalContextMenuKeys";
            this.textBoxOpenGlobalContextMenuKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxOpenGlobalContextMenuKeys.TabIndex = 458;
            // 
            // textBoxOpenGlobalContextMenu2Keys
            // 
            this.textBoxOpenGlobalContextMenu2Keys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOpenGlobalContextMenu2Keys.Location = new System.Drawing.Point(33, 31);
            this.textBoxOpenGlobalContextMenu2Keys.Name = "textBoxOpenGlobalContextMenu2Keys";
            this.textBoxOpenGlobalContextMenu2Keys.Size = new System.Drawing.Size(104, 22);
            this.textBoxOpenGlobalContextMenu2Keys.TabIndex = 458;
            // 
            // labelOpenGlobalContextMenu
            // 
            this.labelOpenGlobalContextMenu.AutoEllipsis = true;
            this.labelOpenGlobalContextMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOpenGlobalContextMenu.Location = new System.Drawing.Point(143, 34);
            this.labelOpenGlobalContextMenu.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelOpenGlobalContextMenu.Name = "labelOpenGlobalContextMenu";
            this.labelOpenGlobalContextMenu.Size = new System.Drawing.Size(259, 19);
            this.labelOpenGlobalContextMenu.TabIndex = 459;
            this.labelOpenGlobalContextMenu.Text = "Show the paste menu";
            // 
            // labelOpenGlobalContextMenu2
            // 
            this.labelOpenGlobalContextMenu2.AutoEllipsis = true;
            this.labelOpenGlobalContextMenu2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOpenGlobalContextMenu2.Location = new System.Drawing.Point(143, 34);
            this.labelOpenGlobalContextMenu2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelOpenGlobalContextMenu2.Name = "labelOpenGlobalContextMenu2";
            this.labelOpenGlobalContextMenu2.Size = new System.Drawing.Size(259, 19);
            this.labelOpenGlobalContextMenu2.TabIndex = 459;
            this.labelOpenGlobalContextMenu2.Text = "Show the paste menu with simplified formatting enabled";
            // 
            // textBoxSimplifyFormattingKeys
            // 
            this.textBoxSimplifyFormattingKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSimplifyFormattingKeys.Location = new System.Drawing.Point(33, 59);
            this.textBoxSimplifyFormattingKeys.Name = "textBoxSimplifyFormattingKeys";
            this.textBoxSimplifyFormattingKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxSimplifyFormattingKeys.TabIndex = 461;
            // 
            // labelSimplifyFormatting
            // 
            this.labelSimplifyFormatting.AutoEllipsis = true;
            this.labelSimplifyFormatting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSimplifyFormatting.Location = new System.Drawing.Point(143, 62);
            this.labelSimplifyFormatting.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelSimplifyFormatting.Name = "labelSimplifyFormatting";
            this.labelSimplifyFormatting.Size = new System.Drawing.Size(259, 19);
            this.labelSimplifyFormatting.TabIndex = 462;
            this.labelSimplifyFormatting.Text = "Toggle simplify formatting on/off";
            // 
            // checkBoxEnablePinnedClipsHotKeys
            // 
            this.checkBoxEnablePinnedClipsHotKeys.AutoSize = true;
            this.checkBoxEnablePinnedClipsHotKeys.Location = new System.Drawing.Point(10, 90);
            this.checkBoxEnablePinnedClipsHotKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxEnablePinnedClipsHotKeys.Name = "checkBoxEnablePinnedClipsHotKeys";
            this.checkBoxEnablePinnedClipsHotKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnablePinnedClipsHotKeys.TabIndex = 463;
            this.checkBoxEnablePinnedClipsHotKeys.UseVisualStyleBackColor = true;
            // 
            // textBoxGlobalContextMenuPinnedClipsHotKeys
            // 
            this.textBoxGlobalContextMenuPinnedClipsHotKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGlobalContextMenuPinnedClipsHotKeys.Location = new System.Drawing.Point(33, 87);
            this.textBoxGlobalContextMenuPinnedClipsHotKeys.Name = "textBoxGlobalContextMenuPinnedClipsHotKeys";
            this.textBoxGlobalContextMenuPinnedClipsHotKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxGlobalContextMenuPinnedClipsHotKeys.TabIndex = 464;
            // 
            // labelPinnedClipsPopupHotkeys
            // 
            this.labelPinnedClipsPopupHotkeys.AutoEllipsis = true;
            this.labelPinnedClipsPopupHotkeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPinnedClipsPopupHotkeys.Location = new System.Drawing.Point(143, 90);
            this.labelPinnedClipsPopupHotkeys.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelPinnedClipsPopupHotkeys.Name = "labelPinnedClipsPopupHotkeys";
            this.labelPinnedClipsPopupHotkeys.Size = new System.Drawing.Size(259, 19);
            this.labelPinnedClipsPopupHotkeys.TabIndex = 465;
            this.labelPinnedClipsPopupHotkeys.Text = "Show the pinned clips paste menu";
            // 
            // checkBoxShowActionMenuKeys
            // 
            this.checkBoxShowActionMenuKeys.AutoSize = true;
            this.checkBoxShowActionMenuKeys.Location = new System.Drawing.Point(10, 118);
            this.checkBoxShowActionMenuKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxShowActionMenuKeys.Name = "checkBoxShowActionMenuKeys";
            this.checkBoxShowActionMenuKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxShowActionMenuKeys.TabIndex = 466;
            this.checkBoxShowActionMenuKeys.UseVisualStyleBackColor = true;
            // 
            // textBoxShowActionMenuKeys
            // 
            this.textBoxShowActionMenuKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxShowActionMenuKeys.Location = new System.Drawing.Point(33, 115);
            this.textBoxShowActionMenuKeys.Name = "textBoxShowActionMenuKeys";
            this.textBoxShowActionMenuKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxShowActionMenuKeys.TabIndex = 467;
            // 
            // labelShowActionMenu
            // 
            this.labelShowActionMenu.AutoEllipsis = true;
            this.labelShowActionMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelShowActionMenu.Location = new System.Drawing.Point(143, 118);
            this.labelShowActionMenu.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelShowActionMenu.Name = "labelShowActionMenu";
            this.labelShowActionMenu.Size = new System.Drawing.Size(259, 19);
            this.labelShowActionMenu.TabIndex = 468;
            this.labelShowActionMenu.Text = "Show the actions menu";
            // 
            // checkBoxShowTranslateMenuKeys
            // 
            this.checkBoxShowTranslateMenuKeys.AutoSize = true;
            this.checkBoxShowTranslateMenuKeys.Location = new System.Drawing.Point(10, 146);
            this.checkBoxShowTranslateMenuKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxShowTranslateMenuKeys.Name = "checkBoxShowTranslateMenuKeys";
            this.checkBoxShowTranslateMenuKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxShowTranslateMenuKeys.TabIndex = 469;
            this.checkBoxShowTranslateMenuKeys.UseVisualStyleBackColor = true;
            // 
            // textBoxShowTranslateMenuKeys
            // 
            this.textBoxShowTranslateMenuKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxShowTranslateMenuKeys.Location = new System.Drawing.Point(33, 143);
            this.textBoxShowTranslateMenuKeys.Name = "textBoxShowTranslateMenuKeys";
            this.textBoxShowTranslateMenuKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxShowTranslateMenuKeys.TabIndex = 470;
            // 
            // labelShowTranslateMenu
            // 
            this.labelShowTranslateMenu.AutoEllipsis = true;
            this.labelShowTranslateMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelShowTranslateMenu.Location = new System.Drawing.Point(143, 146);
            this.labelShowTranslateMenu.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelShowTranslateMenu.Name = "labelShowTranslateMenu";
            this.labelShowTranslateMenu.Size = new System.Drawing.Size(259, 19);
            this.labelShowTranslateMenu.TabIndex = 471;
            this.labelShowTranslateMenu.Text = "Show the translate menu";
            // 
            // checkBoxEnableScreenshotKeys
            // 
            this.checkBoxEnableScreenshotKeys.AutoSize = true;
            this.checkBoxEnableScreenshotKeys.Location = new System.Drawing.Point(10, 174);
            this.checkBoxEnableScreenshotKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxEnableScreenshotKeys.Name = "checkBoxEnableScreenshotKeys";
            this.checkBoxEnableScreenshotKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableScreenshotKeys.TabIndex = 472;
            this.checkBoxEnableScreenshotKeys.UseVisualStyleBackColor = true;
            // 
            // textBoxGlobalScreenshotKeys
            // 
            this.textBoxGlobalScreenshotKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGlobalScreenshotKeys.Location = new System.Drawing.Point(33, 171);
            this.textBoxGlobalScreenshotKeys.Name = "textBoxGlobalScreenshotKeys";
            this.textBoxGlobalScreenshotKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxGlobalScreenshotKeys.TabIndex = 473;
            // 
            // labelScreenshots
            // 
            this.labelScreenshots.AutoEllipsis = true;
            this.labelScreenshots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelScreenshots.Location = new System.Drawing.Point(143, 174);
            this.labelScreenshots.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelScreenshots.Name = "labelScreenshots";
            this.labelScreenshots.Size = new System.Drawing.Size(259, 19);
            this.labelScreenshots.TabIndex = 474;
            this.labelScreenshots.Text = "Take a screenshot";
            // 
            // checkBoxCreateNewBlankClipKeys
            // 
            this.checkBoxCreateNewBlankClipKeys.AutoSize = true;
            this.checkBoxCreateNewBlankClipKeys.Location = new System.Drawing.Point(10, 202);
            this.checkBoxCreateNewBlankClipKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxCreateNewBlankClipKeys.Name = "checkBoxCreateNewBlankClipKeys";
            this.checkBoxCreateNewBlankClipKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxCreateNewBlankClipKeys.TabIndex = 475;
            this.checkBoxCreateNewBlankClipKeys.UseVisualStyleBackColor = true;
            // 
            // textBoxCreateNewBlankClipKeys
            // 
            this.textBoxCreateNewBlankClipKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCreateNewBlankClipKeys.Location = new System.Drawing.Point(33, 199);
            this.textBoxCreateNewBlankClipKeys.Name = "textBoxCreateNewBlankClipKeys";
            this.textBoxCreateNewBlankClipKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxCreateNewBlankClipKeys.TabIndex = 476;
            // 
            // labelCreateNewBlankClip
            // 
            this.labelCreateNewBlankClip.AutoEllipsis = true;
            this.labelCreateNewBlankClip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCreateNewBlankClip.Location = new System.Drawing.Point(143, 202);
            this.labelCreateNewBlankClip.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelCreateNewBlankClip.Name = "labelCreateNewBlankClip";
            this.labelCreateNewBlankClip.Size = new System.Drawing.Size(259, 19);
            this.labelCreateNewBlankClip.TabIndex = 477;
            this.labelCreateNewBlankClip.Text = "Create a new blank clip";
            // 
            // checkBoxOpenRecentClipInEditorKeys
            // 
            this.checkBoxOpenRecentClipInEditorKeys.AutoSize = true;
            this.checkBoxOpenRecentClipInEditorKeys.Location = new System.Drawing.Point(10, 230);
            this.checkBoxOpenRecentClipInEditorKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxOpenRecentClipInEditorKeys.Name = "checkBoxOpenRecentClipInEditorKeys";
            this.checkBoxOpenRecentClipInEditorKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOpenRecentClipInEditorKeys.TabIndex = 478;
            this.checkBoxOpenRecentClipInEditorKeys.UseVisualStyleBackColor = true;
            // 
            // textBoxOpenRecentClipInEditorKeys
            // 
            this.textBoxOpenRecentClipInEditorKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOpenRecentClipInEditorKeys.Location = new System.Drawing.Point(33, 227);
            this.textBoxOpenRecentClipInEditorKeys.Name = "textBoxOpenRecentClipInEditorKeys";
            this.textBoxOpenRecentClipInEditorKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxOpenRecentClipInEditorKeys.TabIndex = 479;
            // 
            // labelOpenRecentClipInEditor
            // 
            this.labelOpenRecentClipInEditor.AutoEllipsis = true;
            this.labelOpenRecentClipInEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOpenRecentClipInEditor.Location = new System.Drawing.Point(143, 230);
            this.labelOpenRecentClipInEditor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelOpenRecentClipInEditor.Name = "labelOpenRecentClipInEditor";
            this.labelOpenRecentClipInEditor.Size = new System.Drawing.Size(259, 19);
            this.labelOpenRecentClipInEditor.TabIndex = 480;
            this.labelOpenRecentClipInEditor.Text = "Open recent clip in editor";
            // 
            // checkBoxSaveRecentClipAsFileKeys
            // 
            this.checkBoxSaveRecentClipAsFileKeys.AutoSize = true;
            this.checkBoxSaveRecentClipAsFileKeys.Location = new System.Drawing.Point(10, 258);
            this.checkBoxSaveRecentClipAsFileKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxSaveRecentClipAsFileKeys.Name = "checkBoxSaveRecentClipAsFileKeys";
            this.checkBoxSaveRecentClipAsFileKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSaveRecentClipAsFileKeys.TabIndex = 481;
            this.checkBoxSaveRecentClipAsFileKeys.UseVisualStyleBackColor = true;
            // 
            // textBoxSaveRecentClipAsFileKeys
            // 
            this.textBoxSaveRecentClipAsFileKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSaveRecentClipAsFileKeys.Location = new System.Drawing.Point(33, 255);
            this.textBoxSaveRecentClipAsFileKeys.Name = "textBoxSaveRecentClipAsFileKeys";
            this.textBoxSaveRecentClipAsFileKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxSaveRecentClipAsFileKeys.TabIndex = 482;
            // 
            // labelSaveRecentClipAsFile
            // 
            this.labelSaveRecentClipAsFile.AutoEllipsis = true;
            this.labelSaveRecentClipAsFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSaveRecentClipAsFile.Location = new System.Drawing.Point(143, 258);
            this.labelSaveRecentClipAsFile.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelSaveRecentClipAsFile.Name = "labelSaveRecentClipAsFile";
            this.labelSaveRecentClipAsFile.Size = new System.Drawing.Size(259, 19);
            this.labelSaveRecentClipAsFile.TabIndex = 483;
            this.labelSaveRecentClipAsFile.Text = "Save recent clip as file";
            // 
            // checkBoxEnableAttachToClipboardKeys
            // 
            this.checkBoxEnableAttachToClipboardKeys.AutoSize = true;
            this.checkBoxEnableAttachToClipboardKeys.Location = new System.Drawing.Point(10, 286);
            this.checkBoxEnableAttachToClipboardKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxEnableAttachToClipboardKeys.Name = "checkBoxEnableAttachToClipboardKeys";
            this.checkBoxEnableAttachToClipboardKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableAttachToClipboardKeys.TabIndex = 484;
            this.checkBoxEnableAttachToClipboardKeys.UseVisualStyleBackColor = true;
            // 
            // textBoxAttachToClipboardKeys
            // 
            this.textBoxAttachToClipboardKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxAttachToClipboardKeys.Location = new System.Drawing.Point(33, 283);
            this.textBoxAttachToClipboardKeys.Name = "textBoxAttachToClipboardKeys";
            this.textBoxAttachToClipboardKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxAttachToClipboardKeys.TabIndex = 485;
            // 
            // labelAttachToClipboard
            // 
            this.labelAttachToClipboard.AutoEllipsis = true;
            this.labelAttachToClipboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAttachToClipboard.Location = new System.Drawing.Point(143, 286);
            this.labelAttachToClipboard.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelAttachToClipboard.Name = "labelAttachToClipboard";
            this.labelAttachToClipboard.Size = new System.Drawing.Size(259, 19);
            this.labelAttachToClipboard.TabIndex = 486;
            this.labelAttachToClipboard.Text = "Toggle the clipboard monitor on/off";
            // 
            // checkBoxScreenRecordGifKeys
            // 
            this.checkBoxScreenRecordGifKeys.AutoSize = true;
            this.checkBoxScreenRecordGifKeys.Location = new System.Drawing.Point(10, 314);
            this.checkBoxScreenRecordGifKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxScreenRecordGifKeys.Name = "checkBoxScreenRecordGifKeys";
            this.checkBoxScreenRecordGifKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxScreenRecordGifKeys.TabIndex = 487;
            this.checkBoxScreenRecordGifKeys.UseVisualStyleBackColor = true;
            // 
            // textBoxScreenRecordGifKeys
            // 
            this.textBoxScreenRecordGifKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxScreenRecordGifKeys.Location = new System.Drawing.Point(33, 311);
            this.textBoxScreenRecordGifKeys.Name = "textBoxScreenRecordGifKeys";
            this.textBoxScreenRecordGifKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxScreenRecordGifKeys.TabIndex = 488;
            // 
            // labelScreenRecordGif
            // 
            this.labelScreenRecordGif.AutoEllipsis = true;
            this.labelScreenRecordGif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelScreenRecordGif.Location = new System.Drawing.Point(143, 314);
            this.labelScreenRecordGif.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelScreenRecordGif.Name = "labelScreenRecordGif";
            this.labelScreenRecordGif.Size = new System.Drawing.Size(259, 19);
            this.labelScreenRecordGif.TabIndex = 489;
            this.labelScreenRecordGif.Text = "Screen recording (GIF image)";
            // 
            // checkBoxScreenRecordMp4Keys
            // 
            this.checkBoxScreenRecordMp4Keys.AutoSize = true;
            this.checkBoxScreenRecordMp4Keys.Location = new System.Drawing.Point(10, 342);
            this.checkBoxScreenRecordMp4Keys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxScreenRecordMp4Keys.Name = "checkBoxScreenRecordMp4Keys";
            this.checkBoxScreenRecordMp4Keys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxScreenRecordMp4Keys.TabIndex = 490;
            this.checkBoxScreenRecordMp4Keys.UseVisualStyleBackColor = true;
            // 
            // textBoxScreenRecordMp4Keys
            // 
            this.textBoxScreenRecordMp4Keys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxScreenRecordMp4Keys.Location = new System.Drawing.Point(33, 339);
            this.textBoxScreenRecordMp4Keys.Name = "textBoxScreenRecordMp4Keys";
            this.textBoxScreenRecordMp4Keys.Size = new System.Drawing.Size(104, 22);
            this.textBoxScreenRecordMp4Keys.TabIndex = 491;
            // 
            // labelScreenRecordMp4
            // 
            this.labelScreenRecordMp4.AutoEllipsis = true;
            this.labelScreenRecordMp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelScreenRecordMp4.Location = new System.Drawing.Point(143, 342);
            this.labelScreenRecordMp4.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelScreenRecordMp4.Name = "labelScreenRecordMp4";
            this.labelScreenRecordMp4.Size = new System.Drawing.Size(259, 19);
            this.labelScreenRecordMp4.TabIndex = 492;
            this.labelScreenRecordMp4.Text = "Screen recording (MP4 video)";
            // 
            // checkBoxEnablePinnedHotKeys
            // 
            this.checkBoxEnablePinnedHotKeys.AutoSize = true;
            this.checkBoxEnablePinnedHotKeys.Location = new System.Drawing.Point(10, 370);
            this.checkBoxEnablePinnedHotKeys.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxEnablePinnedHotKeys.Name = "checkBoxEnablePinnedHotKeys";
            this.checkBoxEnablePinnedHotKeys.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnablePinnedHotKeys.TabIndex = 493;
            this.checkBoxEnablePinnedHotKeys.UseVisualStyleBackColor = true;
            // 
            // textBoxEnablePinnedHotKeys
            // 
            this.textBoxEnablePinnedHotKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxEnablePinnedHotKeys.Location = new System.Drawing.Point(33, 367);
            this.textBoxEnablePinnedHotKeys.Name = "textBoxEnablePinnedHotKeys";
            this.textBoxEnablePinnedHotKeys.ReadOnly = true;
            this.textBoxEnablePinnedHotKeys.Size = new System.Drawing.Size(104, 22);
            this.textBoxEnablePinnedHotKeys.TabIndex = 494;
            this.textBoxEnablePinnedHotKeys.Text = "Ctrl+Shift+<Num>";
            // 
            // labelEnablePinnedHotKeys
            // 
            this.labelEnablePinnedHotKeys.AutoEllipsis = true;
            this.labelEnablePinnedHotKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEnablePinnedHotKeys.Location = new System.Drawing.Point(143, 370);
            this.labelEnablePinnedHotKeys.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelEnablePinnedHotKeys.Name = "labelEnablePinnedHotKeys";
            this.labelEnablePinnedHotKeys.Size = new System.Drawing.Size(259, 19);
            this.labelEnablePinnedHotKeys.TabIndex = 495;
            this.labelEnablePinnedHotKeys.Text = "Combinations for pinned clips";
            // 
            // checkBoxEnableAll
            // 
            this.checkBoxEnableAll.AutoSize = true;
            this.checkBoxEnableAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableAll.Location = new System.Drawing.Point(10, 6);
            this.checkBoxEnableAll.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.checkBoxEnableAll.Name = "checkBoxEnableAll";
            this.checkBoxEnableAll.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableAll.TabIndex = 419;
            this.checkBoxEnableAll.UseVisualStyleBackColor = true;
            // 
            // panelTabView
            // 
            this.panelTabView.BackColor = System.Drawing.Color.White;
            this.panelTabView.Controls.Add(this.tableLayoutPanelTabView);
            this.panelTabView.Location = new System.Drawing.Point(448, 194);
            this.panelTabView.Margin = new System.Windows.Forms.Padding(0);
            this.panelTabView.Name = "panelTabView";
            this.panelTabView.Size = new System.Drawing.Size(431, 37);
            this.panelTabView.TabIndex = 3;
            this.panelTabView.TabStop = true;
            // 
            // tableLayoutPanelTabView
            // 
            this.tableLayoutPanelTabView.ColumnCount = 4;
            this.tableLayoutPanelTabView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelTabView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelTabView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabView.Controls.Add(this.checkBoxClipFileTypeContextMenu, 0, 0);
            this.tableLayoutPanelTabView.Controls.Add(this.checkBoxClipSizeContextMenu, 0, 1);
            this.tableLayoutPanelTabView.Controls.Add(this.checkBoxUseFriendlyTimeInGrid, 0, 2);
            this.tableLayoutPanelTabView.Controls.Add(this.checkBoxDisplayFileExtensions, 0, 3);
            this.tableLayoutPanelTabView.Controls.Add(this.checkBoxDisplayImageThumbnailsInsteadOfIcons, 0, 4);
            this.tableLayoutPanelTabView.Controls.Add(this.checkBoxShowEmojisInPasteMenu, 0, 5);
            this.tableLayoutPanelTabView.Controls.Add(this.checkBoxActivateSearchBarInPasteMenu, 0, 6);
            this.tableLayoutPanelTabView.Controls.Add(this.panelMaxNumberLatestClipsContextMenu, 0, 8);
            this.tableLayoutPanelTabView.Controls.Add(this.lblMaxNumberLatestClipsContextMenu, 2, 8);
            this.tableLayoutPanelTabView.Controls.Add(this.panelMaxNumberSearchResultsInContextMenu, 0, 9);
            this.tableLayoutPanelTabView.Controls.Add(this.lblMaximumSearchResultsInContextMenu, 2, 9);
            this.tableLayoutPanelTabView.Controls.Add(this.pictureBoxUIFontSizeInfo, 0, 11);
            this.tableLayoutPanelTabView.Controls.Add(this.comboBoxUIFontSize, 1, 11);
            this.tableLayoutPanelTabView.Controls.Add(this.lblUIFontSize, 3, 11);
            this.tableLayoutPanelTabView.Controls.Add(this.pictureBoxOverrideDPIInfo, 0, 12);
            this.tableLayoutPanelTabView.Controls.Add(this.chkOverrideHighDPIScaling, 1, 12);
            this.tableLayoutPanelTabView.Controls.Add(this.cmbOverrideHighDPIScaling, 0, 13);
            this.tableLayoutPanelTabView.Controls.Add(this.checkBoxResetMainWindowLocation, 0, 14);
            this.tableLayoutPanelTabView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTabView.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTabView.Name = "tableLayoutPanelTabView";
            this.tableLayoutPanelTabView.RowCount = 16;
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabView.Size = new System.Drawing.Size(431, 37);
            this.tableLayoutPanelTabView.TabIndex = 0;
            // 
            // checkBoxClipFileTypeContextMenu
            // 
            this.checkBoxClipFileTypeContextMenu.AutoSize = true;
            this.tableLayoutPanelTabView.SetColumnSpan(this.checkBoxClipFileTypeContextMenu, 4);
            this.checkBoxClipFileTypeContextMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxClipFileTypeContextMenu.Location = new System.Drawing.Point(10, 5);
            this.checkBoxClipFileTypeContextMenu.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxClipFileTypeContextMenu.Name = "checkBoxClipFileTypeContextMenu";
            this.checkBoxClipFileTypeContextMenu.Size = new System.Drawing.Size(418, 25);
            this.checkBoxClipFileTypeContextMenu.TabIndex = 505;
            this.checkBoxClipFileTypeContextMenu.Tag = "";
            this.checkBoxClipFileTypeContextMenu.Text = "Display Clip file type in context menu";
            this.checkBoxClipFileTypeContextMenu.UseVisualStyleBackColor = true;
            // 
            // checkBoxClipSizeContextMenu
            // 
            this.checkBoxClipSizeContextMenu.AutoSize = true;
            this.tableLayoutPanelTabView.SetColumnSpan(this.checkBoxClipSizeContextMenu, 4);
            this.checkBoxClipSizeContextMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxClipSizeContextMenu.Location = new System.Drawing.Point(10, 35);
            this.checkBoxClipSizeContextMenu.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxClipSizeContextMenu.Name = "checkBoxClipSizeContextMenu";
            this.checkBoxClipSizeContextMenu.Size = new System.Drawing.Size(418, 25);
            this.checkBoxClipSizeContextMenu.TabIndex = 506;
            this.checkBoxClipSizeContextMenu.Text = "Display Clip size in context menu";
            this.checkBoxClipSizeContextMenu.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseFriendlyTimeInGrid
            // 
            this.checkBoxUseFriendlyTimeInGrid.AutoSize = true;
            this.tableLayoutPanelTabView.SetColumnSpan(this.checkBoxUseFriendlyTimeInGrid, 4);
            this.checkBoxUseFriendlyTimeInGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUseFriendlyTimeInGrid.Location = new System.Drawing.Point(10, 65);
            this.checkBoxUseFriendlyTimeInGrid.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxUseFriendlyTimeInGrid.Name = "checkBoxUseFriendlyTimeInGrid";
            this.checkBoxUseFriendlyTimeInGrid.Size = new System.Drawing.Size(418, 25);
            this.checkBoxUseFriendlyTimeInGrid.TabIndex = 508;
            this.checkBoxUseFriendlyTimeInGrid.Text = "Use a friendly format time";
            this.checkBoxUseFriendlyTimeInGrid.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayFileExtensions
            // 
            this.checkBoxDisplayFileExtensions.AutoSize = true;
            this.tableLayoutPanelTabView.SetColumnSpan(this.checkBoxDisplayFileExtensions, 4);
            this.checkBoxDisplayFileExtensions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxDisplayFileExtensions.Location = new System.Drawing.Point(10, 95);
            this.checkBoxDisplayFileExtensions.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxDisplayFileExtensions.Name = "checkBoxDisplayFileExtensions";
            this.checkBoxDisplayFileExtensions.Size = new System.Drawing.Size(418, 25);
            this.checkBoxDisplayFileExtensions.TabIndex = 509;
            this.checkBoxDisplayFileExtensions.Text = "Display file extensions";
            this.checkBoxDisplayFileExtensions.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayImageThumbnailsInsteadOfIcons
            // 
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.AutoSize = true;
            this.tableLayoutPanelTabView.SetColumnSpan(this.checkBoxDisplayImageThumbnailsInsteadOfIcons, 4);
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.Location = new System.Drawing.Point(10, 125);
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.Name = "checkBoxDisplayImageThumbnailsInsteadOfIcons";
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.Size = new System.Drawing.Size(418, 25);
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.TabIndex = 510;
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.Text = "Display image thumbnails instead of icons";
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.UseVisualStyleBackColor = true;
            // 
            // numericUpDownMaxNumberLatestClipsContextMenu
            // 
            this.numericUpDownMaxNumberLatestClipsContextMenu.Location = new System.Drawing.Point(10, 4);
            this.numericUpDownMaxNumberLatestClipsContextMenu.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numericUpDownMaxNumberLatestClipsContextMenu.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownMaxNumberLatestClipsContextMenu.Name = "numericUpDownMaxNumberLatestClipsContextMenu";
            this.numericUpDownMaxNumberLatestClipsContextMenu.Size = new System.Drawing.Size(54, 22);
            this.numericUpDownMaxNumberLatestClipsContextMenu.TabIndex = 1019;
            this.numericUpDownMaxNumberLatestClipsContextMenu.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownMaxNumberLatestClipsContextMenu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownMaxNumberLatestClipsContextMenu_KeyUp);
            // 
            // panelMaxNumberLatestClipsContextMenu
            // 
            this.tableLayoutPanelTabContent.SetColumnSpan(this.panelMaxNumberLatestClipsContextMenu, 2);
            this.panelMaxNumberLatestClipsContextMenu.Controls.Add(this.numericUpDownMaxNumberLatestClipsContextMenu);
            this.panelMaxNumberLatestClipsContextMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMaxNumberLatestClipsContextMenu.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.panelMaxNumberLatestClipsContextMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMaxNumberLatestClipsContextMenu.Name = "panelMaxNumberLatestClipsContextMenu";
            this.panelMaxNumberLatestClipsContextMenu.Size = new System.Drawing.Size(70, 30);
            this.panelMaxNumberLatestClipsContextMenu.TabIndex = 1903;
            // 
            // lblMaxNumberLatestClipsContextMenu
            // 
            this.lblMaxNumberLatestClipsContextMenu.AutoSize = true;
            this.tableLayoutPanelTabView.SetColumnSpan(this.lblMaxNumberLatestClipsContextMenu, 2);
            this.lblMaxNumberLatestClipsContextMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaxNumberLatestClipsContextMenu.Location = new System.Drawing.Point(63, 192);
            this.lblMaxNumberLatestClipsContextMenu.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblMaxNumberLatestClipsContextMenu.Name = "lblMaxNumberLatestClipsContextMenu";
            this.lblMaxNumberLatestClipsContextMenu.Size = new System.Drawing.Size(365, 21);
            this.lblMaxNumberLatestClipsContextMenu.TabIndex = 1020;
            this.lblMaxNumberLatestClipsContextMenu.Text = "Maximum latest clips in the context menu";
            // 
            // numericUpDownMaxNumberSearchResultsInContextMenu
            // 
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Location = new System.Drawing.Point(10, 4);
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Name = "numericUpDownMaxNumberSearchResultsInContextMenu";
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Size = new System.Drawing.Size(54, 22);
            this.numericUpDownMaxNumberSearchResultsInContextMenu.TabIndex = 1021;
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // panelMaxNumberSearchResultsInContextMenu
            // 
            this.tableLayoutPanelTabContent.SetColumnSpan(this.panelMaxNumberSearchResultsInContextMenu, 2);
            this.panelMaxNumberSearchResultsInContextMenu.Controls.Add(this.numericUpDownMaxNumberSearchResultsInContextMenu);
            this.panelMaxNumberSearchResultsInContextMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMaxNumberSearchResultsInContextMenu.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.panelMaxNumberSearchResultsInContextMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMaxNumberSearchResultsInContextMenu.Name = "panelMaxNumberSearchResultsInContextMenu";
            this.panelMaxNumberSearchResultsInContextMenu.Size = new System.Drawing.Size(70, 30);
            this.panelMaxNumberSearchResultsInContextMenu.TabIndex = 1903;
            // 
            // lblMaximumSearchResultsInContextMenu
            // 
            this.lblMaximumSearchResultsInContextMenu.AutoSize = true;
            this.tableLayoutPanelTabView.SetColumnSpan(this.lblMaximumSearchResultsInContextMenu, 2);
            this.lblMaximumSearchResultsInContextMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaximumSearchResultsInContextMenu.Location = new System.Drawing.Point(63, 222);
            this.lblMaximumSearchResultsInContextMenu.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblMaximumSearchResultsInContextMenu.Name = "lblMaximumSearchResultsInContextMenu";
            this.lblMaximumSearchResultsInContextMenu.Size = new System.Drawing.Size(365, 24);
            this.lblMaximumSearchResultsInContextMenu.TabIndex = 1022;
            this.lblMaximumSearchResultsInContextMenu.Text = "Maximum search results in context menu";
            // 
            // pictureBoxUIFontSizeInfo
            // 
            this.pictureBoxUIFontSizeInfo.Image = VelriNia.Manager.Properties.Resources.info_help;
            this.pictureBoxUIFontSizeInfo.Location = new System.Drawing.Point(9, 252);
            this.pictureBoxUIFontSizeInfo.Margin = new System.Windows.Forms.Padding(9, 4, 0, 0);
            this.pictureBoxUIFontSizeInfo.Name = "pictureBoxUIFontSizeInfo";
            this.pictureBoxUIFontSizeInfo.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxUIFontSizeInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxUIFontSizeInfo.TabIndex = 1023;
            this.pictureBoxUIFontSizeInfo.TabStop = false;
            // 
            // comboBoxUIFontSize
            // 
            this.tableLayoutPanelTabView.SetColumnSpan(this.comboBoxUIFontSize, 2);
            this.comboBoxUIFontSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxUIFontSize.FormattingEnabled = true;
            this.comboBoxUIFontSize.Location = new System.Drawing.Point(31, 253);
            this.comboBoxUIFontSize.Margin = new System.Windows.Forms.Padding(7, 3, 1, 1);
            this.comboBoxUIFontSize.Name = "comboBoxUIFontSize";
            this.comboBoxUIFontSize.Size = new System.Drawing.Size(72, 23);
            this.comboBoxUIFontSize.TabIndex = 1024;
            this.comboBoxUIFontSize.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            // 
            // lblUIFontSize
            // 
            this.lblUIFontSize.BackColor = System.Drawing.Color.White;
            this.lblUIFontSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUIFontSize.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblUIFontSize.Location = new System.Drawing.Point(93, 256);
            this.lblUIFontSize.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblUIFontSize.Name = "lblUIFontSize";
            this.lblUIFontSize.Size = new System.Drawing.Size(335, 26);
            this.lblUIFontSize.TabIndex = 1025;
            this.lblUIFontSize.Text = "Font size in percentage (%)";
            // 
            // checkBoxShowEmojisInPasteMenu
            // 
            this.checkBoxShowEmojisInPasteMenu.AutoSize = true;
            this.tableLayoutPanelTabView.SetColumnSpan(this.checkBoxShowEmojisInPasteMenu, 4);
            this.checkBoxShowEmojisInPasteMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowEmojisInPasteMenu.Location = new System.Drawing.Point(10, 155);
            this.checkBoxShowEmojisInPasteMenu.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxShowEmojisInPasteMenu.Name = "checkBoxShowEmojisInPasteMenu";
            this.checkBoxShowEmojisInPasteMenu.Size = new System.Drawing.Size(418, 25);
            this.checkBoxShowEmojisInPasteMenu.TabIndex = 1028;
            this.checkBoxShowEmojisInPasteMenu.Text = "Show emojis in paste menu";
            this.checkBoxShowEmojisInPasteMenu.UseVisualStyleBackColor = true;
            // 
            // checkBoxActivateSearchBarInPasteMenu
            // 
            this.checkBoxActivateSearchBarInPasteMenu.AutoSize = true;
            this.tableLayoutPanelTabView.SetColumnSpan(this.checkBoxActivateSearchBarInPasteMenu, 4);
            this.checkBoxActivateSearchBarInPasteMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxActivateSearchBarInPasteMenu.Location = new System.Drawing.Point(10, 155);
            this.checkBoxActivateSearchBarInPasteMenu.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxActivateSearchBarInPasteMenu.Name = "checkBoxActivateSearchBarInPasteMenu";
            this.checkBoxActivateSearchBarInPasteMenu.Size = new System.Drawing.Size(418, 25);
            this.checkBoxActivateSearchBarInPasteMenu.TabIndex = 1028;
            this.checkBoxActivateSearchBarInPasteMenu.Text = "Activate a search bar in paste menu";
            this.checkBoxActivateSearchBarInPasteMenu.UseVisualStyleBackColor = true;
            // 
            // cmbOverrideHighDPIScaling
            // 
            this.tableLayoutPanelTabView.SetColumnSpan(this.cmbOverrideHighDPIScaling, 4);
            this.cmbOverrideHighDPIScaling.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOverrideHighDPIScaling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOverrideHighDPIScaling.FormattingEnabled = true;
            this.cmbOverrideHighDPIScaling.Location = new System.Drawing.Point(10, 315);
            this.cmbOverrideHighDPIScaling.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.cmbOverrideHighDPIScaling.Name = "cmbOverrideHighDPIScaling";
            this.cmbOverrideHighDPIScaling.Size = new System.Drawing.Size(280, 23);
            this.cmbOverrideHighDPIScaling.TabIndex = 1029;
            this.cmbOverrideHighDPIScaling.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            // 
            // checkBoxResetMainWindowLocation
            // 
            this.checkBoxResetMainWindowLocation.AutoSize = true;
            this.tableLayoutPanelTabView.SetColumnSpan(this.checkBoxResetMainWindowLocation, 4);
            this.checkBoxResetMainWindowLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxResetMainWindowLocation.Location = new System.Drawing.Point(10, 155);
            this.checkBoxResetMainWindowLocation.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.checkBoxResetMainWindowLocation.Name = "checkBoxResetMainWindowLocation";
            this.checkBoxResetMainWindowLocation.Size = new System.Drawing.Size(418, 25);
            this.checkBoxResetMainWindowLocation.TabIndex = 1031;
            this.checkBoxResetMainWindowLocation.Text = "Reset main window location on exit";
            this.checkBoxResetMainWindowLocation.UseVisualStyleBackColor = true;
            // 
            // pictureBoxOverrideDPIInfo
            // 
            this.pictureBoxOverrideDPIInfo.Image = VelriNia.Manager.Properties.Resources.info_help;
            this.pictureBoxOverrideDPIInfo.Location = new System.Drawing.Point(9, 286);
            this.pictureBoxOverrideDPIInfo.Margin = new System.Windows.Forms.Padding(9, 4, 0, 0);
            this.pictureBoxOverrideDPIInfo.Name = "pictureBoxOverrideDPIInfo";
            this.pictureBoxOverrideDPIInfo.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxOverrideDPIInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxOverrideDPIInfo.TabIndex = 1026;
            this.pictureBoxOverrideDPIInfo.TabStop = false;
            // 
            // chkOverrideHighDPIScaling
            // 
            this.chkOverrideHighDPIScaling.AutoSize = true;
            this.tableLayoutPanelTabView.SetColumnSpan(this.chkOverrideHighDPIScaling, 3);
            this.chkOverrideHighDPIScaling.Location = new System.Drawing.Point(37, 282);
            this.chkOverrideHighDPIScaling.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.chkOverrideHighDPIScaling.Name = "chkOverrideHighDPIScaling";
            this.chkOverrideHighDPIScaling.Size = new System.Drawing.Size(207, 30);
            this.chkOverrideHighDPIScaling.TabIndex = 1027;
            this.chkOverrideHighDPIScaling.Text = "Override high DPI scaling behavior.\r\nScaling performed by:";
            this.chkOverrideHighDPIScaling.UseVisualStyleBackColor = true;
            // 
            // panelTabAppList
            // 
            this.panelTabAppList.BackColor = System.Drawing.Color.White;
            this.panelTabAppList.Controls.Add(this.tableLayoutPanelTabAppList);
            this.panelTabAppList.Location = new System.Drawing.Point(453, 322);
            this.panelTabAppList.Margin = new System.Windows.Forms.Padding(0);
            this.panelTabAppList.Name = "panelTabAppList";
            this.panelTabAppList.Size = new System.Drawing.Size(435, 24);
            this.panelTabAppList.TabIndex = 5;
            this.panelTabAppList.TabStop = true;
            // 
            // tableLayoutPanelTabAppList
            // 
            this.tableLayoutPanelTabAppList.ColumnCount = 2;
            this.tableLayoutPanelTabAppList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabAppList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabAppList.Controls.Add(this.pictureBoxCreateNewRule, 1, 2);
            this.tableLayoutPanelTabAppList.Controls.Add(this.lblCreateNewAppListItem, 0, 2);
            this.tableLayoutPanelTabAppList.Controls.Add(this.lvIgnoredApplications, 0, 1);
            this.tableLayoutPanelTabAppList.Controls.Add(this.lblAppList, 0, 0);
            this.tableLayoutPanelTabAppList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTabAppList.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTabAppList.Name = "tableLayoutPanelTabAppList";
            this.tableLayoutPanelTabAppList.RowCount = 3;
            this.tableLayoutPanelTabAppList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabAppList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabAppList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabAppList.Size = new System.Drawing.Size(435, 24);
            this.tableLayoutPanelTabAppList.TabIndex = 0;
            // 
            // pictureBoxCreateNewRule
            // 
            this.pictureBoxCreateNewRule.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCreateNewRule.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxCreateNewRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxCreateNewRule.Image = VelriNia.Manager.Properties.Resources.add_rule;
            this.pictureBoxCreateNewRule.Location = new System.Drawing.Point(408, -3);
            this.pictureBoxCreateNewRule.Name = "pictureBoxCreateNewRule";
            this.pictureBoxCreateNewRule.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxCreateNewRule.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCreateNewRule.TabIndex = 412;
            this.pictureBoxCreateNewRule.TabStop = false;
            this.pictureBoxCreateNewRule.Click += new System.EventHandler(this.pictureBoxCreateNewRule_Click);
            // 
            // lblCreateNewAppListItem
            // 
            this.lblCreateNewAppListItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreateNewAppListItem.Location = new System.Drawing.Point(0, -6);
            this.lblCreateNewAppListItem.Margin = new System.Windows.Forms.Padding(0);
            this.lblCreateNewAppListItem.Name = "lblCreateNewAppListItem";
            this.lblCreateNewAppListItem.Size = new System.Drawing.Size(405, 30);
            this.lblCreateNewAppListItem.TabIndex = 411;
            this.lblCreateNewAppListItem.Text = "Create new rule";
            this.lblCreateNewAppListItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvIgnoredApplications
            // 
            this.lvIgnoredApplications.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvIgnoredApplications.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelTabAppList.SetColumnSpan(this.lvIgnoredApplications, 2);
            this.lvIgnoredApplications.FullRowSelect = true;
            this.lvIgnoredApplications.GridLines = true;
            this.lvIgnoredApplications.HideSelection = false;
            this.lvIgnoredApplications.Location = new System.Drawing.Point(2, 30);
            this.lvIgnoredApplications.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lvIgnoredApplications.Name = "lvIgnoredApplications";
            this.lvIgnoredApplications.Size = new System.Drawing.Size(431, 1);
            this.lvIgnoredApplications.TabIndex = 409;
            this.lvIgnoredApplications.UseCompatibleStateImageBehavior = false;
            this.lvIgnoredApplications.View = System.Windows.Forms.View.Details;
            this.lvIgnoredApplications.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvIgnoredApplications_KeyUp);
            // 
            // lblAppList
            // 
            this.lblAppList.AutoSize = true;
            this.tableLayoutPanelTabAppList.SetColumnSpan(this.lblAppList, 2);
            this.lblAppList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAppList.Location = new System.Drawing.Point(3, 8);
            this.lblAppList.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblAppList.Name = "lblAppList";
            this.lblAppList.Size = new System.Drawing.Size(429, 19);
            this.lblAppList.TabIndex = 1;
            this.lblAppList.Text = "Ignored applications";
            // 
            // panelTabFolders
            // 
            this.panelTabFolders.BackColor = System.Drawing.Color.White;
            this.panelTabFolders.Controls.Add(this.tableLayoutPanelTabFolders);
            this.panelTabFolders.Location = new System.Drawing.Point(450, 132);
            this.panelTabFolders.Margin = new System.Windows.Forms.Padding(0);
            this.panelTabFolders.Name = "panelTabFolders";
            this.panelTabFolders.Size = new System.Drawing.Size(432, 53);
            this.panelTabFolders.TabIndex = 2;
            this.panelTabFolders.TabStop = true;
            // 
            // tableLayoutPanelTabFolders
            // 
            this.tableLayoutPanelTabFolders.ColumnCount = 4;
            this.tableLayoutPanelTabFolders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabFolders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTabFolders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTabFolders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabFolders.Controls.Add(this.pictureBoxRemovePrimaryFolder, 3, 2);
            this.tableLayoutPanelTabFolders.Controls.Add(this.lblPrimaryFolder, 2, 2);
            this.tableLayoutPanelTabFolders.Controls.Add(this.lblAddNewFolder, 1, 2);
            this.tableLayoutPanelTabFolders.Controls.Add(this.pictureBoxSelectClipsFolder, 0, 2);
            this.tableLayoutPanelTabFolders.Controls.Add(this.listViewFolders, 0, 1);
            this.tableLayoutPanelTabFolders.Controls.Add(this.lblConnectedFolders, 0, 0);
            this.tableLayoutPanelTabFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTabFolders.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTabFolders.Name = "tableLayoutPanelTabFolders";
            this.tableLayoutPanelTabFolders.RowCount = 3;
            this.tableLayoutPanelTabFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabFolders.Size = new System.Drawing.Size(432, 53);
            this.tableLayoutPanelTabFolders.TabIndex = 0;
            // 
            // pictureBoxRemovePrimaryFolder
            // 
            this.pictureBoxRemovePrimaryFolder.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRemovePrimaryFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxRemovePrimaryFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxRemovePrimaryFolder.Image = VelriNia.Manager.Properties.Resources.cancel_folder;
            this.pictureBoxRemovePrimaryFolder.Location = new System.Drawing.Point(405, 26);
            this.pictureBoxRemovePrimaryFolder.Name = "pictureBoxRemovePrimaryFolder";
            this.pictureBoxRemovePrimaryFolder.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRemovePrimaryFolder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxRemovePrimaryFolder.TabStop = false;
            this.pictureBoxRemovePrimaryFolder.Click += new System.EventHandler(this.pictureBoxRemovePrimaryFolder_Click);
            // 
            // pictureBoxSelectClipsFolder
            // 
            this.pictureBoxSelectClipsFolder.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSelectClipsFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSelectClipsFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxSelectClipsFolder.Image = VelriNia.Manager.Properties.Resources.add_folder;
            this.pictureBoxSelectClipsFolder.Location = new System.Drawing.Point(405, 26);
            this.pictureBoxSelectClipsFolder.Name = "pictureBoxSelectClipsFolder";
            this.pictureBoxSelectClipsFolder.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxSelectClipsFolder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxSelectClipsFolder.TabStop = false;
            this.pictureBoxSelectClipsFolder.Click += new System.EventHandler(this.pictureBoxSelectClipsFolder_Click);
            // 
            // lblPrimaryFolder
            // 
            this.lblPrimaryFolder.AutoEllipsis = true;
            this.lblPrimaryFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrimaryFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrimaryFolder.Location = new System.Drawing.Point(0, 23);
            this.lblPrimaryFolder.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblPrimaryFolder.Name = "lblPrimaryFolder";
            this.lblPrimaryFolder.Size = new System.Drawing.Size(402, 19);
            this.lblPrimaryFolder.TabIndex = 410;
            this.lblPrimaryFolder.Text = "Primary folder";
            this.lblPrimaryFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAddNewFolder
            // 
            this.lblAddNewFolder.AutoSize = true;
            this.lblAddNewFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddNewFolder.Location = new System.Drawing.Point(0, 23);
            this.lblAddNewFolder.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblAddNewFolder.Name = "lblAddNewFolder";
            this.lblAddNewFolder.Size = new System.Drawing.Size(402, 19);
            this.lblAddNewFolder.TabIndex = 410;
            this.lblAddNewFolder.Text = "Add new folder";
            // 
            // listViewFolders
            // 
            this.listViewFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewFolders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelTabFolders.SetColumnSpan(this.listViewFolders, 4);
            this.listViewFolders.CurrentFolderClipModel = null;
            this.listViewFolders.FullRowSelect = true;
            this.listViewFolders.GridLines = true;
            this.listViewFolders.HideSelection = false;
            this.listViewFolders.Location = new System.Drawing.Point(2, 30);
            this.listViewFolders.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.listViewFolders.Name = "listViewFolders";
            this.listViewFolders.ShowItemToolTips = true;
            this.listViewFolders.Size = new System.Drawing.Size(428, 1);
            this.listViewFolders.TabIndex = 409;
            this.listViewFolders.UseCompatibleStateImageBehavior = false;
            this.listViewFolders.View = System.Windows.Forms.View.Details;
            this.listViewFolders.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listViewFolders_ColumnWidthChanging);
            this.listViewFolders.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewFolders_MouseClick);
            // 
            // lblConnectedFolders
            // 
            this.lblConnectedFolders.AutoSize = true;
            this.tableLayoutPanelTabFolders.SetColumnSpan(this.lblConnectedFolders, 4);
            this.lblConnectedFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblConnectedFolders.Location = new System.Drawing.Point(0, 23);
            this.lblConnectedFolders.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblConnectedFolders.Name = "lblConnectedFolders";
            this.lblConnectedFolders.Size = new System.Drawing.Size(402, 19);
            this.lblConnectedFolders.TabIndex = 408;
            this.lblConnectedFolders.Text = "Connected folders";
            // 
            // panelTabScreenshots
            // 
            this.panelTabScreenshots.BackColor = System.Drawing.Color.White;
            this.panelTabScreenshots.Controls.Add(this.tableLayoutPanelTabScreenshots);
            this.panelTabScreenshots.Location = new System.Drawing.Point(447, 257);
            this.panelTabScreenshots.Margin = new System.Windows.Forms.Padding(0);
            this.panelTabScreenshots.Name = "panelTabScreenshots";
            this.panelTabScreenshots.Size = new System.Drawing.Size(428, 55);
            this.panelTabScreenshots.TabIndex = 4;
            this.panelTabScreenshots.TabStop = true;
            // 
            // tableLayoutPanelTabScreenshots
            // 
            this.tableLayoutPanelTabScreenshots.ColumnCount = 2;
            this.tableLayoutPanelTabScreenshots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabScreenshots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelTabScreenshots.Controls.Add(this.lblImageTitleFormat, 0, 0);
            this.tableLayoutPanelTabScreenshots.Controls.Add(this.textBoxImageTitleFormat, 0, 1);
            this.tableLayoutPanelTabScreenshots.Controls.Add(this.pictureBoxImageTitleHelp, 1, 1);
            this.tableLayoutPanelTabScreenshots.Controls.Add(this.lblImageTitleFormatTestResult, 0, 2);
            this.tableLayoutPanelTabScreenshots.Controls.Add(this.lblScreenRecording, 0, 3);
            this.tableLayoutPanelTabScreenshots.Controls.Add(this.checkBoxHideWindowBeforeScreenRecording, 0, 4);
            this.tableLayoutPanelTabScreenshots.Controls.Add(this.comboBoxScreenRecordCapturedAreaTransparent, 0, 5);
            this.tableLayoutPanelTabScreenshots.Controls.Add(this.groupBoxScreenRecordGif, 0, 6);
            this.tableLayoutPanelTabScreenshots.Controls.Add(this.groupBoxScreenRecorMp4, 0, 7);
            this.tableLayoutPanelTabScreenshots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTabScreenshots.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTabScreenshots.Name = "tableLayoutPanelTabScreenshots";
            this.tableLayoutPanelTabScreenshots.RowCount = 9;
            this.tableLayoutPanelTabScreenshots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelTabScreenshots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelTabScreenshots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelTabScreenshots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelTabScreenshots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelTabScreenshots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelTabScreenshots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanelTabScreenshots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanelTabScreenshots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTabScreenshots.Size = new System.Drawing.Size(428, 55);
            this.tableLayoutPanelTabScreenshots.TabIndex = 0;
            // 
            // lblImageTitleFormat
            // 
            this.lblImageTitleFormat.AutoSize = true;
            this.tableLayoutPanelTabScreenshots.SetColumnSpan(this.lblImageTitleFormat, 2);
            this.lblImageTitleFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImageTitleFormat.Location = new System.Drawing.Point(10, 6);
            this.lblImageTitleFormat.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.lblImageTitleFormat.Name = "lblImageTitleFormat";
            this.lblImageTitleFormat.Size = new System.Drawing.Size(415, 15);
            this.lblImageTitleFormat.TabIndex = 1;
            this.lblImageTitleFormat.Text = "Image title format";
            // 
            // textBoxImageTitleFormat
            // 
            this.textBoxImageTitleFormat.BackColor = System.Drawing.Color.White;
            this.textBoxImageTitleFormat.DisplayMember = "DisplayMember";
            this.textBoxImageTitleFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxImageTitleFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.textBoxImageTitleFormat.DropDownHeight = 1;
            this.textBoxImageTitleFormat.FormattingEnabled = true;
            this.textBoxImageTitleFormat.IntegralHeight = false;
            this.textBoxImageTitleFormat.Location = new System.Drawing.Point(10, 25);
            this.textBoxImageTitleFormat.Margin = new System.Windows.Forms.Padding(10, 1, 1, 1);
            this.textBoxImageTitleFormat.Name = "textBoxImageTitleFormat";
            this.textBoxImageTitleFormat.Size = new System.Drawing.Size(387, 23);
            this.textBoxImageTitleFormat.TabIndex = 219;
            this.textBoxImageTitleFormat.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            // 
            // pictureBoxImageTitleHelp
            // 
            this.pictureBoxImageTitleHelp.Image = VelriNia.Manager.Properties.Resources.info_help;
            this.pictureBoxImageTitleHelp.Location = new System.Drawing.Point(401, 27);
            this.pictureBoxImageTitleHelp.Name = "pictureBoxImageTitleHelp";
            this.pictureBoxImageTitleHelp.Size = new System.Drawing.Size(20, 18);
            this.pictureBoxImageTitleHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxImageTitleHelp.TabIndex = 220;
            this.pictureBoxImageTitleHelp.TabStop = false;
            // 
            // lblImageTitleFormatTestResult
            // 
            this.lblImageTitleFormatTestResult.AutoSize = true;
            this.lblImageTitleFormatTestResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImageTitleFormatTestResult.Location = new System.Drawing.Point(10, 51);
            this.lblImageTitleFormatTestResult.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.lblImageTitleFormatTestResult.Name = "lblImageTitleFormatTestResult";
            this.lblImageTitleFormatTestResult.Size = new System.Drawing.Size(385, 18);
            this.lblImageTitleFormatTestResult.TabIndex = 221;
            this.lblImageTitleFormatTestResult.Text = "Result";
            // 
            // lblScreenRecording
            // 
            this.lblScreenRecording.AutoSize = true;
            this.lblScreenRecording.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblScreenRecording.Location = new System.Drawing.Point(10, 78);
            this.lblScreenRecording.Margin = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.lblScreenRecording.Name = "lblScreenRecording";
            this.lblScreenRecording.Size = new System.Drawing.Size(385, 15);
            this.lblScreenRecording.TabIndex = 223;
            this.lblScreenRecording.Text = "Screen Recording";
            // 
            // checkBoxHideWindowBeforeScreenRecording
            // 
            this.checkBoxHideWindowBeforeScreenRecording.AutoSize = true;
            this.checkBoxHideWindowBeforeScreenRecording.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxHideWindowBeforeScreenRecording.Location = new System.Drawing.Point(10, 99);
            this.checkBoxHideWindowBeforeScreenRecording.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxHideWindowBeforeScreenRecording.Name = "checkBoxHideWindowBeforeScreenRecording";
            this.checkBoxHideWindowBeforeScreenRecording.Size = new System.Drawing.Size(385, 18);
            this.checkBoxHideWindowBeforeScreenRecording.TabIndex = 224;
            this.checkBoxHideWindowBeforeScreenRecording.Text = "Hide Window Before Screen Recording";
            this.checkBoxHideWindowBeforeScreenRecording.UseVisualStyleBackColor = true;
            // 
            // comboBoxScreenRecordCapturedAreaTransparent
            // 
            this.comboBoxScreenRecordCapturedAreaTransparent.AutoSize = true;
            this.comboBoxScreenRecordCapturedAreaTransparent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxScreenRecordCapturedAreaTransparent.Location = new System.Drawing.Point(10, 123);
            this.comboBoxScreenRecordCapturedAreaTransparent.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBoxScreenRecordCapturedAreaTransparent.Name = "comboBoxScreenRecordCapturedAreaTransparent";
            this.comboBoxScreenRecordCapturedAreaTransparent.Size = new System.Drawing.Size(385, 18);
            this.comboBoxScreenRecordCapturedAreaTransparent.TabIndex = 322;
            this.comboBoxScreenRecordCapturedAreaTransparent.Text = "Make captured area transparent";
            this.comboBoxScreenRecordCapturedAreaTransparent.UseVisualStyleBackColor = true;
            // 
            // groupBoxScreenRecordGif
            // 
            this.tableLayoutPanelTabScreenshots.SetColumnSpan(this.groupBoxScreenRecordGif, 2);
            this.groupBoxScreenRecordGif.Controls.Add(this.tableLayoutPanelScreenRecordGif);
            this.groupBoxScreenRecordGif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxScreenRecordGif.Location = new System.Drawing.Point(3, 147);
            this.groupBoxScreenRecordGif.Name = "groupBoxScreenRecordGif";
            this.groupBoxScreenRecordGif.Size = new System.Drawing.Size(422, 122);
            this.groupBoxScreenRecordGif.TabIndex = 323;
            this.groupBoxScreenRecordGif.TabStop = false;
            this.groupBoxScreenRecordGif.Text = "GIF files";
            // 
            // tableLayoutPanelScreenRecordGif
            // 
            this.tableLayoutPanelScreenRecordGif.ColumnCount = 6;
            this.tableLayoutPanelScreenRecordGif.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelScreenRecordGif.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelScreenRecordGif.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelScreenRecordGif.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelScreenRecordGif.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelScreenRecordGif.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelScreenRecordGif.Controls.Add(this.labelScreenRecordGifDurationInSeconds, 1, 3);
            this.tableLayoutPanelScreenRecordGif.Controls.Add(this.panelScreenRecordGifDurationInSeconds, 0, 3);
            this.tableLayoutPanelScreenRecordGif.Controls.Add(this.labelApplyScalingToResizeOutputImage, 0, 2);
            this.tableLayoutPanelScreenRecordGif.Controls.Add(this.labelApplyCompressionToReduceGifFileSze, 0, 1);
            this.tableLayoutPanelScreenRecordGif.Controls.Add(this.labelOutputGifFileLocation, 0, 0);
            this.tableLayoutPanelScreenRecordGif.Controls.Add(this.textBoxScreenRecordGifOutputFileLocation, 3, 0);
            this.tableLayoutPanelScreenRecordGif.Controls.Add(this.pictureBoxScreenRecordGifOutputFileLocation, 2, 0);
            this.tableLayoutPanelScreenRecordGif.Controls.Add(this.comboBoxScreenRecordGifCompression, 4, 1);
            this.tableLayoutPanelScreenRecordGif.Controls.Add(this.comboBoxScreenRecordGifResolution, 4, 2);
            this.tableLayoutPanelScreenRecordGif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelScreenRecordGif.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanelScreenRecordGif.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelScreenRecordGif.Name = "tableLayoutPanelScreenRecordGif";
            this.tableLayoutPanelScreenRecordGif.RowCount = 5;
            this.tableLayoutPanelScreenRecordGif.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelScreenRecordGif.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelScreenRecordGif.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelScreenRecordGif.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelScreenRecordGif.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelScreenRecordGif.Size = new System.Drawing.Size(416, 101);
            this.tableLayoutPanelScreenRecordGif.TabIndex = 0;
            // 
            // labelScreenRecordGifDurationInSeconds
            // 
            this.labelScreenRecordGifDurationInSeconds.AutoSize = true;
            this.tableLayoutPanelScreenRecordGif.SetColumnSpan(this.labelScreenRecordGifDurationInSeconds, 5);
            this.labelScreenRecordGifDurationInSeconds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelScreenRecordGifDurationInSeconds.Location = new System.Drawing.Point(60, 78);
            this.labelScreenRecordGifDurationInSeconds.Margin = new System.Windows.Forms.Padding(2, 4, 3, 3);
            this.labelScreenRecordGifDurationInSeconds.Name = "labelScreenRecordGifDurationInSeconds";
            this.labelScreenRecordGifDurationInSeconds.Size = new System.Drawing.Size(353, 15);
            this.labelScreenRecordGifDurationInSeconds.TabIndex = 443;
            this.labelScreenRecordGifDurationInSeconds.Text = "Max. duration in seconds";
            // 
            // numericUpDownScreenRecordGifDurationInSeconds
            // 
            this.numericUpDownScreenRecordGifDurationInSeconds.Location = new System.Drawing.Point(5, 2);
            this.numericUpDownScreenRecordGifDurationInSeconds.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numericUpDownScreenRecordGifDurationInSeconds.Name = "numericUpDownScreenRecordGifDurationInSeconds";
            this.numericUpDownScreenRecordGifDurationInSeconds.Size = new System.Drawing.Size(50, 22);
            this.numericUpDownScreenRecordGifDurationInSeconds.TabIndex = 442;
            // 
            // panelScreenRecordGifDurationInSeconds
            // 
            this.panelScreenRecordGifDurationInSeconds.Controls.Add(this.numericUpDownScreenRecordGifDurationInSeconds);
            this.panelScreenRecordGifDurationInSeconds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreenRecordGifDurationInSeconds.Location = new System.Drawing.Point(0, 0);
            this.panelScreenRecordGifDurationInSeconds.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.panelScreenRecordGifDurationInSeconds.Name = "panelScreenRecordGifDurationInSeconds";
            this.panelScreenRecordGifDurationInSeconds.Size = new System.Drawing.Size(60, 24);
            this.panelScreenRecordGifDurationInSeconds.TabIndex = 1993;
            // 
            // labelApplyScalingToResizeOutputImage
            // 
            this.labelApplyScalingToResizeOutputImage.AutoEllipsis = true;
            this.tableLayoutPanelScreenRecordGif.SetColumnSpan(this.labelApplyScalingToResizeOutputImage, 4);
            this.labelApplyScalingToResizeOutputImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelApplyScalingToResizeOutputImage.Location = new System.Drawing.Point(3, 51);
            this.labelApplyScalingToResizeOutputImage.Margin = new System.Windows.Forms.Padding(3);
            this.labelApplyScalingToResizeOutputImage.Name = "labelApplyScalingToResizeOutputImage";
            this.labelApplyScalingToResizeOutputImage.Size = new System.Drawing.Size(234, 18);
            this.labelApplyScalingToResizeOutputImage.TabIndex = 441;
            this.labelApplyScalingToResizeOutputImage.Text = "Apply scaling to resize the output image";
            // 
            // labelApplyCompressionToReduceGifFileSze
            // 
            this.labelApplyCompressionToReduceGifFileSze.AutoEllipsis = true;
            this.tableLayoutPanelScreenRecordGif.SetColumnSpan(this.labelApplyCompressionToReduceGifFileSze, 4);
            this.labelApplyCompressionToReduceGifFileSze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelApplyCompressionToReduceGifFileSze.Location = new System.Drawing.Point(3, 27);
            this.labelApplyCompressionToReduceGifFileSze.Margin = new System.Windows.Forms.Padding(3);
            this.labelApplyCompressionToReduceGifFileSze.Name = "labelApplyCompressionToReduceGifFileSze";
            this.labelApplyCompressionToReduceGifFileSze.Size = new System.Drawing.Size(234, 18);
            this.labelApplyCompressionToReduceGifFileSze.TabIndex = 440;
            this.labelApplyCompressionToReduceGifFileSze.Text = "Apply compression to reduce the file size";
            // 
            // labelOutputGifFileLocation
            // 
            this.labelOutputGifFileLocation.AutoEllipsis = true;
            this.tableLayoutPanelScreenRecordGif.SetColumnSpan(this.labelOutputGifFileLocation, 2);
            this.labelOutputGifFileLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOutputGifFileLocation.Location = new System.Drawing.Point(3, 3);
            this.labelOutputGifFileLocation.Margin = new System.Windows.Forms.Padding(3);
            this.labelOutputGifFileLocation.Name = "labelOutputGifFileLocation";
            this.labelOutputGifFileLocation.Size = new System.Drawing.Size(144, 18);
            this.labelOutputGifFileLocation.TabIndex = 437;
            this.labelOutputGifFileLocation.Text = "Output file location";
            // 
            // textBoxScreenRecordGifOutputFileLocation
            // 
            this.textBoxScreenRecordGifOutputFileLocation.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelScreenRecordGif.SetColumnSpan(this.textBoxScreenRecordGifOutputFileLocation, 3);
            this.textBoxScreenRecordGifOutputFileLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxScreenRecordGifOutputFileLocation.Location = new System.Drawing.Point(180, 0);
            this.textBoxScreenRecordGifOutputFileLocation.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxScreenRecordGifOutputFileLocation.Name = "textBoxScreenRecordGifOutputFileLocation";
            this.textBoxScreenRecordGifOutputFileLocation.ReadOnly = true;
            this.textBoxScreenRecordGifOutputFileLocation.Size = new System.Drawing.Size(236, 22);
            this.textBoxScreenRecordGifOutputFileLocation.TabIndex = 421;
            this.textBoxScreenRecordGifOutputFileLocation.Text = "GIF Output file location";
            // 
            // pictureBoxScreenRecordGifOutputFileLocation
            // 
            this.pictureBoxScreenRecordGifOutputFileLocation.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxScreenRecordGifOutputFileLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxScreenRecordGifOutputFileLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxScreenRecordGifOutputFileLocation.Image = VelriNia.Manager.Properties.Resources.select_folder;
            this.pictureBoxScreenRecordGifOutputFileLocation.Location = new System.Drawing.Point(150, 0);
            this.pictureBoxScreenRecordGifOutputFileLocation.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxScreenRecordGifOutputFileLocation.Name = "pictureBoxScreenRecordGifOutputFileLocation";
            this.pictureBoxScreenRecordGifOutputFileLocation.Size = new System.Drawing.Size(30, 24);
            this.pictureBoxScreenRecordGifOutputFileLocation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxScreenRecordGifOutputFileLocation.TabStop = false;
            this.pictureBoxScreenRecordGifOutputFileLocation.Click += new System.EventHandler(this.pictureBoxScreenRecordGifOutputFileLocation_Click);
            // 
            // comboBoxScreenRecordGifCompression
            // 
            this.comboBoxScreenRecordGifCompression.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelScreenRecordGif.SetColumnSpan(this.comboBoxScreenRecordGifCompression, 2);
            this.comboBoxScreenRecordGifCompression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxScreenRecordGifCompression.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxScreenRecordGifCompression.FormattingEnabled = true;
            this.comboBoxScreenRecordGifCompression.Location = new System.Drawing.Point(240, 24);
            this.comboBoxScreenRecordGifCompression.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxScreenRecordGifCompression.Name = "comboBoxScreenRecordGifCompression";
            this.comboBoxScreenRecordGifCompression.Size = new System.Drawing.Size(176, 23);
            this.comboBoxScreenRecordGifCompression.TabIndex = 438;
            this.comboBoxScreenRecordGifCompression.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            // 
            // comboBoxScreenRecordGifResolution
            // 
            this.comboBoxScreenRecordGifResolution.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelScreenRecordGif.SetColumnSpan(this.comboBoxScreenRecordGifResolution, 2);
            this.comboBoxScreenRecordGifResolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxScreenRecordGifResolution.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxScreenRecordGifResolution.FormattingEnabled = true;
            this.comboBoxScreenRecordGifResolution.Location = new System.Drawing.Point(240, 48);
            this.comboBoxScreenRecordGifResolution.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxScreenRecordGifResolution.Name = "comboBoxScreenRecordGifResolution";
            this.comboBoxScreenRecordGifResolution.Size = new System.Drawing.Size(176, 23);
            this.comboBoxScreenRecordGifResolution.TabIndex = 439;
            this.comboBoxScreenRecordGifResolution.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            // 
            // groupBoxScreenRecorMp4
            // 
            this.tableLayoutPanelTabScreenshots.SetColumnSpan(this.groupBoxScreenRecorMp4, 2);
            this.groupBoxScreenRecorMp4.Controls.Add(this.tableLayoutPanelScreenRecorMp4);
            this.groupBoxScreenRecorMp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxScreenRecorMp4.Location = new System.Drawing.Point(3, 275);
            this.groupBoxScreenRecorMp4.Name = "groupBoxScreenRecorMp4";
            this.groupBoxScreenRecorMp4.Size = new System.Drawing.Size(422, 122);
            this.groupBoxScreenRecorMp4.TabIndex = 324;
            this.groupBoxScreenRecorMp4.TabStop = false;
            this.groupBoxScreenRecorMp4.Text = "MP4 files";
            // 
            // tableLayoutPanelScreenRecorMp4
            // 
            this.tableLayoutPanelScreenRecorMp4.ColumnCount = 6;
            this.tableLayoutPanelScreenRecorMp4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelScreenRecorMp4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelScreenRecorMp4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelScreenRecorMp4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelScreenRecorMp4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelScreenRecorMp4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelScreenRecorMp4.Controls.Add(this.labelScreenRecordMp4DurationInSeconds, 1, 3);
            this.tableLayoutPanelScreenRecorMp4.Controls.Add(this.panelScreenRecordMp4DurationInSeconds, 0, 3);
            this.tableLayoutPanelScreenRecorMp4.Controls.Add(this.labelApplyScalingToChangeVideoResolution, 0, 2);
            this.tableLayoutPanelScreenRecorMp4.Controls.Add(this.labelApplyCompressionToReduceMP4FileSze, 0, 1);
            this.tableLayoutPanelScreenRecorMp4.Controls.Add(this.labelOutputMP4FileLocation, 0, 0);
            this.tableLayoutPanelScreenRecorMp4.Controls.Add(this.pictureBoxScreenRecordMp4OutputFileLocation, 2, 0);
            this.tableLayoutPanelScreenRecorMp4.Controls.Add(this.textBoxScreenRecordMp4OutputFileLocation, 3, 0);
            this.tableLayoutPanelScreenRecorMp4.Controls.Add(this.comboBoxScreenRecordMp4Compression, 4, 1);
            this.tableLayoutPanelScreenRecorMp4.Controls.Add(this.comboBoxScreenRecordMp4Resolution, 4, 2);
            this.tableLayoutPanelScreenRecorMp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelScreenRecorMp4.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanelScreenRecorMp4.Name = "tableLayoutPanelScreenRecorMp4";
            this.tableLayoutPanelScreenRecorMp4.RowCount = 5;
            this.tableLayoutPanelScreenRecorMp4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelScreenRecorMp4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelScreenRecorMp4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelScreenRecorMp4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelScreenRecorMp4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelScreenRecorMp4.Size = new System.Drawing.Size(416, 101);
            this.tableLayoutPanelScreenRecorMp4.TabIndex = 0;
            // 
            // labelScreenRecordMp4DurationInSeconds
            // 
            this.labelScreenRecordMp4DurationInSeconds.AutoSize = true;
            this.tableLayoutPanelScreenRecorMp4.SetColumnSpan(this.labelScreenRecordMp4DurationInSeconds, 5);
            this.labelScreenRecordMp4DurationInSeconds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelScreenRecordMp4DurationInSeconds.Location = new System.Drawing.Point(60, 78);
            this.labelScreenRecordMp4DurationInSeconds.Margin = new System.Windows.Forms.Padding(2, 4, 3, 3);
            this.labelScreenRecordMp4DurationInSeconds.Name = "labelScreenRecordMp4DurationInSeconds";
            this.labelScreenRecordMp4DurationInSeconds.Size = new System.Drawing.Size(353, 15);
            this.labelScreenRecordMp4DurationInSeconds.TabIndex = 444;
            this.labelScreenRecordMp4DurationInSeconds.Text = "Max. duration in seconds";
            // 
            // numericUpDownScreenRecordMp4DurationInSeconds
            // 
            this.numericUpDownScreenRecordMp4DurationInSeconds.Location = new System.Drawing.Point(5, 2);
            this.numericUpDownScreenRecordMp4DurationInSeconds.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numericUpDownScreenRecordMp4DurationInSeconds.Name = "numericUpDownScreenRecordMp4DurationInSeconds";
            this.numericUpDownScreenRecordMp4DurationInSeconds.Size = new System.Drawing.Size(50, 22);
            this.numericUpDownScreenRecordMp4DurationInSeconds.TabIndex = 443;
            // 
            // panelScreenRecordMp4DurationInSeconds
            // 
            this.panelScreenRecordMp4DurationInSeconds.Controls.Add(this.numericUpDownScreenRecordMp4DurationInSeconds);
            this.panelScreenRecordMp4DurationInSeconds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreenRecordMp4DurationInSeconds.Location = new System.Drawing.Point(0, 0);
            this.panelScreenRecordMp4DurationInSeconds.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.panelScreenRecordMp4DurationInSeconds.Name = "panelScreenRecordMp4DurationInSeconds";
            this.panelScreenRecordMp4DurationInSeconds.Size = new System.Drawing.Size(60, 24);
            this.panelScreenRecordMp4DurationInSeconds.TabIndex = 1993;
            // 
            // labelApplyScalingToChangeVideoResolution
            // 
            this.labelApplyScalingToChangeVideoResolution.AutoEllipsis = true;
            this.tableLayoutPanelScreenRecorMp4.SetColumnSpan(this.labelApplyScalingToChangeVideoResolution, 4);
            this.labelApplyScalingToChangeVideoResolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelApplyScalingToChangeVideoResolution.Location = new System.Drawing.Point(3, 51);
            this.labelApplyScalingToChangeVideoResolution.Margin = new System.Windows.Forms.Padding(3);
            this.labelApplyScalingToChangeVideoResolution.Name = "labelApplyScalingToChangeVideoResolution";
            this.labelApplyScalingToChangeVideoResolution.Size = new System.Drawing.Size(234, 18);
            this.labelApplyScalingToChangeVideoResolution.TabIndex = 442;
            this.labelApplyScalingToChangeVideoResolution.Text = "Apply scaling to change video resolution";
            // 
            // labelApplyCompressionToReduceMP4FileSze
            // 
            this.labelApplyCompressionToReduceMP4FileSze.AutoEllipsis = true;
            this.tableLayoutPanelScreenRecorMp4.SetColumnSpan(this.labelApplyCompressionToReduceMP4FileSze, 4);
            this.labelApplyCompressionToReduceMP4FileSze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelApplyCompressionToReduceMP4FileSze.Location = new System.Drawing.Point(3, 27);
            this.labelApplyCompressionToReduceMP4FileSze.Margin = new System.Windows.Forms.Padding(3);
            this.labelApplyCompressionToReduceMP4FileSze.Name = "labelApplyCompressionToReduceMP4FileSze";
            this.labelApplyCompressionToReduceMP4FileSze.Size = new System.Drawing.Size(234, 18);
            this.labelApplyCompressionToReduceMP4FileSze.TabIndex = 440;
            this.labelApplyCompressionToReduceMP4FileSze.Text = "Apply compression to reduce the file size";
            // 
            // labelOutputMP4FileLocation
            // 
            this.labelOutputMP4FileLocation.AutoEllipsis = true;
            this.tableLayoutPanelScreenRecorMp4.SetColumnSpan(this.labelOutputMP4FileLocation, 2);
            this.labelOutputMP4FileLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOutputMP4FileLocation.Location = new System.Drawing.Point(3, 3);
            this.labelOutputMP4FileLocation.Margin = new System.Windows.Forms.Padding(3);
            this.labelOutputMP4FileLocation.Name = "labelOutputMP4FileLocation";
            this.labelOutputMP4FileLocation.Size = new System.Drawing.Size(144, 18);
            this.labelOutputMP4FileLocation.TabIndex = 436;
            this.labelOutputMP4FileLocation.Text = "Output file location";
            // 
            // pictureBoxScreenRecordMp4OutputFileLocation
            // 
            this.pictureBoxScreenRecordMp4OutputFileLocation.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxScreenRecordMp4OutputFileLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxScreenRecordMp4OutputFileLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxScreenRecordMp4OutputFileLocation.Image = VelriNia.Manager.Properties.Resources.select_folder;
            this.pictureBoxScreenRecordMp4OutputFileLocation.Location = new System.Drawing.Point(150, 0);
            this.pictureBoxScreenRecordMp4OutputFileLocation.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxScreenRecordMp4OutputFileLocation.Name = "pictureBoxScreenRecordMp4OutputFileLocation";
            this.pictureBoxScreenRecordMp4OutputFileLocation.Size = new System.Drawing.Size(30, 24);
            this.pictureBoxScreenRecordMp4OutputFileLocation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxScreenRecordMp4OutputFileLocation.TabStop = false;
            this.pictureBoxScreenRecordMp4OutputFileLocation.Click += new System.EventHandler(this.pictureBoxScreenRecordMp4OutputFileLocation_Click);
            // 
            // textBoxScreenRecordMp4OutputFileLocation
            // 
            this.textBoxScreenRecordMp4OutputFileLocation.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelScreenRecorMp4.SetColumnSpan(this.textBoxScreenRecordMp4OutputFileLocation, 3);
            this.textBoxScreenRecordMp4OutputFileLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxScreenRecordMp4OutputFileLocation.Location = new System.Drawing.Point(180, 0);
            this.textBoxScreenRecordMp4OutputFileLocation.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxScreenRecordMp4OutputFileLocation.Name = "textBoxScreenRecordMp4OutputFileLocation";
            this.textBoxScreenRecordMp4OutputFileLocation.ReadOnly = true;
            this.textBoxScreenRecordMp4OutputFileLocation.Size = new System.Drawing.Size(236, 22);
            this.textBoxScreenRecordMp4OutputFileLocation.TabIndex = 438;
            this.textBoxScreenRecordMp4OutputFileLocation.Text = "MP4 Output file location";
            // 
            // comboBoxScreenRecordMp4Compression
            // 
            this.comboBoxScreenRecordMp4Compression.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelScreenRecorMp4.SetColumnSpan(this.comboBoxScreenRecordMp4Compression, 2);
            this.comboBoxScreenRecordMp4Compression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxScreenRecordMp4Compression.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxScreenRecordMp4Compression.FormattingEnabled = true;
            this.comboBoxScreenRecordMp4Compression.Location = new System.Drawing.Point(240, 24);
            this.comboBoxScreenRecordMp4Compression.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxScreenRecordMp4Compression.Name = "comboBoxScreenRecordMp4Compression";
            this.comboBoxScreenRecordMp4Compression.Size = new System.Drawing.Size(176, 23);
            this.comboBoxScreenRecordMp4Compression.TabIndex = 439;
            this.comboBoxScreenRecordMp4Compression.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            // 
            // comboBoxScreenRecordMp4Resolution
            // 
            this.comboBoxScreenRecordMp4Resolution.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelScreenRecorMp4.SetColumnSpan(this.comboBoxScreenRecordMp4Resolution, 2);
            this.comboBoxScreenRecordMp4Resolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxScreenRecordMp4Resolution.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxScreenRecordMp4Resolution.FormattingEnabled = true;
            this.comboBoxScreenRecordMp4Resolution.Location = new System.Drawing.Point(240, 48);
            this.comboBoxScreenRecordMp4Resolution.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxScreenRecordMp4Resolution.Name = "comboBoxScreenRecordMp4Resolution";
            this.comboBoxScreenRecordMp4Resolution.Size = new System.Drawing.Size(176, 23);
            this.comboBoxScreenRecordMp4Resolution.TabIndex = 441;
            this.comboBoxScreenRecordMp4Resolution.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            // 
            // panelExcludeText
            // 
            this.tableLayoutPanelTabContent.SetColumnSpan(this.panelExcludeText, 7);
            this.panelExcludeText.Controls.Add(this.lblExcludeTextClipsFormat);
            this.panelExcludeText.Controls.Add(this.numericUpDownExcludeTextClipsSize);
            this.panelExcludeText.Controls.Add(this.checkBoxExcludeTextClipsSize);
            this.panelExcludeText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExcludeText.Location = new System.Drawing.Point(33, 33);
            this.panelExcludeText.Name = "panelExcludeText";
            this.panelExcludeText.Size = new System.Drawing.Size(362, 24);
            this.panelExcludeText.TabIndex = 1102;
            // 
            // panelExcludeImage
            // 
            this.tableLayoutPanelTabContent.SetColumnSpan(this.panelExcludeImage, 7);
            this.panelExcludeImage.Controls.Add(this.lblExcludeImageClipsFormat);
            this.panelExcludeImage.Controls.Add(this.numericUpDownExcludeImageClipsSize);
            this.panelExcludeImage.Controls.Add(this.checkBoxExcludeImageClipsSize);
            this.panelExcludeImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExcludeImage.Location = new System.Drawing.Point(33, 93);
            this.panelExcludeImage.Name = "panelExludeImage";
            this.panelExcludeImage.Size = new System.Drawing.Size(362, 24);
            this.panelExcludeImage.TabIndex = 1103;
            // 
            // checkBoxExcludeTextClipsSize
            // 
            this.checkBoxExcludeTextClipsSize.AutoSize = true;
            this.checkBoxExcludeTextClipsSize.Location = new System.Drawing.Point(3, 3);
            this.checkBoxExcludeTextClipsSize.Name = "checkBoxExcludeTextClipsSize";
            this.checkBoxExcludeTextClipsSize.Size = new System.Drawing.Size(164, 17);
            this.checkBoxExcludeTextClipsSize.TabIndex = 1006;
            this.checkBoxExcludeTextClipsSize.Text = "Exclude images larger than";
            this.checkBoxExcludeTextClipsSize.UseVisualStyleBackColor = true;
            this.checkBoxExcludeTextClipsSize.CheckedChanged += new System.EventHandler(this.checkBoxExcludeTextClipsSize_CheckedChanged);
            // 
            // numericUpDownExcludeTextClipsSize
            // 
            this.numericUpDownExcludeTextClipsSize.DecimalPlaces = 3;
            this.numericUpDownExcludeTextClipsSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownExcludeTextClipsSize.Location = new System.Drawing.Point(168, 0);
            this.numericUpDownExcludeTextClipsSize.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownExcludeTextClipsSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownExcludeTextClipsSize.Name = "numericUpDownExcludeTextClipsSize";
            this.numericUpDownExcludeTextClipsSize.Size = new System.Drawing.Size(62, 22);
            this.numericUpDownExcludeTextClipsSize.TabIndex = 1007;
            this.numericUpDownExcludeTextClipsSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblExcludeTextClipsFormat
            // 
            this.lblExcludeTextClipsFormat.AutoSize = true;
            this.lblExcludeTextClipsFormat.Location = new System.Drawing.Point(232, 6);
            this.lblExcludeTextClipsFormat.Margin = new System.Windows.Forms.Padding(3);
            this.lblExcludeTextClipsFormat.Name = "lblExcludeTextClipsFormat";
            this.lblExcludeTextClipsFormat.Size = new System.Drawing.Size(19, 13);
            this.lblExcludeTextClipsFormat.TabIndex = 1008;
            this.lblExcludeTextClipsFormat.Text = "KB";
            // 
            // checkBoxExcludeImageClipsSize
            // 
            this.checkBoxExcludeImageClipsSize.AutoSize = true;
            this.checkBoxExcludeImageClipsSize.Location = new System.Drawing.Point(3, 3);
            this.checkBoxExcludeImageClipsSize.Name = "checkBoxExcludeImageClipsSize";
            this.checkBoxExcludeImageClipsSize.Size = new System.Drawing.Size(164, 17);
            this.checkBoxExcludeImageClipsSize.TabIndex = 1010;
            this.checkBoxExcludeImageClipsSize.Text = "Exclude images larger than";
            this.checkBoxExcludeImageClipsSize.UseVisualStyleBackColor = true;
            this.checkBoxExcludeImageClipsSize.CheckedChanged += new System.EventHandler(this.checkBoxExcludeImageClipsSize_CheckedChanged);
            // 
            // numericUpDownExcludeImageClipsSize
            // 
            this.numericUpDownExcludeImageClipsSize.DecimalPlaces = 3;
            this.numericUpDownExcludeImageClipsSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownExcludeImageClipsSize.Location = new System.Drawing.Point(168, 0);
            this.numericUpDownExcludeImageClipsSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownExcludeImageClipsSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownExcludeImageClipsSize.Name = "numericUpDownExcludeImageClipsSize";
            this.numericUpDownExcludeImageClipsSize.Size = new System.Drawing.Size(62, 22);
            this.numericUpDownExcludeImageClipsSize.TabIndex = 1011;
            this.numericUpDownExcludeImageClipsSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblExcludeImageClipsFormat
            // 
            this.lblExcludeImageClipsFormat.AutoSize = true;
            this.lblExcludeImageClipsFormat.Location = new System.Drawing.Point(232, 6);
            this.lblExcludeImageClipsFormat.Margin = new System.Windows.Forms.Padding(3);
            this.lblExcludeImageClipsFormat.Name = "lblExcludeImageClipsFormat";
            this.lblExcludeImageClipsFormat.Size = new System.Drawing.Size(19, 13);
            this.lblExcludeImageClipsFormat.TabIndex = 1012;
            this.lblExcludeImageClipsFormat.Text = "KB";
            // 
            // ConfigurationWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(624, 501);
            this.Controls.Add(this.tableLayoutPanelMainContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.settingsWindow_FormClosing);
            this.Text = "ConfigurationWindow";
            this.tableLayoutPanelMainContainer.ResumeLayout(false);
            this.panelTabContainer.ResumeLayout(false);
            this.panelTabActions.ResumeLayout(false);
            this.tableLayoutPanelTabActions.ResumeLayout(false);
            this.tableLayoutPanelTabActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefreshCopyMenuExtensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCreateNewCopyMenuExtension)).EndInit();
            this.panelTabGeneral.ResumeLayout(false);
            this.tableLayoutPanelTabGeneral.ResumeLayout(false);
            this.tableLayoutPanelTabGeneral.PerformLayout();
            this.panelTabContent.ResumeLayout(false);
            this.tableLayoutPanelTabContent.ResumeLayout(false);
            this.tableLayoutPanelTabContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberLatestClips)).EndInit();
            this.panelTabHotkeys.ResumeLayout(false);
            this.tableLayoutPanelTabHotkeys.ResumeLayout(false);
            this.tableLayoutPanelTabHotkeys.PerformLayout();
            this.panelTabView.ResumeLayout(false);
            this.tableLayoutPanelTabView.ResumeLayout(false);
            this.tableLayoutPanelTabView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberLatestClipsContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNumberSearchResultsInContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUIFontSizeInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOverrideDPIInfo)).EndInit();
            this.panelTabAppList.ResumeLayout(false);
            this.tableLayoutPanelTabAppList.ResumeLayout(false);
            this.tableLayoutPanelTabAppList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCreateNewRule)).EndInit();
            this.panelTabFolders.ResumeLayout(false);
            this.tableLayoutPanelTabFolders.ResumeLayout(false);
            this.tableLayoutPanelTabFolders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRemovePrimaryFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSelectClipsFolder)).EndInit();
            this.panelTabScreenshots.ResumeLayout(false);
            this.tableLayoutPanelTabScreenshots.ResumeLayout(false);
            this.tableLayoutPanelTabScreenshots.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageTitleHelp)).EndInit();
            this.groupBoxScreenRecordGif.ResumeLayout(false);
            this.tableLayoutPanelScreenRecordGif.ResumeLayout(false);
            this.tableLayoutPanelScreenRecordGif.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreenRecordGifDurationInSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenRecordGifOutputFileLocation)).EndInit();
            this.groupBoxScreenRecorMp4.ResumeLayout(false);
            this.tableLayoutPanelScreenRecorMp4.ResumeLayout(false);
            this.tableLayoutPanelScreenRecorMp4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreenRecordMp4DurationInSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenRecordMp4OutputFileLocation)).EndInit();
            this.panelExcludeText.ResumeLayout(false);
            this.panelExcludeText.PerformLayout();
            this.panelExcludeImage.ResumeLayout(false);
            this.panelExcludeImage.PerformLayout();
            this.panelMaxNumberLatestClips.ResumeLayout(false);
            this.panelMaxNumberLatestClips.PerformLayout();
            this.panelScreenRecordGifDurationInSeconds.ResumeLayout(false);
            this.panelScreenRecordGifDurationInSeconds.PerformLayout();
            this.panelScreenRecordMp4DurationInSeconds.ResumeLayout(false);
            this.panelScreenRecordMp4DurationInSeconds.PerformLayout();
            this.panelMaxNumberLatestClipsContextMenu.ResumeLayout(false);
            this.panelMaxNumberLatestClipsContextMenu.PerformLayout();
            this.panelMaxNumberSearchResultsInContextMenu.ResumeLayout(false);
            this.panelMaxNumberSearchResultsInContextMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExcludeTextClipsSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExcludeImageClipsSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
