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
    public class PasteMenuWindow : MenuHostWindow
    {
        public PasteMenuWindow(string activeApplicationData, bool showPinnedClips)
        {
            // The pinned clips menu lists the pinned clips first (the tray's order).
            PasteMenu = Host(new ContextMenuStripPopup(showPinnedClips ? ContextMenuType.TrayPasteMenu : ContextMenuType.GlobalPasteMenu, ClipboardHistoryManager.ReversePasteMenu, activeApplicationData));
        }

        /// <summary>The menu of clips; its SelectedClipModelToTop tells which clip was picked.</summary>
        public ContextMenuStripPopup PasteMenu { get; }
    }
}
