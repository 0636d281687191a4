/*
 * Builds a settings dialog that copies values from the shared Settings.Instance object into its
 * controls when it is constructed. The constructor runs fixed steps: designer setup, then
 * snapshots of state the user may edit (ignored applications, saved root folders, and each global
 * hotkey model paired with a copy), then filling the tabs from settings, then localization and
 * hotkey tab setup. Several initializers write a control's starting value before wiring its change
 * handler, so setup does not trigger user-edit logic. The version tier caps the clip-count limits
 * and enables some features, and the requested tab opens once the form is shown.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using VelriNia.Common.Types;
using VelriNia.Manager.Core;
using VelriNia.Manager.Helpers;
using VelriNia.Localization;
using VelriNia.Common.Managers;
using VelriNia.Manager.Components;
using VelriNia.Manager.Properties;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Forms
{
    public partial class SettingsWindow : Form
    {
        #region Fields

        private const int ListViewFoldersColumnMinWidth = 30;
        /// <summary>
        /// Identifier constant kept next to the column width limit; its use is outside the code
        /// here.
        /// </summary>
        private const int hotKeysTestId = 101101;

        private TextBox _editBox;
        /// <summary>
        /// Working list of root folders built from fresh FolderData objects, so edits made in the
        /// dialog stay off the settings list's own entries.
        /// </summary>
        private List<FolderData> _savedRootFolders;
        private NativeTabControl _nativeTabControl;
        /// <summary>
        /// Font size in effect right after the font family is applied, captured before any user
        /// choice of UI font size.
        /// </summary>
        private float _defaultFontSize;
        private bool _disableListViewCopyMenuActionExtensionsItemCheck;
        private ImageList _listViewIgnoredApplicationsImageList;
        private int _screenshotDelay;
        private System.IntPtr _managerWindowHandle;
        /// <summary>
        /// Checkbox list for the hotkeys tab; nothing in the code here fills it.
        /// </summary>
        private List<Control> _globalHotKeysCheckBoxes;
        /// <summary>
        /// Snapshot of the ignored applications taken when the dialog opens, before any change in
        /// the App List tab.
        /// </summary>
        private List<IgnoredApplication> _previousIgnoredApps;
        /// <summary>
        /// One pair per hotkey row: the first item is the live model from Settings.Instance, the
        /// second is the result of its Copy() taken before any key or checkbox handler for that row
        /// is wired.
        /// </summary>
        private List<Tuple<GlobalHotKeysModel, GlobalHotKeysModel>> _globalHotKeysModelPairs = new List<Tuple<GlobalHotKeysModel, GlobalHotKeysModel>>();

        /// <summary>
        /// Designer-managed container; the ignored-apps image list created in InitializeControls is
        /// also added to it.
        /// </summary>
        private IContainer components;
        private Button btnCancel;
        private Button btnSave;
        private CustomTabControl tabControlSettings;
        private TabPage tabPageContent;
        private TabPage tabPageGeneral;
        private TabPage tabPageHotKeys;
        private ToolTip toolTip;
        private TabPage tabPageFolders;
        private TabPage tabPageView;
        private TabPage tabPageCopyMenuExtensions;
        private GroupBox groupBoxCopyMenuExtensions;
        private PictureBox pictureBoxCreateNewCopyMenuExtension;
        private PictureBox pictureBoxRefreshCopyMenuExtensions;
        private Label lblCreateNewCopyMenuActionExtension;
        private ListView listViewCopyMenuActionExtensions;
        private CheckBox checkBoxCopyMenuActionsShowDescriptions;
        private TabPage tabPageScreenshots;
        private Label lblExtensionsWarning;
        private TabPage tabPageAppList;
        private Panel pnlGeneral;
        private CheckBox checkBoxShowFeatureNotifications;
        private CheckBox checkBoxDisplayDeleteConfirmationDialog;
        private Label lblExitPrompt;
        private ComboBox comboBoxExitPrompt;
        private CheckBox checkBoxStartupWithWindows;
        private Label lblLanguage;
        private ComboBox comboBoxLanguages;
        private CheckBox checkBoxRecoverClipboard;
        private CheckBox checkBoxAudioMessage;
        private CheckBox checkBoxCheckUpdatesStartup;
        private Panel pnlContent;
        private ComboBox comboBoxWhenUsingLatestClip;
        private Label lblWhenUsingLatestClip;
        private RadioButton radioButtonEditClip;
        private RadioButton radioButtonUseClip;
        private Label lblMouseBehaviour;
        private Label lblMaxNumberLatestClipsContextMenu;
        private NumericUpDown numericUpDownMaxNumberLatestClipsContextMenu;
        private Label lblMaxNumberLatestClipsDescription;
        private NumericUpDown numericUpDownMaxNumberLatestClips;
        private CheckBox checkBoxEnableImageTransparencyOnClipboard;
        private CheckBox checkBoxCopyUsedSavedClipToLatestClips;
        private Label lblFileExtensions;
        private ComboBoxEx comboBoxExFileExtensions;
        private CheckBox checkBoxExcludeImageClipsSize;
        private CheckBox checkBoxExcludeTextClipsSize;
        private NumericUpDown numericUpDownExcludeImageClipsSize;
        private NumericUpDown numericUpDownExcludeTextClipsSize;
        private Label lblExcludeImageClipsFormat;
        private Label lblExcludeTextClipsFormat;
        private CheckBox checkBoxIncludeTextInLatestClips;
        private CheckBox checkBoxIncludeFileInLatestClips;
        private CheckBox checkBoxIncludeImageInLatestClips;
        private Panel pnlHotkeys;
        private Label labelEnablePinnedHotKeys;
        private TextBox textBoxEnablePinnedHotKeys;
        private CheckBox checkBoxEnablePinnedHotKeys;
        private Label labelPinnedClipsPopupHotkeys;
        private TextBox textBoxGlobalContextMenuPinnedClipsHotKeys;
        private Label labelScreenshots;
        private CheckBox checkBoxEnablePinnedClipsHotKeys;
        private TextBox textBoxGlobalScreenshotKeys;
        private Label labelSimplifyFormatting;
        private Label labelCreateNewBlankClip;
        private Label labelOpenRecentClipInEditor;
        private Label labelSaveRecentClipAsFile;
        private Label labelShowActionMenu;
        private Label labelShowTranslateMenu;
        private CheckBox checkBoxEnableScreenshotKeys;
        private TextBox textBoxSimplifyFormattingKeys;
        private TextBox textBoxCreateNewBlankClipKeys;
        private TextBox textBoxOpenRecentClipInEditorKeys;
        private TextBox textBoxSaveRecentClipAsFileKeys;
        private TextBox textBoxShowActionMenuKeys;
        private TextBox textBoxShowTranslateMenuKeys;
        private Label labelAttachToClipboard;
        private CheckBox checkBoxSimplifyFormattingKeys;
        private CheckBox checkBoxCreateNewBlankClipKeys;
        private CheckBox checkBoxOpenRecentClipInEditorKeys;
        private CheckBox checkBoxSaveRecentClipAsFileKeys;
        private CheckBox checkBoxShowActionMenuKeys;
        private CheckBox checkBoxShowTranslateMenuKeys;
        private TextBox textBoxAttachToClipboardKeys;
        private CheckBox checkBoxEnableAttachToClipboardKeys;
        private CheckBox checkBoxScreenRecordGifKeys;
        private TextBox textBoxScreenRecordGifKeys;
        private Label labelScreenRecordGif;
        private CheckBox checkBoxScreenRecordMp4Keys;
        private TextBox textBoxScreenRecordMp4Keys;
        private Label labelScreenRecordMp4;
        private Label labelOpenGlobalContextMenu;
        private TextBox textBoxOpenGlobalContextMenuKeys;
        private CheckBox checkBoxEnableOpenGlobalContextMenuKeys;
        private CheckBox checkBoxEnableAll;
        private Panel pnlFolders;
        private Label lblAddNewFolder;
        private ListViewEx listViewFolders;
        private PictureBox pictureBoxSelectClipsFolder;
        private Label lblConnectedFolders;
        private Panel pnlView;
        private PictureBox pictureBoxOverrideDPIInfo;
        private PictureBox pictureBoxUIFontSizeInfo;
        private Label lblUIFontSize;
        private ComboBox comboBoxUIFontSize;
        private CheckBox checkBoxDisplayImageThumbnailsInsteadOfIcons;
        private CheckBox checkBoxDisplayFileExtensions;
        private CheckBox checkBoxUseFriendlyTimeInGrid;
        private CheckBox checkBoxClipFileTypeContextMenu;
        private CheckBox checkBoxClipSizeContextMenu;
        private Panel panel1;
        private Label labelScreenRecordMp4DurationInSeconds;
        private CheckBox comboBoxScreenRecordCapturedAreaTransparent;
        private NumericUpDown numericUpDownScreenRecordMp4DurationInSeconds;
        private ComboBox comboBoxScreenRecordMp4Compression;
        private TextBox textBoxScreenRecordMp4OutputFileLocation;
        private PictureBox pictureBoxScreenRecordMp4OutputFileLocation;
        private ComboBox comboBoxScreenRecordGifCompression;
        private Label labelScreenRecordGifDurationInSeconds;
        private NumericUpDown numericUpDownScreenRecordGifDurationInSeconds;
        private TextBox textBoxScreenRecordGifOutputFileLocation;
        private PictureBox pictureBoxScreenRecordGifOutputFileLocation;
        private Label lblScreenRecording;
        private CheckBox checkBoxHideWindowBeforeScreenRecording;
        private Label lblImageTitleFormatTestResult;
        private TextBoxEx textBoxImageTitleFormat;
        private PictureBox pictureBoxImageTitleHelp;
        private Label lblImageTitleFormat;
        private Panel pnlAppList;
        private PictureBox pictureBoxCreateNewRule;
        private Label lblCreateNewAppListItem;
        private ListView lvIgnoredApplications;
        private Label lblAppList;
        private Label lblEnableAllHotkeys;
        private Panel pnlHotkeysExtension;
        private Button btnResetHotkeysToDefaults;
        private Label lblPreviewClipTypes;
        private ComboBoxEx comboBoxExPreviewClipTypes;
        private ComboBox cmbOverrideHighDPIScaling;
        private CheckBox chkOverrideHighDPIScaling;
        private Label lblMaximumSearchResultsInContextMenu;
        private NumericUpDown numericUpDownMaxNumberSearchResultsInContextMenu;
        private GroupBox groupBoxScreenRecordGif;
        private GroupBox groupBoxScreenRecorMp4;
        private ComboBox comboBoxScreenRecordMp4Resolution;
        private ComboBox comboBoxScreenRecordGifResolution;
        private Label labelApplyCompressionToReduceGifFileSze;
        private Label labelOutputGifFileLocation;
        private Label labelApplyScalingToResizeOutputImage;
        private Label labelApplyScalingToChangeVideoResolution;
        private Label labelApplyCompressionToReduceMP4FileSze;
        private Label labelOutputMP4FileLocation;
        private CheckBox checkBoxShowEmojisInPasteMenu;
        private CheckBox checkBoxSendGoogleAnalytics;

        #endregion

        #region Constructors

        /// <summary>
        /// tabIndex chooses the page to open once the form is shown, and -1 keeps the default page.
        /// The order matters: InitializeComponent must create the controls before InitializeMembers
        /// and InitializeControls read or fill them, and localization and the hotkeys tab setup run
        /// after the values are in place.
        /// </summary>
        public SettingsWindow(int tabIndex, int screenshotDelay, System.IntPtr managerWindowHandle)
        {
            this.InitializeComponent();
            this.InitializeMembers(screenshotDelay, managerWindowHandle);
            this.InitializeControls(tabIndex);
            this.ApplyCurrentLocalization();
            this.InitializeHotKeysTabPage();
            this.ApplyImageTitleFormatForTest();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Maps a tab index 0 to 7 to its localized title; any other index, negative ones included,
        /// returns null. For example, 3 yields the Folders title.
        /// </summary>
        private static string InitTitlePage(int tabIndex)
        {
            switch (tabIndex)
            {
                case 0:
                    return Strings.General;
                case 1:
                    return Strings.Clips;
                case 2:
                    return Strings.HotKeys;
                case 3:
                    return Strings.Folders;
                case 4:
                    return Strings.View;
                case 5:
                    return Strings.Screenshots;
                case 6:
                    return Strings.AppList;
                case 7:
                    return Strings.Actions;
            }

            return null;
        }

        /// <summary>
        /// Stores the screenshot delay and the manager window handle for later use, and takes the
        /// ignored-apps copies before any control can change that list.
        /// </summary>
        private void InitializeMembers(int screenshotDelay, System.IntPtr managerWindowHandle)
        {
            this._screenshotDelay = screenshotDelay;
            this._managerWindowHandle = managerWindowHandle;
            this._previousIgnoredApps = IgnoredApplicationsManager.Instance.CreateIgnoredAppsCopies();
        }

        /// <summary>
        /// Fills every control that this method reaches from Settings.Instance, sets tier limits,
        /// wires handlers and removes the last tab page outside internal testing. It ends by
        /// scheduling the requested tab to open.
        /// </summary>
        private void InitializeControls(int tabIndex)
        {
            // Scaling is measured against a 6x13 font unit and follows font changes, so the
            // dialog's layout scales with the font that FormHelper applies next.
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            FormHelper.InitializeFontFamily(this);
            this._defaultFontSize = this.Font.Size;

            // The image list is created with the components container and holds only the delete
            // icon used by rows in the ignored applications list.
            this._listViewIgnoredApplicationsImageList = new ImageList(this.components) { TransparentColor = Color.Transparent };
            this._listViewIgnoredApplicationsImageList.Images.Add("action_delete_icon_20x20", Resources.action_delete_icon_20x20);
            this.lvIgnoredApplications.SmallImageList = this._listViewIgnoredApplicationsImageList;

            // Reading tabControlSettings.Handle creates the window handle if it does not exist
            // yet, so the native wrapper always attaches to a live handle.
            this._nativeTabControl = new NativeTabControl();
            this._nativeTabControl.AssignHandle(this.tabControlSettings.Handle);

            // Each saved folder is rebuilt from its custom name, path and type, so the dialog
            // edits copies of the folders.
            this._savedRootFolders = Settings.Instance.SavedRootFolders.Select(folder => new FolderData(folder.CustomName, folder.FolderPath, folder.FolderType)).ToList();

            this.checkBoxStartupWithWindows.Checked = Settings.Instance.StartupWithWindows;
            // This checkbox is bound to RemoveAllLatestClipsOnProgramExit and is saved back under
            // that name.
            this.checkBoxRecoverClipboard.Checked = Settings.Instance.RemoveAllLatestClipsOnProgramExit;
            this.checkBoxAudioMessage.Checked = Settings.Instance.AudioMessage;
            this.checkBoxCheckUpdatesStartup.Checked = Settings.Instance.CheckUpdatesStartup;
            this.checkBoxDisplayDeleteConfirmationDialog.Checked = Settings.Instance.DisplayDeleteConfirmationDialog;

            // An expired notification forces the option off and locks it. Otherwise the box is
            // checked unless the user turned that notification off.
            NotificationData currentFeature = NotificationManager.GetCurrentActiveNotificationStatus();
            if (currentFeature.IsExpired == true)
            {
                this.checkBoxShowFeatureNotifications.Checked = false;
                this.checkBoxShowFeatureNotifications.Enabled = false;
            }
            else
            {
                this.checkBoxShowFeatureNotifications.Checked = !currentFeature.IsDisabled;
            }

            this.checkBoxSendGoogleAnalytics.Checked = Settings.Instance.SendGoogleAnalytics;

            this.InitComboBoxExPreviewClipTypes();

            this.InitComboBoxLanguages();

            // Tier caps for the two latest-clip counters: Free gets 10 and 10, Plus gets 50 and
            // 50, Pro gets 1000 latest clips but still 50 in the context menu. A version outside
            // these three keeps the designer maxima.
            switch (VersionsManager.CurrentVersion)
            {
                //Global settings
                case VersionsManager.Version.Free:
                    this.numericUpDownMaxNumberLatestClips.Maximum = 10;
                    this.numericUpDownMaxNumberLatestClipsContextMenu.Maximum = 10;
                    break;
                case VersionsManager.Version.VelriNiaPlus:
                    this.numericUpDownMaxNumberLatestClips.Maximum = 50;
                    this.numericUpDownMaxNumberLatestClipsContextMenu.Maximum = 50;
                    break;
                case VersionsManager.Version.VelriNiaPro:
                    this.numericUpDownMaxNumberLatestClips.Maximum = 1000;
                    this.numericUpDownMaxNumberLatestClipsContextMenu.Maximum = 50;
                    break;
            }
            // Both minimums are set to 1 by one chained assignment. Limits are set before Value
            // because NumericUpDown throws ArgumentOutOfRangeException for a Value outside
            // Minimum..Maximum, so a stored count of 60 under the Free cap of 10 would fail here.
            this.numericUpDownMaxNumberLatestClips.Minimum = this.numericUpDownMaxNumberLatestClipsContextMenu.Minimum = 1;
            this.numericUpDownMaxNumberLatestClips.Value = Settings.Instance.MaxNumberLatestClips;
            // LostFocus is wired only after the starting value is written.
            this.numericUpDownMaxNumberLatestClips.LostFocus += this.numericUpDownMaxNumberLatestClips_LostFocus;
            this.numericUpDownMaxNumberLatestClipsContextMenu.Value = Settings.Instance.MaxNumberLatestClipsContextMenu;
            this.numericUpDownMaxNumberLatestClipsContextMenu.LostFocus += this.numericUpDownMaxNumberLatestClipsContextMenu_LostFocus;

            this.InitComboBoxExFileExtensions();

            this.checkBoxEnableImageTransparencyOnClipboard.Checked = Settings.Instance.EnableImageTransparencyOnClipboard;
            this.checkBoxCopyUsedSavedClipToLatestClips.Checked = Settings.Instance.CopyUsedSavedClipToLatestClips;

            // Double-click behaviour is stored as one boolean. True selects the edit option and
            // false selects the use option, so exactly one radio button starts checked.
            if (Settings.Instance.MouseDoubleClickingEditClip == true)
            {
                this.radioButtonEditClip.Checked = true;
            }
            else
            {
                this.radioButtonUseClip.Checked = true;
            }
            this.InitComboBoxWhenUsingLatestClip();

            //Hotkeys tab page control initialization
            this.InitializeControls(this.textBoxOpenGlobalContextMenuKeys, this.checkBoxEnableOpenGlobalContextMenuKeys, Settings.Instance.GlobalContextMenuKeys);
            // Each call records a live/copy pair in _globalHotKeysModelPairs, shows the keys, sets
            // the enable checkbox and wires both handlers. The pairs are added in the order of
            // these calls.
            this.InitializeControls(this.textBoxGlobalContextMenuPinnedClipsHotKeys, this.checkBoxEnablePinnedClipsHotKeys, Settings.Instance.GlobalContextMenuPinnedClipsHotKeys);
            this.InitializeControls(this.textBoxShowActionMenuKeys, this.checkBoxShowActionMenuKeys, Settings.Instance.GlobalShowActionMenuKeys);
            this.InitializeControls(this.textBoxShowTranslateMenuKeys, this.checkBoxShowTranslateMenuKeys, Settings.Instance.GlobalShowTranslateMenuKeys);
            this.InitializeControls(this.textBoxGlobalScreenshotKeys, this.checkBoxEnableScreenshotKeys, Settings.Instance.GlobalScreenshotKeys);
            this.InitializeControls(this.textBoxCreateNewBlankClipKeys, this.checkBoxCreateNewBlankClipKeys, Settings.Instance.GlobalCreateNewBlankClipKeys);
            this.InitializeControls(this.textBoxOpenRecentClipInEditorKeys, this.checkBoxOpenRecentClipInEditorKeys, Settings.Instance.GlobalOpenRecentClipInEditorKeys);
            this.InitializeControls(this.textBoxSaveRecentClipAsFileKeys, this.checkBoxSaveRecentClipAsFileKeys, Settings.Instance.GlobalSaveRecentClipAsFileKeys);
            this.InitializeControls(this.textBoxAttachToClipboardKeys, this.checkBoxEnableAttachToClipboardKeys, Settings.Instance.GlobalAttachToClipboardKeys);
            this.InitializeControls(this.textBoxSimplifyFormattingKeys, this.checkBoxSimplifyFormattingKeys, Settings.Instance.GlobalSimplifyFormattingKeys);

            this.InitializeControls(this.textBoxScreenRecordGifKeys, this.checkBoxScreenRecordGifKeys, Settings.Instance.GlobalScreenRecordingGifKeys);
            this.InitializeControls(this.textBoxScreenRecordMp4Keys, this.checkBoxScreenRecordMp4Keys, Settings.Instance.GlobalScreenRecordingMp4Keys);

            //Pinned Clips hotkeys
            this.InitializeControls(this.textBoxEnablePinnedHotKeys, this.checkBoxEnablePinnedHotKeys, Settings.Instance.GlobalPinnedClipsHotKeys);
            // Replaces the text the preceding call wrote: Key3's name in the hotkey string is
            // swapped for the numbers-keys abbreviation, so this line must follow that
            // InitializeControls call.
            this.textBoxEnablePinnedHotKeys.Text = Settings.Instance.GlobalPinnedClipsHotKeys.GetHotKeysAsString(false, true).Replace(Settings.Instance.GlobalPinnedClipsHotKeys.Key3.ToString(), Settings.Instance.GlobalPinnedClipsHotKeys.NumbersKeysAbbreviation);

            //Folders tab page control initialization
            this.InitListViewFolders();

            this.InitEditTitleTextBox();

            this.InitTabView();

            // Text is set before TextChanged is wired, so loading the saved format does not run
            // the change handler. The format test itself runs later from the constructor.
            this.textBoxImageTitleFormat.Text = Settings.Instance.ImageTitleFormat;
            this.textBoxImageTitleFormat.TextChanged += this.TxtImageTitleFormat_TextChanged;
            // Adds a dropdown entry per predefined screenshot title format, passing each entry's
            // Value and Key to ComboBoxItem in that order.
            foreach (System.Collections.Generic.KeyValuePair<string, string> screenshotTitleFormats in Settings.ScreenshotTitleFormats)
            {
                this.textBoxImageTitleFormat.Items.Add(new ComboBoxItem(screenshotTitleFormats.Value, screenshotTitleFormats.Key));
            }

            this.checkBoxHideWindowBeforeScreenRecording.Checked= Settings.Instance.HideWindowBeforeScreenRecording;
            this.textBoxScreenRecordGifOutputFileLocation.Text = Settings.Instance.ScreenRecordGif.OutputFileLocation;
            // Duration range is 1 up to Settings.ScreenRecordingInSeconds, and it is set before
            // Value for the same range check as the clip counters. The GIF and MP4 boxes share the
            // same KeyUp and LostFocus handlers.
            this.numericUpDownScreenRecordGifDurationInSeconds.Minimum = 1;
            this.numericUpDownScreenRecordGifDurationInSeconds.Maximum = Settings.ScreenRecordingInSeconds;
            this.numericUpDownScreenRecordGifDurationInSeconds.Value = Settings.Instance.ScreenRecordGif.LimitInSeconds;
            this.numericUpDownScreenRecordGifDurationInSeconds.KeyUp += this.numericUpDownScreenRecordDurationInSeconds_KeyUp;
            this.numericUpDownScreenRecordGifDurationInSeconds.LostFocus += this.numericUpDownScreenRecordDurationInSeconds_LostFocus;

            // The MP4 settings mirror the GIF block above, with their own output location and time
            // limit.
            this.textBoxScreenRecordMp4OutputFileLocation.Text = Settings.Instance.ScreenRecordMp4.OutputFileLocation;
            this.numericUpDownScreenRecordMp4DurationInSeconds.Minimum = 1;
            this.numericUpDownScreenRecordMp4DurationInSeconds.Maximum = Settings.ScreenRecordingInSeconds;
            this.numericUpDownScreenRecordMp4DurationInSeconds.Value = Settings.Instance.ScreenRecordMp4.LimitInSeconds;
            this.numericUpDownScreenRecordMp4DurationInSeconds.KeyUp += this.numericUpDownScreenRecordDurationInSeconds_KeyUp;
            this.numericUpDownScreenRecordMp4DurationInSeconds.LostFocus += this.numericUpDownScreenRecordDurationInSeconds_LostFocus;
            // Checked whenever the stored transparency value is anything other than 255.
            this.comboBoxScreenRecordCapturedAreaTransparent.Checked= Settings.Instance.CapturedAreaTransparentValue != 255;
            this.comboBoxScreenRecordCapturedAreaTransparent.Visible = true;

            this.checkBoxCopyMenuActionsShowDescriptions.Checked = Settings.Instance.CopyMenuActionsShowDescriptions;
            this.InitListViewCopyMenuActionExtensions();
            // Outside internal testing, the last tab page in the collection is removed, whichever
            // page that is at this point.
            if (VersionsManager.InternalTesting == false)
            {
                this.tabControlSettings.TabPages.RemoveAt(this.tabControlSettings.TabPages.Count - 1);
            }
            this.InitListViewAppList();


            //Tab control event handlers belong here.
            this.tabControlSettings.DrawItem += this.tabControlSettings_DrawItem;
            this.tabControlSettings.SelectedIndexChanged += this.TabControlSettings_SelectedIndexChanged;
            this.SetHotkeysExtensionVisibility();

            this.Tag = false;
            // The tab is opened in the Shown event rather than now, so it is selected after the
            // form is shown on screen. The lambda captures tabIndex.
            if (tabIndex != -1)
            {
                this.Shown += (s, e) => this.OpenTab(tabIndex);
            }
        }

        /// <summary>
        /// Fills the View tab. Checkboxes copy their boolean settings directly, while the DPI and
        /// search-result controls need an order of setup steps.
        /// </summary>
        private void InitTabView()
        {
            this.checkBoxClipFileTypeContextMenu.Checked = Settings.Instance.DisplayClipFileTypeContextMenu;
            this.checkBoxClipSizeContextMenu.Checked = Settings.Instance.DisplayClipSizeContextMenu;
            this.checkBoxUseFriendlyTimeInGrid.Checked = Settings.Instance.UseFriendlyTimeInGrid;
            this.checkBoxDisplayFileExtensions.Checked = Settings.Instance.DisplayFileExtensions;
            this.checkBoxDisplayImageThumbnailsInsteadOfIcons.Checked = Settings.Instance.DisplayImageThumbnailsInsteadOfIcons;
            this.checkBoxShowEmojisInPasteMenu.Checked = Settings.Instance.ShowEmojisInPasteMenu;
            // Emojis in the paste menu are only offered from the Plus tier up; the stored
            // choice is still shown when disabled.
            this.checkBoxShowEmojisInPasteMenu.Enabled = VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.VelriNiaPlus);
            // Font size choices are filled after the checkboxes. The tooltip on the info icon
            // inserts the localized Save label into the font-size change message.
            this.InitComboBoxUIFontSize();

            this.toolTip.SetToolTip(this.pictureBoxUIFontSizeInfo, string.Format(Strings.ApplicationFontSizeChangedMessage, Strings.Save));
            this.toolTip.SetToolTip(this.pictureBoxOverrideDPIInfo, Strings.OverrideDPIOptionInfo);

            // The combo items must exist before the checkbox logic enables or disables that combo.
            this.InitComboBoxOverrideHighDPIScaling();
            // The handler is wired before Checked is assigned, so the assignment raises it when
            // the value changes. The next line also sets Enabled, which covers the case where
            // Checked stays false and no event fires.
            this.chkOverrideHighDPIScaling.CheckedChanged += this.ChkOverrideHighDPIScaling_CheckedChanged;
            // Override counts as on whenever the stored scaling is anything other than the default
            // value.
            this.chkOverrideHighDPIScaling.Checked = Settings.Instance.AppDpiScaling != DpiScaling.DefaultDpiScaling;
            this.cmbOverrideHighDPIScaling.Enabled = this.chkOverrideHighDPIScaling.Checked;

            // Minimum is 5 and Maximum keeps its designer value. A stored count outside that range
            // makes the Value assignment throw, and LostFocus uses the handler of the context-menu
            // latest-clips box.
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Minimum = 5;
            this.numericUpDownMaxNumberSearchResultsInContextMenu.Value = Settings.Instance.MaxNumberOfSavedClipSearchResults;
            this.numericUpDownMaxNumberSearchResultsInContextMenu.LostFocus += this.numericUpDownMaxNumberLatestClipsContextMenu_LostFocus;
        }

        /// <summary>
        /// Registers one hotkey row: it stores the live/copy model pair, writes the keys into the
        /// text box, and sets the checkbox from the model's Enabled flag. It then wires KeyUp to
        /// capture new keys and CheckedChanged to reinitialize the row, and both lambdas capture
        /// this row's text box.
        /// </summary>
        private void InitializeControls(TextBox textBox, CheckBox checkBox, GlobalHotKeysModel globalHotKeysModel)
        {
            this._globalHotKeysModelPairs
                .Add(new Tuple<GlobalHotKeysModel, GlobalHotKeysModel>(
                    globalHotKeysModel,
                    globalHotKeysModel.Copy()));

            this.DisplayGlobalHotkeys(textBox, globalHotKeysModel);
            textBox.KeyUp += (s, e) => this.SetGlobalKeys((TextBox)s, e);
            // Enabled is read as a boolean comparison, so anything other than true leaves the row
            // unchecked. This assignment runs before CheckedChanged is wired, so it does not
            // trigger ReInitializeGlobalKeys.
            checkBox.CheckState = globalHotKeysModel.Enabled == true ? CheckState.Checked : CheckState.Unchecked;
            checkBox.CheckedChanged += (s, e) => this.ReInitializeGlobalKeys((CheckBox)s, textBox);
        }

        /// <summary>
        /// Keeps the scaling combo usable only while the override checkbox is ticked.
        /// </summary>
        private void ChkOverrideHighDPIScaling_CheckedChanged(object sender, System.EventArgs e)
        {
            this.cmbOverrideHighDPIScaling.Enabled = this.chkOverrideHighDPIScaling.Checked;
        }

        /// <summary>
        /// Lists every DpiScaling value that GetScalingOptionName names, in enum order, and skips
        /// values that return null. It then selects the stored value's position.
        /// </summary>
        private void InitComboBoxOverrideHighDPIScaling()
        {
            this.cmbOverrideHighDPIScaling.Items.Clear();

            foreach (object value in System.Enum.GetValues(typeof(DpiScaling)))
            {
                string scalingText = GetScalingOptionName((DpiScaling)value);

                if (scalingText != null) this.cmbOverrideHighDPIScaling.Items.Add(scalingText);
            }

            // The selected index is the stored enum's integer value minus one, so a value of 3
            // selects item 2, and a result below zero falls back to the first item. This holds
            // only while the named values are the consecutive ones starting at 1.
            int index = (int) Settings.Instance.AppDpiScaling - 1;
            if (index >= 0) { this.cmbOverrideHighDPIScaling.SelectedIndex = index; }
            else { this.cmbOverrideHighDPIScaling.SelectedIndex = 0; }
        }

        #endregion
    }
}
