/*
 * Shows a global paste context menu from a borderless window that has no taskbar entry and is
 * never visible. The constructor stores the reverse flag and application data, sizes the window to
 * 100x100 and places it through ScreenManager at zero opacity. On Load the window activates
 * itself, then builds the popup and shows it at a location computed from the popup's own size.
 * Closing either one closes the other: the popup's Closed event closes the window, and FormClosing
 * closes the popup if one exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager.Components;
using VelriNia.Manager.Managers;

namespace VelriNia.Manager.Forms
{
    public class ScreenContextMenuWindow : Form
    {
        #region Properties

        private ContextMenuStripPopup _contextMenuStripPopup;
        /// <summary>
        /// Stays null until the Load handler has created the popup.
        /// </summary>
        public ContextMenuStripPopup GlobalContexMenu => _contextMenuStripPopup;

        private bool _reverseScreenContextMenu;
        private string _activeApplicationData;
        private readonly object _locker = new object();

        private IContainer components;

        #endregion

        public ScreenContextMenuWindow(bool reverseScreenContextMenu, string activeApplicationData)
        {
            InitializeComponent();
            InitializeMembers(reverseScreenContextMenu, activeApplicationData);
            // Runs after InitializeComponent, so the 100x100 size replaces the 20x10 ClientSize
            // set there.
            InitializeControls();
        }

        private void InitializeMembers(bool reverseScreenContextMenu, string activeApplicationData)
        {
            _reverseScreenContextMenu = reverseScreenContextMenu;
            _activeApplicationData = activeApplicationData;
        }

        private void InitializeControls()
        {
            Width = 100;
            Height = 100;

            var location = ScreenManager.GetLocationBySize(Width, Height);
            Location = new Point(location.X, location.Y);

            // Zero opacity hides the window, yet Load can still activate it.
            Opacity = 0;
        }

        private void CreateScreenContextMenu()
        {
            lock (_locker)
            {
                _contextMenuStripPopup = new ContextMenuStripPopup(ContextMenuType.GlobalPasteMenu, _reverseScreenContextMenu, _activeApplicationData);
                _contextMenuStripPopup.Closed += ContextMenuPopup_Closed;
                
                var location = ScreenManager.GetLocationBySize(_contextMenuStripPopup.Width, _contextMenuStripPopup.Height);
                _contextMenuStripPopup.Show(location);

                // Index 0 is never considered. With items [A, separator, disabled B, C], C is
                // selected.
                for (int i = 1; i < _contextMenuStripPopup.Items.Count; i++)
                {
                    if (_contextMenuStripPopup.Items[i].Enabled && _contextMenuStripPopup.Items[i].Visible && !(_contextMenuStripPopup.Items[i] is ToolStripSeparator))
                    {
                        _contextMenuStripPopup.Items[i].Select();
                        break;
                    }
                }
            }
        }

        private void ScreenContextMenuWindow_Load(object sender, EventArgs e)
        {
            // Activation comes first, so the window is the active form when the popup is shown.
            Activate();
            CreateScreenContextMenu();
        }

        private void ScreenContextMenuWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The popup is null if the window closes before Load has run.
            if (_contextMenuStripPopup != null)
            {
                _contextMenuStripPopup.Close();
            }
        }

        private void ContextMenuPopup_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(20, 10);
            FormBorderStyle = FormBorderStyle.None;
            Name = "ScreenContextMenuWindow";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "ScreenContextMenuWindow";
            FormClosing += ScreenContextMenuWindow_FormClosing;
            Load += ScreenContextMenuWindow_Load;
            ResumeLayout(false);
        }
    }
}
