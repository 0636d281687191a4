/*
 * A language search box hosted as an item in a dropdown menu, with the same watermark, Tag flag
 * and arrow-key navigation as the emoji search. Its filter differs: it skips every menu item at or
 * before _indexItem. It works on any item type, and caps matches at
 * TranslatorManager.NumberVisibleTranslateLanguages. Focus changes add or remove the watermark.
 * Each text change reruns the filter between SuspendLayout and ResumeLayout.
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
    public class ToolStripTextBoxLanguageSearch : ToolStripTextBox
    {
        private int _indexItem;

        public ToolStripTextBoxLanguageSearch(int indexItem = 0, int imageIndex = -1, int height = 23, int width = 150)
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
            // Called before the TextChanged handler is attached, so Tag already holds a bool when
            // the handler first casts it.
            WaterMarkText(true);
            TextChanged += ToolStripTextBoxLanguageSearch_TextChanged;
            GotFocus += ToolStripTextBoxLanguageSearch_GotFocus;
            LostFocus += ToolStripTextBoxLanguageSearch_LostFocus;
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

                    // For the box at index 1, Up selects the item above it. Otherwise, Up wraps to
                    // the last visible item at index 1 or higher.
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

                    // The first candidate is the item just after the box: 1 when the box is at
                    // index 0, else 2.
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
                // Items up to _indexItem are left untouched. For example, with _indexItem 1, items
                // 0 and 1 keep their visibility and filtering begins at item 2.
                if (i > _indexItem)
                {
                    var dropDownItemItem = dropDownItem.DropDownItems[i];
                    // Each filtered item is reset to visible before testing, so items hidden by an
                    // earlier search can reappear.
                    dropDownItemItem.Visible = true;

                    if (textEdited)
                    {
                        if (dropDownItemItem.Text.Contains(TextBox?.Text, System.StringComparison.OrdinalIgnoreCase))
                        {
                            countVisibleItems++;

                            // Matches past the limit are hidden. For example, with a limit of 10,
                            // the 11th and later matches stay hidden.
                            if (countVisibleItems > TranslatorManager.NumberVisibleTranslateLanguages)
                            {
                                dropDownItemItem.Visible = false;
                            }
                        }
                        else
                        {
                            dropDownItemItem.Visible = false;
                        }
                    }
                    else
                    {
                        // When the text is the watermark, no match test is made and only the first
                        // NumberVisibleTranslateLanguages items stay visible.
                        countVisibleItems++;

                        if (countVisibleItems > TranslatorManager.NumberVisibleTranslateLanguages)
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
                        // Tag is set to false before the watermark text is written, so the
                        // TextChanged it raises does not treat the watermark as a search term.
                        Tag = false;
                        TextBox.Text = Strings.SearchLanguage;
                        TextBox.ForeColor = Color.Gray;
                    }
                }
                else
                {
                    // Tag is set to true before the watermark is removed, so the TextChanged
                    // caused by clearing filters in edit mode.
                    Tag = true;
                    TextBox.ForeColor = Color.Black;
                    if (TextBox.Text.Equals(Strings.SearchLanguage))
                    {
                        TextBox.Text = string.Empty;
                    }
                }
            }
        }

        #region EventHandler

        private void ToolStripTextBoxLanguageSearch_TextChanged(object sender, System.EventArgs e)
        {
            var toolStripTextBoxLanguageSearch = (ToolStripTextBoxLanguageSearch)sender;
            // The cast assumes the box is hosted in a ToolStripDropDownItem; OwnerItem of any
            // other type throws here.
            var dropDownItem = (ToolStripDropDownItem)toolStripTextBoxLanguageSearch.OwnerItem;

            dropDownItem.DropDown.SuspendLayout();
            FilterItems(dropDownItem, (bool)toolStripTextBoxLanguageSearch.Tag);
            dropDownItem.DropDown.ResumeLayout();
        }

        private void ToolStripTextBoxLanguageSearch_LostFocus(object sender, System.EventArgs e)
        {
            WaterMarkText(true);
        }

        private void ToolStripTextBoxLanguageSearch_GotFocus(object sender, System.EventArgs e)
        {
            WaterMarkText(false);
        }

        #endregion EventHandler
    }
}
