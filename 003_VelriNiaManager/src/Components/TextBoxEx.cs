/*
 * Replaces the ComboBox's built-in list with a separate borderless form that holds a ListBox, so
 * the control keeps its editable text but shows a custom list. The native dropdown is shrunk to 1
 * pixel high, and Items points to the form's ListBox. Opening the dropdown records the caret and
 * shows the form directly under the control. Clicking a list item raises ListItemSelected. The
 * handler passes the current Text and the item's Value to
 * Core.Settings.Instance.PrepareImageTitleFormats, puts the result back into Text, then hides the
 * form. The form also hides itself when it loses activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using VelriNia.Manager.Managers;
using VelriNia.Common.Types;

namespace VelriNia.Manager.Components
{
    public class TextBoxEx : ComboBox
    {
        private readonly Dropdown _dropdown;
        private readonly System.ComponentModel.IContainer _components;

        public TextBoxEx()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            // A height of 1 keeps the native list practically invisible, so only the Dropdown form
            // is seen.
            base.DropDownHeight = 1;
            DropDownStyle = ComboBoxStyle.DropDown;
            _dropdown = new Dropdown(this);
            _dropdown.ListItemSelected += Dropdown_ListItemSelected;
        }

        public new int DropDownHeight
        {
            get { return base.DropDownHeight; }
            // Assignments are discarded, so callers cannot undo the 1-pixel height set in the
            // constructor.
            set { }
        }

        public new string DisplayMember
        {
            get { return "DisplayMember"; }
            set { }
        }

        private void Dropdown_ListItemSelected(object sender, CustomEventArgs<object> e)
        {
            if (e.EventData != null)
            {
                // Each list entry is expected to be a ComboBoxItem; its Value is passed on as the
                // second argument for formatting the text.
                var index = ((ComboBoxItem)e.EventData).Value;

                var text = string.Copy(Text);

                Text = Core.Settings.Instance.PrepareImageTitleFormats(text, index);

                _dropdown.CloseDropdown(false);
            }
        }

        private int CursorPos { get; set; }
        private int SelLength { get; set; }
        private int TargetCursorPos { get; set; }

        /// <summary>
        /// Items shadows the base collection, so entries added through this property go to the
        /// Dropdown's ListBox, not to the native ComboBox list.
        /// </summary>
        public new ListBox.ObjectCollection Items => _dropdown.List.Items;

        protected override void OnDropDown(EventArgs e)
        {
            CursorPos = SelectionStart;
            SelLength = SelectionLength;
            base.OnDropDown(e);
            DoDropDown();
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            // The caret is moved to TargetCursorPos with no selection after every close, whatever
            // raised it.
            SelectionStart = TargetCursorPos;
            SelectionLength = 0;
            // The base event is raised only for ComboBoxExEventArgs, so a plain close of the
            // native 1-pixel list does not reach DropDownClosed subscribers.
            if (e is Dropdown.ComboBoxExEventArgs)
            {
                base.OnDropDownClosed(e);
            }
        }

        private void DoDropDown()
        {
            if (!_dropdown.Visible)
            {
                var screen = RectangleToScreen(ClientRectangle);
                _dropdown.Location = new Point(screen.X, screen.Y + Size.Height);
                var count = _dropdown.List.Items.Count;

                // The row count is clamped to 1..MaxDropDownItems. For example, with ItemHeight 15
                // and MaxDropDownItems 8, 20 items give 15*8+2 = 122 pixels, and 0 items give 15+2
                // = 17.
                if (count > MaxDropDownItems)
                {
                    count = MaxDropDownItems;
                }
                else if (count == 0)
                {
                    count = 1;
                }

                _dropdown.Size = new Size(Size.Width, (_dropdown.List.ItemHeight * count) + 2);
                _dropdown.Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _components != null)
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A tool window form with no control box that hosts the ListBox; _dropdownClosed tracks
        /// whether it is currently shown.
        /// </summary>
        internal class Dropdown : Form
        {
            private TextBoxEx _comboBoxParent;
            /// <summary>
            /// Starts true and becomes false only on activation, so CloseDropdown hides the form at
            /// most once per activation.
            /// </summary>
            private bool _dropdownClosed = true;

            public Dropdown(TextBoxEx parent)
            {
                _comboBoxParent = parent;
                InitializeComponent();
                ShowInTaskbar = false;
            }

            public ListBox List { get; set; }

            private void InitializeComponent()
            {
                List = new ListBox();
                SuspendLayout();
                List.BorderStyle = BorderStyle.None;
                List.Dock = DockStyle.Fill;
                List.FormattingEnabled = true;
                List.Location = new Point(0, 0);
                List.Name = "List";
                List.Size = new Size(47, 15);
                List.TabIndex = 0;
                List.SelectionMode = SelectionMode.One;
                List.Click += List_Click;
                // 
                // Dropdown
                // 
                AutoScaleDimensions = new SizeF(6F, 13F);
                AutoScaleMode = AutoScaleMode.Font;
                BackColor = SystemColors.Menu;
                ClientSize = new Size(47, 16);
                ControlBox = false;
                Controls.Add(List);
                ForeColor = SystemColors.ControlText;
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                MinimizeBox = false;
                Name = "checkedListBoxEx";
                StartPosition = FormStartPosition.Manual;

                ResumeLayout(false);
            }

            private void List_Click(object sender, EventArgs e)
            {
                if (List.SelectedItem != null)
                {
                    ListItemSelected?.Invoke(this, new CustomEventArgs<object> { EventData = List.SelectedItem });
                }
            }

            public void CloseDropdown(bool enactChanges)
            {
                if (!_dropdownClosed)
                {
                    _dropdownClosed = true;
                    Hide();
                }
            }

            protected override void OnActivated(EventArgs e)
            {
                base.OnActivated(e);
                _dropdownClosed = false;

                (new Thread(() =>
                {
                    Thread.Sleep(300);
                    WinApiManager.SendMouseClick();

                })).Start();
            }

            protected override void OnDeactivate(EventArgs e)
            {
                base.OnDeactivate(e);
                var args = e as ComboBoxExEventArgs;
                // Any loss of activation, such as clicking elsewhere, hides the form through
                // CloseDropdown.
                CloseDropdown(args == null || args.AssignValues);
            }

            internal class ComboBoxExEventArgs : EventArgs
            {
                public bool AssignValues { get; set; }
                public EventArgs EventArgs { get; set; }

                public ComboBoxExEventArgs(EventArgs e, bool assignValues)
                {
                    EventArgs = e;
                    AssignValues = assignValues;
                }
            }

            public event EventHandler<CustomEventArgs<object>> ListItemSelected;
        }
    }
}
