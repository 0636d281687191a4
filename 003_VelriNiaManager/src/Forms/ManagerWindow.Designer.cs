using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
	public partial class ManagerWindow : Form
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagerWindow));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelImage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelText = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeToTaskbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeToNotificationAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearLatestClipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLatestClipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forcedUpdateClipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useFriendlyTimeInGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayFileExtensionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayImageThumbnailsInsteadOfIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLastClipContentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableInstantPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simplifyFormattingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.enabledScreenshotsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startScreenRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCompression0Percent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCompression25Percent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCompression50Percent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCompression75Percent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCompression100Percent = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.importSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadLatestVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restorePreviousVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whatsNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateVelriNiaPlusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contributeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.donateToVelriNiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.followUsOnFacebookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shareUsOnFacebookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutVelriNiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visitOurWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allFeaturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.askAQuestionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportAProblemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endUserLicenseAgreementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showIntroductionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHelpWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLogFileLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPrincipalRolesInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runFirstWindowNextTime = new System.Windows.Forms.ToolStripMenuItem();
            this.googleDriveInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.changeTrayIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerShellContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.unRegisterShellContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.enableDisableLogLevelDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.enableDisableWindoMessagesLogging = new System.Windows.Forms.ToolStripMenuItem();
            this.showWindoMessagesLogging = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowLogWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowCtrlAltShiftState = new System.Windows.Forms.ToolStripMenuItem();
            this.executeTestCode = new System.Windows.Forms.ToolStripMenuItem();
            this.contourDetection = new System.Windows.Forms.ToolStripMenuItem();
            this.contourDetectionVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.contourDetectionDisabled = new System.Windows.Forms.ToolStripMenuItem();
            this.contourDetectionV1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contourDetectionV2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contourDetectionV12 = new System.Windows.Forms.ToolStripMenuItem();
            this.applyMaginsForContours = new System.Windows.Forms.ToolStripMenuItem();
            this.applyMaginsForContoursV0 = new System.Windows.Forms.ToolStripMenuItem();
            this.applyMaginsForContoursV1 = new System.Windows.Forms.ToolStripMenuItem();
            this.applyMaginsForContoursV2 = new System.Windows.Forms.ToolStripMenuItem();
            this.applyMaginsForContoursV3 = new System.Windows.Forms.ToolStripMenuItem();
            this.applyMaginsForContoursV4 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveContourDetectionDebugImages = new System.Windows.Forms.ToolStripMenuItem();
            this.createActionsUpdatePackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showVirtualScreenWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeADonationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListTreeViewFilter = new System.Windows.Forms.ImageList(this.components);
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.treeViewFilter = new VelriNia.Manager.Components.TreeViewEx();
            this.listViewClipboardDataStore = new VelriNia.Manager.Components.ListViewEx();
            this.imageListHeader = new System.Windows.Forms.ImageList(this.components);
            this.panelSearch = new System.Windows.Forms.Panel();
            this.pictureBoxSearchIcon = new System.Windows.Forms.PictureBox();
            this.textBoxSearch = new VelriNia.Manager.Components.WaterMarkTextBox();
            this.pictureBoxSettings = new System.Windows.Forms.PictureBox();
            this.toolTipComboBox = new System.Windows.Forms.ToolTip(this.components);
            this.panelBackgroundWorker = new System.Windows.Forms.Panel();
            this.pictureBoxBackgroundWorkerVerticalSeparator = new System.Windows.Forms.PictureBox();
            this.lblBackgroundWorkerMessage = new System.Windows.Forms.Label();
            this.progressBarBackgroundWorker = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.noticeBar = new VelriNia.Manager.Components.NoticeBar();
            this.statusStrip.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearchIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettings)).BeginInit();
            this.panelBackgroundWorker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackgroundWorkerVerticalSeparator)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.Visible = true;
            this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.notifyIcon_BalloonTipClicked);
            this.notifyIcon.BalloonTipClosed += new System.EventHandler(this.notifyIcon_BalloonTipClosed);
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // statusStrip
            // 
            this.statusStrip.AutoSize = false;
            this.statusStrip.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelImage,
            this.toolStripStatusLabelText});
            this.statusStrip.Location = new System.Drawing.Point(0, 453);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new System.Drawing.Size(480, 30);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 48;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelImage
            // 
            this.toolStripStatusLabelImage.AutoSize = false;
            this.toolStripStatusLabelImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabelImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabelImage.Name = "toolStripStatusLabelImage";
            this.toolStripStatusLabelImage.Size = new System.Drawing.Size(18, 25);
            // 
            // toolStripStatusLabelText
            // 
            this.toolStripStatusLabelText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelText.Name = "toolStripStatusLabelText";
            this.toolStripStatusLabelText.Size = new System.Drawing.Size(505, 25);
            this.toolStripStatusLabelText.Spring = true;
            this.toolStripStatusLabelText.Text = "Done";
            this.toolStripStatusLabelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.BackColor = System.Drawing.Color.Transparent;
            this.mainMenuStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainMenuStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windowToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.versionToolStripMenuItem,
            this.contributeToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.debugToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.MinimumSize = new System.Drawing.Size(0, 30);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Padding = new System.Windows.Forms.Padding(0);
            this.mainMenuStrip.Size = new System.Drawing.Size(480, 34);
            this.mainMenuStrip.TabIndex = 36;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alwaysOnTopToolStripMenuItem,
            this.minimizeToTaskbarToolStripMenuItem,
            this.minimizeToNotificationAreaToolStripMenuItem,
            this.exitApplicationToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 34);
            this.windowToolStripMenuItem.Text = "Window";
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            this.alwaysOnTopToolStripMenuItem.CheckOnClick = true;
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.alwaysOnTopToolStripMenuItem.Text = "Always on top";
            this.alwaysOnTopToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.AlwaysOnTopToolStripMenuItem_CheckStateChanged);
            // 
            // minimizeToTaskbarToolStripMenuItem
            // 
            this.minimizeToTaskbarToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_window_minimize_to_taskbar_24x24;
            this.minimizeToTaskbarToolStripMenuItem.Name = "minimizeToTaskbarToolStripMenuItem";
            this.minimizeToTaskbarToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.minimizeToTaskbarToolStripMenuItem.Text = "Minimize to taskbar";
            this.minimizeToTaskbarToolStripMenuItem.Click += new System.EventHandler(this.minimizeToTaskbarToolStripMenuItem_Click);
            // 
            // minimizeToNotificationAreaToolStripMenuItem
            // 
            this.minimizeToNotificationAreaToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_window_minimize_to_tray_24x24;
            this.minimizeToNotificationAreaToolStripMenuItem.Name = "minimizeToNotificationAreaToolStripMenuItem";
            this.minimizeToNotificationAreaToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.minimizeToNotificationAreaToolStripMenuItem.Text = "Minimize to notification area";
            this.minimizeToNotificationAreaToolStripMenuItem.Click += new System.EventHandler(this.minimizeToNotificationAreaToolStripMenuItem_Click);
            // 
            // exitApplicationToolStripMenuItem
            // 
            this.exitApplicationToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_window_close_24x24;
            this.exitApplicationToolStripMenuItem.Name = "exitApplicationToolStripMenuItem";
            this.exitApplicationToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.exitApplicationToolStripMenuItem.Text = "Exit application";
            this.exitApplicationToolStripMenuItem.Click += new System.EventHandler(this.exitApplicationToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearLatestClipsToolStripMenuItem,
            this.saveLatestClipsToolStripMenuItem,
            this.forcedUpdateClipsToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 34);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // clearLatestClipsToolStripMenuItem
            // 
            this.clearLatestClipsToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_delete_24x24;
            this.clearLatestClipsToolStripMenuItem.Name = "clearLatestClipsToolStripMenuItem";
            this.clearLatestClipsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.clearLatestClipsToolStripMenuItem.Text = "Clear latest clips";
            this.clearLatestClipsToolStripMenuItem.Click += new System.EventHandler(this.clearLatestClipsToolStripMenuItem_Click);
            // 
            // saveLatestClipsToolStripMenuItem
            // 
            this.saveLatestClipsToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_content_save_24x24;
            this.saveLatestClipsToolStripMenuItem.Name = "saveLatestClipsToolStripMenuItem";
            this.saveLatestClipsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.saveLatestClipsToolStripMenuItem.Text = "Save latest clips...";
            this.saveLatestClipsToolStripMenuItem.Click += new System.EventHandler(this.saveLatestClipsToolStripMenuItem_Click);
            // 
            // forcedUpdateClipsToolStripMenuItem
            // 
            this.forcedUpdateClipsToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_refresh_24x24;
            this.forcedUpdateClipsToolStripMenuItem.Name = "forcedUpdateClipsToolStripMenuItem";
            this.forcedUpdateClipsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.forcedUpdateClipsToolStripMenuItem.Text = "Force clips update";
            this.forcedUpdateClipsToolStripMenuItem.Click += new System.EventHandler(this.forcedUpdateClipsToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewModeToolStripMenuItem,
            this.useFriendlyTimeInGridToolStripMenuItem,
            this.displayFileExtensionsToolStripMenuItem,
            this.displayImageThumbnailsInsteadOfIconsToolStripMenuItem,
            this.showLastClipContentToolStripMenuItem,
            this.textSizeToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 34);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // viewModeToolStripMenuItem
            // 
            this.viewModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailsToolStripMenuItem,
            this.tilesToolStripMenuItem});
            this.viewModeToolStripMenuItem.Name = "viewModeToolStripMenuItem";
            this.viewModeToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.view_mode_24x24;
            this.viewModeToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.viewModeToolStripMenuItem.Text = "View mode";
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.detailsToolStripMenuItem.Text = "Details";
            this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
            // 
            // tilesToolStripMenuItem
            // 
            this.tilesToolStripMenuItem.Name = "tilesToolStripMenuItem";
            this.tilesToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.tilesToolStripMenuItem.Text = "Tiles";
            this.tilesToolStripMenuItem.Click += new System.EventHandler(this.tilesToolStripMenuItem_Click);
            // 
            // useFriendlyTimeInGridToolStripMenuItem
            // 
            this.useFriendlyTimeInGridToolStripMenuItem.Name = "useFriendlyTimeInGridToolStripMenuItem";
            this.useFriendlyTimeInGridToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.useFriendlyTimeInGridToolStripMenuItem.Text = "Use a friendly time format";
            this.useFriendlyTimeInGridToolStripMenuItem.Click += new System.EventHandler(this.useFriendlyTimeInGridToolStripMenuItem_Click);
            // 
            // displayFileExtensionsToolStripMenuItem
            // 
            this.displayFileExtensionsToolStripMenuItem.Name = "displayFileExtensionsToolStripMenuItem";
            this.displayFileExtensionsToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.displayFileExtensionsToolStripMenuItem.Text = "Display file extensions";
            this.displayFileExtensionsToolStripMenuItem.Click += new System.EventHandler(this.displayFileExtensionsToolStripMenuItem_Click);
            // 
            // displayImageThumbnailsInsteadOfIconsToolStripMenuItem
            // 
            this.displayImageThumbnailsInsteadOfIconsToolStripMenuItem.Name = "displayImageThumbnailsInsteadOfIconsToolStripMenuItem";
            this.displayImageThumbnailsInsteadOfIconsToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.displayImageThumbnailsInsteadOfIconsToolStripMenuItem.Text = "Display image thumbnails instead of icons";
            this.displayImageThumbnailsInsteadOfIconsToolStripMenuItem.Click += new System.EventHandler(this.displayImageThumbnailsInsteadOfIconsToolStripMenuItem_Click);
            // 
            // showLastClipContentToolStripMenuItem
            // 
            this.showLastClipContentToolStripMenuItem.Name = "showLastClipContentToolStripMenuItem";
            this.showLastClipContentToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.showLastClipContentToolStripMenuItem.Text = "Show last clip on taskbar and tray icon";
            this.showLastClipContentToolStripMenuItem.Click += new System.EventHandler(this.showLastClipContentToolStripMenuItem_Click);
            // 
            // textSizeToolStripMenuItem
            // 
            this.textSizeToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.text_size_24x24;
            this.textSizeToolStripMenuItem.Name = "textSizeToolStripMenuItem";
            this.textSizeToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.textSizeToolStripMenuItem.Text = "Text size";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enabledToolStripMenuItem,
            this.enableInstantPasteToolStripMenuItem,
            this.simplifyFormattingToolStripMenuItem,
            this.optionsToolStripSeparator3,
            this.enabledScreenshotsToolStripMenuItem,
            this.startScreenRecordingToolStripMenuItem,
            this.optionsToolStripSeparator1,
            this.configurationToolStripMenuItem,
            this.optionsToolStripSeparator2,
            this.importSettingsToolStripMenuItem,
            this.exportSettingsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 34);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // enabledToolStripMenuItem
            // 
            this.enabledToolStripMenuItem.Name = "enabledToolStripMenuItem";
            this.enabledToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.enabledToolStripMenuItem.Text = "Toggle clipboard monitor";
            this.enabledToolStripMenuItem.Click += new System.EventHandler(this.enabledToolStripMenuItem_Click);
            // 
            // enableInstantPasteToolStripMenuItem
            // 
            this.enableInstantPasteToolStripMenuItem.Name = "enableInstantPasteToolStripMenuItem";
            this.enableInstantPasteToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.enableInstantPasteToolStripMenuItem.Text = "Enable instant paste";
            this.enableInstantPasteToolStripMenuItem.Click += new System.EventHandler(this.enableInstantPasteToolStripMenuItem_Click);
            // 
            // simplifyFormattingToolStripMenuItem
            // 
            this.simplifyFormattingToolStripMenuItem.Name = "simplifyFormattingToolStripMenuItem";
            this.simplifyFormattingToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.simplifyFormattingToolStripMenuItem.Text = "Simplify formatting";
            this.simplifyFormattingToolStripMenuItem.Click += new System.EventHandler(this.simplifyFormattingToolStripMenuItem_Click);
            // 
            // optionsToolStripSeparator3
            // 
            this.optionsToolStripSeparator3.Name = "optionsToolStripSeparator3";
            this.optionsToolStripSeparator3.Size = new System.Drawing.Size(205, 6);
            // 
            // enabledScreenshotsToolStripMenuItem
            // 
            this.enabledScreenshotsToolStripMenuItem.Name = "enabledScreenshotsToolStripMenuItem";
            this.enabledScreenshotsToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.enabledScreenshotsToolStripMenuItem.Text = "Enable screenshots";
            // 
            // startScreenRecordingToolStripMenuItem
            // 
            this.startScreenRecordingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCompression0Percent,
            this.toolStripMenuItemCompression25Percent,
            this.toolStripMenuItemCompression50Percent,
            this.toolStripMenuItemCompression75Percent,
            this.toolStripMenuItemCompression100Percent});
            this.startScreenRecordingToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.screen_24x24;
            this.startScreenRecordingToolStripMenuItem.Name = "startScreenRecordingToolStripMenuItem";
            this.startScreenRecordingToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.startScreenRecordingToolStripMenuItem.Text = "Start Screen Recording";
            // 
            // toolStripMenuItemCompression0Percent
            // 
            this.toolStripMenuItemCompression0Percent.Name = "toolStripMenuItemCompression0Percent";
            this.toolStripMenuItemCompression0Percent.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItemCompression0Percent.Tag = 0;
            this.toolStripMenuItemCompression0Percent.Text = "No compression (max. quality)";
            // 
            // toolStripMenuItemCompression25Percent
            // 
            this.toolStripMenuItemCompression25Percent.Name = "toolStripMenuItemCompression25Percent";
            this.toolStripMenuItemCompression25Percent.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItemCompression25Percent.Tag = 25;
            this.toolStripMenuItemCompression25Percent.Text = "Light compression (25%)";
            // 
            // toolStripMenuItemCompression50Percent
            // 
            this.toolStripMenuItemCompression50Percent.Name = "toolStripMenuItemCompression50Percent";
            this.toolStripMenuItemCompression50Percent.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItemCompression50Percent.Tag = 50;
            this.toolStripMenuItemCompression50Percent.Text = "Normal compression (50%)";
            // 
            // toolStripMenuItemCompression75Percent
            // 
            this.toolStripMenuItemCompression75Percent.Name = "toolStripMenuItemCompression75Percent";
            this.toolStripMenuItemCompression75Percent.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItemCompression75Percent.Tag = 75;
            this.toolStripMenuItemCompression75Percent.Text = "Strong compression (75%)";
            // 
            // toolStripMenuItemCompression100Percent
            // 
            this.toolStripMenuItemCompression100Percent.Name = "toolStripMenuItemCompression100Percent";
            this.toolStripMenuItemCompression100Percent.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItemCompression100Percent.Tag = 100;
            this.toolStripMenuItemCompression100Percent.Text = "Heavy compression (100%)";
            // 
            // optionsToolStripSeparator1
            // 
            this.optionsToolStripSeparator1.Name = "optionsToolStripSeparator1";
            this.optionsToolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_settings_24x24;
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.configurationToolStripMenuItem.Text = "Configuration";
            this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
            // 
            // optionsToolStripSeparator2
            // 
            this.optionsToolStripSeparator2.Name = "optionsToolStripSeparator2";
            this.optionsToolStripSeparator2.Size = new System.Drawing.Size(205, 6);
            // 
            // importSettingsToolStripMenuItem
            // 
            this.importSettingsToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.import_settings_24x24;
            this.importSettingsToolStripMenuItem.Name = "importSettingsToolStripMenuItem";
            this.importSettingsToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.importSettingsToolStripMenuItem.Text = "Import settings...";
            this.importSettingsToolStripMenuItem.Click += new System.EventHandler(this.importSettingsToolStripMenuItem_Click);
            // 
            // exportSettingsToolStripMenuItem
            // 
            this.exportSettingsToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.export_settings_24x24;
            this.exportSettingsToolStripMenuItem.Name = "exportSettingsToolStripMenuItem";
            this.exportSettingsToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.exportSettingsToolStripMenuItem.Text = "Export settings...";
            this.exportSettingsToolStripMenuItem.Click += new System.EventHandler(this.exportSettingsToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkForUpdatesToolStripMenuItem,
            this.downloadLatestVersionToolStripMenuItem,
            this.restorePreviousVersionToolStripMenuItem,
            this.whatsNewToolStripMenuItem,
            this.activateVelriNiaPlusToolStripMenuItem});
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(57, 34);
            this.versionToolStripMenuItem.Text = "Version";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_update_24x24;
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // downloadLatestVersionToolStripMenuItem
            // 
            this.downloadLatestVersionToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_download_24x24;
            this.downloadLatestVersionToolStripMenuItem.Name = "downloadLatestVersionToolStripMenuItem";
            this.downloadLatestVersionToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.downloadLatestVersionToolStripMenuItem.Text = "Download latest version";
            this.downloadLatestVersionToolStripMenuItem.Click += new System.EventHandler(this.downloadLatestVersionToolStripMenuItem_Click);
            // 
            // restorePreviousVersionToolStripMenuItem
            // 
            this.restorePreviousVersionToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_restore_24x24;
            this.restorePreviousVersionToolStripMenuItem.Name = "restorePreviousVersionToolStripMenuItem";
            this.restorePreviousVersionToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.restorePreviousVersionToolStripMenuItem.Text = "Restore previous version";
            this.restorePreviousVersionToolStripMenuItem.Click += new System.EventHandler(this.restorePreviousVersionToolStripMenuItem_Click);
            // 
            // whatsNewToolStripMenuItem
            // 
            this.whatsNewToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_www_24x24;
            this.whatsNewToolStripMenuItem.Name = "whatsNewToolStripMenuItem";
            this.whatsNewToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.whatsNewToolStripMenuItem.Text = "What's New...";
            this.whatsNewToolStripMenuItem.Click += new System.EventHandler(this.whatsNewToolStripMenuItem_Click);
            // 
            // activateVelriNiaPlusToolStripMenuItem
            // 
            this.activateVelriNiaPlusToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.signin_www_24x24;
            this.activateVelriNiaPlusToolStripMenuItem.Name = "activateVelriNiaPlusToolStripMenuItem";
            this.activateVelriNiaPlusToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.activateVelriNiaPlusToolStripMenuItem.Text = "Activate VelriNia Plus";
            this.activateVelriNiaPlusToolStripMenuItem.Click += new System.EventHandler(this.activateVelriNiaPlusToolStripMenuItem_Click);
            // 
            // contributeToolStripMenuItem
            // 
            this.contributeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.donateToVelriNiaToolStripMenuItem,
            this.followUsOnFacebookToolStripMenuItem,
            this.shareUsOnFacebookToolStripMenuItem});
            this.contributeToolStripMenuItem.Name = "contributeToolStripMenuItem";
            this.contributeToolStripMenuItem.Size = new System.Drawing.Size(76, 34);
            this.contributeToolStripMenuItem.Text = "Contribute";
            // 
            // donateToVelriNiaToolStripMenuItem
            // 
            this.donateToVelriNiaToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_pricing_24x24;
            this.donateToVelriNiaToolStripMenuItem.Name = "donateToVelriNiaToolStripMenuItem";
            this.donateToVelriNiaToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.donateToVelriNiaToolStripMenuItem.Text = "Donate to VelriNia";
            this.donateToVelriNiaToolStripMenuItem.Click += new System.EventHandler(this.donateToVelriNiaToolStripMenuItem_Click);
            // 
            // followUsOnFacebookToolStripMenuItem
            // 
            this.followUsOnFacebookToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.facebook_icon_16x16;
            this.followUsOnFacebookToolStripMenuItem.Name = "followUsOnFacebookToolStripMenuItem";
            this.followUsOnFacebookToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.followUsOnFacebookToolStripMenuItem.Text = "Follow us on Facebook";
            this.followUsOnFacebookToolStripMenuItem.Click += new System.EventHandler(this.followUsOnFacebookToolStripMenuItem_Click);
            // 
            // shareUsOnFacebookToolStripMenuItem
            // 
            this.shareUsOnFacebookToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.facebook_icon_16x16;
            this.shareUsOnFacebookToolStripMenuItem.Name = "shareUsOnFacebookToolStripMenuItem";
            this.shareUsOnFacebookToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.shareUsOnFacebookToolStripMenuItem.Text = "Share us on Facebook";
            this.shareUsOnFacebookToolStripMenuItem.Click += new System.EventHandler(this.shareUsOnFacebookToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutVelriNiaToolStripMenuItem,
            this.visitOurWebsiteToolStripMenuItem,
            this.allFeaturesToolStripMenuItem,
            this.documentationToolStripMenuItem,
            this.askAQuestionToolStripMenuItem,
            this.reportAProblemToolStripMenuItem,
            this.endUserLicenseAgreementToolStripMenuItem,
            this.showIntroductionToolStripMenuItem,
            this.showHelpWindowToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 34);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutVelriNiaToolStripMenuItem
            // 
            this.aboutVelriNiaToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_information_24x24;
            this.aboutVelriNiaToolStripMenuItem.Name = "aboutVelriNiaToolStripMenuItem";
            this.aboutVelriNiaToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.aboutVelriNiaToolStripMenuItem.Text = "About VelriNia";
            this.aboutVelriNiaToolStripMenuItem.Click += new System.EventHandler(this.aboutVelriNiaToolStripMenuItem_Click);
            // 
            // visitOurWebsiteToolStripMenuItem
            // 
            this.visitOurWebsiteToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_edge_24x24;
            this.visitOurWebsiteToolStripMenuItem.Name = "visitOurWebsiteToolStripMenuItem";
            this.visitOurWebsiteToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.visitOurWebsiteToolStripMenuItem.Text = "Visit our website";
            this.visitOurWebsiteToolStripMenuItem.Click += new System.EventHandler(this.visitOurWebsiteToolStripMenuItem_Click);
            // 
            // allFeaturesToolStripMenuItem
            // 
            this.allFeaturesToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_features_24x24;
            this.allFeaturesToolStripMenuItem.Name = "allFeaturesToolStripMenuItem";
            this.allFeaturesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.allFeaturesToolStripMenuItem.Text = "All features";
            this.allFeaturesToolStripMenuItem.Click += new System.EventHandler(this.allFeaturesToolStripMenuItem_Click);
            // 
            // documentationToolStripMenuItem
            // 
            this.documentationToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_book_open_variant_24x24;
            this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            this.documentationToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.documentationToolStripMenuItem.Text = "Documentation";
            this.documentationToolStripMenuItem.Click += new System.EventHandler(this.documentationToolStripMenuItem_Click);
            // 
            // askAQuestionToolStripMenuItem
            // 
            this.askAQuestionToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_comment_question_outline_24x24;
            this.askAQuestionToolStripMenuItem.Name = "askAQuestionToolStripMenuItem";
            this.askAQuestionToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.askAQuestionToolStripMenuItem.Text = "Ask a question";
            this.askAQuestionToolStripMenuItem.Click += new System.EventHandler(this.askAQuestionToolStripMenuItem_Click);
            // 
            // reportAProblemToolStripMenuItem
            // 
            this.reportAProblemToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_flag_variant_24x24;
            this.reportAProblemToolStripMenuItem.Name = "reportAProblemToolStripMenuItem";
            this.reportAProblemToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.reportAProblemToolStripMenuItem.Text = "Report a problem";
            this.reportAProblemToolStripMenuItem.Click += new System.EventHandler(this.reportAProblemToolStripMenuItem_Click);
            // 
            // endUserLicenseAgreementToolStripMenuItem
            // 
            this.endUserLicenseAgreementToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.enduserlicenseagreement_24x24;
            this.endUserLicenseAgreementToolStripMenuItem.Name = "reportAProblemToolStripMenuItem";
            this.endUserLicenseAgreementToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.endUserLicenseAgreementToolStripMenuItem.Text = "End User License Agreement";
            this.endUserLicenseAgreementToolStripMenuItem.Click += new System.EventHandler(this.endUserLicenseAgreementToolStripMenuItem_Click);
            // 
            // showIntroductionToolStripMenuItem
            // 
            this.showIntroductionToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_filmstrip_24x24;
            this.showIntroductionToolStripMenuItem.Name = "showIntroductionToolStripMenuItem";
            this.showIntroductionToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.showIntroductionToolStripMenuItem.Text = "Show introduction";
            this.showIntroductionToolStripMenuItem.Click += new System.EventHandler(this.showIntroductionToolStripMenuItem_Click);
            // 
            // showHelpWindowToolStripMenuItem
            // 
            this.showHelpWindowToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.help_walkthrough_24x24;
            this.showHelpWindowToolStripMenuItem.Name = "showHelpWindowToolStripMenuItem";
            this.showHelpWindowToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.showHelpWindowToolStripMenuItem.Text = "Show VelriNia in use...";
            this.showHelpWindowToolStripMenuItem.Click += new System.EventHandler(this.showHelpWindowToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openLogFileLocationToolStripMenuItem,
            this.showPrincipalRolesInformationToolStripMenuItem,
            this.runFirstWindowNextTime,
            this.googleDriveInformation,
            this.changeTrayIconToolStripMenuItem,
            this.registerShellContextMenu,
            this.unRegisterShellContextMenu,
            this.enableDisableLogLevelDebug,
            this.enableDisableWindoMessagesLogging,
            this.showWindoMessagesLogging,
            this.tsmiShowLogWindow,
            this.tsmiShowCtrlAltShiftState,
            this.executeTestCode,
            this.contourDetection,
            this.createActionsUpdatePackageToolStripMenuItem,
            this.showVirtualScreenWindowToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(54, 34);
            this.debugToolStripMenuItem.Text = "Debug";
            // 
            // openLogFileLocationToolStripMenuItem
            // 
            this.openLogFileLocationToolStripMenuItem.Name = "openLogFileLocationToolStripMenuItem";
            this.openLogFileLocationToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.openLogFileLocationToolStripMenuItem.Text = "Open log file location";
            this.openLogFileLocationToolStripMenuItem.Click += new System.EventHandler(this.openLogFileLocationToolStripMenuItem_Click);
            // 
            // showPrincipalRolesInformationToolStripMenuItem
            // 
            this.showPrincipalRolesInformationToolStripMenuItem.Name = "showPrincipalRolesInformationToolStripMenuItem";
            this.showPrincipalRolesInformationToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.showPrincipalRolesInformationToolStripMenuItem.Text = "Show principal roles...";
            this.showPrincipalRolesInformationToolStripMenuItem.Click += new System.EventHandler(this.showPrincipalRolesInformationToolStripMenuItem_Click);
            // 
            // runFirstWindowNextTime
            // 
            this.runFirstWindowNextTime.Name = "runFirstWindowNextTime";
            this.runFirstWindowNextTime.Size = new System.Drawing.Size(252, 22);
            this.runFirstWindowNextTime.Text = "Run first window next time";
            this.runFirstWindowNextTime.Click += new System.EventHandler(this.runFirstWindowNextTime_Click);
            // 
            // googleDriveInformation
            // 
            this.googleDriveInformation.Name = "googleDriveInformation";
            this.googleDriveInformation.Size = new System.Drawing.Size(252, 22);
            this.googleDriveInformation.Text = "Google Drive Information";
            this.googleDriveInformation.Click += new System.EventHandler(this.googleDriveInformation_Click);
            // 
            // changeTrayIconToolStripMenuItem
            // 
            this.changeTrayIconToolStripMenuItem.Name = "changeTrayIconToolStripMenuItem";
            this.changeTrayIconToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.changeTrayIconToolStripMenuItem.Text = "Change tray icon";
            this.changeTrayIconToolStripMenuItem.Click += new System.EventHandler(this.changeTrayIconToolStripMenuItem_Click);
            // 
            // registerShellContextMenu
            // 
            this.registerShellContextMenu.Name = "registerShellContextMenu";
            this.registerShellContextMenu.Size = new System.Drawing.Size(252, 22);
            this.registerShellContextMenu.Text = "Register Shell Context Menu";
            this.registerShellContextMenu.Click += new System.EventHandler(this.registerShellContextMenuToolStripMenuItem_Click);
            // 
            // unRegisterShellContextMenu
            // 
            this.unRegisterShellContextMenu.Name = "unRegisterShellContextMenu";
            this.unRegisterShellContextMenu.Size = new System.Drawing.Size(252, 22);
            this.unRegisterShellContextMenu.Text = "Unregister Shell Context Menu";
            this.unRegisterShellContextMenu.Click += new System.EventHandler(this.unRegisterShellContextMenuToolStripMenuItem_Click);
            // 
            // enableDisableLogLevelDebug
            // 
            this.enableDisableLogLevelDebug.Name = "enableDisableLogLevelDebug";
            this.enableDisableLogLevelDebug.Size = new System.Drawing.Size(252, 22);
            this.enableDisableLogLevelDebug.Text = "Enable 'Trace' log level";
            this.enableDisableLogLevelDebug.Click += new System.EventHandler(this.enableDisableLogLevelDebugToolStripMenuItem_Click);
            // 
            // enableDisableWindoMessagesLogging
            // 
            this.enableDisableWindoMessagesLogging.Name = "enableDisableWindoMessagesLogging";
            this.enableDisableWindoMessagesLogging.Size = new System.Drawing.Size(252, 22);
            this.enableDisableWindoMessagesLogging.Text = "Enable window messages logging";
            this.enableDisableWindoMessagesLogging.Click += new System.EventHandler(this.enableDisableWindoMessagesLogging_Click);
            // 
            // showWindoMessagesLogging
            // 
            this.showWindoMessagesLogging.Name = "showWindoMessagesLogging";
            this.showWindoMessagesLogging.Size = new System.Drawing.Size(252, 22);
            this.showWindoMessagesLogging.Text = "Show window message log";
            this.showWindoMessagesLogging.Click += new System.EventHandler(this.showWindoMessagesLogging_Click);
            // 
            // tsmiShowLogWindow
            // 
            this.tsmiShowLogWindow.Name = "tsmiShowLogWindow";
            this.tsmiShowLogWindow.Size = new System.Drawing.Size(252, 22);
            this.tsmiShowLogWindow.Text = "Show log window";
            this.tsmiShowLogWindow.Click += new System.EventHandler(this.tsmiShowLogWindow_Click);
            // 
            // tsmiShowCtrlAltShiftState
            // 
            this.tsmiShowCtrlAltShiftState.CheckOnClick = true;
            this.tsmiShowCtrlAltShiftState.Name = "tsmiShowCtrlAltShiftState";
            this.tsmiShowCtrlAltShiftState.Size = new System.Drawing.Size(252, 22);
            this.tsmiShowCtrlAltShiftState.Text = "Show Ctrl\\Alt\\Shift State";
            // 
            // executeTestCode
            // 
            this.executeTestCode.CheckOnClick = true;
            this.executeTestCode.Name = "executeTestCode";
            this.executeTestCode.Size = new System.Drawing.Size(252, 22);
            this.executeTestCode.Text = "Execute test code";
            // 
            // contourDetection
            // 
            this.contourDetection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contourDetectionVersion,
            this.applyMaginsForContours,
            this.saveContourDetectionDebugImages});
            this.contourDetection.Name = "contourDetection";
            this.contourDetection.Size = new System.Drawing.Size(252, 22);
            this.contourDetection.Text = "Contour detection";
            // 
            // contourDetectionVersion
            // 
            this.contourDetectionVersion.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contourDetectionDisabled,
            this.contourDetectionV1,
            this.contourDetectionV2,
            this.contourDetectionV12});
            this.contourDetectionVersion.Name = "contourDetectionVersion";
            this.contourDetectionVersion.Size = new System.Drawing.Size(292, 22);
            this.contourDetectionVersion.Text = "Version";
            // 
            // contourDetectionDisabled
            // 
            this.contourDetectionDisabled.Name = "contourDetectionDisabled";
            this.contourDetectionDisabled.Size = new System.Drawing.Size(195, 22);
            this.contourDetectionDisabled.Text = "disabled";
            // 
            // contourDetectionV1
            // 
            this.contourDetectionV1.Name = "contourDetectionV1";
            this.contourDetectionV1.Size = new System.Drawing.Size(195, 22);
            this.contourDetectionV1.Text = "version 1";
            // 
            // contourDetectionV2
            // 
            this.contourDetectionV2.Name = "contourDetectionV2";
            this.contourDetectionV2.Size = new System.Drawing.Size(195, 22);
            this.contourDetectionV2.Text = "version 2";
            // 
            // contourDetectionV12
            // 
            this.contourDetectionV12.Checked = true;
            this.contourDetectionV12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.contourDetectionV12.Name = "contourDetectionV12";
            this.contourDetectionV12.Size = new System.Drawing.Size(195, 22);
            this.contourDetectionV12.Text = "combination of v.1 & v.2";
            // 
            // applyMaginsForContours
            // 
            this.applyMaginsForContours.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applyMaginsForContoursV0,
            this.applyMaginsForContoursV1,
            this.applyMaginsForContoursV2,
            this.applyMaginsForContoursV3,
            this.applyMaginsForContoursV4});
            this.applyMaginsForContours.Name = "applyMaginsForContours";
            this.applyMaginsForContours.Size = new System.Drawing.Size(292, 22);
            this.applyMaginsForContours.Text = "Apply magins for contours";
            // 
            // applyMaginsForContoursV0
            // 
            this.applyMaginsForContoursV0.Name = "applyMaginsForContoursV0";
            this.applyMaginsForContoursV0.Size = new System.Drawing.Size(242, 22);
            this.applyMaginsForContoursV0.Text = "Disabled";
            // 
            // applyMaginsForContoursV1
            // 
            this.applyMaginsForContoursV1.Name = "applyMaginsForContoursV1";
            this.applyMaginsForContoursV1.Size = new System.Drawing.Size(242, 22);
            this.applyMaginsForContoursV1.Text = "Fixed 2px margins";
            // 
            // applyMaginsForContoursV2
            // 
            this.applyMaginsForContoursV2.Name = "applyMaginsForContoursV2";
            this.applyMaginsForContoursV2.Size = new System.Drawing.Size(242, 22);
            this.applyMaginsForContoursV2.Text = "Dynamic margins";
            this.applyMaginsForContoursV2.ToolTipText = "Dynamic 1-10px margins depending of contour size";
            // 
            // applyMaginsForContoursV3
            // 
            this.applyMaginsForContoursV3.Name = "applyMaginsForContoursV3";
            this.applyMaginsForContoursV3.Size = new System.Drawing.Size(242, 22);
            this.applyMaginsForContoursV3.Text = "Dynamic margins V2";
            this.applyMaginsForContoursV3.ToolTipText = "Dynamic 1-10px margins depending of contour size with analysis of rounded image";
            // 
            // applyMaginsForContoursV4
            // 
            this.applyMaginsForContoursV4.Checked = true;
            this.applyMaginsForContoursV4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.applyMaginsForContoursV4.Name = "applyMaginsForContoursV4";
            this.applyMaginsForContoursV4.Size = new System.Drawing.Size(242, 22);
            this.applyMaginsForContoursV4.Text = "Symmetric dynamic margins V2";
            this.applyMaginsForContoursV4.ToolTipText = "Dynamic 1-10px margins depending of contour size with analysis of rounded image wit" +
    "h symmetry (right/left and top/bottom)";
            // 
            // saveContourDetectionDebugImages
            // 
            this.saveContourDetectionDebugImages.CheckOnClick = true;
            this.saveContourDetectionDebugImages.Name = "saveContourDetectionDebugImages";
            this.saveContourDetectionDebugImages.Size = new System.Drawing.Size(292, 22);
            this.saveContourDetectionDebugImages.Text = "Save debug images for contour detection";
            // 
            // createActionsUpdatePackageToolStripMenuItem
            // 
            this.createActionsUpdatePackageToolStripMenuItem.Name = "createActionsUpdatePackageToolStripMenuItem";
            this.createActionsUpdatePackageToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.createActionsUpdatePackageToolStripMenuItem.Text = "Create actions update package";
            // 
            // showVirtualScreenWindowToolStripMenuItem
            // 
            this.showVirtualScreenWindowToolStripMenuItem.Name = "showVirtualScreenWindowToolStripMenuItem";
            this.showVirtualScreenWindowToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.showVirtualScreenWindowToolStripMenuItem.Text = "Open user's virtual screen";
            this.showVirtualScreenWindowToolStripMenuItem.Click += new System.EventHandler(this.showVirtualScreenWindowToolStripMenuItem_Click);
            // 
            // makeADonationToolStripMenuItem
            // 
            this.makeADonationToolStripMenuItem.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_gift;
            this.makeADonationToolStripMenuItem.Name = "makeADonationToolStripMenuItem";
            this.makeADonationToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.makeADonationToolStripMenuItem.Text = "Make a donation";
            this.makeADonationToolStripMenuItem.Click += new System.EventHandler(this.makeADonationToolStripMenuItem_Click);
            // 
            // imageListTreeViewFilter
            // 
            this.imageListTreeViewFilter.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeViewFilter.ImageStream")));
            this.imageListTreeViewFilter.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeViewFilter.Images.SetKeyName(0, "clock.png");
            this.imageListTreeViewFilter.Images.SetKeyName(1, "clock_checked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(2, "clock_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(3, "disk_blue.png");
            this.imageListTreeViewFilter.Images.SetKeyName(4, "disk_blue_checked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(5, "disk_blue_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(6, "googledrive.png");
            this.imageListTreeViewFilter.Images.SetKeyName(7, "googledrive_checked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(8, "googledrive_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(9, "onedrive.png");
            this.imageListTreeViewFilter.Images.SetKeyName(10, "onedrive_checked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(11, "onedrive_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(12, "dropbox.png");
            this.imageListTreeViewFilter.Images.SetKeyName(13, "dropbox_checked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(14, "dropbox_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(15, "network_folder.png");
            this.imageListTreeViewFilter.Images.SetKeyName(16, "network_folder_checked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(17, "network_folder_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(18, "folder.png");
            this.imageListTreeViewFilter.Images.SetKeyName(19, "folder_opened.png");
            this.imageListTreeViewFilter.Images.SetKeyName(20, "folder_checked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(21, "folder_opened_checked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(22, "folder_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(23, "folder_opened_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(24, "folder_protected_locked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(25, "folder_protected_locked_opened.png");
            this.imageListTreeViewFilter.Images.SetKeyName(26, "folder_protected_locked_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(27, "folder_protected_locked_opened_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(28, "folder_protected_unlocked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(29, "folder_protected_unlocked_opened.png");
            this.imageListTreeViewFilter.Images.SetKeyName(30, "folder_protected_unlocked_checked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(31, "folder_protected_unlocked_opened_checked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(32, "folder_protected_unlocked_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(33, "folder_protected_unlocked_opened_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(34, "pin_blue_icon.png");
            this.imageListTreeViewFilter.Images.SetKeyName(35, "pin_blue_icon_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(36, "googledrivefilestream.png");
            this.imageListTreeViewFilter.Images.SetKeyName(37, "googledrivefilestream_checked.png");
            this.imageListTreeViewFilter.Images.SetKeyName(38, "googledrivefilestream_transparent.png");
            this.imageListTreeViewFilter.Images.SetKeyName(39, "frequent_icon.png");
            this.imageListTreeViewFilter.Images.SetKeyName(40, "frequent_transparent_icon.png");
            this.imageListTreeViewFilter.Images.SetKeyName(41, "datetime_icon.png");
            this.imageListTreeViewFilter.Images.SetKeyName(42, "types_icon.png");
            this.imageListTreeViewFilter.Images.SetKeyName(43, "files_icon.png");
            this.imageListTreeViewFilter.Images.SetKeyName(44, "images_icon.png");
            this.imageListTreeViewFilter.Images.SetKeyName(45, "texts_icon.png");
            this.imageListTreeViewFilter.Images.SetKeyName(46, "app_window_icon.png");
            this.imageListTreeViewFilter.Images.SetKeyName(47, "missing_folder.png");
            this.imageListTreeViewFilter.Images.SetKeyName(48, "content_icon.png");
            this.imageListTreeViewFilter.Images.SetKeyName(49, "urls_icon.png");
            this.imageListTreeViewFilter.Images.SetKeyName(50, "at_icon.png");
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerMain.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel.SetColumnSpan(this.splitContainerMain, 3);
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Location = new System.Drawing.Point(4, 68);
            this.splitContainerMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.treeViewFilter);
            this.splitContainerMain.Panel1MinSize = 0;
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.listViewClipboardDataStore);
            this.splitContainerMain.Size = new System.Drawing.Size(758, 385);
            this.splitContainerMain.SplitterDistance = 158;
            this.splitContainerMain.TabIndex = 42;
            this.splitContainerMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerMain_SplitterMoved);
            this.splitContainerMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.splitContainerMain_MouseDoubleClick);
            // 
            // treeViewFilter
            // 
            this.treeViewFilter.BorderStyle = BorderStyle.None;
            this.treeViewFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewFilter.HideSelection = false;
            this.treeViewFilter.ImageIndex = 0;
            this.treeViewFilter.ImageList = this.imageListTreeViewFilter;
            this.treeViewFilter.ItemHeight = 24;
            this.treeViewFilter.Location = new System.Drawing.Point(0, 0);
            this.treeViewFilter.Margin = new System.Windows.Forms.Padding(0);
            this.treeViewFilter.Name = "treeViewFilter";
            this.treeViewFilter.SelectedImageIndex = 0;
            this.treeViewFilter.ShowInformation = false;
            this.treeViewFilter.ShowLines = false;
            this.treeViewFilter.ShowNodeToolTips = true;
            this.treeViewFilter.Size = new System.Drawing.Size(156, 383);
            this.treeViewFilter.TabIndex = 38;
            this.treeViewFilter.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewFilter_BeforeLabelEdit);
            this.treeViewFilter.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewFilter_AfterLabelEdit);
            this.treeViewFilter.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewFilter_BeforeExpand);
            this.treeViewFilter.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewFilter_ItemDrag);
            this.treeViewFilter.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewFilter_NodeMouseClick);
            this.treeViewFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewFilter_MouseDown);
            // 
            // listViewClipboardDataStore
            // 
            this.listViewClipboardDataStore.BorderStyle = BorderStyle.None;
            this.listViewClipboardDataStore.CurrentFolderClipModel = null;
            this.listViewClipboardDataStore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewClipboardDataStore.FullRowSelect = true;
            this.listViewClipboardDataStore.GridLines = true;
            this.listViewClipboardDataStore.HideSelection = false;
            this.listViewClipboardDataStore.Location = new System.Drawing.Point(0, 0);
            this.listViewClipboardDataStore.Margin = new System.Windows.Forms.Padding(0);
            this.listViewClipboardDataStore.Name = "listViewClipboardDataStore";
            this.listViewClipboardDataStore.Size = new System.Drawing.Size(594, 383);
            this.listViewClipboardDataStore.SmallImageList = this.imageListHeader;
            this.listViewClipboardDataStore.TabIndex = 8;
            this.listViewClipboardDataStore.UseCompatibleStateImageBehavior = false;
            this.listViewClipboardDataStore.View = System.Windows.Forms.View.Details;
            this.listViewClipboardDataStore.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewClipboardDataStore_ColumnClick);
            this.listViewClipboardDataStore.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listViewClipboardDataStore_ColumnWidthChanging);
            this.listViewClipboardDataStore.DoubleClick += new System.EventHandler(this.listViewClipboardDataStore_DoubleClick);
            this.listViewClipboardDataStore.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewClipboardDataStore_MouseClick);
            this.listViewClipboardDataStore.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewClipboardDataStore_MouseDown);
            this.listViewClipboardDataStore.MouseLeave += new System.EventHandler(this.listViewClipboardDataStore_MouseLeave);
            // 
            // imageListHeader
            // 
            this.imageListHeader.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHeader.ImageStream")));
            this.imageListHeader.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHeader.Images.SetKeyName(0, "arrowDown.png");
            this.imageListHeader.Images.SetKeyName(1, "arrowUp.png");
            this.imageListHeader.Images.SetKeyName(2, "columnIcoEmpty.ico");
            this.imageListHeader.Images.SetKeyName(3, "show_clip.png");
            this.imageListHeader.Images.SetKeyName(4, "preview_eye.png");
            this.imageListHeader.Images.SetKeyName(5, "pin_red_icon.png");
            this.imageListHeader.Images.SetKeyName(6, "pin_blue_icon.png");
            this.imageListHeader.Images.SetKeyName(7, "pin_gold_icon.png");
            this.imageListHeader.Images.SetKeyName(8, "pin_yellow_icon.png");
            // 
            // panelSearch
            // 
            this.panelSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSearch.BackColor = System.Drawing.SystemColors.Window;
            this.panelSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSearch.Controls.Add(this.pictureBoxSearchIcon);
            this.panelSearch.Controls.Add(this.textBoxSearch);
            this.panelSearch.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(230, 24);
            this.panelSearch.TabStop = false;
            // 
            // pictureBoxSearchIcon
            // 
            this.pictureBoxSearchIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSearchIcon.BackColor = System.Drawing.Color.White;
            this.pictureBoxSearchIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSearchIcon.Image = global::VelriNia.Manager.Properties.Resources.search_right;
            this.pictureBoxSearchIcon.Location = new System.Drawing.Point(205, 0);
            this.pictureBoxSearchIcon.Name = "pictureBoxSearchIcon";
            this.pictureBoxSearchIcon.Size = new System.Drawing.Size(23, 23);
            this.pictureBoxSearchIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSearchIcon.TabIndex = 41;
            this.pictureBoxSearchIcon.TabStop = false;
            this.pictureBoxSearchIcon.Click += new System.EventHandler(this.pictureBoxSearchIcon_Click);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxSearch.Location = new System.Drawing.Point(4, 1);
            this.textBoxSearch.MinimumSize = new System.Drawing.Size(200, 20);
            this.textBoxSearch.AutoSize = false;
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(200, 20);
            this.textBoxSearch.TabIndex = 40;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // pictureBoxSettings
            // 
            this.pictureBoxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxSettings.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSettings.Image = global::VelriNia.Manager.Properties.Resources.settings_icon_24x24;
            this.pictureBoxSettings.Location = new System.Drawing.Point(745, 9);
            this.pictureBoxSettings.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pictureBoxSettings.Name = "pictureBoxSettings";
            this.pictureBoxSettings.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxSettings.TabStop = false;
            this.pictureBoxSettings.Click += new System.EventHandler(this.pictureBoxSettings_Click);
            // 
            // panelBackgroundWorker
            // 
            this.tableLayoutPanel.SetColumnSpan(this.panelBackgroundWorker, 2);
            this.panelBackgroundWorker.Controls.Add(this.pictureBoxBackgroundWorkerVerticalSeparator);
            this.panelBackgroundWorker.Controls.Add(this.lblBackgroundWorkerMessage);
            this.panelBackgroundWorker.Controls.Add(this.progressBarBackgroundWorker);
            this.panelBackgroundWorker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBackgroundWorker.Location = new System.Drawing.Point(480, 453);
            this.panelBackgroundWorker.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.panelBackgroundWorker.Name = "panelBackgroundWorker";
            this.panelBackgroundWorker.Size = new System.Drawing.Size(286, 30);
            this.panelBackgroundWorker.TabIndex = 47;
            this.panelBackgroundWorker.Visible = false;
            // 
            // pictureBoxBackgroundWorkerVerticalSeparator
            // 
            this.pictureBoxBackgroundWorkerVerticalSeparator.BackColor = System.Drawing.SystemColors.Menu;
            this.pictureBoxBackgroundWorkerVerticalSeparator.Location = new System.Drawing.Point(3, 0);
            this.pictureBoxBackgroundWorkerVerticalSeparator.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBoxBackgroundWorkerVerticalSeparator.Name = "pictureBoxBackgroundWorkerVerticalSeparator";
            this.pictureBoxBackgroundWorkerVerticalSeparator.Size = new System.Drawing.Size(2, 25);
            this.pictureBoxBackgroundWorkerVerticalSeparator.TabIndex = 49;
            this.pictureBoxBackgroundWorkerVerticalSeparator.TabStop = false;
            // 
            // lblBackgroundWorkerMessage
            // 
            this.lblBackgroundWorkerMessage.AutoSize = true;
            this.lblBackgroundWorkerMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackgroundWorkerMessage.ForeColor = System.Drawing.Color.Red;
            this.lblBackgroundWorkerMessage.Location = new System.Drawing.Point(8, 1);
            this.lblBackgroundWorkerMessage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBackgroundWorkerMessage.Name = "lblBackgroundWorkerMessage";
            this.lblBackgroundWorkerMessage.Size = new System.Drawing.Size(95, 13);
            this.lblBackgroundWorkerMessage.TabIndex = 48;
            this.lblBackgroundWorkerMessage.Text = "Doing something...";
            // 
            // progressBarBackgroundWorker
            // 
            this.progressBarBackgroundWorker.BackColor = System.Drawing.SystemColors.ControlText;
            this.progressBarBackgroundWorker.Location = new System.Drawing.Point(10, 15);
            this.progressBarBackgroundWorker.Margin = new System.Windows.Forms.Padding(2);
            this.progressBarBackgroundWorker.Name = "progressBarBackgroundWorker";
            this.progressBarBackgroundWorker.Size = new System.Drawing.Size(275, 6);
            this.progressBarBackgroundWorker.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarBackgroundWorker.TabIndex = 47;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 262F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.panelSearch, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.panelBackgroundWorker, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.pictureBoxSettings, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.statusStrip, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.splitContainerMain, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.noticeBar, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.mainMenuStrip, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(766, 483);
            this.tableLayoutPanel.TabIndex = 48;
            // 
            // noticeBar
            // 
            this.noticeBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(247)))), ((int)(((byte)(182)))));
            this.noticeBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel.SetColumnSpan(this.noticeBar, 3);
            this.noticeBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noticeBar.Location = new System.Drawing.Point(0, 34);
            this.noticeBar.Margin = new System.Windows.Forms.Padding(0);
            this.noticeBar.Name = "noticeBar";
            this.noticeBar.Size = new System.Drawing.Size(766, 30);
            this.noticeBar.TabIndex = 50;
            this.noticeBar.Tag = VelriNia.Common.Types.NoticeBarIconStatus.Information;
            // 
            // ManagerWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(816, 483);
            this.Controls.Add(this.tableLayoutPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenuStrip;
            this.MinimumSize = new System.Drawing.Size(280, 200);
            this.Name = "ManagerWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelriNia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManagerWindow_FormClosing);
            this.Load += new System.EventHandler(this.ManagerWindow_Load);
            this.Shown += new System.EventHandler(this.ManagerWindow_Shown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearchIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettings)).EndInit();
            this.panelBackgroundWorker.ResumeLayout(false);
            this.panelBackgroundWorker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackgroundWorkerVerticalSeparator)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

		}

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelImage;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelText;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimizeToTaskbarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimizeToNotificationAreaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitApplicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearLatestClipsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveLatestClipsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forcedUpdateClipsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem useFriendlyTimeInGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayFileExtensionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayImageThumbnailsInsteadOfIconsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showLastClipContentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableInstantPasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simplifyFormattingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator optionsToolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem enabledScreenshotsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startScreenRecordingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCompression0Percent;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCompression25Percent;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCompression50Percent;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCompression75Percent;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCompression100Percent;
        private System.Windows.Forms.ToolStripSeparator optionsToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator optionsToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem importSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadLatestVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restorePreviousVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whatsNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activateVelriNiaPlusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contributeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem donateToVelriNiaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem followUsOnFacebookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shareUsOnFacebookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutVelriNiaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem visitOurWebsiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allFeaturesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem documentationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem askAQuestionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportAProblemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endUserLicenseAgreementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showIntroductionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showHelpWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLogFileLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPrincipalRolesInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runFirstWindowNextTime;
        private System.Windows.Forms.ToolStripMenuItem googleDriveInformation;
        private System.Windows.Forms.ToolStripMenuItem changeTrayIconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registerShellContextMenu;
        private System.Windows.Forms.ToolStripMenuItem unRegisterShellContextMenu;
        private System.Windows.Forms.ToolStripMenuItem enableDisableLogLevelDebug;
        private System.Windows.Forms.ToolStripMenuItem enableDisableWindoMessagesLogging;
        private System.Windows.Forms.ToolStripMenuItem showWindoMessagesLogging;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowLogWindow;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowCtrlAltShiftState;
        private System.Windows.Forms.ToolStripMenuItem executeTestCode;
        private System.Windows.Forms.ToolStripMenuItem contourDetection;
        private System.Windows.Forms.ToolStripMenuItem contourDetectionVersion;
        private System.Windows.Forms.ToolStripMenuItem contourDetectionDisabled;
        private System.Windows.Forms.ToolStripMenuItem contourDetectionV1;
        private System.Windows.Forms.ToolStripMenuItem contourDetectionV2;
        private System.Windows.Forms.ToolStripMenuItem contourDetectionV12;
        private System.Windows.Forms.ToolStripMenuItem applyMaginsForContours;
        private System.Windows.Forms.ToolStripMenuItem applyMaginsForContoursV0;
        private System.Windows.Forms.ToolStripMenuItem applyMaginsForContoursV1;
        private System.Windows.Forms.ToolStripMenuItem applyMaginsForContoursV2;
        private System.Windows.Forms.ToolStripMenuItem applyMaginsForContoursV3;
        private System.Windows.Forms.ToolStripMenuItem applyMaginsForContoursV4;
        private System.Windows.Forms.ToolStripMenuItem saveContourDetectionDebugImages;
        private System.Windows.Forms.ToolStripMenuItem createActionsUpdatePackageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showVirtualScreenWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeADonationToolStripMenuItem;
        private System.Windows.Forms.ImageList imageListTreeViewFilter;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private VelriNia.Manager.Components.TreeViewEx treeViewFilter;
        private VelriNia.Manager.Components.ListViewEx listViewClipboardDataStore;
        private System.Windows.Forms.ImageList imageListHeader;
        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.PictureBox pictureBoxSearchIcon;
        private VelriNia.Manager.Components.WaterMarkTextBox textBoxSearch;
        private System.Windows.Forms.PictureBox pictureBoxSettings;
        private System.Windows.Forms.ToolTip toolTipComboBox;
        private System.Windows.Forms.Panel panelBackgroundWorker;
        private System.Windows.Forms.PictureBox pictureBoxBackgroundWorkerVerticalSeparator;
        private System.Windows.Forms.Label lblBackgroundWorkerMessage;
        private System.Windows.Forms.ProgressBar progressBarBackgroundWorker;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private VelriNia.Manager.Components.NoticeBar noticeBar;
	}
}
