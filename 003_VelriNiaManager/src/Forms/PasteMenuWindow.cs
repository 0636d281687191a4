using System;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager.Components;
using VelriNia.Manager.Managers;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// The invisible owner of the paste menu opened by the global hotkey: it shows the menu of
    /// latest clips (PasteMenu) at the mouse pointer and closes itself when the menu closes.
    /// </summary>
    public class PasteMenuWindow : Form
    {
        public PasteMenuWindow(string activeApplicationData, bool showPinnedClips)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(1, 1);
            Location = Cursor.Position;
            Opacity = 0;
            TopMost = true;

            // The pinned clips menu lists the pinned clips first (the tray's order).
            PasteMenu = new ContextMenuStripPopup(showPinnedClips ? ContextMenuType.TrayPasteMenu : ContextMenuType.GlobalPasteMenu, ClipboardHistoryManager.ReversePasteMenu, activeApplicationData);
            PasteMenu.Closed += (s, e) => Close();
        }

        /// <summary>The menu of clips; its SelectedClipModelToTop tells which clip was picked.</summary>
        public ContextMenuStripPopup PasteMenu { get; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Activate();
            PasteMenu.Show(Cursor.Position);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PasteMenu.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
