/*
 * Runs a tabbed settings dialog: a column of buttons in tableLayoutPanelMainContainer picks which
 * panel inside panelTabContainer is shown. A click on a tab button goes through buttonTab_Click to
 * InitializeTab, which first restyles every button with SelectTabButton and then shows the
 * matching panel with SelectTab. Buttons and panels are matched by the button's Name against the
 * buttonName constants, and an unmatched name throws ArgumentException. InitializeMembers builds
 * the regular and bold tab fonts from the General button's designer font, and ReleaseResources
 * disposes them.
 */
using VelriNia.Common.Types;
using VelriNia.Manager.Components;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using LtpStrings = VelriNia.Localization.Strings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// ReSharper disable LocalizableElement
namespace VelriNia.Manager.Forms
{
    public partial class ConfigurationWindow : Form
    {
        /// <summary>
        /// The window is set up in a fixed order. InitializeComponent must run first because
        /// InitializeMembers reads buttonTabGeneral.Font. InitializeMembers then creates the tab
        /// fonts before the control and tab page setup steps run. Localization is applied before
        /// the tab pages are filled, and the image title preview is produced last.
        /// </summary>
        public ConfigurationWindow(int tabIndex, int screenshotDelay, IntPtr managerWindowHandle)
        {
            InitializeComponent();
            
            InitializeMembers(screenshotDelay, managerWindowHandle);
            InitializeControls(tabIndex);

            ApplyCurrentLocalization();

            InitializeGeneralTabPage();
            InitializeContentTabPage();
            InitializeHotKeysTabPage();
            InitializeScreenshotsTabPage();

            ApplyImageTitleFormatForTest();
        }

        /// <summary>
        /// Only Panel children are changed; any other control in panelTabContainer is skipped.
        /// After every panel is hidden, General is the only one shown, so the dialog opens on that
        /// tab.
        /// </summary>
        private void InitializeTabPanels()
        {
            for (var i = 0; i < panelTabContainer.Controls.Count; ++i)
            {
                var panel = panelTabContainer.Controls[i] as Panel;

                if (panel != null)
                {
                    InitializeTabPanel(panel);
                }
            }

            panelTabGeneral.Visible = true;
        }

        /// <summary>
        /// The panel is pulled in one pixel on every side. For example, a 600x400 container gives a
        /// 598x398 panel at (1,1), which leaves a 1-pixel strip of the container visible as a
        /// frame.
        /// </summary>
        private void InitializeTabPanel(Panel panel)
        {
            panel.Visible = false;
            panel.BackColor = Color.White;
            panel.Location = new Point(1, 1);
            panel.Size = new Size(panelTabContainer.Width - 2, panelTabContainer.Height - 2);
        }

        /// <summary>
        /// Each call adds another Click subscription to Save, Cancel and the tab buttons, so this
        /// method must run only once per window or each handler would fire more than once per
        /// click.
        /// </summary>
        private void InitializeButtons()
        {
            // The reset to defaults button
            
            btnResetHotkeysToDefaults.Font = _tabButtonDefaultFont;
            // The reset button starts hidden and becomes visible only when SelectTab shows the
            // hotkeys panel.
            btnResetHotkeysToDefaults.AutoEllipsis = true;
            btnResetHotkeysToDefaults.Image = Properties.Resources.reset_icon_20x20;
            btnResetHotkeysToDefaults.ImageAlign = ContentAlignment.MiddleLeft;
            btnResetHotkeysToDefaults.TextAlign = ContentAlignment.MiddleLeft;
            btnResetHotkeysToDefaults.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnResetHotkeysToDefaults.FlatAppearance.BorderColor = Color.White;
            btnResetHotkeysToDefaults.BackColor = _tabButtonMouseDownBackColor;
            btnResetHotkeysToDefaults.FlatStyle = FlatStyle.Flat;
            btnResetHotkeysToDefaults.ForeColor = _buttonForeColor;
            btnResetHotkeysToDefaults.Visible = false;
            
            // The save button
            
            btnSave.Font = _tabButtonDefaultFont;
            btnSave.FlatAppearance.BorderColor = Color.White;
            // Save gets the shaded pressed colour (230,230,230) as its normal background, while
            // Cancel keeps its designer background. This makes Save stand out as the main action.
            btnSave.BackColor = _tabButtonMouseDownBackColor;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.ForeColor = _buttonForeColor;
            btnSave.Click += btnSave_Click;

            // The cancel button
            
            btnCancel.Font = _tabButtonDefaultFont;
            btnCancel.FlatAppearance.BorderColor = Color.White;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.ForeColor = _buttonForeColor;
            btnCancel.Click += btnCancel_Click;
            
            // The tab buttons

            InitializeTabButtons();
            // General is highlighted here to match InitializeTabPanels, which leaves only the
            // General panel visible.
            SelectTabButton(buttonTabGeneral);
        }

