using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// The invisible owner of a menu opened by a global hotkey: a borderless, transparent 1x1
    /// window at the mouse pointer that shows its menu at MenuLocation when it is shown, and closes
    /// itself when the menu closes.
    /// </summary>
    public abstract class MenuHostWindow : Form
    {
        private ContextMenuStrip _menu;

        protected MenuHostWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(1, 1);
            Location = Cursor.Position;
            Opacity = 0;
            TopMost = true;
        }

        /// <summary>Where the menu opens; the mouse pointer when the window was made.</summary>
        protected virtual Point MenuLocation => Location;

        /// <summary>Makes the menu the one this window shows and closes with.</summary>
        protected T Host<T>(T menu) where T : ContextMenuStrip
        {
            _menu = menu;
            _menu.Closed += (s, e) => Close();
            return menu;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Activate();
            _menu.Show(MenuLocation);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _menu?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
