using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager.Components;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// The invisible owner of the copy (actions) menu opened by the global hotkey: it shows the
    /// menu (CopyMenu) for the copied data at CopyMenuPopupScreenLocation, or at the mouse pointer,
    /// and closes itself when the menu closes.
    /// </summary>
    public class CopyMenuWindow : MenuHostWindow
    {
        public CopyMenuWindow(List<ClipboardDataModel> clipboardDataModels)
        {
            CopyMenuPopupScreenLocation = Location;
            CopyMenu = Host(new CopyMenuPopup(ContextMenuType.GlobalCopyMenu, clipboardDataModels));
        }

        public CopyMenuPopup CopyMenu { get; }

        public Point CopyMenuPopupScreenLocation { get; set; }

        protected override Point MenuLocation => CopyMenuPopupScreenLocation;
    }
}
