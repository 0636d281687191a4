/*
 * Loads the current settings into the configuration window's controls and lays out its tab pages
 * to suit the screen DPI. InitializeControls(int) is the entry point: it copies values from
 * Core.Settings.Instance into check boxes, numeric fields and combo boxes, sets numeric limits by
 * product version, attaches change handlers, and records the DPI. Each hotkey row goes through the
 * three-argument InitializeControls, which puts the live model in the text box's Tag and adds a
 * pair of the model and a copy to _globalHotKeysModelPairs. DisplayGlobalHotkeys then builds the
 * text box text from that Tag. The per-tab methods pick control margins from fixed DPI thresholds
 * compared with _currentDpi.
 */
using System.Linq;

namespace VelriNia.Manager.Forms
{
    public partial class ConfigurationWindow : System.Windows.Forms.Form
    {
        #region Private methods

        /// <summary>
        /// Fills every tab from the settings singleton and wires the handlers that react to later
        /// edits. A tabIndex of -1 means no tab is opened; any other value is passed to OpenTab
        /// once the form is shown.
        /// </summary>
        private void InitializeControls(int tabIndex)
        {
            BackColor = System.Drawing.Color.White;
            panelTabContainer.BackColor = _tabButtonSelectedDefaultBackColor;

            InitializeButtons();
            InitializeTabPanels();
            Helpers.FormHelper.InitializeFontFamily(this);

            // Taken after InitializeFontFamily, so this is the form's font size after that helper
            // has run, not the designer value.
            _defaultFontSize = Font.Size;

            // The image list is created with the form's components container, so it is disposed
            // together with the form.
            _listViewIgnoredApplicationsImageList = new System.Windows.Forms.ImageList(components)
            {
                TransparentColor = System.Drawing.Color.Transparent
            };

            _listViewIgnoredApplicationsImageList.Images.Add("action_delete_icon_20x20", Properties.Resources.action_delete_icon_20x20);
            lvIgnoredApplications.SmallImageList = _listViewIgnoredApplicationsImageList;

            // The window keeps its own list of new FolderData objects built from the saved
            // entries, so edits made to this list do not change the objects held by the settings.
            _savedRootFolders = Core.Settings.Instance.SavedRootFolders
                .Select(folder => new Common.Types.FolderData(folder.CustomName, folder.FolderPath, folder.FolderType)).ToList();

            checkBoxStartupWithWindows.Checked = Core.Settings.Instance.StartupWithWindows;
            checkBoxRecoverClipboard.Checked = Core.Settings.Instance.RemoveAllLatestClipsOnProgramExit;
            checkBoxAudioMessage.Checked = Core.Settings.Instance.AudioMessage;
            checkBoxCheckUpdatesStartup.Checked = Core.Settings.Instance.CheckUpdatesStartup;
            checkBoxDisplayDeleteConfirmationDialog.Checked = Core.Settings.Instance.DisplayDeleteConfirmationDialog;

            // An expired notification status forces the box off and locks it. Otherwise the box
            // shows the inverse of IsDisabled, so a status that is not disabled shows as checked.
            var notificationStatus = Managers.NotificationManager.GetCurrentActiveNotificationStatus();
            if (notificationStatus.IsExpired)
            {
                checkBoxShowFeatureNotifications.Checked = false;
                checkBoxShowFeatureNotifications.Enabled = false;
            }
            else
            {
                checkBoxShowFeatureNotifications.Checked = !notificationStatus.IsDisabled;
            }

            checkBoxSendGoogleAnalytics.Checked = Core.Settings.Instance.SendGoogleAnalytics;

            InitComboBoxExPreviewClipTypes();
            InitComboBoxLanguages();

            // Upper limits depend on the running version: Free allows 10 for both fields, the next
            // case 50 for both, and the last case 1000 for the main list but still 50 for the
            // context menu. Any other version value keeps the controls' existing maxima.
            switch (Common.Managers.VersionsManager.CurrentVersion)
            {
                case Common.Managers.VersionsManager.Version.Free:
                    numericUpDownMaxNumberLatestClips.Maximum = 10;
                    numericUpDownMaxNumberLatestClipsContextMenu.Maximum = 10;
                    break;
                case Common.Managers.VersionsManager.Version.VelriNiaPlus:
                    numericUpDownMaxNumberLatestClips.Maximum = 50;
                    numericUpDownMaxNumberLatestClipsContextMenu.Maximum = 50;
                    break;
                case Common.Managers.VersionsManager.Version.VelriNiaPro:
                    numericUpDownMaxNumberLatestClips.Maximum = 1000;
                    numericUpDownMaxNumberLatestClipsContextMenu.Maximum = 50;
                    break;
            }

            // Both fields share a minimum of one. The limits are set before Value below because
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum, so the stored setting must lie in the range chosen above.
            numericUpDownMaxNumberLatestClips.Minimum = numericUpDownMaxNumberLatestClipsContextMenu.Minimum = decimal.One;

            numericUpDownMaxNumberLatestClips.Value = Core.Settings.Instance.MaxNumberLatestClips;
            // The LostFocus handlers are attached after Value is set, so loading the stored
            // numbers does not run them.
            numericUpDownMaxNumberLatestClips.LostFocus += numericUpDownMaxNumberLatestClips_LostFocus;

            numericUpDownMaxNumberLatestClipsContextMenu.Value = Core.Settings.Instance.MaxNumberLatestClipsContextMenu;
            numericUpDownMaxNumberLatestClipsContextMenu.LostFocus += numericUpDownMaxNumberLatestClipsContextMenu_LostFocus;

            InitComboBoxExFileExtensions();

            checkBoxEnableImageTransparencyOnClipboard.Checked = Core.Settings.Instance.EnableImageTransparencyOnClipboard;
            checkBoxCopyUsedSavedClipToLatestClips.Checked = Core.Settings.Instance.CopyUsedSavedClipToLatestClips;

            // The two radio buttons stand for one boolean setting: true selects
            // edit-on-double-click, false selects use-on-double-click.
            if (Core.Settings.Instance.MouseDoubleClickingEditClip)
            {
                radioButtonEditClip.Checked = true;
            }
            else
            {
                radioButtonUseClip.Checked = true;
            }

            InitComboBoxWhenUsingLatestClip();

            // Each call binds one hotkey row: the text box shows the keys of the given model, and
            // the check box shows and toggles its Enabled flag.
            InitializeControls(textBoxOpenGlobalContextMenuKeys, checkBoxEnableOpenGlobalContextMenuKeys, Core.Settings.Instance.GlobalContextMenuKeys);
            InitializeControls(textBoxOpenGlobalContextMenu2Keys, checkBoxEnableOpenGlobalContextMenu2Keys, Core.Settings.Instance.GlobalContextMenu2Keys);
            InitializeControls(textBoxGlobalContextMenuPinnedClipsHotKeys, checkBoxEnablePinnedClipsHotKeys, Core.Settings.Instance.GlobalContextMenuPinnedClipsHotKeys);
            InitializeControls(textBoxShowActionMenuKeys, checkBoxShowActionMenuKeys, Core.Settings.Instance.GlobalShowActionMenuKeys);
            InitializeControls(textBoxShowTranslateMenuKeys, checkBoxShowTranslateMenuKeys, Core.Settings.Instance.GlobalShowTranslateMenuKeys);
            InitializeControls(textBoxGlobalScreenshotKeys, checkBoxEnableScreenshotKeys, Core.Settings.Instance.GlobalScreenshotKeys);
            InitializeControls(textBoxCreateNewBlankClipKeys, checkBoxCreateNewBlankClipKeys, Core.Settings.Instance.GlobalCreateNewBlankClipKeys);
            InitializeControls(textBoxOpenRecentClipInEditorKeys, checkBoxOpenRecentClipInEditorKeys, Core.Settings.Instance.GlobalOpenRecentClipInEditorKeys);
            InitializeControls(textBoxSaveRecentClipAsFileKeys, checkBoxSaveRecentClipAsFileKeys, Core.Settings.Instance.GlobalSaveRecentClipAsFileKeys);
            InitializeControls(textBoxAttachToClipboardKeys, checkBoxEnableAttachToClipboardKeys, Core.Settings.Instance.GlobalAttachToClipboardKeys);
            InitializeControls(textBoxSimplifyFormattingKeys, checkBoxSimplifyFormattingKeys, Core.Settings.Instance.GlobalSimplifyFormattingKeys);
            InitializeControls(textBoxScreenRecordGifKeys, checkBoxScreenRecordGifKeys, Core.Settings.Instance.GlobalScreenRecordingGifKeys);
            InitializeControls(textBoxScreenRecordMp4Keys, checkBoxScreenRecordMp4Keys, Core.Settings.Instance.GlobalScreenRecordingMp4Keys);

            // The pinned-clips row is bound like the others, and then its text is replaced on the
            // next line.
            InitializeControls(textBoxEnablePinnedHotKeys, checkBoxEnablePinnedHotKeys, Core.Settings.Instance.GlobalPinnedClipsHotKeys);
            // This overwrites the text written by the call above, using different
            // GetHotKeysAsString arguments and replacing the name of Key3 with
            // NumbersKeysAbbreviation. It must stay after the InitializeControls call, or that
            // call's text would win.
            textBoxEnablePinnedHotKeys.Text = Core.Settings.Instance.GlobalPinnedClipsHotKeys.GetHotKeysAsString(false, true).Replace(Core.Settings.Instance.GlobalPinnedClipsHotKeys.Key3.ToString(), Core.Settings.Instance.GlobalPinnedClipsHotKeys.NumbersKeysAbbreviation);

            InitListViewFolders();
            InitEditTitleTextBox();

            InitPrimaryFolderOptions();

            InitTabView();

            textBoxImageTitleFormat.Text = Core.Settings.Instance.ImageTitleFormat;
            // The handler is attached after the initial Text assignment, so the stored format does
            // not trigger a test rendering while loading.
            textBoxImageTitleFormat.TextChanged += TxtImageTitleFormat_TextChanged;

            // Each entry of ScreenshotTitleFormats becomes a drop-down item built from the pair's
            // value and key, in that order.
            foreach (var formatPair in Core.Settings.ScreenshotTitleFormats)
            {
                textBoxImageTitleFormat.Items.Add(new Common.Types.ComboBoxItem(formatPair.Value, formatPair.Key));
            }

            checkBoxHideWindowBeforeScreenRecording.Checked = Core.Settings.Instance.HideWindowBeforeScreenRecording;

            textBoxScreenRecordGifOutputFileLocation.Text = Core.Settings.Instance.ScreenRecordGif.OutputFileLocation;
            // Same order as the clip-count fields: minimum, then maximum, then value. The stored
            // limit must lie between 1 and ScreenRecordingInSeconds. The GIF and MP4 fields share
            // both handlers.
            numericUpDownScreenRecordGifDurationInSeconds.Minimum = decimal.One;
            numericUpDownScreenRecordGifDurationInSeconds.Maximum = Core.Settings.ScreenRecordingInSeconds;
            numericUpDownScreenRecordGifDurationInSeconds.Value = Core.Settings.Instance.ScreenRecordGif.LimitInSeconds;
            numericUpDownScreenRecordGifDurationInSeconds.KeyUp += numericUpDownScreenRecordDurationInSeconds_KeyUp;
            numericUpDownScreenRecordGifDurationInSeconds.LostFocus += numericUpDownScreenRecordDurationInSeconds_LostFocus;

            textBoxScreenRecordMp4OutputFileLocation.Text = Core.Settings.Instance.ScreenRecordMp4.OutputFileLocation;
            numericUpDownScreenRecordMp4DurationInSeconds.Minimum = decimal.One;
            numericUpDownScreenRecordMp4DurationInSeconds.Maximum = Core.Settings.ScreenRecordingInSeconds;
            numericUpDownScreenRecordMp4DurationInSeconds.Value = Core.Settings.Instance.ScreenRecordMp4.LimitInSeconds;
            numericUpDownScreenRecordMp4DurationInSeconds.KeyUp += numericUpDownScreenRecordDurationInSeconds_KeyUp;
            numericUpDownScreenRecordMp4DurationInSeconds.LostFocus += numericUpDownScreenRecordDurationInSeconds_LostFocus;

            // The box is checked whenever the stored value is anything other than 255. It is also
            // made visible explicitly here.
            comboBoxScreenRecordCapturedAreaTransparent.Checked = Core.Settings.Instance.CapturedAreaTransparentValue != 255;
            comboBoxScreenRecordCapturedAreaTransparent.Visible = true;

            checkBoxCopyMenuActionsShowDescriptions.Checked = Core.Settings.Instance.CopyMenuActionsShowDescriptions;

            InitListViewCopyMenuActionExtensions();

            // The actions tab button is shown only when VersionsManager.InternalTesting is true.
            buttonTabActions.Visible = Common.Managers.VersionsManager.InternalTesting;
            InitListViewAppList();
            SetFlag(false);

            // OpenTab is deferred to the Shown event, so the requested tab is selected only after
            // the form has first been displayed.
            if (tabIndex != -1)
            {
                Shown += (s, e) =>
                {
                    OpenTab(tabIndex);
                };
            }

            // The horizontal DPI of the form's graphics context is stored. The margin methods
            // below choose their branch from this field.
            using (var g = CreateGraphics())
            {
                _currentDpi = g.DpiX;
            }
        }

