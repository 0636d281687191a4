/*
 * Event handlers and helpers for the settings dialog: owner-drawn tabs, the saved root folder list
 * with in-place renaming, capture and registration of global hotkeys, enabling of the clip
 * options, the ignored applications list and the copy menu extensions list. Each hotkey text box
 * carries its GlobalHotKeysModel in Tag, and _globalHotKeysModelPairs pairs each live model with a
 * copy of its earlier values so that Cancel can undo registrations made while the dialog was open.
 * Hotkeys are registered and unregistered at once against _managerWindowHandle through
 * WinApiManager, not when the dialog is saved. Save runs the form's SaveSettings, then
 * Settings.SaveSettings, and closes with DialogResult.Yes. Any other close goes through
 * settingsWindow_FormClosing, which resets the form Tag to false and reapplies the saved interface
 * language.
 */
using VelriNia.Common;
using VelriNia.Common.Extensions;
using VelriNia.Common.Managers;
using VelriNia.Common.Models;
using VelriNia.Common.Types;
using VelriNia.Common.UI;
using VelriNia.Common.Utilities;
using VelriNia.GoogleAnalytics;
using VelriNia.Manager.Core;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.Manager.Utilities;
using VelriNia.Scintilla.Structs;
using VelriNia.ScreenCapture.Common;
using VelriNia.ScreenCapture.Models;
using VelriNia.ScreenCapture.Utilities;
using Google.Apis.Util;
using Google.Cloud.Firestore;
using H.Socket.IO;
using SeparateText.Extension;
using Svg;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VelriNia.Manager.Components;
using VelriNia.Manager.Forms;
using VelriNia.Localization;
using VelriNia.Manager.Models.ShellProcessorModels;
using VelriNia.Manager.Shell;
using VelriNia.Manager.Shell.Models;
using VelriNia.Manager.Source.Annotations;
using VelriNia.ScintillaDiff.Models;
using VelriNia.ScintillaDiff.Utilities;
using IconExtractor;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Color = System.Drawing.Color;
using WebBrowser = Microsoft.Web.WebView2.WinForms.WebView2;
using Clipboard = System.Windows.Forms.Clipboard;
using VelriNia.Clients.Desktop.Forms;
using VelriNia.Pastebin.Utilities;
using VelriNia.Manager.SmartContentCategorizer.Sources;
using VelriNia.Common.Data;
using VelriNia.Common.Windows.Native;
using FileManager = VelriNia.Common.Managers.FileManager;
using Settings = VelriNia.Manager.Core.Settings;
using TextBox = System.Windows.Forms.TextBox;

namespace VelriNia.Manager.Forms
{
    public partial class SettingsWindow : Form
    {
        #region Tab Settings Control

        /// <summary>
        /// Owner-draw handler for the settings tabs: the selected tab gets bold black text on its
        /// page's back colour, and other tabs get the event's fore colour on a fixed light grey
        /// fill. The caption comes from InitTitlePage for the tab index, not from the TabPage text.
        /// </summary>
        private void tabControlSettings_DrawItem(object sender, DrawItemEventArgs e)
        {
            var tabControl = (TabControl)sender;
            var tabPage = tabControl.TabPages[e.Index];
            Brush textBrush;
            Font tabFont;

            // Exact equality: the bold branch runs only when the state is Selected with no other
            // DrawItemState flag combined with it, and every other state falls to the grey branch.
            if (e.State == DrawItemState.Selected)
            {
                textBrush = new SolidBrush(Color.Black);
                tabFont = new Font(tabControl.Font.FontFamily, tabControl.Font.Size, FontStyle.Bold);
                e.Graphics.FillRectangle(new SolidBrush(tabPage.BackColor), e.Bounds);
            }
            else
            {
                textBrush = new SolidBrush(e.ForeColor);
                tabFont = tabControl.Font;

                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(249, 249, 249)), e.Bounds);

            }

