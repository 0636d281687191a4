/*
 * Handles much of the configuration window's user input: recording and restoring global hotkeys,
 * renaming and managing saved-clip folders, enabling dependent clip options, previewing the UI
 * font size, and managing the copy-menu extension and ignored-application lists. Each hotkey text
 * box carries its GlobalHotKeysModel in Tag, and edits change that live model in place, so
 * RestorePreviousGlobalHotKeys can later copy the keys back from the paired snapshot in
 * _globalHotKeysModelPairs and re-register them against _managerWindowHandle. Folder renaming uses
 * one shared _editBox, whose Tag holds the row index that the key-press and lost-focus handlers
 * read back. The Tag of checkBoxEnableAll is a bool guard: only while it is true does a change fan
 * out to every hotkey check box.
 */
using VelriNia.Common;
using VelriNia.Common.Extensions;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.ScreenCapture.ScreenOverlayEditor;
using CommonMark;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.Versioning;
using System.Speech.Recognition;
using System.Speech.Synthesis;
using System.Web;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    public partial class ConfigurationWindow : Form
    {
        private void SetGlobalKeys(TextBox textBox, KeyEventArgs e)
        {
            // The box's Tag must hold a GlobalHotKeysModel. It is marked Modified before any
            // branch runs, even when the key press ends up changing nothing.
            GlobalHotKeysModel globalHotKeysModel = (GlobalHotKeysModel)textBox.Tag;
            globalHotKeysModel.Modified = true;

            // The modifier flags held down together with the pressed key. They decide which of the
            // branches below runs.
            Keys modifiers = e.Modifiers;

            // Escape and Backspace leave the model's keys as they are. Only the display refresh at
            // the end runs.
            if (e.KeyData == Keys.Escape || e.KeyData == Keys.Back)
            {
            }
            else if ((int)modifiers == 0)
            {
                // With no modifier held, only the Print Screen key in the screenshot box is
                // accepted. Any other bare key is ignored.
                if (textBox.Name == "textBoxGlobalScreenshotKeys" && e.KeyCode == Keys.Snapshot)
                {
                    // The old binding for this Id is released first, because the model's keys are
                    // about to be overwritten.
                    WinApiManager.UnregisterHotKeys(_managerWindowHandle, globalHotKeysModel.Id);

                    // Print Screen is stored as the main key with no modifiers. It is marked
                    // enabled and not failed, but it is not registered here.
                    globalHotKeysModel.Key1 = 0;
                    globalHotKeysModel.Key2 = 0;
                    globalHotKeysModel.Key3 = Keys.Snapshot;
                    globalHotKeysModel.RegistrationFailed = false;
                    globalHotKeysModel.Enabled = true;
                }
            }
            else if (!(e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu))
            {
                // Modifiers.ToString() yields the set flags separated by commas, for example
                // "Shift, Control". A count of 1 or 2 means one or two modifiers, so a
                // three-modifier chord is ignored.
                var strings = modifiers.ToString().Split(',');
                if (strings.Length == 1 || strings.Length == 2)
                {
                    // A non-null result is shown to the user with its full description, and the
                    // model is left unchanged.
                    GlobalHotKeysModel hkModelGnerated = KeyboardManager.GetWindowsGlobalHotKeys(e.KeyCode, e.Modifiers);
                    if (hkModelGnerated != null)
                    {
                        string hkFullDescription = hkModelGnerated.GetHotKeysAsString(true);
                        string message = string.Format(Strings.WindowsKeyboardShortcutMessage, hkFullDescription);
                        InformationManager.ShowMessageBox(message, this, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Builds the ordered key list. Control is always inserted at the front and
                        // other modifiers are appended, so the pressed key ends up last.
                        List<Keys> keys = new List<Keys>();
                        foreach (string value in strings)
                        {
                            Keys keyblValue = new Keys();
                            // The split parts are passed unchanged, including any leading space,
                            // to GetKeyByAbbreviation. Parts it does not recognise are skipped.
                            if (value.GetKeyByAbbreviation(out keyblValue))
                            {
                                if (keyblValue == Keys.Control)
                                    keys.Insert(0, keyblValue);
                                else
                                    keys.Add(keyblValue);
                            }
                        }
                        keys.Add(e.KeyCode);
                        // Control+Shift plus a digit key is rejected. Keys.D0 to Keys.D9 are 48 to
                        // 57, so Ctrl+Shift+5 gives [Control, Shift, D5 = 53] and hits this
                        // branch. This return also skips the display refresh at the end.
                        if (keys.Count == 3 && keys[0] == Keys.Control && keys[1] == Keys.Shift && (int)keys[2] >= 48 && (int)keys[2] <= 57)
                            return;

                        // An empty or whitespace combination string leaves the model untouched.
                        string keyCombination = keys.ToArray().GetKeyCombination(true);
                        if (!string.IsNullOrWhiteSpace(keyCombination))
                        {
                            // ORs the ModifierKeys flag of each key in the list. The pressed key
                            // contributes nothing unless it is itself a modifier.
                            var modifierKey = VelriNia.Common.Types.ModifierKeys.None;
                            foreach (Keys key in keys)
                            {
                                var modifier = key.GetModifierKey();
                                if (modifier != VelriNia.Common.Types.ModifierKeys.None)
                                    modifierKey |= modifier;
                            }

                            // Reaching here with no modifier flag means none of the listed keys
                            // mapped to one, and the method throws.
                            if (modifierKey == VelriNia.Common.Types.ModifierKeys.None)
                                throw new Exception("There are no modifiers.");

                            // The combination string is parsed back into a temporary model. Only
                            // its three keys are copied, so the live model keeps its Id and stays
                            // the same object as the box's Tag.
                            GlobalHotKeysModel globalHotKeysModel1 = GlobalHotKeysModel.CreateGlobalHotKeysModel(keyCombination, "+");
                            WinApiManager.UnregisterHotKeys(_managerWindowHandle, globalHotKeysModel.Id);

                            globalHotKeysModel.Key1 = globalHotKeysModel1.Key1;
                            globalHotKeysModel.Key2 = globalHotKeysModel1.Key2;
                            globalHotKeysModel.Key3 = globalHotKeysModel1.Key3;
                            globalHotKeysModel.Enabled = true;
                            // Registers using the ModifierKeys flags and the pressed key's
                            // KeyValue. A false return is stored as RegistrationFailed instead of
                            // reverting the keys.
                            globalHotKeysModel.RegistrationFailed = !WinApiManager.RegisterHotKeys(_managerWindowHandle, globalHotKeysModel.Id, (uint)modifierKey, (uint)e.KeyValue);
                        }
                    }
                }
            }

            // Redraws the box from the model after every accepted or ignored key, except on the
            // early return above.
            DisplayGlobalHotkeys(textBox);
        }

        /// <summary>
        /// Undoes hotkey edits made in this window. Item1 of each pair is the live model and Item2
        /// is the snapshot taken earlier.
        /// </summary>
        private void RestorePreviousGlobalHotKeys()
        {
            foreach (Tuple<GlobalHotKeysModel, GlobalHotKeysModel> globalHotKeysModelPair in _globalHotKeysModelPairs)
            {
                // Models whose Modified flag is not set are skipped, so their current registration
                // stays as it is.
                if (globalHotKeysModelPair.Item1.Modified)
                {
                    if (globalHotKeysModelPair.Item1.Enabled)
                    {
                        // The current binding is dropped before the keys are overwritten. A
                        // disabled model has nothing to release.
                        WinApiManager.UnregisterHotKeys(_managerWindowHandle, globalHotKeysModelPair.Item1.Id);
                    }

                    globalHotKeysModelPair.Item1.Key1 = globalHotKeysModelPair.Item2.Key1;
                    globalHotKeysModelPair.Item1.Key2 = globalHotKeysModelPair.Item2.Key2;
                    globalHotKeysModelPair.Item1.Key3 = globalHotKeysModelPair.Item2.Key3;
                    globalHotKeysModelPair.Item1.Modified = false;
                    globalHotKeysModelPair.Item1.Enabled = globalHotKeysModelPair.Item2.Enabled;

                    if (globalHotKeysModelPair.Item1.Enabled)
                    {
                        // Re-registers the restored keys, passing Key1 and Key2 ORed together as
                        // the modifier argument and Key3 as the key. A failure is recorded in
                        // RegistrationFailed.
                        globalHotKeysModelPair.Item1.RegistrationFailed = !WinApiManager.RegisterHotKeys(_managerWindowHandle, globalHotKeysModelPair.Item1.Id, (uint)(globalHotKeysModelPair.Item1.Key1 | globalHotKeysModelPair.Item1.Key2), (uint)globalHotKeysModelPair.Item1.Key3);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the earlier ignored-applications list back only when it differs from the
        /// manager's current state.
        /// </summary>
        private void RestorePreviousIgnoredApps()
        {
            if (!IgnoredApplicationsManager.Instance.CompareIgnoredApps(_previousIgnoredApps))
            {
                IgnoredApplicationsManager.Instance.SaveState(_previousIgnoredApps);
            }
        }

        /// <summary>
        /// The Tag is a bool guard. Code that sets Checked while Tag is false changes only this box
        /// and not the others.
        /// </summary>
        private void checkBoxEnableAll_CheckedChanged(object sender, EventArgs e)
        {
            //Check if this is the control the user clicked
            if ((bool)((CheckBox)sender).Tag)
            {
                if (((CheckBox)sender).Checked)
                {
                    // The label always names the opposite action: "Disable all" while checked and
                    // "Enable all" while unchecked.
                    lblEnableAllHotkeys.Text = " " + Strings.DisableAll;
                    _globalHotKeysCheckBoxes.ForEach(c => { ((CheckBox)c).Checked = true; });
                }
                else
                {
                    lblEnableAllHotkeys.Text = " " + Strings.EnableAll;
                    _globalHotKeysCheckBoxes.ForEach(c => { ((CheckBox)c).Checked = false; });
                }
            }
        }

        /// <summary>
        /// Left clicks do nothing here. A right click opens the folder context menu only when the
        /// pointer is inside the focused row.
        /// </summary>
        private void listViewFolders_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    return;
                case MouseButtons.Right:
                    ListViewEx listView = (ListViewEx)sender;
                    if (listView.FocusedItem.Bounds.Contains(e.Location))
                    {
                        // The menu builder may return null, and then nothing is shown.
                        ContextMenuStrip contextMenuStrip = CreateListViewFoldersContextMenu(listView);
                        if (contextMenuStrip != null)
                        {
                            contextMenuStrip.Show(Cursor.Position);
                        }
                    }
                    break;
            }
        }

        private void renameRootFolderMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Tag holds the row index to rename.
            int tag = (int)((ToolStripMenuItem)sender).Tag;
            ChangeSavedClipFolderCustomName(tag);
        }

        /// <summary>
        /// Overlays the shared _editBox on the first column of the given row so the folder's custom
        /// name can be edited in place.
        /// </summary>
        private void ChangeSavedClipFolderCustomName(int itemIndex)
        {
            ListViewItem listViewItem = this.listViewFolders.Items[itemIndex];
            ListViewItem.ListViewSubItem folderNameSubItem = listViewItem.SubItems[0];
            // Stores the row index so editBox_KeyPress and editBox_LostFocus can find the row
            // again.
            this._editBox.Tag = listViewItem.Index;
            // In WinForms, SubItems[0].Bounds covers the whole row. Subtracting the other columns
            // leaves the first column's width; for example, a 400-pixel row with columns of 100
            // and 80 gives 220.
            int width = folderNameSubItem.Bounds.Width;

            for (int i = 1; i < listViewItem.SubItems.Count; ++i)
            {
                width -= listViewItem.SubItems[i].Bounds.Width;
            }

            this._editBox.Size = new Size(width, folderNameSubItem.Bounds.Height);
            this._editBox.Location = new Point(folderNameSubItem.Bounds.X, folderNameSubItem.Bounds.Y);
            this._editBox.Show();
            // The text is set after Show. SelectAll then Focus make the first keystroke replace
            // the old name.
            this._editBox.Text = folderNameSubItem.Text;
            this._editBox.SelectAll();
            this._editBox.Focus();
        }

        private void editRootFolderMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Tag holds a string that is passed straight to EditRootFolder.
            string tag = (string)((ToolStripMenuItem)sender).Tag;
            EditRootFolder(tag);
        }

        private void editBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var txtBox = (TextBox)sender;
            int tag = (int)txtBox.Tag;
            // Tag is the row index stored by ChangeSavedClipFolderCustomName.
            string text = txtBox.Text.Trim();

            // KeyChar is compared with Keys values. Return is 13 and Escape is 27, which match the
            // carriage-return and escape characters.
            switch ((int)e.KeyChar)
            {
                case (int)Keys.Return:

                    // Strips every '|' from the trimmed text. For example, "  My|Clips " becomes
                    // "MyClips" with length 7. Blank input or input made only of '|' ends up empty
                    // and is rejected below.
                    var customName = (string.IsNullOrWhiteSpace(text) ? text : text.Replace(char.ToString('|'), string.Empty));
                    // Character limit: 50
                    if (customName.Length > 0 && customName.Length <= 50)
                    {
                        // The row's Tag holds its FolderData, which is changed in place.
                        FolderData folderData = (FolderData)this.listViewFolders.Items[tag].Tag;
                        // Has the CustomName value be changed?
                        if (string.IsNullOrWhiteSpace(folderData.CustomName) || !folderData.CustomName.Equals(customName))
                        {
                            // The list is rebuilt only when the name actually changed.
                            // SetFlag(true) is then called, while FormClosing calls SetFlag(false)
                            // when the window is not closed with Yes.
                            folderData.CustomName = customName;
                            InitListViewFolders();
                            SetFlag(true);
                        }
                        // Hides the editor and reselects the row by index so keyboard focus
                        // returns to the list.
                        txtBox.Hide();
                        listViewFolders.Focus();
                        listViewFolders.Items[tag].Selected = true;
                    }
                    else
                    {
                        // An invalid name keeps the editor open with its text and shows the
                        // 50-character limit in the message.
                        InformationManager.ShowMessageBox(string.Format(Strings.CustomFolderNameEmptyOrTooLongMessage, 50), this, MessageBoxIcon.Exclamation);
                    }
                    break;

                case (int)Keys.Escape:
                    // Escape closes the editor without saving.
                    txtBox.Hide();
                    listViewFolders.Focus();
                    listViewFolders.Items[tag].Selected = true;
                    break;
            }
        }

        /// <summary>
        /// Losing focus for any reason discards the edit. Only Return saves a name.
        /// </summary>
        private void editBox_LostFocus(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            txtBox.Hide();
            int tag = (int)txtBox.Tag;
            this.listViewFolders.Focus();
            this.listViewFolders.Items[tag].Selected = true;
        }

        private void disconnectRootFolderMenuItem_Click(object sender, EventArgs e)
        {
            DeleteFolders();
        }

        private void fileSystemMonitoringMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag pairs a folder Guid with a string. A null string disables monitoring for
            // that folder, and any other value enables it with that string.
            Tuple<Guid, string> tag = (Tuple<Guid, string>)((ToolStripMenuItem)sender).Tag;
            Guid item1 = tag.Item1;
            string item2 = tag.Item2;

            if (item2 == null)
            {
                FileSystemManager.DisableFileSystemMonitor(item1);
            }
            else
            {
                FileSystemManager.EnableFileSystemMonitor(item1, item2);
            }

            // Rebuilds the list so the row shows the new monitoring state.
            InitListViewFolders();
        }

        /// <summary>
        /// Makes sure that the resizing on the ListViewFolder control does not exceed a given minimum width.
        /// </summary>
        private void listViewFolders_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            // Casting to uint turns any negative index into a large number, so only columns 0 and
            // 1 are clamped. Widths at or above the minimum pass through.
            if ((uint)columnIndex > 1U || e.NewWidth >= ListViewFoldersColumnMinWidth)
            {
                return;
            }
            // Both sets the width to the minimum and cancels the drag. For example, with a minimum
            // of 100, dragging to 60 leaves the column at 100.
            e.NewWidth = ListViewFoldersColumnMinWidth;
            e.Cancel = true;
        }

        private void numericUpDownMaxNumberLatestClips_KeyUp(object sender, KeyEventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            // In WinForms, reading NumericUpDown.Value parses and applies any text typed so far,
            // so this line commits the value on each key release even though the local is unused.
            decimal num = numericUpDown.Value;
        }

        private void numericUpDownMaxNumberLatestClipsContextMenu_LostFocus(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            // Rewrites the text from the committed value using the invariant culture, so leftover
            // typed text is replaced and the decimal separator is always '.'.
            numericUpDown.Text = numericUpDown.Value.ToString((IFormatProvider)CultureInfo.InvariantCulture);
        }

        private void numericUpDownMaxNumberLatestClipsContextMenu_KeyUp(object sender, KeyEventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            // Reading Value commits the typed text, the same as in the other KeyUp handlers.
            decimal num = numericUpDown.Value;
        }

        private void numericUpDownMaxNumberLatestClips_LostFocus(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            // Replaces the typed text with the committed value, formatted in the invariant
            // culture.
            numericUpDown.Text = numericUpDown.Value.ToString((IFormatProvider)CultureInfo.InvariantCulture);
        }

        private void numericUpDownScreenRecordDurationInSeconds_KeyUp(object sender, KeyEventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            // Reading Value commits the typed duration text.
            decimal num = numericUpDown.Value;
        }

        private void numericUpDownScreenRecordDurationInSeconds_LostFocus(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            // Normalises the displayed duration to the committed value in the invariant culture.
            numericUpDown.Text = numericUpDown.Value.ToString((IFormatProvider)CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// When text clips are included, the size-exclusion check box becomes available, and the
        /// size field and its label follow that box's state. When they are excluded, all three are
        /// disabled.
        /// </summary>
        private void checkBoxIncludeTextInLatestClips_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                this.checkBoxExcludeTextClipsSize.Enabled = true;
                // Enables the size field and label only if the exclusion box is already checked.
                this.numericUpDownExcludeTextClipsSize.Enabled = this.lblExcludeTextClipsFormat.Enabled = this.checkBoxExcludeTextClipsSize.Checked;
            }
            else
                this.checkBoxExcludeTextClipsSize.Enabled = this.numericUpDownExcludeTextClipsSize.Enabled = this.lblExcludeTextClipsFormat.Enabled = false;
        }

        private void checkBoxExcludeTextClipsSize_CheckedChanged(object sender, EventArgs e)
        {
            // The size field and its format label are enabled exactly when the exclusion box is
            // checked.
            numericUpDownExcludeTextClipsSize.Enabled = this.lblExcludeTextClipsFormat.Enabled = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Follows the same enable chain as the text options, applied to image clips.
        /// </summary>
        private void checkBoxIncludeImageInLatestClips_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                this.checkBoxExcludeImageClipsSize.Enabled = true;
                // Image size controls follow the image exclusion box once image clips are
                // included.
                this.numericUpDownExcludeImageClipsSize.Enabled = this.lblExcludeImageClipsFormat.Enabled = this.checkBoxExcludeImageClipsSize.Checked;
            }
            else
                this.checkBoxExcludeImageClipsSize.Enabled = this.numericUpDownExcludeImageClipsSize.Enabled = this.lblExcludeImageClipsFormat.Enabled = false;
        }

        private void checkBoxExcludeImageClipsSize_CheckedChanged(object sender, EventArgs e)
        {
            // The image size field and label mirror this box's state.
            numericUpDownExcludeImageClipsSize.Enabled = this.lblExcludeImageClipsFormat.Enabled = ((CheckBox)sender).Checked;
        }

        private void settingsWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than Yes calls SetFlag(false) and reapplies the language from saved
            // settings, which undoes a language preview made in this window.
            if (this.DialogResult != DialogResult.Yes)
            {
                SetFlag(false);
                InitInterfaceLanguage(Core.Settings.Instance.LanguageCode, true);
            }
        }

        private void numericUpDownUIFontSize_KeyUp(object sender, KeyEventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            decimal num = numericUpDown.Value;
        }

        private void ComboBoxUIFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue must be an int, or the cast throws.
            int selectedUiFontSize = (int)((ComboBox)sender).SelectedValue;
            this.lblUIFontSize.Text =string.Format(Strings.TextForTestingMessage, selectedUiFontSize);

            // Scales only the preview label, using a base of 11 and _defaultFontSize together with
            // the chosen size, so the user can see the size before saving.
            ScalingManager.SetFontSize(this.lblUIFontSize, 11f, _defaultFontSize, selectedUiFontSize);
        }

        /// <summary>
        /// WinForms delivers MouseWheel as HandledMouseEventArgs. Setting Handled stops the wheel
        /// from changing the selected font size.
        /// </summary>
        private void ComboBoxUIFontSize_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void pictureBoxCreateNewCopyMenuExtension_Click(object sender, EventArgs e)
        {
            // A new, empty action is passed to the same editor used for editing existing actions.
            CopyMenuAction copyMenuAction = new CopyMenuAction();
            OpenCopyMenuActionEditor(copyMenuAction);
        }

        private void pictureBoxRefreshCopyMenuExtensions_Click(object sender, EventArgs e)
        {
            RefreshListViewCopyMenuActionExtensions();
        }

        /// <summary>
        /// A left click inside the 17-pixel strip at the left edge of the first column deletes the
        /// selected application after confirmation. A right click on the focused row opens the
        /// context menu.
        /// </summary>
        private void lvIgnoredApplications_MouseClick(object sender, MouseEventArgs e)
        {
            var lv = (System.Windows.Forms.ListView)sender;
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (lv.SelectedItems.Count == 1)
                    {
                        var clickedListViewItem = lv.SelectedItems[0];
                        // The hit area starts at the first column's left edge, is 17 pixels wide
                        // and is as tall as the row. The click is tested in list-view client
                        // coordinates.
                        var deleteIconRect = new Rectangle(clickedListViewItem.SubItems[0].Bounds.X, clickedListViewItem.SubItems[0].Bounds.Y, 17, clickedListViewItem.SubItems[0].Bounds.Height);
                        var clickLocation = lv.PointToClient(Cursor.Position);

                        if (deleteIconRect.Contains(clickLocation))
                        {
                            if (InformationManager.ShowMessageBox(Strings.IgnoredAppDeleteConfirmation, this, MessageBoxIcon.Question, null, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // Rows whose Tag is not a string path are left alone.
                                if (clickedListViewItem.Tag is string filePath)
                                {
                                    // Finds the entry by path, ignoring case. The row is removed
                                    // only if the manager's list really dropped the entry.
                                    var ignoredApp = IgnoredApplicationsManager.Instance.IgnoredApps.FirstOrDefault(ia => ia.Path.Equals(filePath, StringComparison.OrdinalIgnoreCase));
                                    if (ignoredApp != null && IgnoredApplicationsManager.Instance.IgnoredApps.Remove(ignoredApp))
                                    {
                                        lvIgnoredApplications.Items.RemoveAt(clickedListViewItem.Index);
                                    }
                                }
                            }
                        }
                    }
                    break;

                case MouseButtons.Right:
                    if (lv.SelectedItems.Count == 1)
                    {
                        if (lv.FocusedItem.Bounds.Contains(e.Location))
                        {
                            // The menu builder may return null, and then nothing opens.
                            ContextMenuStrip copyMenuActionListViewContextMenuStrip = CreateIgnoredApplicationsContextMenu(lv);
                            if (copyMenuActionListViewContextMenuStrip != null)
                            {
                                copyMenuActionListViewContextMenuStrip.Show(Cursor.Position);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows a hand cursor while the pointer is over the delete strip of a row and the default
        /// cursor elsewhere over rows. Over empty space the cursor is left as it is.
        /// </summary>
        private void LvIgnoredApplications_MouseMove(object sender, MouseEventArgs e)
        {
            var lv = (System.Windows.Forms.ListView)sender;
            var location = lv.PointToClient(Cursor.Position);
            var li = lv.GetItemAt(location.X, location.Y);
            if (li != null)
            {
                // The strip starts 4 pixels from the left and is 17 pixels wide. Its height grows
                // with the number of items and the row's position.
                var deleteIconRect = new Rectangle(4, li.Position.Y, 17, li.Bounds.Height * (lv.Items.Count + li.Position.Y));
                if (deleteIconRect.Contains(e.Location))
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
            // Any mouse click sets this flag, and from then on ItemCheck reverts every check
            // change in this list.
            _disableListViewCopyMenuActionExtensionsItemCheck = true;
            switch (e.Button)
            {
                case MouseButtons.Left:
                    break;

                case MouseButtons.Right:
                    var lv = (System.Windows.Forms.ListView)sender;
                    if (lv.SelectedItems.Count == 1)
                    {
                        // The context menu is shown only when exactly one item is selected and the
                        // right click falls inside the focused row.
                        if (lv.FocusedItem.Bounds.Contains(e.Location))
                        {
                            ContextMenuStrip copyMenuActionListViewContextMenuStrip = CreateListViewCopyMenuActionExtensionsContextMenu(lv);
                            if (copyMenuActionListViewContextMenuStrip != null)
                            {
                                copyMenuActionListViewContextMenuStrip.Show(Cursor.Position);
                            }
                        }
                    }
                    break;
            }
        }

        private void listViewCopyMenuActionExtensions_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            if (_disableListViewCopyMenuActionExtensionsItemCheck)
            {
                // Assigning the current value back cancels the toggle.
                e.NewValue = e.CurrentValue; // disable checking of items via space char.
            }

        }

        private void editCopyMenuActionMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Tag carries the action to edit.
            var copyMenuAction = ((ToolStripMenuItem)sender).Tag as CopyMenuAction;
            OpenCopyMenuActionEditor(copyMenuAction);
        }

        private void deleteCopyMenuActionMenuItem_Click(object sender, EventArgs e)
        {
            var copyMenuAction = ((ToolStripMenuItem)sender).Tag as CopyMenuAction;
            // The confirmation message lists the action's title, its type in upper case and its
            // folder so the user can see what will be deleted.
            var confirmationMessage = $"{Strings.DeleteCopyMenuExtensionConfirmation}{Environment.NewLine}{Strings.Title}: {copyMenuAction.Title}{Environment.NewLine}{Strings.Type}: {copyMenuAction.ActionType.ToString().ToUpper()}{Environment.NewLine}{Strings.Folder}: {CopyMenuManager.GetCopyMenuActionFolder(copyMenuAction)}";
            if (InformationManager.ShowMessageBox(confirmationMessage, this, MessageBoxIcon.Question, null, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The row is removed only if the manager reports success. It assumes the first
                // selected index is the deleted action's row.
                if (CopyMenuManager.DeleteCopyMenuAction(copyMenuAction))
                {
                    var index = listViewCopyMenuActionExtensions.SelectedIndices[0];
                    listViewCopyMenuActionExtensions.Items.RemoveAt(index);
                }
            }
        }

        private void lvIgnoredApplications_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Delete key is handled. All selected rows are removed after a single
            // confirmation.
            if (e.KeyCode == Keys.Delete)
            {
                if (lvIgnoredApplications.SelectedItems != null)
                {
                    if (InformationManager.ShowMessageBox(Strings.IgnoredAppDeleteConfirmation, this, MessageBoxIcon.Question, null, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        foreach (ListViewItem item in lvIgnoredApplications.SelectedItems)
                        {
                            if (item.Tag is string filePath)
                            {
                                // Looks up the entry by path, ignoring case, the same way the
                                // click handler does.
                                var ignoredApp = IgnoredApplicationsManager.Instance.IgnoredApps.FirstOrDefault(ia => ia.Path.Equals(filePath, StringComparison.OrdinalIgnoreCase));
                                if (ignoredApp != null && IgnoredApplicationsManager.Instance.IgnoredApps.Remove(ignoredApp))
                                {
                                    // Removes whatever row is currently first in the selection
                                    // after each successful delete from the manager.
                                    var index = lvIgnoredApplications.SelectedIndices[0];
                                    lvIgnoredApplications.Items.RemoveAt(index);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows a replacement model in an existing hotkey box. The box must already have a Tag
        /// with the same Id; otherwise the method throws ArgumentException.
        /// </summary>
        private void UpdateGlobalHotKeysModel(TextBox textBox, CheckBox checkBox, GlobalHotKeysModel globalHotKeysModel)
        {
            if (textBox.Tag == null)
                throw new ArgumentException("textBox.Tag");
            if (((GlobalHotKeysModel)textBox.Tag).Id != globalHotKeysModel.Id)
                throw new ArgumentException("globalHotKeysModel.Id");

            // Marking it Modified lets RestorePreviousGlobalHotKeys roll it back if the window is
            // cancelled.
            globalHotKeysModel.Modified = true;
            DisplayGlobalHotkeys(textBox, globalHotKeysModel);

            // The check box reflects the model's Enabled flag.
            checkBox.CheckState = globalHotKeysModel.Enabled ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>
        /// Replaces every hotkey in settings with its default. It updates each box's Tag, text and
        /// check box but does not register the keys with Windows.
        /// </summary>
        private void btnResetHotkeysToDefaults_Click(object sender, EventArgs e)
        {
            // Each default is looked up by the settings property's name and replaces the stored
            // model.
            Core.Settings.Instance.GlobalContextMenuKeys = Core.Settings.GetDefaultHotkeysModel("GlobalContextMenuKeys");
            Core.Settings.Instance.GlobalContextMenu2Keys = Core.Settings.GetDefaultHotkeysModel("GlobalContextMenu2Keys");
            Core.Settings.Instance.GlobalContextMenuPinnedClipsHotKeys = Core.Settings.GetDefaultHotkeysModel("GlobalContextMenuPinnedClipsHotKeys");
            Core.Settings.Instance.GlobalShowActionMenuKeys = Core.Settings.GetDefaultHotkeysModel("GlobalShowActionMenuKeys");
            Core.Settings.Instance.GlobalShowTranslateMenuKeys = Core.Settings.GetDefaultHotkeysModel("GlobalShowTranslateMenuKeys");
            Core.Settings.Instance.GlobalScreenshotKeys = Core.Settings.GetDefaultHotkeysModel("GlobalScreenshotKeys");
            Core.Settings.Instance.GlobalCreateNewBlankClipKeys = Core.Settings.GetDefaultHotkeysModel("GlobalCreateNewBlankClipKeys");
            Core.Settings.Instance.GlobalOpenRecentClipInEditorKeys = Core.Settings.GetDefaultHotkeysModel("GlobalOpenRecentClipInEditorKeys");
            Core.Settings.Instance.GlobalSaveRecentClipAsFileKeys = Core.Settings.GetDefaultHotkeysModel("GlobalSaveRecentClipAsFileKeys");
            Core.Settings.Instance.GlobalAttachToClipboardKeys = Core.Settings.GetDefaultHotkeysModel("GlobalAttachToClipboardKeys");
            Core.Settings.Instance.GlobalSimplifyFormattingKeys = Core.Settings.GetDefaultHotkeysModel("GlobalSimplifyFormattingKeys");
            Core.Settings.Instance.GlobalScreenRecordingGifKeys = Core.Settings.GetDefaultHotkeysModel("GlobalScreenRecordingGifKeys");
            Core.Settings.Instance.GlobalScreenRecordingMp4Keys = Core.Settings.GetDefaultHotkeysModel("GlobalScreenRecordingMp4Keys");
            Core.Settings.Instance.GlobalPinnedClipsHotKeys = Core.Settings.GetDefaultHotkeysModel("GlobalPinnedClipsHotKeys");

            // Each box must already have a Tag with the same Id as its new default, or
            // UpdateGlobalHotKeysModel throws.
            UpdateGlobalHotKeysModel(textBoxOpenGlobalContextMenuKeys, checkBoxEnableOpenGlobalContextMenuKeys, Core.Settings.Instance.GlobalContextMenuKeys);
            UpdateGlobalHotKeysModel(textBoxOpenGlobalContextMenu2Keys, checkBoxEnableOpenGlobalContextMenu2Keys, Core.Settings.Instance.GlobalContextMenu2Keys);
            UpdateGlobalHotKeysModel(textBoxGlobalContextMenuPinnedClipsHotKeys, checkBoxEnablePinnedClipsHotKeys, Core.Settings.Instance.GlobalContextMenuPinnedClipsHotKeys);
            UpdateGlobalHotKeysModel(textBoxShowActionMenuKeys, checkBoxShowActionMenuKeys, Core.Settings.Instance.GlobalShowActionMenuKeys);
            UpdateGlobalHotKeysModel(textBoxShowTranslateMenuKeys, checkBoxShowTranslateMenuKeys, Core.Settings.Instance.GlobalShowTranslateMenuKeys);
            UpdateGlobalHotKeysModel(textBoxGlobalScreenshotKeys, checkBoxEnableScreenshotKeys, Core.Settings.Instance.GlobalScreenshotKeys);
            UpdateGlobalHotKeysModel(textBoxCreateNewBlankClipKeys, checkBoxCreateNewBlankClipKeys, Core.Settings.Instance.GlobalCreateNewBlankClipKeys);
            UpdateGlobalHotKeysModel(textBoxOpenRecentClipInEditorKeys, checkBoxOpenRecentClipInEditorKeys, Core.Settings.Instance.GlobalOpenRecentClipInEditorKeys);
            UpdateGlobalHotKeysModel(textBoxSaveRecentClipAsFileKeys, checkBoxSaveRecentClipAsFileKeys, Core.Settings.Instance.GlobalSaveRecentClipAsFileKeys);
            UpdateGlobalHotKeysModel(textBoxAttachToClipboardKeys, checkBoxEnableAttachToClipboardKeys, Core.Settings.Instance.GlobalAttachToClipboardKeys);
            UpdateGlobalHotKeysModel(textBoxSimplifyFormattingKeys, checkBoxSimplifyFormattingKeys, Core.Settings.Instance.GlobalSimplifyFormattingKeys);
            UpdateGlobalHotKeysModel(textBoxScreenRecordGifKeys, checkBoxScreenRecordGifKeys, Core.Settings.Instance.GlobalScreenRecordingGifKeys);
            UpdateGlobalHotKeysModel(textBoxScreenRecordMp4Keys, checkBoxScreenRecordMp4Keys, Core.Settings.Instance.GlobalScreenRecordingMp4Keys);
            UpdateGlobalHotKeysModel(textBoxEnablePinnedHotKeys, checkBoxEnablePinnedHotKeys, Core.Settings.Instance.GlobalPinnedClipsHotKeys);

            // Clearing the guard stops checkBoxEnableAll_CheckedChanged from pushing this value to
            // every box. The master box ends up checked only if every hotkey box is checked, and
            // the guard is then restored.
            checkBoxEnableAll.Tag = false;
            checkBoxEnableAll.Checked = _globalHotKeysCheckBoxes.All(c => ((CheckBox)c).Checked);
            checkBoxEnableAll.Tag = true;
        }
    }
}
