/*
 * Fills and localizes the configuration window's Content, Connected Folders, View, App List and
 * Actions tabs from Core.Settings.Instance and the manager classes. Most combo boxes follow one
 * pattern: a Dictionary<int, string> or manager dictionary is bound through a BindingSource, with
 * Key as the value and Value as the text, and the current setting is then selected by matching its
 * key. The ignored-applications and copy-menu-action lists each have an Init method that builds
 * columns and attaches handlers, and a Reinit method that only refills rows. Their context menus
 * store a path or action in each menu item's Tag, which the click handlers use to find the entry
 * again. Shared state used here includes _savedRootFolders, _editBox and
 * _disableListViewCopyMenuActionExtensionsItemCheck.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
using VelriNia.Localization;
using VelriNia.Manager;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.ScreenCapture;
using VelriNia.ScreenCapture.Recording;
using VelriNia.Common.Log;
using VelriNia.Manager.Models;
using VelriNia.Manager.Helpers;
using System.IO;
using VelriNia.Manager.Core.Actions;
using VelriNia.Common;

namespace VelriNia.Manager.Forms
{
    public partial class ConfigurationWindow : Form
    {
        #region Localized methods

        #region Content Tab

        /// <summary>
        /// Loads the text, image and file entry-format settings into their checkboxes and size
        /// spinners, sets which controls are enabled, and then lays out each "exclude larger than"
        /// row so it fits its panel.
        /// </summary>
        void InitEntryFormats()
        {
            // AutoSize is turned on first so each checkbox measures its localized text; the width
            // checks below compare that natural width with the room available.
            checkBoxExcludeTextClipsSize.AutoSize = true;
            checkBoxExcludeImageClipsSize.AutoSize = true;

            //text
            checkBoxExcludeTextClipsSize.Checked = Core.Settings.Instance.EntryFormats.Text.UseMaxLimit;
            checkBoxIncludeTextInLatestClips.Checked = Core.Settings.Instance.EntryFormats.Text.Included;
            // The range is set before Value because NumericUpDown throws
            // ArgumentOutOfRangeException when Value falls outside Minimum..Maximum; the stored
            // byte limit, once converted, must therefore land between 1 and 100000.
            numericUpDownExcludeTextClipsSize.DecimalPlaces = 0;
            numericUpDownExcludeTextClipsSize.Minimum = 1;
            numericUpDownExcludeTextClipsSize.Maximum = 100000;
            numericUpDownExcludeTextClipsSize.Increment = 1;
            numericUpDownExcludeTextClipsSize.Value = FileManager.ConvertBytesToKilobytes(Core.Settings.Instance.EntryFormats.Text.MaxBytesLength);

            //image
            checkBoxExcludeImageClipsSize.Checked = Core.Settings.Instance.EntryFormats.Image.UseMaxLimit;
            checkBoxIncludeImageInLatestClips.Checked = Core.Settings.Instance.EntryFormats.Image.Included;
            numericUpDownExcludeImageClipsSize.DecimalPlaces = 0;
            numericUpDownExcludeImageClipsSize.Minimum = 1;
            numericUpDownExcludeImageClipsSize.Maximum = 100000;
            numericUpDownExcludeImageClipsSize.Increment = 1;
            numericUpDownExcludeImageClipsSize.Value = FileManager.ConvertBytesToKilobytes(Core.Settings.Instance.EntryFormats.Image.MaxBytesLength);

            //file
            checkBoxIncludeFileInLatestClips.Checked = Core.Settings.Instance.EntryFormats.File.Included;

            // A size limit only matters for an included format: the limit checkbox is enabled only
            // when its format is included, and the spinner and unit label are enabled only when
            // that checkbox is both enabled and checked.
            checkBoxExcludeTextClipsSize.Enabled = checkBoxIncludeTextInLatestClips.Checked;
            numericUpDownExcludeTextClipsSize.Enabled = lblExcludeTextClipsFormat.Enabled = checkBoxExcludeTextClipsSize.Enabled ? checkBoxExcludeTextClipsSize.Checked : false;

            checkBoxExcludeImageClipsSize.Enabled = checkBoxIncludeImageInLatestClips.Checked;
            numericUpDownExcludeImageClipsSize.Enabled = lblExcludeImageClipsFormat.Enabled = checkBoxExcludeImageClipsSize.Enabled ? checkBoxExcludeImageClipsSize.Checked : false;

            // The space left for the checkbox is the panel width minus its X offset, the spinner,
            // the label and two 2-pixel gaps. For example, width 400, X 3, spinner 60 and label 30
            // give 400 - 97 = 303, so a 350-pixel checkbox is cut to 303.
            var w = panelExcludeText.ClientSize.Width;
            var nudwidth = numericUpDownExcludeTextClipsSize.Width;
            var tbwidth = lblExcludeTextClipsFormat.Width;
            var val1 = checkBoxExcludeTextClipsSize.Location.X + nudwidth + 2 + tbwidth + 2;
            var wid1 = w - val1;
            if (checkBoxExcludeTextClipsSize.Width > wid1)
            {
                checkBoxExcludeTextClipsSize.AutoSize = false;
                checkBoxExcludeTextClipsSize.Width = wid1;
            }
            // The spinner is placed right after the checkbox's final width and the label 2 pixels
            // after the spinner; in the example above they land at X 306 and X 368, which leaves 2
            // pixels before the panel edge.
            numericUpDownExcludeTextClipsSize.Location = new System.Drawing.Point(checkBoxExcludeTextClipsSize.Location.X + checkBoxExcludeTextClipsSize.Width, numericUpDownExcludeTextClipsSize.Location.Y);
            lblExcludeTextClipsFormat.Location = new System.Drawing.Point(numericUpDownExcludeTextClipsSize.Location.X + nudwidth + 2, lblExcludeTextClipsFormat.Location.Y);

            // Uses the same fitting calculation for the image row inside panelExcludeImage.
            var w2 = panelExcludeImage.ClientSize.Width;
            var nudwidth2 = numericUpDownExcludeImageClipsSize.Width;
            var tbwidth2 = lblExcludeImageClipsFormat.Width;
            var val2 = checkBoxExcludeImageClipsSize.Location.X + nudwidth2 + 2 + tbwidth2 + 2;
            var wid2 = w2 - val2;
            if (checkBoxExcludeImageClipsSize.Width > wid2)
            {
                checkBoxExcludeImageClipsSize.AutoSize = false;
                checkBoxExcludeImageClipsSize.Width = wid2;
            }
            numericUpDownExcludeImageClipsSize.Location = new System.Drawing.Point(checkBoxExcludeImageClipsSize.Location.X + checkBoxExcludeImageClipsSize.Width, numericUpDownExcludeImageClipsSize.Location.Y);
            lblExcludeImageClipsFormat.Location = new System.Drawing.Point(numericUpDownExcludeImageClipsSize.Location.X + nudwidth2 + 2, lblExcludeImageClipsFormat.Location.Y);
        }

        /// <summary>
        /// Builds the close-action choices from the CloseAppActions values and selects the one
        /// stored in the settings.
        /// </summary>
        void InitComboBoxExitPromptActions()
        {
            var actions = new Dictionary<int, string>();
            foreach (var action in Enum.GetValues(typeof(CloseAppActions)))
            {
                // Only the integer values 0, 1 and 2 get a localized label; any other enum value
                // is left out of the list.
                switch ((int)action)
                {
                    case 0:
                        actions.Add(0, Strings.CloseAppActionPrompt);
                        break;
                    case 1:
                        actions.Add(1, Strings.CloseAppActionExitApplication);
                        break;
                    case 2:
                        actions.Add(2, Strings.CloseAppActionMinimizeToTray);
                        break;
                    default:
                        break;
                };
            }

            comboBoxExitPrompt.DataSource = new BindingSource(actions, null);
            comboBoxExitPrompt.DisplayMember = "Value";
            comboBoxExitPrompt.ValueMember = "Key";
            // KeyValuePair is a struct, so items are compared field by field. First() throws
            // InvalidOperationException if the saved CloseAppAction has no entry in the
            // dictionary.
            comboBoxExitPrompt.SelectedItem = comboBoxExitPrompt.Items.Cast<KeyValuePair<int, string>>().First(action => action.Key == (int)Core.Settings.Instance.CloseAppAction);
        }

        /// <summary>
        /// Binds ScreenRecordManager.Compressions to the given combo box and selects the entry
        /// whose key equals compressionInPercent; First() throws if no entry matches.
        /// </summary>
        void InitComboBoxScreenRecordCompression(ComboBox comboBox, int compressionInPercent)
        {
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.DataSource = new BindingSource(ScreenRecordManager.Compressions, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.SelectedItem = comboBox.Items.Cast<KeyValuePair<int, string>>().First(compression => compression.Key == compressionInPercent);
        }

        /// <summary>
        /// Builds a copy of ScreenRecordManager.ScreenRecordResolutions in which only the entry
        /// with key 100 gets a suffix: the original-size label for Gif output, and the
        /// maximum-resolution label for every other output type.
        /// </summary>
        void InitComboBoxScreenRecordResolution(ComboBox comboBox, int resolutionInPercent, RegionOutput screenRecordType)
        {
            string orignalSizeTxt = " (" + (screenRecordType == RegionOutput.Gif ? Strings.OriginalSize : Strings.MaxResolution) + ")";
            var resolutions = ScreenRecordManager.ScreenRecordResolutions
                .Select(t => new { Id = t.Key, Value = t.Value })
                .ToDictionary(t => t.Id, t => t.Id == 100 ? t.Value + orignalSizeTxt : t.Value);

            // DropDownList stops the user from typing values that are not in the bound dictionary.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.DataSource = new BindingSource(resolutions, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            // The resolutionInPercent argument must be one of the dictionary keys, or First()
            // throws.
            comboBox.SelectedItem = comboBox.Items.Cast<KeyValuePair<int, string>>().First(resolution => resolution.Key == resolutionInPercent);
        }

        /// <summary>
        /// Adds one checkable item for each entry in the PreviewClipTypes settings, in the
        /// dictionary's own order, and checks the item when that entry's value is true.
        /// </summary>
        void InitComboBoxExPreviewClipTypes()
        {
            foreach (var previewClipType in Core.Settings.Instance.PreviewClipTypes)
            {
                ComboBoxExItem comboBoxExItem = null;
                // Each item's Value holds the enum's integer value, and
                // ApplyNewLanguageInComboBoxExPreviewClipTypes later switches on it. A key other
                // than Text, Image or Screenshot throws ArgumentException.
                switch (previewClipType.Key)
                {
                    case PreviewClipType.Text:
                        comboBoxExItem = new ComboBoxExItem(Strings.Text, (int)PreviewClipType.Text);
                        break;
                    case PreviewClipType.Image:
                        comboBoxExItem = new ComboBoxExItem(Strings.Image, (int)PreviewClipType.Image);
                        break;
                    case PreviewClipType.Screenshot:
                        comboBoxExItem = new ComboBoxExItem(Strings.Screenshot, (int)PreviewClipType.Screenshot);
                        break;
                    default:
                        throw new ArgumentException("previewClipType.Key");
                }

                comboBoxExPreviewClipTypes.Items.Add(comboBoxExItem);

                if (previewClipType.Value)
                {
                    // Count - 1 is the index of the item just added, so the checked state goes to
                    // the matching entry.
                    comboBoxExPreviewClipTypes.SetItemChecked(comboBoxExPreviewClipTypes.Items.Count - 1, true);
                }
            }

            comboBoxExPreviewClipTypes.MaxDropDownItems = 5;
            comboBoxExPreviewClipTypes.DisplayMember = "Name";
        }

        /// <summary>
        /// Renames the existing preview-type items to the current language in place, so the checked
        /// states are kept; an unknown Value throws.
        /// </summary>
        void ApplyNewLanguageInComboBoxExPreviewClipTypes()
        {
            foreach (ComboBoxExItem comboBoxExItem in comboBoxExPreviewClipTypes.Items)
            {
                switch ((PreviewClipType)comboBoxExItem.Value)
                {
                    case PreviewClipType.Text:
                        comboBoxExItem.Name = Strings.Text;
                        break;
                    case PreviewClipType.Image:
                        comboBoxExItem.Name = Strings.Image;
                        break;
                    case PreviewClipType.Screenshot:
                        comboBoxExItem.Name = Strings.Screenshot;
                        break;
                    default:
                        throw new ArgumentException("comboBoxExItem.Value");
                }
            }
            // Only the item names changed and no items were added again, so Refresh forces the
            // control to redraw with the new text.
            comboBoxExPreviewClipTypes.Refresh();
        }

        /// <summary>
        /// Creates one LanguageItem from each lowercased LanguageShortName name and selects the
        /// item whose CountryCode equals the saved LanguageCode.
        /// </summary>
        void InitComboBoxLanguages()
        {
            var list = Enum.GetNames(typeof(LanguageShortName))
                            .Select(language => (object)new LanguageItem(language.ToString().ToLower()))
                            .ToList();
            comboBoxLanguages.Items.AddRange(list.ToArray());

            // FirstOrDefault returns null when the saved code matches no item, and the combo box
            // is then left with nothing selected.
            var listItem = list.FirstOrDefault(item => ((LanguageItem)item).CountryCode == Core.Settings.Instance.LanguageCode);
            comboBoxLanguages.SelectedItem = listItem;
        }

        /// <summary>
        /// Fills the latest-clip reuse options the same way as the exit-prompt combo box: only
        /// values 0 to 2 get labels, and First() throws if the saved action is not among them.
        /// </summary>
        void InitComboBoxWhenUsingLatestClip()
        {
            var actions = new Dictionary<int, string>();
            foreach (var action in Enum.GetValues(typeof(WhenUsingLatestClipActions)))
            {
                switch ((int)action)
                {
                    case 0:
                        actions.Add(0, Strings.MaintainItsPositionInList);
                        break;
                    case 1:
                        actions.Add(1, Strings.MoveItToTopOfList);
                        break;
                    case 2:
                        actions.Add(2, Strings.CloneNewClipAtTopOfList);
                        break;
                    default:
                        break;
                };
            }

            comboBoxWhenUsingLatestClip.DataSource = new BindingSource(actions, null);
            comboBoxWhenUsingLatestClip.DisplayMember = "Value";
            comboBoxWhenUsingLatestClip.ValueMember = "Key";
            comboBoxWhenUsingLatestClip.SelectedItem = comboBoxWhenUsingLatestClip.Items.Cast<KeyValuePair<int, string>>().First(action => action.Key == (int)Core.Settings.Instance.WhenUsingLatestClipAction);
        }

        #endregion //Content Tab

        #region Connected Folders Tab

        /// <summary>
        /// Rebuilds the connected-folders list from _savedRootFolders, sorted by folder name. Rows
        /// whose file system monitor is switched off are greyed.
        /// </summary>
        void InitListViewFolders()
        {
            // BeginUpdate/EndUpdate stop the control from redrawing on every added row.
            listViewFolders.BeginUpdate();

            //Clear all and re-populate the list view
            listViewFolders.Clear();
            // ListView.Clear also removes the columns, so they are added again. The path column
            // takes the client width left over after the 100-pixel name column.
            listViewFolders.Columns.Add(new ColumnHeader { Text = Strings.FolderName, TextAlign = HorizontalAlignment.Left, Width = 100 });
            listViewFolders.Columns.Add(new ColumnHeader { Text = Strings.FolderPath, TextAlign = HorizontalAlignment.Left, Width = listViewFolders.ClientSize.Width - 100 });

            //Sort folders.
            var folders = _savedRootFolders.OrderBy(folder => folder.FolderName);

            foreach (var folder in folders)
            {
                //Create new item
                var item = new ListViewItemEx { Tag = folder, Text = folder.FolderName };
                // The row's Tag keeps the folder object, so later handlers can reach the saved
                // folder from the row.
                item.SubItems.Add(folder.FolderPath);

                //Get the root folder and check if the FileSystemMonitor status is disabled.
                var rootFolder = ClipboardHistoryManager.GetRootFolder(folder.FolderPath);
                // A folder with no root-folder record is listed normally. If a record exists but
                // FileSystemManager returns null for its monitor status, the method throws and the
                // list stays only partly filled.
                if (rootFolder != null)
                {
                    var isFileSystemMonitorEnabled = FileSystemManager.IsFileSystemMonitorEnabled(rootFolder.Id);
                    if (isFileSystemMonitorEnabled != null)
                    {
                        if (!isFileSystemMonitorEnabled.Value)
                            item.ForeColor = System.Drawing.Color.SlateGray;
                    }
                    else
                    {
                        throw new ArgumentNullException($"The FileSystemMonitor has not been found. Folder path: {folder.FolderPath}");
                    }
                }

                listViewFolders.Items.Add(item);
            }

            listViewFolders.EndUpdate();
        }

        /// <summary>
        /// Creates the hidden text box used to edit a row's title inside listViewFolders. It is a
        /// child of the list view, limited to 50 characters, and wired to the key-press and
        /// lost-focus handlers.
        /// </summary>
        void InitEditTitleTextBox()
        {
            //Add the TextBox control hidden...
            _editBox = new TextBox();
            listViewFolders.Controls.AddRange(new Control[] { _editBox });
            _editBox.MaxLength = 50;
            _editBox.KeyPress += editBox_KeyPress;
            _editBox.LostFocus += editBox_LostFocus;
            _editBox.BackColor = Core.Settings.Instance.EditListViewRowTextBoxBackColor;
            _editBox.Hide();
        }

        #endregion //Connected Folders Tab

        #region View Tab

        /// <summary>
        /// Binds the UI font sizes and selects the current application font size. Handlers are
        /// attached before that selection, so the selection can already reach
        /// ComboBoxUIFontSize_SelectedIndexChanged.
        /// </summary>
        void InitComboBoxUIFontSize()
        {
            comboBoxUIFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxUIFontSize.DataSource = new BindingSource(ScalingManager.UIFontSizesSource, null);
            comboBoxUIFontSize.DisplayMember = "Value";
            comboBoxUIFontSize.ValueMember = "Key";
            comboBoxUIFontSize.SelectedIndexChanged += ComboBoxUIFontSize_SelectedIndexChanged;
            comboBoxUIFontSize.MouseWheel += ComboBoxUIFontSize_MouseWheel;

            // The lookup item is rebuilt as key plus "%" text, so both must equal a source entry.
            // For example, size 125 matches only (125, "125%"); if nothing matches, IndexOf gives
            // -1 and the first item is selected.
            var keyValue = new KeyValuePair<int, string>(ScalingManager.ApplicationFontSize, ScalingManager.ApplicationFontSize.ToString() + "%");
            int itemIndex = comboBoxUIFontSize.Items.IndexOf(keyValue);
            comboBoxUIFontSize.SelectedItem = comboBoxUIFontSize.Items[itemIndex == -1 ? 0 : itemIndex];
        }

        #endregion //View Tab

        #region App List Tab

        /// <summary>
        /// Sets up the ignored-applications list: columns, rows from IgnoredApplicationsManager and
        /// mouse handlers. The ItemCheck event shares the handler used by the copy-menu-actions
        /// list.
        /// </summary>
        void InitListViewAppList()
        {
            lvIgnoredApplications.BeginUpdate();

            //Clear all and re-populate the list view
            lvIgnoredApplications.Clear();
            lvIgnoredApplications.Columns.Add(new ColumnHeader { Text = Strings.ApplicationName, TextAlign = HorizontalAlignment.Left, Width = 100 });
            lvIgnoredApplications.Columns.Add(new ColumnHeader { Text = Strings.ExecutableFilePath, TextAlign = HorizontalAlignment.Left, Width = lvIgnoredApplications.ClientSize.Width - 100 });

            // Called inside BeginUpdate so filling the rows does not cause redraws.
            ReinitListViewIgnoredApplications();

            lvIgnoredApplications.MouseClick += lvIgnoredApplications_MouseClick;
            lvIgnoredApplications.ItemCheck += listViewCopyMenuActionExtensions_ItemCheck;
            lvIgnoredApplications.MouseMove += LvIgnoredApplications_MouseMove;

            lvIgnoredApplications.EndUpdate();
        }
        #endregion //App List Tab

        #region Actions Tab

        /// <summary>
        /// Sets up the copy-menu-actions list with four columns. The description column takes the
        /// client width minus 220 pixels for the other columns; for example, a width of 500 leaves
        /// 280.
        /// </summary>
        void InitListViewCopyMenuActionExtensions()
        {
            listViewCopyMenuActionExtensions.BeginUpdate();

            //Clear all and re-populate the list view
            listViewCopyMenuActionExtensions.Clear();
            listViewCopyMenuActionExtensions.Columns.Add(new ColumnHeader { Text = Strings.Title, TextAlign = HorizontalAlignment.Left, Width = 100 });
            listViewCopyMenuActionExtensions.Columns.Add(new ColumnHeader { Text = Strings.Description, TextAlign = HorizontalAlignment.Left, Width = listViewCopyMenuActionExtensions.ClientSize.Width - 100 - 60 - 60 });
            listViewCopyMenuActionExtensions.Columns.Add(new ColumnHeader { Text = Strings.Language, TextAlign = HorizontalAlignment.Left, Width = 60 });
            listViewCopyMenuActionExtensions.Columns.Add(new ColumnHeader { Text = Strings.Type, TextAlign = HorizontalAlignment.Center, Width = 60 });

            ReinitListViewCopyMenuActionExtensions();

            listViewCopyMenuActionExtensions.MouseClick += listViewCopyMenuActionExtensions_MouseClick;
            listViewCopyMenuActionExtensions.ItemCheck += listViewCopyMenuActionExtensions_ItemCheck;

            listViewCopyMenuActionExtensions.EndUpdate();
        }

        /// <summary>
        /// Clears and refills the action rows. _disableListViewCopyMenuActionExtensionsItemCheck is
        /// false during the refill and true once it ends.
        /// </summary>
        void RefreshListViewCopyMenuActionExtensions()
        {
            _disableListViewCopyMenuActionExtensionsItemCheck = false;

            // ReinitListViewCopyMenuActionExtensions only adds rows, so the old rows must be
            // removed first.
            listViewCopyMenuActionExtensions.Items.Clear();
            ReinitListViewCopyMenuActionExtensions();

            _disableListViewCopyMenuActionExtensionsItemCheck = true;
        }

        /// <summary>
        /// Replaces the ignored-application rows with a snapshot of the manager's list. Each row's
        /// Tag is the executable path, which the context menu and its handlers use to find the
        /// entry again.
        /// </summary>
        void ReinitListViewIgnoredApplications()
        {
            lvIgnoredApplications.Items.Clear();

            var apps = IgnoredApplicationsManager.Instance.IgnoredApps.ToList();
            foreach (var ia in apps)
            {
                ListViewItem item = new ListViewItem { Tag = ia.Path, Text = ia.Title };
                item.ImageIndex = 0;
                item.SubItems.Add(ia.Path);

                lvIgnoredApplications.Items.Add(item);
            }
        }

        /// <summary>
        /// While the action loader is busy, hides the actions panel and waits for
        /// ExtensionLoadingCompleted; otherwise it shows the panel and appends one row per action.
        /// </summary>
        void ReinitListViewCopyMenuActionExtensions()
        {
            if (CopyMenuManager.CopyMenuActionsLoaderIsBusy)
            {
                // The subscription is removed in the completion handler, so each busy call adds a
                // single callback that fires once.
                CopyMenuManager.ExtensionLoadingCompleted += CopyMenuManager_ExtensionLoadingCompleted;
                tableLayoutPanelTabActions.Visible = false;
            }
            else
            {
                tableLayoutPanelTabActions.Visible = true;

                var copyMenuActions = CopyMenuManager.GetCopyMenuActions();

                foreach (var copyMenuAction in copyMenuActions)
                {
                    string text;
                    // Grouped actions appear as "group \ title", with the group name looked up by
                    // its GroupId. Ungrouped actions show the title alone.
                    if (!string.IsNullOrEmpty(copyMenuAction.GroupId))
                    {
                        string groupName = LocalizationManager.GetString(copyMenuAction.GroupId);
                        text = string.Format("{0} \\ {1}", groupName, copyMenuAction.Title);
                    }
                    else
                    {
                        text = copyMenuAction.Title;
                    }

                    // The check box shows whether the action is active, so it is the opposite of
                    // Disabled. Tag keeps the action object for the context menu.
                    ListViewItem item = new ListViewItem { Tag = copyMenuAction, Text = text, Checked = !copyMenuAction.Disabled };
                    item.SubItems.Add(copyMenuAction.Description);
                    item.SubItems.Add(copyMenuAction.SourceLanguage.ToString());
                    item.SubItems.Add(copyMenuAction.ActionType.ToString().ToUpper());

                    listViewCopyMenuActionExtensions.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Called when the loader finishes. It removes itself and fills the list through
        /// FormHelper.ExecuteOnMainThread with this form.
        /// </summary>
        void CopyMenuManager_ExtensionLoadingCompleted(object sender, EventArgs e)
        {
            FormHelper.ExecuteOnMainThread(this, () =>
            {
                CopyMenuManager.ExtensionLoadingCompleted -= CopyMenuManager_ExtensionLoadingCompleted;
                ReinitListViewCopyMenuActionExtensions();
            });
        }

        /// <summary>
        /// Builds an Edit/Delete menu for the row under the mouse pointer. It returns null when no
        /// row with a Tag is there, or when the Tag is not a string, which is also logged.
        /// </summary>
        ContextMenuStrip CreateIgnoredApplicationsContextMenu(ListView owner)
        {
            ContextMenuStrip menu = null;
            // Control.MousePosition is in screen coordinates and HitTest needs client coordinates,
            // so the point is converted first.
            var point = owner.PointToClient(Control.MousePosition);
            var item = owner.HitTest(point);
            if (item.Item != null && item.Item.Tag != null)
            {
                var filePath = item.Item.Tag as string;
                if (filePath != null)
                {
                    menu = new ContextMenuStrip();

                    //Edit
                    var menuItem = new ToolStripMenuItem
                    {
                        Tag = filePath,
                        Name = "editIgnoredApplicationsContextMenuItem",
                        Text = Strings.Edit,
                        Image = Properties.Resources.document_edit_20x20,
                    };
                    menuItem.Click += editIgnoredApplicationsContextMenuItem_Click;

                    menu.Items.Add(menuItem);

                    //Delete
                    menuItem = new ToolStripMenuItem
                    {
                        Tag = filePath,
                        Name = "deleteIgnoredApplicationsContextMenuItem",
                        Text = Strings.Delete,
                        Image = Properties.Resources.document_delete_20x20,
                    };
                    menuItem.Click += deleteIgnoredApplicationsContextMenuItem_Click;

                    menu.Items.Add(menuItem);
                }
                else
                {
                    Log.Error("ConfigurationWindow.CreateIgnoredApplicationsContextMenu(ListView) ==> Error: 'filePath' is undefined.");
                }
            }

            return menu;
        }

        /// <summary>
        /// Finds the ignored app by the path in the menu item's Tag, ignoring case, and asks for
        /// confirmation. It removes the app from the manager's collection and, only when Remove
        /// succeeds, removes the row at the first selected index.
        /// </summary>
        void deleteIgnoredApplicationsContextMenuItem_Click(object sender, EventArgs e)
        {
            var obj = ((ToolStripMenuItem)sender).Tag;
            var filePath = obj as string;
            if (filePath != null)
            {
                var app = IgnoredApplicationsManager.Instance.IgnoredApps.FirstOrDefault(ia => ia.Path.Equals(filePath, StringComparison.OrdinalIgnoreCase));
                if (app != null)
                {
                    var dialogResult = InformationManager.ShowMessageBox(string.Format(Strings.IgnoredAppDeleteConfirmation, app.Title), this, MessageBoxIcon.Question, null, MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        if (IgnoredApplicationsManager.Instance.IgnoredApps.Remove(app))
                        {
                            var index = lvIgnoredApplications.SelectedIndices[0];
                            lvIgnoredApplications.Items.RemoveAt(index);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passing null opens the editor in new-rule mode, with no title and no path.
        /// </summary>
        private void pictureBoxCreateNewRule_Click(object sender, EventArgs e)
        {
            OpenIgnoredAppEditor(null);
        }

        /// <summary>
        /// Uses the same case-insensitive path lookup as delete. Nothing happens if the path no
        /// longer matches an ignored app.
        /// </summary>
        void editIgnoredApplicationsContextMenuItem_Click(object sender, EventArgs e)
        {
            var obj = ((ToolStripMenuItem)sender).Tag;
            var filePath = obj as string;
            if (filePath != null)
            {
                var app = IgnoredApplicationsManager.Instance.IgnoredApps.FirstOrDefault(ia => ia.Path.Equals(filePath, StringComparison.OrdinalIgnoreCase));
                if (app != null)
                {
                    OpenIgnoredAppEditor(app);
                }
            }
        }

        /// <summary>
        /// Shows the editor as a modal dialog. Only an OK result rebuilds the list from
        /// IgnoredApplicationsManager, so a cancelled edit leaves the rows as they were.
        /// </summary>
        void OpenIgnoredAppEditor(IgnoredApplication app)
        {
            var ignoredAppEditorWindow = app == null ? new IgnoredAppEditorWindow(null, null) : new IgnoredAppEditorWindow(app.Title, app.Path);
            if (ignoredAppEditorWindow.ShowDialog() == DialogResult.OK)
            {
                ReinitListViewIgnoredApplications();
            }
        }

        /// <summary>
        /// Builds an Edit/Delete menu for the action row under the pointer, or returns null when
        /// there is none. The Tag cast throws if the Tag is not a CopyMenuAction, and an undefined
        /// action throws as well.
        /// </summary>
        ContextMenuStrip CreateListViewCopyMenuActionExtensionsContextMenu(ListView owner)
        {
            ContextMenuStrip menu = null;
            var point = owner.PointToClient(Control.MousePosition);
            var item = owner.HitTest(point);
            if (item.Item != null && item.Item.Tag != null)
            {
                CopyMenuAction copyMenuAction = (CopyMenuAction)item.Item.Tag;

                if (copyMenuAction.IsUndefined)
                    throw new Exception($"ConfigurationWindow.CreateListViewCopyMenuActionExtensionsContextMenu() => 'CopyMenuAction' cannot be undefined.");

                menu = new ContextMenuStrip();

                //Edit
                var menuItem = new ToolStripMenuItem
                {
                    Tag = copyMenuAction,
                    Name = "editCopyMenuActionMenuItem",
                    Text = Strings.Edit,
                    Image = Properties.Resources.document_edit_20x20,
                    Enabled = !(copyMenuAction is EmbeddedCopyMenuAction)
                };
                menuItem.Click += editCopyMenuActionMenuItem_Click;

                menu.Items.Add(menuItem);

                //Delete
                menuItem = new ToolStripMenuItem
                {
                    Tag = copyMenuAction,
                    Name = "deleteCopyMenuActionMenuItem",
                    Text = Strings.Delete,
                    Image = Properties.Resources.document_delete_20x20,
                    Enabled = !(copyMenuAction is EmbeddedCopyMenuAction)
                };
                menuItem.Click += deleteCopyMenuActionMenuItem_Click;

                menu.Items.Add(menuItem);
            }

            return menu;
        }

        /// <summary>
        /// Opens the action editor for the given action, passing the CountryCode of the selected
        /// language, so a language must be selected or the cast result is null and dereferencing it
        /// throws.
        /// </summary>
        void OpenCopyMenuActionEditor(CopyMenuAction copyMenuAction)
        {
            var saveLanguageLocation = ((LanguageItem)comboBoxLanguages.SelectedItem).CountryCode;
            CopyMenuActionEditorWindow window = new CopyMenuActionEditorWindow(copyMenuAction, saveLanguageLocation);
            // Each change reported by the editor goes to CopyMenuManager.UpdateCopyMenuAction, and
            // the list is rebuilt only when that call returns true.
            window.CopyMenuActionChanged += (cma) =>
            {
                var canTryNext = CopyMenuManager.UpdateCopyMenuAction(cma);

                if (canTryNext)
                {
                    _disableListViewCopyMenuActionExtensionsItemCheck = false;
                    RefreshListViewCopyMenuActionExtensions();
                    _disableListViewCopyMenuActionExtensionsItemCheck = true;
                }
            };
            // ShowDialog is modal, so changes can be reported and the list refreshed while the
            // editor is still open.
            window.ShowDialog();
        }

        #endregion //Actions Tab

        #region General

        /// <summary>
        /// Sets the window title to the localized title plus the full product version, then
        /// relabels the buttons and each tab in turn.
        /// </summary>
        void ApplyCurrentLocalization()
        {
            this.Text = $"{Strings.ConfigurationTitle} - {Core.Settings.FullProductVersionName}";

            btnCancel.Text = Strings.Cancel;
            btnSave.Text = Strings.Save;

            ApplyCurrentLocalizationGeneralTab();

            ApplyCurrentLocalizationContentTab();

            ApplyCurrentLocalizationHotKeysTab();

            ApplyCurrentLocalizationConnectedFoldersTab();

            ApplyCurrentLocalizationViewTab();

            ApplyCurrentLocalizationScreenshotsTab();

            ApplyCurrentLocalizationAppListTab();

            ApplyCurrentLocalizationActionsTab();
        }

        #endregion

        #endregion

    }
}