            var stringFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            // The text is centred both ways inside GetTabRect for this index, and the fill above
            // uses e.Bounds.
            var tabBounds = tabControl.GetTabRect(e.Index);
            e.Graphics.DrawString(InitTitlePage(e.Index), tabFont, textBrush, tabBounds, new StringFormat(stringFormat));
        }

        #region Folders

        private void pictureBoxSelectClipsFolder_Click(object sender, EventArgs e)
        {
            // The favourite root folder path is added to the saved folder paths, so AddRootFolder
            // receives every path already in use.
            var folderPaths = _savedRootFolders.Select(rootFolder => rootFolder.FolderPath).ToList();
            folderPaths.Add(ClipboardHistoryManager.FavoriteRootFolder.FolderPath);

            string selectedFolder = null;
            bool? dialogResult;
            // The dialog repeats while AddRootFolder returns false, and stops on true or null. For
            // example, a first pick that returns false reopens the dialog, and a following null
            // ends the loop with nothing added.
            do
                dialogResult = AddRootFolder(this, folderPaths, ref selectedFolder);
            while ((dialogResult.HasValue) && !dialogResult.Value);

            if (dialogResult != null && dialogResult.Value)
            {
                // The display name is taken from the last segment of the chosen path, and the
                // entry is typed as SavedClipFolder.
                var rootFolderName = FileManager.GetFileName(selectedFolder);
                _savedRootFolders.Add(new FolderData(rootFolderName, selectedFolder, ClipFolderType.SavedClipFolder));
                InitListViewFolders();

                // Setting Tag to true marks that the folder list changed.
                // settingsWindow_FormClosing overwrites it with false if the dialog is not closed
                // through Save.
                Tag = true;
            }
        }

        private void pictureBoxScreenRecordGifOutputFileLocation_Click(object sender, EventArgs e)
        {
            // The current text box value is the starting folder, and the chosen folder is written
            // back into the same text box.
            SelectNewFolder(Strings.SelectSavedFolder, textBoxScreenRecordGifOutputFileLocation.Text, true,
                textBoxScreenRecordGifOutputFileLocation);
        }

        private void pictureBoxScreenRecordMp4OutputFileLocation_Click(object sender, EventArgs e)
        {
            SelectNewFolder(Strings.SelectSavedFolder, textBoxScreenRecordMp4OutputFileLocation.Text, true,
                textBoxScreenRecordMp4OutputFileLocation);
        }
        #region Actions

        /// <summary>
        /// The chosen language is applied at once with false as the second argument. On a close
        /// without Save, settingsWindow_FormClosing calls InitInterfaceLanguage again with the
        /// saved code and true.
        /// </summary>
        private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            var langCode = ((LanguageItem)comboBox.SelectedItem).CountryCode;
            InitInterfaceLanguage(langCode, false);
        }

        #endregion Actions

        #endregion Folders

        #endregion Tab Settings Control

        #region Buttons

        /// <summary>
        /// Hotkeys and ignored apps are put back before Close, because the closing handler only
        /// reverts the language and Tag.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            RestorePreviousGlobalHotKeys();
            RestorePreviousIgnoredApps();
            Close();
        }

        /// <summary>
        /// The form's SaveSettings runs before Settings.SaveSettings persists. DialogResult is set
        /// to Yes before Close, so settingsWindow_FormClosing skips the language revert and keeps
        /// Tag.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveSettings();

            Settings.SaveSettings();
            DialogResult = DialogResult.Yes;
            Close();
        }

        #endregion Buttons

        #region Hotkeys Methods

        private void ReInitializeGlobalKeys(CheckBox checkBox, TextBox textBox)
        {
            RegisterOrUnregisterGlobalHotKeys(checkBox, textBox);
        }

        /// <summary>
        /// Applies a hotkey checkbox to the model stored in the text box Tag and registers or
        /// unregisters it at once. Modified is set so that RestorePreviousGlobalHotKeys undoes the
        /// change on Cancel, and the text box look is refreshed at the end through
        /// InitializeTextBoxFont.
        /// </summary>
        private void RegisterOrUnregisterGlobalHotKeys(CheckBox checkBox, TextBox textBox)
        {
            var globalHotKeysModel = (GlobalHotKeysModel)textBox.Tag;

            globalHotKeysModel.Enabled = checkBox.Checked;
            globalHotKeysModel.Modified = true;

            if (globalHotKeysModel.Enabled)
            {
                // The pinned clips box shows its third key as NumbersKeysAbbreviation, because
                // that hotkey covers every digit key instead of one key.
                if (textBox.Name.Equals(nameof(textBoxEnablePinnedHotKeys)))
                {
                    textBox.Text = globalHotKeysModel.GetHotKeysAsString(false, true)
                                                     .Replace(globalHotKeysModel.Key3.ToString(), 
                                                     globalHotKeysModel.NumbersKeysAbbreviation);

                    // One registration is made per entry in KeyboardManager.NumericKeys, all under
                    // the same Id with Key1|Key2 as modifiers. Their results are not checked, so
                    // RegistrationFailed keeps its earlier value on this path.
                    foreach (int t in KeyboardManager.NumericKeys)
                    {
                        WinApiManager.RegisterHotKeys(_managerWindowHandle, globalHotKeysModel.Id,
                            (uint)(globalHotKeysModel.Key1 | globalHotKeysModel.Key2), (uint)t);
                    }

                }
                else
                {
                    textBox.Text = globalHotKeysModel.GetHotKeysAsString(true, true);

                    // Ordinary hotkeys make a single registration, and its bool result decides
                    // RegistrationFailed, which InitializeTextBoxFont then shows in red.
                    if (WinApiManager.RegisterHotKeys(_managerWindowHandle, globalHotKeysModel.Id,
                        (uint)(globalHotKeysModel.Key1 | globalHotKeysModel.Key2),
                        (uint)globalHotKeysModel.Key3))
                    {
                        globalHotKeysModel.RegistrationFailed = false;
                    }
                    else
                    {
                        globalHotKeysModel.RegistrationFailed = true;
                    }
                }
            }
            else
            {
                // When the pinned box is disabled, the Id of
                // Settings.Instance.GlobalPinnedClipsHotKeys is unregistered, once for each entry
                // in NumericKeys.
                if (textBox.Name.Equals(nameof(textBoxEnablePinnedHotKeys)))
                {
                    foreach (int t in KeyboardManager.NumericKeys)
                    {
                        WinApiManager.UnregisterHotKeys(_managerWindowHandle,
                            Settings.Instance.GlobalPinnedClipsHotKeys.Id);
                    }
                }
                else
                {
                    WinApiManager.UnregisterHotKeys(_managerWindowHandle, globalHotKeysModel.Id);
                }

                // A disabled hotkey is never shown as failed, whatever happened on its last
                // registration.
                globalHotKeysModel.RegistrationFailed = false;
            }

            InitializeTextBoxFont(textBox);
        }

        /// <summary>
        /// Shows the registration state of the model in the text box Tag. A failed hotkey gets red
        /// bold text and a warning tooltip, and otherwise it gets black regular text with the
        /// tooltip cleared. Both fonts are built from the form's Font, and the box is enabled only
        /// while the model is enabled.
        /// </summary>
        private void InitializeTextBoxFont(TextBox textBox)
        {
            var globalHotKeysModel = (GlobalHotKeysModel)textBox.Tag;

            if (globalHotKeysModel.RegistrationFailed)
            {
                toolTip.SetToolTip(textBox, Strings.RedHotkeysAreNotRegistered);
                textBox.ForeColor = Color.Red;
                textBox.Font = new Font(Font, FontStyle.Bold);
            }
            else
            {
                toolTip.SetToolTip(textBox, null);
                textBox.ForeColor = Color.Black;
                textBox.Font = new Font(Font, FontStyle.Regular);
            }

            textBox.Enabled = globalHotKeysModel.Enabled;
        }

        /// <summary>
        /// Key handler that turns a pressed combination into the model in the text box Tag and
        /// re-registers it. Modified is set before any check, so even a rejected combination is put
        /// back on Cancel. Escape and Backspace change no keys but still refresh the display.
        /// </summary>
        private void SetGlobalKeys(TextBox textBox, KeyEventArgs e)
        {
            var globalHotKeysModel = (GlobalHotKeysModel)textBox.Tag;
            globalHotKeysModel.Modified = true;

            var keys = e.Modifiers;

            if (e.KeyData != Keys.Escape && e.KeyData != Keys.Back)
            {
                switch (keys)
                {
                    case Keys.None:
                        // With no modifiers held, only Print Screen on the screenshot box is
                        // accepted. It stores Snapshot as Key3 with both modifier slots None,
                        // after unregistering the old hotkey. No new registration is made on this
                        // path.
                        if (textBox.Name.Equals(nameof(textBoxGlobalScreenshotKeys)) && e.KeyCode == Keys.Snapshot)
                        {
                            // Print Screen key
                            WinApiManager.UnregisterHotKeys(_managerWindowHandle, globalHotKeysModel.Id);
                            globalHotKeysModel.Key1 = VelriNia.Common.Types.ModifierKeys.None;
                            globalHotKeysModel.Key2 = VelriNia.Common.Types.ModifierKeys.None;
                            globalHotKeysModel.Key3 = e.KeyCode;
                            globalHotKeysModel.RegistrationFailed = false;
                            globalHotKeysModel.Enabled = true;
                        }

                        break;
                    default:
                        // A key press that is only Shift, Ctrl or Alt (Menu) is skipped, so
                        // nothing is stored until a non-modifier key arrives with the modifiers
                        // still held.
                        if (!(e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ControlKey ||
                              e.KeyCode == Keys.Menu))
                        {
                            // The Keys flags string lists one name per held modifier, separated by
                            // commas. Only one or two parts are accepted, so a combination such as
                            // Ctrl+Shift+Alt+K leaves the model unchanged.
                            var modifierKeys = keys.ToString().Split(',');

                            if (modifierKeys.Length == 1 || modifierKeys.Length == 2)
                            {
                                var windowsGlobalKey = 
                                    KeyboardManager.GetWindowsGlobalHotKeys(e.KeyCode, e.Modifiers);

                                // A combination that KeyboardManager reports as a Windows shortcut
                                // is shown in an information box and not stored.
                                if (windowsGlobalKey != null)
                                {
                                    InformationManager.ShowMessageBox(
                                        string.Format(Strings.WindowsKeyboardShortcutMessage,
                                            windowsGlobalKey.GetHotKeysAsString(true, false)),
                                        this,
                                        MessageBoxIcon.Information, null, MessageBoxButtons.OK);
                                }
                                else
                                {
                                    // Control is inserted at the front and other modifiers are
                                    // appended in order, then the main key goes last. For example,
                                    // Ctrl+Shift+K gives [Control, Shift, K].
                                    var keySequence = new List<Keys>();

                                    foreach (var modifierKey in modifierKeys)
                                    {
                                        var key = Keys.None;
                                        if (EnumExtensions.GetKeyByAbbreviation(modifierKey, ref key))
                                        {
                                            if (key == Keys.Control)
                                            {
                                                keySequence.Insert(0, key);
                                                continue;
                                            }

                                            keySequence.Add(key);
                                        }
                                    }

                                    keySequence.Add(e.KeyCode);

                                    // Key values 48 to 57 are the digit keys D0 to D9, so any
                                    // three-part Ctrl+Shift+digit sequence is skipped and the
                                    // model keeps its earlier keys.
                                    if (!(keySequence.Count == 3 && keySequence[0] == Keys.Control &&
                                          keySequence[1] == Keys.Shift && (int)keySequence[2] >= 48 &&
                                          (int)keySequence[2] <= 57))
                                    {
                                        // An empty or whitespace combination string from
                                        // GetKeyCombination means no change is made.
                                        var keyCombination = EnumExtensions.GetKeyCombination(keySequence.ToArray(), true);
                        
                                        if (!string.IsNullOrWhiteSpace(keyCombination))
                                        {
                                            var modifiers = VelriNia.Common.Types.ModifierKeys.None;

                                            foreach (var key in keySequence)
                                            {
                                                var modifierKey = EnumExtensions.GetModifierKey(key);
                                                if (modifierKey != VelriNia.Common.Types.ModifierKeys.None)
                                                    modifiers |= modifierKey;
                                            }

                                            // This throws when no element of keySequence maps to a
                                            // modifier through GetModifierKey, even though
                                            // e.Modifiers was not None.
                                            if (modifiers == VelriNia.Common.Types.ModifierKeys.None)
                                            {
                                                throw new Exception("There are no modifiers.");
                                            }

                                            // The combination string is parsed back with "+" as
                                            // separator to fill Key1 to Key3. The old registration
                                            // under the same Id is removed first. The new one uses
                                            // the collected modifiers and e.KeyValue, and its
                                            // failure is stored in RegistrationFailed.
                                            var newKeys =
                                                GlobalHotKeysModel.CreateGlobalHotKeysModel(keyCombination, "+");
                                            WinApiManager.UnregisterHotKeys(_managerWindowHandle,
                                                globalHotKeysModel.Id);
                                            globalHotKeysModel.Key1 = newKeys.Key1;
                                            globalHotKeysModel.Key2 = newKeys.Key2;
                                            globalHotKeysModel.Key3 = newKeys.Key3;
                                            globalHotKeysModel.Enabled = true;
                                            globalHotKeysModel.RegistrationFailed =
                                                !WinApiManager.RegisterHotKeys(_managerWindowHandle,
                                                    globalHotKeysModel.Id, (uint)modifiers, (uint)e.KeyValue);
                                        }
                                    }
                                }
                            }

                        }

                        break;
                }
            }

            // The display is refreshed on every path, including Escape, Backspace and rejected
            // combinations.
            DisplayGlobalHotkeys(textBox);
        }

        /// <summary>
        /// Undoes hotkey changes on Cancel. For each pair whose live model (Item1) was modified,
        /// the live registration is removed if it was enabled. Keys and Enabled are then copied
        /// back from Item2 and Modified is cleared. The hotkey is registered again only if it is
        /// now enabled, and RegistrationFailed keeps its old value when it is not.
        /// </summary>
        private void RestorePreviousGlobalHotKeys()
        {
            foreach (var globalHotKeysModelPair in _globalHotKeysModelPairs)
            {
                if (globalHotKeysModelPair.Item1.Modified)
                {
                    if (globalHotKeysModelPair.Item1.Enabled)
                    {
                        WinApiManager.UnregisterHotKeys(_managerWindowHandle, globalHotKeysModelPair.Item1.Id);
                    }

                    globalHotKeysModelPair.Item1.Key1 = globalHotKeysModelPair.Item2.Key1;
                    globalHotKeysModelPair.Item1.Key2 = globalHotKeysModelPair.Item2.Key2;
                    globalHotKeysModelPair.Item1.Key3 = globalHotKeysModelPair.Item2.Key3;
                    globalHotKeysModelPair.Item1.Modified = false;
                    globalHotKeysModelPair.Item1.Enabled = globalHotKeysModelPair.Item2.Enabled;

                    if (globalHotKeysModelPair.Item1.Enabled)
                    {
                        globalHotKeysModelPair.Item1.RegistrationFailed =
                            !WinApiManager.RegisterHotKeys(_managerWindowHandle, globalHotKeysModelPair.Item1.Id,
                                (uint)(globalHotKeysModelPair.Item1.Key1 | globalHotKeysModelPair.Item1.Key2),
                                (uint)globalHotKeysModelPair.Item1.Key3);
                    }
                }
            }
        }

        private void RestorePreviousIgnoredApps()
        {
            // The ignored apps are written back only when CompareIgnoredApps reports that the
            // current list differs from the one taken when the dialog opened.
            if (!IgnoredApplicationsManager.Instance.CompareIgnoredApps(_previousIgnoredApps))
            {
                IgnoredApplicationsManager.Instance.SaveState(_previousIgnoredApps);
            }
        }

        /// <summary>
        /// The bool in the sender's Tag gates this handler: only when it is true are the label and
        /// all hotkey checkboxes changed. Setting each checkbox's Checked raises that box's own
        /// CheckedChanged whenever the value actually changes.
        /// </summary>
        private void checkBoxEnableAll_CheckedChanged(object sender, EventArgs e)
        {
            if ((bool)((CheckBox)sender).Tag)
            {
                if (((CheckBox)sender).Checked)
                {
                    lblEnableAllHotkeys.Text = $" {Strings.DisableAll}";

                    _globalHotKeysCheckBoxes.ForEach(c => { ((CheckBox)c).Checked = true; });
                }
                else
                {
                    lblEnableAllHotkeys.Text = $" {Strings.EnableAll}";

                    _globalHotKeysCheckBoxes.ForEach(c => { ((CheckBox)c).Checked = false; });
                }
            }
        }

        #endregion Hotkeys Methods

        #region Folders Methods

        /// <summary>
        /// The folder context menu opens only on a right click inside the focused item's bounds. It
        /// is shown at the screen cursor position, and the null check covers a builder that returns
        /// no menu.
        /// </summary>
        private void listViewFolders_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    break;
                case MouseButtons.Right:
                    var listViewEx = (ListViewEx)sender;

                    if (listViewEx.FocusedItem.Bounds.Contains(e.Location))
                    {
                        var contextMenuStrip = CreateListViewFoldersContextMenu(listViewEx);

                        contextMenuStrip?.Show(Cursor.Position);
                    }

                    break;
            }
        }

        private void renameRootFolderMenuItem_Click(object sender, EventArgs e)
        {
            var itemIndex = (int)((ToolStripMenuItem)sender).Tag;
            ChangeSavedClipFolderCustomName(itemIndex);
        }

        /// <summary>
        /// Places _editBox over the first column of the given row for in-place renaming. In a
        /// WinForms ListView the first subitem's Bounds spans the whole row, so the widths of the
        /// other subitems are subtracted. For example, a 500-pixel row with later columns of 150
        /// and 100 gives a 250-pixel box. The row index goes into _editBox.Tag for the KeyPress and
        /// LostFocus handlers.
        /// </summary>
        private void ChangeSavedClipFolderCustomName(int itemIndex)
        {
            var listViewItem = listViewFolders.Items[itemIndex];
            var subItem = listViewItem.SubItems[0];

            _editBox.Tag = listViewItem.Index;

            int subItemWidth = subItem.Bounds.Width;

            for (int i = 1; i < listViewItem.SubItems.Count; i++)
            {
                subItemWidth -= listViewItem.SubItems[i].Bounds.Width;
            }

            _editBox.Size = new Size(subItemWidth, subItem.Bounds.Height);
            _editBox.Location = new Point(subItem.Bounds.X, subItem.Bounds.Y);
            _editBox.Show();
            // Text is set after Show, then selected and focused, so typing replaces the whole old
            // name.
            _editBox.Text = subItem.Text;
            _editBox.SelectAll();
            _editBox.Focus();
        }

        private void editRootFolderMenuItem_Click(object sender, EventArgs e)
        {
            var rootFolderPath = (string)((ToolStripMenuItem)sender).Tag;
            EditRootFolder(rootFolderPath);
        }

        /// <summary>
        /// Enter commits the trimmed name with every '|' removed, and the length is checked after
        /// removal: 1 to 50 characters are accepted. For example, "  Work|Docs " becomes
        /// "WorkDocs", 8 characters, and is accepted, while "|||" becomes empty and triggers the
        /// warning. Escape hides the box without changing the name.
        /// </summary>
        private void editBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var editBox = (TextBox)sender;

            var itemIndex = (int)editBox.Tag;
            var customName = editBox.Text.Trim();

            switch (e.KeyChar)
            {
                case (char)Keys.Enter:
                    customName = string.IsNullOrWhiteSpace(customName)
                        ? customName
                        : customName.Replace(char.ToString('|'), string.Empty);

                    if ((customName.Length > 0) &&
                        (customName.Length <= 50))
                    {
                        var folderData = (FolderData)listViewFolders.Items[itemIndex].Tag;

                        // The list is rebuilt and Tag set to true only when the name is new or
                        // differs from the current custom name. Entering the same name just closes
                        // the box.
                        if (string.IsNullOrWhiteSpace(folderData.CustomName) ||
                            !folderData.CustomName.Equals(customName))
                        {
                            folderData.CustomName = customName;

                            InitListViewFolders();

                            Tag = true;
                        }

                        editBox.Hide();
                        listViewFolders.Focus();
                        listViewFolders.Items[itemIndex].Selected = true;
                    }
                    else
                    {
                        InformationManager.ShowMessageBox(
                            string.Format(Strings.CustomFolderNameEmptyOrTooLongMessage,
                                50), this,
                            MessageBoxIcon.Warning, null, MessageBoxButtons.OK);
                    }

                    break;
                case (char)Keys.Escape:
                    editBox.Hide();
                    listViewFolders.Focus();
                    listViewFolders.Items[itemIndex].Selected = true;
                    break;
            }
        }

        /// <summary>
        /// Leaving the box hides it and reselects the row. Only the Enter path writes CustomName,
        /// so text typed before focus is lost is dropped.
        /// </summary>
        private void editBox_LostFocus(object sender, EventArgs e)
        {
            var editBox = (TextBox)sender;
            editBox.Hide();

            var itemIndex = (int)editBox.Tag;
            listViewFolders.Focus();
            listViewFolders.Items[itemIndex].Selected = true;
        }

        private void disconnectRootFolderMenuItem_Click(object sender, EventArgs e)
        {
            DeleteFolders();
        }

        private void fileSystemMonitoringMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item Tag holds the root folder id and a directory path, deconstructed from
            // a Tuple. A null path turns monitoring off for that root folder, and a path turns it
            // on for that directory, then the list is rebuilt.
            var (rootFolderId, directoryPath) = (Tuple<Guid, string>)((ToolStripMenuItem)sender).Tag;

            if (directoryPath == null)
            {
                FileSystemManager.DisableFileSystemMonitor(rootFolderId);
            }
            else
            {
                FileSystemManager.EnableFileSystemMonitor(rootFolderId, directoryPath);
            }

            InitListViewFolders();
        }

        private void listViewFolders_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            var columnIndex = e.ColumnIndex;

            // Only the first two columns have a minimum width. A drag below
            // ListViewFoldersColumnMinWidth is clamped to it and cancelled, and other columns can
            // be resized freely.
            switch (columnIndex)
            {
                case 0:
                case 1:
                    if (e.NewWidth < ListViewFoldersColumnMinWidth)
                    {
                        e.NewWidth = ListViewFoldersColumnMinWidth;
                        e.Cancel = true;
                    }

                    break;
            }
        }

        #endregion Folders Methods

        #region Clips Methods

        private void numericUpDownMaxNumberLatestClips_KeyUp(object sender, KeyEventArgs e)
        {
            var value = ((NumericUpDown)sender).Value;
        }

        private void numericUpDownMaxNumberLatestClipsContextMenu_LostFocus(object sender, EventArgs e)
        {
            var numericUpDown = (NumericUpDown)sender;
            // On leaving the control, its text is rewritten from Value in invariant culture
            // format.
            numericUpDown.Text = numericUpDown.Value.ToString(CultureInfo.InvariantCulture);
        }

        private void numericUpDownMaxNumberLatestClipsContextMenu_KeyUp(object sender, KeyEventArgs e)
        {
            var value = ((NumericUpDown)sender).Value;
        }

        private void numericUpDownMaxNumberLatestClips_LostFocus(object sender, EventArgs e)
        {
            var numericUpDown = (NumericUpDown)sender;
            numericUpDown.Text = numericUpDown.Value.ToString(CultureInfo.InvariantCulture);
        }

        private void numericUpDownScreenRecordDurationInSeconds_KeyUp(object sender, KeyEventArgs e)
        {
            var value = ((NumericUpDown)sender).Value;
        }

        private void numericUpDownScreenRecordDurationInSeconds_LostFocus(object sender, EventArgs e)
        {
            var numericUpDown = (NumericUpDown)sender;
            numericUpDown.Text = numericUpDown.Value.ToString(CultureInfo.InvariantCulture);
        }

        private void checkBoxIncludeTextInLatestClips_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = (CheckBox)sender;

            // Text clip size exclusion is available only while text clips are included. When it is
            // re-enabled, the size box and label follow the exclude checkbox's own state, and when
            // it is unchecked all three controls are disabled through one chained assignment.
            if (checkBox.Checked)
            {
                checkBoxExcludeTextClipsSize.Enabled = true;
                numericUpDownExcludeTextClipsSize.Enabled =
                    lblExcludeTextClipsFormat.Enabled = checkBoxExcludeTextClipsSize.Checked;
            }
            else
            {
                checkBoxExcludeTextClipsSize.Enabled =
                    numericUpDownExcludeTextClipsSize.Enabled = lblExcludeTextClipsFormat.Enabled = false;
            }
        }

        private void checkBoxExcludeTextClipsSize_CheckedChanged(object sender, EventArgs e)
        {
            // The size box and its label are enabled together with the exclude checkbox.
            numericUpDownExcludeTextClipsSize.Enabled =
                lblExcludeTextClipsFormat.Enabled = ((CheckBox)sender).Checked;
        }

        private void checkBoxIncludeImageInLatestClips_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = (CheckBox)sender;

            // The same enabling rule as for text clips, applied to the image clip controls.
            if (checkBox.Checked)
            {
                checkBoxExcludeImageClipsSize.Enabled = true;
                numericUpDownExcludeImageClipsSize.Enabled =
                    lblExcludeImageClipsFormat.Enabled = checkBoxExcludeImageClipsSize.Checked;
            }
            else
            {
                checkBoxExcludeImageClipsSize.Enabled =
                    numericUpDownExcludeImageClipsSize.Enabled = lblExcludeImageClipsFormat.Enabled = false;
            }
        }

        private void checkBoxExcludeImageClipsSize_CheckedChanged(object sender, EventArgs e)
        {
            // The image size box and its label follow the exclude checkbox.
            numericUpDownExcludeImageClipsSize.Enabled =
                lblExcludeImageClipsFormat.Enabled = ((CheckBox)sender).Checked;
        }

        #endregion Clips Methods

        #region General Methods

        /// <summary>
        /// Any close without DialogResult.Yes, such as Cancel or the window's close button, clears
        /// Tag and reapplies Settings.Instance.LanguageCode with true. This reverses a language
        /// picked in comboBoxLanguages_SelectedIndexChanged.
        /// </summary>
        private void settingsWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.Yes)
            {
                Tag = false;

                InitInterfaceLanguage(Settings.Instance.LanguageCode, true);
            }
        }

        #endregion General Methods

        #region Controls.Font Methods

        private void numericUpDownUIFontSize_KeyUp(object sender, KeyEventArgs e)
        {
            var value = ((NumericUpDown)sender).Value;
        }

        private void ComboBoxUIFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is unboxed as int, so the combo box items must carry int values. The
            // sample label shows that size in its text and is then scaled through
            // ScalingManager.SetFontSize from _defaultFontSize.
            var fontSize = (int)((ComboBox)sender).SelectedValue;

            lblUIFontSize.Text = string.Format(Strings.TextForTestingMessage, fontSize);

            ScalingManager.SetFontSize(lblUIFontSize, 11, _defaultFontSize, fontSize);
        }

        /// <summary>
        /// Marking the wheel event handled stops WinForms from its default wheel handling, so
        /// scrolling over the box does not change the selected size.
        /// </summary>
        private void ComboBoxUIFontSize_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        #endregion Controls.Font Methods

        #region Copy Menu Methods

        private void pictureBoxCreateNewCopyMenuExtension_Click(object sender, EventArgs e)
        {
            // A new, empty CopyMenuAction opens in the same editor that
            // editCopyMenuActionMenuItem_Click uses for existing actions.
            var copyMenuAction = new CopyMenuAction();
            OpenCopyMenuActionEditor(copyMenuAction);
        }

        private void pictureBoxRefreshCopyMenuExtensions_Click(object sender, EventArgs e)
        {
            RefreshListViewCopyMenuActionExtensions();
        }

        #endregion Copy Menu Methods

        /// <summary>
        /// A left click with exactly one selected item deletes it only if the cursor is within the
        /// 17-pixel strip at the left of its first column and the user confirms. Because of the
        /// short-circuit, the confirmation box is shown only after the position check passes. The
        /// position comes from Cursor.Position converted to client coordinates.
        /// </summary>
        private void lvIgnoredApplications_MouseClick(object sender, MouseEventArgs e)
        {
            var listView = (ListView)sender;

            switch (e.Button)
            {
                case MouseButtons.Left when listView.SelectedItems.Count == 1:
                {
                    var listViewItem = listView.SelectedItems[0];

                    if (new Rectangle(listViewItem.SubItems[0].Bounds.X, listViewItem.SubItems[0].Bounds.Y,
                            17, listViewItem.SubItems[0].Bounds.Height)
                        .Contains(listView.PointToClient(Cursor.Position)) &&
                        InformationManager.ShowMessageBox(Strings.IgnoredAppDeleteConfirmation, this,
                            MessageBoxIcon.Question, null, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The row Tag holds the application path, matched case-insensitively
                        // against IgnoredApps. The row is removed from the list view only if
                        // removal from the manager's list succeeds.
                        if (listViewItem.Tag is string filePath)
                        {
                            var deletedItem =
                                IgnoredApplicationsManager.Instance.IgnoredApps.FirstOrDefault(ia =>
                                    ia.Path.Equals(filePath, StringComparison.OrdinalIgnoreCase));

                            if (deletedItem != null && IgnoredApplicationsManager.Instance.IgnoredApps.Remove(deletedItem))
                            {
                                var index = lvIgnoredApplications.SelectedIndices[0];
                                lvIgnoredApplications.Items.RemoveAt(index);
                            }
                        }
                    }

                    break;
                }
                case MouseButtons.Right:
                {
                    // The ignored application context menu opens only for a single selection, and
                    // only when the click is inside the focused item.
                    if (listView.SelectedItems.Count == 1 && listView.FocusedItem.Bounds.Contains(e.Location))
                    {
                        var contextMenuStrip = CreateIgnoredApplicationsContextMenu(listView);

                        contextMenuStrip?.Show(Cursor.Position);
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Shows a hand cursor while the pointer is in a 17-pixel-wide region starting at x 4 and
        /// at the hovered item's top, and the default cursor elsewhere on an item. Nothing changes
        /// when no item is under the pointer.
        /// </summary>
        private void LvIgnoredApplications_MouseMove(object sender, MouseEventArgs e)
        {
            var listView = (ListView)sender;
            var point = listView.PointToClient(Cursor.Position);
            var listViewItem = listView.GetItemAt(point.X, point.Y);

            if (listViewItem != null)
            {
                var mouseRegion = new Rectangle(4, listViewItem.Position.Y, 17,
                    listViewItem.Bounds.Height * (listView.Items.Count + listViewItem.Position.Y));

                if (mouseRegion.Contains(e.Location))
                {
                    Cursor.Current = Cursors.Hand;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }


        private void listViewCopyMenuActionExtensions_MouseClick(object sender, MouseEventArgs e)
        {
            // The flag is set on every click, and while it is true
            // listViewCopyMenuActionExtensions_ItemCheck puts back the current value, so clicks
            // cannot toggle the item checkboxes.
            _disableListViewCopyMenuActionExtensionsItemCheck = true;

            switch (e.Button)
            {
                case MouseButtons.Left:
                    break;
                case MouseButtons.Right:
                    var listView = (ListView)sender;

                    // The extension context menu opens only for a single selected item, and only
                    // when the click is inside the focused item's bounds.
                    if (listView.SelectedItems.Count == 1 &&
                        listView.FocusedItem.Bounds.Contains(e.Location))
                    {
                        var contextMenuStrip = CreateListViewCopyMenuActionExtensionsContextMenu(listView);

                        contextMenuStrip?.Show(Cursor.Position);
                    }

                    break;
            }
        }

        private void listViewCopyMenuActionExtensions_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_disableListViewCopyMenuActionExtensionsItemCheck)
            {
                // Assigning the current value to NewValue cancels the check change before it is
                // applied.
                e.NewValue = e.CurrentValue;
            }
        }

        private void editCopyMenuActionMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item Tag carries the action to edit, and the same editor opens as for a new
            // extension.
            var copyMenuAction = ((ToolStripMenuItem)sender).Tag as CopyMenuAction;
            OpenCopyMenuActionEditor(copyMenuAction);
        }

        private void deleteCopyMenuActionMenuItem_Click(object sender, EventArgs e)
        {
            var copyMenuAction = ((ToolStripMenuItem)sender).Tag as CopyMenuAction;

            // The confirmation shows the action's title, its upper-cased type and its folder from
            // CopyMenuManager. The delete runs only after Yes, and the row at SelectedIndices[0]
            // is removed only when DeleteCopyMenuAction returns true. The context menu that calls
            // this needs exactly one selected item.
            if (InformationManager.ShowMessageBox(
                    $"{Strings.DeleteCopyMenuExtensionConfirmation}{Environment.NewLine}{Strings.Title}: {copyMenuAction.Title}{Environment.NewLine}{Strings.Type}: {copyMenuAction.ActionType.ToString().ToUpper()}{Environment.NewLine}{Strings.Folder}: {CopyMenuManager.GetCopyMenuActionFolder(copyMenuAction)}",
                    this, MessageBoxIcon.Question, null, MessageBoxButtons.YesNo) == DialogResult.Yes &&
                CopyMenuManager.DeleteCopyMenuAction(copyMenuAction))
            {
                var index = listViewCopyMenuActionExtensions.SelectedIndices[0];
                listViewCopyMenuActionExtensions.Items.RemoveAt(index);
            }
        }

        private void lvIgnoredApplications_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key asks once for all selected rows. Each row whose Tag path matches an
            // ignored application, ignoring case, is removed from the manager's list and then from
            // the list view.
            if (e.KeyCode == Keys.Delete)
            {
                if (lvIgnoredApplications.SelectedItems != null &&
                    InformationManager.ShowMessageBox(Strings.IgnoredAppDeleteConfirmation, this,
                        MessageBoxIcon.Question, null, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    foreach (ListViewItem listViewItem in lvIgnoredApplications.SelectedItems)
                    {
                        if (listViewItem.Tag is string filePath)
                        {
                            var deletedItem =
                                IgnoredApplicationsManager.Instance.IgnoredApps.FirstOrDefault(ia =>
                                    ia.Path.Equals(filePath, StringComparison.OrdinalIgnoreCase));

                            if (deletedItem != null && 
                                IgnoredApplicationsManager.Instance.IgnoredApps.Remove(deletedItem))
                            {
                                var index = lvIgnoredApplications.SelectedIndices[0];
                                lvIgnoredApplications.Items.RemoveAt(index);
                            }
                        }
                    }
                }
            }
        }
    }

}