        /// <summary>
        /// Loads the view-related settings: context-menu display options, grid and icon options,
        /// the search-result limit, UI font size and the DPI-scaling override.
        /// </summary>
        private void InitTabView()
        {
            checkBoxClipFileTypeContextMenu.Checked = Core.Settings.Instance.DisplayClipFileTypeContextMenu;
            checkBoxClipSizeContextMenu.Checked = Core.Settings.Instance.DisplayClipSizeContextMenu;
            checkBoxUseFriendlyTimeInGrid.Checked = Core.Settings.Instance.UseFriendlyTimeInGrid;
            checkBoxDisplayFileExtensions.Checked = Core.Settings.Instance.DisplayFileExtensions;
            checkBoxDisplayImageThumbnailsInsteadOfIcons.Checked = Core.Settings.Instance.DisplayImageThumbnailsInsteadOfIcons;
            checkBoxShowEmojisInPasteMenu.Checked = Core.Settings.Instance.ShowEmojisInPasteMenu;
            checkBoxActivateSearchBarInPasteMenu.Checked = Core.Settings.Instance.ActivateSearchBarInPasteMenu;
            // The emoji box keeps its stored Checked value, but it can be changed only on the Plus
            // version or higher.
            checkBoxShowEmojisInPasteMenu.Enabled = Common.Managers.VersionsManager.IsCurrentVersionEqualsOrHigher(Common.Managers.VersionsManager.Version.VelriNiaPlus);

            // Only a minimum of 5 is set, so the stored search-result count must be at least 5 and
            // no more than the control's existing maximum, or the Value assignment throws.
            numericUpDownMaxNumberSearchResultsInContextMenu.Minimum = 5;
            numericUpDownMaxNumberSearchResultsInContextMenu.Value = Core.Settings.Instance.MaxNumberOfSavedClipSearchResults;
            numericUpDownMaxNumberSearchResultsInContextMenu.LostFocus += numericUpDownMaxNumberLatestClipsContextMenu_LostFocus;

            InitComboBoxUIFontSize();

            // The tooltip text is the font-size message with the localized "Save" label put into
            // its format placeholder.
            toolTip.SetToolTip(pictureBoxUIFontSizeInfo, string.Format(Localization.Strings.ApplicationFontSizeChangedMessage, Localization.Strings.Save));
            toolTip.SetToolTip(pictureBoxOverrideDPIInfo, Localization.Strings.OverrideDPIOptionInfo);
            InitComboBoxOverrideHighDPIScaling();
            chkOverrideHighDPIScaling.CheckedChanged += ChkOverrideHighDPIScaling_CheckedChanged;

            // The checkbox is on whenever the stored scaling differs from DefaultDpiScaling. The
            // combo box is enabled on the next line as well, because CheckedChanged fires only
            // when the value really changes: an unchecked box that stays unchecked would leave the
            // combo's state unset.
            chkOverrideHighDPIScaling.Checked = (Core.Settings.Instance.AppDpiScaling != Common.Types.DpiScaling.DefaultDpiScaling);
            cmbOverrideHighDPIScaling.Enabled = chkOverrideHighDPIScaling.Checked;
            checkBoxResetMainWindowLocation.Checked = Core.Settings.Instance.ResetMainWindowLocation;
        }

