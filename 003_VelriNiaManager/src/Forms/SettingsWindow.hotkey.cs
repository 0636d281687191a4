/*
 * Restores the global hot key settings to their defaults and pushes each new model into the
 * settings window's text box and check box pair for that hot key. Each text box holds its current
 * GlobalHotKeysModel in Tag. UpdateGlobalHotKeysModel swaps that model for the new one after
 * checking that the Ids match, so the text boxes must already be tagged before a reset. Once every
 * pair is refreshed, the enable-all check box is recomputed from the individual check boxes.
 * Dispose releases the designer's component container.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Manager.Core;
using VelriNia.Manager.Models;

#endregion

namespace VelriNia.Manager.Forms {
    public partial class SettingsWindow : Form {

        /// <summary>
        /// The model already in the text box's Tag identifies that hot key. A missing Tag, or a
        /// model with a different Id, throws ArgumentException before anything changes, so a text
        /// box paired with the wrong model is rejected rather than silently rebound.
        /// </summary>
        void UpdateGlobalHotKeysModel(TextBox textBox, CheckBox checkBox, GlobalHotKeysModel globalHotKeysModel) {
            if (textBox.Tag == null)
                throw new ArgumentException("textBox.Tag");

            if (((GlobalHotKeysModel)textBox.Tag).Id != globalHotKeysModel.Id)
                throw new ArgumentException("globalHotKeysModel.Id");

            globalHotKeysModel.Modified = true;
            textBox.Tag = globalHotKeysModel;

            // The check box mirrors Enabled as a two-state value; Indeterminate is never set here.
            checkBox.CheckState = globalHotKeysModel.Enabled ? CheckState.Checked : CheckState.Unchecked;
        }

        void btnResetHotkeysToDefaults_Click(object sender, EventArgs e) {
            // Each settings property gets a fresh default model looked up by its own property
            // name. All of them are assigned before the UI pass below, which reads them back from
            // Settings.Instance.
            Settings.Instance.GlobalContextMenuKeys = Settings.GetDefaultHotkeysModel("GlobalContextMenuKeys");
            Settings.Instance.GlobalContextMenuPinnedClipsHotKeys = Settings.GetDefaultHotkeysModel("GlobalContextMenuPinnedClipsHotKeys");
            Settings.Instance.GlobalShowActionMenuKeys = Settings.GetDefaultHotkeysModel("GlobalShowActionMenuKeys");
            Settings.Instance.GlobalShowTranslateMenuKeys = Settings.GetDefaultHotkeysModel("GlobalShowTranslateMenuKeys");
            Settings.Instance.GlobalScreenshotKeys = Settings.GetDefaultHotkeysModel("GlobalScreenshotKeys");
            Settings.Instance.GlobalCreateNewBlankClipKeys = Settings.GetDefaultHotkeysModel("GlobalCreateNewBlankClipKeys");
            Settings.Instance.GlobalOpenRecentClipInEditorKeys = Settings.GetDefaultHotkeysModel("GlobalOpenRecentClipInEditorKeys");
            Settings.Instance.GlobalSaveRecentClipAsFileKeys = Settings.GetDefaultHotkeysModel("GlobalSaveRecentClipAsFileKeys");
            Settings.Instance.GlobalAttachToClipboardKeys = Settings.GetDefaultHotkeysModel("GlobalAttachToClipboardKeys");
            Settings.Instance.GlobalSimplifyFormattingKeys = Settings.GetDefaultHotkeysModel("GlobalSimplifyFormattingKeys");
            Settings.Instance.GlobalScreenRecordingGifKeys = Settings.GetDefaultHotkeysModel("GlobalScreenRecordingGifKeys");
            Settings.Instance.GlobalScreenRecordingMp4Keys = Settings.GetDefaultHotkeysModel("GlobalScreenRecordingMp4Keys");
            Settings.Instance.GlobalPinnedClipsHotKeys = Settings.GetDefaultHotkeysModel("GlobalPinnedClipsHotKeys");

            // If any pair fails the Id check, UpdateGlobalHotKeysModel throws. The later pairs are
            // then left unrefreshed, even though Settings already holds all the defaults.
            UpdateGlobalHotKeysModel(textBoxOpenGlobalContextMenuKeys, checkBoxEnableOpenGlobalContextMenuKeys, Settings.Instance.GlobalContextMenuKeys);
            UpdateGlobalHotKeysModel(textBoxGlobalContextMenuPinnedClipsHotKeys, checkBoxEnablePinnedClipsHotKeys, Settings.Instance.GlobalContextMenuPinnedClipsHotKeys);
            UpdateGlobalHotKeysModel(textBoxShowActionMenuKeys, checkBoxShowActionMenuKeys, Settings.Instance.GlobalShowActionMenuKeys);
            UpdateGlobalHotKeysModel(textBoxShowTranslateMenuKeys, checkBoxShowTranslateMenuKeys, Settings.Instance.GlobalShowTranslateMenuKeys);
            UpdateGlobalHotKeysModel(textBoxGlobalScreenshotKeys, checkBoxEnableScreenshotKeys, Settings.Instance.GlobalScreenshotKeys);
            UpdateGlobalHotKeysModel(textBoxCreateNewBlankClipKeys, checkBoxCreateNewBlankClipKeys, Settings.Instance.GlobalCreateNewBlankClipKeys);
            UpdateGlobalHotKeysModel(textBoxOpenRecentClipInEditorKeys, checkBoxOpenRecentClipInEditorKeys, Settings.Instance.GlobalOpenRecentClipInEditorKeys);
            UpdateGlobalHotKeysModel(textBoxSaveRecentClipAsFileKeys, checkBoxSaveRecentClipAsFileKeys, Settings.Instance.GlobalSaveRecentClipAsFileKeys);
            UpdateGlobalHotKeysModel(textBoxAttachToClipboardKeys, checkBoxEnableAttachToClipboardKeys, Settings.Instance.GlobalAttachToClipboardKeys);
            UpdateGlobalHotKeysModel(textBoxSimplifyFormattingKeys, checkBoxSimplifyFormattingKeys, Settings.Instance.GlobalSimplifyFormattingKeys);
            UpdateGlobalHotKeysModel(textBoxScreenRecordGifKeys, checkBoxScreenRecordGifKeys, Settings.Instance.GlobalScreenRecordingGifKeys);
            UpdateGlobalHotKeysModel(textBoxScreenRecordMp4Keys, checkBoxScreenRecordMp4Keys, Settings.Instance.GlobalScreenRecordingMp4Keys);
            UpdateGlobalHotKeysModel(textBoxEnablePinnedHotKeys, checkBoxEnablePinnedHotKeys, Settings.Instance.GlobalPinnedClipsHotKeys);

            // Tag is false only while Checked is assigned here and goes back to true right after,
            // so code reading this flag can tell this recomputation apart from other changes.
            checkBoxEnableAll.Tag = false;
            // Checked only when every box in _globalHotKeysCheckBoxes is checked. For example,
            // twelve checked and one unchecked gives false, and an empty collection gives true.
            checkBoxEnableAll.Checked = _globalHotKeysCheckBoxes.All(c => ((CheckBox)c).Checked);
            checkBoxEnableAll.Tag = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed otherwise false.</param>
        protected override void Dispose(bool disposing) {
            // The container is disposed only when disposing is true and the designer created one.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
