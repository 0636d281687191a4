/*
 * Provides a search box for a menu of language items, which hides items whose language name does
 * not contain the typed text and caps how many visible matches are shown. The box works in one of
 * two modes chosen at construction: placed directly in a ContextMenuStrip, or inside the drop-down
 * of a ToolStripDropDownItem. While unfocused and empty it shows a gray placeholder and counts as
 * unedited, so every language item counts toward the cap; gaining focus switches it to edit mode.
 * Each text change, including setting or clearing the placeholder, re-runs the filter, and
 * ShowMoreItems raises the cap and re-filters.
 */
using VelriNia.Common.Extensions;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public class ToolStripTextBoxSearchLanguage : ToolStripTextBox
    {
        /// <summary>
        /// Selects which items the box navigates and filters: those of the owning ContextMenuStrip
        /// when true, otherwise those of the OwnerItem's drop-down.
        /// </summary>
        private bool _isContextMenuStripOwner;
        /// <summary>
        /// Items counted past this number are hidden; the int.MaxValue default leaves every item
        /// within the cap.
        /// </summary>
        private int _maxNumberOfVisibleItems;
        /// <summary>
        /// False while the placeholder is shown and true after the box gains focus; when false the
        /// filter ignores the text.
        /// </summary>
        private bool _isEdited;

        public ToolStripTextBoxSearchLanguage(bool isContextMenuStripOwner, int maxNumberOfVisibleItems = int.MaxValue, int imageIndex = -1, int height = 23, int width = 270)
        {
            this._isContextMenuStripOwner = isContextMenuStripOwner;
            this._maxNumberOfVisibleItems = maxNumberOfVisibleItems;

            this.ImageIndex = imageIndex;
            this.Image = Properties.Resources.search;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AutoSize = false;
            this.Height = height;
            this.Width = width;
            this.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            // Keeps the font family and makes the size 1.5 larger than the current one.
            this.TextBox.Font = new System.Drawing.Font(this.TextBox.Font.FontFamily, this.TextBox.Font.Size + 1.5f);
            // Shows the placeholder before the handlers below are attached, so this Text change
            // does not run the filter while the box may have no owner yet.
            this.WaterMarkText(true);

            this.TextChanged += ToolStripTextBoxSearchLanguage_TextChanged;
            this.GotFocus += ToolStripTextBoxSearchLanguage_GotFocus;
            this.LostFocus += ToolStripTextBoxSearchLanguage_LostFocus;
        }

        /// <summary>
        /// Sealing the override means the Image assignment in the constructor cannot reach a
        /// further derived override.
        /// </summary>
        public sealed override Image Image { get => base.Image; set => base.Image = value; }

        /// <summary>
        /// Only while the placeholder is shown, raises the cap by showMoreItems and re-filters.
        /// Once the cap reaches the owner's item count minus two, the sender item is removed from
        /// the owner. Example: 12 owner items, cap 5 and showMoreItems 5 give a cap of 10, which is
        /// at least 10, so the sender is removed.
        /// </summary>
        public void ShowMoreItems(ToolStripItem sender, int showMoreItems)
        {
            if (!this._isEdited)
            {
                this._maxNumberOfVisibleItems += showMoreItems;
                // Calls the text-change handler directly to apply the new cap; the handler does
                // not use its arguments.
                this.ToolStripTextBoxSearchLanguage_TextChanged(null, null);

                if (this.Owner != null && this._maxNumberOfVisibleItems >= this.Owner.Items.Count - 2)
                {
                    this.Owner.Items.Remove(sender);
                }
            }
        }

        /// <summary>
        /// Up and Down move keyboard focus out of the box into the owning menu; every other key
        /// gets the default handling.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Up:
                    {
                        if (this._isContextMenuStripOwner)
                        {
                            var owner = this.Owner as ContextMenuStrip;
                            owner.Focus();

                            // Selects the last visible item that is not a separator, scanning down
                            // to index 3, so Up never selects the items at indexes 0 to 2.
                            for (var i = owner.Items.Count - 1; i > 2; i--)
                            {
                                if (owner.Items[i].Visible && !(owner.Items[i] is ToolStripSeparator))
                                {
                                    owner.Items[i].Select();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            var ownerItem = this.OwnerItem as ToolStripDropDownItem;
                            ownerItem.DropDown.Focus();

                            // Selects the last visible drop-down item; the item at index 0 is
                            // never selected.
                            for (var i = ownerItem.DropDownItems.Count - 1; i > 0; i--)
                            {
                                if (ownerItem.DropDownItems[i].Visible)
                                {
                                    ownerItem.DropDownItems[i].Select();
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case Keys.Down:
                    {
                        if (this._isContextMenuStripOwner)
                        {
                            var owner = this.Owner as ContextMenuStrip;
                            owner.Focus();

                            // Selects the first visible item that is not a separator, starting at
                            // index 2.
                            for (var i = 2; i < owner.Items.Count; i++)
                            {
                                if (owner.Items[i].Visible && !(owner.Items[i] is ToolStripSeparator))
                                {
                                    owner.Items[i].Select();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            var ownerItem = this.OwnerItem as ToolStripDropDownItem;
                            ownerItem.DropDown.Focus();

                            // Selects the first visible drop-down item after index 0.
                            for (var i = 1; i < ownerItem.DropDownItems.Count; i++)
                            {
                                if (ownerItem.DropDownItems[i].Visible)
                                {
                                    ownerItem.DropDownItems[i].Select();
                                    break;
                                }
                            }
                        }
                        break;
                    }
                default:
                    {
                        base.OnKeyDown(e);
                        break;
                    }
            }
        }

        /// <summary>
        /// Only TranslateMenuToolStripMenuItem entries are touched; other items keep their
        /// visibility. Language entries that match, or all of them when unedited, are counted in
        /// order; those past the cap are hidden but keep IsFoundMenuItem true, while non-matching
        /// ones are hidden and flagged false. Example: with cap 3 and five matching names, the
        /// first three show, and the fourth and fifth are hidden yet still marked found.
        /// </summary>
        private void FilterItems(ToolStripItemCollection items)
        {
            if (items != null && items.Count > 0)
            {
                var count = 0;

                foreach (var item in items)
                {
                    var menuItem = item as TranslateMenuToolStripMenuItem;

                    if (menuItem != null)
                    {
                        // Making each entry visible first means no item stays hidden from an
                        // earlier pass; an entry whose Tag is not a Language stays visible.
                        menuItem.Visible = true;

                        if (menuItem.Tag is VelriNia.Manager.Managers.TranslatorManager.Language language)
                        {
                            menuItem.IsFoundMenuItem = true;

                            if (this._isContextMenuStripOwner)
                            {
                                if (this._isEdited)
                                {
                                    // The match is a case-insensitive substring test, so an empty
                                    // text in edit mode matches every name.
                                    if (language.Name.Contains(this.Text, StringComparison.OrdinalIgnoreCase))
                                    {
                                        if (++count > this._maxNumberOfVisibleItems)
                                        {
                                            menuItem.Visible = false;
                                        }
                                    }
                                    else
                                    {
                                        menuItem.IsFoundMenuItem = false;
                                        menuItem.Visible = false;
                                    }
                                }
                                else
                                {
                                    if (++count > this._maxNumberOfVisibleItems)
                                    {
                                        menuItem.Visible = false;
                                    }
                                }
                            }
                            else
                            {
                                // Same rules as the context-menu branch, with the match condition
                                // inverted.
                                if (this._isEdited)
                                {
                                    if (!language.Name.Contains(this.Text, StringComparison.OrdinalIgnoreCase))
                                    {
                                        menuItem.IsFoundMenuItem = false;
                                        menuItem.Visible = false;
                                    }
                                    else
                                    {
                                        if (++count > this._maxNumberOfVisibleItems)
                                        {
                                            menuItem.Visible = false;
                                        }
                                    }
                                }
                                else
                                {
                                    if (++count > this._maxNumberOfVisibleItems)
                                    {
                                        menuItem.Visible = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passing true restores the placeholder only if the box is empty; passing false enters
        /// edit mode and removes the placeholder text. Either change to Text raises TextChanged and
        /// re-runs the filter.
        /// </summary>
        private void WaterMarkText(bool show)
        {
            if (this.TextBox != null)
            {
                if (show)
                {
                    if (this.TextBox.Text == string.Empty)
                    {
                        // Set before the Text assignment so the filter pass it triggers treats the
                        // box as unedited and ignores the placeholder.
                        this._isEdited = false;
                        this.TextBox.Text = Localization.Strings.SearchLanguage;
                        this.TextBox.ForeColor = Color.Gray;
                    }
                }
                else
                {
                    // Set before clearing, so the resulting filter pass sees edit mode with an
                    // empty text, which matches every language.
                    this._isEdited = true;
                    this.TextBox.ForeColor = Color.Black;

                    // Text the user typed that differs from the placeholder is kept.
                    if (this.TextBox.Text.Equals(Localization.Strings.SearchLanguage))
                    {
                        this.TextBox.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Owners that are not a ToolStripDropDown are left alone. Passing true turns the owner's
        /// AutoClose off at once; passing false turns it back on about one second later from a
        /// background thread, via Invoke on the owner's thread.
        /// </summary>
        private void ChangeOwnerAutoCloseValue(bool value)
        {
            if (this.Owner is ToolStripDropDown)
            {
                if (value)
                {
                    var owner = this.Owner as ToolStripDropDown;
                    owner.AutoClose = false;
                }
                else
                {
                    var thread = new System.Threading.Thread(
                            new System.Threading.ParameterizedThreadStart((data) =>
                            {
                                try
                                {
                                    if (data is ToolStripDropDown)
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                        var owner = data as ToolStripDropDown;

                                        // AutoClose is changed only through Invoke; when no invoke
                                        // is required nothing changes, and any exception in the
                                        // thread is swallowed.
                                        if (owner != null && owner.InvokeRequired)
                                        {
                                            (data as ToolStripDropDown).Invoke((Action)(() =>
                                            {
                                                (data as ToolStripDropDown).AutoClose = true;
                                            }));
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }));

                    thread.Start(this.Owner as ToolStripDropDown);
                }
            }
        }

        /// <summary>
        /// Filtering between SuspendLayout and ResumeLayout lets the menu lay out once after all
        /// visibility changes rather than after each item.
        /// </summary>
        private void ToolStripTextBoxSearchLanguage_TextChanged(object sender, EventArgs e)
        {
            if (this._isContextMenuStripOwner)
            {
                var owner = this.Owner as ContextMenuStrip;
                owner.SuspendLayout();
                this.FilterItems(owner.Items);
                owner.ResumeLayout();
            }
            else
            {
                var ownerItem = this.OwnerItem as ToolStripDropDownItem;
                ownerItem.DropDown.SuspendLayout();
                this.FilterItems(ownerItem.DropDownItems);
                ownerItem.DropDown.ResumeLayout();
            }
        }

        /// <summary>
        /// Shows the placeholder again only if the box was left empty.
        /// </summary>
        private void ToolStripTextBoxSearchLanguage_LostFocus(object sender, EventArgs e)
        {
            this.WaterMarkText(true);
        }

        private void ToolStripTextBoxSearchLanguage_GotFocus(object sender, EventArgs e)
        {
            this.WaterMarkText(false);
        }
    }
}