        /// <summary>
        /// Only column 0 of the main table is scanned, and only rows 0 to 8. A button placed at row
        /// 9 or later would get neither the flat styling nor the tab click handler. Cells that are
        /// empty or hold something other than a Button are skipped.
        /// </summary>
        private void InitializeTabButtons()
        {
            for (var i = 0; i < tableLayoutPanelMainContainer.RowStyles.Count; i++)
            {
                // This cap of nine rows applies on top of the RowStyles count, so whichever limit
                // is lower ends the loop.
                if (i >= 9)
                    break;
                
                if (tableLayoutPanelMainContainer.GetControlFromPosition(0, i) is Button button)
                {
                    InitializeTabButton(button);
                }
            }
        }

        /// <summary>
        /// Hover and pressed colours are set to the same grey as the selected background. A tab
        /// therefore looks the same while the mouse is over it, while it is pressed and after it is
        /// selected.
        /// </summary>
        private void InitializeTabButton(Button button)
        {
            button.FlatAppearance.BorderColor = Color.White;
            button.FlatAppearance.MouseOverBackColor = _tabButtonMouseOverBackColor;
            button.FlatAppearance.MouseDownBackColor = _tabButtonMouseDownBackColor;
            button.FlatStyle = FlatStyle.Flat;
            button.ForeColor = _buttonForeColor;
            button.Click += buttonTab_Click;
        }

        /// <summary>
        /// Unlike InitializeTabButtons, this loop has no nine-row cap. It walks every row in
        /// RowStyles and stops when the index reaches the count. Every Button found in column 0
        /// must have a name in the switch, or an ArgumentException is thrown during localization.
        /// </summary>
        private void ApplyCurrentLocalizationTabButtons()
        {
            for (var i = 0;;i++)
            {
                if (i >= tableLayoutPanelMainContainer.RowStyles.Count)
                    break;
                
                if (tableLayoutPanelMainContainer.GetControlFromPosition(0, i) is Button button)
                {
                    switch (button.Name)
                    {
                        case buttonNameGeneral:
                            button.Text = LtpStrings.General;
                            break;
                        case buttonNameContent:
                            button.Text = LtpStrings.Content;
                            break;
                        case buttonNameHotkeys:
                            button.Text = LtpStrings.HotKeys;
                            break;
                        case buttonNameFolders:
                            button.Text = LtpStrings.Folders;
                            break;
                        case buttonNameView:
                            button.Text = LtpStrings.View;
                            break;
                        case buttonNameScreenshots:
                            button.Text = LtpStrings.Screenshots;
                            break;
                        case buttonNameAppList:
                            button.Text = LtpStrings.AppList;
                            break;
                        case buttonNameActions:
                            button.Text = LtpStrings.Actions;
                            break;
                        // The reset button's text is set by its own method instead of a plain
                        // string assignment. This branch only runs when that button sits in column
                        // 0 of the table.
                        case buttonNameResetHotkeysToDefaults:
                            btnResetHotkeysToDefaults_SetText();
                            break;
                        default:
                            throw new ArgumentException("The button has not been processed.");
                    }
                }
            }
        }

        /// <summary>
        /// Buttons are matched by Name, not by reference, so any column-0 button with the same Name
        /// as activeButton is marked selected. For example, selecting Hotkeys makes that button
        /// bold on grey (230,230,230), and every other column-0 button becomes regular on white.
        /// </summary>
        private void SelectTabButton(Button activeButton)
        {
            for (var i = 0;;i++)
            {
                if (i >= tableLayoutPanelMainContainer.RowStyles.Count)
                    break;
                
                if (tableLayoutPanelMainContainer.GetControlFromPosition(0, i) is Button button)
                {
                    if (button.Name == activeButton.Name)
                    {
                        button.Font = _tabButtonSelectedDefaultFont;
                        button.BackColor = _tabButtonSelectedDefaultBackColor;
                    }
                    else
                    {
                        button.Font = _tabButtonDefaultFont;
                        button.BackColor = _tabButtonDefaultBackColor;
                    }
                }
            }
        }

