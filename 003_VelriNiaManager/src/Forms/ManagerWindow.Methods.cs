/*
 * Turns a clip's stored object into display text, and builds the folder tree and the context menus
 * of this window. GetDataFromClip switches on the clip's EntryType and returns the text, or null
 * when the type is not handled or conversion throws. ReloadTreeViewFilter clears and refills
 * treeViewFilter in a fixed order: latest clips, then favorites, then saved root folders. It then
 * restores node states and selects a requested folder. CreateTreeViewFilterContextMenu picks menu
 * items from the kind and type of the right-clicked folder, and each Create*ToolStripMenuItem
 * helper appends one item wired to its click handler; CreateListViewSwitchViewItem adds a
 * Details/Tile toggle for a list view.
 */
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.Manager.Properties;
using VelriNia.Pastebin;
using mshtml;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    using global::VelriNia.OCR;
    using global::VelriNia.Scintilla;

    public partial class ManagerWindow : Form
    {
        #region methods

        #region private methods

        /// <summary>
        /// Returns the text form of a clip, or null when its EntryType is not one of the listed
        /// cases or any step throws; every exception is caught and logged here, so callers only
        /// need to handle a null result.
        /// </summary>
        private string GetDataFromClip(Clip clip)
        {
            // Stays null for any EntryType without a case below, and whenever the switch throws
            // before assigning.
            string result = null;
            try
            {
                switch (clip.EntryType)
                {
                    case EntryType.Text:
                    case EntryType.UnicodeText:
                    case EntryType.CommaSeparatedValue:
                    case EntryType.Undefined:
                        {
                            // Text, UnicodeText, CommaSeparatedValue and Undefined entries already hold a string, so the
                            // result is a character copy of it. A null EntryObject throws here and
                            // ends up in the catch below, which logs and leaves the result null.
                            result = new string(((string)clip.EntryObject).ToArray());
                            break;
                        }
                    case EntryType.Html:
                        {
                            // HTML is parsed into an MSHTML document, and the body's innerText
                            // gives the text with the markup removed.
                            var wb = new HTMLDocumentClass();
                            wb.designMode = "On";
                            wb.write((string)clip.EntryObject);

                            var htmlBody = wb.body;
                            // A null body logs a warning and leaves the result null; a non-null
                            // body whose innerText is null logs nothing and also leaves it null.
                            if (htmlBody != null)
                            {
                                var text = htmlBody.innerText;
                                if (text != null)
                                {
                                    // Empty text yields string.Empty rather than null, so an empty
                                    // HTML clip returns "" after the warning below, while the null
                                    // cases above return null.
                                    result = text.Length == 0 ? string.Empty : new string(text.ToArray());

                                    if (result.Length == 0)
                                    {
                                        Log.Warning(string.Format("{0} | Clip.Data.Length is 0 (after a WebBrowser). {1}", "VelriNia.Manager.GetDataFromClip", FileManager.ClipToString(clip)));
                                    }
                                }
                            }
                            else
                            {
                                Log.Warning(string.Format("{0} | WebBrowser.Document.Body in null. {1}", "VelriNia.Manager.GetDataFromClip", FileManager.ClipToString(clip)));
                            }

                            break;
                        }
                    case EntryType.Rtf:
                        {
                            // RTF is loaded into a RichTextBoxEx that serves only as a converter,
                            // and its Text property gives the plain text.
                            var rtf = new RichTextBoxEx()
                            {
                                Rtf = ((string)clip.EntryObject)
                            };

                            if (rtf.Text != null)
                            {
                                // The control's Text separates lines with a bare "\n"; each one is
                                // widened to "\r\n", so "a\nb" becomes "a\r\nb".
                                result = rtf.Text.Replace("\n", "\r\n");

                                if (result.Length == 0)
                                {
                                    Log.Warning(string.Format("{0} | Clip.Data.Length is 0 (after a RichTextBoxConverter). {1}", "VelriNia.Manager.GetDataFromClip", FileManager.ClipToString(clip)));
                                }
                            }
                            else
                            {
                                Log.Warning(string.Format("{0} | RichTextBoxConverter.Text in null. {1}", "VelriNia.Manager.GetDataFromClip", FileManager.ClipToString(clip)));
                            }

                            break;
                        }
                    case EntryType.Image:
                        {
                            // An image has no text, so the result is the localized image label
                            // plus a size string that FileManager.GetImageSize builds from the
                            // width and height.
                            var image = (Image)clip.EntryObject;

                            result = string.Format("{0} - {1}", Strings.Image,
                                                               FileManager.GetImageSize(image.Width, image.Height));

                            break;
                        }
                    case EntryType.File:
                        {
                            // File clips hold an array of paths: {"a.txt", "b.txt"} gives "a.txt |
                            // b.txt", and an empty array gives "".
                            result = string.Join(" | ", (string[])clip.EntryObject);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Adds the entry type and the file path (with its Win32 prefix removed) to the
                // logged message, so a failing clip can be identified.
                var postMessage = ", clip.EntryType: " + clip.EntryType.ToString() + ", clip.FilePath: " + clip.FilePath.RemoveWin32PathPrefix();

                Log.Error(string.Format("VelriNia.Manager.GetDataFromClip() => Error message: {0}{1}", ex.Message, postMessage), ex);
            }

            return result;
        }

        /// <summary>
        /// Rebuilds every node of treeViewFilter from the clipboard history manager; when a folder
        /// is passed, its node is selected afterward and, unless it is the latest clips folder,
        /// expanded.
        /// </summary>
        private void ReloadTreeViewFilter(FolderClipModel folderClipModelToDisplay = null)
        {
            // Before initialization the tree is left as it is, and so is the folder selection.
            if (!IsInitialized)
            {
                return;
            }

            // Paired with ResumeLayout, PerformLayout and EndUpdate at the end, so the clear and
            // refill below repaint once; any new early return between them would leave the tree
            // suspended.
            treeViewFilter.BeginUpdate();
            treeViewFilter.SuspendLayout();

            treeViewFilter.Nodes.Clear();

            // The latest clips node is always the first root node; its Tag is the folder model,
            // which the context menu and GetTreeNode read back as a FolderClipModel.
            var treeNodeLastestClips = new TreeNode
            {
                Tag = ClipboardHistoryManager.LatestRootFolder
            };

            // The label counts all latest clips, not only those matching the search text.
            treeViewFilter.InitNode(treeNodeLastestClips, Core.Settings.CreateTreeNodeText(Strings.LatestClips, ClipboardHistoryManager.LatestRootFolder.Clips.Count));

            // A placeholder child is added only when the current search text matches at least one
            // latest clip; with zero matches the node gets no child.
            if (ClipboardHistoryManager.GetCountFoundClipModels(ClipboardHistoryManager.LatestRootFolder.Clips, textBoxSearch.Text) > 0)
            {
                treeViewFilter.CreateEmptyChildNode(treeNodeLastestClips);
            }

            treeViewFilter.Nodes.Add(treeNodeLastestClips);

            // The favorites root appears only on V2 or higher and only while the search box is
            // empty or whitespace, so it is hidden during any search.
            if (VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.V2) && string.IsNullOrWhiteSpace(textBoxSearch.Text))
            {
                var treeNodeFavoriteRootFolder = new TreeNode
                {
                    Tag = ClipboardHistoryManager.FavoriteRootFolder
                };

                treeViewFilter.InitNode(treeNodeFavoriteRootFolder, Core.Settings.CreateTreeNodeText(ClipboardHistoryManager.FavoriteRootFolder.CustomFolderName, ClipboardHistoryManager.FavoriteRootFolder.Clips.Count));
                treeViewFilter.Nodes.Add(treeNodeFavoriteRootFolder);
            }

            IList<FolderClipModel> savedRootFoldersCopy;
            // The lock is held just long enough to copy SavedRootFolders into a list; the ordering
            // and node creation then work on that snapshot.
            lock (ClipboardHistoryManager.SavedRootFolders)
            {
                savedRootFoldersCopy = ClipboardHistoryManager.SavedRootFolders.ToList();
            }

            // Folders are grouped by ClipFolderType and sorted by name within each type.
            var orderedSavedRootFolders = savedRootFoldersCopy.OrderBy(folder => folder.ClipFolderType)
                                                              .ThenBy(folder => folder.FolderName);

            foreach (var folder in orderedSavedRootFolders)
            {
                // CreateChildNode builds the node for the folder and returns it through the out
                // parameter; it is added as a root node.
                TreeViewEx.CreateChildNode(out TreeNode newTreeNode, folder);

                treeViewFilter.Nodes.Add(newTreeNode);
            }

            // Runs after every root node is added, so the restored states apply to the rebuilt
            // nodes rather than the cleared ones.
            treeViewFilter.RestoreNodeStates();

            // Runs after RestoreNodeStates, so the Expand and the selection here are applied last;
            // a folder with no node in the rebuilt tree is silently ignored.
            if (folderClipModelToDisplay != null)
            {
                var treeNode = treeViewFilter.GetTreeNode(folderClipModelToDisplay);
                if (treeNode != null)
                {
                    // The latest clips folder is selected but not expanded.
                    if (!folderClipModelToDisplay.IsLatestClipFolder)
                    {
                        treeNode.Expand();
                    }

                    treeViewFilter.SelectedNode = treeNode;
                }
            }

            treeViewFilter.ResumeLayout(false);
            treeViewFilter.PerformLayout();
            treeViewFilter.EndUpdate();
        }

        /// <summary>
        /// Builds a new context menu for the right-clicked node and assigns it to treeViewFilter;
        /// missing folders, the latest clips folder and every other type except FoundClipFolder
        /// each get their own set of items. A FoundClipFolder node gets no strip assigned here.
        /// </summary>
        private void CreateTreeViewFilterContextMenu(TreeNode node)
        {
            var treeViewFilterContextMenuStrip = new ContextMenuStrip();
            // The strip's font is replaced with a scaled font before any items are added, so every
            // item is created with the scaled size.
            treeViewFilterContextMenuStrip.Font = ScalingManager.CreateNewFont(treeViewFilterContextMenuStrip.Font, BasicDefaultFontSize);

            ScalingManager.SetFontSize(treeViewFilterContextMenuStrip, 11, treeViewFilterContextMenuStrip.Font.Size);

            // A new strip is built on each call, and its Closed handler is attached to that strip
            // only.
            treeViewFilterContextMenuStrip.Closed += treeViewFilterContextMenuStrip_Closed;

            // The node's Tag must hold a FolderClipModel; any other Tag makes this cast throw.
            var folderClipModel = (FolderClipModel)node.Tag;

            // Checked before the other kinds: a missing folder only offers refresh and disconnect,
            // whatever its type.
            if (folderClipModel.IsMissingClipFolder)
            {
                CreateRefreshFolderToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);

                treeViewFilterContextMenuStrip.Items.Add(new ToolStripSeparator());

                var deleteFolderItem = new ToolStripMenuItem
                {
                    Name = "DeleteFolderItem",
                    Text = Strings.DisconnectFolder,
                    Image = Resources.folder_delete,
                    Enabled = true
                };

                deleteFolderItem.Click += deleteFolderItem_Click;

                treeViewFilterContextMenuStrip.Items.Add(deleteFolderItem);

                treeViewFilter.ContextMenuStrip = treeViewFilterContextMenuStrip;
            }
            else if (folderClipModel.IsLatestClipFolder)
            {
                // The latest clips folder offers save, clear and set-primary; clear is disabled
                // while the folder is empty.
                var saveLatestClipsItem = new ToolStripMenuItem
                {
                    Name = "SaveLatestClips",
                    Text = Strings.SaveLatestClips,
                    Image = Resources.mainmenu_content_save,
                    Enabled = true
                };
                saveLatestClipsItem.Click += saveLatestClipsItem_Click;

                var clearLatestClipsItem = new ToolStripMenuItem
                {
                    Name = "ClearLatestClips",
                    Text = Strings.ClearLatestClips,
                    Image = Resources.mainmenu_delete,
                    Enabled = !folderClipModel.IsEmpty
                };
                clearLatestClipsItem.Click += clearLatestClipsItem_Click;


                treeViewFilterContextMenuStrip.Items.Add(saveLatestClipsItem);
                treeViewFilterContextMenuStrip.Items.Add(clearLatestClipsItem);

                treeViewFilterContextMenuStrip.Items.Add(new ToolStripSeparator());

                CreateSetPrimaryFolderToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);

                treeViewFilter.ContextMenuStrip = treeViewFilterContextMenuStrip;
            }
            else if (folderClipModel.ClipFolderType != ClipFolderType.FoundClipFolder)
            {
                // Favorites get no open-folder item, and all items from the !IsFavoriteClipFolder
                // block below are skipped for them as well.
                if (!folderClipModel.IsFavoriteClipFolder)
                {
                    CreateOpenFolderToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);
                }

                CreateRefreshFolderToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);

                treeViewFilterContextMenuStrip.Items.Add(new ToolStripSeparator());

                // The online check uses the root folder's SharedFolderType, so a subfolder shows
                // the browser item whenever its root is online.
                if (IsOnlineFolder(folderClipModel.GetRootFolder().SharedFolderType))
                {
                    CreateViewFolderOnlineToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);

                    treeViewFilterContextMenuStrip.Items.Add(new ToolStripSeparator());
                }

                CreateEmptyFolderToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);

                if (!folderClipModel.IsFavoriteClipFolder)
                {
                    // Protection items need V2 or higher: a saved folder can be protected, a
                    // locked zip folder can be unlocked or have its protection removed, and an
                    // unlocked zip folder can be locked or have its protection removed; other
                    // types get none of these.
                    if (VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.V2))
                    {
                        switch (folderClipModel.ClipFolderType)
                        {
                            case ClipFolderType.SavedClipFolder:
                                CreateProtectFolderToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);

                                treeViewFilterContextMenuStrip.Items.Add(new ToolStripSeparator());
                                break;
                            case ClipFolderType.LockedZipClipFolder:
                                CreateUnlockFolderToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);

                                CreateDeleteFolderProtectionToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);

                                treeViewFilterContextMenuStrip.Items.Add(new ToolStripSeparator());
                                break;
                            case ClipFolderType.UnlockedZipClipFolder:
                                CreateLockFolderToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);

                                CreateDeleteFolderProtectionToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);

                                treeViewFilterContextMenuStrip.Items.Add(new ToolStripSeparator());
                                break;
                        }
                    }

                    // Creating a subfolder is disabled in a protected folder, while rename and
                    // delete below are always enabled.
                    var createFolderItem = new ToolStripMenuItem
                    {
                        Name = "CreateFolderItem",
                        Text = Strings.CreateFolder,
                        Image = Resources.folder_new,
                        Enabled = !folderClipModel.IsProtected
                    };
                    createFolderItem.Click += createFolderItem_Click;
                    treeViewFilterContextMenuStrip.Items.Add(createFolderItem);

                    var renameFolderItem = new ToolStripMenuItem
                    {
                        Name = "RenameFolderItem",
                        Text = Strings.RenameFolder,
                        Image = Resources.folder_edit,
                        Enabled = true
                    };
                    renameFolderItem.Click += renameFolderItem_Click;
                    treeViewFilterContextMenuStrip.Items.Add(renameFolderItem);

                    // A shared folder shows "disconnect" instead of "delete"; both texts run the
                    // same click handler.
                    var deleteFolderItem = new ToolStripMenuItem
                    {
                        Name = "DeleteFolderItem",
                        Text = folderClipModel.IsSharedClipFolder ? Strings.DisconnectFolder : Strings.DeleteFolder,
                        Image = Resources.folder_delete,
                        Enabled = true
                    };
                    deleteFolderItem.Click += deleteFolderItem_Click;
                    treeViewFilterContextMenuStrip.Items.Add(deleteFolderItem);

                    treeViewFilterContextMenuStrip.Items.Add(new ToolStripSeparator());

                    CreateSetPrimaryFolderToolStripMenuItem(folderClipModel, treeViewFilterContextMenuStrip);

                    switch (folderClipModel.ClipFolderType)
                    {
                        // New clip items are offered only for SavedClipFolder folders,
                        // which is the type where clips can be added directly.
                        case ClipFolderType.SavedClipFolder:
                            treeViewFilterContextMenuStrip.Items.Add(new ToolStripSeparator());

                            CreateCreateNewClipItem(folderClipModel, treeViewFilterContextMenuStrip);

                            CreateCreateNewClipFromClipboardItem(folderClipModel, treeViewFilterContextMenuStrip);

                            // Both fields are overwritten each time a menu for a SavedClipFolder
                            // is built, and the tooltip popup is tied to this new strip.
                            _showTooltip = true;


                            _clipToolTipPopup = new ClipToolTipPopup(treeViewFilterContextMenuStrip);

                            break;
                    }
                }

                treeViewFilter.ContextMenuStrip = treeViewFilterContextMenuStrip;
            }

            // Any node with children gets expand-all and collapse-all items, FoundClipFolder nodes
            // included, whatever branch ran above.
            if (node.Nodes.Count > 0)
            {
                treeViewFilterContextMenuStrip.Items.Add(new ToolStripSeparator());

                CreateExpandAllChildNodesItem(treeViewFilterContextMenuStrip);

                CreateCollapseAllChildNodesItem(treeViewFilterContextMenuStrip);
            }
        }

        private void CreateOpenFolderToolStripMenuItem(FolderClipModel folderClipModel, ToolStrip treeViewFilterContextMenuStrip)
        {
            {
                // Opening is disabled for protected folders.
                var openFolderItem = new ToolStripMenuItem
                {
                    Name = "OpenFolder",
                    Text = Strings.OpenFolder,
                    Image = Resources.folder_out,
                    Enabled = !folderClipModel.IsProtected
                };
                openFolderItem.Click += openFolderItem_Click;
                treeViewFilterContextMenuStrip.Items.Add(openFolderItem);
            }
        }

        private void CreateSetPrimaryFolderToolStripMenuItem(FolderClipModel folderClipModel, ToolStrip treeViewFilterContextMenuStrip)
        {
            {
                // The Tag carries the folder path for the click handler; the check mark uses
                // string ==, an ordinal case-sensitive match, so a path that differs only in
                // letter case from PrimaryFolderPath stays unchecked.
                var setPrimaryFolderMenuItem = new ToolStripMenuItem
                {
                    Name = "primaryFolderToolStripMenuItem",
                    Tag = folderClipModel.FolderPath,
                    Checked = folderClipModel.FolderPath == Core.Settings.Instance.PrimaryFolderPath,
                    Text = Strings.SetPrimaryFolder,
                };
                setPrimaryFolderMenuItem.Click += primaryFolderToolStripMenuItem_Click;
                treeViewFilterContextMenuStrip.Items.Add(setPrimaryFolderMenuItem);

            }
        }

        private void CreateRefreshFolderToolStripMenuItem(FolderClipModel folderClipModel, ToolStrip treeViewFilterContextMenuStrip)
        {

            // Refresh is disabled only for LockedZipClipFolder and enabled for every other type,
            // missing folders included.
            var refreshFolderItem = new ToolStripMenuItem
            {
                Name = "RefreshFolder",
                Text = Strings.Refresh,
                Image = Resources.mainmenu_refresh,
                Enabled = !(folderClipModel.ClipFolderType == ClipFolderType.LockedZipClipFolder)
            };
            refreshFolderItem.Click += refreshFolderItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(refreshFolderItem);
        }

        private void CreateEmptyFolderToolStripMenuItem(FolderClipModel folderClipModel, ToolStrip treeViewFilterContextMenuStrip)
        {
            // In favorites this item reads "unpin all" with the unpin icon, and otherwise "empty
            // folder"; either way it is disabled when the folder is protected or already empty.
            var emptyFolderItem = new ToolStripMenuItem
            {
                Name = "EmptyFolder",
                Text = folderClipModel.IsFavoriteClipFolder ? Strings.UnpinAllClips : Strings.EmptyFolder,
                Image = folderClipModel.IsFavoriteClipFolder ? Resources.unpin_blue_icon_20x20 : Resources.folder_empty,
                Enabled = !folderClipModel.IsProtected && !folderClipModel.IsEmpty
            };
            emptyFolderItem.Click += emptyFolderItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(emptyFolderItem);
        }

        private void CreateViewFolderOnlineToolStripMenuItem(FolderClipModel folderClipModel, ToolStrip treeViewFilterContextMenuStrip)
        {
            // Internet availability is sampled once while the menu is built and not rechecked
            // while it stays open.
            var viewFolderOnlineItem = new ToolStripMenuItem
            {
                Name = "ViewOnline",
                Text = Strings.OpenInBrowser,
                Image = IconManager.DefaultWebBrowserIcon,
                Enabled = WinApiManager.IsInternetAvailable()
            };
            viewFolderOnlineItem.Click += viewFolderOnlineItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(viewFolderOnlineItem);
        }

        private void CreateProtectFolderToolStripMenuItem(FolderClipModel folderClipModel, ToolStrip treeViewFilterContextMenuStrip)
        {
            // Always enabled; the shown caller adds it only for SavedClipFolder.
            var protectFolderItem = new ToolStripMenuItem
            {
                Name = "ProtectFolder",
                Text = Strings.ProtectFolder,
                Image = Resources.folder_lock,
                Enabled = true
            };
            protectFolderItem.Click += protectFolderItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(protectFolderItem);
        }

        private void CreateLockFolderToolStripMenuItem(FolderClipModel folderClipModel, ToolStrip treeViewFilterContextMenuStrip)
        {
            // Enabled for saved or unlocked zip folders; the shown caller adds it only for
            // UnlockedZipClipFolder, so it is enabled there.
            var lockFolderItem = new ToolStripMenuItem
            {
                Name = "LockFolder",
                Text = Strings.LockFolder,
                Image = Resources.folder_lock,
                Enabled = folderClipModel.IsSavedClipFolder || folderClipModel.ClipFolderType == ClipFolderType.UnlockedZipClipFolder
            };
            lockFolderItem.Click += lockFolderItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(lockFolderItem);
        }

        private void CreateUnlockFolderToolStripMenuItem(FolderClipModel folderClipModel, ToolStrip treeViewFilterContextMenuStrip)
        {
            // The shown caller adds this only for LockedZipClipFolder, which is exactly the
            // enabling condition.
            var unlockFolderItem = new ToolStripMenuItem
            {
                Name = "UnlockFolder",
                Text = Strings.UnlockFolder,
                Image = Resources.folder_unlock,
                Enabled = folderClipModel.ClipFolderType == ClipFolderType.LockedZipClipFolder
            };
            unlockFolderItem.Click += unlockFolderItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(unlockFolderItem);
        }

        private void CreateDeleteFolderProtectionToolStripMenuItem(FolderClipModel folderClipModel, ToolStrip treeViewFilterContextMenuStrip)
        {
            // Enabled for both zip folder types, the only two types for which the shown caller
            // adds it.
            var deleteFolderProtectionItem = new ToolStripMenuItem
            {
                Name = "DeleteFolderProtection",
                Text = Strings.RemoveFolderProtection,
                Image = Resources.folder_lock_remove,
                Enabled = folderClipModel.ClipFolderType == ClipFolderType.LockedZipClipFolder || folderClipModel.ClipFolderType == ClipFolderType.UnlockedZipClipFolder
            };
            deleteFolderProtectionItem.Click += deleteFolderProtectionItem_Click;
            treeViewFilterContextMenuStrip.Items.Add(deleteFolderProtectionItem);
        }

        private void CreateCreateNewClipItem(FolderClipModel folderClipModel, ToolStrip treeViewFilterContextMenuStrip)
        {
            // The Tag carries the target folder; the lone separator makes HasDropDownItems true,
            // so the item can open a drop-down, and its Opening handler is wired below.
            var createNewClipItem = new ToolStripMenuItem
            {
                Tag = folderClipModel,
                Name = "CreateNewClipItem",
                Text = Strings.CreateClip,
                Image = Resources.document_add_20x20
            };

            createNewClipItem.DropDown.Items.Add(new ToolStripSeparator());
            createNewClipItem.DropDown.Opening += createNewClipItemDropDown_Opening;

            treeViewFilterContextMenuStrip.Items.Add(createNewClipItem);
        }

        private void CreateCreateNewClipFromClipboardItem(FolderClipModel folderClipModel, ToolStrip treeViewFilterContextMenuStrip)
        {
            // With no latest clips the item is not added at all, rather than added disabled.
            if (ClipboardHistoryManager.LatestRootFolder.Clips.Count > 0
            )
            {
                var createNewClipFromClipboardItem = new ToolStripMenuItem
                {
                    Tag = folderClipModel,
                    Name = "createNewClipFromClipboardItem",
                    Text = Strings.CreateClipFromClipboard,
                    Image = Resources.document_add_20x20
                };

                createNewClipFromClipboardItem.DropDown.Items.Add(new ToolStripSeparator());
                createNewClipFromClipboardItem.DropDown.Opening += createNewClipFromClipboardItemDropDown_Opening;

                treeViewFilterContextMenuStrip.Items.Add(createNewClipFromClipboardItem);
            }
        }

        /// <summary>
        /// Adds one item that offers the view the owner is not in: from Details it offers Tiles,
        /// and from Tile it offers Details. Any other View throws, so the owner must be in one of
        /// these two.
        /// </summary>
        private void CreateListViewSwitchViewItem(ListView owner, ContextMenuStrip contextMenuStrip, bool addSeparator)
        {
            if (addSeparator)
            {
                contextMenuStrip.Items.Add(new ToolStripSeparator());
            }

            ToolStripMenuItem switchToolStripMenuItem;

            switch (owner.View)
            {
                case View.Details:
                    {
                        switchToolStripMenuItem = new ToolStripMenuItem()
                        {
                            Text = string.Format(Strings.SwitchViewToolStripMenuItemText, Strings.Tiles),
                            Image = Resources.grid_tiles_icon_20x20
                        };

                        break;
                    }
                case View.Tile:
                    {
                        switchToolStripMenuItem = new ToolStripMenuItem()
                        {
                            Text = string.Format(Strings.SwitchViewToolStripMenuItemText, Strings.Details),
                            Image = Resources.grid_details_icon_20x20
                        };

                        break;
                    }

                default:
                    {
                        throw new Exception("View");
                    }
            }

            // The click switches listViewClipboardDataStore, not owner, using the
            // DisplayFileExtensions setting; after a switch to Details the first column width is
            // reset, and the view menu items are rebuilt from owner.View as it is at click time.
            switchToolStripMenuItem.Click +=
               (s, e) =>
               {
                   if (listViewClipboardDataStore.SwitchListViewClipboardDataStoreView(Core.Settings.Instance.DisplayFileExtensions) == View.Details)
                   {
                       SetListViewClipboardDataStoreFirstColumnWidth(listViewClipboardDataStore);
                   }

                   InitViewToolStripMenuItems(owner.View);
               };

            contextMenuStrip.Items.Add(switchToolStripMenuItem);
        }
        #endregion

        #endregion
    }
}
