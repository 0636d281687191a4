/*
 * Holds event handlers and helpers for the main window's menus and layout. The two "create new
 * clip" drop-downs fill themselves on first opening: one offers document types based on the
 * selected folder's root and the supported extensions, and the other offers the current clipboard
 * content and recent history clips. Other handlers keep the always-on-top state in step across
 * editor windows and shrink or restore the top menu labels as the folder tree column changes
 * width. The remaining members place the window on screen, open auxiliary windows and dispose
 * components.
 */
using VelriNia.Common.Extensions;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    public partial class ManagerWindow : Form
    {
        private void createNewClipItemDropDown_Opening(object sender, CancelEventArgs e)
        {
            // The sender is the drop-down itself, not the owning menu item, so the owner and its
            // Tag are reached through OwnerItem below.
            var drop = (ToolStripDropDownMenu)sender;
            // A separator in the first slot marks a menu that has not been filled yet. Every item
            // added below is a ToolStripMenuItem, and the HTML entry is always added, so after the
            // first build this check fails and later openings reuse the same items.
            if (drop.Items[0] is ToolStripSeparator)
            {
                drop.Items.Clear();

                if (VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.V2))
                {
                    // The selected folder model is carried on the owner item's Tag, and only its
                    // root folder's shared type decides whether the Google document entry can
                    // appear.
                    var rootSelectedFolder = ((FolderClipModel)drop.OwnerItem.Tag).GetRootFolder();
                    if (rootSelectedFolder.SharedFolderType == SharedFolderType.GoogleDrive
                        || rootSelectedFolder.SharedFolderType == SharedFolderType.GooglePhotos)
                    {
                        var googleDocumentExtension = ".gdoc";
                        // The entry is shown only when ".gdoc" is present in AdditionalFiles and
                        // its flag is true. A missing key or a false value both hide it.
                        if (FileManager.AdditionalFiles.Keys.Contains(googleDocumentExtension) 
                            && FileManager.AdditionalFiles[googleDocumentExtension])
                        {
                            var googleDocumentItem = new ToolStripMenuItem
                            {
                                Name = "GoogleDocumentMenuItem",
                                Text = Localization.Strings.GoogleDocument,
                                Image = Properties.Resources.google_doc_20x20
                            };
                            googleDocumentItem.Click += googleDocumentMenuItem_Click;

                            drop.Items.Add(googleDocumentItem);
                        }
                    }
                }

                var htmlDocumentItem = new ToolStripMenuItem
                {
                    Name = "HtmlDocumentMenuItem",
                    Text = Localization.Strings.HtmlDocumentName,
                    Image = Properties.Resources.text_html_20x20
                };
                htmlDocumentItem.Click += htmlDocumentMenuItem_Click;
                drop.Items.Add(htmlDocumentItem);

                var richTextDocumentItem = new ToolStripMenuItem
                {
                    Name = "RichTextDocumentMenuItem",
                    Text = Localization.Strings.RichTextDocumentName,
                    Image = Properties.Resources.text_rich_20x20
                };
                richTextDocumentItem.Click += richTextDocumentMenuItem_Click;
                drop.Items.Add(richTextDocumentItem);

                var imageItem = new ToolStripMenuItem
                {
                    Name = "ImageMenuItem",
                    Text = Localization.Strings.Image,
                    Image = Properties.Resources.image_icon_20x20
                };
                imageItem.Click += imageMenuItem_Click;
                drop.Items.Add(imageItem);

                var plainTextDocumentItem = new ToolStripMenuItem
                {
                    Name = "PlainTextDocumentMenuItem",
                    Text = LocalizationManager.GetMenuItemTextByFileExtension(".txt"),
                    Image = Properties.Resources.text_icon_20x20
                };
                plainTextDocumentItem.Click += plainTextDocumentMenuItem_Click;
                drop.Items.Add(plainTextDocumentItem);

                // Each supported "other" extension gets its own entry with the plain text icon and
                // a localized label.
                var supportedFileExtensions = FileManager.GetSupportedFileExtensions(SupportedFileExtensions.Other);
                foreach (var fileExtension in supportedFileExtensions)
                {
                    var item = new ToolStripMenuItem
                    {
                        Text = LocalizationManager.GetMenuItemTextByFileExtension(fileExtension),
                        Image = Properties.Resources.text_icon_20x20
                    };

                    // Each extension is stored on the item's DropDown Tag because every one of
                    // these items shares the same click handler.
                    item.DropDown.Tag = fileExtension;

                    item.Click += additionalPlainTextDocumentMenuItem_Click;
                    drop.Items.Add(item);
                }
            }
        }

        private void createNewClipFromClipboardItemDropDown_Opening(object sender, CancelEventArgs e)
        {
            var drop = (ToolStripDropDownMenu)sender;
            if (drop.Items[0] is ToolStripSeparator)
            {
                drop.Items.Clear();

                // At most ten clips are listed. When the clipboard yields a model, it comes first,
                // followed by up to nine text or image clips from the latest history folder.
                // Otherwise the list holds up to ten such history clips.
                var currentClipModels = new List<ClipModel>();
                var clipboardClipModel = CreateClipModelFromClipboardData();
                if (clipboardClipModel == null)
                {
                    currentClipModels.AddRange(ClipboardHistoryManager.LatestRootFolder.Clips.Where(c=> c.IsText || c.IsImage).Take(10));
                }
                else
                {
                    currentClipModels.Add(clipboardClipModel);
                    if (ClipboardHistoryManager.LatestRootFolder.Clips.Count > 0)
                    {
                        // If the newest history clip equals the clipboard model, the first
                        // filtered clip is skipped so the same content is not listed twice. For
                        // example, if the clipboard text matches Clips[0] and Clips[0] is text,
                        // the list becomes the clipboard model plus filtered clips two through
                        // ten. Skip works on the filtered sequence, so it drops the first text or
                        // image clip, which is Clips[0] only when that clip is text or image.
                        if (ClipboardHistoryManager.LatestRootFolder.Clips[0].Equals(clipboardClipModel))
                        {
                            currentClipModels.AddRange(ClipboardHistoryManager.LatestRootFolder.Clips
                                .Where(c => c.IsText || c.IsImage)
                                .Skip(1).Take(9));
                        }
                        else
                        {
                            currentClipModels.AddRange(ClipboardHistoryManager.LatestRootFolder.Clips
                                .Where(c => c.IsText || c.IsImage)
                                .Take(9));
                        }
                    }
                }

                foreach (var clipModel in currentClipModels)
                {
                    var ctxMenuItem = new ToolStripMenuItem
                    {
                        Tag = clipModel,

                    };

                    switch (clipModel.EntryType)
                    {
                        case EntryType.Rtf:
                            ctxMenuItem.Image = Properties.Resources.text_html_20x20;
                            break;
                        case EntryType.Html:
                            ctxMenuItem.Image = Properties.Resources.text_rich_20x20;
                            break;
                        case EntryType.Text:
                        case EntryType.UnicodeText:
                        case EntryType.CommaSeparatedValue:
                            ctxMenuItem.Image = Properties.Resources.text_icon_20x20;
                            break;
                        case EntryType.Gdoc:
                            ctxMenuItem.Image = Properties.Resources.google_doc_20x20;
                            break;
                        case EntryType.Image:
                            ctxMenuItem.Image = Properties.Resources.image_icon_20x20;
                            break;
                        // Any entry type not listed above throws, so adding a new EntryType here
                        // needs its own icon case.
                        default:
                            throw new ArgumentException(nameof(clipModel.EntryType));
                    }

                    // The label combines the localized type, the size and the title, and is
                    // shortened to 45 characters. The extension is appended after shortening, so
                    // it stays visible even for long titles.
                    ctxMenuItem.Text = $"[{clipModel.EntryType.GetLocalizedName()} - {FileManager.BytesToString(clipModel.FileSize)}] {clipModel.GetTitle(false, null)}".GetUserFriendlyText(45, false) + $" (.{FileManager.GetFileExtensionByEntryType(clipModel.EntryType)})";

                    ctxMenuItem.Click += clipModelMenuItem_Click;
                    // The enter, move and leave handlers are attached to every clip entry so that
                    // all entries share the same hover behaviour.
                    ctxMenuItem.MouseEnter += ContextMenuItemClipModel_MouseEnter;
                    ctxMenuItem.MouseMove += ContextMenuItemClipModel_MouseMove;
                    ctxMenuItem.MouseLeave += ContextMenuItemClipModel_MouseLeave;

                    drop.Items.Add(ctxMenuItem);
                }
            }
        }

        private void AlwaysOnTopToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            // While the settings panel is shown, checking the item is undone. Setting Checked to
            // false raises this event again, and that second pass finds the item unchecked and
            // simply returns.
            if (_settingsPanel.Visible)
            {
                if (alwaysOnTopToolStripMenuItem.Checked)
                {
                    alwaysOnTopToolStripMenuItem.Checked = false;
                }

                return;
            }

            AlwaysOnTopState = alwaysOnTopToolStripMenuItem.Checked;
            TopMost = AlwaysOnTopState;

            // Open clip editor windows follow the main window's TopMost state so they do not end
            // up behind it.
            var openForms = this.GetOpenedForms<ClipEditorWindow>();
            foreach (var openForm in openForms)
            {
                openForm.TopMost = TopMost;
            }
        }

        private void pictureBoxSettings_Click(object sender, EventArgs e)
        {
            // -1 is passed on to ShowSettingsWindow unchanged.
            ShowSettingsWindow(-1);
        }

        private void InitWindowLocation(FormWindowState windowState, Rectangle area, int foldersTreeWidth)
        {
            var currentScreen = Screen.FromHandle(Handle);
            var workingArea = currentScreen.WorkingArea;

            // The saved area is shifted by the working area's origin only when that origin is
            // positive. For example, with a 40-pixel taskbar on the left, Left is 40, so a saved
            // left of 100 becomes 140. A zero or negative origin leaves the saved value as it is.
            var left = (workingArea.Left > 0) ? area.Left + workingArea.Left : area.Left;
            var top = (workingArea.Top > 0) ? area.Top + workingArea.Top : area.Top;

            Location = new Point(left, top);
            Size = new Size(area.Width, area.Height);
            WindowState = windowState;

            // The tree width is set through BeginInvoke, so it runs later on the UI thread, after
            // the location, size and state set above have been handled.
            BeginInvoke(new Action(() =>
            {
                FoldersTreeWidth = foldersTreeWidth;
            }));
        }

        private void ReInitMainUIControls()
        {
            // The first column of the table layout holds the folder tree, and its width is
            // compared with the threshold stored as an int in the menu strip's Tag.
            var columnWidths = tableLayoutPanel.GetColumnWidths();
            var foldersTreeWidth = columnWidths[0];

            // A first label longer than one character means the labels are in their full form.
            // They collapse to their first letter when the tree is narrower than the threshold,
            // for example "Window" becomes "W". A width exactly equal to the threshold changes
            // nothing in either direction.
            if (mainMenuStrip.Items[0].Text.Length > 1)
            {
                if (foldersTreeWidth < (int)mainMenuStrip.Tag)
                {
                    for (var i = 0; i < mainMenuStrip.Items.Count; ++i)
                    {
                        mainMenuStrip.Items[i].Text = mainMenuStrip.Items[i].Text[0].ToString();
                    }
                }
            }
            else if (foldersTreeWidth > (int)mainMenuStrip.Tag)
            {
                for (var i = 0; i < mainMenuStrip.Items.Count; ++i)
                {
                    // Full labels are restored by position, so this switch must match the order of
                    // the top menu items. Items past index 7 keep their shortened text, and index
                    // 7 is a fixed non-localized label.
                    switch (i)
                    {
                        case 0:
                            mainMenuStrip.Items[i].Text = Localization.Strings.Window;
                            break;
                        case 1:
                            mainMenuStrip.Items[i].Text = Localization.Strings.MenuEdit;
                            break;
                        case 2:
                            mainMenuStrip.Items[i].Text = Localization.Strings.View;
                            break;
                        case 3:
                            mainMenuStrip.Items[i].Text = Localization.Strings.Options;
                            break;
                        case 4:
                            mainMenuStrip.Items[i].Text = Localization.Strings.MenuVersion;
                            break;
                        case 5:
                            mainMenuStrip.Items[i].Text = Localization.Strings.Contribute;
                            break;
                        case 6:
                            mainMenuStrip.Items[i].Text = Localization.Strings.Help;
                            break;
                        case 7:
                            mainMenuStrip.Items[i].Text = "Debug";
                            break;
                    }
                }
            }
        }

        private void tsmiShowLogWindow_Click(object sender, EventArgs e)
        {
            // One log window is kept and reused. A new one is created only before the first use or
            // after the old one has been disposed, for example by closing it.
            if (_logListWindow == null || _logListWindow.IsDisposed)
            {
                _logListWindow = new LogListWindow();
            }
            _logListWindow.Show();
        }

        private void showVirtualScreenWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new, independent window is created on each click, and no reference to it is kept.
            var virtualScreenWindow = new VirtualScreenWindow();
            virtualScreenWindow.Show();
        }

        private void activateVelriNiaPlusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var win = new ActivationWindow();
            // The window is shown modally with this form as its owner, so this form stays blocked
            // until it closes.
            win.ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are released only on an explicit dispose, not
            // during finalization. The base form then disposes its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
