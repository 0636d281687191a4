/*
 * A search box hosted as an item in a dropdown menu that filters the menu's emoji items as the
 * user types. A grey watermark fills the box while it is empty and unfocused. Tag records whether
 * the text is user input (true) or the watermark (false), and TextChanged passes that flag to
 * FilterItems. Up and Down move focus from the box into the visible menu items. _indexItem, the
 * box's position in the menu, sets where that navigation starts.
 */
using VelriNia.Common.Extensions;
using VelriNia.Common.Types;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Properties;
using VelriNia.Localization;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public class ToolStripTextBoxEmojiSearch : ToolStripTextBox
    {
        private int _indexItem;

        public ToolStripTextBoxEmojiSearch(int indexItem = 0, int imageIndex = -1, int height = 23, int width = 150)
        {
            _indexItem = indexItem;
            ImageIndex = imageIndex;
            Image = Resources.search;
            BorderStyle = BorderStyle.FixedSingle;
            AutoSize = false;
            Height = height;
            Width = width;
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            TextBox.Font = new Font(TextBox.Font.FontFamily, TextBox.Font.Size + 1.5f);
            // The watermark is set before TextChanged is subscribed, so this first text change
            // runs no filtering. It also gives Tag a bool value before the handler ever casts it.
            WaterMarkText(true);
            TextChanged += ToolStripTextBoxEmojiSearch_TextChanged;
            GotFocus += ToolStripTextBoxEmojiSearch_GotFocus;
            LostFocus += ToolStripTextBoxEmojiSearch_LostFocus;
        }

        public sealed override Image Image
        {
            get { return base.Image; }
            set { base.Image = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            ToolStripDropDownItem toolStripDropDownItem;
            switch (e.KeyData)
            {
                case Keys.Up:
                    toolStripDropDownItem = OwnerItem as ToolStripDropDownItem;
                    toolStripDropDownItem.DropDown.Focus();

                    // With the box at index 1, Up selects item 0; otherwise it selects the last
                    // visible item, searching down to index 1.
                    if (_indexItem == 1)
                    {
                        toolStripDropDownItem.DropDownItems[0].Select();
                        return;
                    }

                    for (int i = toolStripDropDownItem.DropDownItems.Count - 1; i > 0; i--)
                    {

                        if (toolStripDropDownItem.DropDownItems[i].Visible)
                        {
                            toolStripDropDownItem.DropDownItems[i].Select();
                            return;
                        }
                    }

                    break;
                case Keys.Down:
                    toolStripDropDownItem = OwnerItem as ToolStripDropDownItem;
                    toolStripDropDownItem.DropDown.Focus();

                    // Down starts just past the box. For example, with _indexItem 0 the search
                    // begins at item 1, and with 1 at item 2; it selects the first visible item.
                    for (int i = (_indexItem == 0 ? 1 : 2); i < toolStripDropDownItem.DropDownItems.Count; i++)
                    {
                        if (toolStripDropDownItem.DropDownItems[i].Visible)
                        {
                            toolStripDropDownItem.DropDownItems[i].Select();
                            return;
                        }
                    }

                    break;
                default:
                    base.OnKeyDown(e);
                    break;
            }
        }

        private void FilterItems(ToolStripDropDownItem dropDownItem, bool textEdited)
        {
            int countVisibleItems = 0;

            for (int i = 0; i < dropDownItem.DropDownItems.Count; i++)
            {
                var toolStripItem = dropDownItem.DropDownItems[i];
                // Every item, including the search box itself, is made visible first, so results
                // from the previous filter never carry over.
                toolStripItem.Visible = true;
                var dropDownItemItem = toolStripItem as ToolStripMenuItemEx;

                // Only clip items take part in filtering; the "more clips" item and items of other
                // types stay visible.
                if (dropDownItemItem != null && !dropDownItemItem.IsMoreClipsMenuItem)
                {
                    dropDownItemItem.IsFoundMenuItem = true;

                    if (textEdited)
                    {
                        // Items match by case-insensitive substring.
                        if (dropDownItemItem.Text.Contains(TextBox?.Text, System.StringComparison.OrdinalIgnoreCase))
                        {
                            countVisibleItems++;

                            // Matches beyond the limit are hidden but stay marked as found. For
                            // example, with a limit of 3 and five matches, the 4th and 5th are
                            // hidden with IsFoundMenuItem still true.
                            if (countVisibleItems > EmojiManager.NumberVisibleEmojies)
                            {
                                dropDownItemItem.Visible = false;
                            }
                        }
                        else
                        {
                            dropDownItemItem.Visible = false;
                            dropDownItemItem.IsFoundMenuItem = false;
                        }
                    }
                    else
                    {
                        // In watermark mode, no text test is made, so the first
                        // NumberVisibleEmojies clip items stay visible and the rest are hidden.
                        countVisibleItems++;

                        if (countVisibleItems > EmojiManager.NumberVisibleEmojies)
                        {
                            dropDownItemItem.Visible = false;
                        }
                    }
                }
            }
        }

        private void WaterMarkText(bool show)
        {
            if (TextBox != null)
            {
                if (show)
                {
                    if (TextBox.Text == string.Empty)
                    {
                        // Tag is set before Text, so the TextChanged caused by inserting the
                        // watermark filters in unedited mode.
                        Tag = false;
                        TextBox.Text = Strings.SearchEmoji;
                        TextBox.ForeColor = Color.Gray;
                    }
                }
                else
                {
                    // Tag becomes true before the watermark is cleared, so the resulting
                    // TextChanged filters in edit mode with an empty search string.
                    Tag = true;
                    TextBox.ForeColor = Color.Black;
                    if (TextBox.Text.Equals(Strings.SearchEmoji))
                    {
                        TextBox.Text = string.Empty;
                    }
                }
            }
        }

        #region EventHandler

        private void ToolStripTextBoxEmojiSearch_TextChanged(object sender, System.EventArgs e)
        {
            var toolStripTextBoxEmojiSearch = (ToolStripTextBoxEmojiSearch)sender;
            // The box must be hosted in a ToolStripDropDownItem, or this cast throws.
            var dropDownItem = (ToolStripDropDownItem)toolStripTextBoxEmojiSearch.OwnerItem;

            // Layout is suspended so that the many visibility changes made by FilterItems cause
            // one relayout instead of one per item.
            dropDownItem.DropDown.SuspendLayout();
            FilterItems(dropDownItem, (bool)toolStripTextBoxEmojiSearch.Tag);
            dropDownItem.DropDown.ResumeLayout();
        }

        private void ToolStripTextBoxEmojiSearch_LostFocus(object sender, System.EventArgs e)
        {
            WaterMarkText(true);
        }

        private void ToolStripTextBoxEmojiSearch_GotFocus(object sender, System.EventArgs e)
        {
            WaterMarkText(false);
        }

        #endregion EventHandler
    }
}
