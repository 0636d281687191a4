/*
 * Provides a filter box for copy-action menus that hides actions whose text does not contain what
 * the user types. Each text change runs FilterActions at once, inside a suspended layout, over the
 * owner's items: either the context menu's own items or the drop-down of the item that owns the
 * box. Top-level actions are matched on their text, and a non-matching entry stays visible only if
 * one of its sub-actions matches. A visible-item cap hides extra matches and toggles a show-more
 * entry. A gray placeholder fills the empty, unfocused box, and _isEdited tells whether the text
 * is real input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common.Extensions;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Properties;
using Keys = System.Windows.Forms.Keys;
using Size = System.Windows.Size;

namespace VelriNia.Manager.Components
{
    public class ToolStripTextBoxSearchExtension : ToolStripTextBox
    {
        /// <summary>
        /// True means Owner is a ContextMenuStrip; false means the box sits in the drop-down of
        /// OwnerItem. The casts in the text-changed handler rely on this.
        /// </summary>
        private bool _isContextMenuStripOwner = false;
        /// <summary>
        /// Cap on visible matches; ShowMoreItems raises it.
        /// </summary>
        private int _maxNumberOfVisibleItems = int.MaxValue;
        /// <summary>
        /// Set by the placeholder logic. While it is false, FilterActions applies only the cap and
        /// matches nothing.
        /// </summary>
        private bool _isEdited = false;

        /// <summary>
        /// The placeholder text is Strings.FilterActions. The handlers are attached after it is
        /// placed, so the constructor does not filter.
        /// </summary>
        public ToolStripTextBoxSearchExtension(bool isContextMenuStripOwner, int maxNumberOfVisibleItems = int.MaxValue, int imageIndex = -1, int height = 23, int width = 270)
        {
            _isContextMenuStripOwner = isContextMenuStripOwner;
            _maxNumberOfVisibleItems = maxNumberOfVisibleItems;
            this.ImageIndex = imageIndex;
            base.Image = Resources.search;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.AutoSize = false;
            this.Height = height;
            this.Width = width;
            this.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            TextBox.Font = new Font(TextBox.Font.FontFamily, TextBox.Font.Size + 1.5f);
            WaterMarkText(true);

            this.TextChanged += ToolStripTextBoxSearchExtension_TextChanged;
            this.GotFocus += ToolStripTextBoxSearchExtension_GotFocus;
            this.LostFocus += ToolStripTextBoxSearchExtension_LostFocus;
        }

        public sealed override Image Image { get => base.Image; set => base.Image = value; }

        /// <summary>
        /// Ignored once the user has typed text, so the cap only grows for the unfiltered list. It
        /// then refilters at once and removes the sender when the cap is at least the owner's item
        /// count minus two: with 20 owner items and a cap raised to 18, the sender is removed.
        /// </summary>
        public void ShowMoreItems(ToolStripItem sender, int showMoreItems)
        {
            if (!_isEdited)
            {
                _maxNumberOfVisibleItems += showMoreItems;

                this.ToolStripTextBoxSearchExtension_TextChanged(null, null);

                if (this.Owner != null && _maxNumberOfVisibleItems >= this.Owner.Items.Count - 2)
                {
                    this.Owner.Items.Remove(sender);
                }
            }
        }

        /// <summary>
        /// Up and Down hand focus to the menu and select the last or first visible item; other keys
        /// go to the base handler.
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

                            // In context-menu mode Up considers indices above 2 and Down starts at
                            // index 2, and both skip hidden items and separators; in drop-down
                            // mode both skip index 0.
                            for (int i = ownerContextMenu.Items.Count - 1; i > 2; i--)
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

                            for (int i = 2; i < ownerContextMenu.Items.Count; i++)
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
        /// Takes the action from Tag, either a CopyMenuAction or the first element of a
        /// Tuple&lt;CopyMenuAction, int&gt;. Items with an action are matched on the action's Title
        /// and items without one on their Text. countVisibleItems enforces the cap. visibleItems
        /// counts matches, including those hidden by the cap, and decides whether the scroll entry
        /// is shown.
        /// </summary>
        private void FilterItems(ToolStripItemCollection items)
        {
            var visibleItems = 0;
            // Text equal to the placeholder counts as no filter; this also happens if the user
            // types exactly that text.
            var filter = this.Text == Strings.FilterActions ? null : this.Text;
            ToolStripMenuItem moreToolStripMenuItem = null;

            if (items != null && items.Count > 0)
            {
                var countVisibleItems = 0;

                foreach (var i in items)
                {
                    var ignore = false;

                    if (i is CopyMenuToolStripMenuItem item)
                    {
                        item.Visible = true;

                        var copyAction = item.Tag as CopyMenuAction;

                        if (copyAction == null)
                        {
                            if (item.Tag is Tuple<CopyMenuAction, int> tuple)
                            {
                                copyAction = tuple.Item1;
                            }
                        }

                        if (copyAction != null)
                        {
                            item.IsFoundMenuItem = true;

                            if (_isContextMenuStripOwner)
                            {
                                if (_isEdited)
                                {
                                    if (copyAction.Title.Contains(filter, StringComparison.OrdinalIgnoreCase))
                                    {
                                        if (++countVisibleItems > _maxNumberOfVisibleItems)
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
                                else if (++countVisibleItems > _maxNumberOfVisibleItems)
                                {
                                    item.Visible = false;
                                }
                            }
                            else
                            {
                                if (_isEdited && !copyAction.Title.Contains(filter, StringComparison.OrdinalIgnoreCase))
                                {
                                    item.IsFoundMenuItem = false;
                                    item.Visible = false;
                                }
                                else if (++countVisibleItems > _maxNumberOfVisibleItems)
                                {
                                    item.Visible = false;
                                }
                                else
                                {
                                    // ignore is set here only in drop-down mode for a match within
                                    // the cap. In context-menu mode, action items add to
                                    // visibleItems only when the filter is empty.
                                    ignore = true;
                                }
                            }
                        }
                        else
                        {
                            // A null or empty filter lets every item without an action through.
                            ignore = string.IsNullOrEmpty(filter) || item.Text.Contains(filter, StringComparison.OrdinalIgnoreCase);
                            // The counter advances even for items that do not match, so they use
                            // up cap positions. With a cap of 3, a miss in second place leaves
                            // room for only one more match after the first.
                            item.Visible = ++countVisibleItems <= _maxNumberOfVisibleItems && ignore;
                        }

                        if (ignore || string.IsNullOrEmpty(filter))
                        {
                            visibleItems++;
                        }
                    }

                    // The scroll entry is taken back out of both counters and remembered, so its
                    // visibility can be set after the loop.
                    if (i is CopyMenuToolStripMenuItem subMenuItem && subMenuItem.Text == Strings.ScrollToViewOtherExtensions)
                    {
                        countVisibleItems--;
                        visibleItems--;

                        moreToolStripMenuItem = subMenuItem;
                    }

                    // A hidden item with a submenu is shown again, within the cap, if any nested
                    // entry matches. A visible one has all its sub-items reset to visible.
                    if (i is CopyMenuToolStripMenuItem menuItem && menuItem.HasDropDown)
                    {
                        if (!menuItem.Visible)
                        {
                            var contains = FilterNestedItems(menuItem.DropDownItems, filter);

                            if (contains)
                            {
                                menuItem.Visible = ++countVisibleItems <= _maxNumberOfVisibleItems;

                                visibleItems++;
                            }
                        }
                        else
                        {
                            for (int j = 0; j < menuItem.DropDownItems.Count; j++)
                            {
                                menuItem.DropDownItems[j].Visible = true;
                            }
                        }
                    }
                }

                if (moreToolStripMenuItem != null)
                {
                    // With a cap of 5, 7 matches leave the scroll entry visible and 5 matches hide
                    // it.
                    moreToolStripMenuItem.Visible = visibleItems > _maxNumberOfVisibleItems;
                }
            }
        }

        // Like FilterItems but it filters only actions.
        private void FilterActions(ToolStripItemCollection items)
        {
            if (items != null && items.Count > 0)
            {
                // The filter is null when the text is the placeholder, as in FilterItems.
                var filter = this.Text == Strings.FilterActions ? null : this.Text;
                ToolStripItem moreToolStripMenuItem = null;

                var countVisibleItems = 0;

                foreach (var i in items)
                {
                    if (i is CopyMenuToolStripMenuItem item)
                    {
                        item.Visible = true;

                        // The show-more entry is left visible for now, skipped by matching and
                        // counting, and set after the loop.
                        if (item.IsShowMoreActionsMenuItem)
                        {
                            moreToolStripMenuItem = item;

                            continue;
                        }

                        item.IsFoundMenuItem = true;

                        if (_isEdited)
                        {
                            // A qualifying entry, meaning either tag form or one of the two named
                            // entries, whose text matches is counted, then kept or hidden by the
                            // cap. Every other entry, qualifying or not, falls through and is
                            // judged by its sub-items.
                            if (item.Tag is CopyMenuAction || item.Name == "NumberToTextToolStripMenuItem" || item.Name == "SendClipToPastebinToolStripMenuItem" || item.Tag is Tuple<CopyMenuAction, int>)
                            {
                                if (item.Text.Contains(filter, StringComparison.OrdinalIgnoreCase))
                                {
                                    if (++countVisibleItems <= _maxNumberOfVisibleItems)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        item.Visible = false;

                                        continue;
                                    }
                                }
                            }

                            // The entry counts as found only if some action sub-item matches.
                            // Matching sub-items are shown and the rest hidden, while sub-items
                            // without action tags keep their current visibility.
                            item.IsFoundMenuItem = false;

                            foreach (var j in item.DropDownItems)
                            {
                                if (j is CopyMenuToolStripMenuItem subItem)
                                {
                                    if (subItem.Tag is CopyMenuAction || subItem.Tag is Tuple<CopyMenuAction, int>)
                                    {
                                        subItem.Visible = true;

                                        if (subItem.Text.Contains(filter, StringComparison.OrdinalIgnoreCase))
                                        {
                                            item.IsFoundMenuItem = true;
                                        }
                                        else
                                        {
                                            subItem.Visible = false;
                                        }
                                    }
                                }
                            }

                            // A parent kept because of a sub-item match uses a cap position just
                            // like a direct match.
                            if (item.IsFoundMenuItem)
                            {
                                if (++countVisibleItems > _maxNumberOfVisibleItems)
                                {
                                    item.Visible = false;
                                }
                            }
                            else
                            {
                                item.Visible = false;
                            }
                        }
                        else
                        {
                            // Without user text every entry is counted and only the cap applies.
                            // Sub-items are not touched, so they keep whatever visibility the last
                            // filtered run gave them.
                            if (++countVisibleItems > _maxNumberOfVisibleItems)
                            {
                                item.Visible = false;
                            }
                        }
                    }
                }

                if (moreToolStripMenuItem != null)
                {
                    // countVisibleItems includes matches hidden by the cap, so the entry appears
                    // only when some are hidden: a cap of 4 with 6 matches shows it.
                    moreToolStripMenuItem.Visible = countVisibleItems > _maxNumberOfVisibleItems;
                }
            }
        }

        /// <summary>
        /// Recursive helper for FilterItems. It filters one submenu level by criterion and returns
        /// true when at least one entry matched, which the caller uses to reveal the parent. The
        /// counters are local to each call, so the cap applies to each submenu and not across the
        /// tree.
        /// </summary>
        private bool FilterNestedItems(ToolStripItemCollection items, string criterion)
        {
            int visibleItems = 0;
            int countVisibleItems = 0;

            foreach (var itemObj in items)
            {
                if (itemObj is CopyMenuToolStripMenuItem item)
                {
                    var ignore = false;

                    item.Visible = true;

                    var copyAction = item.Tag as CopyMenuAction;

                    if (copyAction != null)
                    {
                        item.IsFoundMenuItem = true;

                        if (_isContextMenuStripOwner)
                        {
                            if (_isEdited)
                            {
                                if (copyAction.Title.Contains(criterion, StringComparison.OrdinalIgnoreCase))
                                {
                                    if (++countVisibleItems > _maxNumberOfVisibleItems)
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
                            else if (++countVisibleItems > _maxNumberOfVisibleItems)
                            {
                                item.Visible = false;
                            }
                        }
                        else
                        {
                            if (_isEdited && !copyAction.Title.Contains(criterion, StringComparison.OrdinalIgnoreCase))
                            {
                                item.IsFoundMenuItem = false;
                                item.Visible = false;
                            }
                            else if (++countVisibleItems > _maxNumberOfVisibleItems)
                            {
                                item.Visible = false;
                            }
                            else
                            {
                                ignore = true;
                            }
                        }
                    }

                    // Whatever the action branch decided, these two lines set each item's final
                    // visibility. The item stays visible only if criterion is empty or its Text
                    // contains it, and only while the counter, which advances again here, is
                    // within the cap.
                    ignore = string.IsNullOrEmpty(criterion) || item.Text.Contains(criterion, StringComparison.OrdinalIgnoreCase);
                    item.Visible = ++countVisibleItems <= _maxNumberOfVisibleItems && ignore;
                    if (ignore || string.IsNullOrEmpty(criterion))
                    {
                        visibleItems++;
                    }
                }

                // The scroll entry is taken back out of both counters.
                if (itemObj is CopyMenuToolStripMenuItem subMenuItem && subMenuItem.Text == Strings.ScrollToViewOtherExtensions)
                {
                    countVisibleItems--;
                    visibleItems--;
                }

                // Only hidden entries with submenus are searched further, and a match below
                // reveals the parent within the cap.
                if (itemObj is CopyMenuToolStripMenuItem menuItem && !menuItem.Visible && menuItem.HasDropDown)
                {
                    var contains = FilterNestedItems(menuItem.DropDownItems, criterion);

                    if (!menuItem.Visible && contains)
                    {
                        menuItem.Visible = ++countVisibleItems <= _maxNumberOfVisibleItems;

                        visibleItems++;
                    }
                }
            }

            return visibleItems > 0;
        }

        /// <summary>
        /// Showing the placeholder acts only on an empty box. Removing it always marks the box as
        /// edited but clears only text equal to the placeholder. _isEdited changes before the text,
        /// so the filter run by the resulting TextChanged sees the new state.
        /// </summary>
        private void WaterMarkText(bool show)
        {
            if (TextBox != null)
            {
                if (show)
                {
                    if (TextBox.Text == string.Empty)
                    {
                        _isEdited = false;

                        TextBox.Text = Strings.FilterActions;

                        TextBox.ForeColor = Color.Gray;
                    }
                }
                else
                {
                    _isEdited = true;

                    TextBox.ForeColor = Color.Black;

                    if (TextBox.Text.Equals(Strings.FilterActions))
                    {
                        TextBox.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless Owner is a ToolStripDropDown. True sets AutoClose false at once.
        /// False starts a thread that sleeps one second and then, if InvokeRequired is true, sets
        /// AutoClose true through Invoke. Exceptions on that thread are swallowed.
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
        /// Filters at once on every change, with layout suspended so the many visibility changes
        /// are laid out together. The casts throw if Owner or OwnerItem is not the type the mode
        /// expects, and in drop-down mode a null OwnerItem fails at the DropDown access.
        /// </summary>
        private void ToolStripTextBoxSearchExtension_TextChanged(object sender, EventArgs e)
        {
            if (_isContextMenuStripOwner)
            {
                var toolStripMenu = (ContextMenuStrip)this.Owner;

                toolStripMenu.SuspendLayout();

                FilterActions(toolStripMenu.Items);

                toolStripMenu.ResumeLayout();
            }
            else
            {
                var toolStripMenu = (ToolStripDropDownItem)this.OwnerItem;

                toolStripMenu.DropDown.SuspendLayout();

                FilterActions(toolStripMenu.DropDownItems);

                toolStripMenu.DropDown.ResumeLayout();
            }
        }

        private void ToolStripTextBoxSearchExtension_LostFocus(object sender, EventArgs e)
        {
            WaterMarkText(true);
        }

        private void ToolStripTextBoxSearchExtension_GotFocus(object sender, EventArgs e)
        {
            WaterMarkText(false);
        }
    }
}
