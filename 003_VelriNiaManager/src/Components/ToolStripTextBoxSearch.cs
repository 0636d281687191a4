/*
 * Provides a search box hosted in a clip menu that narrows the menu's clip items as the user
 * types. In drop-down mode a text change filters the owning drop-down at once. In context-menu
 * mode it restarts an 800 ms one-shot timer, and the timer's callback marshals back to the menu's
 * UI thread before filtering. Filtering hides recent-clip items that do not match, caps how many
 * matches stay visible, updates the related separators and scroll items, then walks the
 * saved-folder tree for a limited number of matching saved clips and reports them through
 * SavedItemsSearchCompleted. A gray placeholder fills the box while it is empty and unfocused, and
 * _isEdited records whether the text is real input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common.Log;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Models;
using VelriNia.Manager.Properties;
using VelriNia.Manager.UI;
using Keys = System.Windows.Forms.Keys;
using Size = System.Windows.Size;
using StringExtensions = VelriNia.Common.Extensions.StringExtensions;
using Timer = System.Threading.Timer;

namespace VelriNia.Manager.Components
{
    public class ToolStripTextBoxSearch : ToolStripTextBox
    {
        /// <summary>
        /// Chooses the mode: true means Owner is the context menu itself and searching is debounced
        /// by the timer; false means the box sits inside the drop-down of a menu item reached
        /// through OwnerItem.
        /// </summary>
        private bool _isContextMenuStripOwner = false;
        /// <summary>
        /// True only after the box gains focus and the placeholder is removed. While it is false,
        /// FilterItems does not match against the text and only applies the visible-item cap.
        /// </summary>
        private bool _isEdited = false;
        /// <summary>
        /// Cap on how many matching items stay visible; only the drop-down path uses it, and
        /// ShowMoreItems raises it.
        /// </summary>
        private int _maxNumberOfVisibleItems = int.MaxValue;
        private int _maxNumberOfFavoriteClips;
        /// <summary>
        /// One-shot debounce timer, created stopped and armed again by each text change in
        /// context-menu mode.
        /// </summary>
        private Timer _toolStripTextBoxSearchTimer;

        /// <summary>
        /// The timer gets infinite due time and period, so nothing fires before the first text
        /// change. The handlers are attached only after the placeholder is placed, so placing it
        /// does not start a filter.
        /// </summary>
        public ToolStripTextBoxSearch(bool isContextMenuStripOwner, int maxNumberOfVisibleItems = int.MaxValue, int imageIndex = -1, int height = 23, int width = 270, int maxNumberOfFavoriteClips = 5)
        {
            _isContextMenuStripOwner = isContextMenuStripOwner;
            _maxNumberOfVisibleItems = maxNumberOfVisibleItems;
            _maxNumberOfFavoriteClips = maxNumberOfFavoriteClips;
            this.ImageIndex = imageIndex;
            base.Image = Resources.search;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.AutoSize = false;
            this.Height = height;
            this.Width = width;
            this.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            TextBox.Font = new Font(TextBox.Font.FontFamily, TextBox.Font.Size + 1.5f);
            // WatermarkText has to be set before SetWaterMarkText(true), which copies it into the
            // empty box and sets _isEdited to false.
            WatermarkText = Strings.SearchClips;
            SetWaterMarkText(true);

            this.TextChanged += ToolStripTextBoxSearch_TextChanged;
            this.GotFocus += ToolStripTextBoxSearch_GotFocus;
            this.LostFocus += ToolStripTextBoxSearch_LostFocus;

            _toolStripTextBoxSearchTimer = new Timer((c) =>
            {
                ToolStripTextBoxSearchTextChangedDelayed();
            }, null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Raised after each saved-clip search. It carries the search text, or null while the
        /// placeholder is shown, and the list of matches, which is empty when the text is empty.
        /// </summary>
        public event EventHandler<SearchEventArgs<IList<ToolStripMenuItemEx>>> SavedItemsSearchCompleted;

        public sealed override Image Image { get => base.Image; set => base.Image = value; }

        public string WatermarkText { get; set; }

        /// <summary>
        /// Raises the cap by showMoreItems and re-runs the text-changed path. In context-menu mode
        /// that only re-arms the timer, so the refilter comes 800 ms later. The sender is removed
        /// once the cap reaches the owner's item count minus two: with 12 items and a cap going
        /// from 5 to 10 it is removed. The two ChangeOwnerAutoCloseValue calls leave AutoClose
        /// false at once, and a background thread sets it back to true about a second later.
        /// </summary>
        public void ShowMoreItems(ToolStripItem sender, int showMoreItems)
        {
            ChangeOwnerAutoCloseValue(false);

            _maxNumberOfVisibleItems += showMoreItems;

            this.ToolStripTextBoxSearch_TextChanged(null, null);

            if (this.Owner != null && _maxNumberOfVisibleItems >= this.Owner.Items.Count - 2)
            {
                this.Owner.Items.Remove(sender);
            }

            ChangeOwnerAutoCloseValue(true);
        }

        /// <summary>
        /// While this item is selected, the one listed key combination is consumed and base
        /// processing is skipped, but only when the instance is exactly this type and not a
        /// subclass; every other key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = false;

            if (keyData == (Keys.ShiftKey | Keys.Alt | Keys.RButton) && this.Selected)
            {
                if (this.GetType() == typeof(ToolStripTextBoxSearch))
                {
                    result = true;
                }
            }

            return result || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Up and Down move focus from the box into the menu and select the last or first visible
        /// item. These two keys never reach the base handler; all other keys do.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Up:
                    {
                        if (_isContextMenuStripOwner)
                        {
                            var ownerContextMenu = (ContextMenuStrip)this.Owner;
                            ownerContextMenu.Focus();

                            // Up scans from the end down to index 4, skipping hidden items and
                            // separators, so indices 0 to 3 are never chosen here.
                            for (int i = ownerContextMenu.Items.Count - 1; i > 3; i--)
                            {
                                if (ownerContextMenu.Items[i].Visible && !(ownerContextMenu.Items[i] is ToolStripSeparator))
                                {
                                    ownerContextMenu.Items[i].Select();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            var ownerMenuItem = (ToolStripDropDownItem)this.OwnerItem;
                            ownerMenuItem.DropDown.Focus();

                            // In drop-down mode index 0 is left out of the scan in both
                            // directions.
                            for (int i = ownerMenuItem.DropDownItems.Count - 1; i > 0; i--)
                            {
                                if (ownerMenuItem.DropDownItems[i].Visible)
                                {
                                    ownerMenuItem.DropDownItems[i].Select();
                                    break;
                                }
                            }
                        }
                    }
                    break;

                case Keys.Down:
                    {
                        if (_isContextMenuStripOwner)
                        {
                            var ownerContextMenu = (ContextMenuStrip)this.Owner;
                            ownerContextMenu.Focus();

                            // Down starts at index 3, one position below where the Up scan stops.
                            for (int i = 3; i < ownerContextMenu.Items.Count; i++)
                            {
                                if (ownerContextMenu.Items[i].Visible && !(ownerContextMenu.Items[i] is ToolStripSeparator))
                                {
                                    ownerContextMenu.Items[i].Select();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            var ownerMenuItem = (ToolStripDropDownItem)this.OwnerItem;
                            ownerMenuItem.DropDown.Focus();

                            for (int i = 1; i < ownerMenuItem.DropDownItems.Count; i++)
                            {
                                if (ownerMenuItem.DropDownItems[i].Visible)
                                {
                                    ownerMenuItem.DropDownItems[i].Select();
                                    break;
                                }
                            }
                        }
                    }
                    break;

                default:
                    {
                        base.OnKeyDown(e);
                    }
                    break;
            }
        }

        /// <summary>
        /// Does nothing unless Owner is a ToolStripDropDown. True sets AutoClose false at once.
        /// False starts a thread that waits one second and, if the drop-down reports
        /// InvokeRequired, sets AutoClose true on its UI thread. Any exception in that thread is
        /// swallowed.
        /// </summary>
        private void ChangeOwnerAutoCloseValue(bool value)
        {
            if (this.Owner is ToolStripDropDown)
            {
                if (value)
                {
                    ((ToolStripDropDown)this.Owner).AutoClose = false;
                }
                else
                {
                    new Thread(data =>
                    {
                        try
                        {
                            if (data is ToolStripDropDown)
                            {
                                Thread.Sleep(1000);

                                if (data is ToolStripDropDown toolStripDropDown && toolStripDropDown.InvokeRequired)
                                {
                                    ((ToolStripDropDown)data).Invoke(new Action(() =>
                                    {
                                        ((ToolStripDropDown)data).AutoClose = true;
                                    }));
                                }
                            }
                        }
                        catch { }
                    }).Start(this.Owner as ToolStripDropDown);
                }
            }
        }

        /// <summary>
        /// Makes every ToolStripMenuItemEx visible, then judges and caps only the ones tagged with
        /// a ClipModel; items with other tags stay visible and are not counted. The return value
        /// counts matching clip items, or all clip items when unedited, including those hidden by
        /// the cap: with a cap of 3 and 5 matches it returns 5 and hides the 4th and 5th.
        /// </summary>
        private int FilterItems(IList items, int maxNumberOfVisibleItems)
        {
            var visibleItems = 0;

            if (items != null && items.Count > 0)
            {
                foreach (var i in items)
                {
                    if (i is ToolStripMenuItemEx item)
                    {
                        item.Visible = true;

                        if (item.Tag is ClipModel model)
                        {
                            item.IsFoundMenuItem = true;

                            if (_isContextMenuStripOwner)
                            {
                                if (_isEdited)
                                {
                                    // In context-menu mode the title is tested only when it is not
                                    // empty, and both tests use the configured search options.
                                    if (StringExtensions.Contains(model.Data, this.Text, Settings.Instance.ClipsSearchOptions) || (!model.IsTitleEmpty && StringExtensions.Contains(model.GetTitle(Settings.Instance.DisplayFileExtensions, null), this.Text, Settings.Instance.ClipsSearchOptions)))
                                    {
                                        // The pre-increment counts the match before comparing, so
                                        // exactly maxNumberOfVisibleItems matches stay visible.
                                        if (++visibleItems > maxNumberOfVisibleItems)
                                        {
                                            item.Visible = false;
                                        }
                                    }
                                    else
                                    {
                                        item.IsFoundMenuItem = false;

                                        item.Visible = false;
                                    }
                                }
                                else if (++visibleItems > maxNumberOfVisibleItems)
                                {
                                    item.Visible = false;
                                }
                            }
                            else
                            {
                                // In drop-down mode the title test always runs and compares
                                // ordinal ignoring case, while the data test uses the configured
                                // options.
                                if (_isEdited && !StringExtensions.Contains(model.Data, this.Text, Settings.Instance.ClipsSearchOptions) && !StringExtensions.Contains(model.GetTitle(Settings.Instance.DisplayFileExtensions, null), this.Text, StringComparison.OrdinalIgnoreCase))
                                {
                                    item.IsFoundMenuItem = false;
                                    item.Visible = false;
                                }
                                else if (++visibleItems > maxNumberOfVisibleItems)
                                {
                                    item.Visible = false;
                                }
                            }
                        }
                    }
                }
            }

            return visibleItems;
        }

        /// <summary>
        /// Collects matching saved clips into a list whose capacity equals the result limit, so
        /// Capacity doubles as the stop mark. A limit of 0 gives no results, and a negative one
        /// makes the List constructor throw. Empty text skips the walk, but the event still fires
        /// with an empty list.
        /// </summary>
        private void FilterSavedItems(ContextMenuStripPopup contextMenuStripPopup, IList<ToolStripMenuItem> toolStripMenuItemSavedRootFolders, int maxNumberOfVisibleItems)
        {
            var clipsStored = new List<ToolStripMenuItemEx>(maxNumberOfVisibleItems);

            if (!string.IsNullOrEmpty(this.Text))
            {
                foreach (var toolStripMenuItemSavedRootFolder in toolStripMenuItemSavedRootFolders)
                {
                    if (FilterSavedItems(contextMenuStripPopup, clipsStored, (FolderClipModel)toolStripMenuItemSavedRootFolder.Tag))
                    {
                        break;
                    }
                }
            }

            SavedItemsSearchCompleted?.Invoke(this, new SearchEventArgs<IList<ToolStripMenuItemEx>>(_isEdited ? this.Text : null, clipsStored));
        }

        /// <summary>
        /// Searches depth-first: clips in this folder are tested first, then nested folders,
        /// stopping as soon as the list is full. It returns true when full, so every caller up the
        /// chain stops too. Each new menu item receives the current result count as its index.
        /// </summary>
        private bool FilterSavedItems(ContextMenuStripPopup contextMenuStripPopup, List<ToolStripMenuItemEx> foundToolStripMenuItems, FolderClipModel folderClipModel)
        {
            foreach (var clip in folderClipModel.Clips)
            {
                // Checked before each clip so the list never grows past its capacity.
                if (foundToolStripMenuItems.Count >= foundToolStripMenuItems.Capacity)
                {
                    break;
                }

                if (StringExtensions.Contains(clip.Data, this.Text, Settings.Instance.ClipsSearchOptions) || StringExtensions.Contains(clip.GetTitle(Settings.Instance.DisplayFileExtensions, null), this.Text, Settings.Instance.ClipsSearchOptions))
                {
                    var foundToolStripMenuItem = contextMenuStripPopup.CreateMenuItem(clip, true, ClipType.Saved, foundToolStripMenuItems.Count);

                    foundToolStripMenuItems.Add(foundToolStripMenuItem);
                }
            }

            if (foundToolStripMenuItems.Count < foundToolStripMenuItems.Capacity)
            {
                foreach (var nestedFolderClipModel in folderClipModel.Folders)
                {
                    if (FilterSavedItems(contextMenuStripPopup, foundToolStripMenuItems, nestedFolderClipModel))
                    {
                        break;
                    }
                }
            }

            return foundToolStripMenuItems.Count >= foundToolStripMenuItems.Capacity;
        }

        /// <summary>
        /// Showing the placeholder acts only on an empty box. Hiding it always marks the box as
        /// edited but clears only text equal to the placeholder, so real input survives focus
        /// changes. _isEdited changes before the text, so the filter run by the resulting
        /// TextChanged sees the new state.
        /// </summary>
        private void SetWaterMarkText(bool show)
        {
            if (TextBox != null)
            {
                if (show)
                {
                    if (TextBox.Text == string.Empty)
                    {
                        _isEdited = false;

                        TextBox.Text = WatermarkText;

                        TextBox.ForeColor = Color.Gray;
                    }
                }
                else
                {
                    _isEdited = true;

                    TextBox.ForeColor = Color.Black;

                    if (TextBox.Text.Equals(WatermarkText))
                    {
                        TextBox.Text = string.Empty;
                    }
                }
            }
        }

        private void ToolStripTextBoxSearch_GotFocus(object sender, EventArgs e)
        {
            SetWaterMarkText(false);
        }

        private void ToolStripTextBoxSearch_LostFocus(object sender, EventArgs e)
        {
            SetWaterMarkText(true);
        }

        /// <summary>
        /// Context-menu mode re-arms the 800 ms one-shot timer on every change, so a burst of
        /// typing yields one filter: three keys 200 ms apart trigger a single run 800 ms after the
        /// last. Drop-down mode filters at once.
        /// </summary>
        private void ToolStripTextBoxSearch_TextChanged(object sender, EventArgs e)
        {
            if (_isContextMenuStripOwner)
            {
                _toolStripTextBoxSearchTimer.Change(800, Timeout.Infinite);
            }
            else
            {
                ToolStripTextBoxSearchTextChanged();
            }
        }

        /// <summary>
        /// Runs on the UI thread. In context-menu mode only the latest-clip items are filtered,
        /// against the configured latest-clips limit rather than _maxNumberOfVisibleItems. Favorite
        /// items are not filtered here; their scroll item is hidden and their separator is updated.
        /// Any failure is logged and rethrown wrapped in a new Exception.
        /// </summary>
        private void ToolStripTextBoxSearchTextChanged()
        {
            try
            {
                if (_isContextMenuStripOwner)
                {
                    if (this.Owner is ContextMenuStripPopup contextMenuStripPopup)
                    {
                        contextMenuStripPopup.SuspendLayout();

                        var visibleItemCount = contextMenuStripPopup.LatestClipsItems != null ? this.FilterItems(contextMenuStripPopup.LatestClipsItems, Settings.Instance.MaxNumberLatestClipsContextMenu) : 0;

                        if (contextMenuStripPopup.LatestClipScrollMenuItem != null)
                        {
                            // FilterItems also counts matches hidden by the cap, so the scroll
                            // item appears once matches reach the limit: with a limit of 10, 12
                            // matches show it.
                            contextMenuStripPopup.LatestClipScrollMenuItem.Visible = visibleItemCount >= Settings.Instance.MaxNumberLatestClipsContextMenu;
                        }

                        if (contextMenuStripPopup.LatestClipsSeparator != null)
                        {
                            // The separator shows only when at least one latest clip is visible
                            // and the scroll item is absent or hidden.
                            contextMenuStripPopup.LatestClipsSeparator.Visible = contextMenuStripPopup.LatestClipsItems != null && contextMenuStripPopup.LatestClipsItems.Find(f => f.Visible) != null && (contextMenuStripPopup.LatestClipScrollMenuItem != null ? !contextMenuStripPopup.LatestClipScrollMenuItem.Visible : true);
                        }

                        if (contextMenuStripPopup.FavoriteClipScrollMenuItem != null)
                        {
                            contextMenuStripPopup.FavoriteClipScrollMenuItem.Visible = false;
                        }

                        if (contextMenuStripPopup.FavoriteClipsSeparator != null)
                        {
                            // The favorite scroll item was just hidden, so this depends only on
                            // whether any favorite item is visible.
                            contextMenuStripPopup.FavoriteClipsSeparator.Visible = contextMenuStripPopup.FavoriteClipsItems != null && contextMenuStripPopup.FavoriteClipsItems.Find(f => f.Visible) != null && (contextMenuStripPopup.FavoriteClipScrollMenuItem != null ? !contextMenuStripPopup.FavoriteClipScrollMenuItem.Visible : true);
                        }

                        FilterSavedItems(contextMenuStripPopup, contextMenuStripPopup.ToolStripMenuItemSavedFolders, Settings.Instance.MaxNumberOfSavedClipSearchResults);

                        contextMenuStripPopup.ResumeLayout();
                    }
                }
                else
                {
                    // In drop-down mode the drop-down items are filtered against
                    // _maxNumberOfVisibleItems, and no saved-clip search runs.
                    var toolStripMenu = (ToolStripDropDownItem)this.OwnerItem;

                    if (toolStripMenu != null && toolStripMenu.DropDown != null)
                    {
                        toolStripMenu.DropDown.SuspendLayout();

                        this.FilterItems(toolStripMenu.DropDownItems, _maxNumberOfVisibleItems);

                        toolStripMenu.DropDown.ResumeLayout();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"ToolStripTextBoxSearch.ToolStripTextBoxSearch_TextChanged(object, EventArgs) => Error: {ex.Message}", ex);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Timer callback on a thread-pool thread. It marshals to the popup's UI thread through
        /// Invoke, which waits until filtering finishes, and does nothing if Owner is not a
        /// ContextMenuStripPopup.
        /// </summary>
        private void ToolStripTextBoxSearchTextChangedDelayed()
        {
            if (this.Owner is ContextMenuStripPopup contextMenuStripPopup)
            {
                if (contextMenuStripPopup.InvokeRequired)
                {
                    contextMenuStripPopup.Invoke((MethodInvoker)(() =>
                    {
                        ToolStripTextBoxSearchTextChanged();
                    }));
                }
                else
                {
                    ToolStripTextBoxSearchTextChanged();
                }
            }
        }
    }
}