        /// <summary>
        /// All panels are hidden before the chosen one is shown, so at most one panel is visible
        /// afterwards. If the name is not recognised, the exception is thrown after the hiding
        /// loop, which leaves no panel visible.
        /// </summary>
        private void SelectTab(Button button)
        {
            // The reset button is hidden on every tab change, and only the hotkeys case turns it
            // back on. This keeps it from staying visible after the user leaves that tab.
            btnResetHotkeysToDefaults.Visible = false;
            
            foreach (var control in panelTabContainer.Controls)
            {
                var panel = control as Panel;
                if (panel != null)
                {
                    panel.Visible = false;
                }
            }

            switch (button.Name)
            {
                case buttonNameGeneral:
                    panelTabGeneral.Visible = true;
                    break;
                case buttonNameContent:
                    panelTabContent.Visible = true;
                    break;
                case buttonNameHotkeys:
                    panelTabHotkeys.Visible = true;
                    // Hotkeys is the only case that also changes a control outside
                    // panelTabContainer.
                    btnResetHotkeysToDefaults.Visible = true;
                    break;
                case buttonNameFolders:
                    panelTabFolders.Visible = true;
                    break;
                case buttonNameView:
                    panelTabView.Visible = true;
                    break;
                case buttonNameScreenshots:
                    panelTabScreenshots.Visible = true;
                    break;
                case buttonNameAppList:
                    panelTabAppList.Visible = true;
                    break;
                case buttonNameActions:
                  panelTabActions.Visible = true; 
                  break;
                default:
                    throw new ArgumentException("The button has not been processed.");
            }
        }
        
        /// <summary>
        /// The highlight changes before the panel does. If SelectTab throws on an unknown name, the
        /// new button is already shown as selected.
        /// </summary>
        private void InitializeTab(Button button)
        {
            SelectTabButton(button);
            SelectTab(button);
        }

        /// <summary>
        /// Both fonts are owned by this window, because InitializeMembers created them, and the
        /// buttons keep pointing at them. Disposing them only makes sense once the buttons will no
        /// longer be drawn. The null checks cover the case where InitializeMembers never ran.
        /// </summary>
        private void ReleaseResources()
        {
            if (_tabButtonDefaultFont != null)
            {
                _tabButtonDefaultFont.Dispose();
            }

            if (_tabButtonSelectedDefaultFont != null)
            {
                _tabButtonSelectedDefaultFont.Dispose();
            }
        }
        
        /// <summary>
        /// The cast assumes the sender is a Button. InitializeTabButton only wires this handler to
        /// Buttons, so that holds for every subscription made in this code.
        /// </summary>
        private void buttonTab_Click(object sender, EventArgs e)
        {
            InitializeTab((Button)sender);
        }

        /// <summary>
        /// These colours make up the tab palette: dark grey text, white for unselected tabs, and
        /// one shared light grey for the selected, hover and pressed states.
        /// </summary>
        private Color _buttonForeColor = Color.FromArgb(89, 89, 89);
        private Color _tabButtonDefaultBackColor = Color.White;
        private Color _tabButtonSelectedDefaultBackColor = Color.FromArgb(230, 230, 230);
        private Color _tabButtonMouseOverBackColor = Color.FromArgb(230, 230, 230);
        private Color _tabButtonMouseDownBackColor = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Created in InitializeMembers as regular and bold copies of the General button's font,
        /// and disposed in ReleaseResources.
        /// </summary>
        private Font _tabButtonDefaultFont;
        private Font _tabButtonSelectedDefaultFont;
        // ReSharper disable InconsistentNaming
        private const string buttonNameGeneral = "buttonTabGeneral";
        /// <summary>
        /// These names must equal the designer Name of each tab button. Both
        /// ApplyCurrentLocalizationTabButtons and SelectTab switch on button.Name, so renaming a
        /// control without updating its constant makes those methods throw.
        /// </summary>
        private const string buttonNameContent = "buttonTabContent";
        private const string buttonNameHotkeys = "buttonTabHotkeys";
        private const string buttonNameFolders = "buttonTabFolders";
        private const string buttonNameView = "buttonTabView";
        private const string buttonNameScreenshots = "buttonTabScreenshots";
        private const string buttonNameAppList = "buttonTabAppList";
        private const string buttonNameActions = "buttonTabActions";
        /// <summary>
        /// This constant names the reset button itself, not a tab, and appears only in the
        /// localization switch. SelectTab has no case for it.
        /// </summary>
        private const string buttonNameResetHotkeysToDefaults = "btnResetHotkeysToDefaults";
        private const int ListViewFoldersColumnMinWidth = 30;
        
