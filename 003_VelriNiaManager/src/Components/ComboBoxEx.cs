using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// One choice of a ComboBoxEx: the shown name and the number the code reads back. Names can
    /// change (a new language) while the value stays.
    /// </summary>
    public class ComboBoxExItem
    {
        public ComboBoxExItem(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public int Value { get; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// A combo box whose items are ticked rather than selected. Its native list is kept one pixel
    /// high; dropping it down shows a list of check boxes under the control instead. The box
    /// shows the names of the ticked items joined by ValueSeparator.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        private readonly Dropdown _dropdown;
        private readonly ToolTip _toolTip = new ToolTip();
        private string _tooltip;

        public ComboBoxEx()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            DropDownStyle = ComboBoxStyle.DropDownList;
            base.DropDownHeight = 1;
            ValueSeparator = ", ";

            _dropdown = new Dropdown(this);
            _dropdown.List.ItemCheck += (s, e) => BeginInvokeRefreshText();
        }

        /// <summary>
        /// The items of the drop-down list (ComboBoxExItem).
        /// </summary>
        public new CheckedListBox.ObjectCollection Items => _dropdown.List.Items;

        public bool CheckOnClick
        {
            get => _dropdown.List.CheckOnClick;
            set => _dropdown.List.CheckOnClick = value;
        }

        /// <summary>
        /// Put between the names of the ticked items in the box, e.g. ", ".
        /// </summary>
        public string ValueSeparator { get; set; }

        /// <summary>
        /// Kept at one pixel: the list of check boxes replaces the native list.
        /// </summary>
        public new int DropDownHeight
        {
            get => base.DropDownHeight;
            set { }
        }

        /// <summary>
        /// The hint shown over the control; null removes it.
        /// </summary>
        public string Tooltip
        {
            get => _tooltip;
            set
            {
                _tooltip = value;
                _toolTip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// The names of the ticked items joined by ValueSeparator; this is what the box shows.
        /// </summary>
        public override string Text
        {
            // The base constructor may ask before the list exists.
            get => _dropdown == null ? string.Empty : string.Join(ValueSeparator ?? string.Empty, GetCheckedItemsTexts());
            set { }
        }

        public void SetItemChecked(int index, bool value)
        {
            _dropdown.List.SetItemChecked(index, value);
            Invalidate();
        }

        public IEnumerable<ComboBoxExItem> GetCheckedItems()
        {
            return _dropdown.List.CheckedItems.OfType<ComboBoxExItem>().ToList();
        }

        public IEnumerable<string> GetCheckedItemsTexts()
        {
            return _dropdown.List.CheckedItems.Cast<object>().Select(item => item.ToString()).ToList();
        }

        public override void Refresh()
        {
            // Names may have changed in place (a new language), so the list is redrawn with them.
            // The base constructor may refresh before the list exists.
            if (_dropdown != null)
            {
                _dropdown.List.DisplayMember = string.Empty;
                _dropdown.List.DisplayMember = DisplayMember;
                _dropdown.List.Refresh();
            }

            base.Refresh();
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            ShowDropdown();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _dropdown.Dispose();
                _toolTip.Dispose();
            }

            base.Dispose(disposing);
        }

        private void BeginInvokeRefreshText()
        {
            // ItemCheck is raised before the check state changes, so the text is read afterwards.
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)Invalidate);
            }
        }

        private void ShowDropdown()
        {
            if (_dropdown.Visible) return;

            var screen = RectangleToScreen(ClientRectangle);
            _dropdown.Location = new Point(screen.X, screen.Y + Height);

            // Between one and MaxDropDownItems rows, plus the border.
            var count = Math.Max(1, Math.Min(Items.Count, MaxDropDownItems));
            _dropdown.Size = new Size(Width, _dropdown.List.ItemHeight * count + 4);
            _dropdown.Show(this);
        }

        /// <summary>
        /// The list of check boxes shown under the combo box; it hides again when it loses focus.
        /// </summary>
        private class Dropdown : Form
        {
            private readonly ComboBoxEx _owner;

            public Dropdown(ComboBoxEx owner)
            {
                _owner = owner;

                List = new CheckedListBox
                {
                    BorderStyle = BorderStyle.None,
                    Dock = DockStyle.Fill,
                    FormattingEnabled = true,
                    IntegralHeight = false
                };

                Controls.Add(List);
                ControlBox = false;
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                MinimizeBox = false;
                MaximizeBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                Text = string.Empty;
            }

            public CheckedListBox List { get; }

            protected override void OnDeactivate(EventArgs e)
            {
                base.OnDeactivate(e);
                Hide();
                _owner.Invalidate();
            }
        }
    }
}
