/*
 * Puts the settings window's visible text into the current language, tab by tab, and writes the
 * window's control values back into the shared Core.Settings.Instance object and several managers.
 * The ApplyCurrentLocalization*Tab methods assign Localization.Strings values to labels, check
 * boxes, list view headers and tooltips, and re-run some init helpers so combo box contents are
 * rebuilt in the same pass. SaveSettings reads the controls roughly in tab order and relies on
 * those combo boxes holding KeyValuePair<int, string> items. InitInterfaceLanguage switches the
 * thread culture and then asks this window, its owning or parent ManagerWindow and the
 * notification manager to refresh their text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    public partial class ConfigurationWindow : Form
    {
        /// <summary>
        /// Refreshes the General tab's captions; the two helper calls rebuild combo boxes whose
        /// item text depends on the current culture.
        /// </summary>
        private void ApplyCurrentLocalizationGeneralTab()
        {
            try
            {
                buttonTabGeneral.Text = Localization.Strings.General;
                checkBoxStartupWithWindows.Text = Localization.Strings.Startup;
                checkBoxRecoverClipboard.Text = Localization.Strings.RemoveAllLatestClipsOnProgramExit;
                checkBoxAudioMessage.Text = Localization.Strings.AudioMessage;
                checkBoxCheckUpdatesStartup.Text = Localization.Strings.CheckUpdatesStartup;
                checkBoxDisplayDeleteConfirmationDialog.Text = Localization.Strings.DisplayDeleteConfirmationDialog;
                checkBoxShowFeatureNotifications.Text = Localization.Strings.ShowFeatureNotifications;
                checkBoxSendGoogleAnalytics.Text = Localization.Strings.SendGoogleAnalyticsOptionText;
                // The analytics option gets a separate, longer tooltip string in addition to its
                // caption.
                toolTip.SetToolTip(checkBoxSendGoogleAnalytics, Localization.Strings.SendGoogleAnalyticsOptionTooltipText);

                lblPreviewClipTypes.Text = Localization.Strings.ClipsThatWillBeBisplayedInPreview;
                comboBoxExPreviewClipTypes.Tooltip = Localization.Strings.ClipsThatWillBeBisplayedInPreview;
                // Delegates relabelling of the preview clip type items to a helper;
                // SavePreviewClipTypes later reads the Value of each checked item, so those values
                // must stay stable when the text changes.
                ApplyNewLanguageInComboBoxExPreviewClipTypes();

                lblExitPrompt.Text = Localization.Strings.ExitPromptSettingsText;
                // Rebuilds the exit prompt combo; SaveSettings casts its SelectedItem to
                // KeyValuePair<int, string>, so the items this helper adds must be of that type.
                InitComboBoxExitPromptActions();

                lblLanguage.Text = Localization.Strings.Language;

                lblWhenUsingLatestClip.Text = Localization.Strings.WhenUsingLatestClip;
                // ApplyCurrentLocalizationViewTab sets this same label with padding spaces, so the
                // final text depends on which of the two runs last.
                lblMouseBehaviour.Text = Localization.Strings.ActionWhenDoubleClickingClip;
            }
            catch (Exception ex)
            {
                // Logs with the caught exception attached, then throws a new plain Exception built
                // from its message and its InnerException, so callers see the general Exception
                // type whatever failed. Every tab method below uses this same pattern.
                Common.Log.Log.Error("ClipboardHistoryManager.ApplyCurrentLocalizationGeneralTab() ==> Error: " + ex.Message, ex);
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Refreshes the Content tab's captions for the clip format options, size limits and latest
        /// clip counts.
        /// </summary>
        private void ApplyCurrentLocalizationContentTab()
        {
            try
            {
                buttonTabContent.Text = Localization.Strings.Content;
                checkBoxIncludeTextInLatestClips.Text = Localization.Strings.IncludeTextInLatestClips;
                checkBoxExcludeTextClipsSize.Text = Localization.Strings.ExcludeTextClips;
                checkBoxIncludeImageInLatestClips.Text = Localization.Strings.IncludeImageInLatestClips;
                checkBoxExcludeImageClipsSize.Text = Localization.Strings.ExcludeImagesClips;
                checkBoxIncludeFileInLatestClips.Text = Localization.Strings.IncludeFileInLatestClips;

                lblFileExtensions.Text = Localization.Strings.FilesThatWillBeLoadedAsSavedClips;
                comboBoxExFileExtensions.Tooltip = Localization.Strings.FileExtensionsForLoading;
                // Re-run after the file extension label and tooltip are set; SaveAdditionalFiles
                // later compares this combo's checked item texts with the FileManager extension
                // keys, so item text must match those keys exactly.
                InitEntryFormats();

                checkBoxEnableImageTransparencyOnClipboard.Text = Localization.Strings.EnableImageTransparencyOnClipboard;
                checkBoxCopyUsedSavedClipToLatestClips.Text = Localization.Strings.CopyUsedSavedClipToLatestClips;

                lblMaxNumberLatestClipsDescription.Text = Localization.Strings.MaxNumberLatestClips;
                lblMaxNumberLatestClipsContextMenu.Text = Localization.Strings.MaxNumberLatestClipsContextMenu;
                lblMaximumSearchResultsInContextMenu.Text = Localization.Strings.MaxNumberSearchResultsContextMenu;
            }
            catch (Exception ex)
            {
                Common.Log.Log.Error("ClipboardHistoryManager.ApplyCurrentLocalizationContentTab() ==> Error: " + ex.Message, ex);
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Refreshes the Hotkeys tab; most labels use the same localized string for caption and
        /// tooltip.
        /// </summary>
        private void ApplyCurrentLocalizationHotKeysTab()
        {
            try
            {
                buttonTabHotkeys.Text = Localization.Strings.HotKeys;

                labelOpenGlobalContextMenu.Text = Localization.Strings.OpenPasteMenuWithFormatting;
                // Only the first paste menu label gets a distinct tooltip string; the remaining
                // labels repeat their caption as the tooltip.
                toolTip.SetToolTip(labelOpenGlobalContextMenu, Localization.Strings.GroupBoxOpenGlobalContextMenuToolTipText);
                labelOpenGlobalContextMenu2.Text = Localization.Strings.OpenPasteMenuWithoutFormatting;
                toolTip.SetToolTip(labelOpenGlobalContextMenu2, Localization.Strings.OpenPasteMenuWithoutFormatting);
                labelAttachToClipboard.Text = Localization.Strings.EnableClipboardMonitor;
                toolTip.SetToolTip(labelAttachToClipboard, Localization.Strings.EnableClipboardMonitor);
                labelSimplifyFormatting.Text = Localization.Strings.SimplifyFormatting;
                toolTip.SetToolTip(labelSimplifyFormatting, Localization.Strings.SimplifyFormatting);
                labelCreateNewBlankClip.Text = Localization.Strings.CreateNewBlankClip;
                toolTip.SetToolTip(labelCreateNewBlankClip, Localization.Strings.CreateNewBlankClip);
                labelOpenRecentClipInEditor.Text = Localization.Strings.OpenRecentClipInEditor;
                toolTip.SetToolTip(labelOpenRecentClipInEditor, Localization.Strings.OpenRecentClipInEditor);
                labelSaveRecentClipAsFile.Text = Localization.Strings.SaveRecentClipAsFile;
                toolTip.SetToolTip(labelSaveRecentClipAsFile, Localization.Strings.SaveRecentClipAsFile);
                labelShowActionMenu.Text = Localization.Strings.ShowActionsMenu;
                toolTip.SetToolTip(labelShowActionMenu, Localization.Strings.ShowActionsMenu);
                labelShowTranslateMenu.Text = Localization.Strings.ShowTranslateMenu;
                toolTip.SetToolTip(labelShowTranslateMenu, Localization.Strings.ShowTranslateMenu);
                labelScreenshots.Text = Localization.Strings.TakeScreenshot;
                toolTip.SetToolTip(labelScreenshots, Localization.Strings.TakeScreenshot);
                labelPinnedClipsPopupHotkeys.Text = Localization.Strings.OpenPinnedClips;
                toolTip.SetToolTip(labelPinnedClipsPopupHotkeys, Localization.Strings.OpenPinnedClips);
                labelScreenRecordGif.Text = Localization.Strings.ScreenRecordingGifImage;
                toolTip.SetToolTip(labelScreenRecordGif, Localization.Strings.ScreenRecordingGifImage);
                labelScreenRecordMp4.Text = Localization.Strings.ScreenRecordingMp4Video;
                toolTip.SetToolTip(labelScreenRecordMp4, Localization.Strings.ScreenRecordingMp4Video);

                // The key hint in parentheses is a fixed English literal appended after the
                // localized text.
                labelEnablePinnedHotKeys.Text = Localization.Strings.EnablePinnedHotKeys + " (Ctrl+Shift+0, Ctrl+Shift+1, etc.)";
                // ToLower runs under the current culture, which InitInterfaceLanguage has already
                // switched when this is reached through a language change.
                toolTip.SetToolTip(labelEnablePinnedHotKeys, "10 " + Localization.Strings.EnablePinnedHotKeys.ToLower() + " (Ctrl+Shift+0, Ctrl+Shift+1, Ctrl+Shift+2,... Ctrl+Shift+9)");

                // The label names the action the check box would perform next: when
                // checkBoxEnableAll is checked it reads "Disable all", otherwise "Enable all". The
                // leading space is part of the text.
                lblEnableAllHotkeys.Text = $" {(checkBoxEnableAll.Checked ? Localization.Strings.DisableAll : Localization.Strings.EnableAll)}";

                // Called last because the button width depends on the length of its newly
                // localized text.
                btnResetHotkeysToDefaults_SetText();
            }
            catch (Exception ex)
            {
                Common.Log.Log.Error("ClipboardHistoryManager.ApplyCurrentLocalizationHotKeysTab() ==> Error: " + ex.Message, ex);
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Sizes the reset button to its text: width is ListViewFoldersColumnMinWidth plus the
        /// measured text width plus 10. For example, if the constant were 30 and the text measured
        /// 140 pixels, the button becomes 180 pixels wide. It has no own error handling; failures
        /// surface in the caller's catch.
        /// </summary>
        private void btnResetHotkeysToDefaults_SetText()
        {
            btnResetHotkeysToDefaults.Text = Localization.Strings.ResetAllHotkeysToDefaults;

            // Measured with the button's own font so the width follows font size changes as well
            // as language.
            var textSize = TextRenderer.MeasureText(btnResetHotkeysToDefaults.Text, btnResetHotkeysToDefaults.Font);

            btnResetHotkeysToDefaults.Width = ListViewFoldersColumnMinWidth + textSize.Width + 10;
        }

        /// <summary>
        /// Refreshes the Folders tab, including the list view headers and the primary folder
        /// controls.
        /// </summary>
        private void ApplyCurrentLocalizationConnectedFoldersTab()
        {
            try
            {
                buttonTabFolders.Text = Localization.Strings.Folders;
                lblConnectedFolders.Text = Localization.Strings.ConnectedFolders;
                // Headers are renamed only when at least two columns exist, so indexing Columns[1]
                // cannot go out of range on a list view that has fewer columns.
                if (listViewFolders.Columns.Count > 1)
                {
                    listViewFolders.Columns[0].Text = Localization.Strings.FolderName;
                    listViewFolders.Columns[1].Text = Localization.Strings.FolderPath;
                }
                lblAddNewFolder.Text = Localization.Strings.AddNewFolder;
                toolTip.SetToolTip(pictureBoxSelectClipsFolder, Localization.Strings.SelectClipsFolderText);

                // Re-initialises the primary folder controls; SaveSettings later reads
                // lblPrimaryFolder's Tag as a bool and its BackColor.
                InitializePrimaryFolderControls();
            }
            catch (Exception ex)
            {
                Common.Log.Log.Error("ClipboardHistoryManager.ApplyCurrentLocalizationConnectedFoldersTab() ==> Error: " + ex.Message, ex);
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Refreshes the View tab's captions, the double-click behaviour options and the font size
        /// sample text.
        /// </summary>
        private void ApplyCurrentLocalizationViewTab()
        {
            try
            {
                buttonTabView.Text = Localization.Strings.View;
                checkBoxClipFileTypeContextMenu.Text = Localization.Strings.DisplayClipFileTypeContextMenu;
                checkBoxClipSizeContextMenu.Text = Localization.Strings.DisplayClipSizeContextMenu;
                checkBoxUseFriendlyTimeInGrid.Text = Localization.Strings.UseFriendlyTimeInGrid;
                checkBoxDisplayFileExtensions.Text = Localization.Strings.DisplayFileExtensions;
                checkBoxDisplayImageThumbnailsInsteadOfIcons.Text = Localization.Strings.DisplayImageThumbnailsInsteadOfIcons;
                toolTip.SetToolTip(checkBoxDisplayImageThumbnailsInsteadOfIcons, Localization.Strings.DisplayImageThumbnailsInsteadOfIconsWarning);
                checkBoxShowEmojisInPasteMenu.Text = Localization.Strings.ShowEmojisInPasteMenu;
                checkBoxActivateSearchBarInPasteMenu.Text = Localization.Strings.ActivateSearchBarInPasteMenu;
                // Same string as on the General tab, padded with a space on each side.
                lblMouseBehaviour.Text = $" {Localization.Strings.ActionWhenDoubleClickingClip} ";
                radioButtonUseClip.Text = Localization.Strings.DoubleClickingUseClip;
                radioButtonEditClip.Text = Localization.Strings.DoubleClickingEditClip;

                // Unboxes the selected font size to int and formats it into the sample text, e.g.
                // a selected value of 12 becomes the argument 12. A missing or non-int
                // SelectedValue throws here and is handled by the catch below.
                lblUIFontSize.Text = string.Format(Localization.Strings.TextForTestingMessage, (int)comboBoxUIFontSize.SelectedValue);

                chkOverrideHighDPIScaling.Text = Localization.Strings.OverrideHighDpiScalingBehavior;

                checkBoxResetMainWindowLocation.Text = Localization.Strings.ResetMainWindowLocation;
                toolTip.SetToolTip(checkBoxResetMainWindowLocation, Localization.Strings.ResetMainWindowLocationTooltip);
            }
            catch (Exception ex)
            {
                Common.Log.Log.Error("ClipboardHistoryManager.ApplyCurrentLocalizationViewTab() ==> Error: " + ex.Message, ex);
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Refreshes the Screenshots tab, including screen recording captions and the compression
        /// and resolution combos.
        /// </summary>
        private void ApplyCurrentLocalizationScreenshotsTab()
        {
            try
            {
                buttonTabScreenshots.Text = Localization.Strings.Screenshots;

                lblImageTitleFormat.Text = Localization.Strings.ImageTitleFormat;
                // The placeholder help text is a fixed English literal, one entry per line joined
                // with Environment.NewLine.
                toolTip.SetToolTip(pictureBoxImageTitleHelp, "<WindowName> Title of the topmost window from which the screenshot gathered most of its pixels." + Environment.NewLine +
                                        "<ImageResolution> The size of the image in pixels f.i. 800x600" + Environment.NewLine +
                                        @"<Date(...)> The current date and time formatted according to the following options:" + Environment.NewLine +
                                        "yyyy - year" + Environment.NewLine +
                                        "MM - month" + Environment.NewLine +
                                        "dd - day" + Environment.NewLine +
                                        "HH - hours" + Environment.NewLine +
                                        "mm - minutes" + Environment.NewLine +
                                        "ss - seconds");

                // Combines the recording caption with the lowercased delay word and
                // _screenshotDelay formatted through ProgressInSeconds; with a delay of 3 and a
                // format of "{0} s", the part in parentheses becomes "delay 3 s".
                lblScreenRecording.Text = $"{Localization.Strings.ScreenRecording} ({Localization.Strings.Delay.ToLower()} {string.Format(Localization.Strings.ProgressInSeconds, _screenshotDelay)})";
                checkBoxHideWindowBeforeScreenRecording.Text = Localization.Strings.HideWindowBeforeScreenRecording;
                // The group box titles embed the current GIF and MP4 hotkeys as text, read from
                // settings at the moment this runs.
                groupBoxScreenRecordGif.Text = $" GIF {Localization.Strings.Files.ToLower()} ({Core.Settings.Instance.GlobalScreenRecordingGifKeys.GetHotKeysAsString(true, false)}) ";
                groupBoxScreenRecorMp4.Text = $" MP4 {Localization.Strings.Files.ToLower()} ({Core.Settings.Instance.GlobalScreenRecordingMp4Keys.GetHotKeysAsString(true, false)}) ";
                labelOutputGifFileLocation.Text = Localization.Strings.OutputFileLocation;
                toolTip.SetToolTip(pictureBoxScreenRecordGifOutputFileLocation, Localization.Strings.SelectFolder);
                labelOutputMP4FileLocation.Text = Localization.Strings.OutputFileLocation;
                toolTip.SetToolTip(pictureBoxScreenRecordMp4OutputFileLocation, Localization.Strings.SelectFolder);
                labelApplyCompressionToReduceGifFileSze.Text = Localization.Strings.ApplyCompressionToReduceFileSize;
                // Rebuilds the compression combo around the saved percentage; SaveSettings reads
                // the Key of the selected KeyValuePair<int, string> back as the compression value.
                InitComboBoxScreenRecordCompression(comboBoxScreenRecordGifCompression, Core.Settings.Instance.ScreenRecordGif.CompressionInPercent);
                labelApplyScalingToResizeOutputImage.Text = Localization.Strings.ApplyScalingToResizeOutputImage;
                labelApplyCompressionToReduceMP4FileSze.Text = Localization.Strings.ApplyCompressionToReduceFileSize;
                InitComboBoxScreenRecordCompression(comboBoxScreenRecordMp4Compression, Core.Settings.Instance.ScreenRecordMp4.CompressionInPercent);
                labelApplyScalingToChangeVideoResolution.Text = Localization.Strings.ApplyScalingToChangeVideoResolution;
                // The RegionOutput argument tells the shared helper whether it is filling the GIF
                // or the MP4 resolution list.
                InitComboBoxScreenRecordResolution(comboBoxScreenRecordGifResolution, Core.Settings.Instance.ScreenRecordGif.ResolutionInPercent, ScreenCapture.RegionOutput.Gif);
                InitComboBoxScreenRecordResolution(comboBoxScreenRecordMp4Resolution, Core.Settings.Instance.ScreenRecordMp4.ResolutionInPercent, ScreenCapture.RegionOutput.Mp4);
                labelScreenRecordGifDurationInSeconds.Text = Localization.Strings.MaxScreenRecordingDurationInSeconds;
                labelScreenRecordMp4DurationInSeconds.Text = Localization.Strings.MaxScreenRecordingDurationInSeconds;
                // This control's Checked state is what SaveSettings turns into
                // CapturedAreaTransparentValue, either 160 or 255.
                comboBoxScreenRecordCapturedAreaTransparent.Text = Localization.Strings.MakeCapturedAreaTransparent;
            }
            catch (Exception ex)
            {
                Common.Log.Log.Error("ClipboardHistoryManager.ApplyCurrentLocalizationScreenshotsTab() ==> Error: " + ex.Message, ex);
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Refreshes the App list tab, including the ignored applications headers.
        /// </summary>
        private void ApplyCurrentLocalizationAppListTab()
        {
            try
            {
                buttonTabAppList.Text = Localization.Strings.AppList;
                lblAppList.Text = Localization.Strings.IgnoredApplications;
                // Both headers are renamed only when at least two columns exist.
                if (lvIgnoredApplications.Columns.Count >= 2)
                {
                    lvIgnoredApplications.Columns[0].Text = Localization.Strings.ApplicationName;
                    lvIgnoredApplications.Columns[1].Text = Localization.Strings.ExecutableFilePath;
                }

                lblCreateNewAppListItem.Text = Localization.Strings.CreateNewRule;
            }
            catch (Exception ex)
            {
                Common.Log.Log.Error("ClipboardHistoryManager.ApplyCurrentLocalizationAppListTab() ==> Error: " + ex.Message, ex);
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Refreshes the Actions tab, including the copy menu action list headers.
        /// </summary>
        private void ApplyCurrentLocalizationActionsTab()
        {
            try
            {
                buttonTabActions.Text = Localization.Strings.Actions;

                checkBoxCopyMenuActionsShowDescriptions.Text = Localization.Strings.CopyMenuActionsShowDescriptions;

                // All four headers are renamed only when the list view has at least four columns;
                // with fewer, none are touched.
                if (listViewCopyMenuActionExtensions.Columns.Count >= 4)
                {
                    listViewCopyMenuActionExtensions.Columns[0].Text = Localization.Strings.Title;
                    listViewCopyMenuActionExtensions.Columns[1].Text = Localization.Strings.Description;
                    listViewCopyMenuActionExtensions.Columns[2].Text = Localization.Strings.Language;
                    listViewCopyMenuActionExtensions.Columns[3].Text = Localization.Strings.Type;
                }

                toolTip.SetToolTip(pictureBoxRefreshCopyMenuExtensions, Localization.Strings.Refresh);

                lblCreateNewCopyMenuActionExtension.Text = Localization.Strings.CreateNewAction;
            }
            catch (Exception ex)
            {
                Common.Log.Log.Error("ClipboardHistoryManager.ApplyCurrentLocalizationActionsTab() ==> Error: " + ex.Message, ex);
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Copies every tab's control values into Core.Settings.Instance and related managers.
        /// There is no try/catch, and the combo box casts need a selected item of type
        /// KeyValuePair&lt;int, string&gt; (or LanguageItem for the language combo), otherwise the
        /// cast throws and the later settings are not written.
        /// </summary>
        private void SaveSettings()
        {
            Core.Settings.Instance.StartupWithWindows = checkBoxStartupWithWindows.Checked;
            Core.Settings.Instance.RemoveAllLatestClipsOnProgramExit = checkBoxRecoverClipboard.Checked;
            Core.Settings.Instance.AudioMessage = checkBoxAudioMessage.Checked;
            Core.Settings.Instance.CheckUpdatesStartup = checkBoxCheckUpdatesStartup.Checked;
            Core.Settings.Instance.DisplayDeleteConfirmationDialog = checkBoxDisplayDeleteConfirmationDialog.Checked;

            // The notification manager is updated only while the check box is enabled, and it
            // receives the inverse of its checked state.
            if (checkBoxShowFeatureNotifications.Enabled)
            {
                Managers.NotificationManager.InitializeNotificationsDisplay(!checkBoxShowFeatureNotifications.Checked);
            }

            Core.Settings.Instance.SendGoogleAnalytics = checkBoxSendGoogleAnalytics.Checked;

            // Maps the checked preview clip types onto the PreviewClipTypes entries.
            SavePreviewClipTypes();

            // The selected pair's int Key is cast to the CloseAppActions enum value.
            Core.Settings.Instance.CloseAppAction = (Common.Types.CloseAppActions)((KeyValuePair<int, string>)comboBoxExitPrompt.SelectedItem).Key;

            // Only the language code is stored here; the interface is switched separately through
            // InitInterfaceLanguage.
            Core.Settings.Instance.LanguageCode = ((Localization.LanguageItem)comboBoxLanguages.SelectedItem).CountryCode;

            Core.Settings.Instance.EntryFormats.Text.Included = checkBoxIncludeTextInLatestClips.Checked;
            Core.Settings.Instance.EntryFormats.Text.UseMaxLimit = checkBoxExcludeTextClipsSize.Checked;
            // The numeric box holds kilobytes; FileManager converts the decimal value to the byte
            // count that is stored.
            Core.Settings.Instance.EntryFormats.Text.MaxBytesLength = Common.Managers.FileManager.ConvertKilobytesToBytes(numericUpDownExcludeTextClipsSize.Value);
            Core.Settings.Instance.EntryFormats.Image.Included = checkBoxIncludeImageInLatestClips.Checked;
            Core.Settings.Instance.EntryFormats.Image.UseMaxLimit = checkBoxExcludeImageClipsSize.Checked;
            Core.Settings.Instance.EntryFormats.Image.MaxBytesLength = Common.Managers.FileManager.ConvertKilobytesToBytes(numericUpDownExcludeImageClipsSize.Value);
            Core.Settings.Instance.EntryFormats.File.Included = checkBoxIncludeFileInLatestClips.Checked;
            // Updates the additional file extension flags before AttachToClipboard is derived
            // below.
            SaveAdditionalFiles();
            Core.Settings.Instance.EnableImageTransparencyOnClipboard = checkBoxEnableImageTransparencyOnClipboard.Checked;
            Core.Settings.Instance.CopyUsedSavedClipToLatestClips = checkBoxCopyUsedSavedClipToLatestClips.Checked;

            // Clipboard monitoring is derived from the format flags, not from a control, so it is
            // written after every Included flag has been set.
            Core.Settings.Instance.AttachToClipboard = Core.Settings.Instance.EntryFormats.IsAnyFormatIncluded;

            Core.Settings.Instance.MaxNumberLatestClips = (int)numericUpDownMaxNumberLatestClips.Value;
            Core.Settings.Instance.MaxNumberLatestClipsContextMenu = (int)numericUpDownMaxNumberLatestClipsContextMenu.Value;

            Core.Settings.Instance.MouseDoubleClickingEditClip = radioButtonEditClip.Checked;

            Core.Settings.Instance.AttachToClipboard = Core.Settings.Instance.EntryFormats.IsAnyFormatIncluded;
            Core.Settings.Instance.MaxNumberLatestClips = (int)numericUpDownMaxNumberLatestClips.Value;
            Core.Settings.Instance.MaxNumberLatestClipsContextMenu = (int)numericUpDownMaxNumberLatestClipsContextMenu.Value;
            Core.Settings.Instance.MouseDoubleClickingEditClip = radioButtonEditClip.Checked;
            // Same KeyValuePair<int, string> pattern as the exit prompt: the Key is cast to
            // WhenUsingLatestClipActions.
            Core.Settings.Instance.WhenUsingLatestClipAction = (Common.Types.WhenUsingLatestClipActions)((KeyValuePair<int, string>)comboBoxWhenUsingLatestClip.SelectedItem).Key;

            // Runs before the primary folder check, which reads SavedRootFolders.
            InitSavedClipFolders();

            // A non-default primary folder is reset to LatestClipsFolderName when its path
            // contains none of the saved root folder paths, or when lblPrimaryFolder's Tag is
            // false. Contains is a substring test: a root of C:\Clips with a primary path of
            // C:\Clips\Work passes, and then the Tag decides. The Tag must hold a boxed bool for
            // the cast to succeed.
            if (!Core.Settings.Instance.IsDefaultPrimaryFolderPath)
            {
                if (!Core.Settings.Instance.SavedRootFolders.Any(i => Core.Settings.Instance.PrimaryFolderPath.Contains(i.FolderPath)))
                {
                    Core.Settings.Instance.PrimaryFolderPath = Core.Settings.Instance.LatestClipsFolderName;
                }
                else if (!(bool)lblPrimaryFolder.Tag)
                {
                    Core.Settings.Instance.PrimaryFolderPath = Core.Settings.Instance.LatestClipsFolderName;
                }
            }

            // The tree view's primary folder colour is copied from the label only when the two
            // differ.
            if (lblPrimaryFolder.BackColor != Components.TreeViewEx.PrimaryFolderTreeNodeBackColor)
            {
                Components.TreeViewEx.PrimaryFolderTreeNodeBackColor = lblPrimaryFolder.BackColor;
            }

            Core.Settings.Instance.DisplayClipFileTypeContextMenu = checkBoxClipFileTypeContextMenu.Checked;
            Core.Settings.Instance.DisplayClipSizeContextMenu = checkBoxClipSizeContextMenu.Checked;
            Core.Settings.Instance.UseFriendlyTimeInGrid = checkBoxUseFriendlyTimeInGrid.Checked;
            Core.Settings.Instance.DisplayFileExtensions = checkBoxDisplayFileExtensions.Checked;
            Core.Settings.Instance.DisplayImageThumbnailsInsteadOfIcons = checkBoxDisplayImageThumbnailsInsteadOfIcons.Checked;
            Core.Settings.Instance.ShowEmojisInPasteMenu = checkBoxShowEmojisInPasteMenu.Checked;
            Core.Settings.Instance.ActivateSearchBarInPasteMenu = checkBoxActivateSearchBarInPasteMenu.Checked;
            Core.Settings.Instance.MaxNumberOfSavedClipSearchResults = (int)numericUpDownMaxNumberSearchResultsInContextMenu.Value;

            // The font size is changed only when a value is selected, but the current
            // ScalingManager value is saved either way.
            if (comboBoxUIFontSize.SelectedValue != null)
            {
                Managers.ScalingManager.ApplicationFontSize = (int)comboBoxUIFontSize.SelectedValue;
            }
            Core.Settings.SaveApplicationFontSize(Managers.ScalingManager.ApplicationFontSize);

            // Unchecked stores DefaultDpiScaling. Checked takes the enum member at SelectedIndex +
            // 1 in Enum.GetValues order, which is sorted by underlying value, so the first combo
            // entry maps to the second enum member. A SelectedIndex of -1 would map to the first
            // member.
            Core.Settings.Instance.AppDpiScaling = !chkOverrideHighDPIScaling.Checked
                ? Common.Types.DpiScaling.DefaultDpiScaling
                : (Common.Types.DpiScaling)(Enum.GetValues(typeof(Common.Types.DpiScaling)).GetValue(cmbOverrideHighDPIScaling.SelectedIndex + 1));

            Core.Settings.Instance.ResetMainWindowLocation = checkBoxResetMainWindowLocation.Checked;
            // Hands the raw title format text to settings, which parses it into its image title
            // formats.
            Core.Settings.Instance.InitializeImageTitleFormats(textBoxImageTitleFormat.Text);
            Core.Settings.Instance.HideWindowBeforeScreenRecording = checkBoxHideWindowBeforeScreenRecording.Checked;
            // Each recording format is updated in one call with its duration, the compression and
            // resolution Keys of the selected combo items, and the output folder text.
            Core.Settings.Instance.ScreenRecordGif.Update((int)numericUpDownScreenRecordGifDurationInSeconds.Value,
                                                                                      ((KeyValuePair<int, string>)comboBoxScreenRecordGifCompression.SelectedItem).Key,
                                                                                      ((KeyValuePair<int, string>)comboBoxScreenRecordGifResolution.SelectedItem).Key,
                                                                                      textBoxScreenRecordGifOutputFileLocation.Text);
            Core.Settings.Instance.ScreenRecordMp4.Update((int)numericUpDownScreenRecordMp4DurationInSeconds.Value,
                                                                                    ((KeyValuePair<int, string>)comboBoxScreenRecordMp4Compression.SelectedItem).Key,
                                                                                    ((KeyValuePair<int, string>)comboBoxScreenRecordMp4Resolution.SelectedItem).Key,
                                                                                    textBoxScreenRecordMp4OutputFileLocation.Text);
            Core.Settings.Instance.CapturedAreaTransparentValue = comboBoxScreenRecordCapturedAreaTransparent.Checked ? (byte)160 : (byte)255;

            Core.Settings.Instance.CopyMenuActionsShowDescriptions = checkBoxCopyMenuActionsShowDescriptions.Checked;

            // The ignored applications manager saves its own state last, independently of the
            // Settings fields written above.
            Managers.IgnoredApplicationsManager.Instance.SaveState();
        }

        /// <summary>
        /// Sets each preview clip type to whether a checked combo item has the matching int Value.
        /// The loop casts the indexes 0 to Count-1 to PreviewClipType, so those casts must land on
        /// the entries PreviewClipTypes holds. With Count 3 and checked values {0, 2}, types 0 and
        /// 2 become true and type 1 becomes false.
        /// </summary>
        private void SavePreviewClipTypes()
        {
            var checkedItems = comboBoxExPreviewClipTypes.GetCheckedItems();
            for (int i = 0; i < Core.Settings.Instance.PreviewClipTypes.Count; i++)
            {
                var clipFormat = (Common.Types.PreviewClipType)i;
                Core.Settings.Instance.PreviewClipTypes[clipFormat] = checkedItems.Any(ci => ci.Value == (int)clipFormat);
            }
        }

        /// <summary>
        /// Syncs FileManager.AdditionalFiles with the extensions checked in the combo box and calls
        /// SetFlag(true) for each extension whose state changes. For example, with {".txt": true,
        /// ".md": false} and only ".md" checked, both entries flip and SetFlag(true) is called
        /// twice; an unchanged entry does not call it.
        /// </summary>
        private void SaveAdditionalFiles()
        {
            // The checked texts are compared with the keys using exact, case-sensitive Equals.
            var list = comboBoxExFileExtensions.GetCheckedItemsTexts().ToList();
            // Keys are copied with ToList so the loop does not enumerate the key collection while
            // values are being assigned.
            foreach (string fileExtention in Common.Managers.FileManager.AdditionalFiles.Keys.ToList())
            {
                if (list.FirstOrDefault(text => text.Equals(fileExtention)) == null)
                {
                    if (Common.Managers.FileManager.AdditionalFiles[fileExtention])
                    {
                        SetFlag(true);
                    }
                    Common.Managers.FileManager.AdditionalFiles[fileExtention] = false;
                }
                else
                {
                    if (!Common.Managers.FileManager.AdditionalFiles[fileExtention])
                    {
                        SetFlag(true);
                    }
                    Common.Managers.FileManager.AdditionalFiles[fileExtention] = true;
                }
            }
        }

        /// <summary>
        /// Switches the current thread's culture and refreshes the affected windows, but only when
        /// the culture name differs from languageCode; asking for the already active culture does
        /// nothing. The culture is set first so every refresh call after it reads strings after the
        /// switch. Pass ignoreSettingsWindow as true to skip refreshing this window itself.
        /// </summary>
        private void InitInterfaceLanguage(string languageCode, bool ignoreSettingsWindow = false)
        {
            if (!System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals(languageCode))
            {
                Common.Managers.ThreadManager.SetCultureInfoForCurrentThread(languageCode);

                if (!ignoreSettingsWindow)
                {
                    ApplyCurrentLocalization();
                }

                // Owner is checked before ParentForm, so at most one ManagerWindow is refreshed,
                // and it is passed false.
                if (Owner is ManagerWindow ownerWindow)
                {
                    ownerWindow.ApplyCurrentLocalization(false);
                }
                else if (ParentForm is ManagerWindow parentWindow)
                {
                    parentWindow.ApplyCurrentLocalization(false);
                }

                // Notifications are refreshed last, and only on the branch where the culture
                // actually changed.
                Managers.NotificationManager.ChangeLocalization();
            }
        }
    }
}