        /// <summary>
        /// These fields hold per-window editing state. They are filled in by InitializeMembers or
        /// by the tab page setup steps.
        /// </summary>
        private TextBox _editBox;
        private List<FolderData> _savedRootFolders;
        private float _defaultFontSize;
        private bool _disableListViewCopyMenuActionExtensionsItemCheck;
        private const int hotKeysTestId = 101101;
        private ImageList _listViewIgnoredApplicationsImageList;
        /// <summary>
        /// Copied from the constructor argument in InitializeMembers.
        /// </summary>
        private int _screenshotDelay;
        /// <summary>
        /// Handle of the window passed in by the caller, stored unchanged by InitializeMembers.
        /// </summary>
        private IntPtr _managerWindowHandle;
        private List<Control> _globalHotKeysCheckBoxes;
        /// <summary>
        /// Holds the list returned by IgnoredApplicationsManager when the window is built, before
        /// any change made in this dialog.
        /// </summary>
        private List<IgnoredApplication> _previousIgnoredApps;
        /// <summary>
        /// Both values start at 96, the standard Windows baseline DPI, so the current-to-default
        /// ratio begins at 1.
        /// </summary>
        private float _currentDpi = 96f;
        private const float _defaultDpi = 96f;
        /// <summary>
        /// Initialized when the field is declared, so the list exists and is empty before the
        /// constructor body runs.
        /// </summary>
        private List<Tuple<GlobalHotKeysModel, GlobalHotKeysModel>> _globalHotKeysModelPairs = 
            new List<Tuple<GlobalHotKeysModel, GlobalHotKeysModel>>();