        /// <summary>
        /// Binds one hotkey row. The live model is paired with a copy taken at load time, the text
        /// shows the model's keys, KeyUp records new keys through SetGlobalKeys, and toggling the
        /// check box calls ReInitializeGlobalKeys for the matching text box.
        /// </summary>
        private void InitializeControls(System.Windows.Forms.TextBox textBox, System.Windows.Forms.CheckBox checkBox, Models.GlobalHotKeysModel globalHotKeysModel)
        {
            _globalHotKeysModelPairs.Add(new System.Tuple<Models.GlobalHotKeysModel, Models.GlobalHotKeysModel>(globalHotKeysModel, globalHotKeysModel.Copy()));
            DisplayGlobalHotkeys(textBox, globalHotKeysModel);

            // The text box named textBoxEnablePinnedHotKeys gets no KeyUp handler, so key presses
            // in it do not reach SetGlobalKeys.
            if (textBox.Name != "textBoxEnablePinnedHotKeys")
            {
                textBox.KeyUp += (s, e) =>
                {
                    SetGlobalKeys((System.Windows.Forms.TextBox)s, e);
                };
            }

            // The check state is set before the CheckedChanged handler is attached, so showing the
            // stored value does not call ReInitializeGlobalKeys.
            checkBox.CheckState = globalHotKeysModel.Enabled ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;

            checkBox.CheckedChanged += (s, e) =>
            {
                ReInitializeGlobalKeys((System.Windows.Forms.CheckBox)s, textBox);
            };
        }