        /// <summary>
        /// These are the designer-created controls. InitializeComponent assigns them, and every
        /// other method here relies on that having happened first.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMainContainer;
        private Button buttonTabGeneral;
        private Button btnSave;
        private Button btnCancel;
        private Button buttonTabContent;
        private Button buttonTabAppList;
        private Button buttonTabScreenshots;
        private Button buttonTabView;
        private Button buttonTabHotkeys;
        private Button buttonTabFolders;
        private Button btnResetHotkeysToDefaults;
        private Panel panelTabContainer;
        private Panel panelTabGeneral;
        private Panel panelTabContent;
        private Panel panelTabAppList;
        private Panel panelTabScreenshots;
        private Panel panelTabView;
        private Panel panelTabFolders;
        private Panel panelTabHotkeys;
        private TableLayoutPanel tableLayoutPanelTabGeneral;
        private CheckBox checkBoxStartupWithWindows;
        private CheckBox checkBoxRecoverClipboard;
        private CheckBox checkBoxAudioMessage;
        private CheckBox checkBoxCheckUpdatesStartup;
        private CheckBox checkBoxDisplayDeleteConfirmationDialog;
        private CheckBox checkBoxShowFeatureNotifications;
        private CheckBox checkBoxSendGoogleAnalytics;
        private Label lblPreviewClipTypes;
        private ComboBoxEx comboBoxExPreviewClipTypes;
        private Label lblExitPrompt;
        private ComboBox comboBoxExitPrompt;
        private Label lblLanguage;
        private ComboBox comboBoxLanguages;
        private TableLayoutPanel tableLayoutPanelTabFolders;
        private Label lblConnectedFolders;
        private ListViewEx listViewFolders;
        private Label lblPrimaryFolder;
        private Label lblAddNewFolder;
        private PictureBox pictureBoxRemovePrimaryFolder;
        private PictureBox pictureBoxSelectClipsFolder;
        private TableLayoutPanel tableLayoutPanelTabAppList;
        private Label lblAppList;
        private ListView lvIgnoredApplications;
        private Label lblCreateNewAppListItem;
        private PictureBox pictureBoxCreateNewRule;
        private TableLayoutPanel tableLayoutPanelTabHotkeys;
        private CheckBox checkBoxEnableAll;
        private Label lblEnableAllHotkeys;
        private CheckBox checkBoxEnableOpenGlobalContextMenuKeys;
        private TextBox textBoxOpenGlobalContextMenuKeys;
        private Label labelOpenGlobalContextMenu;
        private CheckBox checkBoxEnableOpenGlobalContextMenu2Keys;
        private TextBox textBoxOpenGlobalContextMenu2Keys;
        private Label labelOpenGlobalContextMenu2;
        private CheckBox checkBoxSimplifyFormattingKeys;
        private TextBox textBoxSimplifyFormattingKeys;
        private Label labelSimplifyFormatting;
        private CheckBox checkBoxEnablePinnedClipsHotKeys;
        private TextBox textBoxGlobalContextMenuPinnedClipsHotKeys;
        private Label labelPinnedClipsPopupHotkeys;
        private CheckBox checkBoxShowActionMenuKeys;
        private TextBox textBoxShowActionMenuKeys;
        private Label labelShowActionMenu;
        private CheckBox checkBoxShowTranslateMenuKeys;
        private TextBox textBoxShowTranslateMenuKeys;
        private Label labelShowTranslateMenu;
        private CheckBox checkBoxEnableScreenshotKeys;
        private TextBox textBoxGlobalScreenshotKeys;
        private Label labelScreenshots;
        private CheckBox checkBoxCreateNewBlankClipKeys;
        private TextBox textBoxCreateNewBlankClipKeys;
        private Label labelCreateNewBlankClip;
        private CheckBox checkBoxOpenRecentClipInEditorKeys;
        private TextBox textBoxOpenRecentClipInEditorKeys;
        private Label labelOpenRecentClipInEditor;
        private CheckBox checkBoxSaveRecentClipAsFileKeys;
        private TextBox textBoxSaveRecentClipAsFileKeys;
        private Label labelSaveRecentClipAsFile;
        private CheckBox checkBoxEnableAttachToClipboardKeys;
        private TextBox textBoxAttachToClipboardKeys;
        private Label labelAttachToClipboard;
        private CheckBox checkBoxScreenRecordGifKeys;
        private TextBox textBoxScreenRecordGifKeys;
        private Label labelScreenRecordGif;
        private CheckBox checkBoxScreenRecordMp4Keys;
        private TextBox textBoxScreenRecordMp4Keys;
        private Label labelScreenRecordMp4;
        private CheckBox checkBoxEnablePinnedHotKeys;
        private TextBox textBoxEnablePinnedHotKeys;
        private Label labelEnablePinnedHotKeys;
        private TableLayoutPanel tableLayoutPanelTabView;
        private CheckBox checkBoxClipFileTypeContextMenu;
        private CheckBox checkBoxClipSizeContextMenu;
        private CheckBox checkBoxUseFriendlyTimeInGrid;
        private CheckBox checkBoxDisplayFileExtensions;
        private CheckBox checkBoxDisplayImageThumbnailsInsteadOfIcons;
        private NumericUpDown numericUpDownMaxNumberLatestClipsContextMenu;
        private Panel panelMaxNumberLatestClipsContextMenu;
        private Label lblMaxNumberLatestClipsContextMenu;
        private NumericUpDown numericUpDownMaxNumberSearchResultsInContextMenu;
        private Panel panelMaxNumberSearchResultsInContextMenu;
        private Label lblMaximumSearchResultsInContextMenu;
        private PictureBox pictureBoxUIFontSizeInfo;
        private ComboBox comboBoxUIFontSize;
        private Label lblUIFontSize;
        private PictureBox pictureBoxOverrideDPIInfo;
        private CheckBox chkOverrideHighDPIScaling;
        private TableLayoutPanel tableLayoutPanelTabContent;
        private CheckBox checkBoxIncludeTextInLatestClips;
        private CheckBox checkBoxIncludeImageInLatestClips;
        private CheckBox checkBoxIncludeFileInLatestClips;
        private CheckBox checkBoxEnableImageTransparencyOnClipboard;
        private CheckBox checkBoxCopyUsedSavedClipToLatestClips;
        private NumericUpDown numericUpDownMaxNumberLatestClips;
        private Label lblMaxNumberLatestClipsDescription;
        private Label lblMouseBehaviour;
        private RadioButton radioButtonUseClip;
        private RadioButton radioButtonEditClip;
        private Label lblWhenUsingLatestClip;
        private ComboBox comboBoxWhenUsingLatestClip;
        private Label lblFileExtensions;
        private ComboBoxEx comboBoxExFileExtensions;
        private TableLayoutPanel tableLayoutPanelTabScreenshots;
        private Label lblImageTitleFormat;
        private TextBoxEx textBoxImageTitleFormat;
        private PictureBox pictureBoxImageTitleHelp;
        private Label lblImageTitleFormatTestResult;
        private Label lblScreenRecording;
        private CheckBox checkBoxHideWindowBeforeScreenRecording;
        private CheckBox comboBoxScreenRecordCapturedAreaTransparent;
        private GroupBox groupBoxScreenRecordGif;
        private GroupBox groupBoxScreenRecorMp4;
        private ToolTip toolTip;
        private TableLayoutPanel tableLayoutPanelScreenRecordGif;
        private TableLayoutPanel tableLayoutPanelScreenRecorMp4;
        private TextBox textBoxScreenRecordGifOutputFileLocation;
        private PictureBox pictureBoxScreenRecordGifOutputFileLocation;
        private Label labelOutputGifFileLocation;
        private ComboBox comboBoxScreenRecordGifCompression;
        private ComboBox comboBoxScreenRecordGifResolution;
        private Label labelApplyCompressionToReduceGifFileSze;
        private Label labelApplyScalingToResizeOutputImage;
        private NumericUpDown numericUpDownScreenRecordGifDurationInSeconds;
        private Panel panelScreenRecordGifDurationInSeconds;
        private Label labelScreenRecordGifDurationInSeconds;
        private Label labelOutputMP4FileLocation;
        private PictureBox pictureBoxScreenRecordMp4OutputFileLocation;
        private TextBox textBoxScreenRecordMp4OutputFileLocation;
        private ComboBox comboBoxScreenRecordMp4Compression;
        private Label labelApplyCompressionToReduceMP4FileSze;
        private ComboBox comboBoxScreenRecordMp4Resolution;
        private Label labelApplyScalingToChangeVideoResolution;
        private NumericUpDown numericUpDownScreenRecordMp4DurationInSeconds;
        private Panel panelScreenRecordMp4DurationInSeconds;
        private Label labelScreenRecordMp4DurationInSeconds;
        private Button buttonTabActions;
        private Panel panelTabActions;
        private TableLayoutPanel tableLayoutPanelTabActions;
        private CheckBox checkBoxCopyMenuActionsShowDescriptions;
        private ListView listViewCopyMenuActionExtensions;
        private PictureBox pictureBoxRefreshCopyMenuExtensions;
        private PictureBox pictureBoxCreateNewCopyMenuExtension;
        private Label lblCreateNewCopyMenuActionExtension;
        private CheckBox checkBoxShowEmojisInPasteMenu;
        private CheckBox checkBoxActivateSearchBarInPasteMenu;
        private ComboBox cmbOverrideHighDPIScaling;
        private CheckBox checkBoxResetMainWindowLocation;
        private Panel panelExcludeText;
        private Panel panelExcludeImage;
        private Panel panelMaxNumberLatestClips;
        private CheckBox checkBoxExcludeTextClipsSize;
        private NumericUpDown numericUpDownExcludeTextClipsSize;
        private Label lblExcludeTextClipsFormat;
        private CheckBox checkBoxExcludeImageClipsSize;
        private NumericUpDown numericUpDownExcludeImageClipsSize;
        private Label lblExcludeImageClipsFormat;

        /// <summary>
        /// Must run after InitializeComponent, because it reads the General button's font. The two
        /// new fonts differ only in style: they share the family, size, unit and GDI character set.
        /// For example, a 9-point designer font gives a regular 9-point font for idle tabs and a
        /// bold 9-point font for the selected tab.
        /// </summary>
        private void InitializeMembers(int screenshotDelay, IntPtr managerWindowHandle)
        {
            var fontFamily = buttonTabGeneral.Font.FontFamily;
            var fontEmSize = buttonTabGeneral.Font.Size;
            var fontStyleDefault = FontStyle.Regular;
            var fontStyleSelected = FontStyle.Bold;
            var fontGraphicsUnit = buttonTabGeneral.Font.Unit;
            var fontGdiCharSet = buttonTabGeneral.Font.GdiCharSet;
            
            _tabButtonDefaultFont = new Font(fontFamily, fontEmSize, fontStyleDefault, fontGraphicsUnit, fontGdiCharSet);
            _tabButtonSelectedDefaultFont = new Font(fontFamily, fontEmSize, fontStyleSelected, fontGraphicsUnit, fontGdiCharSet);

            _screenshotDelay = screenshotDelay;
            _managerWindowHandle = managerWindowHandle;

            // The ignored-applications list is captured once, when the window opens, and kept in
            // _previousIgnoredApps as it stood before any edits made here.
            _previousIgnoredApps = IgnoredApplicationsManager.Instance.CreateIgnoredAppsCopies();
        }
    }
}