        /// <summary>
        /// Keeps the scaling combo box usable only while the override check box is checked.
        /// </summary>
        private void ChkOverrideHighDPIScaling_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbOverrideHighDPIScaling.Enabled = chkOverrideHighDPIScaling.Checked;
        }

        /// <summary>
        /// Fills the scaling combo box with the named options, in the order Enum.GetValues returns
        /// them. Values with no name are skipped, then the stored choice is selected.
        /// </summary>
        private void InitComboBoxOverrideHighDPIScaling()
        {
            cmbOverrideHighDPIScaling.Items.Clear();

            foreach (Common.Types.DpiScaling dpiScalingOption in System.Enum.GetValues(typeof(Common.Types.DpiScaling)))
            {
                string scalingOptionName = GetScalingOptionName(dpiScalingOption);
                if (scalingOptionName != null)
                {
                    cmbOverrideHighDPIScaling.Items.Add(scalingOptionName);
                }
            }

            // The stored enum value is turned into a list index by subtracting one. For example, a
            // value of 2 selects index 1, while a value of 0 or less gives a negative index and
            // falls back to index 0.
            int selectedIndex = (int)Core.Settings.Instance.AppDpiScaling - 1;

            if (selectedIndex >= 0)
            {
                cmbOverrideHighDPIScaling.SelectedIndex = selectedIndex;
            }
            else
            {
                cmbOverrideHighDPIScaling.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Maps a scaling option to its localized label. Options other than the three listed, such
        /// as DefaultDpiScaling, return null, and the caller leaves them out of the list.
        /// </summary>
        private static string GetScalingOptionName(Common.Types.DpiScaling scalingOption)
        {
            string scalingOptionName = null;

            switch (scalingOption)
            {
                case Common.Types.DpiScaling.ApplicationDpiScaling:
                    scalingOptionName = Localization.Strings.ScalingOptionApplication;
                    break;
                case Common.Types.DpiScaling.SystemDpiScaling:
                    scalingOptionName = Localization.Strings.ScalingOptionSystem;
                    break;
                case Common.Types.DpiScaling.SystemEnhancedDpiScaling:
                    scalingOptionName = Localization.Strings.ScalingOptionSystemEnhanced;
                    break;
            }

            return scalingOptionName;
        }

        /// <summary>
        /// Sets the margins of the check boxes directly inside the General table from the DPI
        /// bands; other control types are left as they are. Example: at 144 DPI, when that is above
        /// _defaultDpi, the 144 branch gives a top margin of 4.
        /// </summary>
        private void InitializeGeneralTabPage()
        {
            foreach (System.Windows.Forms.Control control in tableLayoutPanelTabGeneral.Controls)
            {
                System.Windows.Forms.CheckBox checkBox = control as System.Windows.Forms.CheckBox;
                if (checkBox != null)
                {
                    // Bands are tested in ascending order, so the first bound that is at least the
                    // current DPI wins. Anything above 240 gets the smallest top margin of 2, and
                    // the left margin stays 10 in every band.
                    if (_currentDpi <= _defaultDpi)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
                    }
                    else if (_currentDpi <= 120)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
                    }
                    else if (_currentDpi <= 144)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
                    }
                    else if (_currentDpi <= 168)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
                    }
                    else if (_currentDpi <= 192)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
                    }
                    else if (_currentDpi <= 240)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
                    }
                    else
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 2, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the DPI bands to the Content table's check boxes, radio buttons and panels. Each
        /// type has its own top-margin table, and each continue skips the remaining type tests once
        /// a match is found.
        /// </summary>
        private void InitializeContentTabPage()
        {
            foreach (System.Windows.Forms.Control control in tableLayoutPanelTabContent.Controls)
            {
                System.Windows.Forms.CheckBox checkBox = control as System.Windows.Forms.CheckBox;
                if (checkBox != null)
                {
                    if (_currentDpi <= _defaultDpi)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
                    }
                    else if (_currentDpi <= 120)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
                    }
                    else if (_currentDpi <= 144)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
                    }
                    else if (_currentDpi <= 168)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
                    }
                    else if (_currentDpi <= 192)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
                    }
                    else if (_currentDpi <= 240)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
                    }
                    else
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 2, 0, 0);
                    }

                    continue;
                }

                // Radio buttons keep their current left margin and get a top margin that shrinks
                // from 3 at default DPI down to 0 from the 168 band upward. Their right and bottom
                // margins are set to 0.
                System.Windows.Forms.RadioButton radioButton = control as System.Windows.Forms.RadioButton;
                if (radioButton != null)
                {
                    if (_currentDpi <= _defaultDpi)
                    {
                        radioButton.Margin = new System.Windows.Forms.Padding(radioButton.Margin.Left, 3, 0, 0);
                    }
                    else if (_currentDpi <= 120)
                    {
                        radioButton.Margin = new System.Windows.Forms.Padding(radioButton.Margin.Left, 2, 0, 0);
                    }
                    else if (_currentDpi <= 144)
                    {
                        radioButton.Margin = new System.Windows.Forms.Padding(radioButton.Margin.Left, 1, 0, 0);
                    }
                    else if (_currentDpi <= 168)
                    {
                        radioButton.Margin = new System.Windows.Forms.Padding(radioButton.Margin.Left, 0, 0, 0);
                    }
                    else if (_currentDpi <= 192)
                    {
                        radioButton.Margin = new System.Windows.Forms.Padding(radioButton.Margin.Left, 0, 0, 0);
                    }
                    else if (_currentDpi <= 240)
                    {
                        radioButton.Margin = new System.Windows.Forms.Padding(radioButton.Margin.Left, 0, 0, 0);
                    }
                    else
                    {
                        radioButton.Margin = new System.Windows.Forms.Padding(radioButton.Margin.Left, 0, 0, 0);
                    }

                    continue;
                }

                // Panels follow the same table as radio buttons, keeping their left margin and
                // losing their right and bottom margins.
                System.Windows.Forms.Panel panel = control as System.Windows.Forms.Panel;
                if (panel != null)
                {
                    if (_currentDpi <= _defaultDpi)
                    {
                        panel.Margin = new System.Windows.Forms.Padding(panel.Margin.Left, 3, 0, 0);
                    }
                    else if (_currentDpi <= 120)
                    {
                        panel.Margin = new System.Windows.Forms.Padding(panel.Margin.Left, 2, 0, 0);
                    }
                    else if (_currentDpi <= 144)
                    {
                        panel.Margin = new System.Windows.Forms.Padding(panel.Margin.Left, 1, 0, 0);
                    }
                    else if (_currentDpi <= 168)
                    {
                        panel.Margin = new System.Windows.Forms.Padding(panel.Margin.Left, 0, 0, 0);
                    }
                    else if (_currentDpi <= 192)
                    {
                        panel.Margin = new System.Windows.Forms.Padding(panel.Margin.Left, 0, 0, 0);
                    }
                    else if (_currentDpi <= 240)
                    {
                        panel.Margin = new System.Windows.Forms.Padding(panel.Margin.Left, 0, 0, 0);
                    }
                    else
                    {
                        panel.Margin = new System.Windows.Forms.Padding(panel.Margin.Left, 0, 0, 0);
                    }

                    continue;
                }
            }

            // These two check boxes are set after the loop, so their zero margins replace whatever
            // band value the loop gave them if they sit in the table.
            checkBoxExcludeTextClipsSize.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            checkBoxExcludeImageClipsSize.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
        }

        /// <summary>
        /// Prepares the Hotkeys table. Text boxes raise ManagerWindow.IgnoreImageClipCreation while
        /// they have focus, check boxes get DPI-based margins, and the enable-all box starts in a
        /// state that matches the other boxes.
        /// </summary>
        private void InitializeHotKeysTabPage()
        {
            foreach (System.Windows.Forms.Control control in tableLayoutPanelTabHotkeys.Controls)
            {
                System.Windows.Forms.TextBox textBox = control as System.Windows.Forms.TextBox;
                if (textBox != null)
                {
                    // The flag is set on focus and cleared on leaving, so it stays true only while
                    // one of these text boxes has focus.
                    textBox.GotFocus += (s, e) =>
                    {
                        ManagerWindow.IgnoreImageClipCreation = true;
                    };

                    textBox.LostFocus += (s, e) =>
                    {
                        ManagerWindow.IgnoreImageClipCreation = false;
                    };

                    continue;
                }

                System.Windows.Forms.CheckBox checkBox = control as System.Windows.Forms.CheckBox;
                if (checkBox != null)
                {
                    // Unlike the other tabs, both the left and the top margins shrink by one per
                    // band, from (10, 6) at default DPI down to (4, 0) above 240.
                    if (_currentDpi <= _defaultDpi)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 6, 0, 0);
                    }
                    else if (_currentDpi <= 120)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(9, 5, 0, 0);
                    }
                    else if (_currentDpi <= 144)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
                    }
                    else if (_currentDpi <= 168)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(7, 3, 0, 0);
                    }
                    else if (_currentDpi <= 192)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(6, 2, 0, 0);
                    }
                    else if (_currentDpi <= 240)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(5, 1, 0, 0);
                    }
                    else
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
                    }
                }
            }

            // All siblings of the enable-all box whose exact type is CheckBox are collected,
            // excluding the box itself. Subclasses of CheckBox do not match the GetType
            // comparison.
            _globalHotKeysCheckBoxes = checkBoxEnableAll.Parent.Controls.Cast<System.Windows.Forms.Control>()
                .Where(c => c.GetType() == typeof(System.Windows.Forms.CheckBox) && c != checkBoxEnableAll).ToList();

            // The master box starts checked only if every collected box is checked. With no boxes,
            // All returns true and it starts checked.
            checkBoxEnableAll.Checked = _globalHotKeysCheckBoxes.All(c => ((System.Windows.Forms.CheckBox)c).Checked);
            lblEnableAllHotkeys.Text = " " + (checkBoxEnableAll.Checked ? Localization.Strings.DisableAll : Localization.Strings.EnableAll);
            // The handler is attached after the initial Checked assignment, so setting the start
            // state does not trigger checkBoxEnableAll_CheckedChanged.
            checkBoxEnableAll.CheckedChanged += checkBoxEnableAll_CheckedChanged;
            checkBoxEnableAll.Tag = true;
        }

        /// <summary>
        /// Sets the top margins of the check boxes in the Screenshots table: 3 at default DPI, then
        /// one less per band down to 0 from the 168 band upward. The left margin is always 10.
        /// </summary>
        private void InitializeScreenshotsTabPage()
        {
            foreach (System.Windows.Forms.Control control in tableLayoutPanelTabScreenshots.Controls)
            {
                System.Windows.Forms.CheckBox checkBox = control as System.Windows.Forms.CheckBox;
                if (checkBox != null)
                {
                    if (_currentDpi <= _defaultDpi)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
                    }
                    else if (_currentDpi <= 120)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 2, 0, 0);
                    }
                    else if (_currentDpi <= 144)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 1, 0, 0);
                    }
                    else if (_currentDpi <= 168)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
                    }
                    else if (_currentDpi <= 192)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
                    }
                    else if (_currentDpi <= 240)
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
                    }
                    else
                    {
                        checkBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Each edit of the title format re-runs the test rendering through
        /// ApplyImageTitleFormatForTest.
        /// </summary>
        private void TxtImageTitleFormat_TextChanged(object sender, System.EventArgs e)
        {
            ApplyImageTitleFormatForTest();
        }

        /// <summary>
        /// Fills the extension combo box from FileManager.AdditionalFiles, sorted by extension, and
        /// ticks the entries whose value is true. The ".gdoc" entry is skipped below the Plus
        /// version.
        /// </summary>
        private void InitComboBoxExFileExtensions()
        {
            foreach (var keyValuePair in Common.Managers.FileManager.AdditionalFiles.OrderBy(f => f.Key).ToDictionary(f => f.Key, f => f.Value))
            {
                if (keyValuePair.Key == ".gdoc" && Common.Managers.VersionsManager.IsCurrentVersionEqualsOrHigher(Common.Managers.VersionsManager.Version.VelriNiaPlus) == false)
                {
                    continue;
                }

                // The item number is read before the item is added, so numbers start at 1.
                // SetItemChecked below uses Count - 1 after the add, which is the new item's
                // zero-based index: for example, the first item has number 1 and is checked at
                // index 0.
                Components.ComboBoxExItem newItem = new Components.ComboBoxExItem(keyValuePair.Key, comboBoxExFileExtensions.Items.Count + 1);
                comboBoxExFileExtensions.Items.Add(newItem);

                if (keyValuePair.Value)
                {
                    comboBoxExFileExtensions.SetItemChecked(comboBoxExFileExtensions.Items.Count - 1, true);
                }
            }

            // At most five items show in the open list, and each item is displayed through its
            // Name member.
            comboBoxExFileExtensions.MaxDropDownItems = 5;
            comboBoxExFileExtensions.DisplayMember = "Name";
        }

        /// <summary>
        /// Stores the model in the text box's Tag, then renders it. The one-argument overload
        /// relies on that Tag.
        /// </summary>
        private void DisplayGlobalHotkeys(System.Windows.Forms.TextBox textBox, Models.GlobalHotKeysModel globalHotKeysModel)
        {
            textBox.Tag = globalHotKeysModel;
            DisplayGlobalHotkeys(textBox);
        }

        /// <summary>
        /// Rebuilds the text from the model held in Tag, so callers must have stored a
        /// GlobalHotKeysModel there first. The caret is placed at the end with nothing selected,
        /// and then the font is applied.
        /// </summary>
        private void DisplayGlobalHotkeys(System.Windows.Forms.TextBox textBox)
        {
            textBox.Text = ((Models.GlobalHotKeysModel)textBox.Tag).GetHotKeysAsString(true, true);
            textBox.SelectionStart = textBox.Text.Length;
            textBox.SelectionLength = 0;

            InitializeTextBoxFont(textBox);
        }

        #endregion
    }
}
